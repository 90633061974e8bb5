namespace NetShop.Client.DTO
{
    /// <summary>
    /// Order download filters. Every value is a string with a matching Text field used for display.
    /// </summary>
    public class DownLoadOrderDTO
    {
        /// <summary>
        /// 下载商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 下载订单编号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 下载买家昵称
        /// </summary>
        public string BuyerName { get; set; }

        /// <summary>
        /// 下载状态
        /// </summary>
        public string OrderState { get; set; }

        /// <summary>
        /// 下载状态Text
        /// </summary>
        public string OrderStateText { get; set; }

        /// <summary>
        /// 下载时间-开始
        /// </summary>
        public string StarTime { get; set; }

        /// <summary>
        /// 下载时间-结束
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 下载时间类型
        /// </summary>
        public string TimeText { get; set; }

        /// <summary>
        /// 投诉状态
        /// </summary>
        public string ComplainState { get; set; }

        /// <summary>
        /// 投诉状态Text
        /// </summary>
        public string ComplainStateText { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public string SalesServiceState { get; set; }

        /// <summary>
        /// 退款状态Text
        /// </summary>
        public string SalesServiceStateText { get; set; }

    }
}
