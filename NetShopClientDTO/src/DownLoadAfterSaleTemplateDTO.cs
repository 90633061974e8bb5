namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载售后模板传输对象
    /// </summary>
    public class DownLoadAfterSaleTemplateDTO
    {
        /// <summary>
        /// 售后模板
        /// </summary>
        public string AfterSaleTemplate { get; set; }
    }
}
