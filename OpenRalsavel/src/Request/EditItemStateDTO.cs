namespace Open.Ralsavel.Request
{
    /// <summary>
    /// Data for changing an item's state. A nullable SellerUin lets "not set" differ from 0.
    /// </summary>
    public class EditItemStateDTO
    {
        /// <summary>
        /// 卖家uin
        /// </summary>
        public long? SellerUin { get; set; }
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 商品本地编码
        /// </summary>
        public string ItemLocalCode { get; set; }
        /// <summary>
        /// 商品状态
        /// </summary>
        public string ItemState { get; set; }

    }
}
