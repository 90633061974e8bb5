/*
 * Loads the rows a batch-edit screen needs for a set of product ids, and saves the edits made on
 * that screen back to sp_item and its related tables. GetBatchEditInfo turns the id list into
 * comma-joined chunks of at most 100 ids. It then runs one query per chunk, chosen by the edit
 * type and by whether the system is SysInfoEnum.Amazon, and keeps the rows in the caller's id
 * order. Save takes one row shaped by that query, writes it inside a transaction according to the
 * same edit type, records an item operation and returns the row with fresh operateTypes.
 * EditProductProperty replaces an item's property values through a db helper the caller supplies,
 * and the food-security, operation-code and after-sale helpers support these paths.
 */
using System;
using System.Collections.Generic;
using NetShop.OperateUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 批量编辑的上层接口
    /// </summary>
    public class BatchEditService : ProductBase
    {

        /// <summary>
        /// 查询批量编辑界面所需的数据
        /// </summary>
        /// <param name="lstPrdIds">需要批量编辑的商品ID数组</param>
        /// <param name="batchEditType">批量编辑类型</param>
        /// <returns>批量编辑所需的商品数据</returns>
        public IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, int sysId, BatchEditTypeEnum batchEditType)
        {
            // Rows from every chunk query are appended here in chunk order, so the final list
            // follows the caller's id order for the items that were found.
            IList<EntityCustom> ret = new List<EntityCustom>();
            //用于给商品编号赋值
            IList<string> strPrdIds = new List<string>();
            //保存需要编辑描述的商品ID
            List<int> contentPrdIds = new List<int>();
            // The food-security filter runs before the empty check. If no id belongs to a
            // configured food category, the method returns an empty list without querying sp_item.
            if (batchEditType == BatchEditTypeEnum.FoodSecurity)
            {
                lstPrdIds = GetFoodSecurityPrdIds(lstPrdIds);
            }
            
            //判断要修改的商品是否为空
            if (lstPrdIds.Count <= 0)
            {
                // An empty list, or one emptied by the food-security filter, gives a new empty
                // result and no database work.
                return new List<EntityCustom>();
            }

            //限制IN操作数量
            if (lstPrdIds.Count > 100)
            {
                // Above 100 ids the list is cut into chunks of limitCount ids, each of which
                // becomes its own IN list and its own query below.
                int limitCount = 100;
                int totalPrd = lstPrdIds.Count;
                // Ceiling division for the number of chunks. For example, 250 ids give 250 % 100 =
                // 50, so 250 / 100 + 1 = 3 chunks, while 200 ids give exactly 2.
                int strBeginIndex = totalPrd % limitCount == 0 ? totalPrd / limitCount : totalPrd / limitCount + 1;
                // k counts chunks from 1, so chunk k covers list positions (k - 1) * 100 up to,
                // but not including, batchEnd.
                for (int k = 1; k <= strBeginIndex; k++)
                {
                    string strTemp = null;
                    int batchEnd = 0;
                    // Every chunk but the last is full. With 250 ids, chunk 3 fails 250 > 300, so
                    // batchEnd is 250 and the loop covers positions 200 to 249.
                    if (totalPrd > k * limitCount)
                    {
                        batchEnd = k * limitCount;
                    }
                    else
                    {
                        batchEnd = totalPrd;
                    }
                    for (int or = (k - 1) * limitCount; or < batchEnd; or++)
                    {
                        strTemp += "," + lstPrdIds[or];
                        // On the first pass strTemp is null, and null + "," + id gives ",5". The
                        // trim drops that leading comma. Later passes start with a digit, so
                        // nothing more is trimmed, and ids 5, 3, 9 end as "5,3,9" with no outer
                        // commas.
                        strTemp = strTemp.TrimStart(',');//遍历获得以','隔开的字符串
                    }
                    // Each finished chunk goes into strPrdIds. The chunk order matches the order
                    // of ids in lstPrdIds.
                    strPrdIds.Add(strTemp);
                }
            }
            else
            {                
                // Lists of 1 to 100 ids, including exactly 100, become a single chunk built the
                // same way.
                string str = null;
                for (int m = 0; m < lstPrdIds.Count; m++)
                {
                    //通过id解析用于传参的商品编号
                    str += "," + lstPrdIds[m];
                    str = str.TrimStart(',');//遍历获得以','隔开的字符串
                }
                strPrdIds.Add(str);
            }

            //存储需要编辑描述的商品id号
            if (batchEditType == BatchEditTypeEnum.Description)
            {
                // Description edits get a copy of the full (possibly filtered) id list. The
                // Description case uses it to make sure every item has an sp_itemContent row
                // before the query runs.
                for (int n = 0; n < lstPrdIds.Count; n++)
                {
                    contentPrdIds.Add(lstPrdIds[n]);
                }
            }

            // This first switch runs for every system, including SysInfoEnum.Amazon. Types it does
            // not list add nothing to ret here.
            switch (batchEditType)
            {
                case BatchEditTypeEnum.State:
                    #region 状态批量修改数据查询

                    // Every case walks the chunks the same way and skips a null or empty chunk, so
                    // no query is sent with an empty IN list.
                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // The chunk is spliced into the IN list, and the ORDER BY keeps rows
                            // in the given id order. T-SQL STR pads the number, LTRIM/RTRIM strip
                            // the padding, and CHARINDEX finds ',id,' inside ',chunk,'. For the
                            // chunk "5,3,9" the search string is ",5,3,9,", where ",5," sits at 1,
                            // ",3," at 3 and ",9," at 5, so rows come back as 5, 3, 9. The same
                            // pattern recurs in the queries below.
                            string strSql = "select name,state,id,integrity from sp_item where del=0 and sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> ieCus = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in ieCus)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.Price:
                    #region 价格批量修改数据查询

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // The left join yields one row per sp_sellProperty entry of an item,
                            // or a single row with null itemId, proId and sellprice when it has
                            // none. Save relies on that itemId to decide whether to also write the
                            // sell-property price.
                            string strSql = "select a.name,a.price,a.id,b.itemId as itemId,b.id as proId ,b.price AS sellprice from sp_item a left join sp_sellProperty b on a.id=b.itemId where del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> itemPrice = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in itemPrice)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.Nums:
                    #region 库存批量修改数据查询

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // Same shape as the price query, with nums and sellNums in place of
                            // price. A non-empty itemId tells Save there is a sell-property row,
                            // identified by proId, to update.
                            string strSql = "select a.name,a.nums,a.id,b.itemId as itemId,b.id AS proId, b.nums AS sellNums from sp_item a left join sp_sellProperty b on a.id=b.itemId where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> itemNums = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in itemNums)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.BaseAttribute:
                    #region 新旧程度批量修改数据查询

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            EntityCustom enCus = new EntityCustom();
                            // The inner join to sys_sysEnumItem on enum type 'xjcd' drops any item
                            // whose newOrOld value has no enum row for its sysid. This query also
                            // has no del filter.
                            string strSql = "select s.id,s.state,s.name,s.newOrOld,s.integrity,e.enumItemName from sp_item s,sys_sysEnumItem e where s.newOrOld=e.value and s.sysid=e.sysid and e.enumTypeCode = 'xjcd' and s.sysid={0} and s.id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(s.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in ieCus)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.Description:
                    #region 描述批量修改数据查询

                    // 没有描述记录的商品先补一条空描述
                    if (contentPrdIds.Count > 0)
                    {
                        // Items without a description row get an empty sp_itemContent row first.
                        // This way the left join below returns a content id for every item, which
                        // Save's Description branch then updates by key.
                        foreach (int contentPrdId in contentPrdIds)
                        {
                            // A fresh db helper is taken for each item. The lookup and the insert
                            // are separate statements with no transaction around them.
                            IDbHelper contentDbHelper = DbHelperFactory.GetDbHelper();
                            // The lookup uses only itemId. It does not filter by sysId or del, so
                            // deleted items or items from another system in the list also get a
                            // row.
                            Entity enContent = new Entity("sp_itemContent", contentDbHelper).GetFirstByWhere("itemId=" + contentPrdId);
                            if (enContent == null)
                            {
                                Entity enNewContent = new Entity("sp_itemContent", contentDbHelper);
                                enNewContent["itemId"] = contentPrdId;
                                enNewContent["modifyDate"] = DateTime.Now;
                                enNewContent["content"] = "";
                                enNewContent.Insert();
                            }
                        }
                    }

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // In this result, id is the sp_itemContent key and itemId is the
                            // product id. That is why Save reads itemId rather than id for
                            // Description edits.
                            string strSql = "select a.name,a.state,a.id as itemId,a.integrity,a.parentid,b.id,b.content,a.shopId from sp_item a left join sp_itemContent b on a.id=b.itemId where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> itemContents = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in itemContents)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.Sort:
                    #region 系统分类批量修改数据查询

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // Here id is the product id and sortid is the sp_sysSort key. Save's
                            // Sort branch maps this row onto sp_sysSort and uses id as the item id
                            // when it has to insert.
                            string strSql = "select a.name,a.state,a.id,a.sysId,a.integrity,a.parentid,b.id as sortid,b.sysSortId,b.sysSortName,b.itemId from sp_item a left join sp_sysSort b on a.id=b.itemId where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> ieCus = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in ieCus)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
                case BatchEditTypeEnum.CustomSort:
                    #region 分类属性批量修改数据查询

                    foreach (string strStrPrdIds in strPrdIds)
                    {
                        if (!string.IsNullOrEmpty(strStrPrdIds))
                        {
                            // Same join as the Sort query, but it returns sysSortPath instead of
                            // the sp_sysSort key and parentid.
                            string strSql = "select a.name,a.state,a.id,a.integrity,b.itemId ,b.sysSortId,b.sysSortName,b.sysSortPath from sp_item a left join sp_sysSort b on a.id=b.itemId where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                            IList<EntityCustom> ieCus = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                            foreach (EntityCustom en in ieCus)
                            {
                                ret.Add(en);
                            }
                        }
                    }
                    break;
                #endregion
            }

            // For SysInfoEnum.Amazon, this second switch adds the platform-only types and then
            // returns. The general switch further down is never reached for that system.
            if (sysId == (int)SysInfoEnum.Amazon)//Amazon平台，批量编辑时，必须通过子类型的变动来确认是否是平台原来没有的项
            {
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.Manufacturer:
                        #region 可制造商品信息批量修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                // Each query here left-joins amazon_sp_item to pull the one
                                // platform column being edited. Items with no amazon_sp_item row
                                // still appear, with that column null.
                                string strSql = "select s.name,s.id as id,s.integrity, s.state,am.manufacturer from sp_item s left join amazon_sp_item am on id=am.itemid where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(s.id)))+','",
                                                                               "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.SalePriceAndDate:
                        #region 标准价格/价格有效期批量修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                // Only the sale price comes from amazon_sp_item here. The date
                                // columns are queried separately under SalePriceDate.
                                string strSql = "select s.name,s.id as id, s.state,am.saleprice from sp_item s left join amazon_sp_item am on id=am.itemid "
                                                + " where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.CountryOfOrigin:
                        #region 原产国批量修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                string strSql = "select s.name,s.id as id,s.integrity, s.state,am.countryoforigin from sp_item s left join amazon_sp_item am on id=am.itemid "
                                                + " where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.Fulfillment:
                        #region 配送方式批量修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                string strSql = "select s.name,s.id as id,s.integrity,s.state,am.fulfillment from sp_item s left join amazon_sp_item am on id=am.itemid "
                                                + " where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.VariationData:
                        #region VariationData修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                // Returns both browse-node name/value pairs per item from
                                // amazon_sp_item.
                                string strSql = "select s.name,s.id as id,s.state,s.integrity, am.browsenodename1,am.browsenodename2,am.browsenodevalue1,am.browsenodevalue2"
                                                + " from sp_item s left join amazon_sp_item am on id=am.itemid "
                                                + " where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.SalePriceDate:
                        #region 有效日期批量修改数据查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                string strSql = "select s.name,s.id as id,s.price,s.state,s.integrity, am.saleprice,am.salepricebegindate,am.salepriceenddate"
                                                + " from sp_item s left join amazon_sp_item am on id=am.itemid where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                    case BatchEditTypeEnum.AmazonCode:
                        #region 商家编码查询
                        foreach (string strStrPrdIds in strPrdIds)
                        {
                            if (!string.IsNullOrEmpty(strStrPrdIds))
                            {
                                // The code column sits on sp_item itself, so no join is needed.
                                // Save writes this type straight back to sp_item.
                                string strSql = "select s.name,s.id as id,s.state,s.integrity, s.code from sp_item s where s.del=0 and s.sysId={0} and id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                                IList<EntityCustom> amazonItems =
                                    new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds,
                                                                               "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                                foreach (EntityCustom en in amazonItems)
                                {
                                    ret.Add(en);
                                }
                            }
                        }
                        break;
                        #endregion
                }
                // Rows collected by the first switch plus this one are the whole result for
                // SysInfoEnum.Amazon.
                return ret;
            }
            // Reached only for systems other than SysInfoEnum.Amazon. Types already handled by the
            // first switch and not listed here keep whatever rows that switch added.
            switch (batchEditType)
            {
                case BatchEditTypeEnum.ParentSort:
                case BatchEditTypeEnum.Brand:
                case BatchEditTypeEnum.ItemType:
                case BatchEditTypeEnum.SortProperty:
                case BatchEditTypeEnum.Title:
                case BatchEditTypeEnum.Picture:
                case BatchEditTypeEnum.Barcode:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        // Only the id column is loaded, with no sysId, del or ORDER BY condition,
                        // so row order within a chunk is whatever the database returns.
                        IList<EntityCustom> ieCus = new EntityCustom().FindBySql(string.Format("select id from sp_item where id in({0})", strStrPrdIds));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.Code:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        // Same left-join shape as Price and Nums. sellCode carries each
                        // sell-property row's code, and proId is its key for Save's Code branch.
                        string strSql = "select a.name,a.code,a.id,b.itemId as itemId,b.id AS proId, b.code AS sellCode from sp_item a left join sp_sellProperty b on a.id=b.itemId where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> itemPrice = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in itemPrice)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.ShopSort:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        // shopSortIds and shopSortNames are comma-joined strings on sp_item. Save
                        // splits them and pairs them index by index when it rebuilds sp_shopSort.
                        string strSql = "select a.id,a.shopid,a.name,a.shopSortNames,a.shopSortIds from sp_item a where a.del=0 and a.sysId={0} and a.id in({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> itemPrice = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in itemPrice)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.Time:
                #region 上架时间
                //上架时间
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        // A left join with enum type 'sjsj' keeps items whose onSell value has no
                        // enum row. enumItemName is null for them.
                        string strSql = "select s.id,s.name,s.onSellDate,s.onSellHour,s.onSellMin,s.state,e.enumItemName from sp_item s"
                                        + " left join sys_sysEnumItem e on s.sysid=e.sysid and e.enumTypeCode = 'sjsj' and s.onSell=e.value"
                                        + " where s.sysid={0} and s.id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(s.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.Expire:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        // This and the single-column cases below differ only in the column read
                        // from sp_item for the given sysid.
                        string strSql = "select id,name,validDate from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.Area:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        // The sysId condition sits in the join, so it limits which address rows
                        // match but not which items are returned. d.parentId <> 0 restricts
                        // matches to address rows that have a parent.
                        string strSql = "select s.id,s.name, d.address as cityName,d.parent as province from sp_item s left join sys_sysAddress d on s.city = d.addrCode and s.sysid =  d.sysid and d.parentId <> 0 and d.sysId={0} where s.id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(s.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.SellType:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        // An inner join with enum type 'cslx', so items whose sellType has no
                        // matching enum row are left out.
                        string strSql = "select s.id,s.name,s.state,e.enumItemName from sp_item s,sys_sysEnumItem e where s.sellType=e.value and s.sysid=e.sysid and e.enumTypeCode = 'cslx' and s.sysid={0} and s.id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(s.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.ShipFast:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,shipFast from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.ShipEMS:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,shipEMS from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.ShipSlow:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,shipSlow from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.PriceRise:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,priceRise from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.PropertyValue:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        // Loads shipping name, weight and size alongside shopId for the
                        // property-value edit.
                        string strSql = "select id,name,shopId,shipWayName,weight,size from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.MatchCount:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,auctionPoint from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.SubStock:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,subStock from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                case BatchEditTypeEnum.AfterSale:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {
                        EntityCustom enCus = new EntityCustom();
                        string strSql = "select id,name,afterSaleId from sp_item where sysid={0} and id in ({1}) ORDER BY CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = enCus.FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion
                // 食品安全信息
                case BatchEditTypeEnum.FoodSecurity:
                #region
                foreach (string strStrPrdIds in strPrdIds)
                {
                    if (!string.IsNullOrEmpty(strStrPrdIds))
                    {                    

                        // A left join to sp_foodSecurity, so items without a food-security row
                        // come back with null itemId and null detail columns. Save inserts the row
                        // in that case.
                        string strSql = @"select a.id , a.name, a.sysId, a.shopId, b.itemId, b.prdLicenseNo, b.designCode,b.factory, b.factorySite, b.contact, b.mix, b.planStorage, b.period, b.foodAdditive, 
                                                                                                         b.supplier, b.productDateStart, b.productDateEnd, b.stockDateStart,b.stockDateEnd from sp_item a left join sp_foodSecurity b on a.id = b.itemId 
                                                                                                         where a.sysid={0} and a.id in({1}) order by CHARINDEX({2} ,'{3}')";
                        IList<EntityCustom> ieCus = new EntityCustom().FindBySql(string.Format(strSql, sysId, strStrPrdIds, "','+LTRIM(RTRIM(STR(a.id)))+','", "," + strStrPrdIds + ","));
                        foreach (EntityCustom en in ieCus)
                        {
                            ret.Add(en);
                        }
                    }
                }
                break;
                #endregion

            }
            // Edit types that neither switch lists return an empty list.
            return ret;
        }
  
        /// <summary>
        /// 批量修改食品安全信息时，获取需要修改的商品id
        /// </summary>
        private List<int> GetFoodSecurityPrdIds(List<int> lstPrdIds)
        {
            // Kept ids stay in input order, and each appears at most once per occurrence in the
            // input.
            List<int> newPrdIds = new List<int>();
            for (int i = 0; i < lstPrdIds.Count;i++ )
            {
                // Items without an sp_sysSort row are skipped and never reach the result.
                Entity enSySort = new Entity("sp_sysSort").GetFirstByWhere("itemId={0}", lstPrdIds[i]);
                if (enSySort == null)
                {
                    continue;
                }
                string sortName = string.Empty;//类别名
                // GetSortInfoBySortId comes from the base class. Its result supplies parentId,
                // path and name, and may be null, in which case sortName stays empty and the item
                // is dropped.
                int sysSortId = enSySort.GetInt("sysSortId");//系统分类id号
                Entity enSort = GetSortInfoBySortId(sysSortId);//根据分类获取分类信息
                if (enSort != null)
                {
                    // A sort with a parent uses its path. A top-level sort uses its own name.
                    if (enSort.GetInt("parentId") > 0)
                    {
                        string SortParent = enSort.GetString("path");                     
                        // Only the first segment of the path is kept. For example, a path
                        // "Food>>Snacks>>Nuts" gives "Food". If ">>" is absent, or sits at index
                        // 0, the whole path is used.
                        if (SortParent.IndexOf(">>") > 0)
                        {
                            sortName = SortParent.Substring(0, SortParent.IndexOf(">>"));
                        }
                        else
                        {
                            sortName = SortParent;
                        }
                    }
                    else
                    {
                        sortName = enSort.GetString("name");
                    }
                } 
            
                // The setting is read again for every item. An empty setting, like an empty
                // sortName, drops the item.
                string foodSecuritySort = GetFoodSecuritySort();
                if (!(string.IsNullOrEmpty(sortName) || string.IsNullOrEmpty(foodSecuritySort)))
                {
                    // The setting is a comma list, and empty entries from doubled commas are
                    // discarded.
                    string[] foodSecuritySortArray = foodSecuritySort.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                    foreach (string sortstr in foodSecuritySortArray)
                    {
                        // The match is a substring test, not equality. With the entry
                        // "Food,Drinks" split into "Food" and "Drinks", a sortName of "Food"
                        // matches, and so would "Foo".
                        if (sortstr.Contains(sortName))
                        {
                            newPrdIds.Add(lstPrdIds[i]);
                            break;
                        }
                    }                
                }
            }
            return newPrdIds;

        }
        /// <summary>
        /// 获取食品安全相关的类别
        /// </summary>
        private string GetFoodSecuritySort()
        {
            string strFoodSecuritySort = string.Empty;
            // Reads the FoodSecuritySort value from the AppConfig section through
            // SysConfig.GetSysConfig.
            strFoodSecuritySort =  SysConfig.GetSysConfig("AppConfig", "Taobao", "FoodSecuritySort");
            return strFoodSecuritySort;
        }


        /// <summary>
        /// 商品非规格属性值更新(添加)
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="listProValues"></param>
        /// <returns></returns>
        public EntityCustom EditProductProperty(IDbHelper dbHelper, int productId, int shopId, IList<EditSortPropertyDTO> listProValues)
        {
            // A null or empty list returns null and writes nothing.
            if (listProValues == null || listProValues.Count <= 0) 
            {
                return null;
            }
            // Builds a comma list of the property ids. The first pass appends to null and yields
            // the bare id, so ids 7 and 9 give "7,9".
            string propertyIds = null;
            for (int i = 0; i < listProValues.Count; i++)
            {
                if (propertyIds == null)
                {
                    propertyIds += listProValues[i].PropertyId;
                }
                else
                {
                    propertyIds += "," + listProValues[i].PropertyId;
                }
            }

            //先把原有属性删除，再做添加
            string strSql = string.Format("delete from sp_property where itemId={0} and propertyId in({1})", productId, propertyIds);
            // Existing values of exactly these properties are removed first. Other properties of
            // the item are left in place. This method neither begins nor commits a transaction;
            // all writes go through the passed dbHelper.
            dbHelper.ExecuteNonQuery(strSql);

            Entity en = null;
            IList<string> listPropertyValue = null;
            // One sp_property row is inserted per value of each property, so a property with no
            // values ends up deleted and not re-added.
            for (int j = 0; j < listProValues.Count; j++)
            {
                listPropertyValue = listProValues[j].PropertyValues;
                for (int k = 0; k < listPropertyValue.Count; k++)
                {
                    en = new Entity("sp_property", dbHelper);

                    en["itemId"] = productId;
                    en["propertyId"] = listProValues[j].PropertyId;
                    en["sysId"] = listProValues[j].SysId;
                    en["shopid"] = shopId;
                    // The property's keys are looked up again for every value row, using the same
                    // dbHelper.
                    string strKeys = DbUtil.GetStringBySql(dbHelper, "select keys from sys_sysProperty where id={0}", listProValues[j].PropertyId);
                    en["propertyKeys"] = strKeys;
                    // A display name is taken from PropertyNames at the same index when one
                    // exists. Otherwise the value doubles as the name. For example, values
                    // ["a","b"] with names ["A"] give rows (A, a) and (b, b).
                    if (listProValues[j].PropertyNames.Count > k)
                    {
                        en["name"] = listProValues[j].PropertyNames[k];
                    }
                    else
                    {
                        en["name"] = listPropertyValue[k];
                    }
                    en["value"] = listPropertyValue[k];
                    en["modifyTime"] = DateTime.Now;
                    en.Insert();
                }
            }
            // enItem is a new sp_item entity built here, not loaded from the database. Only
            // modifyDate is set on it.
            Entity enItem = new Entity("sp_item", dbHelper);
            enItem["modifyDate"] = DateTime.Now;
            // en is the last row inserted, so the platform check uses the SysId of the last
            // property with values. If nothing was inserted, en is null and the else branch runs.
            if (en != null && en.GetInt("sysid") == (int)SysInfoEnum.Amazon)//Amazon平台
            {
                string op = string.Empty;
                // The operation code is fixed to the CustomSort mapping of SaveOperation.
                op = SaveOperation(en.GetInt("sysid"), BatchEditTypeEnum.CustomSort);
                if (enItem.GetInt("state") != 2)
                {//不是在架状态，保存（商品操作项：需确认）
                    SaveAmazonItemOperation(dbHelper, en.GetInt("itemId"), ListOperationEnum.BatchEditProduct, op);
                }
            }
            else
            {
                SaveItemOperation(dbHelper, productId, ListOperationEnum.BatchEditProduct);
            }
            // This call runs on every path through the method that gets this far, after whichever
            // branch above ran.
            SaveItemOperation(dbHelper, productId, ListOperationEnum.BatchEditProduct);

            EntityCustom enCus = new EntityCustom();
            // operateTypes is read back for the current login user's row, and the caller gets it
            // together with the id and a new modifyDate.
            string opT = DbUtil.GetStringBySql("select operateTypes from sp_item where id={0} and sszgusername={1} and del=0", productId, NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName);
            enCus["operateTypes"] = opT;

            enCus["id"] = productId;
            enCus["modifyDate"] = DateTime.Now;
            return enCus;
        }

        /// <summary>
        /// 对批量编辑产品属性页面的修改进行保存
        /// </summary>
        /// <param name="entCus">需要修改的对象</param>
        /// <param name="batchEditType">批量编辑类型</param>
        /// <returns>如果成功，返回带最新修改时间和操作项的对象</returns>
        public EntityCustom Save(EntityCustom entCus, BatchEditTypeEnum batchEditType, bool isSaveSell)
        {
            // All writes in this method go through this helper, so they share the transaction
            // begun below.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // Description rows carry the content key in id and the product id in itemId, as
            // GetBatchEditInfo aliases them. Every other type carries the product id in id.
            int id = batchEditType == BatchEditTypeEnum.Description ? entCus.GetInt("itemId") : entCus.GetInt("id");
            // Negative ids return null. Zero goes on to the lookup.
            if (id < 0)
            {
                return null;
            }
            // An item that is not found in sp_item returns null before any transaction starts.
            Entity enItem = new Entity("sp_item").FindByKey(id);
            if (enItem == null)
            {
                return null;
            }
            // The platform is taken from the stored item, not from the incoming row, and it
            // chooses the platform-specific switch and the operation logging.
            int sysId = enItem.GetInt("sysid");

            try
            {
                // 开启事务
                dbHelper.BeginTransaction();

                // modifyDate is stamped on the incoming row, so every entity mapped from it below
                // carries it too, and the caller gets it back.
                entCus["modifyDate"] = DateTime.Now;

                // Maps the incoming row's fields onto sp_item. Most branches below simply update
                // this entity by key.
                Entity en = entCus.ToEntity(dbHelper, "sp_item");
                #region 通用批量编辑
                // These cases run for every system before the platform-specific switch.
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.State:
                    case BatchEditTypeEnum.BaseAttribute:
                        {
                            en.UpdateByKey();
                            break;
                        }
                    case BatchEditTypeEnum.Price:
                        {
                            en.UpdateByKey();

                            // A non-empty itemId means the price row came from a matching
                            // sp_sellProperty entry. Its proId key locates the sell row, which
                            // gets the edited sellprice.
                            if (isSaveSell && !string.IsNullOrEmpty(entCus.GetString("itemId")))
                            {
                                Entity enCus = new Entity("sp_sellProperty", dbHelper).FindByKey(entCus.GetString("proId"));
                                enCus["price"] = entCus.GetString("sellprice");
                                enCus.UpdateByKey();
                            }
                            break;
                        }
                    case BatchEditTypeEnum.Nums:
                        {
                            en.UpdateByKey();

                            // Same rule as Price. Only a row with a sell-property itemId also
                            // updates sp_sellProperty.nums.
                            if (isSaveSell && !string.IsNullOrEmpty(entCus.GetString("itemId")))
                            {
                                Entity enCus = new Entity("sp_sellProperty", dbHelper).FindByKey(entCus.GetString("proId"));
                                enCus["nums"] = entCus.GetString("sellnums");
                                enCus.UpdateByKey();
                            }
                            break;
                        }
                    case BatchEditTypeEnum.Sort:
                        {
                            #region 系统分类
                            // 如果批量修改类别，则同时修改分类，并删除分类属性、销售属性
                            en = new Entity("sp_item", dbHelper).FindByKey(id);
                            // In the Sort branch en is reloaded from the database, so only
                            // modifyDate is changed on sp_item and not the other incoming fields.
                            en["modifyDate"] = DateTime.Now;

                            // The incoming Sort row is mapped onto sp_sysSort. Its id field holds
                            // the product id and its sortid field the sp_sysSort key.
                            Entity enSysSort = entCus.ToEntity(dbHelper, "sp_sysSort");
                            enSysSort["shopId"] = en["shopId"];
                            enSysSort["modifyTime"] = DateTime.Now;

                            // A result of 0 is taken to mean the item has no sp_sysSort row yet.
                            int sortId = new Entity("sp_sysSort", dbHelper).FindFirstIdByWhere("itemId=" + id);
                            if (sortId == 0)
                            {
                                // For a new row the product id is moved from id into itemId, and
                                // id is cleared so the insert gets a new key.
                                enSysSort["itemId"] = enSysSort["id"];
                                enSysSort["id"] = string.Empty;
                                enSysSort.Insert();
                            }
                            else
                            {
                                Entity enOldSysSort = new Entity("sp_sysSort", dbHelper).FindByKey(sortId);
                                // Only a change of syssortid clears the item's custom property
                                // values, custom properties, sell properties and category
                                // properties. Saving the same sort keeps them.
                                if (enOldSysSort.GetInt("syssortid") != enSysSort.GetInt("syssortid"))  // 如果修改类别，则删除对应的类目属性和销售属性
                                {
                                    // 删除自定义属性值
                                    string strSql = "delete from sp_customPropertyValue where itemId=" + id;
                                    dbHelper.ExecuteNonQuery(strSql);

                                    // 删除自定义属性
                                    strSql = "delete from sp_customProperty where itemId=" + id;
                                    dbHelper.ExecuteNonQuery(strSql);
                                    // 删除销售属性值
                                    strSql = "delete from sp_sellProperty where itemId=" + id;
                                    dbHelper.ExecuteNonQuery(strSql);
                                    // 删除类目属性值
                                    strSql = "delete from sp_property where itemId=" + id;
                                    dbHelper.ExecuteNonQuery(strSql);
                                }
                                // The existing sp_sysSort row is updated under the key found
                                // above, whether or not the sort changed.
                                enSysSort.UpdateByKey(sortId);
                            }
                            en.UpdateByKey();
                            break;
                            #endregion
                        }
                }
                #endregion

                // From here the branch depends on the stored item's platform. Types not listed in
                // either branch write nothing more.
                if (sysId == (int)SysInfoEnum.Amazon)
                {
                    #region  Amazon专用批量编辑
                    switch (batchEditType)
                    {
                        case BatchEditTypeEnum.AmazonCode:
                        {
                            en.UpdateByKey();
                            break;
                        }
                        case BatchEditTypeEnum.SalePriceAndDate:
                        case BatchEditTypeEnum.Fulfillment:
                        case BatchEditTypeEnum.Manufacturer:
                        case BatchEditTypeEnum.CountryOfOrigin:
                        case BatchEditTypeEnum.VariationData:
                        case BatchEditTypeEnum.SalePriceDate:
                        {
                            // The row is remapped onto amazon_sp_item with itemid forced to the
                            // product id before the update by key.
                            en = entCus.ToEntity("amazon_sp_item");
                            en["itemid"] = id;
                            en.UpdateByKey();
                            break;
                        }
                        case BatchEditTypeEnum.Description:
                        {
                            // For this platform the text comes from the content field. Other
                            // systems read TmpDescription instead.
                            en = entCus.ToEntity("sp_itemcontent");
                            en["content"] = entCus.GetString("content");
                            en.UpdateByKey();
                            break;
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 其他平台批量编辑
                    // Most types here write only the incoming row's sp_item fields.
                    switch (batchEditType)
                    {
                        case BatchEditTypeEnum.ParentSort:
                        case BatchEditTypeEnum.Category:
                        case BatchEditTypeEnum.Brand:
                        case BatchEditTypeEnum.ItemType:
                        case BatchEditTypeEnum.SortProperty:
                        case BatchEditTypeEnum.Title:
                        case BatchEditTypeEnum.Time:
                        case BatchEditTypeEnum.Expire:
                        case BatchEditTypeEnum.Area:
                        case BatchEditTypeEnum.BaseAttribute:
                        case BatchEditTypeEnum.SellType:
                        case BatchEditTypeEnum.ShipFast:
                        case BatchEditTypeEnum.ShipEMS:
                        case BatchEditTypeEnum.ShipSlow:
                        case BatchEditTypeEnum.PriceRise:
                        case BatchEditTypeEnum.PropertyValue:
                        case BatchEditTypeEnum.Picture:
                        case BatchEditTypeEnum.SubStock:
                        case BatchEditTypeEnum.AfterSale:
                        case BatchEditTypeEnum.Barcode:
                        case BatchEditTypeEnum.MatchCount:
                        {
                            en.UpdateByKey();
                            break;
                        }
                        case BatchEditTypeEnum.Code:
                        {
                            en.UpdateByKey();

                            // The same sell-property rule as Price and Nums, writing sellcode into
                            // sp_sellProperty.code.
                            if (isSaveSell && !string.IsNullOrEmpty(entCus.GetString("itemId")))
                            {
                                Entity enCus = new Entity("sp_sellProperty", dbHelper).FindByKey(entCus.GetString("proId"));
                                enCus["code"] = entCus.GetString("sellcode");
                                enCus.UpdateByKey();
                            }
                            break;
                        }
                        case BatchEditTypeEnum.Description:
                        {
                            en = entCus.ToEntity("sp_itemcontent");
                            // The row's id is the sp_itemContent key from GetBatchEditInfo, which
                            // is why that method makes sure the content row exists.
                            en["content"] = entCus.GetString("TmpDescription");
                            en.UpdateByKey();
                            break;
                        }
                        case BatchEditTypeEnum.ShopSort:
                        #region 店铺宝贝分类
                        en.UpdateByKey();
                        // 删除旧数据
                        string strSql1 = string.Format("delete from sp_shopSort where itemId={0} ", entCus.GetInt("id"));
                        // All shop-category rows of the item are deleted and rebuilt from the
                        // incoming lists.
                        dbHelper.ExecuteNonQuery(strSql1);

                        // Leading and trailing commas are removed from the id list only. For
                        // example, ",12,15," becomes "12,15".
                        string tempStr = entCus.GetString("shopSortIds").TrimStart(',');
                        string removeStr = tempStr.TrimEnd(',');

                        string[] tmpIds = removeStr.Split(',');
                        // The names must line up index by index with the trimmed ids and be at
                        // least as many, or tmpNames[k] throws and the transaction is rolled back.
                        string[] tmpNames = entCus.GetString("shopSortNames").Split(',');
                        for (int k = 0; k < tmpIds.Length; k++)
                        {
                            if (!string.IsNullOrEmpty(tmpIds[k]))
                            {
                                // Each sp_shopSort row is built from the incoming row, with item,
                                // shop, sort id and name set explicitly. Empty ids are skipped.
                                en = entCus.ToEntity(dbHelper, "sp_shopSort");
                                en["modifytime"] = DateTime.Now;
                                en["itemId"] = entCus.GetInt("id");
                                en["shopId"] = entCus.GetInt("shopId");
                                en["shopSortId"] = tmpIds[k];
                                en["shopSort"] = tmpNames[k];

                                en.Insert();
                            }
                        }
                        break;
                        #endregion

                        case BatchEditTypeEnum.FoodSecurity:
                          { 
                                 #region 食品安全数据批量修改保存
                                en.UpdateByKey();
                                // The existing food-security row is found by the itemId column of
                                // the incoming row.
                                Entity foodSecurity = new Entity("sp_foodSecurity", dbHelper).GetFirstByWhere("itemId=" + entCus.GetInt("itemId"));
                                if (foodSecurity != null)
                                {
                                    foodSecurity["prdLicenseNo"] = entCus.GetString("prdLicenseNo");
                                    foodSecurity["designCode"] = entCus.GetString("designCode");
                                    foodSecurity["factory"] = entCus.GetString("factory");
                                    foodSecurity["factorySite"] = entCus.GetString("factorySite");
                                    foodSecurity["contact"] = entCus.GetString("contact");
                                    foodSecurity["mix"] = entCus.GetString("mix");
                                    foodSecurity["planStorage"] = entCus.GetString("planStorage");
                                    foodSecurity["period"] = entCus.GetString("period");
                                    foodSecurity["foodAdditive"] = entCus.GetString("foodAdditive");
                                    foodSecurity["supplier"] = entCus.GetString("supplier");
                                    foodSecurity["productDateStart"] = entCus.GetString("productDateStart"); ;
                                    foodSecurity["productDateEnd"] = entCus.GetString("productDateEnd"); ;
                                    foodSecurity["stockDateStart"] = entCus.GetString("stockDateStart"); ;
                                    foodSecurity["stockDateEnd"] = entCus.GetString("stockDateEnd");
                                    // An existing row takes the dates as strings and is written
                                    // with a where on itemId.
                                    foodSecurity.UpdateByWhere("itemId=" + entCus.GetInt("itemId"));
                                }
                                else
                                {
                                    foodSecurity = new Entity("sp_foodSecurity",dbHelper);
                                    // A new row takes its item id from the sp_item mapping's id,
                                    // and its dates go through GetDate rather than as strings.
                                    foodSecurity["itemId"] = en.GetInt("id");
                                    foodSecurity["prdLicenseNo"] = entCus.GetString("prdLicenseNo");
                                    foodSecurity["designCode"] = entCus.GetString("designCode");
                                    foodSecurity["factory"] = entCus.GetString("factory");
                                    foodSecurity["factorySite"] = entCus.GetString("factorySite");
                                    foodSecurity["contact"] = entCus.GetString("contact");
                                    foodSecurity["mix"] = entCus.GetString("mix");
                                    foodSecurity["planStorage"] = entCus.GetString("planStorage");
                                    foodSecurity["period"] = entCus.GetString("period");
                                    foodSecurity["foodAdditive"] = entCus.GetString("foodAdditive");
                                    foodSecurity["supplier"] = entCus.GetString("supplier");
                                    foodSecurity["productDateStart"] = entCus.GetDate("productDateStart"); ;
                                    foodSecurity["productDateEnd"] = entCus.GetDate("productDateEnd"); ;
                                    foodSecurity["stockDateStart"] = entCus.GetDate("stockDateStart"); ;
                                    foodSecurity["stockDateEnd"] = entCus.GetDate("stockDateEnd");
                                    foodSecurity.Insert(); 
                                }

                                break;
                                #endregion
                        }
                    }
                    #endregion
                }

                // en is whichever entity the branches above assigned last, so for
                // SysInfoEnum.Amazon the state check reads that object.
                if (sysId == (int)SysInfoEnum.Amazon)//Amazon操作项记录
                {
                    string op = string.Empty;
                    op = SaveOperation(sysId, batchEditType);
                    // A state other than 2 records the platform operation with the code from
                    // SaveOperation. State 2 records nothing here.
                    if (en.GetInt("state") != 2)
                    {//不是在架状态，保存（商品操作项）
                        SaveAmazonItemOperation(dbHelper, id, ListOperationEnum.BatchEditProduct, op);
                    }
                }
                else
                {
                    SaveItemOperation(dbHelper, id, ListOperationEnum.BatchEditProduct);
                }

                // The commit covers all writes made through dbHelper above.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Any failure rolls back the transaction, logs the message and rethrows, so the
                // caller never gets a partial result.
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex.Message);
                throw ex;
            }

            // Runs after the commit. It reads the item's operateTypes for the current login user
            // and returns it on the same row the caller passed in.
            string operateTypes = DbUtil.GetStringBySql("select operateTypes from sp_item where id={0} and sszgusername={1} and del=0", id, NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName);
            entCus["operateTypes"] = operateTypes;

            return entCus;
        }

        /// <summary>
        /// Maps an edit type to an operation code string for SysInfoEnum.Amazon only. Every other
        /// system gets "0".
        /// </summary>
        private string SaveOperation(int sysId, BatchEditTypeEnum batchEditType)
        {
            int retult = 0;
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                // Listed content-style edits give "1", price-related edits give "2", Nums gives
                // "3", and any other type falls to "0".
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.State:
                    case BatchEditTypeEnum.BaseAttribute:
                    case BatchEditTypeEnum.Description:
                    case BatchEditTypeEnum.Sort:
                    case BatchEditTypeEnum.CustomSort:
                    case BatchEditTypeEnum.Fulfillment:
                    case BatchEditTypeEnum.Manufacturer:
                    case BatchEditTypeEnum.AmazonCode:
                    case BatchEditTypeEnum.CountryOfOrigin:
                    case BatchEditTypeEnum.VariationData:
                        retult = 1;
                        break;
                    case BatchEditTypeEnum.Price:
                    case BatchEditTypeEnum.SalePriceAndDate:
                    case BatchEditTypeEnum.SalePriceDate:
                        retult = 2;
                        break;
                    case BatchEditTypeEnum.Nums:
                        retult = 3;
                        break;
                    default:
                        retult = 0;
                        break;
                }
            }
            // The numeric code is returned as text because SaveAmazonItemOperation takes it as a
            // string.
            return retult.ToString();
        }

        /// <summary>
        /// 得到商家所有的售后服务信息
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Entity> GetAfterSales(int shopId)
        {
            // Returns every sys_ShopAfterSaleShip row of the shop.
            IList<Entity> list = new Entity("sys_ShopAfterSaleShip").FindByWhere("shopId={0}", shopId);
            return list;
        }

        /// <summary>
        /// 得到商家指定一条售后服务信息
        /// </summary>
        /// <param name="afterSaleId"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Entity GetAfterSaleById(string afterSaleId, int shopId)
        {
            // Matches on the keys column and the shop. As with the other GetFirstByWhere calls in
            // this class that are null-checked, the result can be null when nothing matches.
            Entity en = new Entity("sys_ShopAfterSaleShip").GetFirstByWhere("keys={0} and shopId={1}", afterSaleId, shopId);
            return en;
        }
    }
}
