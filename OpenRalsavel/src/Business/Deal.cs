/*
 * Wraps the order endpoints of the open API. Each method passes the request, the URL that GetUrl
 * builds from its interface name, and the caller's token to the inherited client. The response
 * type is fixed by the generic arguments. The methods keep no state of their own, so they can be
 * called in any order.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 订单相关：每个方法把请求发到自己的接口名，并解析为对应的响应
    /// </summary>
    public class Deal : RalsaVelBusiness
    {
        /// <summary>
        /// 卖家搜索订单列表
        /// </summary>
        public SellerSearchDealListResponse SellerSearchDealList(SellerSearchDealListRequest request, RalsaVelToken token)
        {
            // Execute takes the response type first and the request type second, and the token
            // goes with every call.
            return client.Execute<SellerSearchDealListResponse, SellerSearchDealListRequest>(request, GetUrl("deal.sellerSearchDealList"), token);
        }

        /// <summary>
        /// 获取订单详细信息
        /// </summary>
        public DealDetailResponse GetDealDetail(DealDetailRequest request, RalsaVelToken token)
        {
            return client.Execute<DealDetailResponse, DealDetailRequest>(request, GetUrl("deal.getDealDetail"), token);
        }

        /// <summary>
        /// 获取订单退款详细信息
        /// </summary>
        public GetDealRefundDetailInfoResponse GetDealRefundDetailInfo(GetDealRefundDetailInfoRequest request, RalsaVelToken token)
        {
            return client.Execute<GetDealRefundDetailInfoResponse, GetDealRefundDetailInfoRequest>(request, GetUrl("deal.getDealRefundDetailInfo"), token);
        }

        /// <summary>
        /// 卖家发货
        /// </summary>
        public SellerConsignDealItemResponse GetSellerConsignDealItemResponse(SellerConsignDealItemRequest request, RalsaVelToken token)
        {
            // Despite its Get…Response name, this calls deal.sellerConsignDealItem, the consign
            // action, not a query.
            return client.Execute<SellerConsignDealItemResponse, SellerConsignDealItemRequest>(request, GetUrl("deal.sellerConsignDealItem"), token);
        }

        /// <summary>
        /// 修改卖家备注
        /// </summary>
        public ModifySellerNoteResponse ModifySellerNote(ModifySellerNoteRequest request, RalsaVelToken token)
        {
            return client.Execute<ModifySellerNoteResponse, ModifySellerNoteRequest>(request, GetUrl("deal.modifySellerNote"), token);
        }
    }
}
