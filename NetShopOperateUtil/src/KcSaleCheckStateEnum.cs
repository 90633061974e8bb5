namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单的进销存审核状态（OrderListDTO.KcSaleCheckState，int）：0 不按审核状态过滤，1 只取已审核
    /// </summary>
    public static class KcSaleCheckStateEnum
    {
        public const int All = 0;
    }
}
