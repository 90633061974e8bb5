using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务状态更改时触发的事件
    /// </summary>
    /// <param name="taskId">任务编号</param>
    public delegate void DownloadTaskStateChangedEventHandler(int taskId, DownloadStateEnum downloadState);
}
