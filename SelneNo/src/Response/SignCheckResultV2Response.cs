namespace SelneNo.Response
{
    /// <summary>
    /// SignCheckResultV2Response: only the base response fields are read.
    /// </summary>
    public class SignCheckResultV2Response : ObdeVioResponse
    {
    }
}
