/*
 * A request that sends a user uin and a sub-app id as userUin and appId after the base parameters.
 * Neither value is checked, so an unset value goes out as "0".
 */
using Open.Ralsavel.Request;
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class GetSubscribeListRequest : RalsaVelRequest
    {
        /// <summary>
        /// 用户uin
        /// </summary>
        public long UserUin { get; set; }

        /// <summary>
        /// 子App id
        /// </summary>
        public int AppId { get; set; }

        public GetSubscribeListRequest()
        {
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("userUin", this.UserUin.ToString());
            parameters.Add("appId", this.AppId.ToString());

            return parameters;
        }
    }
}
