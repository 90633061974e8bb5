using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 店铺复制时下载源网店商品的任务状态（sys_downloadtask.downloadState，同 DownloadStateEnum）
    /// </summary>
    public enum DownLoadPrdTaskStateEnum
    {
        /// <summary>已创建</summary>
        Created = DownloadStateEnum.队列等待中,
        /// <summary>准备中</summary>
        Waitting = DownloadStateEnum.主任务下载中,
        /// <summary>下载中</summary>
        Downloading = DownloadStateEnum.明细下载中,
        /// <summary>导入中</summary>
        Import = DownloadStateEnum.数据处理中,
        /// <summary>完成</summary>
        Compeleted = DownloadStateEnum.已完成,
        /// <summary>部分下载失败</summary>
        Failed = DownloadStateEnum.下载失败,
        /// <summary>取消下载</summary>
        Canceled = DownloadStateEnum.已取消
    }
}
