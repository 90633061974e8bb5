/*
 * Fetches the logistics address list by handing the caller's request and token to the inherited
 * client, with the endpoint looked up under the key "wuliu.getWuliuAddress" and the reply typed as
 * GetWuliuAddressResponse.
 */
using Open.Ralsavel.Response;
using Open.Ralsavel.Request;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 物流信息接口
    /// </summary>
     public class Wuliu: RalsaVelBusiness
    {
        /// <summary>
        /// 得到物流地址
        /// </summary>
        /// <param name="ralsavelToken"></param>
        /// <returns></returns>
        public GetWuliuAddressResponse GetWuliuAddressList(GetWuliuAddressRequest request,RalsaVelToken ralsavelToken)
         {
             return client.Execute<GetWuliuAddressResponse, GetWuliuAddressRequest>(request, GetUrl("wuliu.getWuliuAddress"), ralsavelToken);
         }
     }
}
