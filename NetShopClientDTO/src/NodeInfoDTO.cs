using System.Drawing;
using NetShop.OperateUtil;
using NetShopEngine;
namespace NetShop.Client.DTO  {
    /// <summary>
    /// State of one node in the shop tree. The state properties are enums, so the true/false notes
    /// on them describe meanings, not the stored type. Image holds a System.Drawing object.
    /// </summary>
    public  class NodeInfoDTO {
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 平台标识
        /// </summary>
        public SysInfoEnum SysInfo { get; set; }

        /// <summary>
        /// 店铺连接地址
        /// </summary>
        public string ShopShowUrl { get; set; }

        /// <summary>
        /// 店铺分类ID
        /// </summary>
        public int ShopSortId { get; set; }

        /// <summary>
        /// 店铺分类名称
        /// </summary>
        public string ShopSortName { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:正常;
        /// false:异常;
        /// </summary>
        public NodeShopOptTypeEnum ShopOptType { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:在线;
        /// false:不在线;
        /// </summary>
        public NodeProductStateEnum ProductState { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:买家关闭交易;
        /// false:交易成功;
        /// </summary>
        public NodeOrderTypeEnum OrderType { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:正常;
        /// false:异常;
        /// </summary>
        public NodeInRefundmentTypeEnum InRefundmentType { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:完成下载;
        /// false:未完成下载;
        /// </summary>
        public NodeDownloadStateEnum DownloadState { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:完成上传;
        /// false:未完成上传;
        /// </summary>
        public NodeUploadStateEnum UploadState { get; set; }

        /// <summary>
        /// 当前状态:
        /// true:在售;
        /// false:仓库中;
        /// </summary>
        public NodeOnLineManageTypeEnum OnLineManageType { get; set; }

        /// <summary>
        /// Amazon当前状态
        /// </summary>
        public NodeAmazonOnLineManageTypeEnum AmazonOnLineManageType { get; set; }
        /// <summary>
        /// 已处理： true ,未处理：false
        /// </summary>
        public NodeSynchStateEnum SynchState { get; set; }
        /// <summary>
        /// 节点图片信息
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Kind of node this entry represents.
        /// </summary>
        public NodeTypeEnum nodeTypeEnum { get; set; }

        /// <summary>
        /// Stock state of the node.
        /// </summary>
        public NodeStockTypeEnum nodeStockTypeEnum { get;set;}
        /// <summary>
        /// 平台id
        /// </summary>
        public int sysId { get; set; }
    }

}
