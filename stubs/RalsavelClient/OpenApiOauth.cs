// Stand-in for the Paipai client library's OAuth client (OpenApiOauth), the IRalsaVelClient every
// business class (RalsaVelBusiness) creates: each call goes out through the SDK's RalsaVelDefaultClient,
// which sets the token's credentials on the ApiClient and reads the XML reply with the SDK's parser.
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Util
{
    public class OpenApiOauth : IRalsaVelClient
    {
        public T Execute<T, R>(R request, string requestUrl, RalsaVelToken token) where T : RalsaVelResponse where R : RalsaVelRequest
        {
            return RalsaVelDefaultClient.GetInstance().Execute<T, R>(request, requestUrl, token);
        }
    }
}
