/*
 * Wraps a single category string; it is null until assigned.
 */
namespace NetShop.Client.DTO
{
    public class DownLoadCategoryDTO
    {
        public string Category { get; set; }
    }
}
