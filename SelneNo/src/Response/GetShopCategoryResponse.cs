namespace SelneNo.Response
{
    /// <summary>
    /// GetShopCategoryResponse: only the base response fields are read.
    /// </summary>
    public class GetShopCategoryResponse : ObdeVioResponse
    {
    }
}
