namespace NetShop.Client.DTO
{
    /// <summary>
    /// 淘宝-获取商品图片ltems_photo时返回的商品图片信息对象
    /// </summary>
    public class PictureInfo
    {
        /// <summary>
        /// 数据库中的ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 淘宝网图片编号
        /// </summary>
        public long PicKey { get; set; }
        /// <summary>
        /// 淘宝网图片位置信息
        /// </summary>
        public int PicIndex { get; set; }
        /// <summary>
        /// 图片完整地址
        /// </summary>
        public string FullPath { get; set; }

    }
}
