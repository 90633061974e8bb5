/*
 * Records a shop's download task as a row in sys_downloadTask, optionally with one
 * sys_downloadTaskCondition row tied to the new task's id. Both internal methods go through
 * InsertDownloadTask, which fills the row from the DTO, marks it waiting and not deleted, and
 * stamps the current time and the logged-in user's trimmed name. The order path gets a helper from
 * DbHelperFactory and passes it to both inserts, while the plain path passes null.
 */
using System;
using DataUtil;
using NetShop.OperateUtil;
using System.Windows.Forms;
using NetShop.Synch;
using MisaZo.Model;

namespace MisaZo.Synch
{
    /// <summary>
    /// 唯邦开放平台的服务，保存任务
    /// </summary>
    public class OpenWBService
    {
        internal void SaveDownloadTask(OpenWBDTO dto)
        {
            // The DTO's own priority is kept here, whereas the order path always uses the Order
            // priority.
            this.InsertDownloadTask(dto, dto.Priority, null);
        }

        internal void SaveDownloadTaskOfOrder(OpenWBDTO dto, string orderCode)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            // The returned id is what links the condition row to this task.
            taskId = this.InsertDownloadTask(dto, (int)DowntloadPriority.Order, dbHelper);
            // A null or empty order code leaves the task with no condition row.
            if (!string.IsNullOrEmpty(orderCode))
            {
                this.InsertDownloadTaskCondition(taskId, "orderCode", orderCode, dbHelper);
            }
        }

        /// <summary>
        /// 插入下载任务的条件
        /// </summary>
        private void InsertDownloadTaskCondition(int downloadTaskId, string conditionCode, string conditionValue, IDbHelper dbHelper)
        {
            Entity newDownloadTaskConditionEntity = new Entity("sys_downloadTaskCondition", dbHelper);
            newDownloadTaskConditionEntity["downloadTaskId"] = downloadTaskId;
            newDownloadTaskConditionEntity["conditionCode"] = conditionCode;
            newDownloadTaskConditionEntity["conditionValue"] = conditionValue;
            newDownloadTaskConditionEntity.Insert();
        }

        /// <summary>
        /// 插入下载任务
        /// </summary>
        private int InsertDownloadTask(OpenWBDTO dto, int priority, IDbHelper dbHelper)
        {
            Entity newDownloadTaskEntity = new Entity("sys_downloadTask", dbHelper);
            newDownloadTaskEntity["shopId"] = dto.ShopId;
            newDownloadTaskEntity["shopName"] = dto.ShopName;
            newDownloadTaskEntity["contentType"] = dto.ContentType;
            newDownloadTaskEntity["taskName"] = dto.TaskName;
            newDownloadTaskEntity["detailCreated"] = (int)IsOrNot.No;
            newDownloadTaskEntity["downloadState"] = (int)DownloadState.Wait;
            newDownloadTaskEntity["priority"] = priority;
            // DateTime.Now is read twice, so the two timestamps can differ by a few ticks.
            newDownloadTaskEntity["createTime"] = DateTime.Now;
            newDownloadTaskEntity["stateChangeTime"] = DateTime.Now;
            newDownloadTaskEntity["del"] = (int)IsOrNot.No;
            newDownloadTaskEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            newDownloadTaskEntity["sysId"] = dto.SysId;
            var entity = newDownloadTaskEntity.Insert();
            // The task id comes from the entity that Insert returns, not from
            // newDownloadTaskEntity.
            return entity.GetInt("id");
        }
    }
}
