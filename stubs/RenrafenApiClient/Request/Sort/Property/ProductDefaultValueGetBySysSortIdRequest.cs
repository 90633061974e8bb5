// Stand-in for the vendor's client library Renrafen.ApiClient: the request for a platform category's
// product default values (sent with Extension.RequestExtension.GetResponse).
namespace Renrafen.ApiClient.Request.Sort.Property
{
    public class ProductDefaultValueGetBySysSortIdRequest
    {
        public ProductDefaultValueGetBySysSortIdRequest(string session)
        {
            Session = session;
        }

        public string Session { get; private set; }

        public bool IsGZip { get; set; }

        public int SortId { get; set; }
    }
}
