using System.Collections.Generic;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// This mirrors DownloadTaskDTO but adds a shop list and has no SysID or SynchId.
    /// </summary>
    public class UploadTaskDTO
    {
        /// <summary>
        /// 下载类型
        /// </summary>
        public ContentTypeEnum DownloadType { get; set; }  
 
        /// <summary>
        /// 下载店铺
        /// </summary>
        public IList<Entity> DownloadShops { get; set; }
        /// <summary>
        /// 下载店铺ID
        /// </summary>
        public int DownloadShopID { get; set; }

        /// <summary>
        /// 下载店铺名称
        /// </summary>
        public string DownloadShopName { get; set; }

        /// <summary>
        /// 下载名称
        /// </summary>
        public string DownloadName { get; set; }

        /// <summary>
        /// 商品下载条件
        /// </summary>
        public DownloadProductDTO DownloadProductDTO { get; set; }
        /// <summary>
        /// 订单下载条件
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
        /// 地址库
        /// </summary>
        public string Address { get; set; }

    }
}
