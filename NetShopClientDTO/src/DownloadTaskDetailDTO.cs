using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载任务详细
    /// </summary>
    public class DownloadTaskDetailDTO
    {
        /// <summary>
        /// Id
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 任务Id
        /// </summary>
        public int TaskId { get; set; }
        /// <summary>
        /// 数据名称
        /// </summary>
        public string DataName { get; set; }
        /// <summary>
        /// 详细Url
        /// </summary>
        public string DetailUrl { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 平台商品Id
        /// </summary>
        public int SpItemId { get; set; }
        /// <summary>
        /// 数据类型：商品，店铺，订单
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 编码：平台商品编码，订单编码，支付宝交易流水号
        /// </summary>
        public string ItemCode { get; set; }
    }
}
