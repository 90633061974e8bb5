/*
 * Reads and changes download tasks in sys_downloadTask and their detail rows in
 * sys_downloadTaskDetail. The list queries limit rows to the current user name and to the ids from
 * GetShops. They then add optional shop and content-type filters from DownloadTaskListDTO and a
 * state filter chosen by TaskType, passing values as {n} placeholders to FindDtBySql. The
 * state-changing methods each open a transaction on one IDbHelper, update the task row and then
 * its details, and commit. On failure they roll back and log. GetDownloadMsg and
 * GetLastDownloadMsg read progress text from sys_synchInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// The list methods, ClearAllTasks and GetLastDownloadMsg read LoginOnLine.CurLoginUser, so a
    /// user must be logged in before they are called.
    /// </summary>
    public class DownloadTaskListService : BaseService
    {
        #region 任务方法

        /// <summary>
        /// Returns the ids of the user's shops with isDelete=0, followed by 0: shops 5 and 8 give
        /// "5,8,0", and no shops give "0". The list is therefore never empty when spliced into
        /// "shopId in(...)", and tasks stored with shop id 0 are always included.
        /// </summary>
        private string GetShops()
        {
            // The user name is trimmed and its single quotes are doubled, because it is embedded
            // inside a quoted SQL literal.
            IList<Entity> lstShops = new Entity("sys_shop").FindByWhere("isDelete=0 and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
            string shopIds = DbUtil.ConnectValuesWithComma(lstShops, "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(shopIds))
            {
                shopIds = "0";
            }
            else
            {
                shopIds = shopIds + ",0";
            }
            return shopIds;
        }

        /// <summary>
        /// 根据任务过滤条件获取下载列表中的任务数据
        /// </summary>
        /// <param name="downloadTaskListDTO">任务过滤条件</param>
        /// <param name="ids">需要过滤的ids(为空则不过滤)</param>
        /// <returns></returns>
        public DataTable GetDownloadTaskByDownloadTaskListDTO(DownloadTaskListDTO downloadTaskListDTO, string ids)
        {
            // When ids is given, only tasks whose id is in that list are returned. This is on top
            // of the user, shop, content-type and state filters added below.
            string shopIds = GetShops();
            string sql = null;
            List<object> parameters = new List<object>();
            // Placeholder {0} is always the user name. Each later placeholder takes its index from
            // parameters.Count just before the matching Add, so index and list position agree. For
            // example, ShopId "5" and ContentType "2" become {1} and {2}.
            parameters.Add(LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(ids))
            {
                // Entries that do not parse as int are dropped: "3, x,7" yields "3,7". If none are
                // valid, "0" is used so the in list is not empty and matches only id 0.
                string[] idsArray = ids.Split(',');
                List<string> validIds = new List<string>();
                foreach (string id in idsArray)
                {
                    int value;
                    if (int.TryParse(id.Trim(), out value))
                    {
                        validIds.Add(value.ToString());
                    }
                }
                string idList = validIds.Count > 0 ? string.Join(",", validIds) : "0";
                sql = "select d.* from sys_downloadTask  as d with(nolock)  where d.renrafenUserName={0} and shopId in(" + shopIds + ") and id in (" + idList + ")";
            }
            else
            {
                sql = "select d.* from sys_downloadTask  as d with(nolock) where d.renrafenUserName={0} and shopId in(" + shopIds + ")";
            }
            // ShopId empty or "0" means every shop from GetShops; any other value narrows the
            // result to that one shop.
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ShopId) && downloadTaskListDTO.ShopId != "0")
            {
                sql += " and d.shopId={" + parameters.Count + "}";
                parameters.Add(downloadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ContentType))
            {
                sql += " and d.contentType={" + parameters.Count + "}";
                parameters.Add(downloadTaskListDTO.ContentType);
            }

            // All keeps tasks with del=0. Ongoing keeps Doing, Fail, Pause and WaitCreateDetail.
            // Success keeps Complete, newest modifyTime first. Recycle keeps del=0 rows in Delete
            // or Expire. Any other TaskType adds neither a del nor a state filter. The state
            // numbers are written straight into the SQL text here.
            switch (downloadTaskListDTO.TaskType)
            {
                case NodeDownloadStateEnum.All:
                    sql += " and d.del=0";
                    break;
                case NodeDownloadStateEnum.Ongoing:
                    sql += " and d.del=0 and ( d.downloadState=" + (int)DownloadStateEnum.Doing + " or d.downloadState=" + (int)DownloadStateEnum.Fail + " or d.downloadState=" + (int)DownloadStateEnum.Pause + " or d.downloadState=" + (int)DownloadStateEnum.WaitCreateDetail + ")";
                    break;
                case NodeDownloadStateEnum.Success:
                    // The order by clause must stay last; nothing is appended after the switch, so
                    // it stays at the end of the statement.
                    sql += " and d.del=0 and d.downloadState=" + (int)DownloadStateEnum.Complete + " order by modifyTime desc";
                    break;
                case NodeDownloadStateEnum.Recycle:
                    sql += " and d.del=0 and ( d.downloadState=" + (int)DownloadStateEnum.Delete + " or d.downloadState=" + (int)DownloadStateEnum.Expire + ")";
                    break;
                default:
                    break;
            }
            return new EntityCustom().FindDtBySql(sql, parameters.ToArray());
        }

        /// <summary>
        /// 根据任务过滤条件获取下载列表中的任务数据
        /// </summary>
        /// <param name="downloadTaskListDTO">任务过滤条件</param>
        /// <returns></returns>
        public DataTable GetDownloadTaskStateUpdateDTO(DownloadTaskListDTO downloadTaskListDTO)
        {
            string shopIds = GetShops();
            // Returns only tasks whose stateChangeTime falls in the three seconds before the call,
            // with both ends excluded. Every state-changing method in this class stamps that
            // column, so their changes show up here.
            StringBuilder sbSql = new StringBuilder("select * from sys_downloadTask with(nolock) where renrafenUserName={0} and shopId in(" + shopIds + ") and stateChangeTime > {1} and stateChangeTime < {2}");
            List<object> parameters = new List<object>();
            parameters.Add(LoginOnLine.CurLoginUser.UserName.Trim());
            parameters.Add(DateTime.Now.AddSeconds(-3));
            parameters.Add(DateTime.Now);
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ShopId) && downloadTaskListDTO.ShopId != "0")
            {
                sbSql.Append(" and shopId={" + parameters.Count + "}");
                parameters.Add(downloadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ContentType))
            {
                sbSql.Append(" and contentType={" + parameters.Count + "}");
                parameters.Add(downloadTaskListDTO.ContentType);
            }

            switch (downloadTaskListDTO.TaskType)
            {
                case NodeDownloadStateEnum.All:
                    sbSql.Append(" and del=0");
                    break;
                case NodeDownloadStateEnum.Ongoing:
                    // Four placeholders are numbered from the current Count, so the four Adds that
                    // follow must stay in this order and come right after.
                    sbSql.Append(" and del=0 and (downloadState={" + parameters.Count + "} or downloadState={" + (parameters.Count + 1) + "} or downloadState={" + (parameters.Count + 2) + "} or downloadState={" + (parameters.Count + 3) + "})");
                    parameters.Add((int)DownloadStateEnum.Doing);
                    parameters.Add((int)DownloadStateEnum.Fail);
                    parameters.Add((int)DownloadStateEnum.Pause);
                    parameters.Add((int)DownloadStateEnum.WaitCreateDetail);
                    break;
                case NodeDownloadStateEnum.Success:
                    sbSql.Append(" and del=0 and downloadState={" + parameters.Count + "} order by modifyTime desc");
                    parameters.Add((int)DownloadStateEnum.Complete);
                    break;
                case NodeDownloadStateEnum.Recycle:
                    sbSql.Append(" and del=0 and (downloadState={" + parameters.Count + "} or downloadState={" + (parameters.Count + 1) + "})");
                    parameters.Add((int)DownloadStateEnum.Delete);
                    parameters.Add((int)DownloadStateEnum.Expire);
                    break;
                default:
                    break;
            }
            return new EntityCustom().FindDtBySql(sbSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据任务过滤条件获取下载列表中的任务数据
        /// </summary>
        /// <param name="downloadTaskListDTO">任务过滤条件</param>
        /// <returns></returns>
        public DataTable GetDownloadTaskStateUpdateNeedDel(DownloadTaskListDTO downloadTaskListDTO)
        {
            // Uses the same three-second stateChangeTime window as GetDownloadTaskStateUpdateDTO.
            // For Ongoing and Success, however, it picks states outside the ones that method lists
            // for the same TaskType. The All case is identical in both methods.
            string shopIds = GetShops();
            StringBuilder sbSql = new StringBuilder("select * from sys_downloadTask with(nolock) where renrafenUserName={0} and shopId in(" + shopIds + ") and stateChangeTime > {1} and stateChangeTime < {2}");
            List<object> parameters = new List<object>();
            parameters.Add(LoginOnLine.CurLoginUser.UserName.Trim());
            parameters.Add(DateTime.Now.AddSeconds(-3));
            parameters.Add(DateTime.Now);
            if(!string.IsNullOrEmpty(downloadTaskListDTO.ShopId) && downloadTaskListDTO.ShopId != "0")
            {
                sbSql.Append(" and shopId={" + parameters.Count + "}");
                parameters.Add(downloadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ContentType))
            {
                sbSql.Append(" and contentType={" + parameters.Count + "}");
                parameters.Add(downloadTaskListDTO.ContentType);
            }

            switch (downloadTaskListDTO.TaskType)
            {
                case NodeDownloadStateEnum.All:
                    sbSql.Append(" and del=0");
                    break;
                case NodeDownloadStateEnum.Ongoing:
                    // Ongoing here matches Complete, Delete or Expire, which are states that
                    // GetDownloadTaskStateUpdateDTO does not list for Ongoing.
                    sbSql.Append(" and del=0 and (downloadState={" + parameters.Count + "} or downloadState={" + (parameters.Count + 1) + "} or downloadState={" + (parameters.Count + 2) + "})");
                    parameters.Add((int)DownloadStateEnum.Complete);
                    parameters.Add((int)DownloadStateEnum.Delete);
                    parameters.Add((int)DownloadStateEnum.Expire);
                    break;
                case NodeDownloadStateEnum.Success:
                    // Success here matches any state other than Complete, still ordered by newest
                    // modifyTime.
                    sbSql.Append(" and del=0 and downloadState<>{" + parameters.Count + "} order by modifyTime desc");
                    parameters.Add((int)DownloadStateEnum.Complete);
                    break;
                case NodeDownloadStateEnum.Recycle:
                    // The two "<>" tests are joined with "and", so only states other than Expire
                    // and Delete pass. The Add order must match the placeholder order.
                    sbSql.Append(" and del=0 and (downloadState<>{" + parameters.Count + "} and downloadState<>{" + (parameters.Count + 1) + "})");
                    parameters.Add((int)DownloadStateEnum.Expire);
                    parameters.Add((int)DownloadStateEnum.Delete);
                    break;
                default:
                    break;
            }
            return new EntityCustom().FindDtBySql(sbSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 根据任务过滤条件获取下载列表中的任务数据
        /// </summary>
        /// <param name="downloadTaskListDTO">任务过滤条件</param>
        /// <returns></returns>
        public DataTable GetDownloadTaskByDownloadTaskListDTO(DownloadTaskListDTO downloadTaskListDTO)
        {
            // Gives the same result as the two-argument overload called with empty ids.
            string shopIds = GetShops();
            List<object> parameters = new List<object>();
            parameters.Add(LoginOnLine.CurLoginUser.UserName.Trim());
            string sql = "select d.* from sys_downloadTask  as d with(nolock) where d.renrafenUserName={0} and shopId in(" + shopIds + ")";
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ShopId) && downloadTaskListDTO.ShopId != "0")
            {
                sql += " and d.shopId={" + parameters.Count + "}";
                parameters.Add(downloadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(downloadTaskListDTO.ContentType))
            {
                sql += " and d.contentType={" + parameters.Count + "}";
                parameters.Add(downloadTaskListDTO.ContentType);
            }

            switch (downloadTaskListDTO.TaskType)
            {
                case NodeDownloadStateEnum.All:
                    sql += " and d.del=0";
                    break;
                case NodeDownloadStateEnum.Ongoing:
                    sql += " and d.del=0 and ( d.downloadState=" + (int)DownloadStateEnum.Doing + " or d.downloadState=" + (int)DownloadStateEnum.Fail + " or d.downloadState=" + (int)DownloadStateEnum.Pause + " or d.downloadState=" + (int)DownloadStateEnum.WaitCreateDetail + ")";
                    break;
                case NodeDownloadStateEnum.Success:
                    sql += " and d.del=0 and d.downloadState=" + (int)DownloadStateEnum.Complete + " order by modifyTime desc";
                    break;
                case NodeDownloadStateEnum.Recycle:
                    sql += " and d.del=0 and ( d.downloadState=" + (int)DownloadStateEnum.Delete + " or d.downloadState=" + (int)DownloadStateEnum.Expire + ")";
                    break;
                default:
                    break;
            }
            return new EntityCustom().FindDtBySql(sql, parameters.ToArray());
        }

        /// <summary>
        /// 根据任务ID获取任务数据
        /// </summary>
        /// <param name="lstTaskIds">任务ID</param>
        /// <returns></returns>
        public DataTable GetDownloadTaskByTaskIds(List<int> lstTaskIds)
        {
            // Joins the ids with commas, so [4, 9] becomes "4,9". Unlike the list queries, this
            // one filters by neither user nor shop.
            string sqlin = "";
            foreach (int item in lstTaskIds)
            {
                if (sqlin == "")
                { sqlin += item.ToString(); }
                else
                { sqlin += ("," + item.ToString()); }
            }
            return new Entity("sys_downloadTask").FindDtByWhere("id in (" + sqlin + ")");
        }

        /// <summary>
        /// 任务开始下载
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void BeginTask(int taskId)
        {
            // Restarts a task. The task row goes to WaitCreateDetail with its failure message
            // cleared, and matching detail rows are reset in the same transaction.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                // Both entities are built with idb so the task update and the detail updates
                // commit or roll back together.
                Entity etDownloadTask = new Entity("sys_downloadTask",idb);
                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail", idb);
                etDownloadTask["downloadState"] = (int)DownloadStateEnum.WaitCreateDetail;
                etDownloadTask["downloadFailMsg"] = DBNull.Value;
                etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // stateChangeTime is the column the three-second window queries read, so it must
                // be set on every state change.
                etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask.UpdateByKey(taskId);

                etDownloadTaskDetail["downloadState"] = (int)DownloadStateEnum.WaitCreateDetail;
                etDownloadTaskDetail["downloadFailMsg"] = DBNull.Value;
                etDownloadTaskDetail["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Details in the Delete, Pause or Fail state are restarted; finished or running
                // details keep their state. There is no space before "and" or "or": the SQL text
                // reads "...=12and (downloadState=3or ...".
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId + "and (downloadState=" + (int)DownloadStateEnum.Delete + "or downloadState=" + (int)DownloadStateEnum.Pause + ")");
                // This second update covers details in the Fail state, using placeholders instead
                // of spliced numbers.
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId={0} and downloadState={1}", taskId, (int)DownloadStateEnum.Fail);
                idb.Commit();
            }
            catch (Exception ex)
            {
                // On any error, the whole transaction is undone, the exception is logged and then
                // thrown again to the caller.
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 任务暂停
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void StopTask(int taskId)
        {
            // Pauses a task. The task row becomes Pause, but only details currently in Doing are
            // moved to Pause; details in other states keep theirs.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                Entity etDownloadTask = new Entity("sys_downloadTask",idb);
                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail", idb);
                etDownloadTask["downloadState"] = (int)DownloadStateEnum.Pause;
                etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask.UpdateByKey(taskId);

                etDownloadTaskDetail["downloadState"] = (int)DownloadStateEnum.Pause;
                etDownloadTaskDetail["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // As in BeginTask, no space is placed before "and", so the text reads "...=12and
                // downloadState=...".
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId + "and downloadState=" + (int)DownloadStateEnum.Doing);
                idb.Commit();
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 任务删除
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="downloadState">任务当前状态</param>
        public void DeleteTask(int taskId, int downloadState)
        {
            // Soft-deletes a task by setting del=1. The task stores the caller's downloadState
            // value, every detail row gets del=1, and details still in WaitCreateDetail or Doing
            // are then switched to Pause.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                Entity etDownloadTask = new Entity("sys_downloadTask",idb);
                etDownloadTask["downloadState"] = downloadState;
                etDownloadTask["del"] = 1;
                etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask.UpdateByKey(taskId);

                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail", idb);
                etDownloadTaskDetail["del"] = 1;
                etDownloadTaskDetail["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // This update covers every detail row of the task, whatever its state.
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId);
                etDownloadTaskDetail["downloadState"] = (int)DownloadStateEnum.Pause;
                etDownloadTaskDetail["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTaskDetail["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // This second update only changes details in WaitCreateDetail or Doing, which are
                // moved to Pause.
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId + " and downloadState in(" + (int)DownloadStateEnum.WaitCreateDetail + "," + ((int)DownloadStateEnum.Doing) + ")");
                idb.Commit();
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 任务还原
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void RevertTask(int taskId)
        {
            // Undoes DeleteTask by setting del back to 0 on the task and all its details.
            // downloadState is not touched, so the task keeps the state DeleteTask stored.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                Entity etDownloadTask = new Entity("sys_downloadTask",idb);
                etDownloadTask["del"] = 0;
                etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTask.UpdateByKey(taskId);

                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail",idb);
                etDownloadTaskDetail["del"] = 0;
                etDownloadTaskDetail["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTaskDetail["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId);
                idb.Commit();
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 清空所有任务
        /// </summary>
        public void ClearAllTasks()
        {
            // Permanently removes every task and detail row with del=1 for the current user and
            // their shops, plus shop 0. The shop list is built the same way as in GetShops.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                var lstShops = new Entity("sys_shop").FindByWhere("isDelete=0 and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
                string shopIds = DbUtil.ConnectValuesWithComma(lstShops, "id", WrapCharType.None, true);
                if (string.IsNullOrEmpty(shopIds))
                {
                    shopIds = "0";
                }
                else
                {
                    shopIds = shopIds + ",0";
                }

                Entity et = new Entity("sys_downloadTask");
                et.DeleteByWhere("del=1 and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and shopId in(" + shopIds + ")");

                Entity etDetail = new Entity("sys_downloadTaskDetail",idb);
                // Detail rows are matched by their own renrafenUserName and shopId columns, not by
                // downloadTaskId.
                etDetail.DeleteByWhere("del=1 and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and shopId in(" + shopIds + ")");
                idb.Commit();
            }
            catch(Exception ex)
            {
                // Unlike the other methods, the exception is logged and not rethrown, so the
                // caller gets no error on failure.
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
            }
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="contentType">数据类型</param>
        public void RestartTask(int taskId, ContentTypeEnum contentType)
        {
            // Both branches reset the task to WaitCreateDetail and clear its completion time,
            // elapsed time, failure message, remark and del flag. They differ in how detail rows
            // are handled.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                Entity etDownloadTask = new Entity("sys_downloadTask",idb);
                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail",idb);
                if (contentType == ContentTypeEnum.ItemProduct)
                {
                    etDownloadTask["downloadState"] = (int)DownloadStateEnum.WaitCreateDetail;
                    etDownloadTask["completedTime"] = DBNull.Value;
                    etDownloadTask["elapsedTime"] = 0;
                    etDownloadTask["downloadFailMsg"] = DBNull.Value;
                    etDownloadTask["remark"] = DBNull.Value;
                    etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    etDownloadTask["del"] = 0;
                    etDownloadTask.UpdateByKey(taskId);

                    etDownloadTaskDetail["downloadState"] = (int)DownloadStateEnum.WaitCreateDetail;
                    etDownloadTaskDetail["downloadFailMsg"] = DBNull.Value;
                    etDownloadTaskDetail["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // For ItemProduct, all detail rows of the task are kept and reset to
                    // WaitCreateDetail, whatever their state.
                    etDownloadTaskDetail.UpdateByWhere("downloadTaskId=" + taskId);
                }
                else
                {
                    etDownloadTask["detailCreated"] = 0;
                    etDownloadTask["downloadState"] = (int)DownloadStateEnum.WaitCreateDetail;
                    etDownloadTask["completedTime"] = DBNull.Value;
                    etDownloadTask["elapsedTime"] = 0;
                    etDownloadTask["downloadFailMsg"] = DBNull.Value;
                    etDownloadTask["remark"] = DBNull.Value;
                    etDownloadTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    etDownloadTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    etDownloadTask["del"] = 0;
                    etDownloadTask.UpdateByKey(taskId);
                    // For every other content type, detailCreated is set to 0 and all detail rows
                    // of the task are deleted.
                    etDownloadTaskDetail.DeleteByWhere("downloadTaskId=" + taskId);
                }
                idb.Commit();
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 彻底删除任务
        /// </summary>
        /// <param name="taskId">任务ID</param>
        public void DeleteTaskForever(int taskId)
        {
            // Deletes the task row and all of its detail rows outright, regardless of del.
            IDbHelper idb = DbHelperFactory.GetDbHelper();
            try
            {
                idb.BeginTransaction();
                Entity etDownloadTask = new Entity("sys_downloadTask");
                etDownloadTask.DeleteByWhere("id =" + taskId);

                Entity etDownloadTaskDetail = new Entity("sys_downloadTaskDetail",idb);
                etDownloadTaskDetail.DeleteByWhere("downloadTaskId =" + taskId);
                idb.Commit();
            }
            catch (Exception ex)
            {
                idb.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 获取下载消息
        /// </summary>
        /// <returns></returns>
        public string GetDownloadMsg()
        {
            // Fetches the id and synchInfo columns of synchType 0 or 1 rows, newest id first; the
            // arguments 1 and 30 are passed to FindByWhere.
            IList<Entity> etLst = new Entity("sys_synchInfo").FindByWhere("synchType in(0,1) order by id desc", new string[] { "id", "synchInfo" }, 1, 30);
            string sqlDel = "delete from sys_synchInfo";
            // Empties sys_synchInfo entirely, across all synch types and users. A later call
            // therefore returns only messages written after this one.
            DbUtil.GetObjectBySql(sqlDel);
            string messages = "";
            // Walks the list from its end, so messages come out oldest first with a blank line
            // between them. For example, fetched ids 9, 8, 7 give 7, then 8, then 9.
            for (int i = etLst.Count - 1; i >= 0; i--)
            {
                if (messages == "")
                {
                    messages = etLst[i].GetString("synchInfo");
                }
                else
                {
                    messages = messages + Environment.NewLine + Environment.NewLine + etLst[i].GetString("synchInfo");
                }
            }
            return messages;
        }

        /// <summary>
        /// 获取最近一条下载过程消息
        /// </summary>
        /// <returns></returns>
        public string GetLastDownloadMsg()
        {
            // Returns an empty string unless the user has a task in Doing or Fail. Otherwise it
            // returns the newest synchInfo of type 0 or 1 modified in the last 30 seconds.
            DateTime modifyTimeStart = DateTime.Now.AddSeconds(-30);
            DateTime modifyTimeEnd = DateTime.Now;
            string shopIds = GetShops();
            string sqlData = "select count(id) from sys_downloadTask where downloadState in(" + (int)DownloadStateEnum.Doing + "," + (int)DownloadStateEnum.Fail + ") and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and shopId in(" + shopIds + ")";
            int count = DbUtil.GetIntBySql(sqlData);
            if(count == 0)
            {
                return "";
            }
            // The time bounds are embedded as "yyyy-MM-dd HH:mm:ss" text and both ends are
            // excluded.
            sqlData = "select top(1) synchInfo from sys_synchInfo where synchType in(0,1) and modifyTime > '" + modifyTimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "' and modifyTime < '" + modifyTimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "' order by id desc";
            return DbUtil.GetStringBySql(sqlData);
        }
        #endregion
    }
}
