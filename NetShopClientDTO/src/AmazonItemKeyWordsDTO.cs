namespace NetShop.Client.DTO
{
    /// <summary>
    /// 商品查询关键词设置所用DTO
    /// </summary>
    public class AmazonItemKeyWordsDTO
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public int? ItemId { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string BulletPint1 { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string BulletPint2 { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string BulletPint3 { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string BulletPint4 { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string BulletPint5 { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string SearchTerms1 { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string SearchTerms2 { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string SearchTerms3 { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string SearchTerms4 { get; set; }
        /// <summary>
        /// 搜索词
        /// </summary>
        public string SearchTerms5 { get; set; }
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string PlatinumKeywords1 { get; set; }
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string PlatinumKeywords2 { get; set; }
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string PlatinumKeywords3 { get; set; }
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string PlatinumKeywords4 { get; set; }
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string PlatinumKeywords5 { get; set; }
    }
}
