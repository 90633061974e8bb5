/*
 * Updates one sys_uploadTaskDetail row by key with the new state, failure message and modify time,
 * both times written as "yyyy-MM-dd HH:mm:ss" strings.
 */
using System;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Client.Service;
namespace NetShop.Client.Service
{
    public class UploadOnlineService : BaseService
    {
        /// <summary>
        /// 设置上传任务状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="taskState"></param>
        public void SetUploadTaskState(int taskId, int taskState,string uploadFailMsg)
        {
            Entity ent = new Entity("sys_uploadTaskDetail");
            ent["uploadState"] = taskState;
            ent["uploadFailMsg"] = uploadFailMsg;
            ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // completedTime is set only when the state maps to UploadStateEnum.Success.
            if (UploadStateGetter.GetUploadState(taskState) == UploadStateEnum.Success)
            {
                ent["completedTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            ent.UpdateByKey(taskId);
        }
    }
}
