namespace NetShop.OperateUtil
{
    /// <summary>
    /// 发货的物流方式（bill_sendGoodsOperation / bill_order 的 logisticsType）
    /// </summary>
    // 006 OrderBatchPostPrdService.cs:236-239 stores 0 for 同城配送 and 1 for a carrier the seller arranges
    // (自己联系物流, OwnLogistics: 007 BatchLogisticsUCL.cs:186, OrderBatchPostPrdForm.cs:329); Postage (平邮, sent as EMS by
    // 009 UploadOfQQOrder.cs:44) is none of those the code stores.
    public enum LogisticsTypeEnum
    {
        OwnLogistics = 1,
        自己联系物流 = 1,
        Postage = 2,
    }
}
