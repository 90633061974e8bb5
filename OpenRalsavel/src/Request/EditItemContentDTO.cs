namespace Open.Ralsavel.Request
{
    /// <summary>
    /// Edit data for item content. ItemCode must start with "item_", ItemLocalCode must be unique
    /// at the platform, and DetailInfo needs a prior getSpu call.
    /// </summary>
    public class EditItemContentDTO
    {
        /// <summary>
        /// 拍拍商品原归属的财付通账号
        /// </summary>
        public long? SellerUin { get; set; }
        /// <summary>
        /// 平台生成的标识
        /// （必须以item_开头）
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 用户自定义的标识
        /// （该标识存储在拍拍，应当且必须保证唯一性）
        /// </summary>
        public string ItemLocalCode { get; set; }
        /// <summary>
        /// 结构化详情数据
        /// （必须先调用getSpu接口）
        /// </summary>
        public string DetailInfo { get; set; }
    }
}
