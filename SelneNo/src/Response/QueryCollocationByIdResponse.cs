namespace SelneNo.Response
{
    /// <summary>
    /// QueryCollocationByIdResponse: only the base response fields are read.
    /// </summary>
    public class QueryCollocationByIdResponse : ObdeVioResponse
    {
    }
}
