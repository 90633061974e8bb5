/*
 * Queues upload work for the logged-in user's shops and reads the item data an upload needs.
 * SelectUploadData takes candidates from WaitUploadDataCollection. It keeps only those whose
 * OperateId_DataOperateCode key is not held by an unfinished, non-deleted row in
 * sys_uploadTaskDetail or sys_uploadTaskDetailList. SaveTask writes one sys_uploadTaskDetail row
 * per candidate, while its dictionary overload writes a main row through SaveAmazonTask and then
 * detail rows through SaveAmazonAllTask that point at it. These writers use the IDbHelper passed
 * in, so the caller owns the transaction. DeleteData removes queued order or product operations in
 * its own transaction, and GetItemData and GetAmazonItemData read item, content and picture data
 * in batches of at most 100 ids into dictionaries keyed by item id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{

    public class UploadTaskService : ProductBase
    {

        /// <summary>
        /// 获取当前登录者的网店名称
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetUserShops()
        {
            IList<Entity> list = null;
            try
            {
                // Returns the logged-in user's non-deleted shops, with the default shop first and
                // the rest ordered by sysId. Quotes in the name are doubled for the SQL literal.
                list = new Entity("sys_Shop").FindByWhere(string.Format("isDelete=0 and renrafenUserName = '{0}' order by isDefault desc, sysId asc", (OperateUtil.LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''")));
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the method returns null on failure and
                // callers must check for it.
                ExceptionLog.WriteLog(ex, "加载网店信息时出现异常");
            }

            return list;
        }

        /// <summary>
        /// 查询未上传的数据
        /// </summary>
        /// <returns></returns>
        public IList<WaitUploadDataDTO> SelectUploadData(
            IList<UplaodTypeDTO> uplaodTypeDTO,
            IList<Entity> lstShop,
            string dataName)
        {
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();
            IList<WaitUploadDataDTO> lstWaitAddDTO = new List<WaitUploadDataDTO>();

            WaitUploadDataCollection myWaitUploadData = new WaitUploadDataCollection();
            // Candidates come from WaitUploadDataCollection; the rest of the method only filters
            // them.
            lstWaitUploadDataDTO = myWaitUploadData.GetUploadDataList(uplaodTypeDTO, lstShop, dataName);

            Dictionary<string, WaitUploadDataDTO> waitUpload = new Dictionary<string, WaitUploadDataDTO>();
            string key;
            foreach (WaitUploadDataDTO wudDTO in lstWaitUploadDataDTO)
            {
                // The key joins OperateId and DataOperateCode with an underscore, e.g. OperateId
                // 12 with order_consign gives "12_order_consign". A repeated key keeps the first
                // DTO.
                key = wudDTO.OperateId.ToString() + "_" + wudDTO.DataOperateCode;
                if (!waitUpload.ContainsKey(key))
                    waitUpload.Add(key, wudDTO);
            }

            Dictionary<string, string> goingUpload = new Dictionary<string, string>();
            string operateId;
            // Every non-deleted task whose state is anything but Finish counts as still queued, in
            // both the task table and the detail-list table.
            IList<EntityCustom> lstTask = DbUtil.FindBySql("select id,operateId,dataOperateCode,uploadState from sys_uploadTaskDetail where " +
                " del=0 and uploadState!=" + ((int)UploadStateEnum.Finish));
            IList<EntityCustom> lstTaskDetail = DbUtil.FindBySql("select id,operateId,dataOperateCode,uploadState from sys_uploadTaskDetailList where " +
                "  del=0 and uploadState!=" + ((int)UploadStateEnum.Finish));//2013-03-13添加对亚马逊数据类型操作的过滤
            foreach (EntityCustom task in lstTask)
            {
                // Rows with operateId 0 add no key here, so they never block a candidate. The loop
                // over detail-list rows has no such skip.
                if (task.GetInt("operateId") == 0) continue;//2013-03-19 跳过亚马逊数据添加对应的过滤

                operateId = task.GetInt("operateId") + "_" + task.GetString("dataOperateCode");
                if (!goingUpload.ContainsKey(operateId))
                    goingUpload.Add(operateId, operateId);
            }
            //添加对亚马逊数据类型操作的过滤
            foreach (EntityCustom task in lstTaskDetail)
            {
                operateId = task.GetInt("operateId") + "_" + task.GetString("dataOperateCode");
                if (!goingUpload.ContainsKey(operateId))
                    goingUpload.Add(operateId, operateId);
            }

            // A candidate survives only when no queued task shares its key, so an operation
            // already waiting or in progress is not offered again.
            foreach (string key1 in waitUpload.Keys)
            {
                if (!goingUpload.ContainsKey(key1))
                {
                    lstWaitAddDTO.Add(waitUpload[key1]);
                }
            }

            return lstWaitAddDTO;
        }



        /// <summary>
        /// 查询未上传的数据
        /// </summary>
        /// <returns></returns>
        public IList<WaitUploadDataDTO> SelectNewItemUploadData(
            IList<UplaodTypeDTO> uplaodTypeDTO,
            IList<Entity> lstShop,
            string dataName)
        {
            // Unlike SelectUploadData, this returns the candidate list without comparing it
            // against existing tasks.
            WaitUploadDataCollection myWaitUploadData = new WaitUploadDataCollection();
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();

            lstWaitUploadDataDTO = myWaitUploadData.GetUploadDataList(uplaodTypeDTO, lstShop, dataName);

            return lstWaitUploadDataDTO;
        }
        //删除未上传的待删除的数据
        public void DeleteData(List<WaitUploadDataDTO> lstWaitDeleteWaitUploadData)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                // All deletions share one transaction. Any exception rolls back every item
                // processed so far, is logged, and is rethrown to the caller.
                dbHelper.BeginTransaction();

                int orderId, itemId;

                foreach (var item in lstWaitDeleteWaitUploadData)
                {
                    // Items whose ContentType is neither ORDER nor PRODUCT are skipped without
                    // error.
                    switch (item.ContentType)
                    {
                        case UploadDataTypeEnum.ORDER:
                            orderId = item.UploadEntityId;
                            DeleteOrder(dbHelper, orderId, item.OperateId, item.DataOperateValue, item.DataOperateCode);
                            break;

                        case UploadDataTypeEnum.PRODUCT:
                            itemId = item.UploadEntityId;
                            // Product removal goes through DelItemOperation on the same dbHelper,
                            // so it joins this transaction.
                            this.DelItemOperation(dbHelper, itemId, item.DataOperateCode);
                            break;
                    }
                }

                // The commit is reached only when every item was handled without an exception.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        public void DeleteOrder(IDbHelper dbHelper, int orderId, int operateId, DataOpeType dataOpeType)
        {
            // Unpacks DataOpeType into its Value and Code and passes them to the main overload.
            DeleteOrder(dbHelper, orderId, operateId, dataOpeType.Value, dataOpeType.Code);
        }
        public void DeleteOrder(IDbHelper dbHelper, int orderId, int operateId, int dataOperateValue, string dataOperateCode)
        {
            // A missing order skips the operateTypes update, but the operation row for
            // dataOperateCode below is still deleted.
            Entity entity = new Entity("bill_order", dbHelper).FindByKey(orderId);
            if (entity != null)
            {
                if (entity.GetString("operateTypes").Trim() != string.Empty)
                {
                    // operateTypes holds '|'-separated operation values, and every entry equal to
                    // dataOperateValue is removed. For example, "3|5|3" with value 3 becomes "5".
                    string[] operateTypes = entity["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    operateTypes = Array.FindAll<string>(operateTypes, (type) =>
                    {
                        return type != dataOperateValue.ToString();
                    });
                    entity["operateTypes"] = String.Join("|", operateTypes);
                }
                // modifyTime is updated even when operateTypes was blank and nothing was removed.
                entity["modifyTime"] = DateTime.Now;
                entity.UpdateByKey();
            }

            //处理订单的买家留言、发货信息、订单单评价的特殊操作
            Entity operationEntity = null;
            // operateId is the key of the operation row in the table chosen by the code. Any other
            // code deletes nothing beyond the order update above.
            switch (dataOperateCode)
            {
                case "order_memosetting":
                    operationEntity = new Entity("bill_remarkOperation", dbHelper).FindByKey(operateId);
                    break;
                case "order_consign":
                    operationEntity = new Entity("bill_sendGoodsRelOrder", dbHelper).FindByKey(operateId);
                    if (operationEntity != null)
                    {
                        // For order_consign, the relation row links to a bill_sendGoodsOperation
                        // row, which is deleted here. The relation row itself is deleted after the
                        // switch.
                        int sendGoodsOperateId = operationEntity.GetInt("bill_sendGoodsOperation_id");
                        Entity operationSGEntity = new Entity("bill_sendGoodsOperation", dbHelper).GetFirstByWhere("id=" + sendGoodsOperateId);
                        if (operationSGEntity != null)
                            operationSGEntity.DeleteByKey();
                    }
                    break;
                case "order_ratebuyer":
                    operationEntity = new Entity("bill_appraise", dbHelper).FindByKey(operateId);
                    break;
            }
            if (operationEntity != null)
            {
                // The operation row found in the switch is deleted last.
                operationEntity.DeleteByKey();
            }
        }

        /// <summary>
        /// 将指定的上传任务状态更新为待上传
        /// </summary>
        /// <param name="listUploadTaskIds">上传任务ID</param>
        public void UpdateTaskStateToWaitUpload(IList<int> listUploadTaskIds)
        {
            // Null or empty input returns without touching the database.
            if (listUploadTaskIds == null || listUploadTaskIds.Count <= 0)
            {
                return;
            }

            string strUploadTaskIds = DbUtil.ConnectValuesWithComma(listUploadTaskIds);
            if (string.IsNullOrEmpty(strUploadTaskIds))
            {
                return;
            }

            Entity updateEntity = new Entity("sys_uploadTaskDetail");
            // Only sys_uploadTaskDetail rows are reset; rows in sys_uploadTaskDetailList keep
            // their state.
            updateEntity["uploadState"] = UploadStateEnum.WaitingForUpload;
            updateEntity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            updateEntity.UpdateByWhere("id in(" + strUploadTaskIds + ")");
        }

        //生成商品，如果生成的商品数据存在，就删除，重新生成
        public void SaveTask(IDbHelper dbHelper, WaitUploadDataDTO waitUploadDataDTO)
        {
            int uploadEntityId = waitUploadDataDTO.UploadEntityId;
            //商品任务如果原先已经存在，先删除
            if (waitUploadDataDTO.DataOperateCode == "product_delete")
            {
                // For product_delete, the item's sp_listOperation rows are removed, except those
                // with operationType 5. Every earlier task row for the product is also removed
                // before the new task is inserted.
                DbUtil.GetObjectBySql(dbHelper, "delete from sp_listOperation where itemId={0} and operationType<>{1}", uploadEntityId, 5);
                DbUtil.GetObjectBySql(dbHelper, "delete from sys_uploadTaskDetail where contentType={0} and uploadEntityId={1}", UploadDataTypeEnum.PRODUCT, uploadEntityId);
            }

            Entity entity = new Entity("sys_uploadTaskDetail", dbHelper);//任务明细表
            entity["shopId"] = waitUploadDataDTO.ShopId;
            entity["shopName"] = waitUploadDataDTO.ShopName;
            entity["contentType"] = waitUploadDataDTO.ContentType;
            entity["dataOperateCode"] = waitUploadDataDTO.DataOperateCode;
            entity["dataOperateValue"] = waitUploadDataDTO.DataOperateValue;
            entity["uploadEntityId"] = uploadEntityId;
            entity["operateId"] = waitUploadDataDTO.OperateId;
            entity["dataName"] = waitUploadDataDTO.DataName;
            entity["operateName"] = waitUploadDataDTO.OperateName;
            entity["detailUrl"] = waitUploadDataDTO.DetailUrl;
            // New tasks start as waiting at priority 3. The other fields are copied from the DTO
            // unchanged.
            entity["uploadState"] = UploadStateEnum.WaitingForUpload;
            entity["priority"] = 3;//3 普通优先级
            entity["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["del"] = 0;
            // Requires a current login user with a non-null UserName, since Trim is called on it.
            entity["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            entity.Insert();
        }


        /// <summary>
        /// 根据亚马逊的产品生成上传任务主表里的数据
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="amazonUploadTaskDTO"></param>
        /// <returns>新生成任务的主键</returns>
        public int SaveAmazonTask(IDbHelper dbHelper, AmazonUploadTaskDTO amazonUploadTaskDTO)
        {
            // Main-table row for a marketplace batch. operateId and uploadEntityId are not set,
            // and the detail rows point back to this row.
            Entity entity = new Entity("sys_uploadTaskDetail", dbHelper);//任务明细表
            entity["shopId"] = amazonUploadTaskDTO.ShopId;
            entity["shopName"] = amazonUploadTaskDTO.ShopName;
            entity["contentType"] = amazonUploadTaskDTO.ContentType;
            entity["dataOperateCode"] = amazonUploadTaskDTO.DataOperateCode;
            entity["dataName"] = amazonUploadTaskDTO.DataName;
            entity["operateName"] = amazonUploadTaskDTO.OperateName;
            entity["uploadState"] = UploadStateEnum.WaitingForUpload;
            entity["priority"] = 3;//3 为普通优先级
            entity["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["del"] = 0;
            entity["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            // The id read from the inserted entity becomes uploadTaskId on each detail row written
            // by SaveAmazonAllTask.
            int id = entity.Insert().GetInt("id");
            return id;
        }

        /// <summary>
        /// 根据亚马逊的数据生成商品上传任务
        /// </summary>
        /// <param name="amazonUploadTaskDictionary">第一层的key是主表ID，value是存放对应明细表的集合</param>
        public void SaveTask(IDbHelper dbHelper, Dictionary<int, IList<AmazonUploadTaskDTO>> amazonUploadTaskDictionary)
        {
            // A null dictionary writes nothing. The outer key is used only for lookup, and every
            // DTO in every list gets its own main row followed by its detail rows.
            if (amazonUploadTaskDictionary != null)
            {
                IList<AmazonUploadTaskDTO> amazonUploadTaskList;
                int amazonAllTaskId;
                foreach (int key in amazonUploadTaskDictionary.Keys)
                {
                    amazonUploadTaskList = amazonUploadTaskDictionary[key];
                    if (amazonUploadTaskList != null)
                    {
                        foreach (AmazonUploadTaskDTO value in amazonUploadTaskList)
                        {
                            //生成主表里的数据
                            amazonAllTaskId = SaveAmazonTask(dbHelper, value);

                            // A DTO with a null amazonUploadTaskList still gets a main row, just
                            // with no detail rows.
                            if (value.amazonUploadTaskList != null)
                            {
                                foreach (WaitUploadDataDTO aa in value.amazonUploadTaskList)
                                {
                                    SaveAmazonAllTask(dbHelper, aa, amazonAllTaskId);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据亚马逊的产品生成亚马逊上传明细表里的数据
        /// </summary>
        /// <param name="waitUploadDataDTO"></param>
        /// <param name="amazonAllTaskId">对应主表里的主键</param>
        public void SaveAmazonAllTask(IDbHelper dbHelper, WaitUploadDataDTO waitUploadDataDTO, int amazonAllTaskId)
        {
            int uploadEntityId = waitUploadDataDTO.UploadEntityId;
            //商品任务如果原先已经存在，先删除
            if (waitUploadDataDTO.DataOperateCode == "product_delete")
            {
                // Unlike SaveTask, product_delete here clears every sp_listOperation row of the
                // item with no operationType exception. It also removes earlier detail-list rows
                // for the product, matched by targetId.
                string sql = string.Format("delete from sp_listOperation where itemId={0}", uploadEntityId);
                dbHelper.ExecuteNonQuery(sql);
                sql = string.Format("delete from sys_uploadTaskDetailList where contentType={0} and targetId={1}", UploadDataTypeEnum.PRODUCT, uploadEntityId);
                dbHelper.ExecuteNonQuery(sql);
            }

            Entity entity = new Entity("sys_uploadTaskDetailList", dbHelper);
            entity["shopId"] = waitUploadDataDTO.ShopId;
            entity["shopName"] = waitUploadDataDTO.ShopName;
            entity["contentType"] = waitUploadDataDTO.ContentType;
            // uploadTaskId ties this detail row to the main row created by SaveAmazonTask.
            entity["uploadTaskId"] = amazonAllTaskId;
            entity["dataOperateCode"] = waitUploadDataDTO.DataOperateCode;
            entity["dataOperateValue"] = waitUploadDataDTO.DataOperateValue;
            entity["operateId"] = waitUploadDataDTO.OperateId;
            entity["dataName"] = waitUploadDataDTO.DataName;
            entity["targetId"] = waitUploadDataDTO.UploadEntityId;
            // Every detail row is written with sysId 5, whatever the DTO holds. UploadEntityId is
            // stored in targetId, since this table is matched on targetId above.
            entity["sysId"] = 5;
            entity["uploadState"] = UploadStateEnum.WaitingForUpload;
            entity["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity["del"] = 0;
            entity["dataPart"] = waitUploadDataDTO.DataPart;
            entity["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            int id = entity.Insert().GetInt("id");
        }


        /// <summary>
        /// 获取对应的数据
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <param name="itemDic"></param>
        /// <param name="itemContenDic"></param>
        /// <param name="dicPicIndexAndFullPath"></param>
        /// <param name="shopDic"></param>
        public void GetItemData(IList<int> itemIdList, out Dictionary<int, Entity> itemDic,
            out Dictionary<int, string> itemContenDic, out Dictionary<int, Dictionary<int, string>> dicPicIndexAndFullPath,
            out Dictionary<int, int> shopDic)
        {
            // groupList collects comma-separated id strings, one per query batch.
            IList<string> groupList = new List<string>();
            shopDic = new Dictionary<int, int>();
            itemDic = new Dictionary<int, Entity>();
            itemContenDic = new Dictionary<int, string>();
            dicPicIndexAndFullPath = new Dictionary<int, Dictionary<int, string>>();
            //当新安装软件上传数据的时候有可能出现这样的bug个查询条件参数的长度不允许超过2100，将数据相差进行分片段查询
            if (itemIdList.Count > 100)
            {
                // Batches hold at most 100 ids. With 250 ids, tableTim is 3 and the batches cover
                // indexes 0-99, 100-199 and 200-249.
                int groupForCount = 100;
                int itemCount = itemIdList.Count;
                int tableTim = itemCount % groupForCount == 0? itemCount / groupForCount : itemCount / groupForCount + 1;
                for (int tim = 1; tim <= tableTim; tim++)
                {
                    string groupValues = null;
                    int second = 0;
                    // second is the exclusive end index, capped at itemCount for the last batch.
                    if (itemCount > tim * groupForCount)
                    {
                        second = tim * groupForCount;
                    }
                    else
                    {
                        second = itemCount;
                    }
                    for (int tag = (tim - 1) * groupForCount; tag < second; tag++)
                    {
                        // groupValues starts as null; concatenating onto null treats it as empty,
                        // so the first id needs no special case.
                        groupValues += DataConvert.ToString(itemIdList[tag]) + ",";
                    }
                    groupValues = groupValues.TrimEnd(new char[] { ',' });
                    groupList.Add(groupValues);
                }
            }
            else
            {
                // With an empty id list, values stays empty and the group is skipped by the
                // empty check below.
                string values = string.Empty;
                foreach (int tag in itemIdList)
                {
                    values += tag.ToString() + ",";
                }
                values = values.TrimEnd(new char[] { ',' });
                groupList.Add(values);
            }
            // Every non-empty batch runs its own item, content and picture queries and merges the
            // results into the out dictionaries.
            foreach (string itemIds in groupList)
            {
                //当在传递组合商品的信息的时候为才进来行如下的操作
                if (!string.IsNullOrEmpty(itemIds))
                {
                    //所有商品的图片路径都在这一生成到内存中
                    //获取商品基本信息
                    IList<Entity> itemList = new Entity("sp_item").FindByWhere("id in (" + itemIds + ")");

                    //获取商品描述
                    IList<Entity> itemContentList = new Entity("sp_itemContent").FindByWhere("itemId in (" + itemIds + ")");
                    Dictionary<int, Dictionary<int, string>> itemPicIndexAndFullPath = GetDicPicIndexAndFullPath(itemIds);
                    foreach (Entity itemEntity in itemList)
                    {
                        // Keeps the first row per id, so duplicate ids across batches don't make
                        // Add throw.
                        if (!itemDic.ContainsKey(itemEntity.GetInt("id")))
                        {
                            itemDic.Add(itemEntity.GetInt("id"), itemEntity);
                        }
                    }
                    foreach (Entity itemContentEntity in itemContentList)
                    {
                        // Only the first content row per itemId is kept.
                        if (!itemContenDic.ContainsKey(itemContentEntity.GetInt("itemId")))
                        {
                            itemContenDic.Add(itemContentEntity.GetInt("itemId"), itemContentEntity.GetString("content"));
                        }
                    }
                    foreach (int itemId in itemPicIndexAndFullPath.Keys)
                    {
                        if (!dicPicIndexAndFullPath.ContainsKey(itemId))
                        {
                            dicPicIndexAndFullPath.Add(itemId, itemPicIndexAndFullPath[itemId]);
                        }
                    }
                }
            }
            //所有网店的系统ID都在这处理到内存中
            IList<Entity> shopList = this.GetShopList();
            // shopDic maps every shop id returned by GetShopList to its sysId, independent of
            // itemIdList.
            foreach (Entity item in shopList)
            {
                if (!shopDic.ContainsKey(item.GetInt("id")))
                {
                    shopDic.Add(item.GetInt("id"), item.GetInt("sysId"));
                }
            }
        }
        /// <summary>
        /// Builds itemId → (picIndex → full path), where the path is
        /// AppConfig.CurrentDomainDirectory, a backslash and LocalPath. For example, rows (7, 0,
        /// img\a.jpg) and (7, 1, img\b.jpg) give {7: {0: dir\img\a.jpg, 1: dir\img\b.jpg}}. itemIds
        /// must be a non-empty comma-separated list; both callers pass only non-empty batches.
        /// </summary>
        public Dictionary<int, Dictionary<int, string>> GetDicPicIndexAndFullPath(string itemIds)
        {
            Dictionary<int, Dictionary<int, string>> itemPicList = new Dictionary<int, Dictionary<int, string>>();
            string sql = "select picIndex,itemId,LocalPath from sp_pictures where itemId in (" + itemIds + ") order by itemId";
            DataTable dt = DbUtil.FindDtBySql(sql);
            foreach (DataRow dr in dt.Rows)
            {
                // This fresh inner dictionary is kept only when the item is seen for the first
                // time.
                Dictionary<int, string> dicPicIndexAndFullPath = new Dictionary<int, string>();
                int itemId = DataConvert.ToInt(dr["itemId"]);
                if (!itemPicList.ContainsKey(itemId))
                {
                    dicPicIndexAndFullPath.Add(DataConvert.ToInt(dr["picIndex"]), AppConfig.CurrentDomainDirectory + @"\" + DataConvert.ToString(dr["LocalPath"]));
                    itemPicList.Add(itemId, dicPicIndexAndFullPath);
                }
                else
                {
                    dicPicIndexAndFullPath = itemPicList[itemId];
                    int picIndex = DataConvert.ToInt(dr["picIndex"]);
                    // A repeated picIndex for the same item keeps the first path.
                    if (!dicPicIndexAndFullPath.ContainsKey(picIndex))
                    {
                        dicPicIndexAndFullPath.Add(picIndex, AppConfig.CurrentDomainDirectory + @"\" + DataConvert.ToString(dr["LocalPath"]));
                    }
                    // Stores the same dictionary instance again; the Add above already updated it
                    // in place.
                    itemPicList[itemId] = dicPicIndexAndFullPath;
                }
            }
            return itemPicList;
        }

        /// <summary>
        /// 获取对应的数据[亚马逊商品对应的商品Id]
        /// </summary>
        /// <param name="amazonItemIdList"></param>
        /// <param name="itemDic"></param>
        /// <param name="itemContenDic"></param>
        /// <param name="amazonItemDic"></param>
        /// <param name="amazonItemWarrantyDic"></param>
        /// <param name="amazonItemWarningsDic"></param>
        /// <param name="amazonItemKeyWordsDic"></param>
        /// <param name="dicPicIndexAndFullPath"></param>
        /// <param name="shopDic"></param>
        public void GetAmazonItemData(IList<int> amazonItemIdList, out Dictionary<int, Entity> itemDic,
            out Dictionary<int, string> itemContenDic, out Dictionary<int, Entity> amazonItemDic,
            out Dictionary<int, Entity> amazonItemWarrantyDic, out Dictionary<int, Entity> amazonItemWarningsDic,
            out Dictionary<int, Entity> amazonItemKeyWordsDic, out Dictionary<int, Dictionary<int, string>> dicPicIndexAndFullPath,
            out Dictionary<int, int> shopDic)
        {
            // Uses the same batching and first-row-wins merging as GetItemData, with four extra
            // per-item lookups in the amazon_sp_* tables.
            IList<string> groupList = new List<string>();
            shopDic = new Dictionary<int, int>();
            itemDic = new Dictionary<int, Entity>();
            itemContenDic = new Dictionary<int, string>();
            amazonItemDic = new Dictionary<int, Entity>();
            amazonItemWarrantyDic = new Dictionary<int, Entity>();
            amazonItemWarningsDic = new Dictionary<int, Entity>();
            amazonItemKeyWordsDic = new Dictionary<int, Entity>();
            dicPicIndexAndFullPath = new Dictionary<int, Dictionary<int, string>>();
            //当新安装软件上传数据的时候有可能出现这样的bug个查询条件参数的长度不允许超过2100，将数据相差进行分片段查询
            if (amazonItemIdList.Count > 100)
            {
                int groupForCount = 100;
                int itemCount = amazonItemIdList.Count;
                // Ceiling division: 201 ids give 3 batches of 100, 100 and 1 ids.
                int tableTim = itemCount % groupForCount == 0 ? itemCount / groupForCount : itemCount / groupForCount + 1;
                for (int tim = 1; tim <= tableTim; tim++)
                {
                    string groupValues = null;
                    int second = 0;
                    if (itemCount > tim * groupForCount)
                    {
                        second = tim * groupForCount;
                    }
                    else
                    {
                        second = itemCount;
                    }
                    for (int tag = (tim - 1) * groupForCount; tag < second; tag++)
                    {
                        groupValues += DataConvert.ToString(amazonItemIdList[tag]) + ",";
                    }
                    groupValues = groupValues.TrimEnd(new char[] { ',' });
                    groupList.Add(groupValues);
                }
            }
            else
            {
                // An empty id list leaves values empty, so the group is skipped here as well.
                string values = string.Empty;
                foreach (int tag in amazonItemIdList)
                {
                    values += tag.ToString() + ",";
                }
                values = values.TrimEnd(new char[] { ',' });
                groupList.Add(values);
            }
            // Each non-empty batch runs its item, content, four amazon_sp_* and picture queries
            // before merging.
            foreach (string itemIds in groupList)
            {
                //当在传递组合商品的信息的时候为才进来行如下的操作
                if (!string.IsNullOrEmpty(itemIds))
                {
                    //所有商品的图片路径都在这一生成到内存中
                    //获取商品基本信息
                    IList<Entity> itemList = new Entity("sp_item").FindByWhere("id in (" + itemIds + ")");

                    //获取商品描述
                    IList<Entity> itemContentList = new Entity("sp_itemContent").FindByWhere("itemId in (" + itemIds + ")");

                    //获取亚马逊产品的具体属性信息
                    IList<Entity> amazonItemList = new Entity("amazon_sp_item").FindByWhere("itemId in (" + itemIds + ")");

                    //获取亚马逊产品os与商品服务
                    IList<Entity> amazonWarrantyList = new Entity("amazon_sp_ItemWarranty").FindByWhere("itemId in (" + itemIds + ")");

                    //获取亚马逊产品注意事项
                    IList<Entity> amazonWarningsList = new Entity("amazon_sp_itemWarnings").FindByWhere("itemId in (" + itemIds + ")");

                    //获取亚马逊产品额外的搜索关键字
                    IList<Entity> amazonKeyWordsList = new Entity("amazon_sp_itemKeyWords").FindByWhere("itemId in (" + itemIds + ")");

                    //获取亚马逊产品的图片
                    Dictionary<int, Dictionary<int, string>> itemPicIndexAndFullPath = GetDicPicIndexAndFullPath(itemIds);
                    foreach (Entity itemEntity in itemList)
                    {
                        if (!itemDic.ContainsKey(itemEntity.GetInt("id")))
                        {
                            itemDic.Add(itemEntity.GetInt("id"), itemEntity);
                        }
                    }
                    foreach (Entity itemContentEntity in itemContentList)
                    {
                        if (!itemContenDic.ContainsKey(itemContentEntity.GetInt("itemId")))
                        {
                            itemContenDic.Add(itemContentEntity.GetInt("itemId"), itemContentEntity.GetString("content"));
                        }
                    }
                    // Each amazon_sp_* dictionary keeps only the first row per itemId. An item
                    // with several warranty, warning or keyword rows therefore yields just one of
                    // them.
                    foreach (Entity amazonItemEntity in amazonItemList)
                    {
                        if (!amazonItemDic.ContainsKey(amazonItemEntity.GetInt("itemId")))
                        {
                            amazonItemDic.Add(amazonItemEntity.GetInt("itemId"), amazonItemEntity);
                        }
                    }
                    foreach (Entity amazonWarrantyEntity in amazonWarrantyList)
                    {
                        if (!amazonItemWarrantyDic.ContainsKey(amazonWarrantyEntity.GetInt("itemId")))
                        {
                            amazonItemWarrantyDic.Add(amazonWarrantyEntity.GetInt("itemId"), amazonWarrantyEntity);
                        }
                    }
                    foreach (Entity amazonWarningsEntity in amazonWarningsList)
                    {
                        if (!amazonItemWarningsDic.ContainsKey(amazonWarningsEntity.GetInt("itemId")))
                        {
                            amazonItemWarningsDic.Add(amazonWarningsEntity.GetInt("itemId"), amazonWarningsEntity);
                        }
                    }
                    foreach (Entity amazonKeyWordsEntity in amazonKeyWordsList)
                    {
                        if (!amazonItemKeyWordsDic.ContainsKey(amazonKeyWordsEntity.GetInt("itemId")))
                        {
                            amazonItemKeyWordsDic.Add(amazonKeyWordsEntity.GetInt("itemId"), amazonKeyWordsEntity);
                        }
                    }
                    foreach (int itemId in itemPicIndexAndFullPath.Keys)
                    {
                        if (!dicPicIndexAndFullPath.ContainsKey(itemId))
                        {
                            dicPicIndexAndFullPath.Add(itemId, itemPicIndexAndFullPath[itemId]);
                        }
                    }
                }
            }
            //所有网店的系统ID都在这处理到内存中
            IList<Entity> shopList = this.GetShopList();
            // shopDic is filled as in GetItemData, covering every shop from GetShopList.
            foreach (Entity item in shopList)
            {
                if (!shopDic.ContainsKey(item.GetInt("id")))
                {
                    shopDic.Add(item.GetInt("id"), item.GetInt("sysId"));
                }
            }
        }
    }
}
