/*
 * Bundles the access token, the app OAuth ID and key, and the user number that every business call
 * takes alongside its request. The class only holds these values and checks none of them.
 */
namespace Open.Ralsavel.Request
{
    public class RalsaVelToken
    {
        public string Token
        {
            get;
            set;
        }

        public string AppOAuthID
        {
            get;
            set;
        }

        public string AppOAuthkey
        {
            get;
            set;
        }

        public long Uin
        {
            get;
            set;
        }
    }
}
