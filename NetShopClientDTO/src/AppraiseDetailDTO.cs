namespace NetShop.Client.DTO {
    /// <summary>
    /// One reviewed line of an order. orderProductID identifies the line within the order and
    /// ProductID the product itself, so the two are not interchangeable.
    /// </summary>
    public class AppraiseDetailDTO {
        /// <summary>
        /// 商品名
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 评价等级
        /// </summary>
        public string AppraiseLevel { get; set; }

        /// <summary>
        /// 评价内容
        /// </summary>
        public string AppraiseContent { get; set; }

        /// <summary>
        /// 不好评价原因
        /// </summary>
        public string BadAppraiseReason { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int ProductID { get; set; }

        /// <summary>
        /// 订单里子商品ID
        /// </summary>
        public int orderProductID { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string ProductPhoto { get; set; }
    }
}
