namespace SelneNo.Response
{
    /// <summary>
    /// DeleteSKUPicByIndexResponse: only the base response fields are read.
    /// </summary>
    public class DeleteSKUPicByIndexResponse : ObdeVioResponse
    {
    }
}
