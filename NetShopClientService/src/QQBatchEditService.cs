/*
 * Backs a batch edit of QQ items. GetBatchEditInfo reads the current values of one editable field
 * for a list of item ids, and Save writes one edited row back. The ids are split into
 * comma-separated batches of at most 100, and each batch is queried with an IN list ordered back
 * to the input order. Every row is gathered into one list. The aliased keys in those rows (id,
 * detailId, itemStockId) are what Save later reads from the same EntityCustom to choose the
 * QQ_item, qq_itemDetail or qq_itemStock row to update. Save wraps its update and an operation
 * record in one transaction, while EditProductProperty writes through a helper supplied by its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    /// <summary> 
    /// QQ商品批量修改的服务类，负责查询批量修改所需的商品信息并保存修改结果。
    /// </summary> 
    public class QQBatchEditService : ProductBase
    {
        /// <summary>
        /// 获取日志的信息
        /// 根据多个PrdId，和类型，获取多Id以及类型
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <param name="batchEditType"></param>
        /// <returns></returns>
        public IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, QQBatchEditTypeEnum batchEditType)
        {
            // lstPrdId holds one comma-separated id string per query batch.
            IList<EntityCustom> lstLogInfo = new List<EntityCustom>();
            IList<string> lstPrdId = new List<string>();
            // An empty id list returns an empty list without running any query.
            if (lstPrdIds.Count <= 0)
            {
                return new List<EntityCustom>();
            }
            //一次最大查询100个
            if (lstPrdIds.Count > 100)
            {
                // For example, 250 ids give 250 % 100 = 50, which is not zero, so searchCount = 2
                // + 1 = 3. The batches then cover indexes 0-99, 100-199 and 200-249.
                int perCount = 100;//每次查询的个数
                int totalCount = lstPrdIds.Count;//总共需要查询的个数
                int searchCount = totalCount % perCount == 0 ? totalCount / perCount : totalCount / perCount + 1;//查询的次数
                for (int i = 1; i <= searchCount; i++)//从第一次查询开始
                {
                    string strIds = null;
                    int resourceCount = 0;
                    // The last batch stops at totalCount rather than i * perCount. With 250 ids, i
                    // = 3 gives 300, which is not less than 250, so resourceCount is 250.
                    if (totalCount > i * perCount)
                    {
                        resourceCount = i * perCount;
                    }
                    else
                    {
                        resourceCount = totalCount;
                    }

                    for (int j = (i - 1) * perCount; j < resourceCount; j++)
                    {
                        // Appending ',' + id and trimming a leading comma at each step gives '5',
                        // then '5,6', so the batch string never starts with a comma.
                        strIds = strIds + "," + lstPrdIds[j];
                        strIds = strIds.TrimStart(new char[] { ',' });
                    }
                    lstPrdId.Add(strIds);

                }
            }
            else
            {
                // Up to 100 ids, exactly 100 included, go into a single batch string, trimmed once
                // after the loop.
                string strIds = null;
                for (int i = 0; i < lstPrdIds.Count; i++)
                {
                    strIds = strIds + "," + lstPrdIds[i];
                }
                strIds = strIds.TrimStart(new char[] { ',' });
                lstPrdId.Add(strIds);
            }
            // Every case runs the same batch loop; they differ only in the columns selected and
            // the tables joined. Each row collected is later handed back to Save with the matching
            // edit type.
            switch (batchEditType)
            {

                #region 批量修改类型
                #region 上架商品
                case QQBatchEditTypeEnum.上架商品:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // CHARINDEX of ',' + id + ',' inside ',' + ids + ',' gives each row
                            // its position in the input. For ids '7,3' the string is ',7,3,',
                            // where id 7 is found at 1 and id 3 at 3, so rows come back as 7 then
                            // 3. LTRIM/RTRIM remove the spaces STR pads numbers with, and the
                            // surrounding commas keep id 3 from matching inside 13.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skutitle,state,id from QQ_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }

                    }
                    break;
                #endregion
                #region 商品原价
                case QQBatchEditTypeEnum.商品原价:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same ordered batch query, reading marketPrice next to the title and
                            // id.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skuTitle,marketPrice,id from QQ_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }
                    }
                    break;
                #endregion

                #region 限购数量
                case QQBatchEditTypeEnum.限购数量:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same ordered batch query, reading buyLimit.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skuTitle,buyLimit,id from qq_item where del=0  and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }

                    }
                    break;
                #endregion
                #region 商家编码
                case QQBatchEditTypeEnum.商家编码:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Reads skuLocalCode together with id, state and title, in input
                            // order.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select id,state,skuTitle,skuLocalCode from qq_item  where  id in ({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }

                    }
                    break;
                #endregion
                #region 商品描述
                case QQBatchEditTypeEnum.商品描述:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // The LEFT JOIN keeps items that have no qq_itemDetail row; their
                            // detailId and description columns come back null. detailId is the key
                            // Save uses to write qq_itemDetail.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select a.skuTitle,a.state,a.id,b.id as detailId,b.skuDetail,b.skuPerformance,b.skuRepair,b.skuPackage,b.skuNotice,b.skuUse,b.skuComment from qq_item a left join Qq_itemDetail b on a.id=b.itemId where a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')",
                            strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }

                    }
                    break;
                #endregion
                #region 商家分类
                case QQBatchEditTypeEnum.商家分类:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // shopid is returned alongside shopSortNames; Save later replaces the
                            // item's qq_itemSellerSort rows for this edit type.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select id,state,skuTitle,shopSortNames,shopid from qq_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrt in lstStrIds)
                            {
                                lstLogInfo.Add(entPrt);
                            }
                        }

                    }
                    break;
                #endregion
                #region 商品类目
                case QQBatchEditTypeEnum.商品类目:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Only items whose sys_sysSort row has sysid equal to the 商品类目 sort
                            // type are returned, because that test sits in the WHERE clause rather
                            // than the join.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select a.skuTitle,a.state,a.id,a.sysSortId,b.keys,b.name,b.path from qq_item a left join sys_sysSort b on a.sysSortId=b.id where a.del=0 and b.sysid={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')",
                                (int)SortTypeEnum.商品类目, strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrt in lstStrIds)
                            {
                                lstLogInfo.Add(entPrt);
                            }
                        }

                    }
                    break;
                #endregion

                #region 商品库存
                case QQBatchEditTypeEnum.商品库存:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Stock-level query that returns one row per qq_itemStock row, joined
                            // to its qq_stockInfo warehouse for storeHouseName. b.id is aliased as
                            // itemStockId, the key Save uses for qq_itemStock. Rows of the same
                            // item share one CHARINDEX position, so their order among themselves
                            // is not fixed by the query.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.skuTitle,a.state, b.stockLocalcode,b.id as itemStockId,c.storeHouseName FROM qq_itemStock AS b LEFT OUTER JOIN  qq_item AS a ON b.itemId = a.id INNER JOIN qq_stockInfo AS c ON b.stockInfoId = c.id and a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }

                    }
                    break;
                #endregion

                #region 库存规格编码
                case QQBatchEditTypeEnum.库存规格编码:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same stock-level query, reading stockestimatedispatch for each stock
                            // row.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.skuTitle,a.state ,b.stockestimatedispatch,b.id as itemStockId,c.storeHouseName FROM qq_itemStock AS b LEFT OUTER JOIN  qq_item AS a ON b.itemId = a.id INNER JOIN qq_stockInfo AS c ON b.stockInfoId = c.id and a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }
                    }
                    break;
                #endregion

                #region 可售库存
                case QQBatchEditTypeEnum.可售库存:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same stock-level query, reading stockCount for each stock row.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.skuTitle,a.state, b.stockCount,b.id as itemStockId,c.storeHouseName FROM qq_itemStock AS b LEFT OUTER JOIN  qq_item AS a ON b.itemId = a.id INNER JOIN qq_stockInfo AS c ON b.stockInfoId = c.id and a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }

                    }
                    break;
                #endregion

                #region 商品售价
                case QQBatchEditTypeEnum.商品售价:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same stock-level query, reading the per-stock price.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.skuTitle,a.state ,b.price,b.id as itemStockId,c.storeHouseName FROM qq_itemStock AS b LEFT OUTER JOIN  qq_item AS a ON b.itemId = a.id INNER JOIN qq_stockInfo AS c ON b.stockInfoId = c.id and a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }
                    }
                    break;
                #endregion

                #region 商品状态
                case QQBatchEditTypeEnum.商品状态:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Same stock-level query, reading stockSaleState for each stock row.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("SELECT a.id, a.skuTitle,a.state ,b.stockSaleState,b.id as itemStockId,c.storeHouseName FROM qq_itemStock AS b LEFT OUTER JOIN  qq_item AS a ON b.itemId = a.id INNER JOIN qq_stockInfo AS c ON b.stockInfoId = c.id and a.del=0 and a.id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(a.id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entPrd in lstStrIds)
                            {
                                lstLogInfo.Add(entPrd);
                            }
                        }

                    }
                    break;
                #endregion

                #region 允许开发票
                case QQBatchEditTypeEnum.允许开发票:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Item-level query reading plainInvoiceFlag.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skutitle,state,id,plainInvoiceFlag from QQ_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }

                    }
                    break;
                #endregion
                #region 允许开增值税发票
                case QQBatchEditTypeEnum.允许开增值税发票:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Item-level query reading vatInvoiceFlag.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skutitle,state,id,vatInvoiceFlag from QQ_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }

                    }
                    break;
                #endregion
                #region 支持七天无理由退换货
                case QQBatchEditTypeEnum.支持七天无理由退换货:
                    foreach (string strPrdIds in lstPrdId)
                    {
                        if (!string.IsNullOrEmpty(strPrdIds))
                        {
                            // Item-level query reading cannotReturned.
                            IList<EntityCustom> lstStrIds = new EntityCustom().FindBySql(string.Format("select skutitle,state,id,cannotReturned from QQ_item where del=0 and id in({0}) ORDER BY CHARINDEX({1} ,'{2}')", strPrdIds, @"','+LTRIM(RTRIM(STR(id)))+','", "," + strPrdIds + ","));
                            foreach (EntityCustom entCus in lstStrIds)
                            {
                                lstLogInfo.Add(entCus);
                            }
                        }
                    }
                    break;
                #endregion
                #endregion
                // Any other edit type runs no query and returns an empty list.
                default:
                    break;
            }
            return lstLogInfo;
        }
        /// <summary>
        /// 批量修改保存商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="productId"></param>
        /// <param name="listProValues"></param>
        /// <returns></returns>
        public EntityCustom EditProductProperty(IDbHelper dbHelper,
            int productId, int shopId, IList<EditSortPropertyDTO> listProValues)
        {
            // proId collects the property ids of every DTO; ids 12 and 15 give '12,15'. The null
            // check keeps a comma off the front.
            string proId = null;
            // Null or empty input returns null before anything is deleted.
            if (listProValues == null || listProValues.Count <= 0)
            {
                return null;
            }
            for (int i = 0; i < listProValues.Count; i++)
            {
                if (proId == null)
                {
                    proId = proId + listProValues[i].PropertyId;
                }
                else
                {
                    proId = proId + "," + listProValues[i].PropertyId;
                }
            }
            // All stored values of the listed properties are deleted first, so the inserts below
            // replace them rather than add to them; properties not in the list are untouched. The
            // delete and inserts run on the caller's dbHelper, so committing or rolling back is
            // the caller's job.
            string sqlDel = string.Format("delete from qq_itemProperty where itemId={0} and propertyId in({1})", productId, proId);
            dbHelper.ExecuteNonQuery(sqlDel);
            Entity entProperty = null;
            IList<string> lstPropertyValue = null;
            for (int i = 0; i < listProValues.Count; i++)
            {
                lstPropertyValue = listProValues[i].PropertyValues;//表示某属性所有的属性值
                // One qq_itemProperty row is inserted per value, so a property given no values is
                // left with none after the delete.
                for (int j = 0; j < lstPropertyValue.Count; j++)
                {
                    entProperty = new Entity("Qq_itemProperty", dbHelper);
                    entProperty["itemId"] = productId;
                    entProperty["propertyId"] = listProValues[i].PropertyId;
                    // The property definition is read once per value and supplies the keys,
                    // isSellPro and propertyType copied onto the row.
                    Entity entPro = new Entity("sys_sysProperty", dbHelper).FindByKey(listProValues[i].PropertyId, new string[] { "keys", "isSellPro", "propertyType" });
                    entProperty["propertyKeys"] = entPro.GetString("keys");
                    // Names pair with values by index, and when the names run short the value
                    // doubles as its own name. For example, values ['a','b'] with names ['A'] give
                    // rows named 'A' and 'b' with values 'a' and 'b'.
                    if (listProValues[i].PropertyNames.Count > j)
                    {
                        entProperty["name"] = listProValues[i].PropertyNames[j];
                    }
                    else
                    {
                        entProperty["name"] = lstPropertyValue[j];
                    }
                    entProperty["value"] = lstPropertyValue[j];
                    entProperty["modifyTime"] = DateTime.Now;
                    // Iskeyproperty takes isSellPro and Issellproperty takes propertyType, as
                    // mapped here.
                    entProperty["Iskeyproperty"] = entPro["isSellPro"];
                    entProperty["Issellproperty"] = entPro["propertyType"];
                    entProperty["Ismodified"] = 1;
                    entProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    entProperty.Insert();
                }
            }
            // The result carries only id, a fresh modifytime and the item's operateTypes read on
            // the same dbHelper, so the read sees this call's uncommitted writes.
            EntityCustom entCus = new EntityCustom();
            string stTypes = DbUtil.GetStringBySql(dbHelper, "select operateTypes from QQ_item where id={0} and renrafenUserName={1} and del=0", new object[] { productId, LoginOnLine.CurLoginUser.UserName });
            entCus["operateTypes"] = stTypes;
            entCus["id"] = productId;
            entCus["modifytime"] = DateTime.Now;
            return entCus;
        }

        /// <summary>
        /// 批量修改保存
        /// </summary>
        /// <param name="entCus"></param>
        /// <param name="batchEditType"></param>
        /// <returns></returns>
        public EntityCustom Save(EntityCustom entCus, QQBatchEditTypeEnum batchEditType)
        {
            // This helper is created here and carries the whole transaction below.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int productId = entCus.GetInt("id");
            // A negative id returns null, and the item must also exist in QQ_item, before anything
            // is written.
            if (productId < 0)
            {
                return null;
            }
            Entity entProduct = new Entity("QQ_item").FindByKey(productId);
            if (entProduct == null)
            {
                return null;
            }
            try
            {
                // Everything from here to Commit runs in one transaction. Any exception rolls it
                // back, logs the message and is thrown again.
                dbHelper.BeginTransaction();
                entCus["modifytime"] = DateTime.Now;
                // ToEntity maps the edited fields onto a QQ_item entity bound to the transaction
                // helper. The item-level cases below update it by its key.
                Entity entUpdate = entCus.ToEntity(dbHelper, "QQ_item");
                switch (batchEditType)
                {

                    #region 批量修改类型
                    #region 上架商品
                    case QQBatchEditTypeEnum.上架商品:
                        //保存商品
                        entUpdate.UpdateByKey();
                        break;
                    #endregion
                    #region 商品原价
                    case QQBatchEditTypeEnum.商品原价:
                        entUpdate.UpdateByKey();
                        break;
                    #endregion

                    #region 限购数量
                    case QQBatchEditTypeEnum.限购数量:
                        entUpdate.UpdateByKey();
                        break;
                    #endregion
                    #region 商家编码
                    case QQBatchEditTypeEnum.商家编码:
                        entUpdate.UpdateByKey();
                        break;
                    #endregion
                    #region 允许开发票，允许开增值税发票，支持七天无理由退换货
                    case QQBatchEditTypeEnum.允许开发票:
                    case QQBatchEditTypeEnum.允许开增值税发票:
                    case QQBatchEditTypeEnum.支持七天无理由退换货:
                        entUpdate.UpdateByKey();
                        break;
                    #endregion
                    #region 批量编辑商品描述
                    // Description edits go to qq_itemDetail instead. The row key is detailId from
                    // GetBatchEditInfo, and itemid is set so the row stays tied to the item.
                    case QQBatchEditTypeEnum.商品描述:
                        //保存商品
                        entUpdate = entCus.ToEntity(dbHelper, "qq_itemDetail");
                        entUpdate["id"] = entCus["detailId"];
                        entUpdate["itemid"] = productId;
                        string Description = entCus.GetString("TmpDescription");//批量编辑的商品描述
                        // EditType picks the one description column that receives TmpDescription;
                        // for example, EditDescriptionType.包装清单 writes SkuPackage. An EditType
                        // matching no case sets none of them, but the row is still saved with the
                        // other mapped fields.
                        int EditType = entCus.GetInt("EditType");
                        switch (EditType)
                        {
                            case (int)EditDescriptionType.商品描述:
                                entUpdate["SkuDetail"] = Description;
                                break;
                            case (int)EditDescriptionType.商品性能:
                                entUpdate["SkuPerformance"] = Description;
                                break;
                            case (int)EditDescriptionType.售后维修:
                                entUpdate["SkuRepair"] = Description;
                                break;
                            case (int)EditDescriptionType.包装清单:
                                entUpdate["SkuPackage"] = Description;
                                break;
                            case (int)EditDescriptionType.购买须知:
                                entUpdate["SkuNotice"] = Description;
                                break;
                            case (int)EditDescriptionType.使用方法:
                                entUpdate["SkuUse"] = Description;
                                break;
                            case (int)EditDescriptionType.其它备注:
                                entUpdate["SkuComment"] = Description;
                                break;
                        }
                        entUpdate["modifytime"] = DateTime.Now;
                        // detailId comes from a LEFT JOIN in GetBatchEditInfo, so an item may have
                        // no detail row yet; this case calls InsertOrUpdateByKey instead of
                        // UpdateByKey.
                        entUpdate.InsertOrUpdateByKey();
                        break;
                    #endregion
                    #region 商家分类
                    case QQBatchEditTypeEnum.商家分类:
                        // Seller categories are replaced wholesale: every qq_itemSellerSort row of
                        // the item is deleted, then one row is inserted per id.
                        string stSql = string.Format("delete from qq_itemSellerSort where itemId={0} ", entCus.GetInt("id"));
                        dbHelper.ExecuteNonQuery(stSql);
                        string stShopSortIds = string.Empty;
                        // Leading and trailing commas are trimmed before splitting. For example,
                        // ',5,9,' gives ids ['5','9'], paired by index with shopSortNames 'A,B'.
                        // shopSortNames needs an entry at every index that has an id, or
                        // arNames[i] throws and the transaction rolls back.
                        string st=entCus.GetString("shopSortIds").TrimStart(new char[] { ',' });
                        string stIds = st.TrimEnd(new char[] { ',' });
                        string[] arIds = stIds.Split(new char[] { ',' });
                        string[] arNames = entCus.GetString("shopSortNames").Split(new char[] { ',' });
                        Entity entsortInfo = null;
                        for (int i = 0; i < arIds.Length; i++)
                        {
                            // Empty entries, such as those from ',,', are skipped and insert
                            // nothing.
                            if (!string.IsNullOrEmpty(arIds[i]))
                            {
                                // Each category's keyinshop is collected. A category with an empty
                                // key still gets its row but adds nothing to the key list.
                                string stkey = DbUtil.GetStringBySql(dbHelper, "select keyinshop from sys_shopsort where id={0}", new object[] { arIds[i] });
                                entsortInfo = new Entity("qq_itemSellerSort", dbHelper);
                                entsortInfo["modifytime"] = DateTime.Now;
                                entsortInfo["itemId"] = entCus.GetInt("id");
                                entsortInfo["isModified"] = (int)SelneNo.Base.EntityModifiedEnum.被修改;
                                entsortInfo["shopSortId"] = arIds[i];
                                entsortInfo["shopSort"] = arNames[i];
                                entsortInfo["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                entsortInfo.Insert();
                                if (!string.IsNullOrEmpty(stkey))
                                {
                                    stShopSortIds = stShopSortIds + stkey + ",";
                                }
                            }
                        }
                        // QQ_item.shopSortIds ends up holding keyinshop values, not sys_shopsort
                        // ids; keys 'k5' and 'k9' give 'k5,k9'. With no keys found, it is set to
                        // an empty string.
                        if (!string.IsNullOrEmpty(stShopSortIds))
                        {
                            stShopSortIds = stShopSortIds.TrimEnd(new char[] { ',' });
                        }
                        entUpdate["shopSortIds"] = stShopSortIds;
                        entUpdate.UpdateByKey();
                        break;
                    #endregion

                    #region 修改库存，可售库存，售价，状态
                    // Stock-level edits write to qq_itemStock, keyed by itemStockId from
                    // GetBatchEditInfo, and flag the row as modified.
                    case QQBatchEditTypeEnum.商品库存:
                    case QQBatchEditTypeEnum.可售库存:
                    case QQBatchEditTypeEnum.商品售价:
                    case QQBatchEditTypeEnum.商品状态:
                    case QQBatchEditTypeEnum.库存规格编码:
                        entUpdate = entCus.ToEntity(dbHelper, "qq_itemStock");
                        entUpdate["id"] = entCus["itemStockId"];
                        entUpdate["isModified"] = (int)SelneNo.Base.EntityModifiedEnum.被修改;
                        entUpdate["modifytime"] = DateTime.Now;
                        entUpdate.UpdateByKey();
                        break;
                    #endregion
                    #endregion
                    // An unknown edit type writes no field, but the operation record below is
                    // still saved and the transaction committed.
                    default:
                        break;
                }
                //添加操作记录
                SaveObdeVioOperation(dbHelper, productId, ListOperationEnum.标准商品修改);
                // The operation record is written on the same helper before Commit, so it commits
                // or rolls back together with the edit.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }
            //最后更新操作记录
            string stUpdateTypes = DbUtil.GetStringBySql("select operateTypes from qq_item where id={0} and renrafenUserName={1} and del=0", new object[] { productId, LoginOnLine.CurLoginUser.UserName });
            // operateTypes is read again after the commit, on a query outside the transaction.
            // entCus is returned as the same instance passed in, now carrying the new modifytime
            // and that operateTypes.
            entCus["operateTypes"] = stUpdateTypes;
            return entCus;
        }

    }
}
