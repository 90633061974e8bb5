using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务中详情状态更改时触发的事件
    /// </summary>
    /// <param name="taskId">任务编号</param>
    /// <param name="taskDetailId">任务详细编号</param>
    /// <param name="contentType">内容类型</param>
    /// <param name="downloadState">下载状态</param>
    public delegate void DownloadTaskDetailStateChangedEventHandler(int taskId, int taskDetailId, ContentTypeEnum contentType, DownloadStateEnum downloadState);
}
