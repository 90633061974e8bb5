/*
 * Gives the numeric download states -1 to 6 under one Chinese name each, plus many English aliases
 * with the same values. Aliases compare equal, so a state read from the database as an int matches
 * every name for that number. Switch statements cannot list two aliases of one value as separate
 * cases.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 下载任务及下载明细的状态，值即 sys_downloadTask / sys_downloadTaskDetail 的 downloadState
    /// </summary>
    public enum DownloadStateEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        None = -1,
        /// <summary>
        /// 队列等待中
        /// </summary>
        队列等待中 = 0,
        /// <summary>
        /// Because many names share 0, calling ToString on a value of 0 may return any of them; use
        /// DownloadStateDictionary for display text.
        /// </summary>
        Wait = 0,
        Waiting = 0,
        WAIT_DOWNLOAD = 0,
        WaitDown = 0,
        WaitDownload = 0,
        WaitCollect = 0,
        尚未采集 = 0,
        UnDownload = 0,
        NotDowned = 0,
        New = 0,
        WaitCreateDetail = 0,
        Downloaded = 0,
        /// <summary>
        /// 主任务下载中
        /// </summary>
        主任务下载中 = 1,
        Downloading = 1,
        DOWNLOADING = 1,
        Doing = 1,
        DownDoing = 1,
        INITIALING = 1,
        /// <summary>
        /// 明细下载中
        /// </summary>
        明细下载中 = 2,
        Queued = 2,
        /// <summary>
        /// 暂停（数据处理中）
        /// </summary>
        数据处理中 = 3,
        Stopping = 3,
        Pause = 3,
        EditAddDoing = 3,
        /// <summary>
        /// 已完成
        /// </summary>
        已完成 = 4,
        Completed = 4,
        Complete = 4,
        Finish = 4,
        Finished = 4,
        Success = 4,
        Suc = 4,
        DownloadSuccess = 4,
        DownloadSucceed = 4,
        DOWNLOADED = 4,
        DataDownloaded = 4,
        Collected = 4,
        创建完成 = 4,
        InitialSuc = 4,
        FinishDownloadReceiverAddressInformation = 4,
        Save = 4,
        SynchState = 4,
        /// <summary>
        /// 下载失败
        /// </summary>
        下载失败 = 5,
        Fail = 5,
        DownloadFail = 5,
        DOWNLOAD_FAIL = 5,
        SucceedSomeAndFailSome = 5,
        AllFail = 5,
        EditFail = 5,
        LOGIN_EXCEPTION = 5,
        /// <summary>
        /// 已取消
        /// </summary>
        已取消 = 6,
        Cancel = 6,
        Delete = 6,
        DEL = 6,
        STOP_DOWNLOAD = 6,
        Expire = 6,
        /// <summary>
        /// EditAdd is the only member outside -1..6, and DownloadStateDictionary has no entry for
        /// 8.
        /// </summary>
        EditAdd = 8,
    }
}
