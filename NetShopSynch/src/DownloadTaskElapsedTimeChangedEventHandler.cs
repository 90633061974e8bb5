using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务时间更改时触发的事件
    /// </summary>
    /// <param name="taskId">任务编号</param>
    public delegate void DownloadTaskElapsedTimeChangedEventHandler(int taskId, int elapsedTime);
}
