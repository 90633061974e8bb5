namespace NetShop.Synch
{
    /// <summary>
    /// 直接应用货品下载数据传输对象
    /// </summary>
    public class DownloadProductDTO
    {
        /// <summary>
        /// 货品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 店铺分类
        /// </summary>
        public string ShopCategory { get; set; }
        /// <summary>
        /// 店铺分类文字
        /// </summary>
        public string ShopCategoryText { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string ProductStatus { get; set; }
        /// <summary>
        /// 状态文字
        /// </summary>
        public string ProductStatusText { get; set; }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public string IsRecommend { get; set; }
        /// <summary>
        /// 是否推荐文字
        /// </summary>
        public string IsRecommendText { get; set; }
        /// <summary>
        /// 发布开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 发布结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 是否下载历史货品
        /// </summary>
        public bool IsDownloadHistory { get; set; }
        /// <summary>
        /// 淘宝货品ID
        /// </summary>
        public string SpuId { get; set; }
        /// <summary>
        /// 淘宝货品的外部编码
        /// </summary>
        public string SkuId { get; set; }
        /// <summary>
        /// 店铺分类的Sort
        /// </summary>
        public string ShopSortId { get; set; }
    }
}
