/*
 * Carries a single shipping template string for download.
 */
namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载模板类
    /// </summary>
    public class DownLoadShipTemplateDTO
    {
        public string ShipTemplate { get; set; }
    }
}
