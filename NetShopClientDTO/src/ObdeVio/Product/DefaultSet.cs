namespace NetShop.Client.DTO.ObdeVio.Product
{
    /// <summary>
    /// Default listing values. All are strings, including weight and buy limit, so callers must
    /// parse them.
    /// </summary>
    public class DefaultSet
    {
        /// <summary>
        /// QQ增值税发票
        /// </summary>
        public string VatInvoice { get; set; }

        /// <summary>
        ///  QQ 普通发票
        /// </summary>
        public string PlainInvoice { get; set; }

        /// <summary>
        ///  QQ 支持退款 必填
        /// </summary>
        public string CannotReturned { get; set; }

        /// <summary>
        /// 购买限制
        /// </summary>
        public string BuyLimit { get; set; }

        /// <summary>
        /// QQ 重量
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// QQ 新旧程度
        /// </summary>
        public string StockState { get; set; }

        /// <summary>
        /// 承诺发货时间
        /// </summary>
        public string EstimateDispatch { get; set; }
    }
}
