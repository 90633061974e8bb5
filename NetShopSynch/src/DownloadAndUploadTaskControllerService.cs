/*
 * Keeps the upload and download task tables in step with the work being done, and logs each step
 * to sys_synchInfo; every read and write goes straight to the database through Entity and DbUtil.
 * The upload part lists tasks that can run, finds which requested ids are really in the Stopping
 * state, and moves tasks between states one at a time or for a set of shops. The download part
 * works the same way, but it also has a parent task with detail rows: SetDownloadTaskDetailState
 * saves one detail's state, then counts the states of all its sibling details to work out the
 * parent's state and its completed/total remark. When that parent state becomes Completed, it
 * calls UpdateSpItemDel to flag stale sp_item rows. UpdateSynchTask reads the state that was saved
 * and updates the matching sys_shopSynch row, removing the task id from its list or marking it
 * failed. No fields are kept, so all shared state lives in the tables, and the shop scope comes
 * from DistributeShops.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Data;
using NetShop.OperateUtil;
using NetShop.Common;

namespace NetShop.Synch
{
    /// <summary>
    /// Has no instance state, so two callers see each other's changes only through the rows they
    /// read back.
    /// </summary>
    public class DownloadAndUploadTaskControllerService : BaseService
    {
        #region 上传

        /// <summary>
        /// Looks up one sys_uploadTaskDetail row by its key; callers get whatever FindByKey yields
        /// for an unknown id.
        /// </summary>
        public Entity GetUploadTaskById(int taskId)
        {
            Entity uploadTask = new Entity("sys_uploadTaskDetail").FindByKey(taskId);
            return uploadTask;
        }

        /// <summary>
        /// Used as the shop scope by GetUploadTasksCountByUploadState and the download SetAll
        /// methods; the upload SetAll methods and the not-logged-in queries use
        /// DistributeShops.GetShopIds instead.
        /// </summary>
        public IList<Entity> GetShops()
        {
            return DistributeShops.GetShops();
        }

        public Entity GetShopById(int shopId)
        {
            return new Entity("sys_shop").FindByKey(shopId);
        }

        /// <summary>
        /// Parses a comma list of ids, removes duplicates, then drops every id whose row exists and
        /// is not Stopping. For example, "5,7,5,9" gives [5,7,9]; if row 5 is Stopping, row 7 is
        /// Uploading and 9 has no row, the result is [5,9]. Ids with no row are kept.
        /// </summary>
        public IList<int> GetUploadTaskIdsWhereNeedStop(string ids)
        {
            IList<int> listStopIds = new List<int>();
            // Null or empty input returns an empty list without touching the database.
            if (string.IsNullOrEmpty(ids))
            {
                return listStopIds;
            }

            // RemoveEmptyEntries drops blank pieces, so an input such as ",," yields no entries
            // and the next check returns early.
            string[] arrid = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrid.Length <= 0)
            {
                return listStopIds;
            }

            int id = 0;
            for (int i = 0; i < arrid.Length; i++)
            {
                id = DataConvert.ToInt(arrid[i]);
                // Each id is kept only once, so the single List.Remove below is enough to take it
                // out completely.
                if (!listStopIds.Contains(id))
                {
                    listStopIds.Add(id);
                }
            }

            // The IN list is made from the parsed integers with no quote wrapping.
            string sql = "select id,uploadState from sys_uploadTaskDetail where id in (" + DbUtil.ConnectValuesWithComma(listStopIds, WrapCharType.None) + ")";
            DataTable dt = DbUtil.FindDtBySql(sql);
            // With no table back, every parsed id is returned as needing to stop.
            if (dt == null)
            {
                return listStopIds;
            }

            int uploadState = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                id = DataConvert.ToInt(dt.Rows[i]["id"]);
                uploadState = DataConvert.ToInt(dt.Rows[i]["uploadState"]);
                // Only rows found and not in Stopping are removed; ids missing from the table stay
                // in the result.
                if (uploadState != (int)UploadStateEnum.Stopping)
                {
                    listStopIds.Remove(id);
                }
            }

            return listStopIds;
        }

        /// <summary>
        /// 获取可以上传的上传任务Id集合
        /// </summary>
        /// <returns></returns>
        public IList<EntityCustom> GetUploadTasksCanUpload(string shopIds)
        {
            if (string.IsNullOrEmpty(shopIds))
            {
                return new List<EntityCustom>();
            }

            string sql = @"select id,shopid from sys_uploadTaskDetail where uploadState in(0,6) and del=0 and shopId in(" + shopIds + ") order by priority asc,id asc";

            return DbUtil.FindBySql(sql);
        }

        /// <summary>
        /// Counts non-deleted upload tasks in one state across the shops from GetShops; no shops
        /// gives 0 without running a query.
        /// </summary>
        public int GetUploadTasksCountByUploadState(int uploadState)
        {
            string ids = DbUtil.ConnectValuesWithComma(GetShops(), "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(ids))
            {
                return 0;
            }

            string sql = @"select count(id) from sys_uploadTaskDetail where uploadState=" + uploadState.ToString() + " and del=0 and shopId in(" + ids + ")";
            return DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// Sets an upload task's state, time stamps and failure text. A new Entity holds only the
        /// changed columns, and the row is written by key. When the new state maps to Fail, the
        /// task's sys_uploadTaskDetailList rows are also forced to Fail, unless one of them is
        /// already Fail. Any exception is logged and swallowed, so the caller cannot tell that the
        /// update failed.
        /// </summary>
        public void SetUploadTaskState(int taskId, int taskState, string uploadFailMsg = null)
        {
            // The one helper is passed to every Entity in this call, so the task row and its list
            // rows go through the same database helper.
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            try
            {
                Entity uploadTask = new Entity("sys_uploadTaskDetail", dbhelper);
                uploadTask["stateChangeTime"] = DateTime.Now;
                uploadTask["uploadState"] = taskState;
                // Long messages are cut to 2000 characters and "....." is added, so a
                // 2500-character message is stored as 2005 characters.
                if (uploadFailMsg != null && uploadFailMsg.Length > 2000)
                {
                    uploadFailMsg = uploadFailMsg.Substring(0, 2000) + ".....";
                }
                uploadTask["uploadFailMsg"] = uploadFailMsg;
                uploadTask["modifyTime"] = DateTime.Now;

                // UploadStateGetter turns the raw int into the enum; only Completed stamps
                // completedTime.
                if (UploadStateGetter.GetUploadState(taskState) == UploadStateEnum.Completed)
                {
                    uploadTask["completedTime"] = DateTime.Now;
                }

                if (UploadStateGetter.GetUploadState(taskState) == UploadStateEnum.Fail)
                {
                    bool shopSynchFail = false;

                    Entity uploadTaskDetail = new Entity("sys_uploadTaskDetailList", dbhelper);
                    IList<Entity> listDetail = uploadTaskDetail.FindByWhere("uploadTaskId = {0}", taskId);

                    if (listDetail != null && listDetail.Count > 0)
                    {
                        // One list row already in Fail is enough to leave every list row as it is.
                        foreach (Entity detail in listDetail)
                        {
                            if (detail.GetInt("uploadState") == (int)UploadStateEnum.Fail)
                            {
                                shopSynchFail = true;
                            }
                        }
                        // Only when no list row has failed yet do all of them take the task's
                        // failure message and Fail state, each saved by its own key.
                        if (!shopSynchFail)
                        {
                            foreach (Entity detail in listDetail)
                            {
                                if (uploadFailMsg != null && uploadFailMsg.Length > 2000)
                                {
                                    uploadFailMsg = uploadFailMsg.Substring(0, 2000) + ".....";
                                }
                                detail["uploadFailMsg"] = uploadFailMsg;
                                detail["uploadState"] = (int)UploadStateEnum.Fail;
                                detail["modifyTime"] = DateTime.Now;
                                detail["stateChangeTime"] = DateTime.Now;
                                detail.UpdateByKey();
                            }
                        }
                    }
                }

                // The task row is written after its list rows; taskId is passed because this
                // Entity was never loaded and has no key of its own.
                uploadTask.UpdateByKey(taskId);

            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }
        }

        /// <summary>
        /// 设置所有上传任务为等待上传
        /// </summary>
        public void SetAllUploadTaskWaitUploadByShopId(int shopId)
        {
            SetAllUploadTaskWaitUpload(shopId.ToString());
        }

        /// <summary>
        /// 设置所有上传任务为等待上传
        /// </summary>
        public void SetAllUploadTaskWaitUpload()
        {
            string shopIds = DistributeShops.GetShopIds();
            SetAllUploadTaskWaitUpload(shopIds);
        }

        /// <summary>
        /// One UpdateByWhere moves every non-deleted task of the given shops from Uploading back to
        /// Wait; other states are left alone. The shopIds text goes into the IN clause as given.
        /// </summary>
        private void SetAllUploadTaskWaitUpload(string shopIds)
        {
            string whereStr = "uploadState=" + (int)UploadStateEnum.Uploading + " and del=0 and shopId in(" + shopIds + ")";
            Entity uploadTask = new Entity("sys_uploadTaskDetail");
            uploadTask["stateChangeTime"] = DateTime.Now;
            uploadTask["uploadState"] = (int)UploadStateEnum.Wait;
            uploadTask["modifyTime"] = DateTime.Now;
            uploadTask.UpdateByWhere(whereStr);
        }

        /// <summary>
        /// 设置所有上传任务为停止上传
        /// </summary>
        public void SetAllUploadTaskStopUpload()
        {
            string shopIds = DistributeShops.GetShopIds();
            SetAllUploadTaskStopUpload(shopIds);
        }

        /// <summary>
        /// 设置所有上传任务为停止上传
        /// </summary>
        /// <param name="shopId"></param>
        public void SetAllUploadTaskStopUploadByShopId(int shopId)
        {
            SetAllUploadTaskStopUpload(shopId.ToString());
        }

        /// <summary>
        /// Moves non-deleted tasks in Wait or Uploading to Stopping. These are the rows that
        /// GetUploadTaskIdsWhereNeedStop later reports as needing to stop.
        /// </summary>
        private void SetAllUploadTaskStopUpload(string shopIds)
        {
            string whereStr = "uploadState in (" + (int)UploadStateEnum.Wait + "," + (int)UploadStateEnum.Uploading + ") and del=0 and shopId in(" + shopIds + ")";
            Entity uploadTask = new Entity("sys_uploadTaskDetail");
            uploadTask["uploadState"] = (int)UploadStateEnum.Stopping;
            uploadTask["stateChangeTime"] = DateTime.Now;
            uploadTask["modifyTime"] = DateTime.Now;
            uploadTask.UpdateByWhere(whereStr);
        }

        /// <summary>
        /// 获取第一个优先级别最高且未登录的上传任务
        /// </summary>
        /// <param name="listSysIdLogined"></param>
        /// <returns></returns>
        public Entity GetFirstTopPriorityUploadTaskWhichNotLogin(IList<int> listSysIdLogined)
        {
            string sysIdsLogined = DbUtil.ConnectValuesWithComma(listSysIdLogined, WrapCharType.None);

            string sql = "select id from sys_shop where id in(" + DistributeShops.GetShopIds() + ")";
            // When the joined list comes back null, the sysid filter is left out and every
            // in-scope shop counts as not logged in.
            if (sysIdsLogined != null)
            {
                sql += " and sysid not in(" + sysIdsLogined + ")";
            }

            IList<EntityCustom> shops = DbUtil.FindBySql(sql);
            string shopIds = DbUtil.ConnectValuesWithComma(shops, "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(shopIds))
            {
                return null;
            }

            // The ORDER BY rides inside the where text given to GetFirstByWhere, so it decides
            // which row comes first.
            string whereStr = @"uploadState=0 and del=0 and shopId in(" + shopIds + ") order by priority asc,id asc";
            return new Entity("sys_uploadTaskDetail").GetFirstByWhere(whereStr);
        }

        /// <summary>
        /// Writes one sys_synchInfo row with free text for an upload task. The task name is content
        /// name, dataName and operateName joined by "-". The text is prefixed with the current time
        /// and the logged-in user's trimmed name is recorded.
        /// </summary>
        public void SaveSynchInfo(IUploadTask uploadTask, string synchInfo)
        {
            string taskName = uploadTask.ContentType.GetContentNameByEnum() + "-" + uploadTask.UploadTaskEntity.GetString("dataName") + "-" + uploadTask.UploadTaskEntity.GetString("operateName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Upload;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + synchInfo;
            synch["shopId"] = uploadTask.ShopId;
            synch["shopName"] = uploadTask.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        /// <summary>
        /// Same row as the overload above, but the text is built from the state by
        /// GetSynchInfoBySynchState.
        /// </summary>
        public void SaveSynchInfo(IUploadTask uploadTask, SynchStateEnum synchState)
        {
            string taskName = uploadTask.ContentType.GetContentNameByEnum() + "-" + uploadTask.UploadTaskEntity.GetString("dataName") + "-" + uploadTask.UploadTaskEntity.GetString("operateName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Upload;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + GetSynchInfoBySynchState(uploadTask, synchState);
            synch["shopId"] = uploadTask.ShopId;
            synch["shopName"] = uploadTask.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        #endregion

        #region 下载

        /// <summary>
        /// Looks up one sys_downloadTask row by key.
        /// </summary>
        public Entity GetDownloadTaskById(int taskId)
        {
            Entity downloadTask = new Entity("sys_downloadTask").FindByKey(taskId);
            return downloadTask;
        }

        /// <summary>
        /// Same filtering as GetUploadTaskIdsWhereNeedStop, but against sys_downloadTask and
        /// DownloadStateEnum.Stopping; ids with no row are still returned.
        /// </summary>
        public IList<int> GetDownloadTaskIdsWhereNeedStop(string ids)
        {
            IList<int> listStopIds = new List<int>();
            if (string.IsNullOrEmpty(ids))
            {
                return listStopIds;
            }

            string[] arrid = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrid.Length <= 0)
            {
                return listStopIds;
            }

            int id = 0;
            for (int i = 0; i < arrid.Length; i++)
            {
                id = DataConvert.ToInt(arrid[i]);
                if (!listStopIds.Contains(id))
                {
                    listStopIds.Add(id);
                }
            }

            string sql = "select id,downloadState from sys_downloadTask where id in (" + DbUtil.ConnectValuesWithComma(listStopIds, WrapCharType.None) + ")";
            DataTable dt = DbUtil.FindDtBySql(sql);
            if (dt == null)
            {
                return listStopIds;
            }

            int downloadState = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                id = DataConvert.ToInt(dt.Rows[i]["id"]);
                downloadState = DataConvert.ToInt(dt.Rows[i]["downloadState"]);
                if (downloadState != (int)DownloadStateEnum.Stopping)
                {
                    listStopIds.Remove(id);
                }
            }

            return listStopIds;
        }

        /// <summary>
        /// Same filtering again for detail ids in sys_downloadTaskDetail, so a single detail can be
        /// stopped inside a running task.
        /// </summary>
        public IList<int> GetDownloadTaskDetailIdsWhereNeedStop(string detailIds)
        {
            IList<int> listStopIds = new List<int>();
            if (string.IsNullOrEmpty(detailIds))
            {
                return listStopIds;
            }

            string[] arrid = detailIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrid.Length <= 0)
            {
                return listStopIds;
            }

            int id = 0;
            for (int i = 0; i < arrid.Length; i++)
            {
                id = DataConvert.ToInt(arrid[i]);
                if (!listStopIds.Contains(id))
                {
                    listStopIds.Add(id);
                }
            }

            string sql = "select id,downloadState from sys_downloadTaskDetail where id in (" + DbUtil.ConnectValuesWithComma(listStopIds, WrapCharType.None) + ")";
            DataTable dt = DbUtil.FindDtBySql(sql);
            if (dt == null)
            {
                return listStopIds;
            }

            int downloadState = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                id = DataConvert.ToInt(dt.Rows[i]["id"]);
                downloadState = DataConvert.ToInt(dt.Rows[i]["downloadState"]);
                if (downloadState != (int)DownloadStateEnum.Stopping)
                {
                    listStopIds.Remove(id);
                }
            }

            return listStopIds;
        }

        /// <summary>
        /// 获取未登录的下载任务
        /// </summary>
        /// <param name="listSysIdLogined"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetDownloadDownloadTasksWhichNotLogin(IList<int> listSysIdLogined)
        {
            string sysIdsLogined = DbUtil.ConnectValuesWithComma(listSysIdLogined, WrapCharType.None);

            string sql = "select id from sys_shop where id in(" + DistributeShops.GetShopIds() + ")";
            if (sysIdsLogined != null)
            {
                sql += " and sysid not in(" + sysIdsLogined + ")";
            }

            IList<EntityCustom> shops = DbUtil.FindBySql(sql);
            string shopIds = DbUtil.ConnectValuesWithComma(shops, "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(shopIds))
            {
                return new List<EntityCustom>();
            }

            sql = @"select id,shopId,detailCreated, downloadState from sys_downloadTask 
                        where downloadState in(0,1,2) and del=0 and shopId in(" + shopIds + ") order by priority asc,id asc";

            return DbUtil.FindBySql(sql);
        }

        /// <summary>
        /// 获取可以下载的下载任务Id集合
        /// </summary>
        /// <returns></returns>
        public IList<EntityCustom> GetDownloadTasksCanDownload(string shopIds)
        {
            if (string.IsNullOrEmpty(shopIds))
            {
                return new List<EntityCustom>();
            }

            string sql = @"select id,shopId,detailCreated, downloadState from sys_downloadTask 
                        where downloadState in(0,1,2) and del=0 and shopId in(" + shopIds + ") order by priority asc,id asc";

            return DbUtil.FindBySql(sql);
        }

        /// <summary>
        /// 获取一个等待下载的任务详细
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public Entity GetOneDownloadTaskDetailWhichWaitDownload(int taskId)
        {
            string whereStr = "downloadTaskId=" + taskId + " and downloadState=" + (int)DownloadStateEnum.Wait + " and del=0";
            return new Entity("sys_downloadTaskDetail").GetFirstByWhere(whereStr);
        }

        /// <summary>
        /// 设置下载任务明细创建的状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="taskState"></param>
        public void SetDownloadTaskState(int taskId, int taskState, string downloadFailMsg = null)
        {
            Entity downloadTask = new Entity("sys_downloadTask");
            downloadTask["downloadState"] = taskState;
            downloadTask["downloadFailMsg"] = downloadFailMsg;
            downloadTask["modifyTime"] = DateTime.Now;
            downloadTask["stateChangeTime"] = DateTime.Now;
            downloadTask.UpdateByKey(taskId);
        }

        /// <summary>
        /// 设置当前下载任务明细已经创建(若获取的明细为0则设置下载任务为已完成),返回状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int SetDownloadTaskDetailCreated(int taskId)
        {
            int taskState = 0;
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            try
            {
                Entity downloadTask = new Entity("sys_downloadTask", dbhelper);
                downloadTask["downloadFailMsg"] = null;
                downloadTask["detailCreated"] = true;
                downloadTask["modifyTime"] = DateTime.Now;
                downloadTask["stateChangeTime"] = DateTime.Now;

                string whereStr = "downloadTaskId=" + taskId + " and downloadState in(" + (int)DownloadStateEnum.Wait + "," + (int)DownloadStateEnum.Downloading + ") and del=0";
                int detailCount = new Entity("sys_downloadTaskDetail", dbhelper).GetCountByWhere(whereStr);
                if (detailCount > 0)
                {
                    downloadTask["downloadState"] = (int)DownloadStateEnum.Downloading;
                }
                else
                {
                    downloadTask["downloadState"] = (int)DownloadStateEnum.Completed;
                    downloadTask["completedTime"] = DateTime.Now;
                }
                // The state is read back before the save, so if UpdateByKey throws, the chosen
                // state is still returned even though it was not stored.
                taskState = downloadTask.GetInt("downloadState");

                downloadTask.UpdateByKey(taskId);
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }

            return taskState;
        }

        /// <summary>
        /// Sums the statecount column of the grouped table. Null or empty states add up every row,
        /// giving the total; otherwise the first row for each listed state is added. For example,
        /// with Wait 2, Completed 5 and Fail 1, asking for {Wait, Queued} gives 2 and null gives 8.
        /// </summary>
        private int GetDownloadTaskDetailStateCount(DataTable dtStateCount, int[] states)
        {
            int count = 0;
            DataRow[] rowCounts = null;
            if (states == null || states.Length <= 0)
            {
                rowCounts = dtStateCount.Select();
                for (int i = 0; i < rowCounts.Length; i++)
                {
                    count += DataConvert.ToInt(rowCounts[i]["statecount"]);
                }

                return count;
            }

            for (int i = 0; i < states.Length; i++)
            {
                // The GROUP BY leaves at most one row per state, so the first match holds the full
                // count and a missing state adds nothing.
                rowCounts = dtStateCount.Select("downloadState=" + states[i]);
                if (rowCounts.Length > 0)
                {
                    count += DataConvert.ToInt(rowCounts[0]["statecount"]);
                }
            }

            return count;
        }

        /// <summary>
        /// 获取下载任务状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadStateEnum GetDownloadTaskState(int taskId)
        {
            Entity downloadTask = new Entity("sys_downloadTask").FindByKey(taskId);
            if (downloadTask != null)
            {
                return DownloadStateGetter.GetDownloadState(downloadTask.GetInt("downloadState"));
            }

            return (DownloadStateEnum)(-1);
        }

        /// <summary>
        /// 获取下载任务明细状态
        /// </summary>
        /// <param name="taskDetailId"></param>
        /// <returns></returns>
        public DownloadStateEnum GetDownloadTaskDetailState(int taskDetailId)
        {
            Entity downloadTaskDetail = new Entity("sys_downloadTaskDetail").FindByKey(taskDetailId);
            if (downloadTaskDetail != null)
            {
                return DownloadStateGetter.GetDownloadState(downloadTaskDetail.GetInt("downloadState"));
            }

            return (DownloadStateEnum)(-1);
        }

        /// <summary>
        /// 获取上传任务状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public UploadStateEnum GetUploadTaskState(int taskId)
        {
            Entity downloadTask = new Entity("sys_uploadTaskDetail").FindByKey(taskId);
            if (downloadTask != null)
            {
                return UploadStateGetter.GetUploadState(downloadTask.GetInt("uploadState"));
            }

            return (UploadStateEnum)(-1);
        }

        /// <summary>
        /// 设置下载任务明细的状态(若下载任务明细不存在则退出,表示由别的线程两设置),返回当前下载任务状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="taskDetailState"></param>
        /// <param name="downloadFailMsg"></param>
        public int SetDownloadTaskDetailState(int taskId, int taskDetailId, int taskDetailState, string downloadFailMsg, out Entity entDownloadTask)
        {
            entDownloadTask = new Entity("sys_downloadTask").FindByKey(taskId);
            if (entDownloadTask == null)
            {
                return taskDetailState;
            }
            // Starting value: detail states other than Stopping, Completed, Fail and Downloading
            // leave the parent state as it was read.
            int taskState = entDownloadTask.GetInt("downloadState");

            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            try
            {
                Entity downloadTaskDetail = new Entity("sys_downloadTaskDetail", dbhelper);
                downloadTaskDetail["downloadState"] = taskDetailState;
                // Cut to 2000 characters plus six dots, one more dot than the upload path uses.
                if (downloadFailMsg != null && downloadFailMsg.Length > 2000)
                {
                    downloadFailMsg = downloadFailMsg.Substring(0, 2000) + "......";
                }
                downloadTaskDetail["downloadFailMsg"] = downloadFailMsg;

                if (taskDetailState == (int)DownloadStateEnum.Completed || taskDetailState == (int)DownloadStateEnum.Fail)
                {
                    downloadTaskDetail["completedTime"] = DateTime.Now;
                }

                downloadTaskDetail["modifyTime"] = DateTime.Now;
                downloadTaskDetail["stateChangeTime"] = DateTime.Now;

                // The detail is saved before counting, so the grouped counts below already include
                // its new state.
                downloadTaskDetail.UpdateByKey(taskDetailId);

                if (taskDetailState == (int)DownloadStateEnum.Stopping
                    || taskDetailState == (int)DownloadStateEnum.Completed
                    || taskDetailState == (int)DownloadStateEnum.Fail)//暂停、完成、失败
                {
                    // One row per state with its count, over the task's non-deleted details and
                    // through the same helper.
                    string sql = @"select count(*) as statecount,downloadState from sys_downloadTaskDetail
                                where downloadTaskId=" + taskId + @" and del=0
                                group by downloadState";
                    DataTable dtStateCount = DbUtil.FindDtBySql(dbhelper, sql, null);
                    if (taskDetailState == (int)DownloadStateEnum.Completed)
                    {
                        int succeedCount = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Completed });
                        int totalCount = GetDownloadTaskDetailStateCount(dtStateCount, null);
                        // This remark stays only while details are still waiting; when none wait,
                        // it is rewritten below with the same completed/total figures.
                        entDownloadTask["remark"] = succeedCount + "/" + totalCount;
                    }

                    int waitCount = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Wait, (int)DownloadStateEnum.Queued });
                    // Once nothing is Wait or Queued, the parent state is chosen in order: any
                    // Downloading, then any Stopping, then a mix of failures, then Completed.
                    if (waitCount <= 0)//全部不等待
                    {
                        int stoppingCount = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Stopping });
                        int fileCount = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Downloading });
                        int failCount = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Fail });
                        int totalCount = GetDownloadTaskDetailStateCount(dtStateCount, null);
                        int completedCount1 = GetDownloadTaskDetailStateCount(dtStateCount, new int[] { (int)DownloadStateEnum.Completed });

                        if (fileCount > 0)//下载中优先级最高
                        {
                            taskState = (int)DownloadStateEnum.Downloading;//下载中
                        }
                        else if (stoppingCount > 0)//暂停其次
                        {
                            taskState = (int)DownloadStateEnum.Stopping;//暂停
                        }
                        else//无其他任务,则综合判断
                        {
                            if (failCount > 0)//下载失败
                            {
                                // For example, 4 Completed and 1 Fail gives total 5 against 1
                                // failure, so the state is SucceedSomeAndFailSome with remark
                                // "4/5"; if all 5 had failed it would be AllFail.
                                if (totalCount > failCount)
                                {
                                    taskState = (int)DownloadStateEnum.SucceedSomeAndFailSome;//成功部分，失败部分
                                    entDownloadTask["downloadFailMsg"] = "有" + failCount + "条下载失败，您可以再次“开始下载”该任务，进行重试";
                                }
                                else
                                {
                                    taskState = (int)DownloadStateEnum.AllFail;//全部失败
                                    entDownloadTask["downloadFailMsg"] = "全部" + failCount + "条下载失败，您可以再次“开始下载”该任务，进行重试";
                                }
                            }
                            else//下载完成
                            {
                                taskState = (int)DownloadStateEnum.Completed;//完成
                            }

                            // completedTime is stamped for the partial-failure, all-failed and
                            // completed outcomes, but not for Downloading or Stopping.
                            entDownloadTask["completedTime"] = DateTime.Now;
                        }

                        entDownloadTask["remark"] = completedCount1 + "/" + totalCount;
                    }
                    else if (taskState != (int)DownloadStateEnum.Stopping)//（暂停处于优先级）
                    {
                        taskState = (int)DownloadStateEnum.Downloading;//下载中
                    }
                }
                else if (taskDetailState == (int)DownloadStateEnum.Downloading)
                {
                    taskState = (int)DownloadStateEnum.Downloading;
                }

                entDownloadTask["downloadState"] = taskState;
                entDownloadTask["modifyTime"] = DateTime.Now;
                entDownloadTask["stateChangeTime"] = DateTime.Now;
                // The returned entity replaces the out value, and the shopId and contentType used
                // for the cleanup below are read from it.
                entDownloadTask = entDownloadTask.UpdateByKey();
                if (taskState == (int)DownloadStateEnum.Completed)
                {
                    // Only a fully completed task triggers the sp_item delete flagging.
                    UpdateSpItemDel(entDownloadTask.GetInt("shopId"), entDownloadTask.GetInt("contentType"));
                }
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }

            return taskState;
        }

        /// <summary>
        /// 设置所有下载任务为等待下载
        /// </summary>
        public void SetAllDownloadTaskWaitDownloadById(int shopId)
        {
            SetAllDownloadTaskWaitDownload(shopId.ToString());
        }

        /// <summary>
        /// Puts tasks in Downloading or Queued back to Wait, then puts details in Downloading back
        /// to Wait. Both updates filter on shopId, share one helper, and sit in one try block, so a
        /// failure in the second update leaves the first one in place.
        /// </summary>
        private void SetAllDownloadTaskWaitDownload(string shopIds)
        {
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();

            try
            {
                string whereStr = "downloadState in(" + (int)DownloadStateEnum.Downloading + "," + (int)DownloadStateEnum.Queued + ") and del=0 and shopId in(" + shopIds + ")";
                Entity downloadTask = new Entity("sys_downloadTask", dbhelper);
                downloadTask["downloadState"] = (int)DownloadStateEnum.Wait;
                downloadTask["modifyTime"] = DateTime.Now;
                downloadTask["stateChangeTime"] = DateTime.Now;
                downloadTask.UpdateByWhere(whereStr);

                whereStr = "downloadState=" + (int)DownloadStateEnum.Downloading + " and del=0 and shopId in(" + shopIds + ")";
                Entity downloadTaskDetail = new Entity("sys_downloadTaskDetail", dbhelper);
                downloadTaskDetail["downloadState"] = (int)DownloadStateEnum.Wait;
                downloadTaskDetail["modifyTime"] = DateTime.Now;
                downloadTaskDetail["stateChangeTime"] = DateTime.Now;
                downloadTaskDetail.UpdateByWhere(whereStr);
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }
        }

        /// <summary>
        /// 设置所有下载任务为等待下载
        /// </summary>
        public void SetAllDownloadTaskWaitDownload()
        {
            string shopIds = DbUtil.ConnectValuesWithComma(GetShops(), "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(shopIds))
            {
                shopIds = "0";
            }
            else
            {
                shopIds += ",0";
            }
            SetAllDownloadTaskWaitDownload(shopIds);
        }

        /// <summary>
        /// 设置所有下载任务为停止下载
        /// </summary>
        public void SetAllDownloadTaskStopDownloadByShopId(int shopId)
        {
            SetAllDownloadTaskStopDownload(shopId.ToString());
        }

        /// <summary>
        /// 设置所有下载任务为停止下载
        /// </summary>
        public void SetAllDownloadTaskStopDownload()
        {
            string shopIds = DbUtil.ConnectValuesWithComma(GetShops(), "id", WrapCharType.None, true);
            if (string.IsNullOrEmpty(shopIds))
            {
                shopIds = "0";
            }
            else
            {
                shopIds += ",0";
            }
            SetAllDownloadTaskStopDownload(shopIds);
        }

        /// <summary>
        /// Tasks in Downloading, Queued or Wait become Stopping, while their details in Downloading
        /// or Wait are set to Wait rather than Stopping.
        /// </summary>
        private void SetAllDownloadTaskStopDownload(string shopIds)
        {
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            try
            {
                string whereStr = "downloadState in(" + (int)DownloadStateEnum.Downloading + "," + (int)DownloadStateEnum.Queued + "," + (int)DownloadStateEnum.Wait + ") and del=0 and shopId in(" + shopIds + ")";
                Entity downloadTask = new Entity("sys_downloadTask", dbhelper);
                downloadTask["downloadState"] = (int)DownloadStateEnum.Stopping;
                downloadTask["modifyTime"] = DateTime.Now;
                downloadTask["stateChangeTime"] = DateTime.Now;
                downloadTask.UpdateByWhere(whereStr);

                whereStr = "downloadState in(" + (int)DownloadStateEnum.Downloading + "," + (int)DownloadStateEnum.Wait + ") and del=0 and shopId in(" + shopIds + ")";
                Entity downloadTaskDetail = new Entity("sys_downloadTaskDetail", dbhelper);
                downloadTaskDetail["downloadState"] = (int)DownloadStateEnum.Wait;
                downloadTaskDetail["modifyTime"] = DateTime.Now;
                downloadTaskDetail["stateChangeTime"] = DateTime.Now;
                downloadTaskDetail.UpdateByWhere(whereStr);
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }
        }

        /// <summary>
        /// 保存下载任务的流逝时间
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="elapsedTime"></param>
        public void SaveElapsedTime(int taskId, int elapsedTime)
        {
            try
            {
                Entity downloadTask = new Entity("sys_downloadTask");
                downloadTask["id"] = taskId;
                downloadTask["elapsedTime"] = elapsedTime;
                downloadTask["modifyTime"] = DateTime.Now;
                downloadTask["stateChangeTime"] = DateTime.Now;
                downloadTask.UpdateByKey();
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e);
            }
        }

        /// <summary>
        /// Logs free text for a whole download task; the name is the content name plus the task's
        /// taskName column.
        /// </summary>
        public void SaveSynchInfo(IDownloadTask downloadTask, string synchInfo)
        {
            string taskName = downloadTask.ContentType.GetContentNameByEnum() + "-" + downloadTask.DownloadTaskEntity.GetString("taskName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Download;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + synchInfo;
            synch["shopId"] = downloadTask.ShopId;
            synch["shopName"] = downloadTask.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        /// <summary>
        /// Logs free text for one detail; the name is the content name plus the detail's dataName.
        /// </summary>
        public void SaveSynchInfo(IDownloadTaskDetail downloadTaskDetail, string synchInfo)
        {
            string taskName = downloadTaskDetail.ContentType.GetContentNameByEnum() + "-" + downloadTaskDetail.DownloadTaskDetailEntity.GetString("dataName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Download;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + synchInfo;
            synch["shopId"] = downloadTaskDetail.ShopId;
            synch["shopName"] = downloadTaskDetail.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        /// <summary>
        /// Task-level log whose text comes from GetSynchInfoBySynchState.
        /// </summary>
        public void SaveSynchInfo(IDownloadTask downloadTask, SynchStateEnum synchState)
        {
            string taskName = downloadTask.ContentType.GetContentNameByEnum() + "-" + downloadTask.DownloadTaskEntity.GetString("taskName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Download;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + GetSynchInfoBySynchState(downloadTask, synchState);
            synch["shopId"] = downloadTask.ShopId;
            synch["shopName"] = downloadTask.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        /// <summary>
        /// Detail-level log whose text comes from GetSynchInfoBySynchState.
        /// </summary>
        public void SaveSynchInfo(IDownloadTaskDetail downloadTaskDetail, SynchStateEnum synchState)
        {
            string taskName = downloadTaskDetail.ContentType.GetContentNameByEnum() + "-" + downloadTaskDetail.DownloadTaskDetailEntity.GetString("dataName");
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = (int)SynchTypeEnum.Download;
            synch["taskName"] = taskName;
            synch["synchInfo"] = DateTime.Now + " " + GetSynchInfoBySynchState(downloadTaskDetail, synchState);
            synch["shopId"] = downloadTaskDetail.ShopId;
            synch["shopName"] = downloadTaskDetail.Shop.GetString("name");
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }

        /// <summary>
        /// Builds the log text from the task's parts in a layout chosen by the state. The type
        /// checks run in order, so an object that implements more than one interface takes the
        /// first branch that matches. Only upload tasks supply operateName, so download text in the
        /// operate-name layouts ends in a bare "-". An unknown task type leaves every part empty.
        /// </summary>
        private string GetSynchInfoBySynchState(ITask task, SynchStateEnum synchState)
        {
            string sysName = "";
            string synchStateName = synchState.GetSynchStateNameByEnum();
            string shopName = "";
            string contentTypeName = "";
            string dataName = "";
            string operateName = "";
            if (task is IDownloadTask)
            {
                IDownloadTask downloadTask = task as IDownloadTask;
                sysName = downloadTask.SysName;
                shopName = "(" + downloadTask.Shop.GetString("name") + ")";
                contentTypeName = downloadTask.ContentTypeName;
                dataName = downloadTask.DataName;
            }
            else if (task is IDownloadTaskDetail)
            {
                IDownloadTaskDetail downloadTaskDetail = task as IDownloadTaskDetail;
                sysName = downloadTaskDetail.SysName;
                // Detail rows with no shop name get no empty "()" in the text.
                if (downloadTaskDetail.Shop.GetString("name") == "")
                {
                    shopName = "";
                }
                else
                {
                    shopName = "(" + downloadTaskDetail.Shop.GetString("name") + ")";
                }
                contentTypeName = downloadTaskDetail.ContentTypeName;
                dataName = downloadTaskDetail.DataName;
            }
            else if (task is IUploadTask)
            {
                IUploadTask uploadTask = task as IUploadTask;
                sysName = uploadTask.SysName;
                shopName = "(" + uploadTask.Shop.GetString("name") + ")";
                contentTypeName = uploadTask.ContentTypeName;
                dataName = uploadTask.DataName;
                operateName = uploadTask.UploadTaskEntity.GetString("operateName");
            }

            switch (synchState)
            {
                case SynchStateEnum.StartDownload:
                case SynchStateEnum.EndDownload:
                case SynchStateEnum.StopDownload:
                case SynchStateEnum.DownloadFileException:
                case SynchStateEnum.CreateDetailSucceed:
                case SynchStateEnum.CreateDetailFail:
                    // For example, state name X, system S, shop (A), content C and data D give
                    // "X-S(A)-C-D".
                    return synchStateName + "-" + sysName + shopName + "-" + contentTypeName + "-" + dataName;
                case SynchStateEnum.DownloadSucceed:
                case SynchStateEnum.DownloadFail:
                case SynchStateEnum.Synching:
                case SynchStateEnum.SynchApiReturnInfo:
                case SynchStateEnum.SynchFail:
                case SynchStateEnum.WriteXmlFileBegin:
                case SynchStateEnum.WriteXmlFileSucceed:
                case SynchStateEnum.WriteXmlFileFail:
                    return synchStateName + "-" + sysName + shopName + "-" + contentTypeName + "-" + dataName + "-" + operateName;
                case SynchStateEnum.StartUpload:
                case SynchStateEnum.EndUpload:
                case SynchStateEnum.UploadTimeout:
                case SynchStateEnum.UploadFail:
                case SynchStateEnum.StopUpload:
                    // Upload layouts put the state name last, such as "S(A)-C-D-X".
                    return sysName + shopName + "-" + contentTypeName + "-" + dataName + "-" + synchStateName;
                case SynchStateEnum.Uploading:
                case SynchStateEnum.UploadInfo:
                case SynchStateEnum.SynchSucceed:
                case SynchStateEnum.UploadSucceed:
                    return sysName + shopName + "-" + contentTypeName + "-" + dataName + "-" + operateName + "-" + synchStateName;
                // States not listed produce an empty string, which still gets the time prefix when
                // logged.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Logs a row with no task name, shop id or shop name; the caller chooses the synchType
        /// code.
        /// </summary>
        public void SaveSynchInfo(int synchType, string synchInfo)
        {
            Entity synch = new Entity("sys_synchInfo");
            synch["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            synch["synchType"] = synchType;
            synch["synchInfo"] = DateTime.Now + " " + synchInfo;
            synch["modifyTime"] = DateTime.Now;
            synch.Insert();
        }
        #endregion

        #region SetSynchState

        /// <summary>
        /// Runs only when the download task has a non-empty synchId. For SpItem it sets
        /// sp_item.synchDetail to 0 for the whole shop; for other types it sets synchState to 0 in
        /// the table mapped from the content type.
        /// </summary>
        internal void SetSynchState(int shopId, int taskId, ContentTypeEnum contentType)
        {
            string synchId = DbUtil.GetStringBySql("select synchId from sys_downloadTask where id =  " + taskId);
            if (!string.IsNullOrEmpty(synchId))
            {
                if (ContentTypeEnum.SpItem == contentType)
                {
                    DbUtil.GetObjectBySql("update sp_item set synchDetail = 0 where shopId = " + shopId);
                }
                else
                {
                    DbUtil.GetObjectBySql("update " + GetUpdateTableNameByContentType(contentType) + " set synchState = 0 where shopId = " + shopId);
                }
            }
        }

        /// <summary>
        /// Shop id 0 is skipped. SpItem clears synchDetail and ItemOpen clears synchState in
        /// sp_item; other content types change nothing.
        /// </summary>
        public void UpdateSpItemSynchDate(int shopId, ContentTypeEnum contentType)
        {
            if (shopId != 0)
            {
                if (contentType == ContentTypeEnum.SpItem)
                {
                    string sql = @"update sp_item set synchDetail = 0 where shopId = {0}";
                    DbUtil.GetObjectBySql(sql, shopId);
                }
                else if (contentType == ContentTypeEnum.ItemOpen)
                {
                    string sql = @"update sp_item set synchState = 0 where shopId = {0}";
                    DbUtil.GetObjectBySql(sql, shopId);
                }
            }
        }

        /// <summary>
        /// Takes the raw content type int and compares it with the literals 1 and 22. For a
        /// non-zero shop, it sets del to 1 on sp_item rows whose matching flag is still 0 and whose
        /// state and del are not 2. It is called once a download task completes.
        /// </summary>
        public void UpdateSpItemDel(int shopId, int contentType)
        {
            if (shopId != 0)
            {
                if (1 == contentType)
                {
                    string sql = @"update sp_item set del = 1 where shopId = {0} and synchDetail = 0 and state<>2 and del<>2";
                    DbUtil.GetObjectBySql(sql, shopId);
                }
                else if (22 == contentType)
                {
                    string sql = @"update sp_item set del = 1 where shopId = {0} and synchState = 0 and state<>2 and del<>2";
                    DbUtil.GetObjectBySql(sql, shopId);
                }
            }
        }

        /// <summary>
        /// Acts only when the task exists and has a positive synchId. Completed removes the task
        /// from the shop sync row; SucceedSomeAndFailSome marks that row failed; every other state,
        /// including AllFail, does nothing.
        /// </summary>
        public void UpdateSynchTask(int shopId, int taskId, ContentTypeEnum contentType)
        {
            Entity downloadTask = new Entity("sys_downloadTask").FindByKey(taskId);
            if (downloadTask == null)
            {
                return;
            }

            int shopSynchId = downloadTask.GetInt("synchId");
            if (shopSynchId <= 0)
            {
                return;
            }

            int taskState = downloadTask.GetInt("downloadState");
            switch (taskState)
            {
                case (int)DownloadStateEnum.Completed:
                    RemoveSynchTaskId(shopId, taskId, shopSynchId, contentType);
                    break;
                case (int)DownloadStateEnum.SucceedSomeAndFailSome:
                    SetSynchFail(shopId, taskId, shopSynchId, contentType);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Removes taskId from the comma list in sys_shopSynch.downloadTaskIds. When the list ends
        /// up empty, it stamps lastSynchTime and sets the state from the values returned by the
        /// queries below: EndDownload if they sum to zero, DownloadFail otherwise. If the list was
        /// empty to begin with, nothing is saved.
        /// </summary>
        private void RemoveSynchTaskId(int shopId, int taskId, int shopSynchId, ContentTypeEnum contentType)
        {
            Entity shopSynch = new Entity("sys_shopSynch").FindByKey(shopSynchId);
            if (shopSynch == null)
            {
                return;
            }

            string downloadTaskIds = shopSynch.GetString("downloadTaskIds");
            string remark = shopSynch.GetString("remark");
            if (!string.IsNullOrEmpty(downloadTaskIds))
            {
                string  newDownloadTaskIds= string.Empty;
                string[] arryDownloadTaskId = downloadTaskIds.Split(',');
                for (int i = 0; i < arryDownloadTaskId.Length; i++)
                {
                    // Entries are compared as exact text, so "12,15,12" with task 12 becomes "15",
                    // but an entry with spaces such as " 12" is kept.
                    if (arryDownloadTaskId[i] != taskId.ToString())
                    {
                        newDownloadTaskIds += arryDownloadTaskId[i] + ",";
                    }
                }
                // Removes the comma left after the last kept entry.
                newDownloadTaskIds = newDownloadTaskIds.TrimEnd(',');

                shopSynch["downloadTaskIds"] = newDownloadTaskIds;
                if (string.IsNullOrEmpty(newDownloadTaskIds))
                {
                    shopSynch["lastSynchTime"] = DateTime.Now;

                    int itemCount = 0;

                    // A remark of "1" adds up results from the sort, ship and sp_item tables; any
                    // other remark checks only the table for this content type.
                    if (remark == "1")
                    {
                        itemCount += DbUtil.GetIntBySql("select * from sys_shopsort where shopId = " + shopId + " and synchState = 0");
                        itemCount += DbUtil.GetIntBySql("select * from sys_shopShip where shopId = " + shopId + " and synchState = 0");
                        itemCount += DbUtil.GetIntBySql("select * from sp_item where shopId = " + shopId + " and synchDetail = 0 and del = 0 and state <>" + (int)Renrafen.CommonUtil.SpItemStateEnum.Deleted);
                    }
                    else
                    {
                        string tableName = GetUpdateTableNameByContentType(contentType);
                        if (tableName == "sp_item")
                        {
                            itemCount = DbUtil.GetIntBySql("select * from sp_item where shopId = " + shopId + " and synchState = 0 and del = 0 and state <>" + (int)Renrafen.CommonUtil.SpItemStateEnum.Deleted);
                        }
                        else
                        {
                            itemCount = DbUtil.GetIntBySql("select * from " + tableName + " where shopId = " + shopId + " and synchState = 0");
                        }
                    }

                    // Zero means none of the queries found outstanding rows, so the shop sync is
                    // marked EndDownload.
                    if (itemCount == 0)
                    {
                        shopSynch["state"] = (int)SynchStateEnum.EndDownload;
                    }
                    else
                    {
                        shopSynch["state"] = (int)SynchStateEnum.DownloadFail;
                    }
                }
                shopSynch["modifyTime"] = DateTime.Now;
                shopSynch.UpdateByKey();
            }
        }

        /// <summary>
        /// Sets the shop sync row to DownloadFail and leaves downloadTaskIds as it is, so the task
        /// id stays in the list.
        /// </summary>
        private void SetSynchFail(int shopId, int taskId, int shopSynchId, ContentTypeEnum contentTypeEnum)
        {
            Entity shopSynch = new Entity("sys_shopSynch").FindByKey(shopSynchId);
            if (shopSynch == null)
            {
                return;
            }

            shopSynch["state"] = (int)SynchStateEnum.DownloadFail;
            shopSynch["modifyTime"] = DateTime.Now;
            shopSynch.UpdateByKey();
        }

        /// <summary>
        /// Maps Sort, Ship, DeliveryAddress, and ItemOpen or SpItem to their tables; any other
        /// content type gives an empty string.
        /// </summary>
        private string GetUpdateTableNameByContentType(ContentTypeEnum contentType)
        {
            string tableName = string.Empty;
            if (ContentTypeEnum.Sort == contentType)
            {
                tableName = "sys_shopsort";
            }
            else if (ContentTypeEnum.Ship == contentType)
            {
                tableName = "sys_shopShip";
            }
            else if (ContentTypeEnum.DeliveryAddress == contentType)
            {
                tableName = "bill_deliveryAddress";
            }
            else if (ContentTypeEnum.ItemOpen == contentType || ContentTypeEnum.SpItem == contentType)
            {
                tableName = "sp_item";
            }

            return tableName;
        }
        #endregion
    }
}
