/*
 * Wraps an API call in retries. Each call that throws is logged and repeated recursively with a
 * higher count until RetryTimes calls have been made, and the client switches between the main and
 * the other server address when the failure calls for it.
 */
using System;
using Renrafen.CommonUtil;
using Top.Api;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 带重试的API调用（DefaultTopClientExtend的其余部分，见TaobaoApi_Client.cs）
    /// </summary>
    public partial class DefaultTopClientExtend
    {
        /// <summary>
        /// 网络不通时改用的另一个服务地址（中转地址与淘宝地址互换）
        /// </summary>
        private DefaultTopClient _otherServerClient = null;

        /// <summary>
        /// 调用API。调用抛出异常时重试，直到共调用RetryTimes次；连接不上服务器时，改用另一个服务地址。
        /// 全部失败时返回null。淘宝返回的错误未能转为友好提示时（见NeedThrowTopApiException）抛出TopApiException。
        /// </summary>
        /// <param name="request">请求</param>
        /// <param name="session">会话，为空时用创建时给的会话</param>
        /// <param name="retry">已重试的次数</param>
        private T ExecuteWithRetry<T>(ITopRequest<T> request, string session, int retry) where T : TopResponse
        {
            if (string.IsNullOrEmpty(session))
            {
                session = this.DefaultSession;
            }
            T response = null;
            try
            {
                // Once a switch has happened, the other client stays on the instance, so later
                // calls on this object also go to the other address.
                if (_otherServerClient != null)
                {
                    response = _otherServerClient.Execute<T>(request, session);
                }
                else
                {
                    response = this.Execute<T>(request, session);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("调用淘宝API[" + request.GetApiName() + "]失败，第" + (retry + 1) + "次", ex);
                // When first called with retry 0, a RetryTimes of 3 allows calls at 0, 1 and 2,
                // and the third failure returns null without switching address.
                if (retry + 1 >= this.RetryTimes)
                {
                    return null;
                }
                if (NeedChangeServerUrl(ex))
                {
                    string otherUrl = _serverUrl == TopConfig.TOP_REST_URL ? TopConfig.TOP_REST_TRANS_URL : TopConfig.TOP_REST_URL;
                    // A first switch creates a client for the other address; a later switch sets
                    // it back to null, which returns to the main client.
                    _otherServerClient = _otherServerClient == null
                        ? new DefaultTopClient(otherUrl, _appKey, _appSecret, _renrafenPassword, _format)
                        : null;
                }
                return ExecuteWithRetry<T>(request, session, retry + 1);
            }
            // Only a response that actually arrived is tested; this throw is outside the try, so
            // it is not retried.
            if (NeedThrowTopApiException(response))
            {
                throw new TopApiException(response);
            }
            return response;
        }
    }
}
