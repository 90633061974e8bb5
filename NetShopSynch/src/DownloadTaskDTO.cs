using System.Collections.Generic;
using DataUtil;
using NetShopEngine;

namespace NetShop.Synch
{
   /// <summary>
    /// 主页面下载日志实体类
    /// </summary>
    public class DownloadTaskDTO
    {
        /// <summary>
        /// 下载的类型
        /// </summary>
        public ContentTypeEnum DownloadType { get; set; }
        /// <summary>
        /// 登陆用户拥有权限的店铺
        /// </summary>
        public IList<Entity> DownloadShops { get; set; }
        /// <summary>
        /// Download店铺的ID
        /// </summary>
        public int DownloadShopID { get; set; }
        /// <summary>
        /// DownLoad店铺的名字
        /// </summary>
        public string DownloadShopName { get; set; }
        /// <summary>
        /// DownLoad店铺的Sysid
        /// </summary>
        public int DownloadShopSysID { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string DownloadName { get; set; }
        /// <summary>
        /// 商品的条件实体
        /// </summary>
        public DownloadProductDTO DownloadProductDTO { get; set; }
        /// <summary>
        /// 订单的的条件实体
        /// </summary>
        public DownLoadOrderDTO DownloadOrderDTO { get; set; }
        /// <summary>
        /// 投诉的的条件实体
        /// </summary>
        public DownLoadComplainDTO DownLoadComplainDTO { get; set; }
        /// <summary>
        /// 下载自定义分类
        /// </summary>
        public string ShopSortDownload { get; set; }
        /// <summary>
        /// 下载运费模板
        /// </summary>
        public string ShipTemplate { get; set; }
        /// <summary>
        /// 下载地址库
        /// </summary>
        public string Address { get; set; }
    }
}
