/*
 * Wraps the item calls of the remote API. Each method passes three things to the inherited
 * client's Execute: its request object, the URL that GetUrl returns for a dotted key such as
 * "item.getItem", and the caller's token. The response and request types are given as type
 * arguments. No method adds logic of its own, so parameter building happens in each request's
 * GetParameters, and sending and response parsing happen inside Execute. Callers must build the
 * request and get a token first, and they receive the typed response object back.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    public class Item : RalsaVelBusiness
    {
        public UploadAddItemResponse UploadAddItem(UploadAddItemRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadAddItemResponse, UploadAddItemRequest>(request, GetUrl("item.addItem"), token);
        }

        /// <summary>
        /// The Edit methods use "modify" keys, so UploadEditItem goes to "item.modifyItem" and the
        /// stock, pic and state variants follow the same pattern.
        /// </summary>
        public UploadEditItemResponse UploadEditItem(UploadEditItemRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadEditItemResponse, UploadEditItemRequest>(request, GetUrl("item.modifyItem"), token);
        }

        public UploadEditItemStockResponse UploadEditItemStock(UploadEditItemStockRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadEditItemStockResponse, UploadEditItemStockRequest>(request, GetUrl("item.modifyItemStock"), token);
        }

        public UploadEditItemContentResponse UploadEditItemContent(UploadEditItemContentRequest request, RalsaVelToken token)
        {
            // The key here is "item.modifyItemDetailInfo", not a "content" key, and it matches by
            // name the read key that GetItemDetailInfo uses.
            return client.Execute<UploadEditItemContentResponse, UploadEditItemContentRequest>(request, GetUrl("item.modifyItemDetailInfo"), token);    
        }

        public UploadEditItemPicResponse UploadEditItemPic(UploadEditItemPicRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadEditItemPicResponse, UploadEditItemPicRequest>(request, GetUrl("item.modifyItemPic"), token);
        }

        public UploadEditItemStateResponse UploadEditItemState(UploadEditItemStateRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadEditItemStateResponse, UploadEditItemStateRequest>(request, GetUrl("item.modifyItemState"), token);
        }
        /// <summary>
        /// 卖家搜索商品列表
        /// </summary>
        public SellerSearchItemListResponse GetSellerSearchItemList(SellerSearchItemListRequest request, RalsaVelToken token)
        {
            return client.Execute<SellerSearchItemListResponse, SellerSearchItemListRequest>(request, GetUrl("item.sellerSearchItemList"), token);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        public GetItemResponse GetItem(GetItemRequest request, RalsaVelToken token)
        {
            return client.Execute<GetItemResponse, GetItemRequest>(request, GetUrl("item.getItem"), token);
        }

        /// <summary>
        /// 获取商品详细信息
        /// </summary>
        public GetItemDetailInfoResponse GetItemDetailInfo(GetItemDetailInfoRequest request, RalsaVelToken token)
        {
            return client.Execute<GetItemDetailInfoResponse,GetItemDetailInfoRequest>(request,GetUrl("item.getItemDetailInfo"),token);
        }

        /// <summary>
        /// 买家搜索商品列表
        /// </summary>
        public BuyerSearchItemListResponse GetBuyerSearchItemListResponse(BuyerSearchItemListRequest request, RalsaVelToken token)
        {
            // The Response suffix is only part of the method name: this sends the request like the
            // other methods and returns the parsed BuyerSearchItemListResponse.
            return client.Execute<BuyerSearchItemListResponse, BuyerSearchItemListRequest>(request, GetUrl("item.buyerSearchItemList"), token);
        }

        /// <summary>
        /// 上传商品多属性图片
        /// </summary>
        public UploadItemStockImageResponse UploadItemStockImage(UploadItemStockImageRequest request, RalsaVelToken token)
        {
            return client.Execute<UploadItemStockImageResponse, UploadItemStockImageRequest>(request, GetUrl("item.uploadItemStockImage"), token);
        }
    }
}
