using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 在线上传数据传输类
    /// </summary>
    public class UploadOnlineDTO
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 上传所用的浏览器
        /// </summary>
        public MyWebBrowser WB { get; set; }
    }
}
