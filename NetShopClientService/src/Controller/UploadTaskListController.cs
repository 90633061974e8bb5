/*
 * Feeds the upload task list screen and carries out its actions through UploadTaskListService.
 * OnBindingGrid and OnRefreshGrid return the task table for a filter DTO, and refresh also returns
 * the upload message and the rows whose state changed or that must be removed. Exc runs begin,
 * stop and delete across several tasks.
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
    /// 上传任务列表Controller。
    /// ExcCode：begin / stop（任务Id→原上传状态），delete（任务行列表）
    /// </summary>
    public class UploadTaskListController : BaseController
    {
        private UploadTaskListService service;

        public UploadTaskListController()
        {
            this.service = new UploadTaskListService();
        }

        public void OnBindingGrid(UploadTaskListDTO uploadTaskListDTO, out DataTable dtTasks)
        {
            dtTasks = service.GetUploadTaskByUploadTaskListDTO(uploadTaskListDTO);
        }

        /// <summary>
        /// 刷新：任务列表、上传信息、状态有变化的任务和需要移除的任务
        /// </summary>
        public void OnRefreshGrid(UploadTaskListDTO uploadTaskListDTO, out DataTable dtTasks, out string uploadMsg, out DataTable dtStateChange, out DataTable dtStateChangeDel)
        {
            // The four outputs come from separate service calls. All but the upload message use
            // the same filter DTO.
            dtTasks = service.GetUploadTaskByUploadTaskListDTO(uploadTaskListDTO);
            uploadMsg = service.GetUploadMsg();
            dtStateChange = service.GetUploadTaskStateUpdateDTO(uploadTaskListDTO);
            dtStateChangeDel = service.GetUploadTaskStateDelDTO(uploadTaskListDTO);
        }

        public void OnShowUploadMsg(out string uploadMsg)
        {
            uploadMsg = service.GetUploadMsg();
        }

        public int GetUploadCount(int shopId)
        {
            return service.GetUploadCount(shopId);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            switch (excCode)
            {
                case "begin":
                    // Only the task ids are used here; the original upload states in the
                    // dictionary values are ignored.
                    foreach (int taskId in ((Dictionary<int, UploadStateEnum>)args[0]).Keys)
                    {
                        service.BeginTask(taskId);
                    }
                    break;
                case "stop":
                    foreach (int taskId in ((Dictionary<int, UploadStateEnum>)args[0]).Keys)
                    {
                        service.StopTask(taskId);
                    }
                    break;
                case "delete":
                    // The shop id to shopType map is built once, before any row is deleted, and
                    // passed to every DeleteTask call. A later shop with the same id overwrites an
                    // earlier one.
                    Dictionary<int, int> shopDictionary = new Dictionary<int, int>();
                    foreach (Entity shop in GetShopList())
                    {
                        shopDictionary[shop.GetInt("id")] = shop.GetInt("shopType");
                    }
                    foreach (DataRow row in (IList<DataRow>)args[0])
                    {
                        service.DeleteTask(row, shopDictionary);
                    }
                    break;
                default:
                    return base.Exc(excCode, args);
            }
            // begin, stop and delete all return an empty list; only unknown codes reach the base
            // class.
            return new List<object>();
        }
    }
}
