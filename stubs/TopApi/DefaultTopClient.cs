// Stand-in for Top.Api's DefaultTopClient (Taobao open-platform client library). The platform's
// gateway (or the vendor's relay in front of it) is not contacted: the local store (TopStore)
// answers every call the way the platform does for the seller that the session names.
namespace Top.Api
{
    public class DefaultTopClient
    {
        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;
        private readonly string password;
        private readonly string format;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret, string password)
            : this(serverUrl, appKey, appSecret, password, "xml")
        {
        }

        public DefaultTopClient(string serverUrl, string appKey, string appSecret, string password, string format)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
            this.password = password;
            this.format = format;
        }

        public T Execute<T>(ITopRequest<T> request) where T : TopResponse
        {
            return Execute<T>(request, null);
        }

        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
        {
            return (T)TopStore.Answer((IStoreRequest)request, session);
        }
    }
}
