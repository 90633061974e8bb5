// Stand-in for Top.Api's TopResponse and ITopRequest<T> (Taobao open-platform client library):
// the error fields the callers read, and the request interface the client executes.
namespace Top.Api
{
    /// <summary>
    /// Base of every answer. An answer is an error when the platform set a code or a sub code.
    /// </summary>
    public class TopResponse
    {
        public string ErrCode { get; set; }
        public string ErrMsg { get; set; }
        public string SubErrCode { get; set; }
        public string SubErrMsg { get; set; }

        /// <summary>
        /// The answer as the platform wrote it (XML).
        /// </summary>
        public string Body { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(this.ErrCode) || !string.IsNullOrEmpty(this.SubErrCode); }
        }
    }

    /// <summary>
    /// A platform call whose answer is T.
    /// </summary>
    public interface ITopRequest<T> where T : TopResponse
    {
        string GetApiName();
    }

    /// <summary>
    /// What the local platform (TopStore) needs from a request: the seller's shop it runs on
    /// (null for a call that needs no session) and its answer.
    /// </summary>
    internal interface IStoreRequest
    {
        bool NeedSession { get; }
        TopResponse Answer(TopShop shop);
    }
}
