/*
 * Reads and edits products in the sp_item table and its child tables (content, properties, shop
 * and platform sorts, pictures, pending list operations and upload task details) for the logged-in
 * user's shops. GetPrdInfo turns a ProductListQuery into WHERE text and passes it to
 * GetProductdDataBySql, which loads the rows and reshapes them into a display DataTable sorted in
 * memory. Delete, restore, on-sale and shop-sort changes each run in one transaction from
 * DbHelperFactory, and most of them record a pending operation through the inherited
 * SaveItemOperation. Shop sort ids are stored on sp_item as a comma-wrapped list such as ",3,7,",
 * and the sort filter in GetPrdInfo relies on that shape. SearchAssociatedPrds finds candidate
 * related products on other platforms by mapping platform sorts through sys_prdSortRel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using System.IO;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil.Top;
namespace NetShop.Client.Service
{
    /// <summary>
    /// Methods called here without a receiver, such as GetShopEntityByShopId, GetShopList and
    /// SaveItemOperation, are not declared in this class and so come from ProductBase.
    /// </summary>
    public class ProductListService:ProductBase
    {
        /// <summary>
        /// 获取商品库存信息
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetGoodsCountInfo(int shopId,int sysId)
        {
            // The ObdeVio platform reads qq_item, limited to the current login user's rows with a
            // non-null state. Every other platform reads sp_item for the shop. Either way only the
            // state column comes back, one row per non-deleted item, so the caller can count items
            // per state.
            if (sysId == (int)SysInfoEnum.ObdeVio)
                return DbUtil.FindDtBySql("select state from qq_item where shopId={0} and del=0 and renrafenUserName={1} and state is not null", shopId,LoginOnLine.CurLoginUser.UserName.Trim());
            return DbUtil.FindDtBySql("select state from sp_item with(nolock) where shopId={0} and del=0 ", shopId);
        }

        /// <summary>
        /// 根据商品ID获取库存商品ID
        /// </summary>
        /// <returns></returns>
        public int  GetkcItemId(int itemid)
        {
            // Returns the kcItemId of a non-deleted sp_item row. What comes back when no row
            // matches is decided by DbUtil.GetIntBySql.
            return  DbUtil.GetIntBySql("select kcItemId from sp_item with(nolock) where id={0} and del=0",itemid);
        }

        /// <summary>
        /// 更新库存信息
        /// </summary>
        public void UpdPrdKc(Entity entity)
        {
            // Writes the entity back by its key through its own helper. No transaction is opened
            // here, so the entity's table and connection are whatever the caller set up.
            entity.UpdateByKey();
        }

        /// <summary>
        /// 根据商品ID获取商品描述
        /// </summary>
        /// <param name="ItemId"></param>
        public string GetContentByItemId(int ItemId)
        {
            Entity ent = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", new object[] { ItemId }, true);
            // Returns an empty string, not null, when the item has no sp_itemContent row.
            if (ent != null)
                return ent.GetString("content");
            else
                return "";
        }

        /// <summary>
        /// 获取相关联的商品，由店铺的分类，code等条件获取
        /// </summary>
        /// <param name="itemid"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public IList<Entity> GetAssociatedPrds(int itemid, string code)
        {
            IList<Entity> lstEntity = null;
            // With an empty code the method returns null rather than an empty list, so callers
            // must check for null.
            if (!string.IsNullOrEmpty(code))
            {
                // Matches non-deleted items with the same code that belong to the same login user
                // (sszgusername), and leaves out the item itself.
                lstEntity = new Entity("sp_item").FindByWhere("code={0} and del=0 and sszgusername={1} and id<>{2} ", new object[] { code, LoginOnLine.CurLoginUser.UserName, itemid }, true);
            }
            return lstEntity;
        }

        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public Entity GetItem(int itemId)
        {
           return new Entity("sp_item").FindByKey(itemId, true);
        }

        public void UpdateItemsKcInfo(IDbHelper dbHelper, Entity curItem, Entity newRelativeItem)
        {
        }

        /// <summary>
        /// 搜索可关联的商品
        /// </summary>
        /// <param name="currentItemId"></param>
        /// <param name="currentSortId"></param>
        /// <param name="currentSysId"></param>
        /// <param name="currentShopId"></param>
        /// <param name="selectedShopId"></param>
        /// <param name="searchName"></param>
        /// <param name="searchCode"></param>
        public IList<EntityCustom> SearchAssociatedPrds(int currentItemId, int currentSortId, int currentSysId, int currentShopId, int selectedShopId, string searchName, string searchCode)
        {
            // Collects the comma-separated platform sort ids that share one prdsortid with the
            // current item's platform sort. It stays empty when no mapping exists, and the method
            // then returns null at the check below.
            string prdSysSortidStr = string.Empty;

            // With a positive selectedShopId the search is later narrowed to that shop. Otherwise
            // the same sort list is built and no shop filter is added.
            if (selectedShopId > 0)//url不改，则code可能跟现有上下架里面的符合相关联的条件【相同的code】  
            {
                // The shop entity is read before the sort mapping. If no shop row exists,
                // ent.GetInt is called on whatever GetShopEntityByShopId returns.
                Entity ent = GetShopEntityByShopId(selectedShopId);
                int sysId = ent.GetInt("sysId");

                //根据平台分类来根据店铺来寻找到prdsortid
                int prdSortId = DbUtil.GetIntBySql("select prdsortid from sys_prdSortRel with(nolock) where prdSysSortid={0} and sysid={1} and del=0", currentSortId, currentSysId);

                //为什么要用平台分类来获取店铺分类呢。因为你不能真确定别人的平台分类给的是什么样子的。。要用每个店铺分类服务获取这个分类在平台上的对应值。
                DataTable dtPrdSysSortIds = DbUtil.FindDtBySql("select prdSysSortid from sys_prdSortRel with(nolock) where prdsortid={0} and del=0 ", prdSortId);
                //该平台的平台下的所有分类prdSysSortid
                if (dtPrdSysSortIds != null && dtPrdSysSortIds.Rows.Count > 0)
                {
                    // Example: mapping rows 12, 40 and 41 give "12,40,41," and TrimEnd leaves
                    // "12,40,41" for the IN clause below.
                    foreach (DataRow dr in dtPrdSysSortIds.Rows)
                    {
                        prdSysSortidStr += DataConvert.ToString(dr["prdSysSortid"]) + ",";
                    }
                    prdSysSortidStr = prdSysSortidStr.TrimEnd(',');
                }
            }
            else  //选择了其他平台  
            {
                // GetShopList is inherited and its return value is not kept here. After this call
                // the branch builds the same sort id list as the shop branch above.
                GetShopList();//代表本地和网上都有的上下架,且为当前平台，其他平台选中的所有商品(网上和本地有的上下架商品，排除当前选中的商品);
                int prdSortId = DbUtil.GetIntBySql("select prdsortid from sys_prdSortRel with(nolock) where prdSysSortid={0} and sysid={1} and del=0", currentSortId, currentSysId);
                DataTable dtPrdSysSortIds = DbUtil.FindDtBySql("select prdSysSortid from sys_prdSortRel with(nolock) where prdsortid={0} and del=0", prdSortId);
                if (dtPrdSysSortIds != null && dtPrdSysSortIds.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtPrdSysSortIds.Rows)
                    {
                        prdSysSortidStr += DataConvert.ToString(dr["prdSysSortid"]) + ",";
                    }
                    // Drops the single trailing comma. The list holds at least one id here, so the
                    // Substring length is never negative.
                    prdSysSortidStr = prdSysSortidStr.Substring(0,prdSysSortidStr.Length-1);   
                 
                }
            }

            // Returning null, not an empty list, tells the caller that no platform sort could be
            // mapped at all.
            if (string.IsNullOrEmpty(prdSysSortidStr))
            {
                return null;
            }

            //查询平台相关的所有商品
            DataTable dtBasic = DbUtil.FindDtBySql("select itemId from sp_sysSort with(nolock) where (sysSortId in (" + prdSysSortidStr + "))");

             // Collects every matching item that passes the code and name filters below, across
             // all id batches.
             IList<EntityCustom> lstRes = new  List<EntityCustom>();

            // Each string is a comma-joined batch of at most 100 itemIds, and each batch becomes
            // one sp_item query.
            IList<string> lstPrdIds = new List<string>();
            if (dtBasic != null && dtBasic.Rows.Count > 0)
            {
                // Batches of 100 keep each IN list short. With 100 rows or fewer a single string
                // holds them all.
                if (dtBasic.Rows.Count > 100)//分批处理，sql语句有长度限制
                {
                    int fen=100;
                    int totalCnt = dtBasic.Rows.Count;
                    // Ceiling division. 250 rows with fen 100 gives 250 % 100 = 50, which is not
                    // zero, so 250 / 100 + 1 = 3 batches.
                    int iDevPage = totalCnt % fen == 0 ? totalCnt / fen : (totalCnt / fen) + 1;
                    for (int i = 1; i <= iDevPage; i++)
                    {
                        string ids = null;
                        int iToRow = 0;
                        // The last batch stops at totalCnt. For 250 rows batch 3 covers j = 200 to
                        // 249, and batches 1 and 2 cover 0–99 and 100–199.
                        if (totalCnt > (i * fen))
                        {
                            iToRow = (i * fen);
                        }
                        else
                        {
                            iToRow = totalCnt;
                        }
                        for (int j = ((i - 1) * fen); j < iToRow; j++)
                        {
                            ids += "," + DataConvert.ToString(dtBasic.Rows[j]["itemId"]);
                            // The first append leaves a leading comma on a null string, and
                            // TrimStart removes it. Later appends keep their separating commas.
                            ids = ids.TrimStart(',');
                        }
                        lstPrdIds.Add(ids);
                    }
                }
                else
                {
                    string ids = null;
                    for (int i = 0; i < dtBasic.Rows.Count; i++)
                    {
                        ids += "," + DataConvert.ToString(dtBasic.Rows[i]["itemId"]);
                    }
                    // Rows.Count is above zero here, so ids is never null when TrimStart runs.
                    ids = ids.TrimStart(',');
                    lstPrdIds.Add(ids);
                }
            }

            //根据商品获得商品信息,然后处理出来
            IList<EntityCustom> lstEntity;
            foreach (string ids in lstPrdIds)
            { 
                if (!string.IsNullOrEmpty(ids))
                {
                    List<object> lstParams = new List<object>();
                    // The query keeps only non-deleted items of the login user and leaves out the
                    // item being linked. Parameters {0} and {1} are filled from lstParams in
                    // order.
                    string sqlWhere = "select id,sysid,code,name,shopSortNames,kcItemId,shopId  from sp_item with(nolock) where del=0 and id in(" + ids + ") and id<>{0} and sszgusername={1}";
                    lstParams.Add(currentItemId);
                    lstParams.Add(LoginOnLine.CurLoginUser.UserName);

                    if (selectedShopId > 0)
                    {
                        // The placeholder index is the current parameter count, so with two
                        // parameters already added it becomes {2}, which is the position
                        // selectedShopId takes next.
                        sqlWhere += " and shopid={" + lstParams.Count + "}";
                        lstParams.Add(selectedShopId);
                    }
                    // One query runs per batch, so its results are appended batch by batch in the
                    // order the ids were read.
                    lstEntity = DbUtil.FindBySql(sqlWhere, lstParams.ToArray());//非现有上下架,本地和网上都有的商品
                    foreach(EntityCustom ent in lstEntity)
                    {
                        // The code and name filters are in-memory, case-sensitive substring
                        // matches. A name given alone also narrows the result.
                        if (!string.IsNullOrEmpty(searchCode))
                        {
                            if (ent.GetString("code").Contains(searchCode))
                            {
                                if (!string.IsNullOrEmpty(searchName))
                                {
                                    if (ent.GetString("name").Contains(searchName))
                                    {
                                        lstRes.Add(ent);
                                    }
                                }
                                else
                                {
                                    lstRes.Add(ent);
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(searchName) || ent.GetString("name").Contains(searchName))
                            {
                                lstRes.Add(ent);
                            }
                        }
                    }
                        
                }
            }
            // The list is empty, not null, when the sort mapping exists but no item passes the
            // filters.
            return lstRes;
        }        

        /// <summary>
        /// 获取商品内容
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public string GetProductContent(int productId)
        {
            // Same lookup as GetContentByItemId, except that the item id is concatenated into the
            // condition and the fallback is string.Empty.
            Entity ent = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + productId, true);

            if (ent != null)
            {
                return ent.GetString("content");
            }
            else
            {
                return string.Empty;
            }  
        }

        /// <summary>
        /// 商品中心查询
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrdInfo(ProductListQuery productListQuery)
        {
            DataTable dtGoods = new DataTable();
            // Every condition starts from the shop id, and each later piece begins with " and " so
            // the pieces can be appended in any order.
            StringBuilder sbFilterCondition = new StringBuilder(string.Format(@"sp_item.shopId={0} ", productListQuery.ShopId));

            // ItemState picks the del and state filter. Values outside 0 to 6 add neither, so
            // deleted and non-deleted items both match.
            switch (productListQuery.ItemState)
            {
                case 0:
                    #region 全部商品
                    // With ItemStateSerch set to "QuerySet" nothing is appended, so deleted items
                    // are included as well.
                    if (productListQuery.ItemStateSerch == "QuerySet")
                    {
                        sbFilterCondition.Append("");
                    }
                    else
                    {
                        sbFilterCondition.Append(" and sp_item.del=0");
                    }

                    #endregion 
                    break;
                case 1:
                    #region 出售中
                    sbFilterCondition.Append(" and sp_item.del=0 and sp_item.state=1");
                    #endregion
                    break;
                case 2:
                    #region 库中商品
                    sbFilterCondition.Append(" and sp_item.del=0 and sp_item.state=0");
                    #endregion
                    break;
                case 3:
                    #region 上架中
                    sbFilterCondition.Append(" and sp_item.del=0 and sp_item.state=9");
                    #endregion
                    break;
                case 4:
                    #region 下架中
                    sbFilterCondition.Append(" and sp_item.del=0 and sp_item.state=-1");
                    #endregion
                    break;
                case 5:
                    #region 未上架
                    sbFilterCondition.Append(" and sp_item.del=0 and sp_item.state=2");
                    #endregion
                    break;
                case 6:
                    #region 待删除
                    // del=1 is the soft-deleted state that DeleteItemList sets and GetLstPrdIds
                    // reads.
                    sbFilterCondition.Append(" and sp_item.del=1");
                    #endregion
                    break;
            }

            if (!string.IsNullOrEmpty(productListQuery.ItemId))
            {
                // SqlNumber turns text that is not a number into the word null, so the condition
                // becomes "id=null", which no row satisfies under standard SQL null rules.
                sbFilterCondition.Append(" and sp_item.id=" + SqlNumber(productListQuery.ItemId));
            }

            if (!string.IsNullOrEmpty(productListQuery.Name))
            {
                // The search text is matched against both name and code. The parentheses keep the
                // OR inside this one condition so it cannot bypass the ANDs around it.
                sbFilterCondition.Append(" and (sp_item.name like '%" + DbUtil.OerateSpecialChar(productListQuery.Name) + "%'");
                sbFilterCondition.Append(" or sp_item.code like '%" + DbUtil.OerateSpecialChar(productListQuery.Name) + "%')");
            }

            //多个Code查询 
            if (!string.IsNullOrEmpty(productListQuery.code))//只能够精确搜索
            {
                string trimCode = string.Empty;
                string[] codeArray = null;
                string finalCode = string.Empty;
                trimCode = productListQuery.code;
                // Example: ",A1,B2," is trimmed to "A1,B2" and becomes "'A1','B2'" below. Codes
                // must match exactly, since IN does no partial matching.
                trimCode = trimCode.TrimStart(',');
                trimCode = trimCode.TrimEnd(',');
                codeArray = trimCode.Split(',');
                foreach (string str in codeArray)
                {
                    finalCode += "'" + SqlText(str) + "',";
                }
                finalCode = finalCode.TrimEnd(',');
                sbFilterCondition.Append(" and sp_item.code in (" + finalCode + ")");
            }

            // "-1" is the no-filter value for this and the following dropdown-style fields. Any
            // other value is compared as quoted text.
            if (!string.IsNullOrEmpty(productListQuery.SellType) && productListQuery.SellType != "-1")
            {
                sbFilterCondition.Append(" and sp_item.sellType='" + SqlText(productListQuery.SellType) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.NewOrOld) && productListQuery.NewOrOld != "-1")
            {
                sbFilterCondition.Append(" and sp_item.newOrOld='" + SqlText(productListQuery.NewOrOld) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.IsRmd) && productListQuery.IsRmd != "-1")
            {
                sbFilterCondition.Append(" and sp_item.isRmd='" + SqlText(productListQuery.IsRmd) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.IsRepair) && productListQuery.IsRepair != "-1")
            {
                sbFilterCondition.Append(" and sp_item.isRepair='" + SqlText(productListQuery.IsRepair) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.IsTicket) && productListQuery.IsTicket != "-1")
            {
                sbFilterCondition.Append(" and sp_item.isTicket='" + SqlText(productListQuery.IsTicket) + "'");
            }

            if (!string.IsNullOrEmpty(productListQuery.Discount) && productListQuery.Discount != "-1")
            {
                // The discount choice maps to the discount column for Taobao and to payType for
                // Ralsavel. Other platforms add no condition. Choosing "false" also matches null
                // and empty values.
                if (productListQuery.SysId == (int)SysInfoEnum.Taobao)
                {
                    if (productListQuery.Discount.Trim().ToLower() == "false")
                    {
                        sbFilterCondition.Append(" and (sp_item.discount='" + SqlText(productListQuery.Discount) + "' or sp_item.discount is null or sp_item.discount='')");
                    }
                    else
                    {
                        sbFilterCondition.Append(" and sp_item.discount='" + SqlText(productListQuery.Discount) + "'");
                    }
                }
                else if (productListQuery.SysId == (int)SysInfoEnum.Ralsavel)
                {
                    if (productListQuery.Discount.Trim().ToLower() == "false")
                    {
                        sbFilterCondition.Append(" and (sp_item.payType='" + SqlText(productListQuery.Discount) + "' or sp_item.payType is null or sp_item.payType='')");
                    }
                    else
                    {
                        sbFilterCondition.Append(" and sp_item.payType='" + SqlText(productListQuery.Discount) + "'");
                    }
                }
            }

            // Each selected shop sort adds OR conditions. A selection with no child sorts is used
            // itself, and one with child sorts is replaced by its direct children.
            if (productListQuery.ShopSort != null && productListQuery.ShopSort.Count > 0)
            {
                string shopSortWhere = null;
                foreach (int selectedSortId in productListQuery.ShopSort)
                {
                    // Only direct children (parentId equal to the selection) are read.
                    // Grandchildren are not added.
                    string sql = @"select id from sys_shopSort with(nolock) where parentId=" + selectedSortId;
                    DataTable dtChildSorts = DbUtil.FindDtBySql(sql);
                    if (dtChildSorts.Rows.Count == 0)
                    {
                         
                        if (string.IsNullOrEmpty(shopSortWhere))
                        {
                            // An id of zero or below stands for "no shop sort" and matches items
                            // whose shopSortIds is null or empty.
                            if (selectedSortId > 0)
                            {
                                // shopSortIds is stored as ",3,7," by SaveShopSort, so the pattern
                                // '%,7,%' matches sort 7 but not 17 or 70.
                                shopSortWhere = " sp_item.shopSortIds like '%," + selectedSortId + ",%'";
                            }
                            else
                            {
                                shopSortWhere = "sp_item.shopSortIds is null or sp_item.shopSortIds=''";
                            }
                        }
                        else
                        {
                            if (selectedSortId > 0)
                            {
                                shopSortWhere += " or sp_item.shopSortIds like '%," + selectedSortId + ",%'";
                            }
                            else
                            {
                                shopSortWhere += "or sp_item.shopSortIds is null or sp_item.shopSortIds=''";
                            }
                        }
                    }
                    else
                    {
                        // When a parent has children, the parent id itself is not added. Items
                        // tagged only with the parent therefore do not match.
                        foreach (DataRow dr in dtChildSorts.Rows)
                        {
                            int shopSortId = DataConvert.ToInt(dr["id"]);
                            if (string.IsNullOrEmpty(shopSortWhere))
                            {
                                if (shopSortId > 0)
                                {
                                    shopSortWhere = " sp_item.shopSortIds like '%," + shopSortId + ",%'";
                                }
                                else
                                {
                                    shopSortWhere = "sp_item.shopSortIds is null or sp_item.shopSortIds=''";
                                }
                            }
                            else
                            {
                                if (shopSortId > 0)
                                {
                                    shopSortWhere += " or sp_item.shopSortIds like '%," + shopSortId + ",%'";
                                }
                                else
                                {
                                    shopSortWhere += "or sp_item.shopSortIds is null or sp_item.shopSortIds=''";
                                }
                            }
                        }
                   
                    }
                }
                
                    
                
                // The combined ORs are wrapped in parentheses so they join the other conditions as
                // a single AND term.
                sbFilterCondition.Append(" and (" + shopSortWhere + ")");
            }

            if (!string.IsNullOrEmpty(productListQuery.MinPrice))
            {
                // Both price bounds are inclusive. A bound that is not numeric becomes a
                // comparison with null.
                sbFilterCondition.Append(" and sp_item.price>=" + SqlNumber(productListQuery.MinPrice));
            }

            if (!string.IsNullOrEmpty(productListQuery.MaxPrice))
            {
                sbFilterCondition.Append(" and sp_item.price<=" + SqlNumber(productListQuery.MaxPrice));
            }

            if (!string.IsNullOrEmpty(productListQuery.StartTime))
            {
                // SqlDate normalises the start and end times to a fixed quoted format. Text that
                // does not parse becomes null, and that condition then never holds.
                sbFilterCondition.Append(" and sp_item.modifyDate>=" + SqlDate(productListQuery.StartTime));
            }

            if (!string.IsNullOrEmpty(productListQuery.EndTime))
            {
                sbFilterCondition.Append(" and sp_item.modifyDate<=" + SqlDate(productListQuery.EndTime));
            }

            // Both branches call GetProductdDataBySql. The ItemSort branch adds a condition on
            // sp_sysSort, which that method left-joins, so items with no platform sort row drop
            // out.
            if (string.IsNullOrEmpty(productListQuery.ItemSort))
            {
                dtGoods = GetProductdDataBySql(sbFilterCondition.ToString(), productListQuery);
            }
            else
            {
                    sbFilterCondition.Append(" and sp_sysSort.sysSortId=" + SqlNumber(productListQuery.ItemSort));
                    dtGoods = GetProductdDataBySql(sbFilterCondition.ToString(), productListQuery);
                 
            }
            return dtGoods;
        }

        /// <summary>
        /// 转义拼接到SQL字符串中的文本
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so the text stays inside its quoted literal, for example it's
            // becomes it''s. Null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 拼接到SQL中的数值，非数值时返回null
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Accepts only a leading sign and a decimal point, using invariant culture, so " -3.50
            // " gives "-3.50" while "1,200" or "1e3" fail.
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Returns the SQL keyword null as text, not a C# null, so the concatenated condition
            // still forms valid SQL.
            return "null";
        }

        /// <summary>
        /// 拼接到SQL中的日期，非日期时返回null
        /// </summary>
        private static string SqlDate(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "null";
            }
            // Trims spaces and surrounding single quotes, so both a bare date and one that is
            // already quoted parse the same way.
            string dateText = value.Trim().Trim('\'').Trim();
            DateTime date;
            // The current culture is tried first and invariant culture second, so text typed in
            // the local format and ISO-style text both parse.
            if (DateTime.TryParse(dateText, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(dateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                // Always formatted with invariant culture into one fixed pattern, so the literal
                // does not depend on the machine's regional settings.
                return "'" + date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            return "null";
        }

        /// <summary>
        /// 根据Sql，获取商品信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrdDataBySql(string sql, ProductListQuery productListQuery, int type)
        {
            IList<EntityCustom> lstGoods = null;
            string hasNoSortSql;
            string hasSortSql;

            // type 0 queries sp_item alone. type 1 inner-joins sp_sysSort, which keeps only items
            // that have a platform sort row and gives one row for each matching sort row.
            if (type == 0)
            {
                hasNoSortSql = @"select sp_item.id,sp_item.kcItemId,sp_item.showUrl,sp_item.name,sp_item.price,sp_item.nums,sp_item.shopSortNames,sp_item.code,sp_item.state,
                                sp_item.modifyDate,sp_item.sellTypeName,sp_item.isRmd,sp_item.ticketName,sp_item.repairName,sp_item.shipWayName,sp_item.shipSlow,sp_item.discount,
                                sp_item.shipFast, sp_item.shipEMS, sp_item.provinceName, sp_item.cityName, sp_item.listTime, sp_item.delistTime,sp_item.sysSortName,sp_item.operateTypes,sp_item.detailUrl
                                from sp_item where " + sql;

                lstGoods = DbUtil.FindBySql(hasNoSortSql);
            }
            else if (type == 1)
            {
                hasSortSql = @"select sp_item.id,sp_item.kcItemId,sp_item.showUrl,sp_item.name,sp_item.price,sp_item.nums,sp_item.shopSortNames,sp_item.code,sp_item.state,
                                sp_item.modifyDate,sp_item.sellTypeName,sp_item.isRmd,sp_item.ticketName,sp_item.repairName,sp_item.shipWayName,sp_item.shipSlow,sp_item.discount,
                                sp_item.shipFast, sp_item.shipEMS, sp_item.provinceName, sp_item.cityName, sp_item.listTime, sp_item.delistTime,sp_item.sysSortName,sp_item.operateTypes,sp_item.detailUrl
                                from sp_item inner join sp_sysSort on sp_item.id=sp_sysSort.itemId where " + sql;

                lstGoods = DbUtil.FindBySql(hasSortSql);
            }

            // Defines the display schema. Columns added without a type are strings, so only price,
            // nums and the three shipping fees sort numerically.
            DataTable gl = new DataTable();
            gl.Columns.Add("id");
            gl.Columns.Add("kcItemId");
            gl.Columns.Add("view");
            gl.Columns.Add("showUrl");
            gl.Columns.Add("detailUrl");
            gl.Columns.Add("name");
            gl.Columns.Add("price", typeof(decimal));
            gl.Columns.Add("nums", typeof(decimal));
            gl.Columns.Add("shopSortNames");
            gl.Columns.Add("code");
            gl.Columns.Add("state");
            gl.Columns.Add("modifyDate");
            gl.Columns.Add("sellTypeName");
            gl.Columns.Add("rmdName");
            gl.Columns.Add("ticketName");
            gl.Columns.Add("repairName");
            gl.Columns.Add("shipWayName");
            gl.Columns.Add("shipSlow", typeof(decimal));
            gl.Columns.Add("shipFast", typeof(decimal));
            gl.Columns.Add("shipEMS", typeof(decimal));
            gl.Columns.Add("provinceName", typeof(string));
            gl.Columns.Add("cityName");
            gl.Columns.Add("listTime");
            gl.Columns.Add("delistTime");
            gl.Columns.Add("discount");
            gl.Columns.Add("operateTypes");
            gl.Columns.Add("sysSortName");
            
            DataRow dr = null;
            string shipWayName = string.Empty;

            foreach (var item in lstGoods)
            {
                dr = gl.Rows.Add();
                dr["id"] = item.GetString("id").Trim();           
                dr["kcItemId"] = item.GetString("kcItemId").Trim();
                // Fixed link text for the view column, the same on every row.
                dr["view"] = "查看";
                dr["showUrl"] = item.GetString("showUrl").Trim();
                dr["detailUrl"] = item.GetString("detailUrl").Trim();
                dr["name"] = item.GetString("name").Trim();
                dr["price"] = DataConvert.ToDecimal(item["price"]);
                dr["nums"] = DataConvert.ToDecimal(item["nums"]);
                dr["shopSortNames"] = item.GetString("shopSortNames").Trim();
                dr["code"] = item.GetString("code").Trim();
                // modifyDate is stored as text already formatted to the minute, so sorting on it
                // follows string order.
                dr["modifyDate"] = item.GetDate("modifyDate", "yyyy-MM-dd HH:mm").Trim();
                dr["sellTypeName"] = item.GetString("sellTypeName").Trim();
                // The isRmd flag becomes the display text 是 or 否.
                dr["rmdName"] = item.GetBoolean("isRmd") ? "是" : "否";
                dr["ticketName"] = item.GetString("ticketName").Trim();
                dr["repairName"] = item.GetString("repairName").Trim();
                shipWayName = item.GetString("shipWayName").Trim();
                dr["shipWayName"] = shipWayName;
                // The three shipping fees are kept only when the shipping way text contains 买家承担.
                // Otherwise they are shown as zero whatever the stored values are.
                if (shipWayName.IndexOf("买家承担") >= 0)
                {
                    dr["shipSlow"] = DataConvert.ToDecimal(item["shipSlow"]);
                    dr["shipFast"] = DataConvert.ToDecimal(item["shipFast"]);
                    dr["shipEMS"] = DataConvert.ToDecimal(item["shipEMS"]);
                }
                else
                {
                    dr["shipSlow"] = 0.00;
                    dr["shipFast"] = 0.00;
                    dr["shipEMS"] = 0.00;
                }
                dr["state"] = item.GetString("state").Trim();
                dr["provinceName"] = item.GetString("provinceName").Trim();
                dr["cityName"] = item.GetString("cityName").Trim();
                dr["listTime"] = item.GetString("listTime").Trim();
                dr["delistTime"] = item.GetString("delistTime").Trim();
                dr["operateTypes"] = item.GetString("operateTypes").Trim();
                // The discount flag becomes the display text 打折 or 不打折.
                dr["discount"] = item.GetBoolean("discount") ? "打折" : "不打折";
                dr["sysSortName"] = item.GetString("sysSortName").Trim();
               
            }

            DataView dv = gl.DefaultView;
            // The sort text uses DataView syntax and must name this table's columns, for example
            // "price DESC", not the SQL column names.
            dv.Sort = productListQuery.ColunmSortSQL;
            // ToTable copies the rows in the view's sorted order into a new table, so the result
            // is sorted no matter how the query returned them.
            return dv.ToTable();
        }

        /// <summary>
        /// 根据商品分类表和商品表获取商品数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="productListQuery"></param>
        /// <returns></returns>
        public DataTable GetProductdDataBySql(string sql, ProductListQuery productListQuery)
        {

            IList<EntityCustom> lstGoods = null;
            DataTable gl = new DataTable();

            DataRow dr = null;
            string shipWayName = string.Empty;

            // The left join keeps items without a platform sort. DISTINCT removes only fully
            // identical rows, so an item in two platform sorts still appears twice.
            string hasSortSql = @"select distinct sp_item.id,sp_item.kcItemId,sp_item.showUrl,sp_item.name,sp_item.price,sp_item.nums,sp_item.shopSortNames,sp_item.code,sp_item.state,
                                     sp_item.sellTypeName,sp_item.isRmd,sp_item.ticketName,sp_item.repairName,sp_item.shipWayName,sp_item.shipSlow,sp_item.discount,
                                     sp_item.shipFast,sp_item.shipEMS, sp_item.provinceName, sp_item.cityName, sp_item.listTime,sp_item.delistTime,sp_item.operateTypes,
                                     sp_item.detailUrl,sp_sysSort.sysSortPath,sp_sysSort.sysSortName,sp_item.modifyDate
                              from sp_item with(nolock) left join sp_sysSort with(nolock) on sp_item.id=sp_sysSort.itemId where " + sql;
            lstGoods = DbUtil.FindBySql(hasSortSql);

            gl.Columns.Add("id");
            gl.Columns.Add("kcItemId");
            gl.Columns.Add("view");
            gl.Columns.Add("showUrl");
            gl.Columns.Add("detailUrl");
            gl.Columns.Add("name");
            gl.Columns.Add("price", typeof(decimal));
            gl.Columns.Add("nums", typeof(decimal));
            gl.Columns.Add("shopSortNames");
            gl.Columns.Add("code");
            gl.Columns.Add("state");
            gl.Columns.Add("modifyDate");
            gl.Columns.Add("sellTypeName");
            gl.Columns.Add("rmdName");
            gl.Columns.Add("ticketName");
            gl.Columns.Add("repairName");
            gl.Columns.Add("shipWayName");
            gl.Columns.Add("shipSlow", typeof(decimal));
            gl.Columns.Add("shipFast", typeof(decimal));
            gl.Columns.Add("shipEMS", typeof(decimal));
            gl.Columns.Add("provinceName", typeof(string));
            gl.Columns.Add("cityName");
            gl.Columns.Add("listTime");
            gl.Columns.Add("delistTime");
            gl.Columns.Add("discount");
            gl.Columns.Add("operateTypes");
            gl.Columns.Add("sysSortName");
            // sysSortPath exists only in this table. The sort rewrite below uses it to order rows
            // by the sort hierarchy.
            gl.Columns.Add("sysSortPath");

            foreach (var item in lstGoods)
            {
                dr = gl.Rows.Add();
                dr["id"] = item.GetString("id").Trim();
                dr["kcItemId"] = item.GetString("kcItemId").Trim();
                dr["view"] = "查看";
                dr["showUrl"] = item.GetString("showUrl").Trim();
                dr["detailUrl"] = item.GetString("detailUrl").Trim();
                dr["name"] = item.GetString("name").Trim();
                dr["price"] = DataConvert.ToDecimal(item["price"]);
                dr["nums"] = DataConvert.ToDecimal(item["nums"]);
                dr["shopSortNames"] = item.GetString("shopSortNames").Trim();
                dr["code"] = item.GetString("code").Trim();
                dr["modifyDate"] = item.GetDate("modifyDate", "yyyy-MM-dd HH:mm").Trim();
                dr["sellTypeName"] = item.GetString("sellTypeName").Trim();
                dr["rmdName"] = item.GetBoolean("isRmd") ? "是" : "否";
                dr["ticketName"] = item.GetString("ticketName").Trim();
                dr["repairName"] = item.GetString("repairName").Trim();
                shipWayName = item.GetString("shipWayName").Trim();
                dr["shipWayName"] = shipWayName;
                if (shipWayName.IndexOf("买家承担") >= 0)
                {
                    dr["shipSlow"] = DataConvert.ToDecimal(item["shipSlow"]);
                    dr["shipFast"] = DataConvert.ToDecimal(item["shipFast"]);
                    dr["shipEMS"] = DataConvert.ToDecimal(item["shipEMS"]);
                }
                else
                {
                    dr["shipSlow"] = 0.00;
                    dr["shipFast"] = 0.00;
                    dr["shipEMS"] = 0.00;
                }
                dr["state"] = item.GetString("state").Trim();
                dr["provinceName"] = item.GetString("provinceName").Trim();
                dr["cityName"] = item.GetString("cityName").Trim();
                dr["listTime"] = item.GetString("listTime").Trim();
                dr["delistTime"] = item.GetString("delistTime").Trim();
                dr["operateTypes"] = item.GetString("operateTypes").Trim();
                dr["discount"] = item.GetBoolean("discount") ? "打折" : "不打折";
                dr["sysSortName"] = item.GetString("sysSortName").Trim();
                dr["sysSortPath"] = item.GetString("sysSortPath").Trim();
               
            }
            DataView dv = gl.DefaultView;
            // An empty ColunmSortSQL is assigned as is, which leaves the view unsorted and the
            // rows in query order.
            if (string.IsNullOrEmpty(productListQuery.ColunmSortSQL))
            {
                dv.Sort = productListQuery.ColunmSortSQL;
            }
            else
            {
                string colunmSortSQL = string.Empty;
                colunmSortSQL = productListQuery.ColunmSortSQL;
                // Sorting on sysSortName is rewritten to sort by sysSortPath first, keeping the
                // direction. For example "price ASC,sysSortName DESC" becomes "price
                // ASC,sysSortPath DESC,sysSortName DESC".
                if (colunmSortSQL.Contains("sysSortName DESC"))
                {
                    //排列方式为了使用户得到最客观显示效果，设置的排序规则需要以号段的规则为主
                    colunmSortSQL = colunmSortSQL.Replace("sysSortName DESC", "sysSortPath DESC,sysSortName DESC");
                }
                else if (colunmSortSQL.Contains("sysSortName"))
                {
                    // Any other mention of sysSortName gets sysSortPath put in front of it. For
                    // example "sysSortName ASC" becomes "sysSortPath,sysSortName ASC", where the
                    // path sorts ascending by default.
                    colunmSortSQL = colunmSortSQL.Replace("sysSortName", "sysSortPath,sysSortName");
                }
                else
                {
                    colunmSortSQL = productListQuery.ColunmSortSQL;
                }
                dv.Sort = colunmSortSQL;
            }
            return dv.ToTable();
        }

        /// <summary>
        /// 获取用户选择的显示列信息
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            // 获取显示列的信息
            Entity entGrdGridView = new Entity("grd_gridView");
            // Finds the non-deleted grid definition for this control and file pair.
            entGrdGridView = entGrdGridView.GetFirstByWhere("del=0 and controlName={0} and fileName={1}", new object[] { controlName, fileName }, true);
            if (entGrdGridView != null)
            {
                // gridViewId is changed only when a grid definition exists. Otherwise the caller's
                // value is used for the column lookup below.
                gridViewId = entGrdGridView.GetInt("id");
            }

            // The order clause is appended to the condition text, so the columns come back in
            // their sequence order.
            DataTable dt = new Entity("grd_selectedSortColumn").FindDtByWhere("gridViewId ={0} order by sequence", new object[] { gridViewId }, true);
            return dt;
        }

        #region 上下架操作

        /// <summary>
        /// 保存商品上下架操作
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="listOperationEnum"></param>
        /// <returns></returns>
        public bool SaveOnSell(int itemId, ListOperationEnum listOperationEnum)
        {
            // A missing item counts as success, since there is nothing to change.
            Entity ent = new Entity("sp_item").FindByKey(itemId,true);
            if (ent == null)
            {
                return true;
            }
           
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // SaveItemOperation runs inside the transaction, so its writes are committed
                // together. On any exception the error is logged, the writes are rolled back, and
                // false is returned.
                dbHelper.BeginTransaction();
                SaveItemOperation(dbHelper, ent, listOperationEnum);
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "商品上下架失败");
                dbHelper.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除宝贝
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public bool DeleteItemList(int prdId,string isUpload)
        {            
            // A missing item counts as a successful delete.
            Entity entPrd = new Entity("sp_item").FindByKey(prdId,true);
            if (entPrd == null)
            {
                return true;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // Attaching the transaction's helper makes the later UpdateByKey run inside this
                // transaction.
                entPrd.DbHelper = dbHelper;
                // Soft delete: del=1 puts the item in the recycle bin that GetLstPrdIds and
                // ItemState 6 read.
                entPrd["del"] = 1;

                // For "upload" the change is handed to SaveItemOperation as a DeleteList
                // operation. In that case this method itself does not call UpdateByKey on the
                // item.
                if (isUpload == "upload")
                {
                    SaveItemOperation(dbHelper, entPrd, ListOperationEnum.DeleteList);
                }
                else
                {
                    int iItemState = entPrd.GetInt("state");//商品状态
                    // State 2 is the value the restore path labels 未上架. Such an item also loses
                    // its pending AddList operation and upload task.
                    if (iItemState == 2)
                    {
                        //未上架的商品，删除新增操作记录及对应的上传任务
                        if (!string.IsNullOrEmpty(entPrd.GetString("operateTypes").Trim()))
                        {
                            // operateTypes is a "|"-separated list of operation numbers. Every
                            // entry equal to AddList's number is removed, so "A|B" with A being
                            // AddList becomes "B".
                            string[] operationStr = (entPrd["operateTypes"]).ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            operationStr = Array.FindAll(operationStr, delegate(string type)
                            {
                                return type != ((int)ListOperationEnum.AddList).ToString();
                            }); 

                            entPrd["operateTypes"] = string.Join("|", operationStr);
                        }

                        Entity entListOper = new Entity("sp_listOperation",dbHelper);
                        // Deletes the AddList operation rows and the product_add upload task
                        // details for this item, inside the same transaction.
                        entListOper.DeleteByWhere("itemId={0} and operationType={1}", new object[] { prdId, (int)ListOperationEnum.AddList });
                        new Entity("sys_uploadTaskDetail",dbHelper).DeleteByWhere("dataOperateCode={0} and uploadEntityId={1}", "product_add", prdId);
                    }

                    // modifyDate is refreshed so the item's change time reflects the delete.
                    entPrd["modifyDate"] = DateTime.Now;

                    entPrd.UpdateByKey();
                }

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
        /// 根据店铺获得回收站的商品ID
        /// </summary>
        /// <param name="shopId"></param>
        public IList<int> GetLstPrdIds(int shopId)
        {
            // Returns the ids of the shop's soft-deleted items, the recycle bin that the physical
            // delete methods work through.
            return new Entity("sp_item").FindIdsByWhere("del=1 and shopId="+shopId,true);
        }

        /// <summary>
        /// 回收站商品 物理删除----专门处理任务同步不正常的情况
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public bool DeleteItemListOverTree(int prdId)
        {
            // A missing item counts as a successful delete.
            Entity entPrd = new Entity("sp_item").FindByKey(prdId,true);
            if (entPrd == null)
            {
                return true;
            }
            string whereConditon = "uploadEntityId={0} and contentType={1} ";
            // Looks for the item's upload task detail with contentType 1 and passes it, or null,
            // to the shared physical-delete routine.
            Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetail").GetFirstByWhere(whereConditon, new object[] { prdId, 1 }, true);
            return DeleteItemListOver(entPrd, entUploadTaskDetail);
        }

        /// <summary>
        /// 删除商品 物理删除
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public bool DeleteItemListOver(int prdId)
        {
            string whereConditon = "uploadEntityId={0} and contentType={1}";

            Entity entPrd = new Entity("sp_item").FindByKey(prdId, true);
            if (entPrd == null)
            {
                return true;
            }

            // Same as DeleteItemListOverTree, except that the lookup uses the loaded item's id
            // column instead of the argument.
            Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetail").GetFirstByWhere(whereConditon, new object[] { entPrd.GetInt("id"), 1 }, true);
            return DeleteItemListOver(entPrd, entUploadTaskDetail);
        }

        /// <summary>
        /// 商品删除的更彻底一些
        /// </summary>
        /// <param name="entPrd"></param>
        /// <param name="entUploadTaskDetail"></param>
        /// <returns></returns>
        public bool DeleteItemListOver(Entity entPrd, Entity entUploadTaskDetail)
        {
            // Stays true only while no sp_listOperation row exists for the item. When false, the
            // sp_item row is kept and marked del=2 instead of being deleted.
            bool isDel = true;//是否删除相关联的图片，或者商品

            if (entPrd == null)
            {
                return true;
            }

            // Stays 0 unless the child tables are to be cleared. The checks below decide this from
            // the upload task state.
            int prdId = 0;

            int shopId = entPrd.GetInt("shopId");

            // Any operation row for the item means the row must survive the delete.
            Entity entListOperation = new Entity("sp_listOperation").GetFirstByWhere("itemId = {0}", new object[] { entPrd.GetInt("id") }, true);
            if (entListOperation != null)
            {
                isDel = false;
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                // With no upload task the item is cleared completely: child rows are removed, and
                // the sp_item row too if isDel allows it.
                if (entUploadTaskDetail == null)
                {
                    prdId = entPrd.GetInt("id");
                }
                else
                {
                    UploadStateEnum enuState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                    switch (enuState)
                    {
                        case UploadStateEnum.NO_TASK:
                        case UploadStateEnum.UPDATED:
                        case UploadStateEnum.UPDATE_ERROR:
                            // For these states the item is only marked del=2 and prdId stays 0, so
                            // the child rows are kept.
                            entPrd["del"] = 2;
                            entPrd["modifyDate"] = DateTime.Now;
                            entPrd.UpdateByKey();
                            isDel = false;
                            break;
                        case UploadStateEnum.WAITTING_UPDATE:
                            // This throw lands in the catch below, so the error is logged,
                            // everything is rolled back, and false is returned.
                            throw new Exception("正在删除网上商品，请稍后再删除");
                        case UploadStateEnum.CACH:
                            // A queued task that was never sent is removed together with the
                            // item's data.
                            entUploadTaskDetail.DeleteByKey();
                            prdId = entPrd.GetInt("id");
                            break;
                    }
                }

                // The child rows are deleted first, all inside the same transaction as the task
                // detail changes above.
                if (prdId > 0)
                {
                    string sql = null;
                    // sp_listOperation rows are deleted only when an upload task detail existed.
                    // Without one, isDel already reflects whether such rows are present.
                    if (entUploadTaskDetail != null)
                    {
                        sql = "delete from sp_listOperation where itemId = {0}";
                        DbUtil.GetObjectBySql(dbHelper, sql, prdId);
                    }

                    sql = "delete from sp_sellProperty where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_property where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, prdId);

                    //自定义属性和自定义属性值
                    sql = "delete from sp_customproperty where itemId ={0}";
                    DbUtil.GetIntBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_custompropertyvalue where itemId  ={0}";
                    DbUtil.GetIntBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_itemContent where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_sysSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_shopSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, prdId);

                    sql = "delete from sp_pictures where itemid ={0}";
                    DbUtil.GetIntBySql(dbHelper, sql, prdId);

                    // Without operation rows the product row is deleted. Otherwise it stays,
                    // marked del=2 with a fresh modifyDate.
                    if (isDel)
                    {
                        sql = "delete from sp_item where id = {0}";
                        DbUtil.GetObjectBySql(dbHelper, sql, prdId);
                    }
                    else
                    {
                        entPrd["del"] = 2;
                        entPrd["modifyDate"] = DateTime.Now;
                        entPrd.UpdateByKey();
                    }
                }

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "删除商品失败");
                dbHelper.Rollback();
                return false;
            }

            string picDirPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "pic\\" + LoginOnLine.CurLoginUser.UserName.Trim() + "\\" + shopId + "\\productMainPic\\" + prdId;

            if (Directory.Exists(picDirPath))
            {
                string[] files = Directory.GetFiles(picDirPath);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        // Files are reset to Normal attributes so a read-only file does not make
                        // the recursive Directory.Delete fail.
                        File.SetAttributes(file, FileAttributes.Normal);
                    }
                }

                // This runs only after Commit succeeded. A rolled-back delete returns false above
                // and leaves the pictures in place.
                Directory.Delete(picDirPath, true);
            }            

            return true;
        }

        /// <summary>
        /// 还原商品
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public bool RecItemList(int prdId)
        {
            // A missing item counts as a successful restore.
            Entity entPrd = new Entity("sp_item").FindByKey(prdId, true);
            if (entPrd == null)
            {
                return true;
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            try
            {
                //若当天刚进行了上架或删除的操作，任务未发，则还原后要把operate和任务表都删除，状态变为cache
                string whereCondition = "itemId={0} and operationType={1}";
                // Looks up the item's DeleteList operation, and through it the matching upload
                // task detail, before the transaction starts.
                Entity entListOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(whereCondition, new object[] { entPrd.GetInt("id"), (int)ListOperationEnum.DeleteList }, true);

                Entity entUploadTaskDetail = null;

                if (entListOperation != null)
                {
                    // The task detail is matched by the operation code for DeleteList, the
                    // operation id and the current login user.
                    string dataOperateCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.DeleteList);
                    int operateId = entListOperation.GetInt("id");

                    whereCondition = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2}";
                    entUploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(whereCondition, new object[] { dataOperateCode, operateId, LoginOnLine.CurLoginUser.UserName.Trim() }, true);                    
                }

                dbHelper.BeginTransaction();

                entPrd.DbHelper = dbHelper;
                // Restoring sets del back to 0, and the DeleteList entry is removed from
                // operateTypes below.
                entPrd["del"] = 0;

                ListOperationEnum enumState = ListOperationEnum.DeleteList;//删除操作
                if (entPrd.GetString("operateTypes").Trim() != string.Empty)
                {
                    // Example: "A|B" where B is DeleteList's number becomes "A". Empty entries
                    // from doubled pipes are dropped by RemoveEmptyEntries.
                    string[] operationStr = (entPrd["operateTypes"]).ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    operationStr = Array.FindAll(operationStr, delegate(string type)
                    {
                        return type != ((int)enumState).ToString();
                    });

                    entPrd["operateTypes"] = string.Join("|", operationStr);
                }

                entPrd.UpdateByKey();

                if (entListOperation != null)
                {
                    // Only operations whose isUpload is 0 are undone here. Other operations are
                    // left unchanged.
                    if (entListOperation.GetInt("isUpload") == 0)
                    {
                        if (entUploadTaskDetail != null)
                        {
                            UploadStateEnum enuState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                            switch (enuState)
                            {
                                // For these states both the task detail and the delete operation
                                // are removed, so nothing of the delete remains pending.
                                case UploadStateEnum.NO_TASK:
                                case UploadStateEnum.UPDATED:
                                case UploadStateEnum.UPDATE_ERROR:
                                    entUploadTaskDetail.DeleteByKey();
                                    entListOperation.DeleteByKey();
                                    break;
                                case UploadStateEnum.WAITTING_UPDATE:
                                    // The throw rolls back the restore. The error is logged and
                                    // false is returned.
                                    throw new Exception("当前操作已有任务正在上传，请稍后再还原");
                                case UploadStateEnum.CACH:
                                    // A cached delete task means the item goes back to state 2,
                                    // the delete operation is dropped, and a new AddList operation
                                    // is recorded.
                                    entPrd["state"] = 2;//未上架
                                    entPrd.UpdateByKey();
                                    entListOperation.DeleteByKey();
                                    SaveItemOperation(dbHelper, entPrd, ListOperationEnum.AddList);//创建还原操作任务表                                    
                                    break;
                            }
                        }
                        else
                        {
                            // With no task detail, only the pending delete operation is removed.
                            entListOperation.DeleteByKey();
                        }
                    }
                }
                else
                {
                    //直接判断TState是否未上架状态
                    if (entPrd.GetInt("state")== 2)
                    {
                        // Without a pending delete, a state-2 item gets an AddList operation
                        // recorded in this transaction.
                        SaveItemOperation(dbHelper, entPrd, ListOperationEnum.AddList);//创建还原操作任务表
                    }
                    else
                    {
                        // Any other state is saved again with del=0, the same value already
                        // written above.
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
        /// 在商品批发的时候，点击发布时获取相关联的数据
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <param name="sysId">不同的平台的抓取值不一样</param>
        public Dictionary<int, Entity> GetSelectedPrdInfo(List<int> lstPrdIds,int sysId)
        {
            Dictionary<int, Entity> dicPrdInfo = new Dictionary<int, Entity>();

            // An empty list returns an empty dictionary without running a query.
            if (lstPrdIds.Count <= 0)
            {
                return dicPrdInfo;
            }

            string prdIds = string.Empty;
            foreach (int id in lstPrdIds)
            {
                // Example: ids 4 and 9 build ",4,9", and TrimStart leaves "4,9" for the IN clause.
                prdIds += "," + id.ToString();                
            }
            prdIds = prdIds.TrimStart(',');

            string sqlWhere=string.Format("id in ({0}) ",prdIds);
             
            // Only the listed columns are loaded. Note that discount, detailUrl and state are not
            // among them.
            IList<Entity> lstEntity = new Entity("sp_item")
                .FindByWhere(sqlWhere, 
                             new string[]{"id","kcItemId","showUrl","name","price","nums","shopSortNames","code","modifyDate",
                                        "sellTypeName","isRmd","ticketName","repairName","shipWayName","shipSlow","shipFast","shipEMS",
                                        "provinceName", "cityName", "listTime", "delistTime","operateTypes"},true); 

            int prdId=0;
            foreach (Entity ent in lstEntity)
            {
                prdId=ent.GetInt("id");
                // The dictionary is keyed by each row's id, so ids that match no sp_item row are
                // simply absent.
                dicPrdInfo.Add(prdId, ent);
            }
            return dicPrdInfo;
        }
 

        /// <summary>
        /// 保存自定义分类
        /// </summary>
        /// <param name="type">add or delete</param>
        /// <param name="prdId"></param>
        /// <param name="shopId"></param>
        /// <param name="shopSortIds"></param>
        /// <param name="shopSortName"></param>
        /// <returns></returns>
        public bool SaveShopSort(string type,int prdId, int shopId, string shopSortIds, string shopSortName,Dictionary<int,string> dicShopSortIdAndName)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            // The item is loaded before the transaction. A missing item counts as success.
            Entity entItem = new Entity("sp_item", dbHelper).FindByKey(prdId, true);
            if (entItem == null)
            {
                return true;
            }

            try
            {
                dbHelper.BeginTransaction();

                // "add" merges the new sorts with the item's existing sp_shopSort rows. Any other
                // type replaces them.
                if (type == "add")
                {
                    if (!string.IsNullOrEmpty(shopSortIds))
                    {
                        //已存在记录
                        IList<Entity> lstOldShopSort = new Entity("sp_shopSort", dbHelper).FindByWhere("itemId={0}", new object[] { prdId }, true);
                        
                        string NewsshopSortIds = shopSortIds;
                        string NewsshopSortName = shopSortName;

                        foreach (Entity ent in lstOldShopSort)
                        {
                            int shopSortId = ent.GetInt("shopSortId");
                            // The caller's dictionary is changed: sorts the item already has are
                            // removed from it, so only new ones are inserted below.
                            if (dicShopSortIdAndName.ContainsKey(shopSortId))
                            {
                                dicShopSortIdAndName.Remove(shopSortId);
                            }
                            else
                            {
                                // Existing sorts that are not in the new set are prepended to the
                                // id and name strings, so they stay on the item.
                                NewsshopSortIds = shopSortId + "," + NewsshopSortIds;
                                NewsshopSortName = ent.GetString("shopSort") + "," + NewsshopSortName;
                            }
                        }

                        foreach (KeyValuePair<int, string> valuePair in dicShopSortIdAndName)
                        {
                            Entity entShopSort = new Entity("sp_shopSort", dbHelper);
                            entShopSort["itemId"] = entItem.GetInt("id");
                            entShopSort["shopId"] = shopId;
                            entShopSort["shopSortId"] = valuePair.Key;
                            entShopSort["shopSort"] = valuePair.Value;
                            entShopSort["modifyTime"] = DateTime.Now;
                            entShopSort.Insert();
                        }

                        // Example: old sort 3 "A" plus new "5" and "B" gives ids ",3,5," and names
                        // "A,B", with only sort 5 inserted as a new row.
                        entItem["shopSortIds"] = "," + NewsshopSortIds.Trim(',', ' ') + ",";
                        entItem["shopSortNames"] = NewsshopSortName.Trim(',', ' ');
                        entItem["modifyDate"] = DateTime.Now;

                        entItem.UpdateByKey();
                    }
                    else
                    {
                        // An empty id list on add clears both columns and deletes every
                        // sp_shopSort row of the item.
                        entItem["shopSortIds"] = null;
                        entItem["shopSortNames"] = null;
                        entItem["modifyDate"] = DateTime.Now;
                        entItem.UpdateByKey();

                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_shopSort where itemId={0}", prdId);
                    }
 
                    // Both branches record a Sort operation in the same transaction, so the item's
                    // sort change is queued along with the data change.
                    SaveItemOperation(dbHelper, entItem, ListOperationEnum.Sort);
                }
                else
                {
                    // Replace mode: all old rows go first, then the given ids and names are
                    // written and each dictionary entry is inserted.
                    DbUtil.GetObjectBySql(dbHelper, "delete from sp_shopSort where itemId={0}", prdId);

                    if (!string.IsNullOrEmpty(shopSortIds))
                    {
                        // Ids are stored wrapped in commas so the LIKE '%,id,%' filter in
                        // GetPrdInfo can match whole ids.
                        entItem["shopSortIds"] = "," + shopSortIds.Trim(',', ' ') + ","; 
                        entItem["shopSortNames"] = shopSortName.Trim(',', ' ');
                        entItem["modifyDate"] = DateTime.Now;
                        entItem.UpdateByKey();

                        foreach (KeyValuePair<int, string> valuePair in dicShopSortIdAndName)
                        {
                            Entity entShopSort = new Entity("sp_shopSort", dbHelper);
                            entShopSort["itemId"] = prdId;
                            entShopSort["shopId"] = shopId;
                            entShopSort["shopSortId"] = valuePair.Key;
                            entShopSort["shopSort"] = valuePair.Value;
                            entShopSort["modifyTime"] = DateTime.Now;
                            entShopSort.Insert();
                        }
                    }
                    else
                    {
                        entItem["shopSortIds"] = null;
                        entItem["shopSortNames"] = null;
                        entItem["modifyDate"] = DateTime.Now;
                        entItem.UpdateByKey();
                    }
      
                    SaveItemOperation(dbHelper, entItem, ListOperationEnum.Sort);
                }

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // The log message includes the item's name, and the method returns false after
                // rolling back.
                ExceptionLog.WriteLog(ex, "保存自定义分类失败,商品名称:"+entItem.GetString("name"));
                dbHelper.Rollback();
                return false;    
            }

            return true;
        }

        #endregion 

        #region 打开商品页面

        /// <summary>
        /// 在线商品链接显示
        /// </summary>
        /// <returns></returns>
        public string GetUrl(int sysId,string itemId)
        {
            // Stays null when the item is not found.
            string prdUrl = null;

            Entity ent = new Entity("sp_item").FindByKey(itemId, true);
            if (ent != null)
            {
                string onLineKey = ent.GetString("onlineKey");
                // The platform's prdUrl template is filled by replacing {onlineKey} with the
                // item's onlineKey.
                string url = new Entity("sys_sysInfo").FindByKey(sysId, true).GetString("prdUrl");
                prdUrl = url.Replace("{onlineKey}", onLineKey);
            }

            return prdUrl;
        }
        #endregion

        #region 商品复制

        private ImageOperator imageOperator = new ImageOperator();
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public Entity GetPro(int itemid)
        {
            // Same row as GetItem, but found through a where condition instead of by key.
            Entity ent = new Entity("sp_item").GetFirstByWhere("id={0}", new object[] { itemid }, true);
            return ent;
        }

        /// <summary>
        /// 获取商品描述
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public Entity GetProContent(int itemid)
        {
            Entity ent = new Entity("sp_itemContent").GetFirstByWhere("itemid={0}", new object[] { itemid }, true);
            return ent;
        }

        /// <summary>
        /// 获取商品操作信息
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProlistOperation(int itemid)
        {
            // Returns all list operation rows of the item, pending or not.
            IList<Entity> lstEnt = new Entity("sp_listOperation").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取商品属性
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProProperty(int itemid,int sysid)
        {
            IList<Entity> lstEnt = new Entity("sp_property").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取商品销售属性
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProSellProperty(int itemid, int sysid)
        {
            IList<Entity> lstEnt = new Entity("sp_SellProperty").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取商品分类列表
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProShopSort(int itemid)
        {
            IList<Entity> lstEnt = new Entity("sp_ShopSort").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取平台商品分类列表
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProSysSort(int itemid, int sysid)
        {
            IList<Entity> lstEnt = new Entity("sp_SysSort").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取自定义属性
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProCustomProperty(int itemid, int sysid)
        {
            IList<Entity> lstEnt = new Entity("sp_CustomProperty").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 获取自定义属性值
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public IList<Entity> GetProCustomPropertyValue(int itemid, int sysid)
        {
            IList<Entity> lstEnt = new Entity("sp_CustomPropertyValue").FindByWhere("itemid={0}", new object[] { itemid }, true);
            return lstEnt;
        }

        /// <summary>
        /// 保存商品描述
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="itemContent"></param>
        /// <returns></returns>
        public bool SaveItemContent(int itemId, string itemContent)
        {
            // Only an existing content row is updated. A missing row or a failing update returns
            // false, and no new row is created.
            bool isOk = true;
            Entity entItemContent = new Entity("sp_itemContent")
                .GetFirstByWhere("itemId={0}", new object[] { itemId }, true);
            if (entItemContent != null)
            {
                try
                {
                    entItemContent["content"] = itemContent;
                    entItemContent.UpdateByKey();
                }
                catch
                {
                    isOk = false;
                }
            }
            else
            {
                isOk = false;
            }
            return isOk;
        }
    
        /// <summary>
        /// 获取商品的所有子ID
        /// </summary>
        /// <param name="parentid"></param>
        /// <returns></returns>
        public IList<int> GetChildItemID(int parentid)
        {
            // Returns the ids of the non-deleted items whose parentid is the given item.
            return   new Entity("sp_item").FindIdsByWhere("del=0 and parentid="+parentid);
        }

        /// <summary>
        /// 获取食品安全信息
        /// </summary>
        /// <param name="isTmp"></param>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public Entity GetFoodSecurity(bool isTmp, int itemid)
        {
            // isTmp switches the lookup from sp_foodSecurity to mb_foodSecurity. Both are read by
            // itemid.
            string tableName = "sp_foodSecurity";
            if (isTmp)
                tableName = "mb_foodSecurity";
            return new Entity(tableName).GetFirstByWhere("itemid={0}", new object[] { itemid }, true);
        }
        #endregion

        #region 将同步的数据删除
        /// <summary>
        /// 根据父类ID获取子ItemID
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="listOperationEnum"></param>
        /// <returns></returns>
        public IList<Entity> GetQQItemIdsList(int parentId, ListOperationEnum listOperationEnum)
        {
            // NoListing selects the child qq_item rows with state 0. Every other operation selects
            // those with state 1. Only the id column is loaded.
            if (listOperationEnum == ListOperationEnum.NoListing)
            {
                return new Entity("qq_item").FindByWhere("parentid={0} and del =0 and state =0", new object[] { parentId }, new string[] { "id" }, true);
            }
            else
            {
                return new Entity("qq_item").FindByWhere("parentid={0} and del =0 and state =1", new object[] { parentId }, new string[] { "id" }, true);
            }
        }
        #endregion

        #region 同步删除所有数据
        /// <summary>
        /// 根据父类ID获取子ItemID
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IList<Entity> GetQQItemIdsList(int parentId)
        {
            // Returns the ids of all non-deleted child qq_item rows, whatever their state.
            return new Entity("qq_item").FindByWhere("parentid={0} and del =0", new object[] { parentId }, new string[] { "id" }, true);
        }
        #endregion
    }
}
