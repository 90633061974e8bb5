namespace NetShop.Client.DTO
{
    /// <summary>
    /// Filter for a download task: shop, platform and an optional order code.
    /// </summary>
    public class DownloadTaskContionDTO
    {
        /// <summary>
        /// 任务计划ShopId
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 边缘系统SysId
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }
    }
}
