/*
 * Manages per-shop synchronisation plans kept in sys_shopSynch and the sys_downloadTask rows that
 * carry them out. Opening a plan inserts one or more download tasks inside a transaction, stores
 * their ids in the plan and sets state 2, while closing deletes those tasks and resets state 1
 * unless the plan has already finished or is waiting for confirmation. Rows still flagged
 * synchState 0 are gathered into a display table for the user, and the ids chosen are removed by
 * DeleteExpiredData. DeleteExpiredData soft-deletes items, hard-deletes other data, and for custom
 * sorts also strips the sort from item and template records. Plans waiting in state 4 move to a
 * finished state either through SetSynchDeleteOK or, once their checks come back zero, through
 * UpdateSynchState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using NetShop.OperateUtil;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Holds no fields; each method opens its own DbUtil or IDbHelper access, so calls share state
    /// only through the database.
    /// </summary>
    public class SynchDataService : BaseService
    {
        /// <summary>
        /// 根据店铺Id和状态获取同步规划，如shopId等于0则查询当前登陆用户的所有店铺,state等于0，则查询所有同步状态
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="state">同步状态</param>
        /// <returns></returns>
        public DataTable GetShopSynchDataByShopId(int shopId, int state)
        {
            // Single quotes in the login name are doubled so the name stays inside the quoted SQL
            // literal it is formatted into; a null name becomes an empty string and then matches
            // only shops whose owner name is empty.
            string userName = (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''");
            // Every branch joins sys_shop and filters on the owner name, so even a specific shopId
            // returns nothing unless that shop belongs to the logged-in user; only sys_shopSynch
            // columns (s.*) come back.
            if (shopId == 0)
            {
                if (state == 0)
                {
                    return DbUtil.FindDtBySql(string.Format(@"select s.* from sys_shopSynch s inner join sys_shop p on p.id = s.shopId where p.renrafenUserName = '{0}'", userName));
                }
                else
                {
                    return DbUtil.FindDtBySql(string.Format(@"select s.* from sys_shopSynch s inner join sys_shop p on p.id = s.shopId where p.renrafenUserName = '{0}' and s.state={1}", userName, state));
                }
            }
            else
            {
                if (state == 0)
                {
                    return DbUtil.FindDtBySql(string.Format(@"select s.* from sys_shopSynch s inner join sys_shop p on p.id = s.shopId where s.shopId = {0} and p.renrafenUserName = '{1}'", shopId, userName));
                }
                else
                {
                    return DbUtil.FindDtBySql(string.Format(@"select s.* from sys_shopSynch s inner join sys_shop p on p.id = s.shopId where s.shopId = {0} and p.renrafenUserName = '{1}' and s.state={2}", shopId, userName, state));
                }
            }
        }

        /// <summary>
        /// 获取同步确认删除的数据
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="contentType">表示待确认的内容类型：1表示所有，其他的参看ContentTypeEnum</param>
        /// <returns></returns>
        public DataTable GetSynchDeleteData(int shopId, int contentType)
        {
            // The result always has these five columns; a content type that no branch matches
            // returns the table empty rather than null.
            DataTable dtDelete = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "Id";
            dc.DataType = Type.GetType("System.Int32");
            dtDelete.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "ShopId";
            dc.DataType = Type.GetType("System.Int32");
            dtDelete.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "ContentType";
            dc.DataType = Type.GetType("System.Int32");
            dtDelete.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "ContentTypeName";
            dc.DataType = Type.GetType("System.String");
            dtDelete.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Content";
            dc.DataType = Type.GetType("System.String");
            dtDelete.Columns.Add(dc);
            // Each single type reads from the table GetUpdateTableNameByContentType maps it to and
            // copies the named column into Content; for example, ShopShip lists sys_shopShip.name.
            if (contentType == (int)ContentTypeEnum.ShopSort)
            {
               AddDeleteData(dtDelete, shopId, contentType, "sortName");
            }
            else if (contentType == (int)ContentTypeEnum.ShopShip)
            {
                AddDeleteData(dtDelete, shopId, contentType, "name");
            }
            else if (contentType == (int)ContentTypeEnum.TbMatchDeliveryAddress)
            {
                AddDeleteData(dtDelete, shopId, contentType, "streetAddress");
            }
            else if (contentType == (int)ContentTypeEnum.SyncItemStateByNetNew)
            {
                AddDeleteData(dtDelete, shopId, contentType, "name");
            }
            else if (contentType == 1)
            {
                // For 1, the sort and shipping lists are followed by a third call that passes 1
                // itself, which AddDeleteData resolves through the table lookup; 1 is tested only
                // after the enum cases, so an enum member equal to 1 would take its own branch
                // first.
                AddDeleteData(dtDelete, shopId, (int)ContentTypeEnum.ShopSort, "sortName");
                AddDeleteData(dtDelete, shopId, (int)ContentTypeEnum.ShopShip, "name");
                AddDeleteData(dtDelete, shopId, contentType, "name");
            }
            return dtDelete;
        }

        /// <summary>
        /// Appends one row to dtDelete for each record found for the content type, with Field
        /// naming the source column shown as Content. The sp_item query for contentType 1 runs only
        /// when GetUpdateTableNameByContentType maps 1 to sp_item; any other type uses the generic
        /// synchState query on its mapped table.
        /// </summary>
        private void AddDeleteData(DataTable dtDelete, int shopId, int contentType, string Field)
        {
            string tableName = GetUpdateTableNameByContentType(contentType);
            DataTable dtDeleteData = null;
            // Item queries leave out rows with del = 1 and rows in the Deleted state, so items
            // already soft-deleted are not offered again; the all-items case tests synchDetail
            // rather than synchState.
            if (tableName == "sp_item" && contentType == 1)
            {
                dtDeleteData = DbUtil.FindDtBySql("select * from sp_item where shopId = " + shopId + " and synchDetail=0 and del = 0 and state <>" + (int)SpItemStateEnum.Deleted);
            }
            else if (tableName == "sp_item" && contentType == (int)ContentTypeEnum.SyncItemStateByNetNew)
            {
                dtDeleteData = DbUtil.FindDtBySql("select * from sp_item where shopId = " + shopId + " and synchState=0 and del = 0 and state <>" + (int)SpItemStateEnum.Deleted);
            }
            else
            {
                dtDeleteData = DbUtil.FindDtBySql("select * from " + tableName + " where shopId = " + shopId + " and synchState=0");
            }
            // A null result adds nothing and leaves dtDelete as it was.
            if (dtDeleteData != null)
            {
                DataRow newrow;
                foreach (DataRow dr in dtDeleteData.Rows)
                {
                    newrow = dtDelete.NewRow();
                    // Id is the key of the source row in its own table, not the id of the sync
                    // plan.
                    newrow["Id"] = dr["id"];
                    newrow["ShopId"] = shopId;
                    newrow["ContentType"] = contentType;
                    // The task name without brackets serves as the label, e.g. "(同步)运费模板" becomes
                    // "同步运费模板"; contentType 1 gives "同步商品详情".
                    newrow["ContentTypeName"] = GetDownloadTaskNameByContentType(contentType).Replace("(", "").Replace(")", "");
                    newrow["Content"] = dr[Field];
                    dtDelete.Rows.Add(newrow);
                }
            }
        }


        /// <summary>
        /// 将同步的状态从数字转换为实际内容
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public string GetSynchStateName(int state)
        {
            // Codes 1 to 5 follow the lifecycle used in this class: OpenSynchDownload writes 2,
            // CloseSynchDownload resets to 1, and UpdateSynchState moves 4 to 3; any other code
            // yields an empty string.
            string stateName = string.Empty;
            switch (state)
            {
                case 1:
                    stateName = "未同步";
                    break;
                case 2:
                    stateName = "正在同步";
                    break;
                case 3:
                    stateName = "同步完成";
                    break;
                case 4:
                    stateName = "同步完成，需要删除确认";
                    break;
                case 5:
                    stateName = "同步失败";
                    break;
            }
            return stateName;
        }

        /// <summary>
        /// 开启某个店铺的数据同步
        /// </summary>
        /// <param name="shop">店铺</param>
        /// <param name="contentType">待同步的内容类型,1表示所有，其他的可参看ContentTypeEnum</param>
        /// <param name="dataId">同步表的Id</param>
        /// <returns></returns>
        public string OpenSynchDownload(Entity shop, int contentType, int dataId)
        {
            // An empty return means success; on failure the returned text carries the exception
            // message.
            string returnInfo = string.Empty;
            // The task inserts and the plan update share this helper's transaction, so a failure
            // part-way through rolls back every task inserted so far and the plan keeps its
            // previous state.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                dbHelper.BeginTransaction();//开启事务
                string downloadTaskIds = string.Empty;
                // The entity is filled once with the shared fields and inserted once per task;
                // only taskName, contentType and priority change between inserts, and the id
                // returned by each Insert is collected.
                Entity ent = new Entity("sys_downloadTask", dbHelper);
                ent["shopId"] = shop.GetInt("id");
                ent["shopName"] = shop.GetString("name");
                ent["detailCreated"] = 0;
                ent["downloadState"] = 0;
                ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["del"] = 0;
                ent["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
                ent["sysId"] = shop.GetInt("sysId");
                ent["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["synchId"] = dataId;

                // A single type yields one Medium-priority task, while 1 yields three tasks: sorts
                // and shipping templates at Medium and item details at High.
                if (1 != contentType)//非同步所有
                {
                    ent["taskName"] = GetDownloadTaskNameByContentType(contentType);
                    ent["contentType"] = contentType;
                    ent["priority"] = (int)DownloadTaskPriorityEnum.Medium;
                    downloadTaskIds = ent.Insert().GetString("id");
                }
                else//同步所有
                {
                    ent["taskName"] = "(同步)自定义分类";
                    ent["contentType"] = ContentTypeEnum.ShopSort;
                    ent["priority"] = (int)DownloadTaskPriorityEnum.Medium;
                    downloadTaskIds += ent.Insert().GetString("id") + ",";

                    ent["taskName"] = "(同步)运费模板";
                    ent["contentType"] = ContentTypeEnum.ShopShip;
                    ent["priority"] = (int)DownloadTaskPriorityEnum.Medium;
                    downloadTaskIds += ent.Insert().GetString("id") + ",";

                    ent["taskName"] = "(同步)同步商品详情";
                    ent["contentType"] = ContentTypeEnum.OfftineItemInfoWithDetail;
                    ent["priority"] = (int)DownloadTaskPriorityEnum.High;
                    downloadTaskIds += ent.Insert().GetString("id") + ",";
                }

                // Removes the comma left after the last id in the all-content path, so "12,13,14,"
                // becomes "12,13,14"; a single id has none. The list is then written to the plan,
                // which moves to state 2 (syncing) in the same transaction.
                downloadTaskIds = downloadTaskIds.TrimEnd(',');

                // DbUtil passes the id list as one parameter, so the column receives the text
                // "12,13,14" itself.
                DbUtil.GetObjectBySql(dbHelper, "update sys_shopSynch set downloadTaskIds = {0}, state = 2 where id = {1}", downloadTaskIds, dataId);

                dbHelper.Commit();//提交事务
            }
            catch (Exception ex)
            {
                // Rollback comes before logging, and the exception is not rethrown; it becomes the
                // returned message.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                return returnInfo = "开启同步时出现异常:" + Environment.NewLine + ex.Message;
            }
            return returnInfo;
        }

        /// <summary>
        /// 开启某个店铺的数据同步
        /// </summary>
        /// <param name="shop">店铺</param>
        /// <param name="contentType">待同步的内容类型,可参看ContentTypeEnum</param>
        /// <param name="dataId">同步表的Id</param>
        /// <returns></returns>
        public string OpenSynchDownloadAmazon(Entity shop, int contentType, int dataId)
        {
            // Follows the same steps as OpenSynchDownload but always creates exactly one task and
            // has no case for 1; a type the name lookup does not map gets an empty taskName.
            string returnInfo = string.Empty;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                dbHelper.BeginTransaction();//开启事务
                string downloadTaskIds = string.Empty;
                Entity ent = new Entity("sys_downloadTask", dbHelper);
                ent["shopId"] = shop.GetInt("id");
                ent["shopName"] = shop.GetString("name");
                ent["detailCreated"] = 0;
                ent["downloadState"] = 0;
                ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["del"] = 0;
                ent["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
                ent["sysId"] = shop.GetInt("sysId");
                ent["stateChangeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["synchId"] = dataId;

                ent["taskName"] = GetDownloadTaskNameByContentType(contentType);
                ent["contentType"] = contentType;
                ent["priority"] = (int)DownloadTaskPriorityEnum.Medium;
                downloadTaskIds = ent.Insert().GetString("id");
                // With one task the stored list is that single id.
                DbUtil.GetObjectBySql(dbHelper, "update sys_shopSynch set downloadTaskIds = {0}, state = 2 where id = {1}", downloadTaskIds, dataId);

                dbHelper.Commit();//提交事务
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                return returnInfo = "开启同步时出现异常:" + Environment.NewLine + ex.Message;
            }
            return returnInfo;
        }

        /// <summary>
        /// 关闭某个店铺的数据同步
        /// </summary>
        /// <param name="dataId">同步表的Id</param>
        /// <returns></returns>
        public string CloseSynchDownload(int dataId)
        {
            string returnInfo = string.Empty;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                dbHelper.BeginTransaction();//开启事务
                Entity ent = new Entity("sys_shopSynch").GetFirstByWhere("id = " + dataId);
                int state = Convert.ToInt32(ent["state"]);
                // Tasks are removed only while the plan is neither successful nor waiting for
                // confirmation; in those two states nothing changes, the commit still runs and an
                // empty string is returned.
                if (state != (int)SynchDownloadLogStateEnum.Success && state != (int)SynchDownloadLogStateEnum.NeedConfirm)
                {
                    string taskIds = ent["downloadTaskIds"].ToString();
                    // downloadTaskIds holds the comma list written by the open methods, so
                    // "12,13,14" leads to three separate deletes.
                    string[] arrIds = taskIds.Split(',');
                    foreach (string taskId in arrIds)
                    {
                        DbUtil.GetObjectBySql(dbHelper, "delete from sys_downloadTask where id = {0}", taskId);
                    }

                    // State 1 shows as not synced, and clearing downloadTaskIds unlinks the tasks
                    // just deleted.
                    DbUtil.GetObjectBySql(dbHelper, "update sys_shopSynch set state = 1, downloadTaskIds = null where id = {0}", dataId);
                }

                dbHelper.Commit();//提交事务
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                return returnInfo = "关闭同步时出现异常:" + Environment.NewLine + ex.Message;
            }
            return returnInfo;

        }


        /// <summary>
        /// 删除同步过期的数据
        /// </summary>
        /// <param name="lstDataId"></param>
        /// <param name="shopId"></param>
        /// <param name="contentType"></param>
        public void DeleteExpiredData(List<int> lstDataId, int shopId, int contentType)
        {
            // An empty list returns at once, so no "in ()" statement is ever built.
            if (lstDataId.Count <= 0)
            {
                return;
            }

            string strDataId = DbUtil.ConnectValuesWithChar(lstDataId.ToArray(), ',');
            if (string.IsNullOrEmpty(strDataId))
            {
                return;
            }

            string tableName;
            // Items are soft-deleted (del = 1, state 2) rather than removed. Custom sorts need
            // their own routine because items and templates keep copies of sort ids and names.
            // Other types are hard-deleted from their mapped table. These statements run outside
            // any transaction.
            switch (contentType)
            {
                case (int)ContentTypeEnum.SyncItemStateByNetNew:
                case (int)ContentTypeEnum.OfftineItemInfoWithDetail:
                    DbUtil.GetObjectBySql(string.Format("update sp_item set del = 1,state = 2 where id in ({0})", strDataId));
                    break;
                case (int)ContentTypeEnum.ShopSort:
                    DeleteExpiredDataOfShopSort(lstDataId, shopId);
                    break;
                default:
                    tableName = GetUpdateTableNameByContentType(contentType);
                    DbUtil.GetObjectBySql(string.Format("delete from {0} where id in ({1})", tableName, strDataId));
                    break;
            }
       
        }

        /// <summary>
        /// 删除同步过期的自定义分类数据
        /// </summary>
        /// <param name="lstSysShopSortId">待删除的自定义分类id</param>
        private void DeleteExpiredDataOfShopSort(List<int> lstSysShopSortId, int shopId)
        {
            // Returns on null or empty input. The removal runs as one transaction, and any failure
            // is logged and rolled back without reaching the caller.
            if (lstSysShopSortId == null || lstSysShopSortId.Count <= 0)
            {
                return;
            }

            string strSysShopSortId = DbUtil.ConnectValuesWithChar(lstSysShopSortId.ToArray(), ',');
            //查询出待删除的自定义分类的id与sortName
            IList<Entity> lstEntSortId = new Entity("sys_shopsort").FindByWhere(string.Format("id in ({0})", strSysShopSortId), new string[] { "id", "sortName" });
            // Maps each sort id to its name so the name can later be stripped from item and
            // template name lists; an id with no sys_shopsort row gets no entry.
            Dictionary<int,string> dicShopSortIdAndSortName = new Dictionary<int,string>();
            foreach(Entity ent in lstEntSortId){
                dicShopSortIdAndSortName[ent.GetInt("id")] = ent.GetString("sortName");
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            //批量删除的Sql
            string batchDeleteSql = string.Format(@"delete from sp_shopSort where shopSortId in ({0})", strSysShopSortId);
            // Link rows in sp_shopSort and mb_shopSort are removed with one statement each, while
            // sys_shopsort rows are deleted one id at a time below.
            string batchDeleteMbSql = string.Format(@"delete from mb_shopSort where shopSortId in ({0})", strSysShopSortId);
            //需要修改的数据
            List<Entity> lstEntNeedUpdate = new List<Entity>();
            //商品数据中的自定义分类ids和自定义分类名称修改
            UpdateTableBySysShopSortIds(dbHelper, "sp_item", shopId, lstSysShopSortId, dicShopSortIdAndSortName, ref lstEntNeedUpdate);
            //模板数据中的自定义分类ids和自定义分类名称修改
            UpdateTableBySysShopSortIds(dbHelper, "mb_item", shopId, lstSysShopSortId, dicShopSortIdAndSortName, ref lstEntNeedUpdate);
            // The sp_item and mb_item rewrites are computed before the transaction begins and are
            // written inside it, after the link rows and sort rows are gone.
            try
            {
                dbHelper.BeginTransaction();

                DbUtil.GetObjectBySql(dbHelper, batchDeleteSql);
                DbUtil.GetObjectBySql(dbHelper, batchDeleteMbSql);
                foreach (int sysShopSortId in lstSysShopSortId)
                {
                    DbUtil.GetObjectBySql(dbHelper, "delete from sys_shopsort where id = {0}", sysShopSortId);
                }
                if (lstEntNeedUpdate.Count > 0)
                {
                    foreach (Entity ent in lstEntNeedUpdate)
                    {
                        // Each entity holds only id, shopSortIds and shopSortNames as built by
                        // UpdateTableBySysShopSortIds.
                        ent.UpdateByKey();
                    }
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "删除多余自定义分类出错");
                dbHelper.Rollback();
            }
  
        }
        /// <summary>
        /// 根据待删除的自定义分类的id和自定义分类名称修改相应的数据
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="tableName">表名 如sp_item、mb_item</param>
        /// <param name="shopId">店铺Id</param>
        /// <param name="lstSysShopSortId">待删除的自定义分类的id</param>
        /// <param name="dicShopSortIdAndSortName">自定义分类的id与sortName</param>
        /// <param name="lstEntItemNeedUpdate">需要修改的商品、模板数据集合</param>
        private void UpdateTableBySysShopSortIds(IDbHelper dbHelper, string tableName, int shopId, List<int> lstSysShopSortId, Dictionary<int, string> dicShopSortIdAndSortName, ref List<Entity> lstEntItemNeedUpdate)
        {
            // Builds, for every row of the shop whose shopSortIds contains any removed sort id, an
            // entity with the rewritten shopSortIds and shopSortNames, and appends it to
            // lstEntItemNeedUpdate; the list is passed by ref so sp_item and mb_item feed the same
            // list.
            if (string.IsNullOrEmpty(tableName) || lstSysShopSortId == null || lstSysShopSortId.Count <= 0 || dicShopSortIdAndSortName == null)
            {
                return;
            }
            //获取该店铺所有商品信息
            DataTable dtAllItem = new Entity(tableName, dbHelper).FindDtByWhere("shopId={0}", new object[] { shopId }, new string[] { "id", "shopSortIds", "shopSortNames" });
            // Only the id, shopSortIds and shopSortNames of the shop's rows are loaded; when there
            // are none the method returns without touching the list.
            if (dtAllItem == null || dtAllItem.Rows.Count <= 0)
            {
                return;
            }

            DataRow[] drItems = null;
            int iItemId = 0;
            string shopSortId = string.Empty;
            string strShopSortIdName = string.Empty;
            string itemShopSortIds = string.Empty;
            string itemShopSortNames = string.Empty;
            // These hold working values per item id, because several removed sorts can hit the
            // same item and each later removal must start from the result of the earlier one.
            Dictionary<int, string> dicItemIdAndShopSortIds = new Dictionary<int, string>();
            Dictionary<int, string> dicItemIdAndShopSortNames = new Dictionary<int, string>();
            //查询同步的自定义分类的商品，替换其中的自定义分类ids和自定义分类名称
            foreach (int sortId in lstSysShopSortId)
            {
                // Wrapping in commas makes the LIKE match whole ids only: ",5," is found in
                // ",3,5," but not in ",15,".
                shopSortId = "," + sortId + ",";
                strShopSortIdName = string.Empty;
                if ( dicShopSortIdAndSortName.ContainsKey(sortId))
                {
                    // The name is wrapped the same way so that Replace removes a whole list entry.
                    strShopSortIdName = "," + dicShopSortIdAndSortName[sortId].Trim(',') + ",";
                }

                drItems = dtAllItem.Select(string.Format("shopSortIds like '%{0}%'", shopSortId));
                //对于该自定义分类的商品修改自定义分类ids和自定义分类名称
                foreach (DataRow dr in drItems)
                {
                    iItemId = DataConvert.ToInt(dr["id"]);
                    if (dicItemIdAndShopSortIds.ContainsKey(iItemId))
                    {
                        itemShopSortIds = dicItemIdAndShopSortIds[iItemId];
                    }
                    else
                    {
                        // Stored ids are used as they are because they are kept with leading and
                        // trailing commas; stored names are kept without them, so they are wrapped
                        // before the first Replace.
                        itemShopSortIds = DataConvert.ToString(dr["shopSortIds"]);
                    }

                    if (dicItemIdAndShopSortNames.ContainsKey(iItemId))
                    {
                        itemShopSortNames = dicItemIdAndShopSortNames[iItemId];
                    }
                    else
                    {
                        itemShopSortNames = "," + DataConvert.ToString(dr["shopSortNames"]) + ",";
                    }

                    // Example: with shopSortIds ",5,7," and names "A,B", removing sort 5 (A) gives
                    // ",7," and ",B,"; removing 7 (B) then gives "," and ",", which end up stored
                    // below as an empty string in both columns.
                    dicItemIdAndShopSortIds[iItemId] = itemShopSortIds.Replace(shopSortId, ",");
                    dicItemIdAndShopSortNames[iItemId] = itemShopSortNames.Replace(strShopSortIdName, ",");
                }
            }

            Entity ent = null;
            if (lstEntItemNeedUpdate == null)
            {
                lstEntItemNeedUpdate = new List<Entity>();
            }
            Dictionary<int, Entity> dicItemIdAndEntItem = new Dictionary<int, Entity>();
            foreach (KeyValuePair<int, string> item in dicItemIdAndShopSortIds)
            {
                ent = new Entity(tableName, dbHelper);
                ent["id"] = item.Key;
                // Ids are re-wrapped in commas unless nothing remains, in which case an empty
                // string is stored instead of ",,".
                itemShopSortIds = item.Value.Trim(',');
                if (string.IsNullOrEmpty(itemShopSortIds))
                {
                    ent["shopSortIds"] = string.Empty;
                }
                else
                {
                    ent["shopSortIds"] = "," + itemShopSortIds + ",";
                }
                dicItemIdAndEntItem[item.Key] = ent;
            }

            foreach (KeyValuePair<int, string> item in dicItemIdAndShopSortNames)
            {
                // Names are merged into the entity already created for the same item, so each item
                // gets one entity carrying both columns; names are stored without surrounding
                // commas.
                if (dicItemIdAndEntItem.ContainsKey(item.Key))
                {
                    ent = dicItemIdAndEntItem[item.Key];
                }
                else
                {
                    ent = new Entity(tableName, dbHelper);
                }

                ent["id"] = item.Key;
                ent["shopSortNames"] = dicItemIdAndShopSortNames[item.Key].Trim(',');
                dicItemIdAndEntItem[item.Key] = ent;
            }

            // Every collected entity is appended to the shared list; when called as
            // DeleteExpiredDataOfShopSort does, the mb_item entities follow the sp_item ones.
            foreach (KeyValuePair<int, Entity> itemKv in dicItemIdAndEntItem)
            {
                ent = itemKv.Value;
                ent["id"] = itemKv.Key;
                lstEntItemNeedUpdate.Add(ent);
            }



        }

        /// <summary>
        /// 根据内容类型获取对应的要修改的表
        /// </summary>
        /// <param name="contentType">内容类型</param>
        /// <returns></returns>  
        private string GetUpdateTableNameByContentType(int contentType)
        {
            // Both item content types map to sp_item, so callers that must tell them apart also
            // test contentType; any unmapped type yields an empty string.
            string tableName = string.Empty;
            if ((int)ContentTypeEnum.ShopSort == contentType)
            {
                tableName = "sys_shopsort";
            }
            else if ((int)ContentTypeEnum.ShopShip == contentType)
            {
                tableName = "sys_shopShip";
            }
            else if ((int)ContentTypeEnum.TbMatchDeliveryAddress == contentType)
            {
                tableName = "bill_deliveryAddress";
            }
            else if ((int)ContentTypeEnum.SyncItemStateByNetNew == contentType || (int)ContentTypeEnum.OfftineItemInfoWithDetail == contentType)
            {
                tableName = "sp_item";
            }
            return tableName;
        }

        /// <summary>
        /// 根据内容类型获取对应的下载任务名称
        /// </summary>
        /// <param name="contentType">内容类型</param>
        /// <returns></returns>
        private string GetDownloadTaskNameByContentType(int contentType)
        {
            // Each mapped name carries a "(同步)" prefix, which AddDeleteData strips for display;
            // unmapped types yield an empty string.
            string taskName = string.Empty;
            if ((int)ContentTypeEnum.ShopSort == contentType)
            {
                taskName = "(同步)自定义分类";
            }
            else if ((int)ContentTypeEnum.ShopShip == contentType)
            {
                taskName = "(同步)运费模板";
            }
            else if ((int)ContentTypeEnum.TbMatchDeliveryAddress == contentType)
            {
                taskName = "(同步)地址库";
            }
            else if ((int)ContentTypeEnum.SyncItemStateByNetNew == contentType)
            {
                taskName = "(同步)商品状态";
            }
            else if ((int)ContentTypeEnum.OfftineItemInfoWithDetail == contentType)
            {
                taskName = "(同步)商品详情";
            }
            return taskName;
        }

        /// <summary>
        /// 根据店铺ID和确认的种类，确认同步删除成功
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="contentType"></param>
        /// <returns></returns>
        public int SetSynchDeleteOK(int shopId, int contentType)
        {
            int synchId = 0;
            // The plan is found by shop and by remark, which holds the content type;
            // UpdateSynchState reads remark the same way.
            Entity ent = new Entity("sys_shopSynch").GetFirstByWhere("shopId = " + shopId + " and remark = " + contentType);
            // Only a plan in state 4 (waiting for delete confirmation) is set to Success and
            // saved. Otherwise nothing changes and 0 is returned, so a nonzero result is the
            // plan's id.
            if (ent["state"].ToString() == "4")
            {
                ent["state"] = (int)SynchDownloadLogStateEnum.Success;
                ent.UpdateByKey();
                synchId = Convert.ToInt32(ent["id"]);
            }
            return synchId;
        }

        /// <summary>
        /// 更新同步状态
        /// </summary>
        public void UpdateSynchState()
        {
            // Each plan waiting for confirmation is rechecked using the content type stored in its
            // remark column.
            DataTable dt = DbUtil.FindDtBySql("select * from sys_shopSynch where state = 4");//状态为待确认
            int shopId = 0;
            int contentType = 0;
            int count = 0;
            foreach (DataRow dr in dt.Rows)
            {
                shopId = DataConvert.ToInt(dr["shopId"]);
                contentType = DataConvert.ToInt(dr["remark"]);
                count = 0;
                // For 1, the three checks mirror what GetSynchDeleteData lists for all content:
                // sorts, shipping templates, and items tested by synchDetail.
                if (contentType == 1)
                {
                    count += DbUtil.GetIntBySql("select * from sys_shopsort where shopId = " + shopId + " and synchState = 0");
                    count += DbUtil.GetIntBySql("select * from sys_shopShip where shopId = " + shopId + " and synchState = 0");
                    count += DbUtil.GetIntBySql("select * from sp_item where shopId = " + shopId + " and synchDetail = 0 and del = 0 and state <>" + (int)SpItemStateEnum.Deleted);
                }
                else
                {
                    string tableName = GetUpdateTableNameByContentType(contentType);
                    if (tableName == "sp_item") //商品数据有1或者2情况，须加以单独判断
                    {
                        count = DbUtil.GetIntBySql("select * from sp_item where shopId = " + shopId + " and synchState = 0 and del = 0 and state <>" + (int)SpItemStateEnum.Deleted);
                    }
                    else
                    {
                        count = DbUtil.GetIntBySql("select * from " + tableName + " where shopId = " + shopId + " and synchState = 0");
                    }
                }

                //如果没有数据
                if (count == 0)
                {
                    // When the checks come back zero, the plan is set straight to 3 (completed)
                    // without going through SetSynchDeleteOK; a nonzero result leaves it at 4.
                    DbUtil.GetObjectBySql("update sys_shopSynch set state = 3 where id = " + DataConvert.ToInt(dr["id"]));
                }
            }
        }
    }
}
