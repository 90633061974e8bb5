namespace SelneNo.Response
{
    /// <summary>
    /// MoveShopCategoryResponse: only the base response fields are read.
    /// </summary>
    public class MoveShopCategoryResponse : ObdeVioResponse
    {
    }
}
