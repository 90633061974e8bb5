/*
 * Three user lookups. Each sends its request, a URL built by GetUrl from a "user." method key, and
 * the token through the inherited client's Execute, and returns the typed response. The first two
 * methods call the token parameter ralsavelToken and the last calls it token; it is used the same
 * way in all three.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    public class User : RalsaVelBusiness
    {


        /// <summary>
        /// 获取用户收货地址列表。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ralsavelToken"></param>
        /// <returns></returns>
        public ReceiverAddressListResponse GetReceiverAddressList(ReceiverAddressListRequest request, RalsaVelToken ralsavelToken)
        {
            // No parameter checks happen here; whatever the request object holds is passed on as
            // is.
            return client.Execute<ReceiverAddressListResponse, ReceiverAddressListRequest>(request, GetUrl("user.getReceiverAddressList"), ralsavelToken);
        }

        /// <summary>
        /// 用户详细资料
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ralsavelToken"></param>
        /// <returns></returns>
        public GetUserDetailInfoResponse GetUserDetailInfo(GetUserDetailInfoRequest request, RalsaVelToken ralsavelToken)
        {
            // GetUserDetailInfoRequest rejects an empty userUin in its only constructor, so any
            // request object reaching this call carries one.
            return client.Execute<GetUserDetailInfoResponse, GetUserDetailInfoRequest>(request, GetUrl("user.getUserDetailInfo"), ralsavelToken);
        }

        public GetUserInfoResponse GetUserInfo(GetUserInfoRequest request, RalsaVelToken token)
        {
            // Follows the same path as the two methods above, with the "user.getUserInfo" key.
            return client.Execute<GetUserInfoResponse, GetUserInfoRequest>(request, GetUrl("user.getUserInfo"), token);
        }

    }



}
