/*
 * Drives the download task grid. Binding loads the tasks matching the filter DTO. Refresh reloads
 * either all matching tasks or only the given ids, together with the latest download message and
 * tables of changed and removable tasks. The Exc override dispatches task actions by code: each
 * casts args[0] to the collection type its code expects and calls the service once per task id.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 下载任务列表Controller。
    /// ExcCode：begin / stop（任务Id→原下载状态），deleteForever / revert（任务Id列表），restart（任务Id→内容类型）
    /// </summary>
    public class DownloadTaskListController : BaseController
    {
        private DownloadTaskListService service;

        public DownloadTaskListController()
        {
            this.service = new DownloadTaskListService();
        }

        public DataTable OnBindingGrid(DownloadTaskListDTO downloadTaskListDTO)
        {
            return service.GetDownloadTaskByDownloadTaskListDTO(downloadTaskListDTO);
        }

        /// <summary>
        /// 刷新：任务列表（ids 为空时按条件查询）、最近的下载信息、状态有变化的任务和需要移除的任务
        /// </summary>
        public void OnRefreshGrid(DownloadTaskListDTO downloadTaskListDTO, out DataTable dtTasks, out string downloadMsg, string ids, out DataTable dtStateChange, out DataTable dtStateChangeDel)
        {
            // A null or empty ids string uses the one-argument query; otherwise the ids are passed
            // on to limit the reload.
            dtTasks = string.IsNullOrEmpty(ids) ? service.GetDownloadTaskByDownloadTaskListDTO(downloadTaskListDTO) : service.GetDownloadTaskByDownloadTaskListDTO(downloadTaskListDTO, ids);
            downloadMsg = service.GetLastDownloadMsg();
            dtStateChange = service.GetDownloadTaskStateUpdateDTO(downloadTaskListDTO);
            dtStateChangeDel = service.GetDownloadTaskStateUpdateNeedDel(downloadTaskListDTO);
        }

        public string OnShowDownloadMsg()
        {
            return service.GetDownloadMsg();
        }

        public void OnClearAllTasks()
        {
            service.ClearAllTasks();
        }

        /// <summary>
        /// args[0] must hold the type its code expects, or the cast throws InvalidCastException.
        /// Tasks handled before a service call throws stay changed.
        /// </summary>
        protected override IList<object> Exc(string excCode, object[] args)
        {
            switch (excCode)
            {
                case "begin":
                    // begin and stop use only the dictionary keys; the previous download states
                    // stored as values are ignored here.
                    foreach (int taskId in ((Dictionary<int, DownloadStateEnum>)args[0]).Keys)
                    {
                        service.BeginTask(taskId);
                    }
                    break;
                case "stop":
                    foreach (int taskId in ((Dictionary<int, DownloadStateEnum>)args[0]).Keys)
                    {
                        service.StopTask(taskId);
                    }
                    break;
                case "deleteForever":
                    // deleteForever and revert take a plain id list and handle each id
                    // independently.
                    foreach (int taskId in (List<int>)args[0])
                    {
                        service.DeleteTaskForever(taskId);
                    }
                    break;
                case "revert":
                    foreach (int taskId in (List<int>)args[0])
                    {
                        service.RevertTask(taskId);
                    }
                    break;
                case "restart":
                    // restart is the only action that uses the dictionary values, passing each
                    // task's content type with its id.
                    foreach (KeyValuePair<int, ContentTypeEnum> kvp in (Dictionary<int, ContentTypeEnum>)args[0])
                    {
                        service.RestartTask(kvp.Key, kvp.Value);
                    }
                    break;
                default:
                    // Unknown codes go to the base Exc, and its result is returned unchanged.
                    return base.Exc(excCode, args);
            }
            // Handled codes always return an empty list rather than null.
            return new List<object>();
        }
    }
}
