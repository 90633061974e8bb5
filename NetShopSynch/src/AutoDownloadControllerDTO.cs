using System.Collections.Generic;

namespace NetShop.Synch
{
    /// <summary>
    /// 自动采集控制DTO
    /// </summary>
    public class AutoDownloadControllerDTO
    {
        /// <summary>
        /// 采集标识
        /// </summary>

        public bool AutoDownloadOrder
        {
            get;
            set;
        }
        /// <summary>
        /// 采集时间间隔
        /// </summary>
        public int AutoDownloadInterval
        {
            get;
            set;
        }
        /// <summary>
        /// 按交易时间范围 时间范围
        /// </summary>
        public int TradeTimeRange
        {
            get;
            set;
        }

        /// <summary>
        /// 是否提醒主程序更新
        /// </summary>
        public bool NeedRemind
        {
            get;
            set;
        }
 
        /// <summary>
        /// 商店列表
        /// </summary>
        public string ShopIds
        {
            // Shop ids held as one string, in the same comma-separated form DistributeShops
            // builds.
            get;
            set;
        }
        /// <summary>
        /// 可以下载的订单列表
        /// </summary>
        public List<DownLoadOrderDTO> lstDownLoadOrderDTO
        {
            get;
            set;
        }
 
    }
}
