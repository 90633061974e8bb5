/*
 * Reads and updates rows of sys_downloadTaskDetail and rolls their states up into the parent
 * sys_downloadTask row. Queries build SQL with numbered placeholders such as {0} and {1}, and each
 * placeholder index matches a position in an object list handed to FindDtBySql. The listing
 * methods are scoped to the logged-in user and can be narrowed by task, state and shop. The
 * state-change methods return only rows whose stateChangeTime falls in the last three seconds, and
 * the per-row writes here stamp that column so a changed row shows up in them. UpdateTask recounts
 * a task's detail states to set the task's overall state, failure message and success/total
 * remark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.OperateUtil.ObdeVio;
using SelneNo.Request;
using SelneNo.Response;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 详细Service
    /// </summary>
    public class DownloadDetailService : BaseService
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetDownloadDetailByDownloadDetailDTO(DownloadDetailDTO downloadDetailDTO)
        {
            // Placeholders are numbered {0}, {1} and so on, in step with lstParams; each new one
            // uses the list's count before its value is added.
            string sql = "select * from sys_downloadTaskDetail where renrafenUserName={0}";
            List<object> lstParams = new List<object>();
            // The trimmed user name is bound to {0}, so the listing only returns rows of the
            // current login.
            lstParams.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(downloadDetailDTO.CurrentDownloadTaskId))
            {
                // The placeholder index has to be taken before Add, or the index and the value
                // will not line up.
                sql += " and downloadTaskId={" + lstParams.Count + "}";
                lstParams.Add(downloadDetailDTO.CurrentDownloadTaskId);
            }
            // A state of "-1" means all states, so no state filter is added.
            if (!string.IsNullOrEmpty(downloadDetailDTO.DownloadState) && downloadDetailDTO.DownloadState != "-1")
            {
                sql += " and downloadState={" + lstParams.Count + "}";
                lstParams.Add(downloadDetailDTO.DownloadState);
            }
            if (downloadDetailDTO.ShopId != 0)
            {
                // The shop id is an int, so it is appended to the SQL directly; 0 means all shops.
                sql +=" and shopId = "+downloadDetailDTO.ShopId;
            }

            // For example, task id "12", state "2" and shop 5 give "... where renrafenUserName={0}
            // and downloadTaskId={1} and downloadState={2} and shopId = 5" with the parameters
            // [user, "12", "2"].
            return new EntityCustom().FindDtBySql(sql, lstParams.ToArray());
        }


        /// <summary>
        /// 重新同步选中项
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <param name="ids"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DataTable GetDownlloadDetail(DownloadDetailDTO downloadDetailDTO,string ids,string shopId)
        {
            // sql is assigned in one branch or the other of the ids check below.
            string sql= null;
            List<object> lstParams = new List<object>();
            lstParams.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            // The shop id is bound to {1} in both branches as the given string. Unlike
            // GetDownloadDetailByDownloadDetailDTO, there is no value that skips the shop filter.
            lstParams.Add(shopId);
            if (!string.IsNullOrEmpty(ids))
            {
                // Each comma-separated id gets its own placeholder; "3, 7" becomes id in
                // ({2},{3}).
                string[] arrId = ids.Split(',');
                List<string> idHolders = new List<string>();
                foreach (var item in arrId)
                {
                    idHolders.Add("{" + lstParams.Count + "}");
                    // An empty entry, for example from the trailing comma in "3,", still gets a
                    // placeholder and is bound as "".
                    lstParams.Add(item.Trim());
                }
                sql = "select * from sys_downloadTaskDetail where renrafenUserName={0} and shopId ={1} and id in (" + string.Join(",", idHolders) + ")";
            }
            else
            {
                sql = "select * from sys_downloadTaskDetail where renrafenUserName={0} and shopId ={1}";
            }

            // Numbering carries on after the ids. With two ids in {2} and {3}, the task id becomes
            // {4}.
            if (!string.IsNullOrEmpty(downloadDetailDTO.CurrentDownloadTaskId))
            {
                sql += " and downloadTaskId={" + lstParams.Count + "}";
                lstParams.Add(downloadDetailDTO.CurrentDownloadTaskId);
            }
            if (!string.IsNullOrEmpty(downloadDetailDTO.DownloadState) && downloadDetailDTO.DownloadState != "-1")
            {
                sql += " and downloadState={" + lstParams.Count + "}";
                lstParams.Add(downloadDetailDTO.DownloadState);
            }

            return new EntityCustom().FindDtBySql(sql, lstParams.ToArray());
        }

        /// <summary>
        /// 根据店铺ID查询状态改变的表
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetDownloadStateChangeDetail(DownloadDetailDTO downloadDetailDTO, string shopId)
        {
            // The query is the same as the listing query, limited to rows whose state was stamped
            // in the recent window. SaveDownloadState and RestartDownload set stateChangeTime, so
            // a row they touch matches for about three seconds.
            StringBuilder sbSql = new StringBuilder("select * from sys_downloadTaskDetail where renrafenUserName={0} " +
                "and shopId ={1} and stateChangeTime > {2} and stateChangeTime < {3}");
            List<object> lstParams = new List<object>();
            lstParams.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            lstParams.Add(shopId);
            // Both bounds are exclusive, so a row stamped at exactly either bound is left out.
            lstParams.Add(DateTime.Now.AddSeconds(-3));
            // The two bounds come from separate DateTime.Now calls, both taken while the
            // parameters are built.
            lstParams.Add(DateTime.Now);
            if (!string.IsNullOrEmpty(downloadDetailDTO.CurrentDownloadTaskId))
            {
                sbSql.Append(" and downloadTaskId={" + lstParams.Count + "}");
                lstParams.Add(downloadDetailDTO.CurrentDownloadTaskId);
            }
            if (!string.IsNullOrEmpty(downloadDetailDTO.DownloadState) && downloadDetailDTO.DownloadState != "-1")
            {
                sbSql.Append(" and downloadState={" + lstParams.Count + "}");
                lstParams.Add(downloadDetailDTO.DownloadState);
            }
            return new EntityCustom().FindDtBySql(sbSql.ToString(), lstParams.ToArray());
        }



        /// <summary>
        /// 根据店铺ID查询状态改变的表-重新下载中该步骤需要不包含失败的，否则会造成代码冲突
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <returns></returns>
        public DataTable GetDownloadStateChangeDetailNeddDel(DownloadDetailDTO downloadDetailDTO, string shopId)
        {
            // The query and window are the same as in GetDownloadStateChangeDetail. Only the state
            // filter differs, below.
            StringBuilder sbSql = new StringBuilder("select * from sys_downloadTaskDetail where renrafenUserName={0} " +
                "and shopId ={1} and stateChangeTime > {2} and stateChangeTime < {3}");
            List<object> lstParams = new List<object>();
            lstParams.Add(NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            lstParams.Add(shopId);
            lstParams.Add(DateTime.Now.AddSeconds(-3));
            lstParams.Add(DateTime.Now);
            if (!string.IsNullOrEmpty(downloadDetailDTO.CurrentDownloadTaskId))
            {
                sbSql.Append(" and downloadTaskId={" + lstParams.Count + "}");
                lstParams.Add(downloadDetailDTO.CurrentDownloadTaskId);
            }
            if (!string.IsNullOrEmpty(downloadDetailDTO.DownloadState) && downloadDetailDTO.DownloadState != "-1")
            {
                // int.Parse throws if DownloadState is not numeric; the "-1" case has already been
                // filtered out.
                switch (int.Parse(downloadDetailDTO.DownloadState))
                {
                    // For these five states the filter is inverted, so the query returns rows in
                    // any other state. For example, passing DownloadFail's value returns the
                    // changed rows that did not fail.
                    case (int)DownloadStateEnum.Wait:
                    case (int)DownloadStateEnum.DownDoing:
                    case (int)DownloadStateEnum.EditAddDoing:
                    case (int)DownloadStateEnum.DownloadSuccess:
                    case (int)DownloadStateEnum.DownloadFail:
                        sbSql.Append(" and downloadState<>{" + lstParams.Count + "}");
                        break;
                    // EditAdd, and any value not listed, matches the state exactly.
                    case (int)DownloadStateEnum.EditAdd:
                    default:
                        sbSql.Append(" and downloadState={" + lstParams.Count + "}");
                        break;
                }
                // The state string is bound once, after the switch. Both branches took
                // lstParams.Count as their index, so the index matches this value.
                lstParams.Add(downloadDetailDTO.DownloadState);
            }
            return new EntityCustom().FindDtBySql(sbSql.ToString(), lstParams.ToArray());
        }

        /// <summary>
        /// 统计数量
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetCountByDownloadDetailDTO(DownloadDetailDTO downloadDetailDTO)
        {
            return GetCountByDownloadDetailDTO(downloadDetailDTO, null);
        }
        /// <summary>
        /// 查询状态数量
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetCountByDownloadDetailDTO(DownloadDetailDTO downloadDetailDTO, IDbHelper dbHelper)
        {
            // Every DownloadStateEnum member gets a key, even when its count is zero. UpdateTask
            // relies on this when it indexes the dictionary without checking for the key.
            Dictionary<int, int> dicStateCount = new Dictionary<int, int>();

            // The rows are filtered by task id only, not by user or shop.
            string strsql = "select downloadState from sys_downloadTaskDetail where downloadTaskId={0}";
            // A null dbHelper is passed on unchanged to DbUtil when called from the one-argument
            // overload.
            DataTable dtStateCount = DbUtil.FindDtBySql(dbHelper, strsql, downloadDetailDTO.CurrentDownloadTaskId);

            int state = 0;
            int count = 0;
            // Counting runs once per enum member over the same table. A member with a negative
            // value would get the task's total row count.
            foreach (DownloadStateEnum en in Enum.GetValues(typeof(DownloadStateEnum)))
            {
                state = (int)en;
                count = GetDownloadTaskDetailStateCount(dtStateCount, state);
                dicStateCount[state] = count;
            }
            return dicStateCount;
        }

        /// <summary>
        /// A negative state means count all rows; a null or empty table gives 0 for every state.
        /// </summary>
        private int GetDownloadTaskDetailStateCount(DataTable dtStateCount, int state)
        {
            if (dtStateCount == null || dtStateCount.Rows.Count == 0)
            {
                return 0;
            }
            if (state < 0)
            {
                return dtStateCount.Rows.Count;
            }
            // DataTable.Select counts matching rows in memory. For state 3 the filter expression
            // is "downloadState=3".
            return dtStateCount.Select("downloadState=" + state).Length;
        }
        /// <summary>
        /// 保存下载状态
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <param name="downloadDetailId"></param>
        /// <param name="downloadState"></param>
        public void SaveDownloadState(DownloadDetailDTO downloadDetailDTO,int downloadDetailId, int downloadState)
        {
            // The row is loaded by key first. If no row has that id, nothing is written.
            Entity entity = new Entity("sys_downloadTaskDetail").FindByKey(downloadDetailId);
            if (entity != null)
            {
                entity["downloadState"] = downloadState;
                entity["modifyTime"] = DateTime.Now;
                entity["stateChangeTime"] = DateTime.Now;
                // Setting stateChangeTime makes this row visible to the three-second state-change
                // queries.
                entity.UpdateByKey();
            }
        }

        /// <summary>
        /// 删除下载明细
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <param name="downloadDetailId"></param>
        public void DeleteDownload(DownloadDetailDTO downloadDetailDTO, int downloadDetailId)
        {
            Entity en = new Entity("sys_downloadTaskDetail");
            // The row is deleted by key without loading it first.
            en.DeleteByKey(downloadDetailId);
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        /// <param name="downloadDetailId"></param>
        public void RestartDownload(DownloadDetailDTO downloadDetailDTO, int downloadDetailId)
        {
            Entity en = new Entity("sys_downloadTaskDetail");
            // Updates by key without loading the row first; only the columns set here are written.
            en["downloadState"] = DownloadStateEnum.Wait;
            en["completedTime"] = DBNull.Value;
            en["downloadFailMsg"] = DBNull.Value;
            en["modifyTime"] = DateTime.Now;
            // Setting stateChangeTime here also lets the state-change queries pick up the
            // restarted row.
            en["stateChangeTime"] = DateTime.Now;
            en.UpdateByKey(downloadDetailId);
        }

        /// <summary>
        /// 更新任务
        /// </summary>
        /// <param name="downloadDetailDTO"></param>
        public void UpdateTask(DownloadDetailDTO downloadDetailDTO)
        {
            // The counts are read with no dbHelper, before the task row is loaded.
            Dictionary<int, int> dicCount = GetCountByDownloadDetailDTO(downloadDetailDTO);

            Entity entTask = new Entity("sys_downloadTask").FindByKey(downloadDetailDTO.CurrentDownloadTaskId);
            // If no task row has this id, the method returns and writes nothing.
            if (entTask == null)
            {
                return;
            }
            DownloadStateEnum oldDownloadState = DownloadStateGetter.GetDownloadState(entTask.GetInt("downloadState"));
            DownloadStateEnum newDownloadState;
            // This is a priority order. Any detail in DownDoing wins, then Wait, then
            // EditAddDoing; failures and successes decide only when none of these has a count. For
            // example, 2 successes and 1 failure give EditFail, 0 successes and 3 failures give
            // DownloadFail, and no rows at all fall through to DownloadSuccess.
            if (dicCount[(int)DownloadStateEnum.DownDoing] != 0)
            {
                newDownloadState = DownloadStateEnum.DownDoing;
            }
            else if (dicCount[(int)DownloadStateEnum.Wait] != 0)
            {
                newDownloadState = DownloadStateEnum.Wait;
            }
            else if (dicCount[(int)DownloadStateEnum.EditAddDoing] != 0)
            {
                newDownloadState = DownloadStateEnum.EditAddDoing;
            }
            else if (dicCount[(int)DownloadStateEnum.DownloadFail] != 0 && dicCount[(int)DownloadStateEnum.DownloadSuccess] != 0)
            {
                newDownloadState = DownloadStateEnum.EditFail;
            }
            else if (dicCount[(int)DownloadStateEnum.DownloadFail] != 0 && dicCount[(int)DownloadStateEnum.DownloadSuccess] == 0)
            {
                newDownloadState = DownloadStateEnum.DownloadFail;
            }
            else
            {
                // States not tested above, such as EditAdd, do not stop a task from being set to
                // DownloadSuccess.
                newDownloadState = DownloadStateEnum.DownloadSuccess;
            }
            entTask["downloadState"] = newDownloadState;
            if (dicCount[(int)DownloadStateEnum.DownloadFail] > 0)
            {
                // The message carries the failure count. Two failed details give "有2条下载失败，…".
                entTask["downloadFailMsg"] = "有" + dicCount[(int)DownloadStateEnum.DownloadFail] + "条下载失败，您可以再次“开始下载”该任务，进行重试";
            }
            else
            {
                // The message is cleared on every update without failures, so an older message
                // does not stay behind.
                entTask["downloadFailMsg"] = "";
            }
            // The state-change time, and the completion time on success, are only set on a real
            // transition, so repeated updates do not move them.
            if (oldDownloadState != newDownloadState)
            {
                entTask["stateChangeTime"] = DateTime.Now;
                if (newDownloadState == DownloadStateEnum.DownloadSuccess)
                {
                    entTask["completedTime"] = DateTime.Now;
                }
            }
            bool isAllOk = false;
            // The remark is stored as success count over total, for example "8/10".
            entTask["remark"] = GetDownloadStatus(Renrafen.CommonUtil.DataConvert.ToInt(downloadDetailDTO.CurrentDownloadTaskId), ref isAllOk);
            entTask["modifyTime"] = DateTime.Now;
            entTask.UpdateByKey();



        }
        /// <summary>
        /// isAllOk is true when every row succeeded, which includes when there are no rows (0/0).
        /// </summary>
        private string GetDownloadStatus(int taskId, ref bool isAllOk)
        {
            string sql = "select downloadState from sys_downloadTaskDetail where downloadTaskId={0}";
            // This overload of FindDtBySql takes no dbHelper. The count is read again here rather
            // than taken from dicCount.
            DataTable dtStateCount = DbUtil.FindDtBySql(sql, taskId);
            int successCount = GetDownloadTaskDetailStateCount(dtStateCount, (int)DownloadStateEnum.DownloadSuccess);
            int allCount = GetDownloadTaskDetailStateCount(dtStateCount, -1);
            // With no rows both counts are 0, so the remark is "0/0".
            if (successCount == allCount)
            {
                isAllOk = true;
            }
            return successCount + "/" + allCount;
        }

        /// <summary>
        /// 删除整个任务
        /// </summary>
        public bool SelectData(string downloadTaskId)
        {
            
            // The task id is converted with DataConvert.ToInt before it is concatenated, so a
            // number is what gets appended to the where clause.
            IList<Entity> iList = new Entity("sys_downloadTaskDetail").FindByWhere("downloadTaskId =" + Renrafen.CommonUtil.DataConvert.ToInt(downloadTaskId));
            // The task row is deleted only when no detail rows still reference it. The method
            // returns true after that delete and false when details remain.
            if (iList.Count == 0)
            { new Entity("sys_downloadTask").DeleteByKey(downloadTaskId);
              return true;
            }
            return false;
        }
        /// <summary>
        /// One QQAPIService instance is created with each service object and reused by every
        /// GetItemIdBySkuId call.
        /// </summary>
        private QQAPIService qqAPIService = new QQAPIService();
        /// <summary>
        /// 根据skuId获取itmeId
        /// </summary>
        /// <param name="skuid"></param>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public string GetItemIdBySkuId(string skuid,int shopid)
        {

            GetItemIdBySkuIdRequest qqRequest = new GetItemIdBySkuIdRequest();
            // The sku id string is converted to long by DataConvert.ToLong before the request is
            // sent.
            qqRequest.SkuId = Renrafen.CommonUtil.DataConvert.ToLong(skuid);
            GetItemIdBySkuIdResponse qqResponse = qqAPIService.GetItemIdBySkuId(qqRequest, shopid);
            // A null response or one flagged as an error gives null. Otherwise the response's
            // ItemSkuId value is returned.
            if (qqResponse != null && !qqResponse.IsError)
            {
                return qqResponse.ItemSkuId;
            }
            return null;
        }
    }
}
