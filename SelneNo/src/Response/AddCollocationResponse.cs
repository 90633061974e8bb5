namespace SelneNo.Response
{
    /// <summary>
    /// AddCollocationResponse: only the base response fields are read.
    /// </summary>
    public class AddCollocationResponse : ObdeVioResponse
    {
    }
}
