/*
 * Builds SQL over sp_item and its joined amazon_sp_item and sp_sysSort rows for a product list
 * screen, and moves products into the recycle bin, deletes them for good, or restores them,
 * together with their child SKU rows. GetPrdInfo turns a ProductListQuery into a WHERE clause,
 * quoting text with EscapeSql or DbUtil.OerateSpecialChar and normalising numbers with
 * ToSqlNumber. GetProductdDataBySql then runs that clause and sorts the result in memory through a
 * DataView. DeleteItemList, DeleteItemListOver and RecItemList each run inside a transaction on
 * one IDbHelper. For a main item (parentid <= 0) they also process the children that belong to the
 * logged-in user, and on any exception they roll back, log and return false. The remaining methods
 * find items by code, save a main picture, list unmatched items and write ASINs into onlineKey.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using NetShop.Client.DTO;

using System.Text;
using DataUtil;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    public class AmazonProductListService : ProductBase
    {
        /// <summary>
        /// Shared by every SaveSpPic call on this instance, to download pictures and convert them.
        /// </summary>
        ImageOperator imageOperator = new ImageOperator();
        /// <summary>
        /// 获取商品数据
        /// </summary>
        /// <param name="productListQuery">查询条件</param>
        /// <returns></returns>
        public DataTable GetPrdInfo(ProductListQuery productListQuery)
        {
            // This empty table is only a placeholder; the result of GetProductdDataBySql below
            // replaces it.
            DataTable dtPrds = new DataTable();
            // Every later clause starts with " and", so each filter simply narrows this shop
            // filter. Example: ShopId 7 with ItemState 5 gives "sp.shopId=7  and sp.del=0 and
            // sp.state=2".
            StringBuilder sbCondition = new StringBuilder(string.Format("sp.shopId={0} ", productListQuery.ShopId));
            //搜索SP返回的结果在这里进行查询
            switch (productListQuery.ItemState)
            {
                case 0://未删除的商品
                    // With ItemState 0 and ItemStateSerch "QuerySet", no del filter is added, so
                    // deleted rows are listed too. ItemState values not handled by a case, such as
                    // 2 or 4, add no state filter at all.
                    if (productListQuery.ItemStateSerch == "QuerySet")
                        sbCondition.Append("");
                    else
                        sbCondition.Append(" and sp.del=0");
                    break;
                case 1://代售商品
                    sbCondition.Append(" and sp.del=0 and sp.state=1"); break;
                case 3://临时商品
                    sbCondition.Append(" and sp.del=0 and sp.state=9"); break;
                case 5://在售商品
                    sbCondition.Append(" and sp.del=0 and sp.state=2"); break;
                case 6://已删除商品
                    sbCondition.Append(" and sp.del=1"); break;
            }
            if (!string.IsNullOrEmpty(productListQuery.ItemId))    //商品ID
            {
                // The id is first resolved to its parent, so searching for a SKU returns the
                // parent and all its siblings. When the lookup yields 0 or less, the typed id is
                // used as the family root instead.
                int parentId = GetItemParentid(DataConvert.ToInt(productListQuery.ItemId));
                if (parentId > 0)
                {
                    sbCondition.Append(" and (sp.id=" + parentId + " or sp.parentid=" + parentId + ")");
                }
                else
                {
                    // ToSqlNumber turns text that is not a number into "0", so the clause stays
                    // valid SQL. For example, "12a" becomes "sp.id=0 or sp.parentid=0".
                    string itemId = ToSqlNumber(productListQuery.ItemId);
                    sbCondition.Append(" and (sp.id=" + itemId + " or sp.parentid=" + itemId + ")");
                }
            }
            if (!string.IsNullOrEmpty(productListQuery.Name))
            {
                // Substring matches wrap the processed value in % on both sides, so the text can
                // match anywhere in the column.
                sbCondition.Append(" and sp.name like '%" + DbUtil.OerateSpecialChar(productListQuery.Name) + "%'");
            }
            if (!string.IsNullOrEmpty(productListQuery.code))//主商家编码
            {
                sbCondition.Append(" and sp.code like '%" + DbUtil.OerateSpecialChar(productListQuery.code) + "%'");
            }
            if (!string.IsNullOrEmpty(productListQuery.AmazonStandardCode))
            {
                sbCondition.Append(" and am.standardProductId like '%" + DbUtil.OerateSpecialChar(productListQuery.AmazonStandardCode) + "%'");
            }

            // For these choice filters "-1" means no selection. Other values are exact matches,
            // with single quotes doubled.
            if (!string.IsNullOrEmpty(productListQuery.NewOrOld) && productListQuery.NewOrOld != "-1")
            {
                sbCondition.Append(" and sp.newOrOld='" + EscapeSql(productListQuery.NewOrOld) + "'");
            }
            if (!string.IsNullOrEmpty(productListQuery.AmazonFulfillment) && productListQuery.AmazonFulfillment != "-1")
            {
                sbCondition.Append(" and am.fulfillment='" + EscapeSql(productListQuery.AmazonFulfillment) + "'");
            }
            if (!string.IsNullOrEmpty(productListQuery.AmazonCountryOfOrigin) && productListQuery.AmazonCountryOfOrigin != "-1")
            {
                sbCondition.Append(" and am.countryOfOrigin='" + EscapeSql(productListQuery.AmazonCountryOfOrigin) + "'");
            }
            if (!string.IsNullOrEmpty(productListQuery.AmazonManufacturer))
            {
                sbCondition.Append(" and am.Manufacturer like '%" + DbUtil.OerateSpecialChar(productListQuery.AmazonManufacturer) + "%'");
            }

            // A browse node matches when it sits in either of the two node columns.
            if (!string.IsNullOrEmpty(productListQuery.AmazonBrowseNode))
            {
                string browseNode = EscapeSql(productListQuery.AmazonBrowseNode);
                sbCondition.Append(" and (am.browseNodeValue1='" + browseNode + "' or am.browseNodeValue2='" + browseNode + "')");
            }

            // Price and quantity bounds are inclusive. Text that is not a number becomes 0, so
            // MinPrice "abc" gives "sp.price>=0" and keeps every row with a price of zero or more.
            if (!string.IsNullOrEmpty(productListQuery.MinPrice))//价格区间
            {
                sbCondition.Append(" and sp.price>=" + ToSqlNumber(productListQuery.MinPrice));
            }
            if (!string.IsNullOrEmpty(productListQuery.MaxPrice))
            {
                sbCondition.Append(" and sp.price<=" + ToSqlNumber(productListQuery.MaxPrice));
            }
            if (!string.IsNullOrEmpty(productListQuery.MinNum))//商品数量
            {
                sbCondition.Append(" and sp.nums>=" + ToSqlNumber(productListQuery.MinNum));
            }
            if (!string.IsNullOrEmpty(productListQuery.MaxNum))
            {
                sbCondition.Append(" and sp.nums<=" + ToSqlNumber(productListQuery.MaxNum));
            }
            // Times are compared as quoted strings, so the text reaches the database exactly as
            // typed, with only its quotes doubled.
            if (!string.IsNullOrEmpty(productListQuery.StartTime))//编辑时间
            {
                sbCondition.Append(" and sp.modifyDate>='" + EscapeSql(productListQuery.StartTime) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.EndTime))
            {
                sbCondition.Append(" and sp.modifyDate<='" + EscapeSql(productListQuery.EndTime) + "'");
            }
            // This filters on ss.sysSortId, which works only because GetProductdDataBySql always
            // joins sp_sysSort as ss.
            if (!string.IsNullOrEmpty(productListQuery.ItemSort))
            {
                sbCondition.Append(" and ss.sysSortId=" + ToSqlNumber(productListQuery.ItemSort));
            }
            // The query built here joins sp_sysSort and uses DISTINCT, which the ss.* conditions
            // above depend on.
            dtPrds = GetProductdDataBySql(sbCondition.ToString(), productListQuery);
            return dtPrds;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside a quoted SQL literal, so O'Neil
            // becomes O''Neil. Null is returned unchanged and adds nothing when concatenated into
            // the query.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将查询条件中的数值转换为SQL数值
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number;
            // NumberStyles.Number accepts a sign, surrounding whitespace, a decimal point and
            // thousands separators, all in invariant culture. Example: " 1,234.50 " gives
            // "1234.50". Null, empty or unparsable text gives "0".
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "0";
        }

        /// <summary>
        /// The caller supplies the WHERE body. needJoinSortTable decides whether the category
        /// columns come from sp_sysSort (ss.sysSortPath, ss.sysSortName, ss.sysSortId) or from
        /// sp.sysSortName. Without the join, any ss.* condition in the supplied clause would fail.
        /// </summary>
        public DataTable GetPrdDataBySql(String sql, ProductListQuery productListQuery, bool needJoinSortTable)
        {
            DataTable dtResult = new DataTable();
            #region sql
            String strSql = string.Empty;
            if (needJoinSortTable)
            {
                strSql = @"select sp.id, sp.sysId, sp.shopId, sp.name, sp.code, sp.price,sp.nums, sp.newOrOld, sp.modifyDate,ss.sysSortPath,
                            sp.state,sp.kcitemid, sp.onlinekey,sp.operateTypes,sp.integrity,sp.parentId,ss.sysSortName,am.standardProductId,
                            am.browseNodeValue1, am.browseNodeName1, am.browseNodeValue2, am.browseNodeName2, am.fulfillment, ss.sysSortId
                           from sp_item sp left join amazon_sp_item am on sp.id=am.itemId left join sp_sysSort ss on sp.id=ss.itemId where " + sql;
            }
            else
            {
                strSql = @"select sp.id, sp.sysId, sp.shopId, sp.name, sp.code, sp.price, sp.nums, sp.newOrOld, sp.modifyDate, sp.state,
                             sp.kcitemid, sp.onlinekey,sp.operateTypes,sp.integrity,sp.parentId,sp.sysSortName,am.standardProductId, 
                             am.browseNodeValue1, am.browseNodeName1,am.browseNodeValue2, am.browseNodeName2, am.fulfillment 
                           from sp_item sp left join amazon_sp_item am on sp.id=am.itemId where " + sql;
            }
            dtResult = DbUtil.FindDtBySql(strSql);

            #endregion
            DataView dvResults = dtResult.DefaultView;
            // DataView.Sort takes "column [ASC|DESC], ..." and an empty string leaves the order
            // unchanged. Naming a column that is not in the selected list throws, so a sort on
            // sysSortPath only works when the join was used.
            dvResults.Sort = productListQuery.ColunmSortSQL;
            return dvResults.ToTable();
        }

        public DataTable GetProductdDataBySql(String sql, ProductListQuery productListQuery)
        {
            DataTable dtResult = new DataTable();
            #region sql
            String strSql = string.Empty;
            // The left join to sp_sysSort can give one row for each category row of an item.
            // DISTINCT only folds rows that are identical in every selected column.
            strSql = @"select DISTINCT sp.id, sp.sysId, sp.shopId, sp.name, sp.code, sp.price,sp.nums, sp.newOrOld, sp.modifyDate,ss.sysSortPath,
                        sp.state,sp.kcitemid, sp.onlinekey,sp.operateTypes,sp.integrity,sp.parentId,ss.sysSortName,am.standardProductId,
                        am.browseNodeValue1, am.browseNodeName1, am.browseNodeValue2, am.browseNodeName2, am.fulfillment, ss.sysSortId
                       from sp_item sp left join amazon_sp_item am on sp.id=am.itemId left join sp_sysSort ss on sp.id=ss.itemId where " + sql;
            dtResult = DbUtil.FindDtBySql(strSql);

            #endregion
            DataView dvResults = dtResult.DefaultView;
            //判断排序字段是否是条目类别的（条目类别对应到数据库中是 sysSortName字段），需要特殊处理
            if (string.IsNullOrEmpty(productListQuery.ColunmSortSQL))
            {
                dvResults.Sort = productListQuery.ColunmSortSQL;
            }
            else
            {
                string newColunmSortSQL = string.Empty;
                newColunmSortSQL = productListQuery.ColunmSortSQL;
                // The DESC form must be tested first. The plain replace would turn "sysSortName
                // DESC" into "sysSortPath,sysSortName DESC", which sorts the path ascending.
                if (newColunmSortSQL.Contains("sysSortName DESC"))
                {
                    newColunmSortSQL = newColunmSortSQL.Replace("sysSortName DESC", "sysSortPath DESC,sysSortName DESC");
                }
                else if (newColunmSortSQL.Contains("sysSortName"))
                {
                    newColunmSortSQL = newColunmSortSQL.Replace("sysSortName", "sysSortPath,sysSortName");
                }
                else
                {
                    newColunmSortSQL = productListQuery.ColunmSortSQL;
                }
                dvResults.Sort = newColunmSortSQL;
            }

            return dvResults.ToTable();
        }
        /// <summary>
        /// 获取商品数据
        /// </summary>
        /// <param name="lstPrdIds">参数</param>
        /// <param name="sysId">参数</param>
        /// <returns></returns>
        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            Dictionary<int, EntityCustom> dicPrds = new Dictionary<int, EntityCustom>();
            // An empty list returns an empty dictionary without querying; a null list throws here.
            if (lstPrdIds.Count <= 0) return dicPrds;

            string ItemIDs = string.Empty;
            foreach (int itemid in lstPrdIds)
            {
                // The ids are ints, so joining them is enough to build the IN list. Example: [3,8]
                // gives ",3,8", and the trim below makes it "3,8".
                ItemIDs = ItemIDs + "," + itemid.ToString();
            }
            ItemIDs = ItemIDs.TrimStart(',');
            string strSql = string.Format(@"select sp.id, sp.sysId, sp.shopId, sp.name, sp.code, sp.price, sp.nums, sp.newOrOld, sp.modifyDate,sp.parentid, sp.state,sp.kcitemid, sp.onlinekey,sp.operateTypes,sp.integrity, am.standardProductId, am.browseNodeValue1, am.browseNodeName1, am.browseNodeValue2, am.browseNodeName2, am.fulfillment from sp_item sp left join amazon_sp_item am on sp.id=am.itemId where sp.id in ({0})", ItemIDs);
            IList<EntityCustom> listPrds = DbUtil.FindBySql(strSql);
            int pid = 0;
            foreach (EntityCustom ent in listPrds)
            {
                pid = ent.GetInt("id");
                // Dictionary.Add throws if the same id comes back twice, which would happen if the
                // left join matched more than one amazon_sp_item row for an item.
                dicPrds.Add(pid, ent);
            }
            return dicPrds;
        }

        /// <summary>
        /// 获取设置的自定义列
        /// </summary>
        /// <param name="controlName">控件名称</param>
        /// <param name="fileName">类名</param>
        /// <param name="gridViewId">设置ID</param>
        /// <returns></returns>
        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            // Only a non-deleted grid view matching both names is used. When none is found,
            // gridViewId keeps the value the caller passed in, and that value drives the column
            // query below.
            Entity entGrd = new Entity("grd_gridView");
            entGrd = entGrd.GetFirstByWhere("del=0 and controlName='" + EscapeSql(controlName) + "' and fileName='" + EscapeSql(fileName) + "'");

            if (entGrd != null)
            {
                gridViewId = entGrd.GetInt("id");
            }

            // The columns come back in sequence order; gridViewId is an int, so building the SQL
            // by concatenation is safe.
            DataTable dtColunms = new EntityCustom().FindDtBySql("select * from grd_selectedSortColumn  where (gridViewId =" + gridViewId + ") order by sequence");
            return dtColunms;
        }

        /// <summary>
        /// 删除选中的商品(批量放入回收站)
        /// </summary>
        /// <param name="prdId">参数</param>
        /// <param name="isUpload">判断是上传还是直接删除</param>
        /// <returns></returns>
        public bool DeleteItemList(int prdId, string isUpload)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            Entity entPrd = new Entity("sp_item", dbHelper).FindByKey(prdId);
            // A product that no longer exists counts as success, and no transaction is opened.
            if (entPrd == null) return true;

            try
            {
                // The item is read before the transaction starts; only the writes below are
                // covered by the transaction.
                dbHelper.BeginTransaction();
                entPrd["del"] = 1;
                // Only the exact string "upload" records a 虚拟删除 operation. Any other value, null
                // included, takes the local path below.
                if (isUpload == "upload")
                {
                    SaveItemOperation(dbHelper, entPrd, ListOperationEnum.虚拟删除);
                }
                else
                {        //代售
                    int state = entPrd.GetInt("state");
                    // For state 2 the 上架 code is removed from the pipe-separated operateTypes, and
                    // pending 上架 operation rows are deleted. For example, if the 上架 code were 3,
                    // "3|7|3" would become "7".
                    if (state == 2)
                    {  //在售
                        if (!string.IsNullOrEmpty(entPrd.GetString("operateTypes").Trim()))
                        {
                            string[] operateTypes = entPrd["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            operateTypes = Array.FindAll(operateTypes, type => type != ((int)ListOperationEnum.上架).ToString());
                            entPrd["operateTypes"] = string.Join("|", operateTypes);
                        }
                        new Entity("sp_listOperation", dbHelper).
                                DeleteByWhere("itemId={0} and operationType={1}",
                                              prdId, (int)ListOperationEnum.上架);
                    }
                    // modifyDate is set and the row saved only on this local path.
                    entPrd["modifyDate"] = DateTime.Now;
                    entPrd.UpdateByKey();
                }

                //如果是主商品，同样对其SKU商品也进行处理
                if (entPrd.GetInt("parentid") <= 0)
                {
                    // parentid <= 0 marks a main item. Its children are rows whose parentid is
                    // this id and whose sszgusername is the current user name, and each gets the
                    // same handling in the same transaction.
                    IList<Entity> listPrd = new Entity("sp_item", dbHelper).
                                FindByWhere("parentid={0} and sszgusername={1}",
                                            prdId, LoginOnLine.CurLoginUser.UserName);
                    if (listPrd != null && listPrd.Count > 0)
                    {
                        foreach (Entity entPrdSku in listPrd)
                        {
                            // The child's own id is needed to delete its 上架 operation rows.
                            int id = entPrdSku.GetInt("id");
                            entPrdSku["del"] = 1;
                            if (isUpload == "upload")
                            {
                                SaveItemOperation(dbHelper, entPrdSku, ListOperationEnum.虚拟删除);
                            }
                            else
                            {        //代售
                                int state = entPrdSku.GetInt("state");
                                if (state == 2)
                                {  //在售 
                                    if (!string.IsNullOrEmpty(entPrdSku.GetString("operateTypes").Trim()))
                                    {
                                        string[] operateTypes = entPrdSku["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        operateTypes = Array.FindAll(operateTypes, type => type != ((int)ListOperationEnum.上架).ToString());
                                        entPrdSku["operateTypes"] = string.Join("|", operateTypes);
                                    }
                                    new Entity("sp_listOperation", dbHelper).
                                            DeleteByWhere("itemId={0} and operationType={1}",
                                                          id, (int)ListOperationEnum.上架);
                                }
                                entPrdSku["modifyDate"] = DateTime.Now;
                                entPrdSku.UpdateByKey();
                            }
                        }
                    }
                }

                // The commit happens only after the parent and all its children are processed. Any
                // exception undoes all of them, logs the error and returns false.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "删除商品失败");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 永久删除选中的商品
        /// </summary>
        /// <param name="prdId">参数</param>
        /// <returns></returns>
        public bool DeleteItemListOver(int prdId)
        {
            // This filters upload records by target item id, with contentType fixed to 1 by the
            // calls below.
            string sql = "targetid={0} and contentType={1}";
            ListOperationGetter.GetListOperationCode(ListOperationEnum.虚拟删除);
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            Entity entPrd = new Entity("sp_item", dbHelper).FindByKey(prdId);
            // A missing product counts as success, and no transaction is opened.
            if (entPrd == null) return true;
            Entity entUploadTaskDetail;
            try
            {
                dbHelper.BeginTransaction();
                // Only the first upload record for the item is passed on; the overload decides
                // from its state what to remove.
                entUploadTaskDetail = new Entity("sys_uploadTaskDetailList", dbHelper).
                                         GetFirstByWhere(sql, entPrd.GetInt("id"), 1);
                DeleteItemListOver(entPrd, entUploadTaskDetail, dbHelper);
                //如果是主商品，同样对其SKU商品也进行处理
                if (entPrd.GetInt("parentid") <= 0)
                {
                    // Children are processed after the parent in the same transaction.
                    IList<Entity> listPrd = new Entity("sp_item", dbHelper).
                                FindByWhere("parentid={0} and sszgusername={1}",
                                            entPrd.GetInt("id"), LoginOnLine.CurLoginUser.UserName);
                    if (listPrd != null && listPrd.Count > 0)
                    {
                        foreach (Entity entPrdTemp in listPrd)
                        {
                            entUploadTaskDetail = new Entity("sys_uploadTaskDetailList", dbHelper).
                                                      GetFirstByWhere(sql, entPrdTemp.GetInt("id"), 1);
                            DeleteItemListOver(entPrdTemp, entUploadTaskDetail, dbHelper);
                        }
                    }
                }
                // If any child's upload is 上传中, the overload throws. The catch then rolls back the
                // parent and every child already processed, so no item in the family is changed.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "删除商品失败");
                dbHelper.Rollback();
                return false;
            }
            return true;
        }

        public void DeleteItemListOver(Entity entPrd, Entity entUploadTaskDetail, IDbHelper dbHelper)
        {
            // isdel is fixed here, before any deletes run. If an sp_listOperation row exists for
            // the item, the sp_item row is kept with del=2, even if those operation rows are
            // removed below.
            bool isdel = true;
            if (entPrd == null) return;
            int deltempid = 0;
            //此处判断该商品是否符合永久彻底删除
            Entity temp = new Entity("sp_listOperation").
                               GetFirstByWhere("itemId = {0}", entPrd.GetInt("id"));
            if (temp != null)
            {
                isdel = false;
            }
            UploadStateEnum uploadState;
            if (entUploadTaskDetail == null)
            {          //如果没有对应的上传记录，直接删除
                // With no upload record, all related rows are cleared for this id.
                deltempid = entPrd.GetInt("id");
            }
            else
            {                                                       //如果有对应的上传记录，判断上传状态
                uploadState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                // Queued, failed or finished uploads only mark del=2, and deltempid stays 0, so
                // related rows are kept. 上传中 throws, and the caller turns that into a rollback and
                // false. 上传成功 removes the upload record and goes on to the full cleanup. Any other
                // state changes nothing.
                switch (uploadState)
                {
                    case UploadStateEnum.上传队列中:
                    case UploadStateEnum.上传失败:
                    case UploadStateEnum.上传完毕:
                        entPrd["del"] = 2;
                        entPrd["modifyDate"] = DateTime.Now;
                        entPrd.UpdateByKey();
                        break;
                    case UploadStateEnum.上传中:
                        throw new Exception("正在删除网上商品，请稍后再删除");
                    case UploadStateEnum.上传成功:
                        entUploadTaskDetail.DeleteByKey();
                        deltempid = entPrd.GetInt("id");
                        break;
                }
            }
            // deltempid is set only when there was no upload record or the upload was 上传成功.
            if (deltempid > 0)
            {
                string sql = null;
                //将ListOperation表的记录删除
                //规则属性表，用户自定义属性表，条目值表和规则分类表，主商品价格表的人工属性表的记录删除
                if (entUploadTaskDetail != null)
                {
                    sql = "delete from sp_listOperation where itemId = {0}";
                    // Each delete runs through dbHelper, so it joins the caller's transaction and
                    // is undone if a later item throws.
                    DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                }
                sql = "delete from sp_sellProperty where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from sp_property where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from sp_itemContent where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from sp_sysSort where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from sp_shopSort where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);

                sql = "delete from amazon_sp_item where itemId = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from amazon_sp_itemwarranty where itemid = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from amazon_sp_itemkeywords where itemid = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                sql = "delete from amazon_sp_itemwarnings where itemid = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);

                sql = "delete from sp_pictures where itemid = {0}";
                DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                // When the item had no operation rows, the row itself is deleted; otherwise it
                // stays as del=2 with its child data gone.
                if (isdel == true)
                {
                    sql = "delete from sp_item where id = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, deltempid);
                }
                else
                {
                    entPrd["del"] = 2;
                    entPrd["modifyDate"] = DateTime.Now;
                    entPrd.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// 还原回收站中的选中的商品
        /// </summary>
        /// <param name="prdId">参数</param>
        /// <returns></returns>
        public bool RecItemList(int prdId)
        {
            // Restores a recycled product. The 虚拟删除 operation and its upload record are looked up
            // before the transaction starts.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            Entity entPrd = new Entity("sp_item", dbHelper).FindByKey(prdId);
            if (entPrd == null) return true;

            try
            {
                // //还原代售（1）在售（2）商品标记因为有操作而还原成临时商品（3）的状态

                string sql = "itemId={0} and operationType={1}";
                Entity entListOperation = new Entity("sp_listOperation", dbHelper).
                                              GetFirstByWhere(sql, entPrd.GetInt("id"), (int)ListOperationEnum.虚拟删除);
                //在通过对应的sp_listOperation表里的itemId字段与在sys_uploadTaskDetailList表里的operateId字段一致的查项找上传记录信息
                Entity entUploadTaskDetail = null;
                if (entListOperation != null)
                {
                    string dataOperateCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.虚拟删除);
                    int operateId = entListOperation.GetInt("id");

                    // The upload record is linked through operateId, which is the operation row's
                    // id. It must also not be deleted and must belong to the current user, whose
                    // name is trimmed.
                    sql = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2}";
                    entUploadTaskDetail = new Entity("sys_uploadTaskDetailList", dbHelper).
                                              GetFirstByWhere(sql, dataOperateCode, operateId, LoginOnLine.CurLoginUser.UserName.Trim());
                }
                dbHelper.BeginTransaction();
                // Before any branching, del is reset to 0, the 虚拟删除 code is removed from
                // operateTypes and the row is saved.
                entPrd["del"] = 0;
                //如果该商品有其他操作，将标记该商品超时了的操作类型除去
                int operateTypes = (int)ListOperationEnum.虚拟删除;

                if (entPrd.GetString("operateTypes").Trim() != string.Empty)
                {
                    string[] typeStrs = entPrd["operateTypes"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    // Example: if the 虚拟删除 code were 9, "9|4" would become "4".
                    typeStrs = Array.FindAll(typeStrs, type => type != operateTypes.ToString());
                    entPrd["operateTypes"] = string.Join("|", typeStrs);
                }

                entPrd.UpdateByKey();

                if (entListOperation != null)
                { //在售和代售的商品要还原就需要进行上传
                    // Only operations not yet uploaded (isUpload 0) are handled. Otherwise the
                    // operation row stays and only the del reset above applies.
                    if (entListOperation.GetInt("isUpload") == 0)
                    {     //如果该商品还未上传
                        if (entUploadTaskDetail != null)
                        {
                            UploadStateEnum uploadState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                            // Queued, failed or finished uploads drop both the upload record and
                            // the operation, so the deletion never takes effect. 上传中 throws and
                            // rolls back. 上传成功 means the deletion has gone through online, so the
                            // item is set to state 2 and a new 上架 operation is recorded to relist
                            // it.
                            switch (uploadState)
                            {
                                case UploadStateEnum.上传队列中:
                                case UploadStateEnum.上传失败:
                                case UploadStateEnum.上传完毕:
                                    entUploadTaskDetail.DeleteByKey();
                                    entListOperation.DeleteByKey();
                                    break;
                                case UploadStateEnum.上传中:
                                    throw new Exception("当前操作已有任务正在上传，请稍后再还原");
                                case UploadStateEnum.上传成功:
                                    entPrd["state"] = 2;
                                    entPrd.UpdateByKey();
                                    entListOperation.DeleteByKey();
                                    SaveItemOperation(dbHelper, entPrd, ListOperationEnum.上架);
                                    break;
                            }
                        }
                        else
                        {       //如果当前操作还未上传则无需再增加新的上传记录和网上上下架操作，将保存在操作记录删除即可
                            // With no upload record, dropping the operation is enough, since
                            // nothing has been sent.
                            entListOperation.DeleteByKey();
                        }
                    }
                }
                else
                { //如果没有任何操作,检查是否是在售（是在售，需要新增对应的操作记录和上传记录）
                    // Without a 虚拟删除 operation, a state-2 item gets a new 上架 operation. Any other
                    // item is only saved again with del=0, which was already saved above.
                    if (entPrd.GetInt("state") == 2)
                    {
                        SaveItemOperation(dbHelper, entPrd, ListOperationEnum.上架);
                    }
                    else
                    {
                        entPrd["del"] = 0;
                        entPrd.UpdateByKey();
                    }
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "还原商品失败");
                dbHelper.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 复制货品至临时商品
        /// </summary>
        /// <param name="productId"></param>
        public void CopyProToTmp(int productId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            // Passes all four arguments straight to MoveProductService.PastProduct; no transaction
            // is opened here.
            NetShop.OperateUtil.CommonService.MoveProductService moveProductService = new NetShop.OperateUtil.CommonService.MoveProductService();
            moveProductService.PastProduct(productId, toShopId, isTmp, isPasttoTmp);
        }
        /// <summary>
        /// 根据主商品编码得到主商品的一条Entity，主商品是自下而上获取的
        /// </summary>
        /// <param name="skuStr"></param>
        /// <returns></returns>
        public Entity GetEntBySKU(String skuStr)
        {
            // Takes the first non-deleted row with this code from any shop. Null or empty input
            // returns null without querying.
            if (!string.IsNullOrEmpty(skuStr))
            {
                Entity entPrd = new Entity("sp_item").
                                    GetFirstByWhere("code={0} and del=0", skuStr);
                return entPrd;
            }
            return null;
        }

        /// <summary>
        /// 保存商品主图
        /// </summary>
        /// <param name="itemId">商品itemId</param>
        /// <param name="url">主图绝对地址</param>
        public void SaveSpPic(int itemId, string url)
        {
            // Only the first picture row of the item is touched. Both branches download with 60000
            // timeouts, convert the picture with type 淘宝, and store the local path, the original
            // url, keys 0 and picIndex 0. If the download or conversion throws, no row is written.
            Entity entPic = new Entity("sp_pictures").GetFirstByWhere("itemId = {0}", itemId);
            string tmpSavePath;
            string savePath;
            //不存在时，添加到Sp_Pictures表
            if (entPic == null)
            {
                entPic = new Entity("sp_pictures");
                entPic["ItemId"] = itemId;
                tmpSavePath = imageOperator.DownLoadPicture(url, "", 60000, 60000);
                savePath = imageOperator.TransPicture(tmpSavePath, TransPictureType.淘宝);
                entPic["localPath"] = savePath;
                entPic["url"] = url;
                entPic["keys"] = 0;
                entPic["picIndex"] = 0;
                entPic.Insert();
                return;
            }
            //id:主商品Id    url :图片地址  savePath :本地路径
            tmpSavePath = imageOperator.DownLoadPicture(url, "", 60000, 60000);
            savePath = imageOperator.TransPicture(tmpSavePath, TransPictureType.淘宝);
            entPic["localPath"] = savePath;
            entPic["url"] = url;
            entPic["keys"] = 0;
            entPic["picIndex"] = 0;
            entPic.UpdateByKey();
        }

        /// <summary>
        /// 获取该店所有上架的，未匹配的 商品列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Entity> GetEntSpItemList(int shopId)
        {
            // An item counts as unmatched when onlineKey is null or a single space. Items must
            // also have a code, del=0 and state=1 in the given shop.
            IList<Entity> entSpItemList = new Entity("sp_item").
                                 FindByWhere(
                                     "shopId = {0}  and code is not null and del =0 and state=1 and (onlineKey is null or onlineKey =' ')",
                                     shopId);
            return entSpItemList;
        }
        /// <summary>
        /// 根据MSku更新ASIN
        /// </summary>
        /// <param name="dicCodeAndASIN"></param>
        public void UpdataASIN(Dictionary<string, string> dicCodeAndASIN, int shopId)
        {
            // Each key is matched to a non-deleted item code in the shop, and only the first match
            // gets the ASIN in onlineKey. Keys with no match are skipped silently. Each update is
            // saved on its own, with no shared transaction.
            Entity entPrd;
            foreach (string MSku in dicCodeAndASIN.Keys)
            {
                entPrd = new Entity("sp_item").GetFirstByWhere("code = {0} and shopId = {1} and del=0", MSku, shopId);
                if (entPrd != null)
                {
                    entPrd["onlineKey"] = dicCodeAndASIN[MSku];
                    entPrd["modifyDate"] = DateTime.Now;
                    entPrd.UpdateByKey();
                }
            }
        }
        /// <summary>
        /// 获取父货品ID
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public int GetItemParentid(int itemid)
        {
            // Returns the item's parentid; GetPrdInfo uses it to widen an id search to the whole
            // family.
            return DbUtil.GetIntBySql(@"select parentid from sp_item where id={0}", itemid);
        }
    }
}
