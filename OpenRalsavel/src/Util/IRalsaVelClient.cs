using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Util
{
    /// <summary>
    /// 拍拍客户端：把请求发到业务地址，解析拍拍的响应
    /// </summary>
    public interface IRalsaVelClient
    {
        /// <summary>
        /// 执行接口调用
        /// </summary>
        /// <param name="request">请求</param>
        /// <param name="requestUrl">业务地址（见 RalsaVelBusiness.GetUrl）</param>
        /// <param name="token">调用者的授权信息</param>
        T Execute<T, R>(R request, string requestUrl, RalsaVelToken token) where T : RalsaVelResponse where R : RalsaVelRequest;
    }
}
