/*
 * Groups the shop-level endpoints: shop information, the seller's shop categories and freight
 * templates. Each method forwards its request and token to the inherited client with the URL that
 * GetUrl builds from a shop.* interface name, and returns the parsed response.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 店铺相关：店铺信息、店铺类目、运费模板
    /// </summary>
    public class Shop : RalsaVelBusiness
    {
        /// <summary>
        /// 获取店铺信息（信用等级等）
        /// </summary>
        public GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, RalsaVelToken token)
        {
            // No checks are made here, so the request and token reach the client exactly as given.
            return client.Execute<GetShopInfoResponse, GetShopInfoRequest>(request, GetUrl("shop.getShopInfo"), token);
        }

        /// <summary>
        /// 查询卖家店铺类目
        /// </summary>
        public ShopCategoryListResponse GetShopCategoryList(ShopCategoryListRequest request, RalsaVelToken token)
        {
            return client.Execute<ShopCategoryListResponse, ShopCategoryListRequest>(request, GetUrl("shop.getShopCategoryList"), token);
        }

        /// <summary>
        /// 获取运费模板列表
        /// </summary>
        public FreightListResponse GetFreightList(FreightListRequest request, RalsaVelToken token)
        {
            return client.Execute<FreightListResponse, FreightListRequest>(request, GetUrl("shop.getFreightList"), token);
        }
    }
}
