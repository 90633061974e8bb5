namespace NetShop.Stock.DTO
{
    /// <summary>
    /// 进销存首页的计数
    /// </summary>
    public class StarPageDTO
    {
        /// <summary>未发货的订单数</summary>
        public int UnDeliverGoodsOrdersCount { get; set; }
        /// <summary>未审核的采购订单数</summary>
        public int UnCheckedPurchaseCount { get; set; }
        /// <summary>未审核的采购入库单数</summary>
        public int UnCheckedPurchaseCheckCount { get; set; }
        /// <summary>未审核的采购退货单数</summary>
        public int UnCheckedPurchaseCheckOutCount { get; set; }
        /// <summary>未审核的退货入库单数</summary>
        public int UnCheckedSaleCheckInCount { get; set; }
        /// <summary>未审核的销售出库单数</summary>
        public int UnCheckedSaleCheckOutCount { get; set; }
        /// <summary>未审核的库存调整单数</summary>
        public int UnCheckedStockAdjustCount { get; set; }
        /// <summary>库存预警（低于下限或高于上限）的商品数</summary>
        public int StockCheckCount { get; set; }
        /// <summary>未审核的盘点单数</summary>
        public int UnCheckedStockTakeCount { get; set; }
    }
}
