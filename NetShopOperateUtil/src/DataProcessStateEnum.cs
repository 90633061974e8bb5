/*
 * Aliases three DownloadStateEnum values, 0, 1 and 2, under English names; the casts preserve the
 * numbers.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 下载任务（sys_downloadTask.downloadState）尚未结束、由下载程序处理中的状态：同店同类型的任务处于
    /// 其中之一时，SynchUCL 不再开始新的下载
    /// </summary>
    public enum DataProcessStateEnum
    {
        Wait = DownloadStateEnum.队列等待中,
        Working = DownloadStateEnum.主任务下载中,
        Ready = DownloadStateEnum.明细下载中,
    }
}
