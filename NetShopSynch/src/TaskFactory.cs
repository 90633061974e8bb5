/*
 * Replaces a plain task with an API-backed implementation chosen by content type and the shop's
 * system. Download and upload tasks look up the system from the shop's sysId, while detail tasks
 * carry their own SysInfo. When a matching API object exists, it receives the original task and is
 * returned in its place. Otherwise null comes back, except that a 系统登录 download task is returned
 * unchanged.
 */
namespace NetShop.Synch
{
    using NetShopEngine;
    using NetShop.OperateUtil;

    /// <summary>
    /// 功能:同步的任务的工厂
    /// </summary>
    public class TaskFactory
    {
        /// <summary>
        /// 功能:工厂方法
        /// </summary>
        public static ITask GetTask(ITask task)
        {
            DownloadAndUploadTaskController downloadTask = DownloadAndUploadTaskController.GetDownloadAndUploadTaskController();
            SysInfoEnum sys = SysInfoEnum.无;
            // The interfaces are tested in order: download, then detail, then upload. A task
            // implementing more than one takes the first matching branch.
            if (task is IDownloadTask)
            {
                IDownloadTask downTask = task as IDownloadTask;
                // Shop must be non-null here because GetInt is called on it directly.
                sys = SysInfoGetter.GetSysInfo(downTask.Shop.GetInt("sysId"));
                // Login tasks skip the API lookup and keep their own implementation.
                if (downTask.ContentType == ContentTypeEnum.系统登录)
                {
                    return task;
                }
                IApiDownload apiDown = ApiDownloadFactory.GetApiDownload(downTask.ContentType, sys);
                if (apiDown != null)
                {
                    apiDown.DownloadTask = downTask;
                    return apiDown;
                }
            }
            else if (task is IDownloadTaskDetail)
            {
                IDownloadTaskDetail downTaskDetail = task as IDownloadTaskDetail;
                IApiDownloadDetail apiDownlDetail = ApiDownloadDetailFactory.GetApiDownloadDetail(downTaskDetail.ContentType, downTaskDetail.SysInfo);
                if (apiDownlDetail != null)
                {
                    apiDownlDetail.DownloadTaskDetail = downTaskDetail;
                    return apiDownlDetail;
                }
            }
            else if (task is IUploadTask)
            {
                IUploadTask uploadTask = task as IUploadTask;
                sys = SysInfoGetter.GetSysInfo(uploadTask.Shop.GetInt("sysId"));
                IApiUpload apiUpload = ApiUploadFactory.GetApiUpload(uploadTask.ContentType, sys);
                if (apiUpload != null)
                {
                    apiUpload.UploadTask = uploadTask;
                    return apiUpload;
                }
            }
            // Reached for any other task kind and whenever no API implementation matches; callers
            // get null, not the original task.
            return null;
        }
    }
}
