/*
 * Turns product filters into SQL text, and stores and clears product-check results in the chk_
 * tables for the logged-in user. Each filter names a shop, optional state entries and optional
 * shop-sort ids; these become nested OR/AND WHERE fragments that feed the same-name queries and
 * the count and page queries of the content and completeness checks, next to loaders that take
 * explicit id lists. The batch writers run their deletes or inserts in one IDbHelper transaction
 * and, on any exception, roll back, log and rethrow. On same-name and completeness rows, del 0
 * marks an immediate check and del 1 a saved one, so deletes must use the matching checkType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Query and persistence logic for the product checks. Every read and write is scoped to the
    /// logged-in user's renrafenUserName, and all SQL is built as text.
    /// </summary>
    public class ProductCheckService:BaseService
    {
        /// <summary>
        /// Returns type code, item name and value of every non-deleted enum item for one enum type
        /// code; the code is quote-escaped inline and null is treated as an empty code.
        /// </summary>
        public DataTable GetInitData(string code)
        {
            DataTable db = DbUtil.FindDtBySql("select enumTypeCode,enumItemName,value from sys_enumItem where del=0 and enumTypeCode='"+(code ?? "").Replace("'", "''")+"'");
            return db;
        }
        /// <summary>
        /// Doubles single quotes so user names can sit inside quoted SQL literals; null becomes an
        /// empty string. Each user-name condition this class writes into SQL text goes through it.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Normalises a comma-separated id list by parsing each piece as an int and joining the
        /// results again, so the IN clause receives plain integers, e.g. " 3, 07,12" becomes
        /// "3,7,12". Null or empty input is returned unchanged; an empty piece, as in "1,,2", or
        /// any non-numeric text makes int.Parse throw.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            return string.Join(",", ids.Split(',').Select(s => int.Parse(s.Trim()).ToString()).ToArray());
        }

        /// <summary>
        /// Every column of the current user's shops that are not marked deleted.
        /// </summary>
        public DataTable GetShopData()
        {
            return DbUtil.FindDtBySql("select * from sys_shop where renrafenUserName='" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) +"' and isDelete=0");
        }

        /// <summary>
        /// Runs the same query as GetShopData and wraps each row as an entity of table sys_shop;
        /// GetProductData uses it to fill its shop list.
        /// </summary>
        public IList<Entity> GetShopDataEntity()
        {
            DataTable db = DbUtil.FindDtBySql("select * from sys_shop where renrafenUserName='" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "'  and isDelete=0");
            return DbUtil.DataTableToListEntity(db, "sys_shop");
        }
        /// <summary>
        /// Returns the user's live items as one table per product filter, each ordered by name,
        /// shop and id so equal names sit next to each other, and adds each table's row count to
        /// the caller's count. With no filters, a single table of all the user's items is returned
        /// and count is set to its row count rather than increased.
        /// </summary>
        public IList<DataTable> GetSameNameData(IList<ProductFiterDTO> listFiter, ref int count)
        {
            IList<DataTable> list = new List<DataTable>();
            try
            {
                //商品过滤器不为空时的处理
                if (listFiter != null && listFiter.Count > 0)
                {
                    // One condition per filter, each still holding a {0} placeholder where the
                    // table name goes.
                    IList<string> ts = getSqlString(listFiter);
                    if (ts.Count > 0)
                    {
                        foreach (string s in ts)
                        {
                            DataTable dt = new DataTable();
                            // Fills the placeholder, e.g. "(({0}.shopId=5))" becomes
                            // "((sp_item.shopId=5))".
                            string sql1 = string.Format(s, "sp_item");
                            string sql2 = string.Format(s, "sp_item1");
                            string str =
                                @"SELECT sp_item.name, sp_item.id, sp_item.shopId,sp_item.crtDate,sp_item.code,sp_item.state
                                              from sp_item where sp_item.del=0 and sp_item.renrafenUserName='{0}' and {1} 
                                              ORDER BY sp_item.name,sp_item.shopId,sp_item.id";
                            // {0} receives the escaped user name and {1} the filter condition,
                            // inserted exactly as getSqlString built it.
                            str = string.Format(str,EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()), sql1,sql2);
                            dt = DbUtil.FindDtBySql(str);
                            // A null result is still added to the list but adds nothing to count.
                            if (dt != null)
                            {
                                count = count + dt.Rows.Count;
                            }
                            list.Add(dt);
                        }
                    }
                }
                else
                {
                    DataTable dt = new DataTable();
                    string str = @"SELECT sp_item.name, sp_item.id, sp_item.shopId,sp_item.crtDate,sp_item.code,sp_item.state 
                                      from sp_item where sp_item.del=0 and sp_item.renrafenUserName='{0}'
                                      ORDER BY sp_item.name,sp_item.shopId,sp_item.id";
                    dt = DbUtil.FindDtBySql(string.Format(str, EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString())));
                    // Here count is replaced rather than increased, because this branch yields the
                    // only table.
                    count = dt.Rows.Count;
                    list.Add(dt);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "获得同名商品的数据失败");
                throw ex;
            }

            return list;
        }

        /// <summary>
        /// Returns one table per DTO holding the current user's live items in that DTO's shop, with
        /// the same columns and order as the other overload; no total count is reported. The shop
        /// id is an int, so it is formatted straight into the SQL.
        /// </summary>
        public IList<DataTable> GetSameNameData(IList<CheckFiterDTO> listDTO)
        {
            IList<DataTable> list = new List<DataTable>();
            try
            {
                DataTable dt = new DataTable();
                int id;
                string str;
                foreach (CheckFiterDTO checkFiterDTO in listDTO)
                {
                    id = checkFiterDTO.ShopId;
                    str = @"SELECT sp_item.name, sp_item.id, sp_item.shopId,sp_item.crtDate,sp_item.code,sp_item.state
                                      from sp_item where sp_item.del=0 and sp_item.renrafenUserName='{0}'and sp_item.shopId={1}
                                      ORDER BY sp_item.name,sp_item.shopId,sp_item.id";
                    dt = DbUtil.FindDtBySql(string.Format(str, EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()), id.ToString()));
                    list.Add(dt);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "获得同名商品的数据失败");
                throw ex;
            }

            return list;
        }

        
        /// <summary>
        /// 根据产品过滤器条件构造Sql语句
        /// </summary>
        /// <param name="listFiter">产品过滤器</param>
        /// <returns>Sql语句</returns>
        public IList<string> getSqlString(IList<ProductFiterDTO> listFiter)
        {
            IList<string> list = new List<string>();
            if (listFiter != null && listFiter.Count > 0)
            {
                // Each filter adds exactly one entry to the result, so the returned list lines up
                // index by index with listFiter.
                foreach (ProductFiterDTO item in listFiter)
                {
                    // tempStr starts empty for every filter, so only the first of its branches
                    // below runs, and each entry holds the condition of one shop.
                    string tempStr = null;
                    int shopId = item.ShopId;
                    IList<ProductFiterStateDTO> proStateList = new List<ProductFiterStateDTO>();
                    string shopPro_S = null;
                    string shopSort = null;
                    proStateList = item.stateDTO;

                    //获得该店铺下不同商品状态下的商品语句
                    if (proStateList != null && proStateList.Count > 0)
                    {
                        string shoStr = null;
                        foreach (ProductFiterStateDTO stateItem in proStateList)
                        {
                            string sortIds = stateItem.SortId;
                            string sortCondition = null;
                            if (!string.IsNullOrEmpty(sortIds))
                            {
                                // Each comma-separated sort id becomes one term and the terms are
                                // OR-ed, so an item in any of the listed sorts matches.
                                string[] ps = sortIds.Split(',');
                                foreach (string sortId in ps)
                                {
                                    // Convert.ToInt32 throws on non-numeric text; a sort id of 0
                                    // or below stands for items with no shop-sort ids at all.
                                    int sort = Convert.ToInt32(sortId);
                                    string sortTerm = null;
                                    //非未分类
                                    if (sort > 0)
                                    {
                                        // Sort ids are matched inside a comma-wrapped list, e.g.
                                        // sort 12 gives like '%,12,%', which matches a stored
                                        // ,3,12, but not ,112,.
                                        sortTerm = @"({0}.shopSortIds like '%," + DbUtil.OerateSpecialChar(sortId) + @",%')";
                                        //未分类==空的情况
                                    }
                                    else
                                    {
                                        sortTerm = @"({0}.shopSortIds is null or  {0}.shopSortIds='')";
                                    }
                                    if (string.IsNullOrEmpty(sortCondition))
                                    {
                                        sortCondition = sortTerm;
                                    }
                                    else
                                    {
                                        sortCondition =sortCondition+ " or " + sortTerm;
                                    }                                   
                                }
                            }

                            if (string.IsNullOrEmpty(shoStr))
                            {
                                if (!string.IsNullOrEmpty(sortCondition))
                                {
                                    // The first state entry starts shoStr and later entries are
                                    // OR-ed on. E.g. ProductState "1,2" with sorts "5,0" gives
                                    // ({0}.state in (1,2) and (({0}.shopSortIds like '%,5,%') or
                                    // ({0}.shopSortIds is null or  {0}.shopSortIds=''))).
                                    // ProductState's text must be integers separated by commas,
                                    // since ToIdList parses it.
                                    shoStr = @"({0}.state in (" + ToIdList(stateItem.ProductState.ToString()) + @") and (" + sortCondition +"))";
                                }
                                else { shoStr = @"({0}.state in (" + ToIdList(stateItem.ProductState.ToString()) + @"))"; }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(sortCondition))
                                {
                                    shoStr =shoStr+ @" or ({0}.state in (" + ToIdList(stateItem.ProductState.ToString()) + @") and (" + sortCondition + "))";
                                }
                                else { shoStr =shoStr+ @" or ({0}.state in (" + ToIdList(stateItem.ProductState.ToString()) + @"))"; }
                            }
                        }
                        // Brackets the OR-ed state entries so that they bind as one term under the
                        // shop's and.
                        shopPro_S = "(" + shoStr + ")";
                    }
                    //拼接成一个店铺的Sql语句
                    if (string.IsNullOrEmpty(shopPro_S))
                    {
                        // With no state entries the filter keeps every item of the shop.
                        shopSort = "({0}.shopId=" + shopId + ")";
                    }
                    else
                    {
                        shopSort = "({0}.shopId=" + shopId + @" and " + shopPro_S + ")";
                    }

                    //拼接成整体条件
                    if (string.IsNullOrEmpty(tempStr))
                    {
                        if (!string.IsNullOrEmpty(shopSort))
                        {
                            tempStr = shopSort;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(shopSort))
                        {
                            tempStr = tempStr + " or " + shopSort;
                        }
                    }
                    // E.g. shop 5 with one state entry "1" and no sorts yields (({0}.shopId=5 and
                    // (({0}.state in (1))))) in the list.
                    tempStr = "(" + tempStr + ")";
                    list.Add(tempStr);
                }
            }
            return list;
        }
        /// <summary>
        /// 插入相同商品名称数据
        /// </summary>
        /// <param name="data"></param>
        public void InsertSameNameData(IList<DataTable> data,int checkType)
        {
            IDbHelper db = DbHelperFactory.GetDbHelper();
            try
            {
                int redundancyProductId = 0;
                // An empty list opens no transaction and inserts nothing.
                if (data.Count > 0)
                {
                    db.BeginTransaction();
                    // Each table is one group of same-named items: a chk_redundancyProduct header
                    // built from its first row, then one chk_sameNameProduct row per table row.
                    // The first row must exist and carry name, shopId, IsSameNameOrSameCode and
                    // code columns.
                    foreach (DataTable dt in data)
                    {
                        Entity rdpEn = new Entity("chk_redundancyProduct", db);
                        rdpEn["productName"] = dt.Rows[0]["name"].ToString();
                        rdpEn["shopId"] = dt.Rows[0]["shopId"].ToString();
                        // productCount is the number of items in the group, taken from the table's
                        // row count.
                        rdpEn["productCount"] = dt.Rows.Count;
                        // Stored as false only when the column text is exactly "0"; any other
                        // text, including the empty text of a null value, becomes true.
                        rdpEn["IsSameNameOrSameCode"] = dt.Rows[0]["IsSameNameOrSameCode"].ToString()=="0"?false:true;
                        rdpEn["sellerCode"] = dt.Rows[0]["code"];
                        rdpEn["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // checkType 0 stores the group as an immediate check (del=0) and any other
                        // value as saved (del=1); DelProductCheckData clears them by the same
                        // split.
                        if (checkType == 0)
                        {
                            rdpEn["del"] = 0;
                        }
                        else
                        {
                            rdpEn["del"] = 1;
                        }
                        rdpEn["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.ToString();
                        // The header is inserted first because its returned id is the
                        // redundancyProductId that every detail row of the group points at.
                        redundancyProductId = rdpEn.Insert().GetInt("id");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            Entity samEn = new Entity("chk_sameNameProduct", db);
                            samEn["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.ToString();
                            samEn["redundancyProductId"] = redundancyProductId;
                            samEn["productName"] = dt.Rows[i]["name"].ToString();
                            samEn["productId"] = dt.Rows[i]["id"];
                            // A detail row's modifyTime is the item's creation date, while the
                            // header's is the current time.
                            samEn["modifyTime"] =Renrafen.CommonUtil.DataConvert.ToDateTime(dt.Rows[i]["crtDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                            samEn["state"] = dt.Rows[i]["state"];
                            if (checkType == 0)
                            {
                                samEn["del"] = 0;
                            }
                            else
                            {
                                samEn["del"] = 1;
                            }
                            samEn.Insert();
                        }
                    }
                    // One commit covers every group, so an exception in any row rolls back all of
                    // them.
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                db.Rollback();
                ExceptionLog.WriteLog(ex, "保存同名商品失败");
                throw ex;
            }


        }
        /// <summary>
        /// 获得货号检测sql
        /// </summary>
        /// <param name="listFiter"></param>
        /// <returns></returns>
        public string GetProductSqlStr(IList<ProductFiterDTO> listFiter, int type,int dataType)
        {
            // type 1 returns the count query and any other type the row query. dataType 2 selects
            // id, name, shop id and joined content, dataType 1 all sp_item columns; any other
            // dataType leaves the row query null.
            string strSql = null;
            string strCountSql = null;
            if (listFiter == null || listFiter.Count == 0)
            {
                // Without filters, both queries cover every live item of the user.
                strCountSql = "select count(sp_item.id) as Num from sp_item  where sp_item.del=0 and renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "'";
                if (dataType == 2)
                {
                    strSql = "select sp_item.id,sp_item.name,sp_item.shopId,sp_itemContent.content from sp_item left join sp_itemContent on sp_item.id=sp_itemContent.itemId  where sp_item.del=0 and sp_item.renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "' order by sp_item.shopId";

                }
                else if (dataType == 1)
                {
                    strSql =
                        "select sp_item.* from sp_item where sp_item.del=0 and sp_item.renrafenUserName = '" +
                        EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "' order by sp_item.shopId";
                }
            }
            else if (listFiter.Count > 0)
            {
                // The shop conditions of all filters are OR-ed into this one string, with sp_item
                // written where getSqlString leaves {0}.
                string tempStr = null;
                foreach (ProductFiterDTO item in listFiter)
                {
                    int shopId = item.ShopId;
                    IList<ProductFiterStateDTO> proStateList = new List<ProductFiterStateDTO>();
                    string shopPro_S=null;
                    string shopSort=null;
                    proStateList = item.stateDTO;
                    // Builds the same state and sort composition as getSqlString, one OR-ed term
                    // per state entry, each state list passed through ToIdList.
                    if (proStateList != null && proStateList.Count > 0)
                    {
                        string shoStr=null;
                        foreach (ProductFiterStateDTO stateItem in proStateList)
                        {
                            string sortIds = stateItem.SortId;
                            string sortCondition=null;
                            if (!string.IsNullOrEmpty(sortIds))
                            {
                                string[] ps = sortIds.Split(',');
                                foreach (string sortId in ps)
                                {
                                    int sort = Convert.ToInt32(sortId);
                                    string sortTerm = null;
                                    if (sort > 0)
                                    {
                                        sortTerm = @"sp_item.shopSortIds like '%," + DbUtil.OerateSpecialChar(sortId) + @",%'";
                                    }
                                    else
                                    {
                                        sortTerm = @"(sp_item.shopSortIds is null or  sp_item.shopSortIds='')";
                                    }
                                    if (string.IsNullOrEmpty(sortCondition))
                                    {
                                        sortCondition = sortTerm;
                                    }
                                    else
                                    {
                                        sortCondition =sortCondition+ " or " + sortTerm;
                                    }
                                }
                            }

                            if (string.IsNullOrEmpty(shoStr))
                            {
                                if (!string.IsNullOrEmpty(sortCondition))
                                {
                                    shoStr = @"(sp_item.state in (" + ToIdList(stateItem.ProductState.ToString()) + @") and (" + sortCondition +"))";
                                }
                                else { 
                                    shoStr = @"(sp_item.state in (" + ToIdList(stateItem.ProductState.ToString()) + @"))"; 
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(sortCondition))
                                {
                                    shoStr =shoStr+ @" or (sp_item.state in (" + ToIdList(stateItem.ProductState.ToString()) + @") and (" + sortCondition + "))";
                                }
                                else { shoStr =shoStr+ @" or (sp_item.state in (" + ToIdList(stateItem.ProductState.ToString()) + @"))"; }
                            }
                        }
                        shopPro_S = "(" + shoStr + ")";
                    }
                    
                    //---------------------get template string
                    if (string.IsNullOrEmpty(shopPro_S))
                    {
                        // A shop without state entries contributes just (sp_item.shopId=N).
                        shopSort = "(sp_item.shopId=" + shopId+ ")";
                    }
                    else
                    {
                        shopSort = "(sp_item.shopId=" + shopId + @" and " + shopPro_S + ")";
                       
                    }

                    //链接整个字符串
                    if (string.IsNullOrEmpty(tempStr))
                    {
                        if (!string.IsNullOrEmpty(shopSort))
                        {
                            tempStr = shopSort;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(shopSort))
                        {
                            // Different shops are OR-ed, e.g. shops 5 and 6 without states give
                            // (sp_item.shopId=5) or (sp_item.shopId=6).
                            tempStr = tempStr + " or " + shopSort;
                        }
                    }
                }
                // The filter is bracketed so its inner ors cannot escape the del and user
                // conditions; with shops 5 and 6 the query reads del=0 and ((sp_item.shopId=5) or
                // (sp_item.shopId=6)) and renrafenUserName = ...
                strCountSql = @"select count(sp_item.id) as Num from sp_item  where sp_item.del=0 and (" + tempStr + ") and renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "'";
                if (dataType == 2)
                {
                    // Rows come ordered by shop id, so each shop's items stay together.
                    strSql = @"select sp_item.id,sp_item.name,sp_item.shopId,sp_itemContent.content from sp_item left join sp_itemContent on sp_item.id=sp_itemContent.itemId  where sp_item.del=0 and (" + tempStr + ") and sp_item.renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "' order by sp_item.shopId";
                }
                else if (dataType == 1)
                {
                    strSql = @"select sp_item.* from sp_item where sp_item.del=0 and (" + tempStr + ") and sp_item.renrafenUserName = '" +
                        EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "' order by sp_item.shopId";
                }
            }
            if (type == 1)
            {
                return strCountSql;
            }

            return strSql;
        }

        /// <summary>
        /// Count behind the content check: the dataType 2 count query for the filters, read from
        /// the Num column of its single row.
        /// </summary>
        public int GetProductContentCount(IList<ProductFiterDTO> listFiter)
        {
            string str = GetProductSqlStr(listFiter,1,2);
            DataTable dt = DbUtil.FindDtBySql(str);
            return Convert.ToInt32(dt.Rows[0]["Num"]);
        }

        /// <summary>
        /// One page of id, name, shop id and content rows for the filters; EntityCustom.FindDtBySql
        /// applies pageIndex and pageSize to the query.
        /// </summary>
        public DataTable GetProductContent(IList<ProductFiterDTO> listFiter,int pageIndex,int pageSize)
        {
            string str = GetProductSqlStr(listFiter, 2,2);
            DataTable dt = new EntityCustom().FindDtBySql(str, null, pageIndex, pageSize);
            return dt;
        }

        /// <summary>
        /// Content rows for an explicit id list, limited to the user's live items; ToIdList turns
        /// the text into integers first, so malformed ids throw before any query runs.
        /// </summary>
        public DataTable GetProductContent(string idsStr)
        {
            idsStr = ToIdList(idsStr);
            string str = "select sp_item.id,sp_item.name,sp_item.shopId,sp_itemContent.content from sp_item left join sp_itemContent on sp_item.id=sp_itemContent.itemId  where sp_item.del=0 and sp_item.id in (" + idsStr + ") and sp_item.renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "' order by sp_item.shopId";
            DataTable dt = DbUtil.FindDtBySql(str);
            return dt;
        }
        /// <summary>
        /// 保存商品图片信息
        /// </summary>
        /// <param name="listCount"></param>
        /// <returns></returns>
        public bool SaveProductPicInfo(IList<IList<ProductCheckPicUrlDTO>> listCount)
        {
            bool saved = false;
            IList<ProductCheckPicUrlDTO> list = new List<ProductCheckPicUrlDTO>();
            IDbHelper dh = DbHelperFactory.GetDbHelper();
            // The transaction is opened before the try, so every path below either commits it or
            // rolls it back.
            dh.BeginTransaction();
            try
            {
                if (listCount.Count > 0)
                {
                    // Each inner list holds the picture results of one product; its first entry
                    // supplies productId and productName, and empty lists are skipped.
                    foreach (IList<ProductCheckPicUrlDTO> item in listCount)
                    {
                        
                        if (item.Count > 0)
                        {
                            int ValidPictureCount = 0;
                            int UnexistPictureCount = 0;
                            int EmpityPictureCount = 0;
                            int NoPictureCount = 0;
                            foreach (ProductCheckPicUrlDTO subItem in item)
                            {
                                list.Add(subItem);
                                // PictureState 1 counts as valid, 2 as not existing, 3 as empty
                                // and 4 as no picture; other values are not counted.
                                if (subItem.PictureState == 1)
                                {
                                    ValidPictureCount = ValidPictureCount + 1;
                                }
                                else if (subItem.PictureState == 2)
                                {
                                    UnexistPictureCount = UnexistPictureCount + 1;
                                }
                                else if (subItem.PictureState == 3)
                                {
                                    EmpityPictureCount = EmpityPictureCount + 1;
                                }
                                else if (subItem.PictureState == 4)
                                {
                                    NoPictureCount = NoPictureCount + 1;
                                }
                            }
                            // Only products with a problem picture get a row, e.g. states 1,1,2
                            // give validCount 2 and notExistCount 1, while 1,1 writes nothing.
                            if(UnexistPictureCount + EmpityPictureCount + NoPictureCount>0){
                            Entity en = new Entity("chk_shopProduct",dh);
                            en["productId"] = item[0].ProductId;
                            en["productName"] = item[0].ProductName;
                            en["validCount"] = ValidPictureCount;
                            en["notExistCount"] = UnexistPictureCount;
                            en["empityCount"] = EmpityPictureCount;
                            en["noPictureCount"] = NoPictureCount;
                            en["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            en["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.ToString();
                            en["del"] = 0;
                            en.Insert();
                            }
                        }
                    }
                }

                dh.Commit();
                // True is returned only after the commit; a failure rethrows rather than returning
                // false.
                saved = true;
            }
            catch (Exception ex)
            {
                dh.Rollback();
                ExceptionLog.WriteLog(ex, "保存商品检测图片失败");
                throw ex;
            }
            return saved;
        }

        /// <summary>
        /// Count behind the completeness check: the dataType 1 count query for the filters, read
        /// from Num.
        /// </summary>
        public int GetProductCompleteContentCount(IList<ProductFiterDTO> listFiter)
        {
            string str = GetProductSqlStr(listFiter,1,1);
            DataTable dt = DbUtil.FindDtBySql(str);
            return Convert.ToInt32(dt.Rows[0]["Num"]);
        }

        /// <summary>
        /// Loads one page of full sp_item rows for the filters, then, for the ids on that page, the
        /// content, amazon item, warranty, warnings and keyword rows and the
        /// GetDicPicIndexAndFullPath map, all handed back through the ref parameters.
        /// </summary>
        public void NewGetProductData( int pageIndex, int pageSize, IList<ProductFiterDTO> listFiter, ref IList<Entity> list, ref IList<Entity> listContent, ref IList<Entity> amazon_sp_itemList, ref IList<Entity> amazon_sp_ItemWarrantyList, ref IList<Entity> amazon_sp_itemWarningsList, ref IList<Entity> amazon_sp_itemKeyWordsList, ref Dictionary<int, Dictionary<int, string>> dicPicIndexAndFullPath)
        {
            string str = GetProductSqlStr(listFiter, 2,1);
            DataTable dt = new EntityCustom().FindDtBySql(str, null, pageIndex, pageSize);
            list = DbUtil.DataTableToListEntity(dt, "sp_item");
            string strIds = null;
            // Joins the page's ids with commas, e.g. 4, 9 and 15 give "4,9,15", for every itemId
            // in (...) lookup below.
            foreach (DataRow dr in dt.Rows)
            {
                if (string.IsNullOrEmpty(strIds))
                {
                    strIds = dr["id"].ToString();
                }
                else
                {
                    strIds += "," + dr["id"].ToString();
                }
            }
            listContent = new Entity("sp_itemContent").FindByWhere("itemId in (" + strIds + ")");
            amazon_sp_itemList = new Entity("amazon_sp_item").FindByWhere("itemId in (" + strIds + ")");
            amazon_sp_ItemWarrantyList = new Entity("amazon_sp_ItemWarranty").FindByWhere("itemId in (" + strIds + ")");
            amazon_sp_itemWarningsList = new Entity("amazon_sp_itemWarnings").FindByWhere("itemId in (" + strIds + ")");
            amazon_sp_itemKeyWordsList = new Entity("amazon_sp_itemKeyWords").FindByWhere("itemId in (" + strIds + ")");
            dicPicIndexAndFullPath = GetDicPicIndexAndFullPath(strIds);
        }

        /// <summary>
        /// Same outputs as the paged overload, but for an explicit id list checked by ToIdList;
        /// items are limited to the user's live rows and content is read with only its itemId and
        /// content columns.
        /// </summary>
        public void NewGetProductData(string idsStr, ref IList<Entity> list, ref IList<Entity> listContent, ref IList<Entity> amazon_sp_itemList, ref IList<Entity> amazon_sp_ItemWarrantyList, ref IList<Entity> amazon_sp_itemWarningsList, ref IList<Entity> amazon_sp_itemKeyWordsList, ref Dictionary<int, Dictionary<int, string>> dicPicIndexAndFullPath)
        {
            idsStr = ToIdList(idsStr);
            list = new Entity("sp_item").FindByWhere("del=0 and id in (" + idsStr + ") and renrafenUserName = '" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "'");
            DataTable dt = DbUtil.FindDtBySql("select itemId,content from sp_itemContent where itemId in (" + idsStr + ")");
            listContent = DbUtil.DataTableToListEntity(dt, "sp_itemContent");
            amazon_sp_itemList=new Entity("amazon_sp_item").FindByWhere("itemId in (" + idsStr + ")");
            amazon_sp_ItemWarrantyList = new Entity("amazon_sp_ItemWarranty").FindByWhere("itemId in (" + idsStr + ")");
            amazon_sp_itemWarningsList= new Entity("amazon_sp_itemWarnings").FindByWhere("itemId in (" + idsStr + ")");
            amazon_sp_itemKeyWordsList=new Entity("amazon_sp_itemKeyWords").FindByWhere("itemId in (" + idsStr + ")");
            dicPicIndexAndFullPath = GetDicPicIndexAndFullPath(idsStr);
        }

        /// <summary>
        /// 删除检测数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="checkType">0是立即检测,1是保存检测</param>
        public void DelProductCheckData(int type,int checkType)
        {
            IDbHelper db = DbHelperFactory.GetDbHelper();
            db.BeginTransaction();
            try
            {
                // Each delete below is restricted to the current user's rows; the name is trimmed
                // and quote-escaped.
                string filter = "renrafenUserName='" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString().Trim()) + "'";
                // type picks the check: 3 same-name, 2 picture, 1 completeness. The branches are
                // separate ifs, so any other type deletes nothing and still commits.
                if (type == 3)//删除同名商品检测数据
                {
                    // Immediate-check data deletes only the user's rows with del=0, saved-check
                    // data only those with del=1.
                    if (checkType == 0)//删除立即检测的同名商品数据(表中del=0)
                    {
                        Entity redEn = new Entity("chk_sameNameProduct", db);
                        redEn.DeleteByWhere(filter+" and del=0");
                        Entity sameEn = new Entity("chk_redundancyProduct", db);
                        sameEn.DeleteByWhere(filter+" and del=0");
                    }
                    else//删除保存的同名商品检测数据(表中del=1)
                    {
                        // Detail and header tables are both cleared inside the same transaction.
                        Entity sameEn = new Entity("chk_sameNameProduct", db);
                        sameEn.DeleteByWhere(filter+" and del=1");
                        Entity redEn = new Entity("chk_redundancyProduct", db);
                        redEn.DeleteByWhere(filter+" and del=1");
                    }
                    
                }
                if (type == 2)//删除图片检测数据
                {
                    Entity en = new Entity("chk_shopProduct", db);
                    // Picture rows are removed whatever checkType is; SaveProductPicInfo writes
                    // all of them with del=0.
                    en.DeleteByWhere(filter);
                }
                if (type == 1)//删除检测的商品完整性数据
                {
                    if (checkType == 0)
                    {
                        Entity en = new Entity("chk_productValid", db);
                        // checkType 0 removes every completeness row of the user, saved ones
                        // (del=1) included; other values remove only the saved rows.
                        en.DeleteByWhere(filter);
                    }
                    else
                    {
                        Entity en = new Entity("chk_productValid", db);
                        en.DeleteByWhere(filter + " and del=1");
                    }

                }
                db.Commit();
            }
            catch (Exception ex)
            {
                db.Rollback();
                ExceptionLog.WriteLog(ex, "删除商品检测数据失败");
                throw ex;
            }
        }

        /// <summary>
        /// 保存商品完整性检测数据，del类型，0是检测的数据，1是保存的数据（del=0检测的数据，del=1保存的数据）
        /// </summary>
        /// <param name="list"></param>
        public void SaveProductComplete(IList<ProductCheckCompleteDTO> list,int del)
        {
            IDbHelper db = DbHelperFactory.GetDbHelper();
            try
            {
                // An empty list opens no transaction and writes nothing.
                if (list.Count > 0)
                {
                    db.BeginTransaction();
                    foreach (ProductCheckCompleteDTO dto in list)
                    {
                        Entity en = new Entity("chk_productValid", db);
                        en["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.ToString();
                        // The shop id goes into the sysId column.
                        en["sysId"] = dto.ShopId;
                        en["productId"] = dto.ProductId;
                        en["productName"] = dto.ProductName;
                        en["valid"] = dto.Valid;
                        en["invalidReason"] = dto.InvalidReason;
                        en["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        en["del"] = del;
                        en.Insert();
                    }
                    // One commit covers the whole list, so a failing insert rolls back every row
                    // of it.
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                db.Rollback();
                ExceptionLog.WriteLog(ex, "保存商品完整行检测数据失败");
                throw ex;
            }
        }

        /// <summary>
        /// Loads the user's shops, then the sp_item rows (matched on id alone), content and amazon
        /// rows and the GetDicPicIndexAndFullPath map for itemIds.
        /// </summary>
        public void GetProductData(IList<int> itemIds, ref IList<Entity> productList, ref IList<Entity> contentList, ref Dictionary<int, Dictionary<int, string>> dicPicture, ref IList<Entity> shopList, ref IList<Entity> amazon_sp_itemList, ref IList<Entity> amazon_sp_ItemWarrantyList, ref IList<Entity> amazon_sp_itemWarningsList, ref IList<Entity> amazon_sp_itemKeyWordsList)
        {
            shopList = this.GetShopDataEntity();
            string str = null;
            // Joins the ids with commas, e.g. 3 and 8 give "3,8".
            foreach (int id in itemIds)
            {
                if (string.IsNullOrEmpty(str))
                {
                    str = id.ToString();
                }
                else
                {
                    str = str + "," + id.ToString();
                }
            }
            productList = new Entity("sp_item").FindByWhere("id in (" + str + ")");
            contentList = new Entity("sp_itemContent").FindByWhere("itemId in (" + str + ")");
            amazon_sp_itemList = new Entity("amazon_sp_item").FindByWhere("itemId in (" + str + ")");
            amazon_sp_ItemWarrantyList = new Entity("amazon_sp_ItemWarranty").FindByWhere("itemId in (" + str + ")");
            amazon_sp_itemWarningsList = new Entity("amazon_sp_itemWarnings").FindByWhere("itemId in (" + str + ")");
            amazon_sp_itemKeyWordsList = new Entity("amazon_sp_itemKeyWords").FindByWhere("itemId in (" + str + ")");
            dicPicture = GetDicPicIndexAndFullPath(str);
        }

        /// <summary>
        /// 保存单个的商品不完整性检测
        /// </summary>
        /// <param name="dto"></param>
        public void SaveAnyProductComplete(ProductCheckCompleteDTO dto)
        {
            // Looks up the user's immediate-check rows for this product; the product id is written
            // into the text, while the user name is passed in the argument array for the {0}
            // placeholder.
            IList<Entity> enList = new Entity("chk_productValid").FindByWhere("productId="+dto.ProductId.ToString() + " and del=0 and renrafenUserName={0}", new object[] { LoginOnLine.CurLoginUser.UserName.ToString() });
            if (enList.Count > 0)
            {
                // Valid 0 overwrites each found row with the new result, Valid 1 deletes it
                // because the product now passes, and other Valid values leave it as it is.
                foreach (Entity en in enList)
                {
                    if (dto.Valid == 0)
                    {
                        en["productId"] = dto.ProductId;
                        en["productName"] = dto.ProductName;
                        en["valid"] = dto.Valid;
                        en["invalidReason"] = dto.InvalidReason;
                        en["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        en["del"] = 0;
                        en.UpdateByKey();
                    }
                    else if(dto.Valid==1)
                    {
                        en.DeleteByKey();
                    }
                }
            }
            else
            {
                // Without an existing row, one is inserted whatever Valid is, with del 0, no sysId
                // and outside any transaction.
                Entity en = new Entity("chk_productValid");
                en["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.ToString();
                en["productId"] = dto.ProductId;
                en["productName"] = dto.ProductName;
                en["valid"] = dto.Valid;
                en["invalidReason"] = dto.InvalidReason;
                en["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                en["del"] = 0;
                en.Insert();
            }
        }
    }
}
