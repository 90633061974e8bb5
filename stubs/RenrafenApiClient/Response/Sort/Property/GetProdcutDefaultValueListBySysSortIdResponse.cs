// Stand-in for the vendor's client library Renrafen.ApiClient: the answer to
// ProductDefaultValueGetBySysSortIdRequest.
namespace Renrafen.ApiClient.Response.Sort.Property
{
    public class GetProdcutDefaultValueListBySysSortIdResponse : BaseResponse
    {
        public string LastUpdateTime { get; set; }

        public string GetDisplayErrMsg()
        {
            return ErrorCode + ":" + ErrorMessage;
        }
    }
}
