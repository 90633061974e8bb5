/*
 * Lists, deletes, restores and lists/delists items stored in the qq_item table, filtering child
 * rows by the logged-in user's name from LoginOnLine.CurLoginUser. GetPrdInfo turns a
 * ProductListQuery into a WHERE clause, and GetPrdDataBySql runs that clause and sorts the rows in
 * memory. DeleteItemList marks a parent, or only selected children, as del=1. DeleteItemListOver
 * either marks items del=2 or removes their rows from the related item tables, depending on the
 * upload task state and on any remaining sp_listOperation rows. RecItemList sets del back to 0 and
 * cancels or reissues pending list operations, using the inherited SaveItemOperation and
 * SaveObdeVioItemOperation helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.Service {

    /// <summary>
    /// Derives from ProductBase. SaveItemOperation and SaveObdeVioItemOperation are called
    /// unqualified and are not defined here, so they come from the base type.
    /// </summary>
    public class ObdeVioProductListService : ProductBase {
        /// <summary>
        /// 查询商品给外部调用
        /// </summary>
        public DataTable GetPrdInfo(ProductListQuery productListQuery) {
            // Set only by the ItemSort filter. That filter refers to the alias ss, which exists
            // only in the joined query, so the flag and the filter must stay in step.
            bool needJoinSortTable = false;
            DataTable dt = new DataTable();
            // The clause always starts with the shop filter, and every later filter is appended
            // with a leading " and ". For example, ShopId 5 with ItemState 1 gives "sp.shopId=5
            // and sp.del=0 and sp.state=1".
            StringBuilder condition = new StringBuilder(string.Format("sp.shopId={0} ", productListQuery.ShopId));
            // ItemState 1 to 5 keep non-deleted rows with one state value, and 6 keeps rows with
            // del=1. An ItemState outside 0..6 adds no del or state filter, so deleted rows are
            // returned too.
            switch (productListQuery.ItemState) {
                case 0:
                    if (productListQuery.ItemStateSerch == "QuerySet") {

                        // Appending an empty string leaves the clause unchanged, so the "QuerySet"
                        // search returns deleted and non-deleted rows alike.
                        condition.Append("");

                    }
                    else {
                        condition.Append(" and sp.del=0");
                    }
                    break;
                case 1:
                    condition.Append(" and sp.del=0 and sp.state=1");
                    break;
                case 2:
                    condition.Append(" and sp.del=0 and sp.state=0");
                    break;
                case 3:
                    condition.Append(" and sp.del=0 and sp.state=9");
                    break;
                case 4:
                    condition.Append(" and sp.del=0 and sp.state=-1");
                    break;
                case 5:
                    condition.Append(" and sp.del=0 and sp.state=2");
                    break;
                case 6:
                    condition.Append(" and sp.del=1");
                    break;
            }

            if (!string.IsNullOrEmpty(productListQuery.ItemId)) {
                // The item is widened to its family. If it has a parent, the parent and all
                // siblings match; otherwise the item and its children match. For example, ItemId
                // "12" with parentid 7 gives "(sp.id=7 or sp.parentid=7)".
                int parentId = GetItemParentid(Renrafen.CommonUtil.DataConvert.ToInt(productListQuery.ItemId));
                if (parentId > 0) {
                    condition.Append(" and (sp.id=" + parentId + " or sp.parentid=" + parentId + ")");
                }
                else {
                    int itemId = Renrafen.CommonUtil.DataConvert.ToInt(productListQuery.ItemId);
                    condition.Append(" and (sp.id=" + itemId + " or sp.parentid=" + itemId + ")");
                }
            }

            if (!string.IsNullOrEmpty(productListQuery.Name)) {
                // Name and code are substring matches. Each value passes through
                // DbUtil.OerateSpecialChar before it is placed between the quotes.
                condition.Append(" and sp.skuTitle like '%" + DbUtil.OerateSpecialChar(productListQuery.Name) + "%'");
            }

            if (!string.IsNullOrEmpty(productListQuery.code)) {
                condition.Append(" and sp.skuLocalCode like '%" + DbUtil.OerateSpecialChar(productListQuery.code) + "%'");
            }

            // Each selected shop sort becomes OR terms of the form "like '%,key,%'", so
            // shopSortIds is matched as a comma-delimited list with commas on both ends. A sort id
            // of 0 or less matches items with no shopSortIds.
            if (productListQuery.ShopSort != null) {
                IList<int> shopSortIds = productListQuery.ShopSort;
                if (shopSortIds.Count > 0) {
                    string strShopSortIds = null;

                    foreach (int sortId in shopSortIds) {
                        string sql = "select id from sys_shopSort where parentId=" + sortId;
                        // A sort with no rows under it is treated as a leaf and matched by its own
                        // keyInShop. Otherwise each child row is matched by the child's keyInShop
                        // instead.
                        DataTable dtTmp = DbUtil.FindDtBySql(sql);

                        if (dtTmp.Rows.Count == 0) {
                            string currentShopSortId = string.Empty;
                            // If the sort row is not found, currentShopSortId stays empty and the
                            // term becomes like '%,,%'.
                            Entity entShopSort = new Entity("sys_shopSort").FindByKey(sortId);
                            if (entShopSort != null) {
                                currentShopSortId = DbUtil.OerateSpecialChar(entShopSort.GetString("keyInShop"));
                            }
                            if (string.IsNullOrEmpty(strShopSortIds)) {
                                if (sortId > 0) {
                                    strShopSortIds = " sp.shopSortIds like '%," + currentShopSortId + ",%'";
                                }
                                else {
                                    strShopSortIds = "sp.shopSortIds is null or sp.shopSortIds=''";
                                }
                            }
                            else {
                                if (sortId > 0) {
                                    strShopSortIds = strShopSortIds + " or sp.shopSortIds like '%," + currentShopSortId + ",%'";
                                }
                                else {
                                    strShopSortIds = strShopSortIds + "or sp.shopSortIds is null or sp.shopSortIds=''";
                                }
                            }
                        }
                        else {
                            // Only one level is expanded: a child's own children are not looked
                            // up. For example, sort 3 with children whose keys are a and b yields
                            // "sp.shopSortIds like '%,a,%' or sp.shopSortIds like '%,b,%'".
                            foreach (DataRow dr in dtTmp.Rows) {
                                int childSortId = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                                string currentShopSortId = string.Empty;
                                Entity entShopSort = new Entity("sys_shopSort").FindByKey(childSortId);
                                if (entShopSort != null) {
                                    currentShopSortId = DbUtil.OerateSpecialChar(entShopSort.GetString("keyInShop"));
                                }
                                if (string.IsNullOrEmpty(strShopSortIds)) {
                                    if (childSortId > 0) {
                                        strShopSortIds = " sp.shopSortIds like '%," + currentShopSortId + ",%'";
                                    }
                                    else {
                                        strShopSortIds = "sp.shopSortIds is null or sp.shopSortIds=''";
                                    }
                                }
                                else {
                                    if (childSortId > 0) {
                                        strShopSortIds = strShopSortIds + " or sp.shopSortIds like '%," + currentShopSortId + ",%'";
                                    }
                                    else {
                                        strShopSortIds = strShopSortIds + "or sp.shopSortIds is null or sp.shopSortIds=''";
                                    }
                                }
                            }
                        }
                    }
                    // Every branch above assigns strShopSortIds, so it is non-null whenever the
                    // list is non-empty. The parentheses keep the OR terms from breaking the
                    // surrounding AND chain.
                    condition.Append(" and (" + strShopSortIds + ")");
                }
            }

            if (!string.IsNullOrEmpty(productListQuery.MinPrice)) {
                // Prices are multiplied by 100 before comparison, so marketPrice is compared in
                // hundredths. For example, MinPrice "12.5" becomes ">=1250.0".
                condition.Append(" and sp.marketPrice>=" + (Renrafen.CommonUtil.DataConvert.ToDecimal(productListQuery.MinPrice) * 100));
            }

            if (!string.IsNullOrEmpty(productListQuery.MaxPrice)) {
                condition.Append(" and sp.marketPrice<=" + (Renrafen.CommonUtil.DataConvert.ToDecimal(productListQuery.MaxPrice) * 100));
            }

            if (!string.IsNullOrEmpty(productListQuery.MinNum)) {
                // Quantity bounds compare buyLimit directly, without scaling.
                condition.Append(" and sp.buyLimit>=" + Renrafen.CommonUtil.DataConvert.ToDecimal(productListQuery.MinNum));
            }

            if (!string.IsNullOrEmpty(productListQuery.MaxNum)) {
                condition.Append(" and sp.buyLimit<=" + Renrafen.CommonUtil.DataConvert.ToDecimal(productListQuery.MaxNum));
            }

            if (!string.IsNullOrEmpty(productListQuery.StartTime)) {
                // The parsed date is written back with DateTime.ToString() in the current culture
                // and compared as a quoted literal.
                condition.Append(" and sp.modifytime>='" + Renrafen.CommonUtil.DataConvert.ToDateTime(productListQuery.StartTime).ToString() + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.EndTime)) {
                // One day is added so that an end date at midnight includes every row modified
                // during that day. Because the comparison is <=, a row stamped exactly at the
                // following midnight also matches.
                condition.Append(" and sp.modifytime<='" + Renrafen.CommonUtil.DataConvert.ToDateTime(productListQuery.EndTime).AddDays(1).ToString() + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.ItemSort)) {
                needJoinSortTable = true;
                // This compares against qq_precedence.sysSortId, which is reachable only through
                // the join chosen in GetPrdDataBySql.
                condition.Append(" and ss.sysSortId=" + Renrafen.CommonUtil.DataConvert.ToInt(productListQuery.ItemSort));
            }

            dt = GetPrdDataBySql(condition.ToString(), productListQuery, needJoinSortTable);

            return dt;
        }
        /// <summary>
        /// The sql parameter is only the body of a WHERE clause. The joined form is an inner join
        /// on classId, so items whose classId has no qq_precedence row are dropped, and it adds
        /// ss.sysSortId as an extra column.
        /// </summary>
        public DataTable GetPrdDataBySql(string sql, ProductListQuery productListQuery, bool needJoinSortTable) {
            DataTable dt = new DataTable();
            string sqlItem = string.Empty;

            if (needJoinSortTable) {
              sqlItem = "select sp.id, sp.shopId, sp.skuTitle, sp.skuLocalCode, sp.marketPrice, sp.buyLimit, sp.spuInfo,sp.showUrl,sp.skuInfo,sp.shopSortNames,sp.skuId,sp.spuid,sp.modifytime,sp.parentId,sp.state,sp.operateTypes, ss.sysSortId from qq_item sp join qq_precedence ss on sp.classId =ss.keys where " + sql;
            }
            else {
              sqlItem = "select sp.id, sp.shopId, sp.skuTitle, sp.skuLocalCode, sp.marketPrice, sp.buyLimit, sp.spuInfo,sp.showUrl,sp.skuInfo,sp.shopSortNames,sp.skuId,sp.spuid,sp.modifytime,sp.parentId,sp.state,sp.operateTypes from qq_item sp where " + sql;
            }
            dt = DbUtil.FindDtBySql(sqlItem);

            DataView dv = dt.DefaultView;
            // Sorting is done in memory through the DataView using the caller's ColunmSortSQL
            // text, not in SQL.
            dv.Sort = productListQuery.ColunmSortSQL;

            // ToTable copies the rows in view order; returning dt would ignore the sort.
            return dv.ToTable();
        }

        /// <summary>
        /// Returns the shop's rows that have a local code, are not deleted (del=0) and have
        /// state=1.
        /// </summary>
        public IList<Entity> GetEntSpItemList(int shopId) {
          IList<Entity> entSpItemList = new Entity("qq_item").FindByWhere("shopId = {0} " +
                                                                           " and skuLocalCode is not null and del =0 and state=1 ",
                                                                           new object[] { shopId });
            return entSpItemList;
        }

        //找到当前的上架宝贝id
        public int GetItemParentid(int itemid) {
            // The {0} placeholder is filled from the args array by DbUtil.GetIntBySql; GetPrdInfo
            // treats any result of 0 or less as "no parent".
            return DbUtil.GetIntBySql("select parentid from qq_item where id={0}", new object[] { itemid });
        }

        /// <summary>
        /// 批量删除商品供外部调用
        /// </summary>
        public bool DeleteItemList(KeyValuePair<int, List<int>> prdIdAndParentid, string isUpload) {
            // j counts the items whose update threw. No transaction is begun in this method, so
            // items updated before a failure keep their changes even when false is returned.
            int j = 0;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            List<int> lstPrdId = new List<int>();
            // Selection rule: if no children are passed, or the passed count equals the number of
            // live children owned by this user, the parent is deleted with its children. If fewer
            // are passed, only those children are deleted. If more are passed than exist, the list
            // stays empty and true is returned. For example, with 3 live children, passing [11,12]
            // deletes 11 and 12.
            IList<int> lstChildItem = new Entity("qq_item", dbHelper).FindIdsByWhere(string.Format("parentid={0} and (del=0 or del is null) and renrafenUserName='{1}'", prdIdAndParentid.Key, (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''")));
            if (prdIdAndParentid.Value.Count == 0 || lstChildItem.Count == prdIdAndParentid.Value.Count) {
                lstPrdId.Add(prdIdAndParentid.Key);
            }
            else if (lstChildItem.Count > prdIdAndParentid.Value.Count) {
                lstPrdId.AddRange(prdIdAndParentid.Value);
            }

            foreach (int itemId in lstPrdId) {
                // Ids with no row are skipped without counting as failures.
                Entity entPrd = new Entity("qq_item", dbHelper).FindByKey(itemId);
                if (entPrd != null) {
                    int shopId = entPrd.GetInt("shopid");
                    try {
                        // The flag is set in memory and written by the UpdateByKey at the end of
                        // the try block, together with modifytime.
                        entPrd["del"] = 1;
                        // A parentid of 0 or less marks a top-level item. Its children owned by
                        // this user are cascaded regardless of their current del value. In upload
                        // mode, the parent itself gets no stock or operation changes here.
                        if (entPrd.GetInt("parentid") <= 0) {
                            IList<Entity> childGoodsList = new Entity("qq_item", dbHelper).FindByWhere("parentid={0} and renrafenUserName={1}", new object[] { itemId, LoginOnLine.CurLoginUser.UserName });
                            if (childGoodsList != null && childGoodsList.Count > 0) {
                                foreach (Entity entPrdChilds in childGoodsList) {
                                    int childItemId = entPrdChilds.GetInt("id");
                                    entPrdChilds["del"] = 1;

                                    if (isUpload == "upload") {
                                        //设置颜色尺寸表里的stockSaleState,让上传的时候删除
                                        IList<Entity> lstEnt = new Entity("qq_itemStock", dbHelper).FindByWhere("itemid={0} and renrafenUserName={1}", new object[] { childItemId, LoginOnLine.CurLoginUser.UserName });
                                        if (lstEnt != null) {
                                            foreach (Entity ent in lstEnt) {
                                                ent["stockSaleState"] = "STOCK_STATE_DELETE";
                                                ent["modifytime"] = System.DateTime.Now;
                                                ent["isModified"] = 1;
                                                ent.UpdateByKey();
                                            }
                                        }

                                        // Each child in upload mode also gets a DelOnList
                                        // operation recorded through the base helper, sharing
                                        // dbHelper.
                                        SaveItemOperation(dbHelper, entPrdChilds, ListOperationEnum.DelOnList);
                                    }
                                    else {
                                        // Outside upload mode, a child with state 2 loses every
                                        // OnTimeList code from its '|'-separated operateTypes. For
                                        // example, if OnTimeList's number is N, "N|M" becomes "M".
                                        // Its OnTimeList rows in sp_listOperation are also
                                        // removed.
                                        int state = entPrdChilds.GetInt("state");
                                        if (state == 2) {
                                            if (!string.IsNullOrEmpty(entPrdChilds.GetString("operateTypes").Trim())) {
                                                string[] lstId = entPrdChilds["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                                lstId = Array.FindAll<string>(lstId, delegate(string type) { return type != ((int)ListOperationEnum.OnTimeList).ToString(); });
                                                entPrdChilds["operateTypes"] = string.Join("|", lstId);
                                            }

                                            // This delete matches by item and operation type only,
                                            // whereas the top-level-item path below also matches
                                            // shopid.
                                            new Entity("sp_listOperation", dbHelper).DeleteByWhere("itemId={0} and operationType={1}", new object[] { childItemId, (int)ListOperationEnum.OnTimeList });
                                        }

                                    }

                                    entPrdChilds["modifytime"] = System.DateTime.Now;
                                    entPrdChilds.UpdateByKey();
                                }

                            }

                        }
                        else if (isUpload == "upload") {
                            // Reached only for a child item (parentid above 0) in upload mode. Its
                            // stock rows are flagged for deletion the same way as in the cascade.
                            IList<Entity> lstEnt = new Entity("qq_itemStock", dbHelper).FindByWhere("itemid={0} and renrafenUserName={1}", new object[] { itemId, LoginOnLine.CurLoginUser.UserName });
                            if (lstEnt != null) {
                                foreach (Entity ent in lstEnt) {
                                    ent["stockSaleState"] = "STOCK_STATE_DELETE";
                                    ent["modifytime"] = System.DateTime.Now;
                                    ent["isModified"] = 1;
                                    ent.UpdateByKey();
                                }
                            }
                            // Children use SaveObdeVioItemOperation here, while the cascade above
                            // uses SaveItemOperation.
                            SaveObdeVioItemOperation(dbHelper, entPrd, ListOperationEnum.DelOnList);
                        }
                        else {

                            // A child item outside upload mode gets the same OnTimeList cleanup as
                            // in the cascade, limited to its own shop.
                            int state = entPrd.GetInt("state");
                            if (state == 2) {
                                if (!string.IsNullOrEmpty(entPrd.GetString("operateTypes").Trim())) {
                                    string[] lstId = entPrd["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                    lstId = Array.FindAll<string>(lstId, delegate(string type) { return type != ((int)ListOperationEnum.OnTimeList).ToString(); });
                                    entPrd["operateTypes"] = string.Join("|", lstId);
                                }

                                new Entity("sp_listOperation", dbHelper).DeleteByWhere("itemId={0} and operationType={1} and shopid={2}", new object[] { itemId, (int)ListOperationEnum.OnTimeList, shopId });
                            }
                        }
                        entPrd["modifytime"] = System.DateTime.Now;
                        entPrd.UpdateByKey();
                    }
                    catch (Exception ex) {
                        // The failure is logged and counted, and the loop continues with the next
                        // id.
                        NetShopEngine.ExceptionLog.WriteLog(ex, "删除商品失败");
                        j++;
                    }
                }
            }
            if (j > 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 批量删除商品供外部调用
        /// </summary>
        /// <param name="prdIdAndParentid"></param>
        public bool DeleteItemListOver(KeyValuePair<int, List<int>> prdIdAndParentid) {
            // The selection rule is the same as in DeleteItemList, except that children are
            // counted whatever their del value.
            int j = 0;
            ListOperationGetter.GetListOperationCode(ListOperationEnum.DelOnList);
            // Finds the upload task detail that targets an item with content type Item. The
            // overload below uses it to decide between purging and marking del=2.
            string operateEntContentWhere = "targetid={0} and contentType={1}";
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            List<int> lstPrdId = new List<int>();
            string whereLstChildItem = string.Format("parentid={0} and renrafenUserName='{1}'", prdIdAndParentid.Key, (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''"));
            IList<int> lstChildItem = new Entity("qq_item", dbHelper).FindIdsByWhere(whereLstChildItem);
            if (prdIdAndParentid.Value.Count == 0 || lstChildItem.Count == prdIdAndParentid.Value.Count) {
                lstPrdId.Add(prdIdAndParentid.Key);
            }
            else if (lstChildItem.Count > prdIdAndParentid.Value.Count) {
                lstPrdId.AddRange(prdIdAndParentid.Value);
            }

            foreach (int itemId in lstPrdId) {
                Entity entPrd = new Entity("qq_item", dbHelper).FindByKey(itemId);
                if (entPrd != null) {
                    try {
                        // Each selected item runs in its own transaction, so a failure rolls back
                        // only that item and is counted in j.
                        dbHelper.BeginTransaction();
                        Entity entDelOperateEnt = null;

                        if (entPrd.GetInt("parentid") <= 0) {
                            // Children are fetched by the current user's name, but the count below
                            // is not, so children owned by others always keep the parent.
                            IList<Entity> childGoodsList = new Entity("qq_item", dbHelper).FindByWhere("parentid={0} and renrafenUserName={1}", new object[] { entPrd.GetInt("id"), LoginOnLine.CurLoginUser.UserName });
                            if (childGoodsList != null && childGoodsList.Count > 0) {
                                foreach (Entity entChildItem in childGoodsList) {
                                    entDelOperateEnt = new Entity("sys_uploadTaskDetailList", dbHelper).GetFirstByWhere(operateEntContentWhere, new object[] { entChildItem.GetInt("id"), (int)ProductOperationEnum.Item });
                                    DeleteItemListOver(entChildItem, entDelOperateEnt, dbHelper);
                                }
                            }

                            // If any child rows remain (kept at del=2 by the overload or owned by
                            // another user), the parent is only marked del=2. Otherwise its
                            // property and sell-property rows and the item row itself are removed.
                            int iCount = DbUtil.GetIntBySql("select count(*) from qq_item where parentid=" + itemId);
                            if (iCount > 0) {
                                entPrd["del"] = 2;
                                entPrd["modifytime"] = System.DateTime.Now;
                                entPrd.UpdateByKey();
                            }
                            else {
                                // The parent path removes rows from three tables, while a child
                                // purge in the overload removes rows from up to eight.
                                string strSql = "delete from qq_itemProperty where itemid = {0}";
                                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                                strSql = "delete from qq_sellProperty where itemid = {0}";
                                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                                strSql = "delete from qq_item where id = {0}";
                                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });
                            }

                        }
                        else {
                            // A child item is handed straight to the overload together with its
                            // own upload task detail.
                            entDelOperateEnt = new Entity("sys_uploadTaskDetailList", dbHelper).GetFirstByWhere(operateEntContentWhere, new object[] { entPrd.GetInt("id"), (int)ProductOperationEnum.Item });
                            DeleteItemListOver(entPrd, entDelOperateEnt, dbHelper);
                        }

                        dbHelper.Commit();
                    }
                    catch (Exception ex) {
                        NetShopEngine.ExceptionLog.WriteLog(ex, "删除商品失败");
                        dbHelper.Rollback();
                        j++;
                    }
                }
            }
            if (j > 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 真正的删除界面调用真正删除
        /// </summary>
        public void DeleteItemListOver(Entity entPrd, Entity entUploadTaskDetail, IDbHelper dbHelper) {
            // Any sp_listOperation row for the item switches the final step from deleting the
            // qq_item row to marking it del=2. This check is made before the sp_listOperation
            // delete below runs.
            bool isDeletePrd = true;
            if (entPrd == null) {
                return;
            }
            int itemId = 0;
            Entity entAllOperate = new Entity("sp_listOperation").GetFirstByWhere("itemId = {0}", new object[] { entPrd.GetInt("id") });
            if (entAllOperate != null) {
                isDeletePrd = false;
            }

            // With no upload task the item is purged. Otherwise the upload state decides: pending,
            // failed or partially done marks del=2 and skips the purge; Uploadding throws so the
            // caller rolls back; UploadSuccess removes the task detail and purges. Any state not
            // listed leaves itemId at 0, so nothing further happens.
            if (entUploadTaskDetail == null)
            {
                itemId = entPrd.GetInt("id");
            }
            else
            {
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                switch (uploadState)
                {
                    case UploadStateEnum.WaitUpload:
                    case UploadStateEnum.UploadUnSuccess:
                    case UploadStateEnum.UploadSuccessUnDone:
                        entPrd["del"] = 2;
                        entPrd["modifytime"] = System.DateTime.Now;
                        entPrd.UpdateByKey();
                        break;
                    case UploadStateEnum.Uploadding:
                        throw new Exception("正在删除网上商品，请稍后再删除");
                    case UploadStateEnum.UploadSuccess:
                        entUploadTaskDetail.DeleteByKey();
                        itemId = entPrd.GetInt("id");
                        break;
                }
            }

            if (itemId > 0)
            {
                string strSql = null;
                // List operations are cleared only when an upload task existed. Because
                // isDeletePrd was computed earlier, an UploadSuccess item that had operations
                // loses them and is still kept with del=2.
                if (entUploadTaskDetail != null)
                {
                    strSql = "delete from sp_listOperation where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });
                }
                // Sell-property rows are matched by childItemId here, whereas the parent path
                // matches itemid.
                strSql = "delete from qq_sellProperty where childItemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                strSql = "delete from qq_itemProperty where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                strSql = "delete from qq_itemDetail where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                strSql = "delete from qq_itemSellerSort where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                strSql = "delete from qq_itemStock where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                strSql = "delete from qq_itemPic where itemid = {0}";
                DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });

                if (isDeletePrd) {
                    strSql = "delete from qq_item where id = {0}";
                    DbUtil.GetObjectBySql(dbHelper, strSql, new object[] { itemId });
                }
                else {
                    entPrd["del"] = 2;
                    entPrd["modifytime"] = System.DateTime.Now;
                    entPrd.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// 还原 商品供外部调用
        /// </summary>
        /// <param name="prdId"></param>
        public bool RecItemList(int prdId) {
            // A missing item counts as restored and returns true.
            Entity entPrd = new Entity("qq_item").FindByKey(prdId);

            if (entPrd == null) {
                return true;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try {
                string strWhereOperate = null;
                Entity entAllOperate = null;

                strWhereOperate = "itemId={0} and operationType={1}";
                // Looks for the item's DelOnList operation and, if one is found, the current
                // user's non-deleted upload task detail for that operation. Both lookups run
                // before the transaction begins.
                entAllOperate = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(strWhereOperate, new object[] { entPrd.GetInt("id"), (int)ListOperationEnum.DelOnList });
                Entity entCurUpload = null;

                if (entAllOperate != null) {
                    string currentOperateCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.DelOnList);
                    int operateId = entAllOperate.GetInt("id");

                    //查询还没有上传或上传失败的，如果有，删除那条上传
                    strWhereOperate = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2}";
                    entCurUpload = new Entity("sys_uploadTaskDetailList", dbHelper).GetFirstByWhere(strWhereOperate, new object[] { currentOperateCode, operateId, LoginOnLine.CurLoginUser.UserName.Trim() });
                }

                dbHelper.BeginTransaction();

                entPrd.DbHelper = dbHelper;
                // The item is undeleted and every DelOnList code is removed from operateTypes
                // before any pending operation is handled.
                entPrd["del"] = 0;
                int delOperateCode = (int)ListOperationEnum.DelOnList;
                if (entPrd.GetString("operateTypes").Trim() != string.Empty) {
                    string[] lstId = entPrd["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    lstId = Array.FindAll<string>(lstId, delegate(string type) { return type != delOperateCode.ToString(); });
                    entPrd["operateTypes"] = string.Join("|", lstId);
                }

                entPrd.UpdateByKey();

                if (entAllOperate != null) {
                    // Only operations whose isUpload is 0 are handled. A pending, failed or
                    // partial upload is cancelled with its operation. Uploadding throws and rolls
                    // back. A finished upload sets state 2, drops the operation and records an
                    // OnTimeList operation. With no upload task, only the operation is dropped.
                    if (entAllOperate.GetInt("isUpload") == 0) {
                        if (entCurUpload != null)
                        {
                            UploadStateEnum uploadState = UploadStateGetter.GetUploadState(entCurUpload.GetInt("uploadState"));
                            switch (uploadState)
                            {
                                case UploadStateEnum.WaitUpload:
                                case UploadStateEnum.UploadUnSuccess:
                                case UploadStateEnum.UploadSuccessUnDone:
                                    entCurUpload.DeleteByKey();
                                    entAllOperate.DeleteByKey();
                                    break;
                                case UploadStateEnum.Uploadding:
                                    throw new Exception("当前操作已有任务正在上传，请稍后再还原");
                                case UploadStateEnum.UploadSuccess:
                                    entPrd["state"] = 2;
                                    entPrd.UpdateByKey();
                                    entAllOperate.DeleteByKey();
                                    SaveItemOperation(dbHelper, entPrd, ListOperationEnum.OnTimeList);
                                    break;
                            }
                        }
                        else
                        {
                            entAllOperate.DeleteByKey();
                        }
                    }
                }
                else {
                    // With no DelOnList operation, a state-2 item gets an OnTimeList operation
                    // recorded. Any other state is saved again with del=0, which was already
                    // written above.
                    int state = entPrd.GetInt("state");
                    if (state == 2) {
                        SaveItemOperation(dbHelper, entPrd, ListOperationEnum.OnTimeList);
                    }
                    else {
                        entPrd["del"] = 0;
                        entPrd.UpdateByKey();
                    }
                }
                dbHelper.Commit();
            }
            catch (Exception ex) {
                NetShopEngine.ExceptionLog.WriteLog(ex, "还原商品失败");
                dbHelper.Rollback();
                return false;
            }
            return true;
        }

        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId) {

            Dictionary<int, EntityCustom> dictPrd = new Dictionary<int, EntityCustom>();

            // Returning early avoids building "in ()" from an empty list.
            if (lstPrdIds.Count <= 0)
                return dictPrd;

            string strPrdIds = string.Empty;
            foreach (int prdId in lstPrdIds) {
                // The ids are joined with commas and the leading comma is trimmed. For example,
                // [4,9] becomes ",4,9" and then "4,9".
                strPrdIds = strPrdIds + "," + prdId.ToString();
            }
            strPrdIds = strPrdIds.TrimStart(',');
            string sqlstr = string.Format("select sp.id,sp.shopId, sp.skuTitle, sp.skuLocalCode, sp.marketPrice, sp.buyLimit, sp.spuInfo,sp.showUrl,sp.skuInfo,sp.shopSortNames,sp.skuId,sp.modifytime,sp.parentId,sp.state,sp.operateTypes from qq_item sp where sp.id in ({0})", strPrdIds);
            IList<EntityCustom> lstTeam = DbUtil.FindBySql(sqlstr);
            int id = 0;
            foreach (EntityCustom ent in lstTeam) {
                id = ent.GetInt("id");
                // Dictionary.Add throws if two returned rows share the same id.
                dictPrd.Add(id, ent);
            }

            return dictPrd;
        }

        /// <summary>
        /// 找到商品或临时商品
        /// </summary>
        public Entity GetPrdOrTmpInfo(bool isTmp, int itemId) {
            string tableName = string.Empty;
            // Both branches choose qq_item, so the result is the same for either value of isTmp.
            if (isTmp) {
                tableName = "qq_item";
            }
            else {
                tableName = "qq_item";
            }
            return new Entity(tableName).FindByKey(itemId);
        }

        /// <summary>
        /// 搜索界面上下架操作。第一次上架，上一次下架的
        /// </summary>
        /// <param name="prdId"></param>
        /// <param name="listOperationEnum"></param>
        public bool SaveOnSell(int prdId, ListOperationEnum listOperationEnum) {
            // A missing item returns true. Otherwise the list or delist operation is recorded in
            // one transaction; a failure is logged, rolled back and reported as false.
            Entity entPrd = new Entity("qq_item").FindByKey(prdId);

            if (entPrd == null) {
                return true;
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try {
                dbHelper.BeginTransaction();
                SaveObdeVioItemOperation(dbHelper, entPrd, listOperationEnum);

                dbHelper.Commit();
            }
            catch (Exception ex) {
                NetShopEngine.ExceptionLog.WriteLog(ex, "商品上下架失败");
                dbHelper.Rollback();
                return false;
            }
            return true;
        }
    }
}
