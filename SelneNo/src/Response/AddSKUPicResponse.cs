namespace SelneNo.Response
{
    /// <summary>
    /// AddSKUPicResponse: only the base response fields are read.
    /// </summary>
    public class AddSKUPicResponse : ObdeVioResponse
    {
    }
}
