using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单自动下载主控DTO
    /// </summary>
    public class AutoDownloadControllerDTO
    {
        /// <summary>
        /// 自动下载订单
        /// </summary>
        public bool AutoDownloadOrder { get; set; }
        /// <summary>
        /// 自动下载间隔时间
        /// </summary>
        public int AutoDownloadInterval { get; set; }
        /// <summary>
        /// 交易时间范围
        /// </summary>
        public int TradeTimeRange { get; set; }
        /// <summary>
        /// 需要提醒
        /// </summary>
        public bool NeedRemind { get; set; }
        /// <summary>
        /// 店铺集合
        /// </summary>
        public string ShopIds { get; set; }
        /// <summary>
        /// 导入订单信息集合
        /// </summary>
        public List<DownLoadOrderDTO> lstDownLoadOrderDTO { get; set; }
    }
}
