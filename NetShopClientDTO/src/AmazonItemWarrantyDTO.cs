namespace NetShop.Client.DTO
{
    /// <summary>
    /// Amazon warranty texts for one item. All values are strings, including day counts.
    /// </summary>
    public class AmazonItemWarrantyDTO
    {
        /// <summary>
        /// 商品主键ID
        /// </summary>
        public int? ItemId { get; set; }
        /// <summary>
        /// 卖家质量保修
        /// </summary>
        public string SellerWarranty { get; set; }
        /// <summary>
        /// 制造商质量保修类型
        /// </summary>
        public string MfrWarrantyType { get; set; }
        /// <summary>
        /// 制造商质量保修
        /// </summary>
        public string MfrWarrantyLabor { get; set; }
        /// <summary>
        /// 制造商保  (天数不能超30天)
        /// </summary>
        public string MfrWarrantyParts { get; set; }
    }
}
