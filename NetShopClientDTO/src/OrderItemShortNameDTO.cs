namespace NetShop.Client.DTO
{
    /// <summary>
    /// 纠正订单商品名称所用DTO
    /// </summary>
    public class OrderItemShortNameDTO
    {
        /// <summary>
        /// 商品ID
        /// </summary> 
        public int ID { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary> 
        /// 商品短名称
        /// </summary>
        public string ItemShortName { get; set; }
        /// <summary> 
        /// 商品Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 在线商品标识
        /// </summary>
        public string OnlineKey { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int shopId { get; set; }


    }
}
