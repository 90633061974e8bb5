/*
 * Reads and saves download task conditions through a DownloadTaskService held by the controller.
 * Reading forwards the task id and content type unchanged. Saving catches any exception, logs it
 * with WriteLog from the base controller and returns it, so callers test the result for null
 * instead of catching.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 下载任务Controller
    /// </summary>
    public class DownloadTaskController : BaseController
    {
        private DownloadTaskService service;

        public DownloadTaskController()
        {
            this.service = new DownloadTaskService();
        }

        public DownloadTaskDTO GetConditionByTaskId(int taskId, NetShopEngine.ContentTypeEnum type)
        {
            return service.GetConditionByTaskId(taskId, type);
        }

        /// <summary>
        /// 保存下载任务，返回出现的异常（成功为null）
        /// </summary>
        public Exception SaveDownLoadTask(IList<DownloadTaskDTO> listDTO)
        {
            try
            {
                // The whole list goes to the service in one call, so a failure yields a single
                // exception for the list.
                service.SaveDownLoadTask(listDTO);
                return null;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "保存下载任务失败");
                return ex;
            }
        }
    }
}
