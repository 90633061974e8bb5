namespace NetShop.OperateUtil
{
    /// <summary>
    /// 进销存树节点（选项卡）的种类。MainUCL.CreateNewTab 按中文名分派选项卡；其他调用处按标题写的英文名、
    /// 旧名与所指选项卡同值（标题见每组注释）。0 不用：网店选项卡的 nodeStockTypeEnum 为 0，不得与进销存选项卡相同
    /// </summary>
    public enum NodeStockTypeEnum
    {
        /// <summary>
        /// 进销存起始页 (StockStarPageUCL)
        /// </summary>
        基础起始页 = 1,
        None = 1,
        起始页 = 1,
        /// <summary>
        /// 资料 (StockInfoUCL)
        /// </summary>
        基础资料 = 2,
        Store = 2,
        Data = 2,
        资料 = 2,
        /// <summary>
        /// 采购 (StockPurchaseUCL)
        /// </summary>
        采购基础 = 3,
        PurchasePage = 3,
        Buy = 3,
        采购 = 3,
        /// <summary>
        /// 报表 (StockReportUCL)
        /// </summary>
        进销存报表 = 4,
        StockReport = 4,
        Stat = 4,
        报表 = 4,
        /// <summary>
        /// 销售 (StockSaleUCL)
        /// </summary>
        销售基础 = 5,
        Sale = 5,
        销售 = 5,
        /// <summary>
        /// 库存 (StockStockUCL)
        /// </summary>
        库存管理 = 6,
        Stock = 6,
        库存 = 6,
        /// <summary>
        /// 客户信息
        /// </summary>
        客户资料 = 7,
        Customer = 7,
        CustomerManage = 7,
        客户信息编辑 = 7,
        /// <summary>
        /// 供应商管理
        /// </summary>
        供应商资料 = 8,
        Companies = 8,
        ProviderManage = 8,
        供应商管理 = 8,
        /// <summary>
        /// 仓库与库位信息
        /// </summary>
        仓库资料 = 9,
        StockLocationItem = 9,
        StockInfo = 9,
        /// <summary>
        /// 员工信息
        /// </summary>
        员工资料 = 10,
        EmployeeIndex = 10,
        Worker = 10,
        /// <summary>
        /// 货品信息
        /// </summary>
        商品资料 = 11,
        Item = 11,
        Sku = 11,
        StockSku = 11,
        货品信息 = 11,
        /// <summary>
        /// 基本资料
        /// </summary>
        日志管理 = 12,
        StockBaseInfo = 12,
        StackBase = 12,
        /// <summary>
        /// 系统参数
        /// </summary>
        系统参数 = 13,
        Sys = 13,
        /// <summary>
        /// 操作日志
        /// </summary>
        库存日志 = 14,
        LogOperate = 14,
        Log = 14,
        /// <summary>
        /// 采购单
        /// </summary>
        采购单 = 15,
        Purchase = 15,
        /// <summary>
        /// 采购入库单
        /// </summary>
        采购验收确认 = 16,
        PurchaseInStock = 16,
        PurchaseCheckIn = 16,
        PurchaseWarehousing = 16,
        采购入库单 = 16,
        /// <summary>
        /// 采购退货单
        /// </summary>
        采购退货出库 = 17,
        PurchaseRefund = 17,
        PurchaseCheckOut = 17,
        PurchaseReturns = 17,
        采购退货单 = 17,
        /// <summary>
        /// 订单查看、未发货订单查看
        /// </summary>
        销售订单 = 18,
        SaleOrder = 18,
        OrderSearch = 18,
        Order_NotDeliverGoods = 18,
        订单查看 = 18,
        /// <summary>
        /// 销售退货入库（MainUCL 的 case 销售发货出库 开的是退货入库单的列表 KcSaleReturnUCL）
        /// </summary>
        销售发货出库 = 19,
        SaleRefund = 19,
        SaleCheckIn = 19,
        SalesReturn = 19,
        销售退货单 = 19,
        /// <summary>
        /// 销售出库（MainUCL 的 case 销售退货入库 开的是销售出库单的列表 kcSaleCheckUCL）
        /// </summary>
        销售退货入库 = 20,
        SaleGoods = 20,
        SaleCheckOut = 20,
        SalesOut = 20,
        销售出库单 = 20,
        /// <summary>
        /// 库存查询
        /// </summary>
        库存查询 = 21,
        ItemStockPrice = 21,
        StockCheck = 21,
        StockSearch = 21,
        仓库库存查询 = 21,
        /// <summary>
        /// 调库管理、货品移仓
        /// </summary>
        库存调整 = 22,
        StockAdjust = 22,
        货品移仓 = 22,
        /// <summary>
        /// 库存盘点
        /// </summary>
        库存盘点 = 23,
        StockTake = 23,
        盘点 = 23,
        /// <summary>
        /// 库存物流关联 (StockAndItemRelationUCL)
        /// </summary>
        库存物流关联 = 24,
        /// <summary>
        /// 畅销货品统计
        /// </summary>
        畅销商品 = 25,
        ReportItemSaleWell = 25,
        SaleWellItem = 25,
        /// <summary>
        /// 滞销货品
        /// </summary>
        滞销商品 = 26,
        ReportItemSaleBad = 26,
        SaleBadItem = 26,
        /// <summary>
        /// 库存跟踪记录
        /// </summary>
        零库存商品 = 27,
        ReportStockTrackRecord = 27,
        StockChangeInfo = 27,
        /// <summary>
        /// 货品销售排行统计
        /// </summary>
        销售排行榜 = 28,
        ReportItemSaleRanking = 28,
        GoodsSaleRanking = 28,
        /// <summary>
        /// 未销售货品统计
        /// </summary>
        已购未销售商品 = 29,
        ReportNotItemSale = 29,
        NotItemSale = 29,
        /// <summary>
        /// 库存统计
        /// </summary>
        商品库存统计 = 30,
        GoodsStockCount = 30,
        /// <summary>
        /// 顾客购买活跃度统计
        /// </summary>
        活跃买家统计 = 31,
        ReportCustomerBuyerActiveCount = 31,
        CustomerActive = 31,
        /// <summary>
        /// 顾客购买周期统计
        /// </summary>
        最近交易时间统计 = 32,
        ReportCustomerBuyerCycleCount = 32,
        CustomerCyclie = 32,
        /// <summary>
        /// 利润统计
        /// </summary>
        毛利统计 = 33,
        ReportSaleProfit = 33,
        SaleProfit = 33,
        /// <summary>
        /// 库存同步
        /// </summary>
        库存异动统计 = 34,
        StockChangedItemManage = 34,
        StockSynch = 34,
        /// <summary>
        /// 货品月销售统计
        /// </summary>
        商品销售统计 = 35,
        SaleInfoByMonth = 35,
    }
}
