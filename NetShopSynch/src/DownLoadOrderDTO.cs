namespace NetShop.Synch
{
    /// <summary>
    /// 下载类型
    /// </summary>
    public class DownLoadOrderDTO 
    {
        /// <summary>
        /// 交易过滤条件————宝贝名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 交易过滤条件————交易编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 交易过滤条件————买家Nick
        /// </summary>
        public string BuyerName { get; set; }
        /// <summary>
        /// 交易过滤条件————交易状态
        /// </summary>
        public string OrderState { get; set; }
        /// <summary>
        /// 交易过滤条件————交易状态的name
        /// </summary>
        public string OrderStateText { get; set; }
        /// <summary>
        /// 交易过滤条件————对成交舒服为空交易成立的起始时间
        /// </summary>
        public string StarTime { get; set; }
        /// <summary>
        /// 交易过滤条件————对成交舒服为空交易成立的结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 交易过滤条件————投诉状态
        /// </summary>
        public string ComplainState { get; set; }
        /// <summary>
        /// 交易过滤条件————投诉状态的name
        /// </summary>
        public string ComplainStateText { get; set; }
        /// <summary>
        /// 交易过滤条件————退款状态
        /// </summary>
        public string SalesServiceState { get; set; }
        /// <summary>
        /// 交易过滤条件————退款状态的name
        /// </summary>
        public string SalesServiceStateText { get; set; }
        /// <summary>
        /// 过滤条件的Id
        /// </summary>
        public int sysId { get; set; }
    }
}
