/*
 * Reads and changes the upload tasks that belong to the logged-in user, stored in
 * sys_uploadTaskDetail and, for ObdeVio shops, in the per-item table sys_uploadTaskDetailList. The
 * three query methods limit rows to the user's name and the ids of the user's non-deleted shops,
 * and return an empty table without querying when the user has no shop. They then add optional
 * filters for task ids, shop and content type, each passed through ToIdList before it goes into
 * the SQL text. The two StateXxx variants keep only rows whose stateChangeTime falls in the last
 * three seconds. BeginTask, StopTask and DeleteTask change task state; DeleteTask also undoes the
 * pending product or order operations tied to the task, inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DataUtil;
using NetShop.Client.DTO;
using NetShopEngine;
using System.Data;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
namespace NetShop.Client.Service
{

    /// <summary>
    /// 上传任务列表
    /// </summary>
    public class UploadTaskListService : ProductBase
    {
        /// <summary>
        /// 根据指定商品上传任务信息查询商品上传任务
        /// </summary>
        /// <param name="uploadTaskListDTO"></param>
        /// <returns></returns>
        public System.Data.DataTable GetUploadTaskByUploadTaskListDTO(UploadTaskListDTO uploadTaskListDTO)
        {
            // The user's non-deleted shops; their ids restrict every row the query can return.
            IList<Entity> dt_shop = new Entity("sys_shop").FindByWhere("isDelete=0 and renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName.Trim());
            // Joins the id column of those shops with commas using the InvertedComma wrapping,
            // giving the text placed inside "in(...)" below.
            string shopId = DbUtil.ConnectValuesWithComma(dt_shop, "id", WrapCharType.InvertedComma, true);
            // A user with no shops would produce "in()", so an empty, column-less table is
            // returned instead and no query is run.
            if (string.IsNullOrEmpty(shopId))
            {
                return new System.Data.DataTable();
            }
            // The user name has each single quote doubled so it stays inside its SQL string
            // literal; sysId from sys_shop comes back with each task row.
            string sqloper = "select task.*,shop.sysId from sys_uploadTaskDetail task inner join sys_shop shop on task.shopid=shop.id " +
                " where task.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and task.shopId in(" + shopId + ")";
            if (!string.IsNullOrEmpty(uploadTaskListDTO.TaskIds))
            {
                // TaskIds can hold several comma-separated ids, so it is used with "in (...)";
                // ToIdList rejects any part that is not an integer.
                sqloper = sqloper + " and task.id in (" + ToIdList(uploadTaskListDTO.TaskIds) + ")";
            }
            // A ShopId of "0" means every shop, so no shop filter is added.
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ShopId) && uploadTaskListDTO.ShopId != "0")
            {
                // ShopId is used with "=", so it should hold one id; with several ids ToIdList
                // would return "1,2" and make invalid SQL.
                sqloper = sqloper + " and task.shopId=" + ToIdList(uploadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ContentType))
            {
                sqloper = sqloper + " and task.contentType=" + ToIdList(uploadTaskListDTO.ContentType);
            }

            // Only the All and UploadCompleted cases append an order by; the other two cases leave
            // the row order to the database.
            switch (uploadTaskListDTO.UploadState)
            {
                case NodeUploadStateEnum.All:
                    sqloper += " order by task.modifyTime desc";
                    break;
                case NodeUploadStateEnum.Uploading:
                    // Uploading means every state except UploadCompleted and UploadFailer, so
                    // waiting, loading and stopped tasks all count.
                    sqloper += " and task.uploadState<>" + (int)UploadStateEnum.UploadCompleted + " and task.uploadState<>" + (int)UploadStateEnum.UploadFailer + "";
                    break;
                case NodeUploadStateEnum.UploadCompleted:
                    sqloper += " and task.uploadState=" + (int)UploadStateEnum.UploadCompleted + " order by task.modifyTime desc";
                    break;
                case NodeUploadStateEnum.UploadFailer:
                    sqloper = sqloper + " and task.uploadState=" + (int)UploadStateEnum.UploadFailer + "";
                    break;
            }
            return new EntityCustom().FindDtBySql(sqloper);
        }
        /// <summary>
        /// 根据指定商品上传任务信息查询商品上传任务
        /// </summary>
        /// <param name="uploadTaskListDTO"></param>
        /// <returns></returns>
        public System.Data.DataTable GetUploadTaskStateUpdateDTO(UploadTaskListDTO uploadTaskListDTO)
        {
            // The window ends at the current time and starts three seconds earlier, so repeated
            // calls about every three seconds pick up tasks whose state changed since the previous
            // call.
            DateTime dt1 = DateTime.Now;
            DateTime dtm = dt1.AddSeconds(-3);
            DateTime dt = DateTime.Now;
            IList<Entity> dt_shop = new Entity("sys_shop").FindByWhere("isDelete=0 and renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName.Trim());
            string shopId = DbUtil.ConnectValuesWithComma(dt_shop, "id", WrapCharType.InvertedComma, true);
            if (string.IsNullOrEmpty(shopId))
            {
                return new System.Data.DataTable();
            }
            // Both bounds are strict and formatted to whole seconds; at 12:00:05.7 the filter is
            // stateChangeTime > '12:00:02' and < '12:00:05', so changes stamped exactly 12:00:05
            // fall into the next window.
            string sqloper = "select task.*,shop.sysId from sys_uploadTaskDetail task inner join sys_shop shop on task.shopid=shop.id " +
                " where task.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and task.shopId in(" + shopId + ") and task.stateChangeTime > '" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "' and task.stateChangeTime < '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // Like the main query, a ShopId of "0" means no shop filter.
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ShopId) && uploadTaskListDTO.ShopId != "0")
            {
                sqloper = sqloper + " and task.shopId=" + ToIdList(uploadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ContentType))
            {
                sqloper = sqloper + " and task.contentType=" + ToIdList(uploadTaskListDTO.ContentType);
            }

            switch (uploadTaskListDTO.UploadState)
            {
                case NodeUploadStateEnum.All:
                    // All adds no state condition; the appended space has no effect on the query.
                    sqloper += " ";
                    break;
                case NodeUploadStateEnum.Uploading:
                    // Unlike the main list query, this Uploading case keeps failed tasks, since
                    // only UploadCompleted is excluded.
                    sqloper += " and task.uploadState<>" + (int)UploadStateEnum.UploadCompleted;
                    break;
                case NodeUploadStateEnum.UploadCompleted:
                    sqloper += " and task.uploadState=" + (int)UploadStateEnum.UploadCompleted + " order by task.modifyTime desc";
                    break;
                case NodeUploadStateEnum.UploadFailer:
                    sqloper = sqloper + " and task.uploadState=" + (int)UploadStateEnum.UploadFailer + "";
                    break;
            }

            return new EntityCustom().FindDtBySql(sqloper);
        }
        /// <summary>
        /// 根据指定商品上传任务信息查询商品上传任务 只取取了已经完成和出错的任务的信息
        /// </summary>
        /// <param name="uploadTaskListDTO"></param>
        /// <returns></returns>
        public System.Data.DataTable GetUploadTaskStateDelDTO(UploadTaskListDTO uploadTaskListDTO)
        {
            // Same three-second window on stateChangeTime as GetUploadTaskStateUpdateDTO.
            DateTime dt1 = DateTime.Now;
            DateTime dtm = dt1.AddSeconds(-3);
            DateTime dt = DateTime.Now;
            IList<Entity> dt_shop = new Entity("sys_shop").FindByWhere("isDelete=0 and renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName.Trim());
            string shopId = DbUtil.ConnectValuesWithComma(dt_shop, "id", WrapCharType.InvertedComma, true);
            if (string.IsNullOrEmpty(shopId))
            {
                return new System.Data.DataTable();
            }
            string sqloper = "select task.*,shop.sysId from sys_uploadTaskDetail task inner join sys_shop shop on task.shopId=shop.id " +
                "where task.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and task.shopId in(" + shopId + ") and task.stateChangeTime > '" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "' and task.stateChangeTime < '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ShopId))
            {
                sqloper = sqloper + " and task.shopId=" + ToIdList(uploadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ContentType))
            {
                sqloper = sqloper + " and task.contentType=" + ToIdList(uploadTaskListDTO.ContentType);
            }

            switch (uploadTaskListDTO.UploadState)
            {
                case NodeUploadStateEnum.All:
                    sqloper += " ";
                    break;
                case NodeUploadStateEnum.Uploading:
                    sqloper += " and (task.uploadState=" + (int)UploadStateEnum.UploadCompleted + " or task.uploadState=" + (int)UploadStateEnum.UploadFailer + ")";
                    break;
                case NodeUploadStateEnum.UploadCompleted:
                    sqloper += " and task.uploadState<>" + (int)UploadStateEnum.UploadCompleted + " order by task.modifyTime desc";
                    break;
                case NodeUploadStateEnum.UploadFailer:
                    sqloper = sqloper + " and task.uploadState<>" + (int)UploadStateEnum.UploadFailer;
                    break;
            }

            return new EntityCustom().FindDtBySql(sqloper);
        }



        /// <summary>
        /// 开始该任务
        /// </summary>
        /// <param name="taskId"></param>
        public void BeginTask(int taskId)
        {
            // Loads the task row; its shopId selects how the restart is carried out.
            Entity entity = new Entity(@"sys_uploadTaskDetail").FindByKey(taskId);
            int shopId = entity.GetInt("shopId");
            // The shop's sysId is its shop type, compared with ShopTypeEnum below.
            int shopType = DbUtil.GetIntBySql("select sysId from sys_shop where id={0}", shopId);
            if (shopType == (int)ShopTypeEnum.ObdeVio)
            {
                // One helper is shared by the task entity and the detail list entity so both
                // updates run in the same transaction.
                IDbHelper helper = DataUtil.DbHelperFactory.GetDbHelper();
                entity.DbHelper = helper;
                Entity entity1 = new Entity("sys_uploadTaskDetailList", helper);
                int status = 0;
                // A failed task restarts from WaitUpload with all five feedSubmissionId fields
                // reset to 0, so no earlier submission is followed up.
                if (entity.GetInt("uploadState") == (int)UploadStateEnum.UploadFailer)
                {
                    status = (int)UploadStateEnum.WaitUpload;
                    entity["feedSubmissionId"] =
                        entity["feedSubmissionId2"] =
                        entity["feedSubmissionId3"] =
                        entity["feedSubmissionId4"] =
                        entity["feedSubmissionId5"] = 0;

                }
                else if (entity.GetInt("feedSubmissionId") != 0
                    || entity.GetInt("feedSubmissionId2") != 0
                    || entity.GetInt("feedSubmissionId3") != 0
                    || entity.GetInt("feedSubmissionId4") != 0
                    || entity.GetInt("feedSubmissionId5") != 0)
                {
                    status = (int)UploadStateEnum.Loading;
                }
                else
                {
                    status = (int)UploadStateEnum.WaitUpload;
                }
                try
                {
                    helper.BeginTransaction();
                    // The task row and its detail list rows get the same status.
                    entity["uploadState"] = status;
                    entity["modifyTime"] = DateTime.Now;
                    entity.UpdateByKey();
                    entity1["uploadState"] = status;
                    entity1["uploadFailMsg"] = DBNull.Value;
                    entity1["modifyTime"] = DateTime.Now;
                    // Only detail rows of this task that are not yet UploadCompleted are reset,
                    // and their failure message is cleared; finished items keep their state.
                    entity1.UpdateByWhere("uploadState<>{0} and uploadTaskId={1}", (int)UploadStateEnum.UploadCompleted, taskId);
                    helper.Commit();
                }
                catch (Exception ex)
                {
                    // Either both updates are kept or neither; the error is logged and thrown
                    // again to the caller.
                    helper.Rollback();
                    ExceptionLog.WriteLog(ex);
                    throw ex;
                }
            }
            else
            {
                // Other shop types have no detail list rows, so only the task row is set back to
                // WaitUpload and its failure message cleared, without a transaction.
                entity["uploadState"] = (int)UploadStateEnum.WaitUpload;
                entity["uploadFailMsg"] = DBNull.Value;
                entity["modifyTime"] = DateTime.Now;
                entity.UpdateByKey();
            }
        }
        /// <summary>
        /// 停止任务
        /// </summary>
        /// <param name="taskId"></param>
        public void StopTask(int taskId)
        {
            // Nothing is loaded first; UpdateByKey writes only uploadState and modifyTime to the
            // row with this key.
            Entity entity = new Entity(@"sys_uploadTaskDetail");
            entity["uploadState"] = (int)UploadStateEnum.Stop;
            entity["modifyTime"] = DateTime.Now;
            entity.UpdateByKey(taskId);
        }
        /// <summary>
        /// 删除商品上传任务
        /// </summary>
        /// <param name="row"></param>
        /// <param name="shopDictionary"></param>
        public void DeleteTask(DataRow row, Dictionary<int, int> shopDictionary)
        {
            // The task row, its detail rows and any undone operations are all deleted within this
            // one transaction.
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                // row comes from a task list query, so it carries id, operateId, uploadEntityId,
                // dataOperateCode and contentType.
                Entity entity = new Entity(@"sys_uploadTaskDetail", helper).FindByKey(row["id"]);
                // An id that is no longer present does nothing; the transaction is still
                // committed.
                if (entity != null)
                {
                    int shopType = 0;
                    // shopDictionary maps shop id to shop type; a shop missing from it leaves
                    // shopType at 0.
                    if (shopDictionary.ContainsKey(entity.GetInt("shopId")))
                    {
                        shopType = shopDictionary[entity.GetInt("shopId")];
                    }
                    if (shopType == (int)ShopTypeEnum.RENRAFEN
                        || shopType == (int)ShopTypeEnum.ShanDian
                        || shopType == (int)ShopTypeEnum.FenXiao||
                        shopType== (int)ShopTypeEnum.Taobao)
                    {
                        // The state is read before the row is deleted, since it decides whether
                        // the linked operation must be undone.
                        UploadStateEnum uploadState = OperateUtil.UploadStateGetter.GetUploadState(entity.GetInt("uploadState"));
                        entity.DeleteByKey(row["id"]);
                        int operationId = DataConvert.ToInt(row["operateId"]);
                        int productId = DataConvert.ToInt(row["uploadEntityId"]);
                        string dataOpeTypeString = DataConvert.ToString(row["dataOperateCode"]);
                        DataOpeType dataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode(dataOpeTypeString);
                        // A completed task's operations were already uploaded, so they are left in
                        // place; only pending ones are undone.
                        if (uploadState != UploadStateEnum.UploadCompleted)
                        {
                            UploadTaskService pb = new UploadTaskService();
                            switch (ContentTypeGetter.GetContentType(row["contentType"]))
                            {
                                case ContentTypeEnum.ProductContent:
                                    // For product content the item operation is removed through
                                    // DelItemOperation, except when the task failed.
                                    if (uploadState != UploadStateEnum.UploadFailer)
                                    {
                                        DelItemOperation(helper, productId, dataOpeType);
                                    }
                                    break;
                                case ContentTypeEnum.OrderContent:
                                    // For order content the order operation is removed whatever
                                    // the pending state is.
                                    pb.DeleteOrder(helper, productId, operationId,
                                        dataOpeType);
                                    break;
                            }
                        }
                    }
                    else if (shopType == (int)ShopTypeEnum.ObdeVio)
                    {
                        UploadStateEnum uploadState = OperateUtil.UploadStateGetter.GetUploadState(entity.GetInt("uploadState"));
                        int uploadId = entity.GetInt("id");
                        IList<Entity> dt = new List<Entity>();
                        // This lookup is built with the transaction helper.
                        dt = new Entity("sys_uploadTaskDetailList", helper).FindByWhere("uploadTaskId={0}", uploadId);
                        // Detail rows are only worked through when at least one exists and the
                        // task as a whole is not UploadCompleted.
                        if (dt.Count > 0 && uploadState != UploadStateEnum.UploadCompleted)
                        {
                            UploadTaskService pb = new UploadTaskService();
                            foreach (Entity itemx in dt)
                            {
                                itemx.DeleteByKey();
                                // Each detail row has its own state, operation id and target id,
                                // so every item is undone by the same rules as a single task but
                                // using its own values.
                                UploadStateEnum uploadStatex = OperateUtil.UploadStateGetter.GetUploadState(itemx.GetInt("uploadState"));
                                int operationIdx = itemx.GetInt("operateId");
                                int productIdx = itemx.GetInt("targetId");
                                string dataOpeTypeStringx = itemx.GetString("dataOperateCode");
                                DataOpeType dataOpeTypex = DataOpeTypeGetter.GetDataOpeTypeByCode(dataOpeTypeStringx);

                                switch (ContentTypeGetter.GetContentType(itemx.GetString("contentType")))
                                {
                                    case ContentTypeEnum.ProductContent:
                                        if (uploadStatex != UploadStateEnum.UploadFailer)
                                        {
                                            DelItemOperation(helper, productIdx, dataOpeTypex); 
                                        }
                                        break;
                                    case ContentTypeEnum.OrderContent:
                                        pb.DeleteOrder(helper, productIdx, operationIdx, dataOpeTypex);
                                        break;
                                }
                            }
                        }

                        // The task row is deleted whether or not detail rows were processed.
                        entity.DeleteByKey(row["id"]);

                    }
                }
                // Reached also when the task id is no longer present, which deletes nothing.
                helper.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes every delete made above, then the error is logged and thrown
                // again.
                helper.Rollback();
                ExceptionLog.WriteLog(ex, "删除任务时出现异常");
                throw ex;
            }
        }
        /// <summary>
        /// 获取指定DTO所标识任务数量
        /// </summary>
        /// <param name="uploadTaskListDTO"></param>
        /// <returns></returns>
        public int GetCountByUploadTaskListDTO(UploadTaskListDTO uploadTaskListDTO)
        {
            // Counts tasks by the user name only, not limited to the user's current shops as the
            // list queries are.
            string sql = @"select count(*) from sys_uploadTaskDetail where renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'";
            switch (uploadTaskListDTO.UploadState)
            {
                case NodeUploadStateEnum.All:
                    sql += " ";
                    break;
                case NodeUploadStateEnum.Uploading:
                    // Uploading here counts all tasks not yet completed, failed ones included.
                    sql += " and uploadState<>" + (int)UploadStateEnum.UploadCompleted;
                    break;
                case NodeUploadStateEnum.UploadCompleted:
                    sql += " and uploadState=" + (int)UploadStateEnum.UploadCompleted;
                    break;
                case NodeUploadStateEnum.UploadFailer:
                    sql += " and uploadState=" + (int)UploadStateEnum.UploadFailer;
                    break;
            }
            // A ShopId of "0" is not skipped here, so it adds the condition shopId=0.
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ShopId))
            {
                sql = sql + " and shopId=" + ToIdList(uploadTaskListDTO.ShopId);
            }
            if (!string.IsNullOrEmpty(uploadTaskListDTO.ContentType))
            {
                sql = sql + " and contentType=" + ToIdList(uploadTaskListDTO.ContentType);
            }
            return DbUtil.GetIntBySql(sql);
        }
        /// <summary>
        /// Makes a comma-separated id list safe to place in SQL: each part is trimmed of spaces and
        /// single quotes, parsed as a long and written back in invariant form, so "'12', 7" becomes
        /// "12,7". A part that is empty or not an integer, as in "1,,2", throws FormatException,
        /// and a value outside the long range throws OverflowException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = long.Parse(parts[i].Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }
        /// <summary>
        /// 获取上传下载信息
        /// </summary>
        /// <returns></returns>
        public string GetUploadMsg()
        {
            // Reads the id and synchInfo columns of sync rows of type 0 or 2, newest id first,
            // passing 1 and 30 to FindByWhere.
            IList<Entity> dt_synchMsg = new Entity(@"sys_synchInfo").FindByWhere("synchType =0 or synchType=2 order by id desc", new string[] { "id", "synchInfo" }, 1, 30);
            //清除所有同步信息
            string sql1 = "delete from sys_synchInfo ";
            // Deletes every sys_synchInfo row, of any type, after the read, so each message is
            // returned only once.
            DbUtil.GetObjectBySql(sql1);
            string strTran = "";
            // Walking the list from its end reverses the newest-first order: rows with ids 9, 8, 7
            // give the text of 7, then 8, then 9.
            for (int i = dt_synchMsg.Count - 1; i >= 0; i--)
            {
                if (strTran == "")
                {
                    strTran = dt_synchMsg[i].GetString("synchInfo");
                }
                else
                {
                    // Messages are separated by a blank line; the first one has no separator in
                    // front.
                    strTran = strTran + System.Environment.NewLine + System.Environment.NewLine + dt_synchMsg[i].GetString("synchInfo");
                }
            }
            // Empty string when there were no messages.
            return strTran;
        }
        /// <summary>
        /// Counts the operations of one shop that are still waiting to be uploaded, meaning an
        /// isUpload value of 0 or below, over four kinds of records.
        /// </summary>
        public int GetUploadCount(int shopId)
        {
            // Item list operations that belong to items of this shop.
            string strSql = @"select count(l.id) as count from sp_item p
                            inner join sp_listOperation l on p.id=l.itemId where  p.shopId=" + shopId + " and l.isupload<=0";
            // Each query names its result column count, and the value is read by that name.
            int count = DbUtil.GetIntBySql(strSql, "count");

            // Send-goods operations linked to orders of this shop through bill_sendGoodsRelOrder;
            // the upload flag is read from the link row.
            strSql = @"select count(o.id) as count from bill_Order o,
                              bill_sendGoodsOperation s, bill_sendGoodsRelOrder r where r.bill_sendGoodsOperation_id 
                              = s.id and r.bill_order_id = o.id and o.shopId = " + shopId + @" and r.isUpload <= 0";
            count += DbUtil.GetIntBySql(strSql, "count");

            // Remark operations on orders of this shop.
            strSql = @"select count(o.id) as count  from bill_order o,
                              bill_remarkOperation ro where o.id=ro.bill_order_id and o.shopId=" + shopId + " and ro.isUpload<=0";
            count += DbUtil.GetIntBySql(strSql, "count");

            // Appraisals on orders of this shop; the returned number is the sum of all four
            // counts.
            strSql = @"select count(o.id) as count  from bill_order o,bill_appraise c 
                              where o.id=c.bill_order_id and o.shopId=" + shopId + " and c.isUpload<=0";
            count += DbUtil.GetIntBySql(strSql, "count");
            return count;
        }

    }
}
