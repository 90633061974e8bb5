namespace NetShop.Client.DTO
{
    /// <summary>
    /// One freight template row. SysId is the online id and ID the local one; ColunmSortSQl carries
    /// a sort clause for the list query.
    /// </summary>
    public class ProductTplListDTO
    {
        /// <summary>
        /// 运费模板名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 商家ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 模板ID（线上）
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 自定义排序
        /// </summary>
        public string ColunmSortSQl { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        public int ID { get; set; }
    }
}
