/*
 * Backs the shop copy workflow with direct database reads and writes through Entity, EntityCustom
 * and DbUtil, scoped to the logged-in user. Shop, product and category queries build the lists the
 * copy screens show. Download-task methods create tasks, filter them and reset them for a retry.
 * Upload-task methods save detail rows (and, for Amazon shops, a parent row plus ordered child
 * rows) and later requeue or summarize them. Methods that take an IDbHelper write through the
 * caller's helper, so the caller owns any transaction; UpdateDownTaskState and reUploadTask open
 * and commit their own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShopEngine;
using System.Data;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using System.Data.SqlServerCe;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 店铺抄写中心Service
    /// </summary>
    public class ShopCopyService : BaseService
    {
        /// <summary>
        /// 判断源招财宝和目标招财宝是否同时存在
        /// </summary>
        public bool IsExistShops(List<int> lstShopId)
        {
            // One Entity is reused for every lookup, and the loop stops at the first id not found
            // in sys_Shop; an empty list never enters the loop and yields true.
            Entity entShopDes_ = new Entity("sys_Shop");

            foreach (int shopid in lstShopId)
            {
                if (entShopDes_.FindByKey(shopid) == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 查找可用店铺
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetShopList()
        {
            // With no logged-in user an empty list is returned rather than null, so callers can
            // bind it directly.
            if (LoginOnLine.CurLoginUser == null)
            {
                return new List<Entity>();
            }

            // Only non-deleted shops owned by the current user are returned, with the default shop
            // first and the rest in ascending sysId order.
            IList<Entity> entities = new Entity("sys_Shop").FindByWhere("isDelete=0 and renrafenUserName ={0} order by isDefault desc, sysId asc", LoginOnLine.CurLoginUser.UserName);
            return entities;
        }

        /// <summary>
        /// 判断源店铺是否有商品需要抄写
        /// </summary>
        public bool IsShopHavePrd(int shopid)
        {
            bool result = true;
            // Counts only rows with del=0, so a shop whose items are all soft-deleted reports
            // false.
            string sql = "select count(*) from sp_item where shopid={0} and del=0";
            int iCount = DbUtil.GetIntBySql(sql, shopid);
            if (iCount <= 0)
            {
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 根据店铺Id得到该店铺的商品下载任务
        /// [shopId => 名称，state=>状态，isnull(completedTime,createTime) as time ]
        /// </summary>
        public IList<EntityCustom> GetPrdDownTask(int shopid)
        {
            // Tasks are filtered twice: the SQL keeps this shop's product-list tasks for the
            // current user, and the loop below keeps only those with no rows in
            // sys_downloadtaskcondition.
            IList<EntityCustom> result = new List<EntityCustom>();
            IList<EntityCustom> entitys = DbUtil.FindBySql(@"select id,downloadstate,createTime from sys_downloadtask where shopid={0} and contenttype={1} and del=0 and sszgusername={2} order by createTime  ", shopid, (int)ContentTypeEnum.ShopProductList, NetShopEngine.LoginUser.CurrentUser.UserName);
            // A null from FindBySql is passed on as null, while a query that matches nothing
            // yields an empty list after the loop.
            if (entitys == null)
            {   
                return null;
            }
            foreach (var entity in entitys)
            {
                // Issues one count query per task, so the number of round trips grows with the
                // number of tasks returned above.
                int count = DbUtil.GetIntBySql("select count(*) from sys_downloadtaskcondition where downloadtaskid={0}", entity.GetInt("id"));
                if (count <= 0)
                {
                    result.Add(entity);
                }
            }

            return result;
        }

        /// <summary>
        /// 增加下载任务
        /// </summary>
        public int AddDownTask(DownloadTaskDTO downloadTaskDTO, int priority)
        {
            // The new task starts with detailCreated 0 and downloadState 0, so its detail rows are
            // not built yet and it is queued for download.
            Entity downloadTask = new Entity("sys_downloadTask");
            downloadTask["shopId"] = downloadTaskDTO.DownloadShopID;
            downloadTask["shopName"] = downloadTaskDTO.DownloadShopName;
            downloadTask["contentType"] = (int)downloadTaskDTO.DownloadType;
            downloadTask["taskName"] = downloadTaskDTO.DownloadName;
            downloadTask["detailCreated"] = 0;
            downloadTask["downloadState"] = 0;
            downloadTask["priority"] = priority;
            downloadTask["createTime"] = DateTime.Now;
            downloadTask["stateChangeTime"] = DateTime.Now;
            downloadTask["del"] = 0;
            // Needs a logged-in user, because UserName is dereferenced and trimmed before the
            // insert.
            downloadTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            downloadTask["sysId"]=downloadTaskDTO.DownloadShopSysID;
          
            // The id comes from the entity that Insert returns, so the caller receives the new
            // task's key.
            int downloadTaskId = downloadTask.Insert().GetInt("id");
            return downloadTaskId;
        }

        /// <summary>
        /// 更新任务状态
        /// </summary>
        public void UpdateDownTaskState(int taskId, int state)
        {
            // Both entities below are built with this helper, so the task update and the detail
            // delete or update commit or roll back together.
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                //开启事务
                helper.BeginTransaction();

                Entity taskEntity = new Entity("sys_downloadTask",helper);
                Entity taskDetailEntity = new Entity("sys_downloadTaskDetail",helper);

                // The value of state only picks the branch: both branches put the task back to
                // Waiting, and 4 also wipes timing, messages and details for a full restart.
                if (state == 4)
                {
                    //重新开始下载，清除下载任务明细及任务明细标记
                    taskEntity["detailCreated"] = 0;
                    taskEntity["downloadState"] = DownloadStateEnum.Waiting;
                    taskEntity["completedTime"] = DBNull.Value; 
                    taskEntity["elapsedTime"] = 0;
                    taskEntity["downloadFailMsg"] = DBNull.Value;
                    taskEntity["remark"] = DBNull.Value;
                    taskEntity["modifyTime"] = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    taskEntity["stateChangeTime"] =(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    taskEntity["del"] =0;
                    taskEntity.UpdateByKey(taskId);
                    // Removes every detail row of the task, whatever its state, so the restart
                    // begins from nothing.
                    taskDetailEntity.DeleteByWhere("downloadTaskId="+taskId);
                }
                else
                {
                    // This branch keeps completedTime, elapsedTime and existing details, and only
                    // clears the failure message and requeues the task.
                    taskEntity["downloadState"] = DownloadStateEnum.Waiting;
                    taskEntity["downloadFailMsg"] = DBNull.Value;
                    taskEntity["modifyTime"] = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    taskEntity["stateChangeTime"] =(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    taskEntity.UpdateByKey(taskId);

                    //仅修改下载失败或下载取消的数据
                    taskDetailEntity["downloadState"] = DownloadStateEnum.Waiting;
                    taskDetailEntity["downloadFailMsg"] = DBNull.Value;
                    taskDetailEntity["stateChangeTime"] =(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    taskDetailEntity.UpdateByWhere("downloadTaskId="+taskId+"and (downloadState="+(int)DownloadStateEnum.Fail +"or downloadState="+(int)DownloadStateEnum.Cancel+")");

                }

                //提交事务
                helper.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes any partial update or delete before the exception is logged
                // and thrown again to the caller.
                helper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex);
                throw ex;
            }

        }

        /// <summary>
        /// 通过任务ID获取下载任务
        /// </summary>
        public Entity GetDownTaskMsgByID(int taskId)
        {
            // Returns whatever FindByKey gives for an unknown id; no default is substituted.
            Entity taskEntity = new Entity("sys_downloadtask");
            return taskEntity.FindByKey(taskId);
           
        }

        /// <summary>
        /// 根据店铺得到店铺分类，同时构造不存在父分类的信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public DataTable GetShopCatagoryByShop(Entity shop)
        {

            // Only uploaded, non-deleted categories of the shop are read, and the clone gives a
            // display table with the same columns but no rows.
            DataTable dtShopSortsTemp = DbUtil.FindDtBySql("select * from sys_shopSort where shopId = {0} and isUpload = 1 and isDelete = 0", shop.GetInt("id"));
            DataTable dtShopSortsDis = dtShopSortsTemp.Clone();
            DataRow[] drs = null;

            // Rows are handled in query order, so a child is placed only if its parent was already
            // added; a child read before its parent, or whose parent was filtered out, is left
            // out.
            foreach (DataRow ro in dtShopSortsTemp.Rows)
            {
                int parentid = DataConvert.ToInt(ro["parentId"]);
                DataRow drDis = dtShopSortsDis.NewRow();
                drDis.ItemArray = ro.ItemArray;
                //顶层的直接加入，底层的插入在父级分类下面
                if (parentid == 0)
                {
                    // A top-level category is appended at the end, after any earlier parents and
                    // their children.
                    dtShopSortsDis.Rows.Add(drDis);
                }
                else
                {
                    // The indent marker is added once per level of nesting seen here, so a
                    // grandchild gets the same single prefix as a child.
                    drDis["sortName"] = "     └ " + DataConvert.ToString(drDis["sortName"]);
                    drs = dtShopSortsDis.Select("id = " + parentid);
                    if (drs.Length > 0)
                    {
                        // Each child is inserted right after its parent, so siblings end up in
                        // reverse reading order; for parent A read before children B then C, the
                        // result is A, C, B.
                        int rowIndex = dtShopSortsDis.Rows.IndexOf(drs[0]);
                        if (rowIndex >= 0)
                        {
                            //原始分类中没有包含子分类，需要在父分类后面增加‘（请选子分类）’
                            if (shop.GetInt("sysid") != 3 && !DataConvert.ToString(dtShopSortsDis.Rows[rowIndex]["sortName"]).Contains("请选子分类"))
                            {
                                dtShopSortsDis.Rows[rowIndex]["sortName"] = DataConvert.ToString(dtShopSortsDis.Rows[rowIndex]["sortName"]) + "(请选子分类)";
                            }
                            dtShopSortsDis.Rows.InsertAt(drDis, rowIndex + 1);
                        }
                    }
                }
            }

            // The "查看全部" row with id -2 is inserted at index 0 after all categories are placed, so
            // it always heads the list.
            DataRow drAll = dtShopSortsDis.NewRow();
            drAll["id"] = -2;
            drAll["parentId"] = 0;
            drAll["SortName"] = "查看全部";
            dtShopSortsDis.Rows.InsertAt(drAll, 0);

            // The "未分类" row with id -1 goes to index 1, just below the "查看全部" row.
            DataRow undecided = dtShopSortsDis.NewRow();
            undecided["id"] = -1;  
            undecided["SortName"] = "未分类";
            // KeyInShop for the unclassified row is "0" when sysid is 1, "NONE" when it is 2, and
            // left unset for any other sysid.
            if (shop.GetInt("sysid") == 1)
            {
                undecided["KeyInShop"] = "0";
            }
            else if (shop.GetInt("sysid") == 2)
            {
                undecided["KeyInShop"] = "NONE";
            }
            dtShopSortsDis.Rows.InsertAt(undecided, 1);

            return dtShopSortsDis;

            
        }


        /// <summary>
        /// 根据源店铺查找所有商品信息,去掉未上传的和同货盘且已上传的商品
        /// 直接返回商品的DataTable 没有转化为实体
        /// </summary>
        public DataTable GetSourceProduct(int sourceShopId, int targetShopId)
        {
            // Loads the non-deleted source items of the current user with just the columns the
            // copy needs.
            DataTable dt = DbUtil.FindDtBySql(@"select id,name,sysid,shopid,shopsortids,shopsortnames,kcitemid from sp_item where shopid={0} and sszgusername={1} and del=0 ", sourceShopId, NetShopEngine.LoginUser.CurrentUser.UserName);
            DataTable dtResult = dt.Clone();

            foreach (DataRow dr in dt.Rows)
            {
                // An item is copied by default; only a matching item in the target shop whose
                // state is not Upload turns copying off.
                bool isNeedCopy = true;
                //只需要同货盘不同店铺上传的没有上传成功的需要更新，其他情况都需要拷贝
                if (!string.IsNullOrEmpty(DataConvert.ToString(dr["kcitemid"])) && DataConvert.ToInt(dr["kcitemid"]) > 0)
                {
                    // Finds the current user's non-deleted items in the target shop that share
                    // this kcitemid.
                    DataTable dtPrd = DbUtil.FindDtBySql("select state from sp_item where shopid={0} and sszgusername={1} and del=0 and kcitemid={2}", targetShopId, NetShopEngine.LoginUser.CurrentUser.UserName, DataConvert.ToInt(dr["kcitemid"]));
                    foreach (DataRow drTarget in dtPrd.Rows)
                    {
                        // One non-uploaded match is enough to skip the source item; if every match
                        // is uploaded, or none exists, the item is copied.
                        if (DataConvert.ToInt(drTarget["state"]) != (int)ProductState.Upload)
                        {
                            isNeedCopy = false;
                            break;
                        }
                    }
                }

                if (isNeedCopy)
                {
                    DataRow drResult = dtResult.NewRow();
                    // ItemArray copies the whole row into the result table, which has the same
                    // columns as the query.
                    drResult.ItemArray = dr.ItemArray;
                    dtResult.Rows.Add(drResult);
                }
            }

            return dtResult;
        }

        /// <summary>
        /// 得到商品或者拍卖的信息
        /// </summary>
        public EntityCustom GetMoveProductInfo(int productId)
        {
            // When several content rows exist for the item, only the first returned is used; with
            // none, null is returned.
            IList<EntityCustom> entities = DbUtil.FindBySql("select id, content from sp_itemContent where itemid={0}", productId);
            if (entities.Count > 0)
            {
                return entities[0];
            }
            return null;
        }


        /// <summary>
        /// Adds an Update row flagged not uploaded for the target item, written through the
        /// caller's helper so it joins the caller's transaction.
        /// </summary>
        private void CreateOperation(IDbHelper dbHelper,int toProductId, int toShopId)
        {
            //插入战利品操作表，该商品将重新上传
            Entity entity = new Entity("sp_listOperation", dbHelper);
            entity["shopId"] = toShopId;
            entity["itemId"] = toProductId;
            entity["operationType"] = (int)ProductOperationType.Update;
            entity["isUpload"] = (int)ProductState.NoUpload;
            entity["modifyTime"] = DateTime.Now;
            entity.Insert();
        }

        #region 保存任务

        /// <summary>
        /// 保存上传任务
        /// </summary>
        public int SaveTask(IDbHelper dbHelper, WaitUploadDataDTO waitUploadDataDTO)
        {
            // All statements below use the caller's dbHelper, so whether they commit together
            // depends on how the caller opened it.
            int uploadEntityId = waitUploadDataDTO.UploadEntityId;

            // Before a delete is queued, pending non-delete operations for the item are removed,
            // and so are earlier product upload details for the same entity, so no stale update
            // runs alongside the delete.
            if (waitUploadDataDTO.DataOperateCode == "product_delete") {

                DbUtil.GetObjectBySql(dbHelper, "delete from sp_listOperation where itemId={0} and operationType<>{1}", uploadEntityId, (int)ProductOperationType.Delete);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_uploadTaskDetail where contentType={0} and uploadEntityId={1}", (int)ContentTypeEnum.Product, uploadEntityId);
            }

            //保存上传明细
            Entity ent = new Entity("sys_uploadTaskDetail", dbHelper);
            ent["shopId"] = waitUploadDataDTO.ShopId;
            ent["shopName"] = waitUploadDataDTO.ShopName;
            ent["contentType"] = waitUploadDataDTO.ContentType;
            ent["dataOperateCode"] = waitUploadDataDTO.DataOperateCode;
            ent["dataOperateValue"] = waitUploadDataDTO.DataOperateValue;
            ent["uploadEntityId"] = uploadEntityId;
            ent["operateId"] = waitUploadDataDTO.OperateId;
            ent["dataName"] = waitUploadDataDTO.DataName;
            ent["operateName"] = waitUploadDataDTO.OperateName;
            ent["detailUrl"] = waitUploadDataDTO.DetailUrl;
            ent["uploadState"] = (int)UploadStateEnum.Waiting;
            // Priority is always Normal here regardless of the DTO.
            ent["priority"] = (int)TaskPriority.Normal;//优先级使用固定的优先级
            ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["del"] = (int)FlagEnum.N;
            ent["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            // Returns the id of the inserted sys_uploadTaskDetail row.
            int taskDetailId = ent.Insert().GetInt("id");
            return taskDetailId;
        }


        /// <summary>
        /// Creates only the parent sys_uploadTaskDetail row for an Amazon upload; its child rows
        /// are written by SaveAmazonAllTask with the id returned here.
        /// </summary>
        public int SaveAmazonTask(IDbHelper dbHelper, AmazonUploadTaskDTO amazonUploadTaskDTO)
        {
            //保存上传明细
            Entity ent = new Entity("sys_uploadTaskDetail", dbHelper);
            ent["shopId"] = amazonUploadTaskDTO.ShopId;
            ent["shopName"] = amazonUploadTaskDTO.ShopName;
            ent["contentType"] = amazonUploadTaskDTO.ContentType;
            ent["dataName"] = amazonUploadTaskDTO.DataName;
            ent["operateName"] = amazonUploadTaskDTO.OperateName;
            ent["uploadState"] = (int)UploadStateEnum.Waiting;
            ent["priority"] = (int)TaskPriority.Normal;//优先级使用固定的优先级
            ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["del"] = (int)FlagEnum.N;
            ent["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();

            int taskDetailId = ent.Insert().GetInt("id");
            return taskDetailId;
        }

        /// <summary>
        /// 保存总上传任务
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="amazonUploadTask"></param>
        /// <returns></returns>
        public int  SaveTask(IDbHelper dbHelper, AmazonUploadTaskDTO amazonUploadTask)
        {
            //保存上传明细
            int amazonAllTaskId=0;
            // A null DTO writes nothing and returns 0, so callers can check for 0 to see that no
            // task was created.
            if (amazonUploadTask!=null)
            {
                // The parent row is inserted first because each child row stores its id in
                // uploadTaskId.
                amazonAllTaskId=SaveAmazonTask(dbHelper, amazonUploadTask);
                if (amazonUploadTask.amazonUploadTaskList!=null)
                {
                    //有序保存任务明细
                    foreach (WaitUploadDataDTO waitUploadDataDTO in amazonUploadTask.amazonUploadTaskList)
                    {
                        SaveAmazonAllTask(dbHelper, waitUploadDataDTO,amazonAllTaskId);
                    }
                
                }
            }

            return amazonAllTaskId;
        }
        /// <summary>
        /// 保存上传明细任务
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="waitUploadDataDTO"></param>
        /// <param name="amazonAllTaskId"></param>
        public void SaveAmazonAllTask(IDbHelper dbHelper, WaitUploadDataDTO waitUploadDataDTO,int amazonAllTaskId)
        {
            // Writes one child row under the parent task id given by the caller, using the
            // caller's helper.
            int uploadEntityId = waitUploadDataDTO.UploadEntityId;

            // On a delete, every operation row for the item is removed (unlike SaveTask, this
            // includes delete operations) along with earlier product child rows for the same
            // target.
            if (waitUploadDataDTO.DataOperateCode == "product_delete")
            {
                Entity sp_list = new Entity("sp_listOperation", dbHelper);
                sp_list.DeleteByWhere("itemId={0}", uploadEntityId);
                Entity uploadlist = new Entity("sys_uploadTaskDetailList", dbHelper);
                uploadlist.DeleteByWhere("contentType={0} and targetId={1}", (int)ContentTypeEnum.Product, uploadEntityId);
            }

            //保存上传明细
            Entity ent = new Entity("sys_uploadTaskDetailList", dbHelper);
            ent["shopId"] = waitUploadDataDTO.ShopId;
            ent["shopName"] = waitUploadDataDTO.ShopName;
            ent["contentType"] = waitUploadDataDTO.ContentType;
            ent["uploadTaskId"] = amazonAllTaskId;
            ent["dataOperateCode"] = waitUploadDataDTO.DataOperateCode;
            ent["dataOperateValue"] = waitUploadDataDTO.DataOperateValue;
            ent["operateId"] = waitUploadDataDTO.OperateId;
            ent["dataName"] = waitUploadDataDTO.DataName;
            ent["targetId"] = waitUploadDataDTO.UploadEntityId;
            // Child rows are tagged with the Amazon system id whatever the shop's own row says.
            ent["sysId"] = (int)SysEnum.Amazon;
            ent["uploadState"] = (int)UploadStateEnum.Waiting;
            ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ent["del"] = (int)FlagEnum.N;
            ent["dataPart"] = waitUploadDataDTO.DataPart;  //用于定义刊登数据对应的那部分数据
            ent["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();

            // The new id is read but not returned; callers identify children through the parent
            // task id.
            int taskDetailId = ent.Insert().GetInt("id");
             
 
        }

        #endregion

        /// <summary>
        /// 重新上传
        /// </summary>
        public void reUploadTask(int taskId)
        {
            //重新上传任务
            Entity uploadTaskDetailEn = new Entity("sys_uploadTaskDetail").FindByKey(taskId);
            // The shop's sysId decides how the retry works: Amazon tasks also requeue their child
            // rows in a transaction, while other tasks reset only the detail row.
            int shopid = uploadTaskDetailEn.GetInt("shopId");
            int sysid = DbUtil.GetIntBySql("select sysId from sys_shop where id={0}", shopid);
            if (sysid == (int)SysEnum.Amazon)
            {
                IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
                // Giving the loaded entity the new helper lets its UpdateByKey take part in the
                // transaction opened below.
                uploadTaskDetailEn.DbHelper = dbhelper;
                Entity uploadTaskDetailListEn = new Entity("sys_uploadTaskDetailList",dbhelper);
                int uploadState = 0;
                //判断是从上传失败状态恢复还是从已上传待检查状态恢复进行上传
                if(uploadTaskDetailEn.GetInt("uploadState")==(int)UploadStateEnum.Fail)
                {
                    uploadState=(int)UploadStateEnum.Waiting;
                    uploadTaskDetailEn["feedSubmissionId"] = 0;
                    uploadTaskDetailEn["feedSubmissionId2"] = 0;
                    uploadTaskDetailEn["feedSubmissionId3"] = 0;
                    uploadTaskDetailEn["feedSubmissionId4"] = 0;
                    uploadTaskDetailEn["feedSubmissionId5"] = 0;
                }
                else if (uploadTaskDetailEn.GetInt("feedSubmissionId") != 0||uploadTaskDetailEn.GetInt("feedSubmissionId2") != 0||
                    uploadTaskDetailEn.GetInt("feedSubmissionId3") != 0||uploadTaskDetailEn.GetInt("feedSubmissionId4") != 0 ||
                    uploadTaskDetailEn.GetInt("feedSubmissionId5") != 0)
                {
                    uploadState=(int)UploadStateEnum.Submitted;
                }
                else
                {
                    uploadState=(int)UploadStateEnum.Waiting;
                }
                try
                {
                    dbhelper.BeginTransaction();
                    // The parent row and its child rows get the same computed state in one
                    // transaction.
                    uploadTaskDetailEn["uploadState"] = uploadState;
                    uploadTaskDetailEn["modifyTime"] = DateTime.Now;
                    uploadTaskDetailEn.UpdateByKey();

                    uploadTaskDetailListEn["uploadState"] = uploadState;
                    uploadTaskDetailListEn["uploadFailMsg"] = DBNull.Value;
                    uploadTaskDetailListEn["modifyTime"] = DateTime.Now;
                    //未完成的任务都要置为待上传
                    uploadTaskDetailListEn.UpdateByWhere("uploadState<>{0} and uploadTaskId={1}",(int)UploadStateEnum.Complete,taskId);
                    dbhelper.Commit();
                }
                catch (Exception ex)
                {
                    dbhelper.Rollback();
                    ExceptionLog.WriteLog(ex);
                    throw ex;
                }
            }
            else
            {
                // Non-Amazon tasks always return to Waiting with the failure message cleared, and
                // no transaction is used.
                uploadTaskDetailEn["uploadState"] = (int)UploadStateEnum.Waiting;
                uploadTaskDetailEn["uploadFailMsg"] = DBNull.Value;
                uploadTaskDetailEn["modifyTime"] = DateTime.Now;
                uploadTaskDetailEn.UpdateByKey();
            }
        }



        #region 上传信息查询页面需要调用的方法


        /// <summary>
        /// 根据上传任务ID获取各状态对应的数量，key为状态，value为数量
        /// </summary>
        /// <param name="taskid"></param>
        public Dictionary<int, int> GetCountByUploadDetailDTO(IDbHelper dbhelper,int taskid){
            // The query groups by uploadState the sys_uploadTaskDetail rows whose id equals
            // taskid, so each state in the table appears once with its count.
            Dictionary<int, int> res = new Dictionary<int, int>();
            string sql = @"select count(*) as statecount,uploadState from sys_uploadTaskDetail
                                where id={0}
                                group by uploadState";
            DataTable dtStateCount=null;
            // A null helper runs the query on the default connection; otherwise it runs through
            // the caller's helper and its transaction.
            if (dbhelper==null)
            { 
                dtStateCount=DbUtil.FindDtBySql(sql, taskid);
            }
            else
            {
                dtStateCount = DbUtil.FindDtBySql(dbhelper,sql, taskid);
            }
            // The TaskFailEnum.CountAll key holds the total over all states; the entries after it
            // count single states, each 0 when that state is absent.
            int key=(int)(TaskFailEnum.CountAll);
            int value = GetUploadTaskDetailStateCount(dtStateCount,null);
            res.Add(key,value);
            //waitingState
            key=(int)UploadStateEnum.Waiting;
            // Each state key is added once with Add, so the same key must not come up twice in
            // this sequence.
            value = GetUploadTaskDetailStateCount(dtStateCount,new int[]{key});
            res.Add(key, value);
            key=2;
            value =GetUploadTaskDetailStateCount(dtStateCount, new int[] {key});
            res.Add(key, value);
            //completeState
            key=(int)UploadStateEnum.Complete;
            value = GetUploadTaskDetailStateCount(dtStateCount, new int[] {key});
            res.Add(key, value);
            //failState
            key = (int)UploadStateEnum.Fail;
            value = GetUploadTaskDetailStateCount(dtStateCount,new int[]{key});
            res.Add(key,value);
            key=5;
            value = GetUploadTaskDetailStateCount(dtStateCount, new int[] { key });
            res.Add(key, value);
            return res;
        }



        /// <summary>
        /// With null or empty states, sums statecount over every row; otherwise adds, for each
        /// listed state, the count of the first row with that uploadState.
        /// </summary>
        private int GetUploadTaskDetailStateCount(DataTable dtStateCount, int[] states)
        {
            int res=0;
            DataRow[] drCounts=null;
            // Example: rows (3, Waiting) and (2, Fail) give 5 for null states, 2 for { Fail }, and
            // 0 for a state not in the table.
            if (states == null || states.Length <= 0)
            {
                drCounts = dtStateCount.Select();
                for (int i = 0; i < drCounts.Length; i++)
                {
                    res += DataConvert.ToInt(drCounts[i]["statecount"]);
                }
            }
            else
            {
                for (int i = 0; i < states.Length; i++)
                {
                    drCounts = dtStateCount.Select("uploadState=" + states[i]);
                    if (drCounts.Length > 0)
                    {
                        // Only the first match is read because the grouped query returns at most
                        // one row per state.
                        res += DataConvert.ToInt(drCounts[0]["statecount"]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 根据任务明细id获取对音的失败信息，任务明细ID对应失败原因
        /// </summary>
        /// <param name="taskid"></param>
        /// <param name="sysid">对应系统Id</param>
        /// <returns></returns>
        public Dictionary<int, string> GetFailMsgByUploadDetailDTO(int taskid,int sysid){
            Dictionary<int,string> res=new Dictionary<int,string>();
            string sql = string.Empty;
            // Amazon failures are read from child rows of the task and keyed by targetid; other
            // systems read the detail row itself and key by uploadentityid.
            if (sysid==(int)SysEnum.Amazon)
            {
                sql = @"select targetid,uploadFailmsg from sys_uploadTaskDetaillist where uploadtaskid={0} and del=0 and sszgusername={1}";
            }
            else
            {
                sql = @"select uploadentityid,uploadFailmsg from sys_uploadTaskDetail where id={0} and del=0 and sszgusername={1}";
            }
            
            // Rows are limited to the current user and to non-deleted entries.
            IList<EntityCustom> lstUploadTaskDetail=DbUtil.FindBySql(sql,taskid,NetShopEngine.LoginUser.CurrentUser.UserName);
            if (lstUploadTaskDetail!= null && lstUploadTaskDetail.Count > 0)
            {
                foreach (EntityCustom entCustom in lstUploadTaskDetail)
                {
                    if (entCustom != null)
                    {
                        int key=0;
                        if (sysid==(int)SysEnum.Amazon)
                        {
                            key=entCustom.GetInt("targetid");
                        }
                        else
                        {
                            key=entCustom.GetInt("uploadentityid");
                        }
                        // When two rows share a key, the one read later wins, so each key maps to
                        // a single message.
                        if (res.ContainsKey(key))
                        {
                            res[key] = entCustom.GetString("uploadFailmsg");
                        }
                        else
                        {
                            res.Add(key, entCustom.GetString("uploadFailmsg"));
                        }
                    }
                
                }
            }
            return res;
        }

        #endregion

        #region 下载信息查询页面需要调用的方法

        /// <summary>
        /// 根据下载任务ID获取各状态对应的数量，key为状态，value为数量
        /// </summary>
        /// <param name="taskid"></param>
        public Dictionary<int, int> GetDownloadStateAndCountsByTaskId(int taskid)
        {
            Dictionary<int, int> res = new Dictionary<int, int>();
            Entity enttaskdetail = new Entity("sys_downloadtaskdetail");
            string sql = @"downloadTaskId ={0} and sszgusername={1} and del=0";
            // Loads this task's non-deleted detail rows for the current user once; each state is
            // then counted in memory with DataTable.Select.
            DataTable dtTaskDetail = enttaskdetail.FindDtByWhere(sql, taskid, NetShopEngine.LoginUser.CurrentUser.UserName);
            int key = 0;
            int value = 0;
            // One dictionary entry is made per DownloadStateEnum value; the indexer assignment
            // replaces rather than fails if two values share a number.
            foreach (DownloadStateEnum downloadstate in Enum.GetValues(typeof(DownloadStateEnum)))
            {
                key =(int)downloadstate;
                if (dtTaskDetail == null || dtTaskDetail.Rows.Count == 0)
                {
                    value = 0;
                }
                // A negative enum value stands for the total, so it gets the row count; each other
                // value gets the number of rows whose downloadState equals it.
                if (key < 0)
                {
                    value = dtTaskDetail.Rows.Count;
                }
                else
                {
                    value = dtTaskDetail.Select("downloadState=" + key).Length;
                }
                res[key] = value;
            }
            return res;
        }

        #endregion

        /// <summary>
        ///  获取检查结果
        /// </summary>
        /// <returns></returns>
        public IList<EntityCustom> GetCheckCompleteInfo(int shopId)
        {
            // The shopId argument is compared with c.sysId, and results are limited to validation
            // rows of the logged-in user joined to their items.
            return DbUtil.FindBySql(@"select s.Id as itemId,c.id as prdValidId,s.shopSortNames,c.productName,c.invalidReason from chk_productValid c,sp_item s where c.productId=s.Id and c.sysId={0} and c.renrafenUserName={1}", 
                shopId, LoginOnLine.CurLoginUser.UserName);
        }

        /// <summary>
        /// 获取指定商品的检查结果
        /// </summary>
        public IList<EntityCustom> GetCheckCompleteInfo(int shopId, List<int> lstPrdIds)
        {
            IList<EntityCustom> result = new List<EntityCustom>();

            IList<string> lstIds = new List<string>();
            // An empty id list returns at once without querying.
            if (lstPrdIds.Count <= 0)
            {
                return new List<EntityCustom>();
            }
            else if (lstPrdIds.Count > 100)
            {
                // Ids are split into batches of at most 100 to bound the size of each IN list.
                // Example: 250 ids give nEnd = 3, with batches covering indexes 0–99, 100–199 and
                // 200–249.
                int nCount = 100;
                int nLenth = lstPrdIds.Count;
                int nEnd = nLenth % nCount == 0 ? (nLenth / nCount) : (nLenth / nCount + 1);
                for (int i = 1; i <= nEnd; i++)
                {
                    string ids = null;
                    int index = 0;
                    // The batch end is capped at the list length, so only the last batch can be
                    // shorter than 100.
                    if (nLenth > (i * nCount))
                    {
                        index = i * nCount;
                    }
                    else
                    {
                        index = nLenth;
                    }
                    for (int m = (i - 1) * nCount; m < index; m++)
                    {
                        ids = ids + "," + lstPrdIds[m];
                        // Trimming the leading comma on each pass removes the separator added
                        // before the first id when ids starts as null.
                        ids = ids.TrimStart(',');
                    }
                    lstIds.Add(ids);
                }
            }
            else
            {
                string ids = null;
                for (int n = 0; n < lstPrdIds.Count; n++)
                {
                    ids = ids + ',' + lstPrdIds[n].ToString();
                }
                // Lists of up to 100 ids form one batch, trimmed once after the loop.
                ids = ids.TrimStart(',');
                lstIds.Add(ids);
            }

            foreach (string id in lstIds)
            {
                if (string.IsNullOrEmpty(id))
                {
                    continue;
                }

                // One query runs per batch and results are appended in batch order.
                IList<EntityCustom> lstOne = new EntityCustom().FindBySql(@"SELECT s.id AS itemId, c.id AS prdValidId, s.shopSortNames, c.productName,c.invalidReason FROM chk_productValid AS c INNER JOIN sp_item AS s ON c.productId = s.id WHERE (c.sysId = {0}) AND (c.renrafenUserName = {1}) AND (s.id IN (" + id + "))", shopId, NetShopEngine.LoginUser.CurrentUser.UserName);
                foreach (EntityCustom entCustom in lstOne)
                {
                    result.Add(entCustom);
                }
            }

            return result;
        }

        /// <summary>
        /// 迁移商品分类
        /// </summary>
        public void TranseferPrdSort(int sourceSysId, int targetSysId, int itemId, ref Dictionary<int, string> dicSourceSysSortIdAndSortName, ref Dictionary<int, IList<Entity>> dicSourceSysSortIdAndLstEntTargetPrdSort, ref int sourceSysSortId, ref string sortName, ref IList<Entity> lstEntTargetPrdSort)
        {
            // All ref outputs are reset first, so any early return leaves them at 0, an empty name
            // and an empty list.
            sourceSysSortId = 0;
            sortName = string.Empty;
            lstEntTargetPrdSort = new List<Entity>();

            //个性分类ID信息 
            Entity entPrdSort = new Entity("sp_sysSort").GetFirstByWhere("itemId={0}", itemId);
            if (entPrdSort == null)
            {
                return;
            }

            sourceSysSortId = entPrdSort.GetInt("sysSortId");
            if (sourceSysSortId <= 0)
            {
                return;
            }

            //得到分类全名
            if (dicSourceSysSortIdAndLstEntTargetPrdSort.ContainsKey(sourceSysSortId) && dicSourceSysSortIdAndSortName.ContainsKey(sourceSysSortId))
            {
                sortName = dicSourceSysSortIdAndSortName[sourceSysSortId];
                lstEntTargetPrdSort = dicSourceSysSortIdAndLstEntTargetPrdSort[sourceSysSortId];
                return;
            }

            // A missing sys_sysSort row returns with sourceSysSortId set but nothing cached, so
            // the next call for the same id queries again.
            Entity entSourcePrdSysSort = new Entity("sys_sysSort").FindByKey(sourceSysSortId);
            if (entSourcePrdSysSort == null)
            {
                return;
            }
            string path = entSourcePrdSysSort.GetString("path");
            string name = entSourcePrdSysSort.GetString("name");
            // The full name is the stored path joined to the name with ">"; for path "A>B" and
            // name "C" it becomes "A>B>C".
            if (string.IsNullOrEmpty(path))
            {
                sortName = name;
            }
            else
            {
                sortName = path + ">" + name;
            }

            dicSourceSysSortIdAndSortName[sourceSysSortId] = sortName;

            //得到对应的目标分类
            if (sourceSysId == targetSysId)
            {
                Entity entScrSysSort = new Entity("sys_sysSort").FindByKey(sourceSysSortId);
                lstEntTargetPrdSort.Add(entScrSysSort);
            }
            else
            {
                //通过商品分类中间表查找父分类，通过父分类加载子分类
                IList<EntityCustom> lstPrdSortRel = DbUtil.FindBySql(@"select r2.prdSysSortId from sys_prdSortRel r1, sys_prdSortRel r2 where r1.prdSortId=r2.prdSortId and r2.sysId={0} and r1.prdSysSortId={1}",
                    targetSysId, sourceSysSortId);

                if (lstPrdSortRel != null && lstPrdSortRel.Count > 0)
                {
                    string ids = DbUtil.ConnectValuesWithChar(lstPrdSortRel, "prdSysSortId", ',');
                    lstEntTargetPrdSort = new Entity("sys_sysSort").FindByWhere(string.Format("id in ({0})", ids));
                }
            }

            // The list is cached even when empty, so later items with the same category skip these
            // lookups.
            dicSourceSysSortIdAndLstEntTargetPrdSort[sourceSysSortId] = lstEntTargetPrdSort;
        }

        /// <summary>
        /// 判断指定商品是否存在
        /// </summary>
        public bool CheckPrdExist(int itemId)
        {
            // Any row found for the key counts as existing; null means the item is absent.
            return new Entity("sp_item").FindByKey(itemId, "id") == null ? false : true;
        }

        /// <summary>
        /// 删除不存在的商品
        /// </summary>
        public void DeletePrd(int itemId)
        {
            new Entity("sp_item").DeleteByKey(itemId);
        }
    }
}
