/*
 * Runs a manual upload in which the user finishes the upload on a web page shown in the view's
 * browser. OnUploadOnline loads the task detail record, marks the task as uploading, takes the
 * view out of automatic mode and opens the task's detail URL. OnStopUpload ends the task as
 * failed. taskId and finished hold per-upload state, and Finish writes the final state and
 * notifies the view once.
 */
using System;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 手动上传Controller：在界面的浏览器中打开上传任务的网页，由用户在网页上完成上传
    /// </summary>
    public class UploadOnlineController : BaseController
    {
        private UploadOnlineService service;
        private IUploadOnlineView view;
        private int taskId;
        /// <summary>
        /// Reset to false by each OnUploadOnline, so Finish records a result and calls AfterUpload
        /// at most once per upload.
        /// </summary>
        private bool finished;

        public UploadOnlineController(IUploadOnlineView view)
        {
            this.service = new UploadOnlineService();
            this.view = view;
        }

        /// <summary>
        /// 打开上传任务的网页
        /// </summary>
        public void OnUploadOnline(UploadOnlineDTO dto)
        {
            this.taskId = dto.TaskId;
            this.finished = false;
            Entity task = new Entity("sys_uploadTaskDetail").FindByKey(dto.TaskId);
            if (task == null)
            {
                // taskId is already set here, so Finish still writes Fail to the task when the id
                // is positive, even though no detail record exists.
                Finish(false, "上传任务不存在");
                return;
            }
            service.SetUploadTaskState(taskId, (int)UploadStateEnum.Uploading, string.Empty);
            view.AutoExcSateChange(false);
            // With no browser or an empty detailUrl nothing is opened, and the task stays in the
            // Uploading state until the user stops it.
            if (dto.WB != null && !string.IsNullOrEmpty(task.GetString("detailUrl")))
            {
                dto.WB.Navigate(task.GetString("detailUrl"));
            }
        }

        /// <summary>
        /// 用户转为手动操作
        /// </summary>
        public void OnManualOpe()
        {
            view.AutoExcSateChange(false);
        }

        /// <summary>
        /// 停止上传：任务记为上传失败
        /// </summary>
        public void OnStopUpload()
        {
            Finish(false, "用户取消了上传");
        }

        private void Finish(bool isSuc, string errMsg)
        {
            if (finished)
            {
                return;
            }
            finished = true;
            // A non-positive taskId skips the database write, but the view is still told the
            // result.
            if (taskId > 0)
            {
                service.SetUploadTaskState(taskId, (int)(isSuc ? UploadStateEnum.Success : UploadStateEnum.Fail), errMsg);
            }
            view.AfterUpload(isSuc, errMsg);
        }
    }
}
