namespace NetShop.Client.DTO.ObdeVio
{
    /// <summary>
    /// Stock rows of one item. Price is an int, so its unit is set by the source data.
    /// </summary>
    public class StockInfoDTO
    {
        /// <summary>
        /// The empty constructor leaves the strings null.
        /// </summary>
        public StockInfoDTO() { }

        /// <summary>
        /// 库存详细信息ID
        /// </summary>
        public int ItemStockId { get; set; }
        /// <summary>
        /// 库存ID
        /// </summary>
        public int StockInfoId { get; set; }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public int StockHouseId { get; set; }
        /// <summary>
        /// 库存名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 库存状态
        /// </summary>
        public string SaleState { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 销售价格
        /// </summary>
        public int Price { get; set; }
        /// <summary>
        /// 仓储分类
        /// </summary>
        public string LocalCode { get; set; }
        /// <summary>
        /// 预计发货时间
        /// </summary>
        public string EstimateDispatch { get; set; }
        /// <summary>
        /// 库存是否可见
        /// </summary>
        public bool IsVisible { get; set; }
        /// <summary>
        /// 关联ID
        /// </summary>
        public int Id { get; set; }

    }
}
