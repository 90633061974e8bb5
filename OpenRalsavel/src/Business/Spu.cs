/*
 * Two product lookups built like the other business classes. The request, the URL that GetUrl
 * returns for an "spu." key, and the token go to the inherited client's Execute, whose typed
 * result is returned unchanged.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 商品发布
    /// </summary>
    public class Spu : RalsaVelBusiness
    {
        /// <summary>
        /// 商品信息得到
        /// </summary>
        /// <param name="request">需要获取的SPU商品ID</param>
        /// <param name="token">ralsavelToken</param>
        /// <returns></returns>
        public GetSpuResponse GetSpu(GetSpuRequest request, RalsaVelToken token)
        {
            return client.Execute<GetSpuResponse, GetSpuRequest>(request, GetUrl("spu.getSpu"), token);
        }

        public FindSpuListBySpuInfoResponse FindSpuListBySpuInfo(FindSpuListBySpuInfoRequest request, RalsaVelToken token)
        {
            // Every search filter is read from the request's DTO, which must be non-null by the
            // time the request builds its parameters.
            return client.Execute<FindSpuListBySpuInfoResponse, FindSpuListBySpuInfoRequest>(request, GetUrl("spu.findSpuListBySpuInfo"), token);
        }


    }
}
