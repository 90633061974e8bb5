/*
 * Reads and updates per-item upload records in sys_uploadTaskDetailList and keeps their parent
 * task in sys_uploadTaskDetail in step. Query methods build SQL with numbered placeholders {n},
 * where n is the position of the value in lstParam, and the first value is always the logged-in
 * user name. Write methods open a transaction and change one detail row. They then recount the
 * task's details by uploadState, either to derive the task's overall state or to build its
 * "successes/total" remark, and commit. On error they roll back, log and rethrow.
 * GetCountByUploadDetailDTO produces the per-state counts that UpdateTask depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetShop.Client.DTO;
using DataUtil;
using System.Data;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class UploadDetailService : BaseService
    {

        /// <summary>
        /// get IList<UploadDetailDTO> by uploadDetailDTO
        /// 根据uploadTaskId获取任务信息详细信息
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetUploadDetailByUploadDetailDTO(UploadDetailDTO uploadDetailDTO)
        {
            // Parameter 0 is always the trimmed user name. Each optional filter appends "{n}" with
            // n equal to lstParam.Count before its value is added, so a task id and a state become
            // {1} and {2}.
            List<object> lstParam = new List<object>();
            lstParam.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            string sql = "select * from sys_uploadTaskDetailList where renrafenUserName={0}";
            if (!string.IsNullOrEmpty(uploadDetailDTO.CurrentUploadTaskId))
            {
                sql += " and uploadTaskId={" + lstParam.Count + "}";
                lstParam.Add(uploadDetailDTO.CurrentUploadTaskId);
            }
            // An empty state or "-1" means all states, so no state filter is added.
            if (!string.IsNullOrEmpty(uploadDetailDTO.UploadState) && uploadDetailDTO.UploadState != "-1")
            {
                sql += " and uploadState={" + lstParam.Count + "}";
                lstParam.Add(uploadDetailDTO.UploadState);
            }
            if (uploadDetailDTO.ShopId != 0)
            {
                // ShopId is appended as a number, and 0 means any shop.
                sql += " and shopId = " + uploadDetailDTO.ShopId;
            }
            return DbUtil.FindDtBySql(sql, lstParam.ToArray());
        }

        /// <summary>
        /// 获取详细内容
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetUploadDetail(UploadDetailDTO uploadDetailDTO, string ids, string shopId)
        {
            string sql = null;
            List<object> lstParam = new List<object>();
            lstParam.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            lstParam.Add(shopId);

            // ids is a comma list such as "4,8". Each entry gets its own placeholder, giving "id
            // in ({2},{3})" because slots 0 and 1 already hold the user name and shopId.
            if (!string.IsNullOrEmpty(ids))
            {
                string[] id = ids.Split(',');
                string inIds = string.Empty;
                foreach (string item in id)
                {
                    inIds += "{" + lstParam.Count + "},";
                    lstParam.Add(item);
                }
                sql = "select * from sys_uploadTaskDetailList where renrafenUserName={0} and shopId ={1} and id in (" + inIds.TrimEnd(',') + ")";
            }
            else
            {
                sql = "select * from sys_uploadTaskDetailList where renrafenUserName={0} and shopId ={1}";
            }

            if (!string.IsNullOrEmpty(uploadDetailDTO.CurrentUploadTaskId))
            {
                sql += " and uploadTaskId={" + lstParam.Count + "}";
                lstParam.Add(uploadDetailDTO.CurrentUploadTaskId);
            }
            if (!string.IsNullOrEmpty(uploadDetailDTO.UploadState) && uploadDetailDTO.UploadState != "-1")
            {
                sql += " and uploadState={" + lstParam.Count + "}";
                lstParam.Add(uploadDetailDTO.UploadState);
            }
            return DbUtil.FindDtBySql(sql, lstParam.ToArray());
        }

        /// <summary>
        /// get upload change state detail
        /// 获取最近状态变化的任务内容
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetUploadStateChangeDetail(UploadDetailDTO uploadDetailDTO, string shopId)
        {
            // Only rows whose stateChangeTime lies within the three seconds before the call are
            // returned. The window bounds come from two DateTime.Now reads taken when the
            // parameters are built.
            StringBuilder sb = new StringBuilder("select * from sys_uploadTaskDetailList where renrafenUserName={0} and shopId ={1} and stateChangeTime > {2} and stateChangeTime < {3}");
            List<object> lstParam = new List<object>();
            lstParam.Add(OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            lstParam.Add(shopId);
            lstParam.Add(DateTime.Now.AddSeconds(-3));
            lstParam.Add(DateTime.Now);
            if (!string.IsNullOrEmpty(uploadDetailDTO.CurrentUploadTaskId))
            {
                sb.Append(" and uploadTaskId={" + lstParam.Count + "}");
                lstParam.Add(uploadDetailDTO.CurrentUploadTaskId);
            }
            if (!string.IsNullOrEmpty(uploadDetailDTO.UploadState) && uploadDetailDTO.UploadState != "-1")
            {
                sb.Append(" and uploadState={" + lstParam.Count + "}");
                lstParam.Add(uploadDetailDTO.UploadState);
            }
            return DbUtil.FindDtBySql(sb.ToString(), lstParam.ToArray());
        }


        /// <summary>
        /// get upload change state detail
        /// 获取最近状态变化的任务内容
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetUploadStateChangeDetailNeddDel(UploadDetailDTO uploadDetailDTO, string shopId)
        {
            // Uses the same three-second window as GetUploadStateChangeDetail, but the state
            // filter works differently.
            StringBuilder sb = new StringBuilder("select * from sys_uploadTaskDetailList where renrafenUserName={0} and shopId ={1} and stateChangeTime > {2} and stateChangeTime < {3}");
            List<object> lstParam = new List<object>();
            lstParam.Add(OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            lstParam.Add(shopId);
            lstParam.Add(DateTime.Now.AddSeconds(-3));
            lstParam.Add(DateTime.Now);
            if (!string.IsNullOrEmpty(uploadDetailDTO.CurrentUploadTaskId))
            {
                sb.Append(" and uploadTaskId={" + lstParam.Count + "}");
                lstParam.Add(uploadDetailDTO.CurrentUploadTaskId);
            }
            if (!string.IsNullOrEmpty(uploadDetailDTO.UploadState) && uploadDetailDTO.UploadState != "-1")
            {
                // UploadState must parse as an integer here, or int.Parse throws. For 正在传送, 传送图片中,
                // 上次传送成功, 上次传送失败 and 商品已删除, the query returns rows whose state differs from the
                // given one. For 上次传送部分成功 and any other value, it returns rows with exactly that
                // state.
                switch (int.Parse(uploadDetailDTO.UploadState))
                {
                    case (int)UploadStateEnum.正在传送:
                    case (int)UploadStateEnum.传送图片中:
                    case (int)UploadStateEnum.上次传送成功:
                    case (int)UploadStateEnum.上次传送失败:
                    case (int)UploadStateEnum.商品已删除:
                        sb.Append(" and uploadState<>{" + lstParam.Count + "}");
                        break;
                    case (int)UploadStateEnum.上次传送部分成功:
                    default:
                        sb.Append(" and uploadState={" + lstParam.Count + "}");
                        break;
                }
                // The value is added after the switch, so its index matches the placeholder
                // written in whichever branch ran.
                lstParam.Add(uploadDetailDTO.UploadState);
            }
            return DbUtil.FindDtBySql(sb.ToString(), lstParam.ToArray());
        }


        /// <summary>
        /// 保存一条sys_uploadTaskDetailList内容
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        public void SaveUploadState(UploadDetailDTO uploadDetailDTO, int uploadDetailId, int uploadState)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                Entity detailEnt = new Entity("sys_uploadTaskDetailList", dbHelper).FindByKey(uploadDetailId);
                // A missing detail row is skipped, but the task is still re-evaluated.
                if (detailEnt != null)
                {
                    detailEnt["uploadState"] = uploadState;
                    detailEnt["modifyTime"] = DateTime.Now;
                    detailEnt["stateChangeTime"] = DateTime.Now;
                    detailEnt.UpdateByKey();
                }

                // UpdateTask receives the same dbHelper, so its recount runs inside this
                // transaction, after the update above.
                UpdateTask(uploadDetailDTO, dbHelper);

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Derives the task state from detail counts in priority order: any 正在传送 wins, then 待传送,
        /// then 传送图片中. After those, 上次传送失败 applies only if no detail succeeded, and 上次传送成功 only if
        /// none failed. A mix of successes and failures, or no details in these states, leaves
        /// stateneed at -1 and the stored task state unchanged. For example, counts of 0, 0, 0, 2
        /// failed and 3 succeeded give -1.
        /// </summary>
        private NetShop.OperateUtil.UploadStateEnum UpdateTask(UploadDetailDTO uploadDetailDTO, IDbHelper dbHelper)
        {
            // Reading the dictionary by index requires every state key to be present.
            // GetCountByUploadDetailDTO always adds them, using 0 when a state has no rows.
            Dictionary<int, int> dicStateCount = this.GetCountByUploadDetailDTO(uploadDetailDTO, dbHelper);
            Entity entUploadTask = new Entity("sys_uploadTaskDetail", dbHelper).FindByKey(uploadDetailDTO.CurrentUploadTaskId);
            NetShop.OperateUtil.UploadStateEnum taskuploadstate = UploadStateGetter.GetUploadState(entUploadTask.GetInt("uploadState"));

            NetShop.OperateUtil.UploadStateEnum stateneed = (OperateUtil.UploadStateEnum)(-1);
            if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.正在传送] != 0)
            {
                stateneed = OperateUtil.UploadStateEnum.正在传送;
            }
            else if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.待传送] != 0) //上次是失败的话 这时将主标状态变为未传送 
            {
                stateneed = OperateUtil.UploadStateEnum.待传送;
            }
            else if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.传送图片中] != 0)
            {
                stateneed = OperateUtil.UploadStateEnum.传送图片中;
            }
            else if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.上次传送失败] != 0 && dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.上次传送成功] == 0)
            {
                stateneed = OperateUtil.UploadStateEnum.上次传送失败;
            }
            else if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.上次传送失败] == 0 && dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.上次传送成功] != 0)
            {
                stateneed = OperateUtil.UploadStateEnum.上次传送成功;
            }
            bool changed = false;
            //有需要改变的东西  新的状态不等于等会存储进去的
            if (stateneed != (OperateUtil.UploadStateEnum)(-1) && stateneed != taskuploadstate)
            {
                // The task row is written only when a state was derived and it differs from the
                // stored one.
                entUploadTask["uploadState"] = stateneed;

                changed = true;
            }
            //没有传送失败的明细时 清空失败信息
            if (dicStateCount[(int)NetShop.OperateUtil.UploadStateEnum.上次传送失败] == 0 && entUploadTask["uploadFailMsg"] != System.DBNull.Value)
            {
                // Once no detail is in the failed state, the task's failure message is cleared.
                entUploadTask["uploadFailMsg"] = System.DBNull.Value;
                changed = true;
            }

            if (changed)
            {
                // modifyTime is set and the row saved only when the state or the message actually
                // changed.
                entUploadTask["modifyTime"] = DateTime.Now;
                entUploadTask.UpdateByKey();

            }

            // When no state was derived, the return value is -1 cast to the enum.
            return stateneed;
        }
        /// <summary>
        /// 以下状态的数量
        /// 全部 -1
        /// 待传送
        /// 正在传送
        /// 传送图片中
        /// 上次传送成功
        /// 上次传送失败
        /// 商品已删除
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        public Dictionary<int, int> GetCountByUploadDetailDTO(UploadDetailDTO uploadDetailDTO, IDbHelper dbHelper)
        {

            // Key -1 holds the total across all states. Each listed state is keyed by its enum
            // integer value, which GetHashCode yields for these enum members.
            Dictionary<int, int> dicResult = new Dictionary<int, int>();
            string sql = @"select count(*) as statecount,uploadState from sys_uploadTaskDetailList
                                where uploadTaskId=" + uploadDetailDTO.CurrentUploadTaskId + @"
                                group by uploadState";
            DataTable dt = null;
            // Without a dbHelper the query runs on a default connection, outside any transaction.
            if (dbHelper == null)
            {
                dt = DbUtil.FindDtBySql(sql);
            }
            else
            {
                dt = DbUtil.FindDtBySql(dbHelper, sql);
            }
            int keyforall = -1;
            // The total sums every group, including states with no key of their own, such as
            // 上次传送部分成功.
            int count = GetUploadTaskDetailStateCount(dt, null);
            dicResult.Add(keyforall, count);

            int keywait = OperateUtil.UploadStateEnum.待传送.GetHashCode();
            int countwait = GetUploadTaskDetailStateCount(dt, new int[] { keywait });
            dicResult.Add(keywait, countwait);

            int keyopration = OperateUtil.UploadStateEnum.正在传送.GetHashCode();
            int countoprating = GetUploadTaskDetailStateCount(dt, new int[] { keyopration });
            dicResult.Add(keyopration, countoprating);

            int keyoprationitemimg = OperateUtil.UploadStateEnum.传送图片中.GetHashCode();
            int countoprationitemimg = GetUploadTaskDetailStateCount(dt, new int[] { keyoprationitemimg });
            dicResult.Add(keyoprationitemimg, countoprationitemimg);

            int keyoprationsucc = OperateUtil.UploadStateEnum.上次传送成功.GetHashCode();
            int countoprationsucc = GetUploadTaskDetailStateCount(dt, new int[] { keyoprationsucc });
            dicResult.Add(keyoprationsucc, countoprationsucc);

            int keyoprationfail = OperateUtil.UploadStateEnum.上次传送失败.GetHashCode();
            int countoprationfail = GetUploadTaskDetailStateCount(dt, new int[] { keyoprationfail });
            dicResult.Add(keyoprationfail, countoprationfail);

            int keyitemdeleted = OperateUtil.UploadStateEnum.商品已删除.GetHashCode();
            int countitemdeleted = GetUploadTaskDetailStateCount(dt, new int[] { keyitemdeleted });
            dicResult.Add(keyitemdeleted, countitemdeleted);

            return dicResult;
        }

        /// <summary>
        /// With null or empty states, the method sums statecount over all rows. Otherwise it adds
        /// the row of each listed state, or 0 when that state is absent. For example, rows (state
        /// 1: 4, state 3: 2) give 2 for {3} and 6 for null.
        /// </summary>
        private int GetUploadTaskDetailStateCount(DataTable dtStateCount, int[] states)
        {
            int result = 0;
            DataRow[] rows = null;
            if (states == null || states.Length <= 0)
            {
                rows = dtStateCount.Select();
                for (int i = 0; i < rows.Length; i++)
                {
                    result += DataConvert.ToInt(rows[i]["statecount"]);
                }
            }
            else
            {
                for (int i = 0; i < states.Length; i++)
                {
                    // The query groups by uploadState, so each state has at most one row, and
                    // rows[0] holds its full count.
                    rows = dtStateCount.Select("uploadState=" + states[i]);
                    if (rows.Length > 0)
                    {
                        result += DataConvert.ToInt(rows[0]["statecount"]);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// delete one item upload info
        /// 删除详细内容中的一条
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        public void DeleteUpload(UploadDetailDTO uploadDetailDTO, int uploadDetailId)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // The detail row is deleted by key, and the parent task's remark and times are
                // then refreshed in the same transaction. The task's uploadState is left as
                // stored.
                Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetailList", dbHelper);
                entUploadTaskDetail.DeleteByKey(uploadDetailId);

                Entity entTask = new Entity("sys_uploadTaskDetail", dbHelper).FindByKey(uploadDetailDTO.CurrentUploadTaskId);
                entTask["remark"] = GetUploadStatus(DataConvert.ToInt(uploadDetailDTO.CurrentUploadTaskId), dbHelper);
                entTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entTask.UpdateByKey();

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        private string GetUploadStatus(int taskId, IDbHelper dbHelper)
        {
            // Only details with del=0 are counted. The remark reads like "3/5": 3 details in
            // 上次传送成功 out of 5 not-deleted details.
            string sql = @"select count(*) as statecount,uploadState from sys_uploadTaskDetailList
                                where uploadTaskId=" + taskId + " and del=0" + @"
                                group by uploadState";

            DataTable dt = DbUtil.FindDtBySql(dbHelper, sql);
            int keyoprationsucc = OperateUtil.UploadStateEnum.上次传送成功.GetHashCode();
            int countsucc = GetUploadTaskDetailStateCount(dt, new int[] { keyoprationsucc });

            int count = GetUploadTaskDetailStateCount(dt, null);
            return countsucc + "/" + count;
        }

        /// <summary>
        /// restart  one item upload info
        /// 重置详细内容中的一条的状态，进行重新传送
        /// </summary>
        /// <param name="uploadDetailDTO"></param>
        public void RestartUpload(UploadDetailDTO uploadDetailDTO, int uploadDetailId)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // A new Entity carries only the columns set below, and UpdateByKey(uploadDetailId)
                // writes them to that row without reading it first.
                Entity ent = new Entity("sys_uploadTaskDetailList", dbHelper);

                // Resetting the row to 待传送 and clearing its completion time and failure message
                // queues the item for a fresh upload.
                ent["uploadState"] = UploadStateEnum.待传送.GetHashCode();
                ent["completedTime"] = DBNull.Value;
                ent["uploadFailMsg"] = DBNull.Value;
                ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent.UpdateByKey(uploadDetailId);
                UpdateTask(uploadDetailDTO, dbHelper);

                // The task is read after UpdateTask, so this UpdateByKey starts from any state
                // that UpdateTask just wrote.
                Entity entTask = new Entity("sys_uploadTaskDetail", dbHelper).FindByKey(uploadDetailDTO.CurrentUploadTaskId);
                entTask["remark"] = GetUploadStatus(DataConvert.ToInt(uploadDetailDTO.CurrentUploadTaskId), dbHelper);
                entTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entTask["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entTask.UpdateByKey();
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Deletes the parent task and returns true when it has no detail rows. If any detail
        /// exists, it returns false and leaves the task in place. No transaction is used.
        /// </summary>
        public bool SelectData(string uploadTaskId)
        {
            IList<Entity> list = new Entity("sys_uploadTaskDetailList").FindByWhere("uploadTaskId ={0}", uploadTaskId);
            if (list.Count == 0)
            {
                new Entity("sys_uploadTaskDetail").DeleteByKey(uploadTaskId);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Overload for callers outside a transaction; passing null makes the count query use a
        /// default connection.
        /// </summary>
        public Dictionary<int, int> GetCountByUploadDetailDTO(UploadDetailDTO uploadDetailDTO)
        {
            return GetCountByUploadDetailDTO(uploadDetailDTO, null);
        }
    }
}
