/*
 * Stores and updates product rows (table sp_item) and their related rows for an online-shop sync
 * engine. Upload results flow through SaveUploadRs: on success it updates the product's state,
 * onSell value and operateTypes list. On failure it stores a filtered message, commits, then
 * rethrows so the caller still sees the failure. Gathered data is saved by SaveGatherData in two
 * phases: helper methods first build or load the product, content, shop-sort and system-sort
 * entities, then one transaction inserts or updates them in order, with the product written first
 * because its id keys the rest. SaveProductProperty replaces a product's property, custom-property
 * and sell-property rows in a single transaction. The static defaultAddress cache is shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil.Top;
using DataUtil;
using NetShop.OperateUtil.Enums;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品数据操作类
    /// </summary>
    public class ProductOperate :BaseDataOperate
    {
        /// <summary>
        /// Cache of the configured default ship-from value, filled on the first GetDefaultAddress
        /// call and reused afterwards. Because it is static, it is shared by every instance and is
        /// never reloaded. Null means not loaded yet; an empty string means it was loaded and no
        /// config row was found.
        /// </summary>
        private static string defaultAddress;

        /// <summary>
        /// Table name used by GetEntity to find or create the product row.
        /// </summary>
        public override string MainTableName
        {
            get { return "sp_item"; }
        }

        /// <summary>
        /// 从数据中，获取采集数据的关键字值
        /// </summary>
        /// <param name="uploadEntity"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public override string GetKeyFromData(Entity uploadEntity, int shopId)
        {
            // Throws unless the entity is an sp_item row, so the id read below always refers to a
            // product.
            CheckUploadEntity(uploadEntity);

            // The key is read back from the stored row, not from the entity's fields, so an
            // onlineKey set on uploadEntity but not yet saved is not returned.
            string sql = "select onlineKey from sp_item where id =" + uploadEntity.GetInt("id");
            return DbUtil.GetStringBySql(sql);
        }

        /// <summary>
        /// 检查是否为有效的商品实体
        /// </summary>
        /// <param name="uploadEntity"></param>
        public override void CheckUploadEntity(Entity uploadEntity)
        {
            // The table name is compared case-insensitively, so "SP_ITEM" also passes. A null
            // entity throws the same exception as a wrong table.
            if (uploadEntity == null || uploadEntity.TableName.ToLower() != "sp_item")
            {
                throw new Exception("第一个参数必须是商品数据");
            }
        }

        /// <summary>
        /// 获取上传数据实体的关联表的实体
        /// </summary>
        /// <param name="uploadEntity"></param>
        /// <param name="optId"></param>
        /// <param name="relTableName"></param>
        /// <param name="shopId"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="fieldNames">指定获取哪些字段值</param>
        /// <returns></returns>
        public override IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            #region 参数检查
            // Validates before anything else, so a wrong entity throws even when relTableName is
            // blank.
            CheckUploadEntity(uploadEntity);

            IList<Entity> entityList = new List<Entity>();
            // A null or whitespace table name returns an empty list rather than throwing.
            if (relTableName == null || relTableName.Trim().Length <= 0)
            {
                return entityList;
            }
            #endregion

            int productId = uploadEntity.GetInt("id");
            // Normalised once so that inputs like " SP_ItemContent " match the lowercase names
            // compared below.
            relTableName = relTableName.ToLower().Trim();
            if (relTableName.ToLower() == "sp_item")
            {
                // The product row itself, limited to the columns in fieldNames.
                string whereClause = "id=" + productId;
                entityList = new Entity("sp_item").FindByWhere(whereClause, fieldNames);
                return entityList;
            }

            if (relTableName.ToLower() == "sp_itemcontent")
            {
                // Content rows are linked to the product through their itemId column.
                string whereClause = "itemId=" + productId;
                entityList = new Entity("sp_itemContent").FindByWhere(whereClause, fieldNames);
                return entityList;
            }

            if (relTableName.ToLower() == "sp_syssort")
            {
                string strSql = "select s.* from sp_sysSort s\r\n" +
                    "                    inner join sys_shop o on s.sysid=o.sysid and o.id=" + shopId + "\r\n" +
                    "                    where s.itemId = " + productId;

                IList<EntityCustom> entities = DbUtil.FindBySql(strSql);
                if (entities.Count <= 0)
                {
                    return entityList;
                }
                entityList.Add(entities[0].ToEntity("sp_sysSort"));
                return entityList;
            }

            // Any other table name yields an empty list.
            return entityList;
        }

        /// <summary>
        /// 保存上传搬家的结果
        /// </summary>
        /// <param name="uploadEntity"></param>
        /// <param name="optId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopName"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public override string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            // Failure text and key come from the step's temporary gathered data. A null failure
            // text means the step succeeded.
            string failRs = step.TmpData.GetStringNull("sp_scsbyy");
            string key = step.TmpData.GetStringNull("sp_gjz");

            // On failure this call records the reason and then throws, so the return below is
            // reached only on success, on a null operation type or on a user cancel.
            SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType,
                failRs, key, step.TmpData);
            return key;
        }

        public override void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType,
                                    string failRs = null, string key = null, EntityCustom gatherData = null)
        {
            // With no operation type there is nothing to record, so the method returns without
            // validating or writing anything.
            if (dataOpeType == null)
            {
                return;
            }

            string dataOpeTypeValue = null;

            switch (dataOpeType.Code)
            {
                case "product_enlist":
                    dataOpeTypeValue = "1";
                    break;
                case "product_delist":
                    dataOpeTypeValue = "2";
                    break; 
                case "product_add":
                    dataOpeTypeValue = "3";
                    break;
                case "product_update":
                    dataOpeTypeValue = "4";
                    break;
                case "product_delete":
                    dataOpeTypeValue = "5";
                    break;
            }

            //说明是用户取消上传的数据
            if (failRs == "用户已取消操作")
            {
                return;
            }

            Renrafen.CommonUtil.Log.WriteLog(uploadEntity == null ? "true" : "false");
            #region 检查参数
            CheckUploadEntity(uploadEntity);

            // An add that reports neither a failure nor a key is turned into a failure. The new
            // row would otherwise have no online key to match on later.
            if (dataOpeType.Code == "product_add" && failRs == null && key == null)
            {
                failRs = "未采集新发布数据在网店" + shopName + "中的关键字";
            }
            #endregion

            #region 保存到数据
            // The transaction runs on the product entity's own helper, and every write given
            // dbHelper joins it.
            IDbHelper dbHelper = uploadEntity.DbHelper;

            try
            {
                dbHelper.BeginTransaction();
                Entity sp_item = uploadEntity;
                if (sp_item == null)
                {
                    throw new Exception("商品不存在或已在本地删除，请删除当前上传任务");
                }

                if (failRs == null)
                {
                    //新增、修改、删除只操作一次即可
                    new Entity("sp_listOperation", dbHelper).DeleteByKey(optId);

                    // Removes this operation's token from operateTypes. Example: "1|3|4" with
                    // product_add ("3") becomes "1|4". The change is only saved when the branch
                    // chosen below calls UpdateByKey on sp_item.
                    if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                    {
                        string[] types = sp_item["operateTypes"].ToString().Split(new string[] {"|"}, StringSplitOptions.RemoveEmptyEntries);
                        types = Array.FindAll<string>(types, delegate(string type) { return type != dataOpeTypeValue; });
                        
                        sp_item["operateTypes"] = String.Join("|", types);
                    }

                    //清失败原因
                    Entity sp_itemContent = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + sp_item.GetInt("id"));
                    // A successful upload clears the stored upload failure message. faultReason is
                    // cleared only for add and update.
                    if (sp_itemContent != null)
                    {
                        sp_itemContent["uploadFailMsg"] = string.Empty;
                        if (dataOpeType.Code == "product_update" ||
                            dataOpeType.Code == "product_add"
                            )
                        {
                            sp_itemContent["faultReason"] = string.Empty;
                        }
                        sp_itemContent.UpdateByKey();
                    }

                    // Enlist sets state 1 and looks up the matching onSell value. Delist below
                    // does the same with state 0 and the warehouse value.
                    if (dataOpeType.Code == "product_enlist")//这里只是点击了钮丝毫没有上传数据
                    {
                        sp_item["state"] = 1;
                        UpdatePrdduct(dbHelper, sp_item, ListOperationEnum.Enlist);
                    }
                    else if (dataOpeType.Code == "product_delist")
                    {
                        sp_item["state"] = 0;
                        UpdatePrdduct(dbHelper, sp_item, ListOperationEnum.Delist);
                    }
                    else if (dataOpeType.Code == "product_delete")
                    {
                        // Deletion depends on the item's del flag; see DeleteProduct.
                        DeleteProduct(dbHelper, sp_item);
                    }
                    else
                    {
                        // Add and update go to the overload that also applies the key and gathered
                        // data.
                        UpdatePrdduct(dbHelper, sp_item, dataOpeType, key, gatherData,failRs);
                    }
                }
                else if(failRs != null)
                { 
                    //然后保存失败信息    
                    failRs = OperateUploadFailReason(failRs);
                   
                    Entity spItemContent = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + sp_item["id"].ToString());
                    if (spItemContent != null)
                    {
                        spItemContent["uploadFailMsg"] = failRs;
                        spItemContent["modifyDate"] = DateTime.Now;
                        spItemContent.UpdateByKey();
                    }

                    Entity spListOperation = new Entity("sp_listOperation").FindByKey(optId);
                    if (spListOperation != null)
                    {
                        // isUpload = -1 marks the list operation as failed while keeping the row,
                        // unlike the success path, which deletes it.
                        spListOperation["isUpload"] = -1;
                        spListOperation["uploadFailMsg"] = failRs;
                        spListOperation.UpdateByKey();
                    }
                }
                // Commits the failure record too, so the message persists even though an exception
                // follows.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                throw new SysException(OpeTypeEnum.Error, ex.Message, ex);
            }

            // Raised after the commit so the caller learns of the failure without the recorded
            // message being rolled back.
            if (failRs != null)
            {
                throw new Exception(failRs.ToString());
            }
            #endregion
        }

        /// <summary>
        /// 对采集返回的失败原因进行过滤
        /// </summary>
        /// <param name="failRs">原因</param>
        /// <returns></returns>
        private string OperateUploadFailReason(string failRs)
        {
            // Line breaks are removed so the stored message is a single line. The caller only
            // passes a non-null reason.
            failRs = failRs.ToString().Replace("\n", "").Replace("\r", ""); //去掉失败原因中的换行符
            // Hints are inserted before truncation, so their length counts toward the
            // 2000-character limit.
            failRs = InsertAfterStr(failRs, "新旧程度", "同时请确保您有发布该类目全新商品的权限");     //增加附加原因描述
            failRs = InsertAfterStr(failRs, "您不能使用他人图片空间的图片", "请进行图片搬家操作。");  //增加附加原因描述

            // Messages over 2000 characters are cut to 1900 plus "......", for example 2500
            // characters become 1906.
            if (failRs != null && failRs.Length > 2000)
            {
                failRs = failRs.Substring(0, 1900) + "......";
            }

            return failRs;
        }

        /// <summary>
        /// 在原始字符串中查找关键词，并在关键词后插入字符
        /// </summary>
        /// <param name="ordiStr">原始字符串</param>
        /// <param name="findStr">查找的关键词</param>
        /// <param name="insertStr">插入的句子</param>
        /// <returns></returns>
        private string InsertAfterStr(string ordiStr, string findStr, string insertStr) 
        {
            // If any argument is null or empty, the original string is returned unchanged.
            if (string.IsNullOrEmpty(ordiStr) || string.IsNullOrEmpty(findStr) || string.IsNullOrEmpty(insertStr))
            {
                return ordiStr;
            }
            // Only the first occurrence is handled. Example: "AB新旧程度CD" finds the keyword at index
            // 2; insertion at 2 + 4 = 6 gives "AB新旧程度,<hint>CD". The comma separates the hint from
            // the keyword.
            if (ordiStr.IndexOf(findStr) >= 0)
            {
                ordiStr = ordiStr.Insert(ordiStr.IndexOf(findStr) + findStr.Length, ","+insertStr);
            }
            return ordiStr;

        }

        /// <summary>
        /// 将商品放入回收站或真正删除
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        private void DeleteProduct(IDbHelper dbHelper, Entity sp_item)
        {
            // The del flag decides the outcome: 1 moves the item to the recycle state, 2 or more
            // removes it and its related rows, and 0 or less changes nothing.
            int productId = sp_item.GetInt("id");
            int del = sp_item.GetInt("del");

            if (del == 1)
            {
                // Soft delete: clearing onlineKey means GetEntity no longer finds this row by the
                // online key, and state 2 marks it deleted.
                sp_item["onlineKey"] = "";
                sp_item["state"] = 2;//状态设为删除
                sp_item.UpdateByKey();
            }
            else if (del >= 2)
            {
                // Child rows are removed before the item row, all through the transaction's
                // helper, so a later failure rolls them all back.
                string sql = "delete from sp_itemContent where itemId=" + productId;
                DbUtil.GetObjectBySql(dbHelper, sql,null);

                sql = "delete from sp_sellProperty where itemId=" + productId;
                DbUtil.GetObjectBySql(dbHelper, sql, null);
                
                sql = "delete from sp_property where itemId=" + productId;
                DbUtil.GetObjectBySql(dbHelper, sql, null);

                sql = "delete from sp_sysSort where itemId=" + productId;
                DbUtil.GetObjectBySql(dbHelper, sql, null);

                sql = "delete from sp_shopSort where itemId=" + productId;
                DbUtil.GetObjectBySql(dbHelper, sql, null);

                sp_item.DeleteByKey();
            }
        }

        /// <summary>
        /// 更新商品上下架状态
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="type"></param>
        private void UpdatePrdduct(IDbHelper dbHelper, Entity sp_item, ListOperationEnum type)
        {
            //查询sp_item中的onSell值要插入什么值根据sys_sysEnumItem的value进行获取。
            IList<Entity> onSellEnum = new Entity("sys_sysEnumItem").FindByWhere("enumTypeCode='sjsj' and sysId=" + sp_item.GetInt("sysId"));
            // onSell is set from the product system's enum items of type 'sjsj'. If no item name
            // matches, onSell keeps its old value and the row is still saved.
            if (type == ListOperationEnum.Enlist)
            {
                // The first item whose name contains 立刻 or 立即上架 wins, and the loop stops there.
                foreach (Entity spES in onSellEnum)
                {
                    if (spES.GetString("enumItemName").Trim().Contains("立刻") ||
                        spES.GetString("enumItemName").Trim().Contains("立即上架"))//立即上架、立刻上架
                    {
                        sp_item["onSell"] = spES.GetString("value").Trim();
                        break;
                    }
                }
            }
            else
            {
                foreach (Entity spES in onSellEnum)
                {
                    // For delist, the first item whose name contains 放入仓库 is used.
                    if (spES.GetString("enumItemName").Trim().Contains("放入仓库"))//放入仓库中
                    {
                        sp_item["onSell"] = spES.GetString("value").Trim();
                        break;
                    }
                }
            }

            // Also saves state and operateTypes set by SaveUploadRs before this call.
            sp_item.UpdateByKey();
        }

        private void UpdatePrdduct(IDbHelper dbHelper, Entity sp_item,DataOpeType dataOpeType, string key,EntityCustom gatherData,string failRs)
        {
            // Only add and update change anything. For other codes this overload writes nothing,
            // including the operateTypes edit made by the caller.
            if (dataOpeType.Code == "product_add" ||
                dataOpeType.Code == "product_update"
                )
            {
                if (!string.IsNullOrEmpty(key))
                {
                    sp_item["onlineKey"] = key;
                }

                //处理网站商品状态
                if (sp_item.GetInt("sysId") == (int)SysInfoEnum.Taobao ||
                    sp_item.GetInt("sysId") == (int)SysInfoEnum.Ralsavel ||
                    sp_item.GetInt("sysId") == 6
                    )//表示为淘宝、拍拍和百度
                {
                    string onSellString = null;
                    string inStockString = null;
                    string seTimeString = null;
                    IList<Entity> onSellEnum = new Entity("sys_sysEnumItem").FindByWhere("enumTypeCode='sjsj' and sysId=" + sp_item.GetInt("sysId"));
                    // Sorts the 'sjsj' enum values into three kinds: immediate, scheduled and
                    // warehouse. There is no break, so the last matching item of each kind wins.
                    // Within one item, the immediate keywords are checked first.
                    foreach (Entity spES in onSellEnum)
                    {
                        if (spES.GetString("enumItemName").Trim().Contains("立刻") || spES.GetString("enumItemName").Trim().Contains("立即"))
                        {
                            onSellString = spES.GetString("value").Trim();
                        }
                        else if (spES.GetString("enumItemName").Trim().Contains("设定") || spES.GetString("enumItemName").Trim().Contains("定时"))
                        {
                            seTimeString = spES.GetString("value").Trim();
                        }
                        else if (spES.GetString("enumItemName").Trim().Contains("仓库"))
                        {
                            inStockString = spES.GetString("value").Trim();
                        }
                    }

                    // State stays 0 when onSell matches none of the three values.
                    int state = 0;
                    string onSell = sp_item.GetString("onSell").Trim();
                    if (onSell == onSellString)
                    {
                        state = 1;
                    }
                    else if (onSell == inStockString)
                    {
                        state = 0;
                    }
                    else if (onSell == seTimeString)
                    {
                        // The scheduled time is onSellDate plus onSellHour hours and onSellMin
                        // minutes. Example: a midnight date with hour 14 and minute 30 gives 14:30
                        // that day. If that is still ahead of now, state is 0; otherwise it is 1.
                        DateTime onSellTime = sp_item.GetDate("onSellDate");
                        onSellTime=onSellTime.AddHours(sp_item.GetInt("onSellHour"));
                        onSellTime=onSellTime.AddMinutes(sp_item.GetInt("onSellMin"));
                        if (onSellTime > DateTime.Now)
                        {
                            state = 0;
                        }
                        else
                        {
                            state = 1;
                        }
                    }

                    sp_item["state"] = state;

                    // Integrity and photoModified are reset to 0 after every successful add or
                    // update on these systems.
                    sp_item["integrity"] = 0;
                    
                    if (gatherData != null)
                    {
                        #region 对搜索关键字，商品URL和展示URL进行特殊处理
                        if (!string.IsNullOrEmpty(gatherData.GetString("sp_gjz")))
                        {
                            sp_item["onlineKey"] = gatherData.GetString("sp_gjz");
                        }
                        if (!string.IsNullOrEmpty(gatherData.GetString("sp_url")))
                        {
                            sp_item["detailUrl"] = gatherData.GetString("sp_url");
                        }
                        if (!string.IsNullOrEmpty(gatherData.GetString("sp_showUrl")))
                        {
                            sp_item["showUrl"] = gatherData.GetString("sp_showUrl");
                        }
                        #endregion
                    }

                    sp_item["photoModified"] = 0;
                    #region 如果采集成功后商品状态为上架，将该商品的上架的列表操作记录删除，否则下架

                    // After a listed result, a pending enlist list-operation for the item is
                    // checked. If the current user has no live (del=0) upload task detail for it,
                    // the enlist token is folded into operateTypes and the list-operation row is
                    // deleted.
                    if (state == 1)
                    {
                        string where = "itemId=" + sp_item.GetInt("id") + " and operationType=" + (int)ListOperationEnum.Enlist;
                        Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(where);
                        if (sp_listOperation != null)
                        {
                            string code = ListOperationGetter.GetListOperationCode(ListOperationEnum.Enlist);
                            int operateId = sp_listOperation.GetInt("id");
                            where = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2}";
                            // The {0}..{2} placeholders are filled from the object array by the
                            // entity's query method, here the operation code, list-operation id
                            // and current user name.
                            Entity uploadTaskDetail =new Entity("sys_uploadTaskDetail",dbHelper).GetFirstByWhere(where, new object[] { code, operateId, LoginOnLine.CurLoginUser.UserName.Trim() });
                            if (uploadTaskDetail == null)
                            {
                                string intType = ((int)ListOperationEnum.Enlist).ToString();
                                #region 将类型放入到operateTypes中
                                // Appends the token only once. Example: "4" with enlist value n
                                // gives "4|n"; a list already holding n is left as it is.
                                if (string.IsNullOrEmpty(sp_item.GetString("operateTypes")))
                                {
                                    sp_item["operateTypes"] = intType;
                                }
                                else
                                {
                                    string[] types = sp_item["operateTypes"].ToString().Split(new char[] { '|' });
                                    bool exists = false;
                                    foreach(string type in types)
                                    {
                                        if(type==intType)
                                        {
                                            exists=true;
                                            break;
                                        }
                                    }
                                    if (!exists)
                                    {
                                        sp_item["operateTypes"] = sp_item["operateTypes"] + "|" + intType;
                                    }
                                }
                                #endregion
                                sp_listOperation.DeleteByKey();
                            }
                        }
                    }
                    else if (state == 0)
                    {
                        // Mirror of the enlist case for an unlisted result: the delist
                        // list-operation is folded into operateTypes and deleted under the same
                        // conditions.
                        string where = "itemId=" + sp_item.GetInt("id") + " and operationType=" + (int)ListOperationEnum.Delist;
                        Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(where);
                        if (sp_listOperation != null)
                        {
                            string code = ListOperationGetter.GetListOperationCode(ListOperationEnum.Delist);
                            int operateId = sp_listOperation.GetInt("id");
                            where = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2}";
                            Entity uploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(where, new object[] { code, operateId, LoginOnLine.CurLoginUser.UserName.Trim() });

                            if (uploadTaskDetail == null)
                            {
                                string intType = ((int)ListOperationEnum.Delist).ToString();
                                #region 将类型放入到operateTypes中
                                if (string.IsNullOrEmpty(sp_item.GetString("operateTypes")))
                                {
                                    sp_item["operateTypes"] = intType;
                                }
                                else
                                {
                                    string[] types = sp_item["operateTypes"].ToString().Split(new char[] { '|' });
                                    bool exists = false;
                                    foreach (string type in types)
                                    {
                                        if (type == intType)
                                        {
                                            exists = true;
                                            break;
                                        }
                                    }
                                    if (!exists)
                                    {
                                        sp_item["operateTypes"] = sp_item["operateTypes"] + "|" + intType;
                                    }
                                }
                                #endregion
                                sp_listOperation.DeleteByKey();
                            }
                        }
                    }
                    #endregion
                }
                else if (sp_item.GetInt("sysId") == (int)SysInfoEnum.Amazon)//识别改图是否需要搬家功能
                {
                    sp_item["state"] = 1;
                    sp_item["onlineKey"] = "";
                    sp_item["operateTypes"] = "";
                }

                // Saves every field changed above. For system ids matched by neither branch, only
                // onlineKey may have changed.
                sp_item.UpdateByKey();
            }
        }

        #region 采集保存时使用
        /// <summary>
        /// 保存采集数据
        /// </summary>
        /// <param name="gatherData"></param>
        /// <param name="shop"></param>
        /// <param name="key"></param>
        /// <param name="keyContent"></param>
        /// <returns>如果保存成功则返回对应的本地对象，如果复制占位数据被存储也返回null</returns>
        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            // Both ids come from the shop row and are stamped onto the new rows written below.
            int shopId = shop.GetInt("id");
            int sysId = shop.GetInt("sysid");

            // Phase one reads and builds entities before the transaction starts. Phase two writes
            // them inside it.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            DBOperationEnum prdOpretaion = DBOperationEnum.None;
            // Returns an existing row matched by shop and key, or a new one with id 0 for which
            // the operation is Insert.
            Entity productOnline = SaveGatherProduct(dbHelper, gatherData, shopId, key, sysId, out prdOpretaion);
            int productId = 0;

            // With no product there is nothing to attach related data to, so the method returns
            // null without writing.
            if (productOnline != null) productId = productOnline.GetInt("id");
            else
                return null;

            DBOperationEnum itemContentOpretaion = DBOperationEnum.None;
            // For a new product productId is still 0 here, so the helpers below create fresh
            // entities. Their itemId is assigned after the product insert.
            Entity sp_itemContent = SaveGatherItemContent(dbHelper, gatherData, productId, out itemContentOpretaion);

            string sp_item_shopSortNames = string.Empty;
            string sp_item_shopSortIds = string.Empty;
            List<Entity> listPrdtShopSort = SavePrdShopSort(dbHelper, gatherData, out sp_item_shopSortIds, out sp_item_shopSortNames);

            DBOperationEnum prdSysSortOperation = DBOperationEnum.None;
            Entity prdSysSort = SaveGatherSysSort(dbHelper, gatherData, productId, sysId, out prdSysSortOperation);
            
            //以上都是收集采集商品数据需要更新到数据库的数据，接下来对这些数据进行入库操作
            
            try
            {
                // The product is written first so that productId holds the real id before any
                // child row is written.
                dbHelper.BeginTransaction();

                //保存商品
                if (productOnline != null)
                {
                    switch (prdOpretaion)
                    {
                        case DBOperationEnum.Insert:
                            // Takes the id from the inserted row. Every later write uses this
                            // value.
                            productId = productOnline.Insert().GetInt("id");
                            break;
                        case DBOperationEnum.Update:
                            Field sp_shopSort = gatherData.GetField("sp_shopSort:shopsortid");
                            // Only when the gathered data carries shop-sort ids are the summary
                            // strings replaced and the old sp_shopSort rows deleted. The rows
                            // built by SavePrdShopSort are inserted afterwards.
                            if (sp_shopSort != null)
                            {
                                productOnline["shopSortIds"] = sp_item_shopSortIds;
                                productOnline["shopSortNames"] = sp_item_shopSortNames;
                                //先删除
                                DbUtil.GetObjectBySql(dbHelper, "delete from sp_shopSort where itemId=" + productId,null);
                            }
                            productOnline.UpdateByKey();
                            break;
                    }
                }

                // Runs after the product write because it returns early when the id is not
                // positive.
                SaveGatherSpPictures(dbHelper, gatherData, productId,shopId);

                if (sp_itemContent != null)
                {
                    switch (itemContentOpretaion)
                    {
                        case DBOperationEnum.Insert:

                            // A new content row gets its itemId only now, once the product id is
                            // known.
                            sp_itemContent["itemId"] = productId;
                            sp_itemContent.Insert();
                            break;
                        case DBOperationEnum.Update:
                            sp_itemContent.UpdateByKey();
                            break;
                    }
                }
                if (listPrdtShopSort != null && listPrdtShopSort.Count > 0)
                {
                    foreach (Entity sp_shopSort in listPrdtShopSort)
                    {
                        // Every shop-sort link is inserted as a new row with the final product and
                        // shop ids.
                        sp_shopSort["itemId"] = productId;
                        sp_shopSort["shopId"] = shopId;
                        sp_shopSort.Insert();
                    }
                }

                if (prdSysSort != null)
                {
                    // Only Insert and Update are acted on. A Delete or None result from
                    // SaveGatherSysSort matches neither case, so the link row is left as it is.
                    switch (prdSysSortOperation)
                    {
                        case DBOperationEnum.Insert:
                            prdSysSort["itemId"] = productId;
                            prdSysSort["shopId"] = shopId;
                            prdSysSort.Insert();
                            break;
                        case DBOperationEnum.Update:
                            prdSysSort.UpdateByKey();
                            break;
                    }
                }

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back every write in phase two, logs the exception and rethrows it to the
                // caller.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }

            return productOnline;
        }

        /// <summary>
        /// 将数据插入到itemContent
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="gatherDate"></param>
        /// <param name="prdId"></param>
        /// <returns></returns>
        private Entity SaveGatherItemContent(IDbHelper dbHelper, EntityCustom gatherDate, int prdId, out DBOperationEnum dbOperation)
        {
            Entity entityItemContent = null;

            bool hasItemContent = false;
            // Content is handled only if the gathered data has a field named exactly
            // "sp_itemcontent:content". The comparison is case-sensitive.
            for (int i = 0; i < gatherDate.Fields.Count; i++)
            {
                if (gatherDate.Fields[i].FieldName.ToString() == "sp_itemcontent:content")
                {
                    hasItemContent = true;
                    break;
                }
            }
            if (hasItemContent)
            {
                // A product id of 0 or less means the product is not inserted yet, so there can be
                // no existing content row.
                if (prdId <= 0)
                {
                    dbOperation = DBOperationEnum.Insert;
                }
                else
                {
                    entityItemContent = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId = " + prdId);
                    if (entityItemContent == null)
                    {
                        dbOperation = DBOperationEnum.Insert;
                    }
                    else
                    {
                        dbOperation = DBOperationEnum.Update;
                    }
                }

                // A new entity is created only for Insert. For Update the loaded row is modified
                // in place.
                if (dbOperation == DBOperationEnum.Insert)
                {
                    entityItemContent = new Entity("sp_itemContent", dbHelper);
                }

                // Content, upload message and fault reason are all overwritten from the gathered
                // data, and modifyDate is set to now.
                entityItemContent["content"] = gatherDate.GetString("sp_itemcontent:content");
                entityItemContent["uploadFailMsg"] = gatherDate.GetString("sp_itemcontent:uploadfailmsg");
                entityItemContent["faultReason"] = gatherDate.GetString("sp_itemcontent:faultreason");
                entityItemContent["modifyDate"] = DateTime.Now;
            }
            else
            {
                // Without a content field the result is null with None, and SaveGatherData skips
                // content.
                dbOperation = DBOperationEnum.None;
            }
            return entityItemContent;
        }

        /// <summary>
        /// 获取默认的发货地址
        /// </summary>
        /// <param name="province"></param>
        /// <param name="city"></param>
        private void GetDefaultAddress(out string province, out string city)
        {
            province = "";
            city = "";
            // The config lookup runs once per process. It uses the user logged in at that moment,
            // and the result is reused for every later call.
            if (defaultAddress == null)
            {
                Entity enty = new Entity("sys_userConfig");

                string where = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
                // The {0}..{3} placeholders are filled from the array: section group, section
                // name, config key and user name.
                Entity spConfigInfo = enty.GetFirstByWhere(where, new object[] { "AppConfig", "Basic", "NewPrdAddress", LoginOnLine.CurLoginUser.UserName.Trim() });
                if (spConfigInfo == null)
                {
                    defaultAddress = "";
                }
                else
                {
                    defaultAddress = spConfigInfo.GetString("configValue");
                }
            }

            // The value is expected in "province,city" form. Example: "A,B" gives province "A" and
            // city "B". strs[1] needs at least one comma to be present.
            if (!string.IsNullOrEmpty(defaultAddress))
            {
                string[] strs = defaultAddress.Split(new char[] { ',' });
                province = DataConvert.ToString(strs[0]);
                city = DataConvert.ToString(strs[1]);
            }
        }

        /// <summary>
        /// 用采集到的数据创建或更新一个商品
        /// </summary>
        /// <param name="gatherData"></param>
        /// <param name="shopId"></param>
        /// <param name="key"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        private Entity SaveGatherProduct(IDbHelper dbHelper, EntityCustom gatherData, int shopId, string key, int sysId, out DBOperationEnum dbOperation)
        {
            // GetEntity never returns null, so an id of 0 marks a new product.
            Entity productOnline = GetEntity(dbHelper, shopId, key);
            //修改搬家，在进行搬家的时候不会离开默认的图片空间搬家，对于原先就存在的图片采用原先的信息，只对第一次搬家的图片采用默认的中国邮政提供的图片。
            if (gatherData["sp_sptp"] != null)
            {
                string[] gatheredPhotos = gatherData["sp_sptp"].ToString().Split(new char[] { '|' });
                string[] storedPhotos = productOnline["photo"] == null ? new string[] { } : productOnline["photo"].ToString().Split(new char[] { '|' });
                if (storedPhotos.Length >= gatheredPhotos.Length)
                {
                    Array.Copy(gatheredPhotos, storedPhotos, gatheredPhotos.Length);
                    gatherData["sp_sptp"] = string.Join("|", storedPhotos);
                }
                else if (storedPhotos.Length < gatheredPhotos.Length)
                {
                    Array.Copy(storedPhotos, gatheredPhotos, storedPhotos.Length);
                    gatherData["sp_sptp"] = string.Join("|", gatheredPhotos);
                }
            }
            // Copies the gathered fields, including the merged sp_sptp value, into the product
            // entity.
            FillEntityFromCus(gatherData, productOnline);

            // Both sync flags are set to 1 on every gather save, for new and existing products
            // alike.
            productOnline["synchState"] = 1;
            productOnline["synchDetail"] = 1;

            int productId = productOnline.GetInt("id");
            if (productId == 0)
            {
                // Loads every needed enum type for this system in one query. The DataTable.Select
                // calls below then filter it in memory by enumTypeCode.
                string whereClause = "(enumTypeCode='xjcd' or enumTypeCode='yflx' or enumTypeCode='sjsj' \r\n                                or enumTypeCode='ywfp' or enumTypeCode='ywbx' or enumTypeCode='cslx' \r\n                                or enumTypeCode='yflx' or enumTypeCode='syyfmb') and sysId=" + sysId;
                DataTable comboxEnum = new Entity("sys_sysEnumItem").FindDtByWhere(whereClause);
                #region 新旧程度、运费承担方式、上架时间
                // Defaults are applied only when the gathered value is empty: condition 全新,
                // shipping 卖家承担 and immediate listing. In each case the first matching item is
                // used.
                if (string.IsNullOrEmpty(productOnline.GetStringNull("newOrOld")))
                {
                    //获取新旧程度
                    DataRow[] rowNewOrOld = comboxEnum.Select("enumTypeCode='xjcd'");
                    foreach (DataRow spes in rowNewOrOld)
                    {
                        if (spes["enumItemName"].ToString().Trim().Contains("全新"))
                        {
                            productOnline["newOrOld"] = spes["value"].ToString().Trim();
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(productOnline.GetStringNull("shipWay")))
                {
                    //获取运费承担方式
                    DataRow[] rowShipWay = comboxEnum.Select("enumTypeCode='yflx'");
                    foreach (DataRow spes in rowShipWay)
                    {
                        if (spes["enumItemName"].ToString().Trim().Contains("卖家承担"))
                        {
                            productOnline["shipWay"] = spes["value"].ToString().Trim();
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(productOnline.GetString("onSell")))
                {
                    //获取上架时间
                    DataRow[] rowonSell = comboxEnum.Select("enumTypeCode='sjsj'");
                    foreach (DataRow spes in rowonSell)
                    {
                        if (spes["enumItemName"].ToString().Trim().Contains("立刻") ||
                        spes["enumItemName"].ToString().Trim().Contains("立即上架"))
                        {
                            productOnline["onSell"] = spes["value"].ToString().Trim();
                            break;
                        }
                    }
                }
                #endregion

                #region 保障服务、产品类型、运费模板和邮费
                // Resolves display names by matching each stored code to the enum value. Names
                // stay unchanged when nothing matches.
                DataRow[] rowTicket = comboxEnum.Select("enumTypeCode='ywfp'");
                foreach (DataRow d in rowTicket)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("isTicket").Trim())
                    {
                        productOnline["ticketName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                DataRow[] rowRepair = comboxEnum.Select("enumTypeCode='ywbx'");
                foreach (DataRow d in rowRepair)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("isRepair").Trim())
                    {
                        productOnline["repairName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                DataRow[] rowSellType = comboxEnum.Select("enumTypeCode='cslx'");
                foreach (DataRow d in rowSellType)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("sellType").Trim())
                    {
                        productOnline["sellTypeName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                // Shipping name: when the chosen way's name contains 买家承担, the useShipTpl value
                // decides between the literal "运费模板" and the way's own name with shipTplId reset
                // to 0. Any other way clears useShipTpl.
                DataRow[] rows = comboxEnum.Select("enumTypeCode='yflx'");
                foreach (DataRow d in rows)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("shipWay").Trim())
                    {
                        if (d["enumItemName"].ToString().Trim().Contains("买家承担"))
                        {
                            DataRow[] rowTemp = comboxEnum.Select("enumTypeCode='syyfmb'");
                            foreach (DataRow d1 in rowTemp)
                            {
                                if (productOnline.GetString("useShipTpl").Trim() == d1["value"].ToString().Trim())
                                {
                                    if (d1["enumItemName"].ToString().Trim().Contains("使用运费模板"))
                                    {
                                        productOnline["shipWayName"] = "运费模板";
                                    }
                                    else
                                    {
                                        productOnline["shipWayName"] = d["enumItemName"].ToString().Trim();
                                        productOnline["shipTplId"] = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            productOnline["useShipTpl"] = null;
                            productOnline["shipWayName"] = d["enumItemName"].ToString().Trim();
                        }
                        break;
                    }
                }
                #endregion

                #region 对地址值进行默认填充
               // Province lookup uses parentId 0 and addrCode like the stored value. No wildcards
               // are added here. When no province matches, provinceId stays 0 and the city lookup
               // also searches parentId 0.
               int provinceId = 0;
                //对发货地址进行填充
                string shipAddress = productOnline.GetString("province");
                Entity sys_sysAddress = new Entity("sys_sysAddress").GetFirstByWhere("parentId=0 and addrCode like {0} and sysId=" + sysId, new object[] { shipAddress });
                if (sys_sysAddress != null)
                {
                    productOnline["provinceName"] = sys_sysAddress.GetString("address").Trim();
                    provinceId = sys_sysAddress.GetInt("id");
                }
                //发货城市填充
                shipAddress = productOnline.GetString("city");
                string stringSql = "parentId=" + provinceId + " and addrCode like {0} and sysId=" + sysId;
                Entity address = new Entity("sys_sysAddress").GetFirstByWhere(stringSql, new object[] { shipAddress });
                if (address != null)
                {
                    productOnline["cityName"] = address.GetString("address").Trim();
                }

                // modifyDate is copied from crtDate, so both hold the same instant.
                productOnline["crtDate"] = DateTime.Now;
                productOnline["modifyDate"] = productOnline["crtDate"];
                productOnline["del"] = 0;
                productOnline["sysId"] = sysId;
                productOnline["shopId"] = shopId;
                // The row is owned by the current user, which requires a logged-in user.
                productOnline["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                dbOperation = DBOperationEnum.Insert;
                #endregion

            }
            else
            {
                #region 产品类型、保障服务
                // Existing products skip the default-filling of condition, shipping and onSell;
                // only display names and addresses are refreshed.
                string whereTemp = "(enumTypeCode='ywfp' or enumTypeCode='ywbx' or enumTypeCode='cslx' \r\n                                  or enumTypeCode='yflx' or enumTypeCode='syyfmb') and sysId=" + sysId;
                DataTable comboxEnum = new Entity("sys_sysEnumItem").FindDtByWhere(whereTemp);
                DataRow[] rowTicket = comboxEnum.Select("enumTypeCode='ywfp'");
                foreach (DataRow d in rowTicket)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("isTicket").Trim())
                    {
                        productOnline["ticketName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                DataRow[] rowRepair = comboxEnum.Select("enumTypeCode='ywbx'");
                foreach (DataRow d in rowRepair)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("isRepair").Trim())
                    {
                        productOnline["repairName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                DataRow[] rowSellType = comboxEnum.Select("enumTypeCode='cslx'");
                foreach (DataRow d in rowSellType)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("sellType").Trim())
                    {
                        productOnline["sellTypeName"] = d["enumItemName"].ToString().Trim();
                        break;
                    }
                }

                DataRow[] rows = comboxEnum.Select("enumTypeCode='yflx'");
                foreach (DataRow d in rows)
                {
                    if (d["value"].ToString().Trim() == productOnline.GetString("shipWay").Trim())
                    {
                        if (d["enumItemName"].ToString().Trim().Contains("买家承担"))
                        {
                            DataRow[] rowTemp = comboxEnum.Select("enumTypeCode='syyfmb'");
                            foreach (DataRow d1 in rowTemp)
                            {
                                if (productOnline.GetString("useShipTpl").Trim() == d1["value"].ToString().Trim())
                                {
                                    if (d1["enumItemName"].ToString().Trim().Contains("使用运费模板"))
                                    {
                                        // Unlike the new-product branch, a template-based way also
                                        // resets the slow, fast and EMS fees to 0.
                                        productOnline["shipWayName"] = "运费模板";
                                        productOnline["shipSlow"] = 0;
                                        productOnline["shipFast"] = 0;
                                        productOnline["shipEMS"] = 0;
                                    }
                                    else
                                    {
                                        productOnline["shipWayName"] = d["enumItemName"].ToString().Trim();
                                        productOnline["shipTplId"] = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A way whose name lacks 买家承担 clears the template flag and id and all
                            // three fees.
                            productOnline["useShipTpl"] = null;
                            productOnline["shipTplId"] = 0;
                            productOnline["shipSlow"] = 0;
                            productOnline["shipFast"] = 0;
                            productOnline["shipEMS"] = 0;
                            productOnline["shipWayName"] = d["enumItemName"].ToString().Trim();
                        }
                        break;
                    }
                }

                // Same province-then-city lookup as for new products.
                int provinceId = 0;
                //对发货地址进行填充
                string shipAddress = productOnline.GetString("province");
                Entity sys_sysAddress = new Entity("sys_sysAddress").GetFirstByWhere("parentId=0 and addrCode like {0} and sysId=" + sysId, new object[] { shipAddress });
                if (sys_sysAddress != null)
                {
                    productOnline["provinceName"] = sys_sysAddress.GetString("address").Trim();
                    provinceId = sys_sysAddress.GetInt("id");
                }
                //发货城市填充
                shipAddress = productOnline.GetString("city");
                string stringSql = "parentId=" + provinceId + " and addrCode like {0} and sysId=" + sysId;
                Entity address = new Entity("sys_sysAddress").GetFirstByWhere(stringSql, new object[] { shipAddress });
                if (address != null)
                {
                    productOnline["cityName"] = address.GetString("address").Trim();
                }
                #endregion

                // Resets del to 0 for a product matched by key.
                productOnline["del"] = 0;
                productOnline["modifyDate"] = DateTime.Now;

                dbOperation = DBOperationEnum.Update;
            }
            return productOnline;
        }

        /// <summary>
        /// 保存收集到的宝贝图片
        /// </summary>
        /// <param name="dbHepler"></param>
        /// <param name="gatherData"></param>
        /// <param name="prdId"></param>
        /// <param name="shopId"></param>
        private void SaveGatherSpPictures(IDbHelper dbHepler, EntityCustom gatherData, int prdId,int shopId)
        {
            // Pictures need a real product id, so this runs only after the product is inserted or
            // updated.
            if (prdId <= 0)
            {
                return;
            }

            Field spPhotoField = gatherData.GetField("sp_item:photo");
            if (spPhotoField == null)
            {
                return;
            }
            string spPhotos = DataConvert.ToString(spPhotoField.FieldValue).Trim();
            if (string.IsNullOrEmpty(spPhotos))
            {
                return;
            }

            // Empty entries are removed, so "a||b" gives two photos.
            string[] photos = spPhotos.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (photos.Length <= 0)
            {
                return;
            }

            Entity spictureInfo = null;
            ImageOperator imageProcess = new ImageOperator();

            string pictureInfo = string.Empty;
            int i = 0;

            //先删除原先的图片信息，然后添加正确的图片数据，避免因数据库中原先的更新不成功导致的上传图片位数不匹配
            DbUtil.GetObjectBySql(dbHepler, "delete from sp_pictures where itemId={0}", new object[] { prdId});

            foreach (string photo in photos)
            {
               // Each photo path is taken relative to AppConfig.CurrentDomainDirectory and moved
               // by ImageOperator. The returned path is stored as localPath.
               pictureInfo= imageProcess.TransPicture(AppConfig.CurrentDomainDirectory+photo, shopId, prdId, ImageType.ProductMainPic, TransPictureType.MovePicture);
               spictureInfo = new Entity("sp_pictures", dbHepler);
               spictureInfo["ItemId"] = prdId;
               spictureInfo["localPath"] = pictureInfo;
               spictureInfo["picIndex"] = i;
               spictureInfo.Insert();
               i++;
            }

            // Clears the field after the photos are stored.
            spPhotoField.FieldValue = "";
        }

        /// <summary>
        /// 保存系统类目信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="gatherData"></param>
        /// <param name="prdId"></param>
        /// <param name="sysId"></param>
        private Entity SaveGatherSysSort(IDbHelper dbHelper, EntityCustom gatherData, int prdId, int sysId, out DBOperationEnum dbOperation)
        {
            dbOperation = DBOperationEnum.None;
            // A category id of 0 or less means no category was gathered, so the result is null
            // with None.
            int sysSortId = gatherData.GetInt("sp_splm");
            if (sysSortId <= 0)
            {
                return null;
            }
            #region 保存系统类目

            Entity sys_sysSort = new Entity("sys_sysSort",dbHelper).FindByKey(sysSortId);
            // The system category counts as present only if it is found and its del flag is not 1.
            bool sysSortExists = sys_sysSort == null || sys_sysSort.GetInt("del")==1 ? false : true;

            Entity sp_sysSort = null;
            // An existing link can only exist for an already stored product.
            if (prdId > 0)
            {
                sp_sysSort = new Entity("sp_sysSort", dbHelper).GetFirstByWhere(string.Format("itemId= {0}", prdId));
            }

            // With no category and no link there is nothing to do.
            if (!sysSortExists && sp_sysSort == null)
            {
                return null;
            }

            //如果系统类目不存在并且本地系统类目存在，则删除
            if (!sysSortExists && sp_sysSort != null)
            {
                // The existing link is returned with a Delete marker. SaveGatherData does not act
                // on this value.
                dbOperation = DBOperationEnum.Delete;
                return sp_sysSort;
            }
            if (sp_sysSort==null)
            {
                // sys_sysSort is non-null here, because sysSortExists was true. itemId and shopId
                // are set by SaveGatherData after the product id is known.
                sp_sysSort = new Entity("sp_sysSort",dbHelper);
                sp_sysSort["sysId"] = sysId;
                sp_sysSort["sysSortId"] = sysSortId;
                sp_sysSort["sysSortName"] = sys_sysSort.GetString("name");
                sp_sysSort["sysSortPath"] = sys_sysSort.GetString("path");
                sp_sysSort["modifyTime"] = DateTime.Now;
                dbOperation = DBOperationEnum.Insert;

                return sp_sysSort;
            }
            else
            { 
                //系统类目存在，本地也存在
                sp_sysSort["sysSortId"] = sysSortId;
                sp_sysSort["sysSortName"] = sys_sysSort.GetString("name");
                sp_sysSort["sysSortPath"] = sys_sysSort.GetString("path");
                sp_sysSort["modifyTime"] = DateTime.Now;
                dbOperation = DBOperationEnum.Update;
                return sp_sysSort;
            }
            #endregion
        }

        /// <summary>
        /// 保存商品店铺类目关系
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="gatherData"></param>
        /// <param name="sp_item_shopSortIds"></param>
        /// <param name="sp_item_shopSortNames"></param>
        private List<Entity> SavePrdShopSort(IDbHelper dbHelper, EntityCustom gatherData,
                                    out string sp_item_shopSortIds,out string sp_item_shopSortNames)
        {            
            sp_item_shopSortNames = string.Empty;
            sp_item_shopSortIds = string.Empty;

            List<Entity> newOnes = new List<Entity>();

            #region 店铺类目
            // A missing or blank shop-sort field yields an empty list and empty summary strings.
            Field shopSortIdField = gatherData.GetField("sp_shopSort:shopsortid");
            if (shopSortIdField == null)
            {
                return newOnes;
            }

            if (shopSortIdField.FieldValue == null || shopSortIdField.FieldValue.ToString().Trim().Length <= 0)
            {
                return newOnes;
            }

            string allshopSortId = shopSortIdField.FieldValue.ToString().Trim();
            string allshopSortName = gatherData.GetString("sp_shopSort:shopsort");

            int sp_shopSortId = 0;
            string sp_shopSortName = "";

            // Ids are '|'-separated. Each is converted with DataConvert.ToInt, and ids with no
            // sys_shopSort row are skipped.
            string[] shopSortIds = allshopSortId.Split(new char[] { '|' });
            string[] shopSortNames = allshopSortName.Split(new char[] { '|' });

            Entity entityShopRel = null;

            //将所有的店铺ID用"|"分割转换为数组，对每个店铺ID在店铺类目的表中根据主键进行查询，然后将商品ID和店铺ID构造成关联数据实体存储到数据库中
            for (int i=0;i<shopSortIds.Length;i++)
            {
                sp_shopSortId = DataConvert.ToInt(shopSortIds[i]);
                Entity sys_shopSort = new Entity("sys_shopSort").FindByKey(sp_shopSortId);
                if (sys_shopSort == null)
                {
                    continue;
                }
                // The stored name comes from the sys_shopSort row, not from the gathered names.
                sp_shopSortName = sys_shopSort.GetString("sortName");

                entityShopRel = new Entity("sp_shopSort", dbHelper);
                entityShopRel["shopSortId"] = sp_shopSortId;
                entityShopRel["shopSort"] = sp_shopSortName;

                entityShopRel["modifyTime"] = DateTime.Now;
                newOnes.Add(entityShopRel);
                if (string.IsNullOrEmpty(sp_item_shopSortNames))
                {
                    sp_item_shopSortNames = sp_shopSortName;
                }
                else
                {
                    sp_item_shopSortNames = sp_item_shopSortNames + "," + sp_shopSortName;
                }
                sp_item_shopSortIds = sp_item_shopSortIds + "," + sp_shopSortId.ToString();
            }

            if (!string.IsNullOrEmpty(sp_item_shopSortIds))
            {
                sp_item_shopSortIds = sp_item_shopSortIds + ",";
            }
            return newOnes;
            #endregion
        }

        /// <summary>
        /// 在采集完成更新商品数据时，根据采集过来的数据判断商品的状态是否有发生变化
        /// </summary>
        /// <param name="gatherData"></param>
        /// <param name="productOnline"></param>
        private void ChangeState(EntityCustom gatherData, Entity productOnline)
        {
            // A gathered "sp_spsl" of "0" moves a product in state 0 or 1 to state 9. Other states
            // are left unchanged.
            if (gatherData["sp_spsl"] != null && gatherData["sp_spsl"].ToString() == "0")
            {
                if (productOnline.GetInt("state") == 0 || productOnline.GetInt("state") == 1)
                {
                    productOnline["state"] = 9;
                }
            }
        }

        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            Entity entity = new Entity(MainTableName, dbHepler);

            // Matches on both shopId and onlineKey, filled from the placeholders.
            entity = entity.GetFirstByWhere("shopId = {0} and onlineKey = {1}", new object[] { shopId, key });
            if (entity == null)
            {
                // A new, unsaved entity with id 0 tells callers that the product does not exist
                // yet.
                entity = new Entity(MainTableName, dbHepler);

            }
            return entity;
        }

        #endregion

        public void SaveProductProperty(int productId, int sysId, int sysSortId, IList<ProductPropertyValue> listPrdProValue, IList<ProductSellPropertyValue> listPrdSellProValue, IList<ProductCustomPropertyValue> listCustomProList, int shopId)
        {
            // Only a null basic-property list is checked. The custom and sell lists are read with
            // .Count, so they must be non-null.
            if (listPrdProValue == null)
            {
                return;
            }

            //2、对每个属性在sys_sysPropertyValue的属性值列表找到对应的属性值
            IList<int> allProIds = new List<int>();
            string strAllProIds = null;
            // Builds a comma-separated list of the distinct property ids in first-seen order.
            // Example: 5, 7, 5 gives "5,7".
            for (int i = 0; i < listPrdProValue.Count; i++)
            {
                if (!allProIds.Contains(listPrdProValue[i].PropertyId))
                {
                    allProIds.Add(listPrdProValue[i].PropertyId);
                    if (strAllProIds == null)
                    {
                        strAllProIds = listPrdProValue[i].PropertyId.ToString();
                        continue;
                    }
                    strAllProIds = strAllProIds + "," + listPrdProValue[i].PropertyId.ToString();
                }
            }
            // Loads the name/value pairs of these properties. The result is null when there are no
            // ids.
            DataTable propertyNameValueDt = GetProNameDtByGatherValues(strAllProIds);
            string prpertyValue = null;
            int valueType = 0;
            int propertyId = 0;
            bool isSellPro = false;

            //3、构造属性的内容以"|“进行分割
            IList<Entity> listPrdPro = new List<Entity>();
            foreach (ProductPropertyValue tmp in listPrdProValue)
            {
                prpertyValue = tmp.PropertyValue;//可以确定tmp对象不空，不然无法从表单提交过来
                valueType = tmp.ValueType;
                propertyId = tmp.PropertyId;
                isSellPro = tmp.IsSellPro;

                if (prpertyValue != null && prpertyValue.Trim().Length > 0)
                {
                    // Types 2 and 3 store one row with the raw value as both name and value.
                    if (valueType == 2 || valueType == 3)//输入框为2，日期选择器为3，对应的值只存储一组
                    {
                        //此时直接查询出对应的属性值存储到数据库
                        listPrdPro.Add(GetProductProperty(sysId, productId, propertyId, prpertyValue, prpertyValue, shopId, isSellPro));
                    }
                    else//combox，radiobutton，checkbox多种情况会产生多组数据对应的ID可能相同的情况
                    {
                        // Other types hold '|'-separated value ids. Each one matched to a
                        // non-empty name becomes its own row. Example: "10|12" with both matched
                        // gives two rows; an unmatched id is skipped.
                        string[] ids = prpertyValue.Split(new char[] { '|' });
                        if (propertyNameValueDt != null)
                        {
                            string proName = null;
                            DataRow[] dr = null;
                            for (int j = 0; j < ids.Length; j++)
                            {
                                dr = propertyNameValueDt.Select("propertyId=" + propertyId + " and value='" + ids[j] + "'");
                                if (dr.Length > 0)
                                {
                                    proName = dr[0]["name"].ToString();
                                    if (proName != null && proName.Trim().Length > 0)
                                    {
                                        listPrdPro.Add(GetProductProperty(sysId, productId, propertyId, proName, ids[j], shopId, isSellPro));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //4、更新sp_product对象以及对应的属性和对应的属性值表
            //设置为读取默认的数据库
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                //先清除原先的数据
                DeleteExistsProValue(dbHelper, productId, strAllProIds);
                for (int i = 0; i < listPrdPro.Count; i++)
                {
                    listPrdPro[i].DbHelper = dbHelper;
                    listPrdPro[i].Insert();
                }

                string sql = string.Empty;

                // Custom properties are replaced only when the list is non-empty, so an empty list
                // keeps the existing ones.
                if (listCustomProList.Count > 0)//需要注意批量发布的时候不会出现自定义属性的情况，只有普通商品发布的时候会出现自定义属性
                {
                    #region 保存自定义属性名
                    sql = string.Format("delete from sp_customProperty where itemId = {0} and sysId = {1}", productId, sysId);
                    DbUtil.GetObjectBySql(dbHelper, sql,null);
                    sql = string.Format("delete from sp_customPropertyValue where itemId = {0} and sysId = {1}", productId, sysId);
                    DbUtil.GetObjectBySql(dbHelper, sql, null);

                    Entity tmpPrdCustomPro = null;
                    Entity tmpPrdCustomProValue = null;
                    string[] strTmpValues = null;
                    foreach (ProductCustomPropertyValue tmpCustomProValue in listCustomProList)
                    {
                        tmpPrdCustomPro = GetProductCustomProperty(productId, sysId, tmpCustomProValue);
                        tmpPrdCustomPro.DbHelper = dbHelper;
                        // The inserted custom property's id links its values. Each comma-separated
                        // value becomes one sp_customPropertyValue row.
                        int customPropertyId = System.Convert.ToInt32(tmpPrdCustomPro.Insert()["id"]);

                        strTmpValues = tmpCustomProValue.CustomProperyValue.Split(new char[] { ',' });
                        foreach (string strvalue in strTmpValues)
                        {
                            tmpPrdCustomProValue = GetProductCustomPropertyValue(productId, sysId, customPropertyId, tmpCustomProValue.CustomProperyName, strvalue);
                            tmpPrdCustomProValue.DbHelper = dbHelper;
                            tmpPrdCustomProValue.Insert();
                        }
                    }
                    #endregion
                }
                #region 淘宝商品sku
                // Existing SKUs are deleted only when new ones are supplied.
                if (listPrdSellProValue.Count > 0)
                {
                    sql = "delete from sp_sellProperty where itemId=" + productId + " and sysId=" + sysId;
                    DbUtil.GetObjectBySql(dbHelper, sql, null);
                }

                //以上为处理商品基本属性，以下为处理销售属性 SKU
                IList<Entity> listPrdSellPro = new List<Entity>();
                // For system id 2, the part of SellProInfos before the first '_' is split on '|'.
                // Each "name:value" is looked up in sp_customPropertyValue. SellProInfos must
                // contain '_', and each part must contain ':'.
                if (sysId == 2)
                {
                    //如果为淘宝要这样存来匹配自定义属性的值
                    foreach (ProductSellPropertyValue tprdSellProValue in listPrdSellProValue)
                    {
                        string custom = tprdSellProValue.SellProInfos.Substring(0, tprdSellProValue.SellProInfos.IndexOf('_'));
                        string[] customPropertyArray = custom.Split(new char[] { '|' });
                        string newCustomPropertyString = string.Empty;
                        foreach (string customProperty in customPropertyArray)
                        {
                            Entity tmpEntity = new Entity("sp_customPropertyValue", dbHelper).GetFirstByWhere("customPropertyName = {0} and customPropertyValue = {1}", new object[] { customProperty.Substring(0, customProperty.IndexOf(':')), customProperty.Substring(customProperty.IndexOf(':') + 1) });
                            if (tmpEntity != null)
                            {
                                // Rewrites each matched part with its ids. Example:
                                // "Color:Red|Size:L" with custom property 3 and value ids 8 and 9
                                // gives "3:8:Color:Red|3:9:Size:L". The text after '_' is not
                                // kept.
                                newCustomPropertyString += tmpEntity.GetString("customPropertyId") + ":" + tmpEntity.GetString("id") + ":" + customProperty + "|";
                            }
                        }

                        // A SKU none of whose parts matched is not saved.
                        if (!string.IsNullOrEmpty(newCustomPropertyString))
                        {
                            tprdSellProValue.SellProInfos = newCustomPropertyString.TrimEnd(new char[] { '|' });
                            listPrdSellPro.Add(GetProductSellProperty(productId, sysId, tprdSellProValue,shopId));
                        }
                    }
                }
                else
                {
                    foreach (ProductSellPropertyValue tprdSellProValue in listPrdSellProValue)
                    {
                        listPrdSellPro.Add(GetProductSellProperty(productId, sysId, tprdSellProValue, shopId));
                    }
                }

                for (int i = 0; i < listPrdSellPro.Count; i++)
                {
                    // Built entities carry no helper, so the transaction's helper is assigned
                    // before each insert.
                    listPrdSellPro[i].DbHelper = dbHelper;
                    listPrdSellPro[i].Insert();
                }
                #endregion

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // A failure rolls back all deletes and inserts of this save, logs the exception
                // with a message and rethrows it.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex,"存储商品属性数据时出现异常");
                throw ex;
            }
        }

        /// <summary>
        /// Builds an unsaved sp_property row. The caller assigns the helper and inserts it.
        /// </summary>
        private Entity GetProductProperty(int sysId, int productId, int propertyId, string name, string value, int shopId,bool isSellPro)
        {
            Entity proPro = new Entity("sp_property");
            proPro["sysId"] = sysId;
            proPro["shopId"] = shopId;
            proPro["itemId"] = productId;
            proPro["propertyId"] = propertyId;
            proPro["name"] = name;
            proPro["value"] = value;
            proPro["isSellPro"] = isSellPro;

            return proPro;
        }

        /// <summary>
        /// Builds an unsaved custom-property name row. Its id, once inserted, keys the value rows.
        /// </summary>
        private Entity GetProductCustomProperty(int productId, int sysId, ProductCustomPropertyValue tmp)
        {
            Entity propertyValue = new Entity("sp_customProperty");
            propertyValue["itemId"] = productId;
            propertyValue["sysId"] = sysId;
            propertyValue["customPropertyName"] = tmp.CustomProperyName;

            return propertyValue;
        }

        /// <summary>
        /// Builds one unsaved custom-property value row, tied to its name row by customPropertyId.
        /// </summary>
        private Entity GetProductCustomPropertyValue(int productId, int sysId, int customPropertyId, string customPropertyName, string customPropertyValue)
        {
            Entity propertyValue = new Entity("sp_customPropertyValue");
            propertyValue["itemId"] = productId;
            propertyValue["sysId"] = sysId;
            propertyValue["customPropertyId"] = customPropertyId;
            propertyValue["customPropertyName"] = customPropertyName;
            propertyValue["customPropertyValue"] = customPropertyValue;

            return propertyValue;
        }

        /// <summary>
        /// Copies one SKU's info, price, quantity, code and remark into an unsaved row.
        /// </summary>
        private Entity GetProductSellProperty(int productId, int sysId, ProductSellPropertyValue prdSellPropertyValue,int shopId)
        {
            Entity sellPro = new Entity("sp_sellProperty");
            sellPro["itemId"] = productId;
            sellPro["sysId"] = sysId;
            sellPro["shopId"] = shopId;
            sellPro["sellProInfos"] = prdSellPropertyValue.SellProInfos;
            sellPro["price"] = prdSellPropertyValue.Price;
            sellPro["nums"] = prdSellPropertyValue.Nums;
            sellPro["code"] = prdSellPropertyValue.Code;
            sellPro["remark"] = prdSellPropertyValue.Remark;

            return sellPro;
        }

        private DataTable GetProNameDtByGatherValues(string propertyIds)
        {
            // No ids means no lookup, and callers treat the null result as "no names available".
            if (propertyIds == null || propertyIds.Length <= 0)
            {
                return null;
            }

            // Rows with del=0 only. propertyIds is the comma list built in SaveProductProperty.
            string strSql = "select propertyId,name,value from sys_sysPropertyValue where propertyId in(" + propertyIds + ") and del=0";
            return DbUtil.FindDtBySql(strSql);
        }

        private void DeleteExistsProValue(IDbHelper dbHelper, int productId, string sysProIds)
        {
            // With no property ids nothing is deleted.
            if (string.IsNullOrEmpty(sysProIds))
            {
                return;
            }
            string strSql = "delete from sp_property where itemId=" + productId + " and propertyId in(" + sysProIds + ")";
            DbUtil.GetObjectBySql(dbHelper,strSql,null);
        }        
    }
}
