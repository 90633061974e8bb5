namespace NetShop.OperateUtil
{
    /// <summary>
    /// 发货的物流方式（bill_sendGoodsOperation / bill_order 的 logisticsType）
    /// </summary>
    public enum LogisticsTypeEnum
    {
        OwnLogistics = 1,
        自己联系物流 = 1,
        Postage = 2,
    }
}
