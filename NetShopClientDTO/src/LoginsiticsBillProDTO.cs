namespace NetShop.Client.DTO
{
    /// <summary>
    /// One product line for printing a bill. Quantities and codes are strings; prices are decimal.
    /// </summary>
    public class LoginsiticsBillProDTO
    {
        /// <summary>
        /// 账单打印模板productId
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 账单打印模板billId
        /// </summary>
        public string billId { get; set; }

        /// <summary>
        /// 打印产品名称
        /// </summary>
        public string proName { get; set; }

        /// <summary>
        /// 产品简名
        /// </summary>
        public string proShortName { get; set; }

        /// <summary>
        /// 打印产品属性
        /// </summary>
        public string proSellProperty { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string proCode { get; set; }

        /// <summary>
        /// 打印产品数量
        /// </summary>
        public string proNums { get; set; }
        /// <summary>
        /// 商品SKU编码
        /// </summary>
        public string skuOuterCode { get; set; }

        /// <summary>
        /// 商品外码
        /// </summary>
        public string outerCode { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal priPrice { get; set; }

        /// <summary>
        /// Price adjustment for the line.
        /// </summary>
        public decimal adjustFee { get; set; }

        /// <summary>
        /// Line total.
        /// </summary>
        public decimal totalPrice { get; set; }

        /// <summary>
        /// Online key of the product on its platform.
        /// </summary>
        public string productOnlineKey { get; set; }

        /// <summary>
        /// Invoice title printed with the line.
        /// </summary>
        public string invoiceTitle { get; set; }
    }
}
