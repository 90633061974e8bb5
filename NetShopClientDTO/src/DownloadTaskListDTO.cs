using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// DownloadTaskList
    /// </summary>
    public class DownloadTaskListDTO
    {
        /// <summary>
        /// 下载类型
        /// </summary>
        public NodeDownloadStateEnum TaskType { get; set; }
        /// <summary>
        /// 商铺Id
        /// </summary>
        public string ShopId { get; set; }
        /// <summary>
        /// 下载类型，商品，订单等
        /// </summary>
        public string ContentType { get; set; }
    }
}
