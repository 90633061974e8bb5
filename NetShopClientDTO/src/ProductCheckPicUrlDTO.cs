namespace NetShop.Client.DTO
{
    /// <summary>
    /// Picture check result for one product. PictureState values are listed on the property; 0
    /// means pictures are present.
    /// </summary>
    public class ProductCheckPicUrlDTO
    {
        /// <summary>
        /// 图片状态，0，有图片，1，商品没图片，2，图片URL确实
        /// </summary>
        public int PictureState { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
    }
}
