namespace SelneNo.Response
{
    /// <summary>
    /// GetSPUResponse: only the base response fields are read.
    /// </summary>
    public class GetSPUResponse : ObdeVioResponse
    {
    }
}
