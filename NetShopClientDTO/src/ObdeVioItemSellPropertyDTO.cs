namespace NetShop.Client.DTO
{
    /// <summary>
    /// obdeVioItem_Sell_Property表的DTO  
    /// 用于保存批量添加商品后所带的销售属性组合
    /// </summary>
    public class ObdeVioItemSellPropertyDTO
    {
        /// <summary>
        /// 非销售属性ID
        /// </summary>
        public string SpuKeyAttr { get; set; }
        /// <summary>
        /// 非销售属性值ID
        /// </summary>
        public string SpuKeyInfo { get; set; }
        /// <summary>
        /// 销售属性ID
        /// </summary>
        public string SkuSaleAttr { get; set; }
        /// <summary>
        /// 销售属性值ID
        /// </summary>
        public string SkuSaleInfo { get; set; }
        /// <summary>
        /// 销售属性组合ID
        /// </summary>
        public string SkuId { get; set; }
        /// <summary>
        /// 非销售属性组合ID
        /// </summary>
        public string SpuId { get; set; }
        /// <summary>
        /// 销售属性组合状态，0：正常，2：取消
        /// </summary>
        public int State { get; set; }

    }
}
