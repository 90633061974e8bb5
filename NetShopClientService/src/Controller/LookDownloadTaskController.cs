/*
 * Looks up a shop's system id and name, and a download task's conditions, through a
 * LookDownloadTaskService.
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
    /// 查看下载任务Controller
    /// </summary>
    public class LookDownloadTaskController : BaseController
    {
        private LookDownloadTaskService service;

        public LookDownloadTaskController()
        {
            this.service = new LookDownloadTaskService();
        }

        public void GetSysID(int shop_id, out int sys_id, out string name)
        {
            // Both outs start as 0 and null and are then passed by ref, so the caller gets these
            // defaults for any value the service does not assign.
            sys_id = 0;
            name = null;
            service.GetSysID(shop_id, ref sys_id, ref name);
        }

        public DownloadTaskDTO GetConditionByTaskId(int taskId, NetShopEngine.ContentTypeEnum type)
        {
            return service.GetConditionByTaskId(taskId, type);
        }
    }
}
