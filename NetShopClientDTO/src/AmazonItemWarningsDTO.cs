namespace NetShop.Client.DTO
{
    /// <summary>
    /// Amazon disclaimer and warnings text for one item. ItemId is nullable, so null means no item
    /// row is linked.
    /// </summary>
    public class AmazonItemWarningsDTO
    {
        /// <summary>
        /// 商品表主键ID
        /// </summary>
        public int? ItemId { get; set; }
        /// <summary>
        /// 资料包括
        /// </summary>
        public string LegalDisclaimer { get; set; }
        /// <summary>
        /// 注意事项    
        /// </summary>
        public string Warnings { get; set; }
    }
}
