/*
 * Holds four settable string properties for one product. They default to null and carry no logic.
 */
namespace NetShop.Engine
{
    /// <summary>
    /// 抓取到的一件商品（SpecificDownloadForm 的一行）
    /// </summary>
    public class ProductInfo
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ItemCode { get; set; }
        public string ImageUrl { get; set; }
    }
}
