namespace NetShop.Stock.DTO
{
    /// <summary>
    /// 进销存单据类型（kc_saleCheck.checkType）；销售出库、退货入库与 StockSaleCheckEnum 的值相同
    /// </summary>
    public enum StockCheckTypeEnum
    {
        /// <summary>销售出库单（减库存）</summary>
        SaleCheckOut = 0,
        /// <summary>退货入库单（加库存）</summary>
        SaleCheckIn = 1,
        /// <summary>采购订单（不动库存）</summary>
        Purchase = 2,
        /// <summary>采购入库单（加库存）</summary>
        PurchaseCheckIn = 3,
        /// <summary>采购退货单（减库存）</summary>
        PurchaseCheckOut = 4,
        /// <summary>库存调整单（按明细数量增减）</summary>
        StockAdjust = 5,
        /// <summary>盘点单（库存改为明细数量）</summary>
        StockTake = 6,
    }
}
