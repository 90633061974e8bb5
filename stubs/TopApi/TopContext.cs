// Stand-in for Top.Api's TopContext (Taobao open-platform client library): what a seller's
// authorisation gives the client (the session key and who it belongs to).
namespace Top.Api
{
    public class TopContext
    {
        public string AppKey { get; set; }
        public string SessionKey { get; set; }
        public string Signature { get; set; }
        public long UserId { get; set; }
        public string UserNick { get; set; }
    }
}
