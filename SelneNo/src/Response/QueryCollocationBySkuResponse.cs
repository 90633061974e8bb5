namespace SelneNo.Response
{
    /// <summary>
    /// QueryCollocationBySkuResponse: only the base response fields are read.
    /// </summary>
    public class QueryCollocationBySkuResponse : ObdeVioResponse
    {
    }
}
