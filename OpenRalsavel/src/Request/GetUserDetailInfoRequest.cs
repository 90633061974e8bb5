/*
 * Request for one user's details, keyed by a user number held as a string and sent as userUin.
 */
using System;
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class GetUserDetailInfoRequest : RalsaVelRequest
    {
        string userUin;

        public GetUserDetailInfoRequest(string userUin)
        {
            // Null or empty input is rejected here with a plain Exception, so GetParameters can
            // add the value without checking it.
            if (string.IsNullOrEmpty(userUin))
            {
                throw new Exception("参数不能为空");
            }
            this.userUin = userUin;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dictionary = base.GetParameters();
            // Always added, because the constructor guarantees a non-empty value.
            dictionary.Add("userUin", userUin);
            return dictionary;
        }
    }
}
