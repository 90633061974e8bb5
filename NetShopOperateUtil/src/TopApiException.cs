/*
 * An exception that can carry the TopResponse from a Top API call in Response. The parameterless
 * constructor leaves Response null.
 */
using System;
using Top.Api;


namespace NetShop.OperateUtil
{
    public class TopApiException:Exception
    {
        public TopResponse Response { get; private set; }
        public TopApiException() : base()
        {
        }
        public TopApiException(TopResponse response) : base()
        {
            this.Response = response;
        }
    }
}
