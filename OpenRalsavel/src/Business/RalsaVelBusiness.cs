/*
 * Base for business classes: it holds the API client that subclasses send requests through, and
 * maps a "business.operation" key to its endpoint address via BusinessAddressFactory.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 拍拍业务处理基类
    /// </summary>
    public class RalsaVelBusiness
    {
        /// <summary>
        /// Each instance builds its own OpenApiOauth client, which every subclass method uses.
        /// </summary>
        protected IRalsaVelClient client = new OpenApiOauth();

        /// <summary>
        /// 获取业务地址
        /// </summary>
        /// <param name="businessKey">业务名.操作名</param>
        public virtual string GetUrl(string businessKey)
        {

            BusinessAddressFactory businessFactory = new BusinessAddressFactory();
            return businessFactory.GetBusinessAddress(businessKey);
        }
    }
}
