namespace NetShop.OperateUtil
{
    /// <summary>
    /// QQ网购商品批量修改的修改项（控制器的 ExcCode 为其数值，不存库）
    /// </summary>
    // One edit under the names of the menu (007 QQBatchEditToolStripDropDownButton: EditName … with its item texts), the dialog
    // (QQProductBatchEditForm: BatchEdit_ProductName … with its titles), the list that shows the result (ObdeVioProductListUCL:
    // SkuTitle …) and the service (006 QQBatchEditService: 上架商品 … by the column each case selects) is one value.
    public enum QQBatchEditTypeEnum
    {
        BatchEdit_None = 0,
        BatchEdit_NULL = 0,
        EditName = 1,
        BatchEdit_ProductName = 1,
        SkuTitle = 1,
        上架商品 = 1,
        EditMarketPrice = 2,
        BatchEdit_ProductPrice = 2,
        MarketPrice = 2,
        商品原价 = 2,
        EditBuyLimit = 3,
        BatchEdit_UserLimitNum = 3,
        BuyLimit = 3,
        限购数量 = 3,
        EditCode = 4,
        BatchEdit_OutID = 4,
        SkuOutId = 4,
        商家编码 = 4,
        EditContent = 5,
        BatchEdit_Description = 5,
        SkuDetail = 5,
        商品描述 = 5,
        EditStockSort = 6,
        BatchEdit_ProductDefinedClass = 6,
        ShopSortInfo = 6,
        商家分类 = 6,
        EditSysProperty = 7,
        BatchEdit_SaleProperty = 7,
        EditSortProperty = 7,
        商品类目 = 7,
        EditStockCode = 8,
        BatchEdit_StockOutId = 8,
        商品库存 = 8,
        estimatedispatch = 9,
        BatchEdit_Stock_FahuoTime = 9,
        库存规格编码 = 9,
        EditStockNums = 10,
        BatchEdit_Stock_Num = 10,
        可售库存 = 10,
        EditStockPrice = 11,
        BatchEdit_Stock_Price = 11,
        商品售价 = 11,
        EditStockSaleState = 12,
        BatchEdit_Stock_SoldOut = 12,
        商品状态 = 12,
        EditPlainInvoiceFlag = 13,
        允许开发票 = 13,
        EditVatInvoiceFlag = 14,
        允许开增值税发票 = 14,
        EditCanReturned = 15,
        支持七天无理由退换货 = 15,
        // 以下各为一值（只在内存中比较）
        SkuThumbImageUrl = 100,
    }
}
