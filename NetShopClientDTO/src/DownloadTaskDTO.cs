using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Only one of DownloadProductDTO or DownloadOrderDTO applies, chosen by DownloadType.
    /// </summary>
    public class DownloadTaskDTO
    {
        /// <summary>
        /// 下载类型
        /// </summary>
        public ContentTypeEnum DownloadType { get; set; }
        /// <summary>
        /// 下载店铺ID
        /// </summary>
        public int DownloadShopID { get; set; }

        /// <summary>
        /// 下载店铺名称
        /// </summary>
        public string DownloadShopName { get; set; }

        /// <summary>
        /// 下载店铺系统
        /// </summary>
        public int DownloadShopSysID { get; set; }

        /// <summary>
        /// 下载名称
        /// </summary>
        public string DownloadName { get; set; }

        /// <summary>
        /// 商品下载条件
        /// </summary>
        public DownloadProductDTO DownloadProductDTO { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public DownLoadOrderDTO DownloadOrderDTO { get; set; }
        /// <summary>
        /// 商品所属类目ID
        /// </summary>
        public string ShopSortDownload { get; set; }

        /// <summary>
        /// 运费模板
        /// </summary>
        public string ShipTemplate { get; set; }

        /// <summary>
        /// 售后模板
        /// </summary>
        public string AfterSaleTemplate { get; set; }
        
        /// <summary>
        /// 地址库
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 下载详细表对应的关系表
        /// </summary>
        public int SynchId { get; set; }
    }
}
