// Stand-in for the vendor's client library Renrafen.ApiClient: what every answer of its services
// carries (the callers read IsError, ErrorCode and ErrorMessage).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("NetShop.Tests")]

namespace Renrafen.ApiClient
{
    public class BaseResponse
    {
        public bool IsError { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        internal T Fail<T>(string code, string message) where T : BaseResponse
        {
            IsError = true;
            ErrorCode = code;
            ErrorMessage = message;
            return (T)this;
        }
    }
}
