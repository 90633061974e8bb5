namespace NetShop.Client.DTO
{
    /// <summary>
    /// 图片异常情况DTO
    /// </summary>
    public class CheckPicRsltDTO
    {
        /// <summary>
        /// 相同的ID
        /// </summary>
        public string SameNameId;
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductId;
    }
}
