namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 买家搜索商品列表（item.buyerSearchItemList）；调用方不设置搜索条件，只发送基本参数
    /// </summary>
    public class BuyerSearchItemListRequest : RalsaVelRequest
    {
    }
}
