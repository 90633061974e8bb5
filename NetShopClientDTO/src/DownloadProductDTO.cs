namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载商品输入DTO
    /// </summary>
    public class DownloadProductDTO
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string ShopCategory { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string ShopCategoryText { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary>
        public string ProductStatus { get; set; }

        /// <summary>
        /// 商品状态显示值
        /// </summary>
        public string ProductStatusText { get; set; }

        /// <summary>
        /// 是否推荐
        /// </summary>
        public string IsRecommend { get; set; }

        /// <summary>
        /// 是否推荐显示值
        /// </summary>
        public string IsRecommendText { get; set; }

        /// <summary>
        /// 更新开始时间
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 更新结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 下载历史
        /// </summary>
        public bool IsDownloadHistory { get; set; }

        /// <summary>
        /// 改变商品状态
        /// </summary>
        public bool ISChangePrdState { get; set; }

        /// <summary>
        /// 改变商品库存
        /// </summary>
        public bool ISChangePrdStock { get; set; }

        /// <summary>
        /// 属性Id
        /// </summary>
        public string SpuId { get; set; }

        /// <summary>
        /// 规格Id
        /// </summary>
        public string SkuId { get; set; }

        /// <summary>
        /// 商城分类Id
        /// </summary>
        public string ShopSortId { get; set; }

        /// <summary>
        /// 商城分类Name
        /// </summary>
        public string ShopSortName { get; set; }
    }
}
