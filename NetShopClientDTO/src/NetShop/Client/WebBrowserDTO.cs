namespace NetShop.Client
{
    /// <summary>
    /// 用户上传下载任务数据类型数据传输类
    /// </summary>
    public class WebBrowserDTO
    {
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 上传类型
        /// </summary>
        public int ContentType { get; set; }

        /// <summary>
        /// UI上显示的名字
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// SysID
        /// </summary>
        public int SysId { get; set; }
    }
}
