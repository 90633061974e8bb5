namespace NetShop.Synch
{
    /// <summary>
    /// 主要为了保存自动下载的商品的对应类目Id
    /// </summary>
    public class DownLoadCategoryDTO
    {
        /// <summary>
        /// 类目ID
        /// </summary>
        public string Category { get; set; }
    }
}
