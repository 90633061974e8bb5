/*
 * Copies shop items into another shop, either within one selling system or converted between
 * systems, and serves the lists and lookups that the move screens need. MoveProduct is the main
 * path. Within one system it clones the item row, pictures, description, categories, properties,
 * sell rows and Amazon extension rows. Across systems it maps the category, enum fields,
 * addresses, properties and sell-property tokens through relation tables before inserting.
 * PastProduct copies between the live sp_ tables and the template mb_ tables inside its own
 * transaction, while MoveProduct uses the dbHelper the caller gives it. Instance caches for enum
 * relations, addresses and shop defaults, and the dicOtherProValueIdAndName field that property
 * translation fills, link later calls on one instance to earlier ones.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil.Top;

namespace NetShop.OperateUtil.CommonService
{
    /// <summary>
    /// One instance carries state that later calls reuse. The enum relation table, the address
    /// relation table and the shop defaults are loaded on first use and kept, and
    /// dicOtherProValueIdAndName is replaced each time the seven-argument TranslateProductProperty
    /// runs. The productDataService field supplies property and value conversion for the
    /// cross-system paths. Writes go through Entity objects or DbUtil. A method that receives an
    /// IDbHelper passes it to most of its inserts, so those inserts share the caller's connection.
    /// </summary>
    public class MoveProductService
    {
        //记录商品属性值与属性名的对应关系
        private Dictionary<string, string> dicOtherProValueIdAndName;

        /// <summary>
        /// Static, so one Random serves every instance of the service. Only the Amazon branch of
        /// the template-aware CopyProductSellProperty draws from it; the other code generators in
        /// this class create a local Random each time they need a number.
        /// </summary>
        private static Random rnd = new Random();

        #region 批量转移商品

        /// <summary>
        /// 获取店铺可用分类（包括父分类）
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public DataTable GetShopCatagoryByShop(Entity shop)
        {
            // Only categories of this shop that are uploaded and not deleted are read. The order
            // of dt matters below: a child can only be placed when its parent was met earlier in
            // the same result, because the parent is searched in the rows already placed.
            DataTable dt = DbUtil.FindDtBySql("select * from sys_shopSort where shopId = {0} and isUpload = 1 and isDelete = 0", shop.GetInt("id"));
            // Clone copies the column layout but no rows, so result starts empty and receives each
            // category as it is placed in tree order. The two fixed rows are added after the loop.
            DataTable result = dt.Clone();
            DataRow[] parentDr = null;
            foreach (DataRow dr in dt.Rows)
            {
                int parentId = DataConvert.ToInt(dr["parentId"]);

                // A DataRow belongs to exactly one table, so a new row of result is created and
                // filled from the source row's ItemArray instead of adding dr itself.
                DataRow row = result.NewRow();
                row.ItemArray = dr.ItemArray;

                // Top-level categories are appended in source order. A child is inserted right
                // after its parent, so it must come after the parent in the query result. A child
                // whose parent is not loaded yet is dropped.
                if (parentId == 0)
                {
                    result.Rows.Add(row);
                }
                else
                {
                    // The indent prefix is added once whatever the depth, so a grandchild placed
                    // under a child shows the same single indent as the child. For example a child
                    // named "Shirts" is shown as "     └ Shirts".
                    row["sortName"] = "     └ " + DataConvert.ToString(row["sortName"]);

                    // The filter searches result, not dt, so only a parent that is already placed
                    // can be found. parentId comes from an int conversion, which keeps the filter
                    // text numeric.
                    parentDr = result.Select("id = " + parentId);

                    if (parentDr.Length > 0)
                    {
                        // The parent's position is looked up each time, because earlier inserts
                        // shift every row below them.
                        int parentIndex = result.Rows.IndexOf(parentDr[0]);

                        // For systems other than 3, a parent with children is marked as "please
                        // choose a subcategory", once only.
                        if (parentIndex >= 0 && shop.GetInt("sysid") !=3 && !DataConvert.ToString(result.Rows[parentIndex]["sortName"]).Contains("请选子分类"))
                        {
                            result.Rows[parentIndex]["sortName"] = DataConvert.ToString(result.Rows[parentIndex]["sortName"]) + "(请选子分类)";
                        }

                        // Every child is inserted right after its parent, so several children of
                        // one parent end up in reverse query order. For example children B then C
                        // under parent P give the order P, C, B.
                        result.Rows.InsertAt(row, parentIndex + 1);
                    }
                }
            }

            // Two fixed rows go first: "view all" with id -2, then "uncategorised" with id -1 and
            // the system's own key for no category.
            DataRow newRow = result.NewRow();
            // Callers can recognise the two fixed rows by their negative ids: -2 for view all and
            // -1 for uncategorised. parentId 0 puts view all among the top-level rows.
            newRow["id"] = -2;
            newRow["parentId"] = 0;
            // The DataRow indexer falls back to a case-insensitive column lookup when no exact
            // name exists, so "SortName" writes the same sortName column that the loop above
            // filled.
            newRow["SortName"] = "查看全部";
            result.Rows.InsertAt(newRow, 0);

            DataRow noneRow = result.NewRow();
            noneRow["id"] = -1;
            noneRow["SortName"] = "未分类";
            // The uncategorised row carries the system's own key for no category. Systems other
            // than 1 and 2 leave KeyInShop unset on it.
            if (shop.GetInt("sysid") == 1)
            {
                noneRow["KeyInShop"] = "0";
            }
            else if (shop.GetInt("sysid") == 2)
            {
                noneRow["KeyInShop"] = "NONE";
            }
            // Inserting at 1, after the view-all row went to 0, gives the final order: view all,
            // uncategorised, then the category tree.
            result.Rows.InsertAt(noneRow, 1);

            return result;
        }

        /// <summary>
        /// 根据店铺获取已上传商品信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public DataTable GetSourceProduct(Entity shop)
        {
            // For system 5 only top-level items are listed, so that Amazon child variants stay
            // hidden.
            if (shop.GetInt("sysid") == 5)
            {
                // Rows are limited to the logged-in user's items through sszgusername and sorted
                // by shopSortNames, so items of the same shop categories sit together in the list.
                return DbUtil.FindDtBySql("select id, name, shopSortIds, shopSortNames from sp_item where shopId = {0} and del = 0 and (parentId = 0 OR parentId IS NULL)  and sszgusername={1} order by shopSortNames",
                    shop.GetInt("id"), LoginOnLine.CurLoginUser.UserName);
            }
            else
            {
                // Every undeleted item of the shop and user is listed here, including rows with a
                // parentId, and in the same shopSortNames order.
                return DbUtil.FindDtBySql("select id, name, shopSortIds, shopSortNames from sp_item where shopId = {0} and del = 0 and sszgusername={1} order by shopSortNames",
                    shop.GetInt("id"), LoginOnLine.CurLoginUser.UserName);
            }
        }

        /// <summary>
        /// 获取源店铺的商品在目标店铺中是否已有相同的商品
        /// </summary>
        /// <param name="fromShopId"></param>
        /// <param name="toShopId"></param>
        public DataTable FindItemIdIfTargetShopHave(int fromShopId, int toShopId)
        {

            // Items are treated as the same product when they share a kcItemId.
            return DbUtil.FindDtBySql("select s1.id from sp_item s1 inner join sp_item s2 on s1.kcItemId = s2.kcItemId and s1.shopId = {0} and s2.shopId = {1} and s1.del = 0 and s2.del = 0", fromShopId, toShopId);

        }

        /// <summary>
        /// Reads only the name column of the item. An unknown id gives an empty string rather than
        /// null, so callers can show the result directly.
        /// </summary>
        public string GetMoveProductName(int productId)
        {
            Entity prdEntity = new Entity("sp_item").FindByKey(productId, "name");
            if (prdEntity == null)
            {
                return string.Empty;
            }

            return prdEntity.GetString("name");
        }

        /// <summary>
        /// Reads only the content column of the first description row of the item. An item without
        /// a description row gives an empty string.
        /// </summary>
        public string GetMoveProductDesc(int productId)
        {
            Entity prdEnt = new Entity("sp_itemContent").GetFirstByWhere("itemId = {0}", new object[] { productId }, "content");
            if (prdEnt == null)
            {
                return string.Empty;
            }

            return prdEnt.GetString("content");
        }
        #endregion

        #region 商品转移

        /// <summary>
        /// Passing 0 as the target category and null as the theme data means the category is copied
        /// or mapped from the source item and no Amazon theme is applied.
        /// </summary>
        public int MoveProduct(IDbHelper dbHelper, int productId, int toShopId, string desc, string toShopSortIds)
        {
            return MoveProduct(dbHelper, productId, toShopId, desc, toShopSortIds, 0, null);
        }

        /// <summary>
        /// 转移商品
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        public int MoveProduct(IDbHelper dbHelper, int formProductId, int toShopId, string desc, string toShopSortIds, int toSortId, TransSellProToAmazonInfo transSellProToAmazonInfo)
        {
            int newId = 0;

            // formProductId must name an existing item. Its row is read through dbHelper, and its
            // sysId picks the same-system path or the cross-system path below.
            Entity frmProduct = new Entity("sp_item", dbHelper).FindByKey(formProductId);
            int sourceSysId = DataConvert.ToInt(frmProduct["sysId"]);
            // The target system comes from the target shop. GetShopEntityByShopId finds only
            // undeleted shops of the logged-in user, so the target shop has to belong to that
            // user.
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);
            //记录源属性ID和对应的目标属性ID
            Dictionary<string, string> dicOtherProValueIdAndName = null;

            // Within one system the data is copied nearly unchanged. Across systems, categories,
            // properties and sell properties go through the mapping tables.
            if (sourceSysId == toSysId)
            {
                //复制商品基本信息
                newId = this.CopyProductBasicInfo(dbHelper, frmProduct, toShopId);

                //复制商品图片信息
                this.CopyProductPictures(dbHelper, frmProduct.GetString("photo"), formProductId, newId, toShopId);

                //复制商品文字描述信息
                this.CopyProductContentInfo(dbHelper, newId, desc);

                //复制商店类别
                this.CopyProductShopCategory(dbHelper, newId, toShopSortIds);

                //复制商品食品安全信息
                if (sourceSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao)
                {
                    // Food safety rows exist for Taobao items only, so only those are copied here,
                    // from the live table to the live table.
                    CopyProductFoodInfo(dbHelper, formProductId, newId, false, false);
                }

                //复制商品所属类别信息
                Entity spSysSort = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId = {0} ", formProductId);
                // prdSortId stays 0 when the source item has no category row. It is compared with
                // toSortId below to decide whether the properties can be copied as they are.
                int prdSortId = 0;
                if (spSysSort != null)
                {
                    prdSortId = spSysSort.GetInt("sysSortId");
                    
                }
                //记录移动到的类别
                if (toSortId > 0)
                {
                    // An explicit category is written for the new item. SaveProductSort uses
                    // formProductId only to check that it is positive, and the new row describes
                    // toSortId.
                    SaveProductSort(dbHelper, formProductId, newId, toSortId, toShopId);
                }
                else
                {
                    // Without an explicit target category, the source category is copied and used
                    // as the target.
                    toSortId = prdSortId;
                    // CopyProductSort returns at once for a null row, so a source item without a
                    // category gives a new item without one. toSortId is then 0, like prdSortId,
                    // and the properties are copied directly.
                    CopyProductSort(dbHelper, spSysSort, newId, toShopId);
                }
                
                // Properties are copied directly only when the category is unchanged. Otherwise
                // they are translated against the new category. The SKU rows are copied either way.
                if (prdSortId == toSortId)
                {
                    //复制商品属性
                    CopyProductProperty(dbHelper, formProductId, newId, toShopId);

                    //复制商品销售属性
                    CopyProductSellProperty(dbHelper, formProductId, sourceSysId, newId, toSysId, toShopId);
                }
                else
                {
                    // The category changed, so the properties are mapped against the new category
                    // instead of being copied. Null means no theme map. The out dictionary gets
                    // name pairs only for RalsaVel targets and is not used further in this branch.
                    TranslateProductProperty(dbHelper, frmProduct, newId, toShopId, false, null, out dicOtherProValueIdAndName);
                    // Within one system this copies the SKU rows. For a RalsaVel target it also
                    // rebuilds the custom properties and rewrites the tokens to the new ids.
                    CopyProductSellProperty(dbHelper, formProductId, sourceSysId, newId, toSysId, toShopId);
                }

                // Amazon sources also bring their extension rows, created empty where the source
                // has none, and their child items with the children's pictures, content and
                // extension rows.
                if (sourceSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                {
                    //复制亚马逊扩展信息
                    CopyAmazonExtendInfo(dbHelper, formProductId, newId, toShopId);

                    //复制关联子商品信息
                    CopyAmazonChildInfo(dbHelper, formProductId, newId, toShopId, false, false);
                }
                //创建操作
                CreateOperation(dbHelper, newId, toShopId);

            }
            else
            {
                //转移前下载类别属性
                DownloadSortPropertyBeforeCopy(dbHelper, formProductId, toShopId);               
                //转换商品基本信息
                string newImageName = string.Empty;
                //商品基本信息
                newId = this.TranslateProductBasicInfo(dbHelper, frmProduct, toShopId);
                // For an Amazon target the four extension rows are copied from the source, or
                // created empty when the source has none, so the new item has each of them before
                // pictures and properties are written.
                if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                {
                    //复制亚马逊扩展信息
                    CopyAmazonExtendInfo(dbHelper, formProductId, newId, toShopId);
                }
                //复制商品图片信息
                this.CopyProductPictures(dbHelper, newImageName, formProductId, newId, toShopId);

                //复制商品文字描述信息
                this.CopyProductContentInfo(dbHelper, newId, desc);

                //复制商店类别
                this.CopyProductShopCategory(dbHelper, newId, toShopSortIds);

                //转移商品所属类别
                if (toSortId > 0)
                {
                    // SaveProductSort writes nothing when the chosen category id is unknown. When
                    // the category belongs to Amazon it also sets integrity 1 on the new item.
                    this.SaveProductSort(dbHelper, formProductId, newId, toSortId, toShopId);
                }
                else
                {
                    // Without an explicit category the source category is mapped through
                    // sys_prdSortRel. Any missing link leaves the new item without a category, and
                    // then the Amazon path of TranslateProductProperty translates nothing, because
                    // it needs that category.
                    this.TranslateProductSort(dbHelper, frmProduct, newId, toShopId);
                }
                // Stays null unless Amazon theme data is supplied. TranslateProductProperty and
                // TranslateProductSellProperty both treat null as having no theme.
                Dictionary<int, int> dicFromProIdAndToProId = null;
                if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon && transSellProToAmazonInfo != null)
                {
                    // The chosen theme value is stored first, as an ordinary property row of the
                    // new item.
                    SaveAmazonTheme(dbHelper, transSellProToAmazonInfo.ThemeId, newId, toShopId, toSysId);
                    // Every value of each theme-mapped source custom property is added as a sell
                    // property of its Amazon target.
                    if (sourceSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel && transSellProToAmazonInfo.DicFromProIdAndToProId != null && transSellProToAmazonInfo.DicFromProIdAndToProId.Count > 0)
                    {
                       
                        IList<Entity> spSourceCusPropertys = null;
                        string proName = string.Empty;
                        foreach (KeyValuePair<int, int> fromProIdAndToProId in transSellProToAmazonInfo.DicFromProIdAndToProId)
                        {
                            // The theme map is keyed by source custom property id and holds the
                            // Amazon property id as value, so every value of that custom property
                            // is written under the Amazon property, with the text as both name and
                            // value.
                            spSourceCusPropertys = new Entity("sp_customPropertyValue", dbHelper).FindByWhere("customPropertyId={0}", fromProIdAndToProId.Key);
                            if (spSourceCusPropertys != null && spSourceCusPropertys.Count > 0)
                            {
                                foreach (Entity entCusProperty in spSourceCusPropertys)
                                {
                                    proName = entCusProperty.GetString("customPropertyValue");
                                    //添加主题生成的属性对应值
                                    InertSpProperty(dbHelper, newId, toShopId, toSysId, fromProIdAndToProId.Value, proName, proName, (int)TypeLibrary.YesOrNoType.Yes);
                                }
                            }
                        }
                       
                    }
                    // The theme map is passed on, so that property translation inserts
                    // theme-mapped properties directly and the sell-property conversion can build
                    // the Amazon tokens and child items.
                    dicFromProIdAndToProId = transSellProToAmazonInfo.DicFromProIdAndToProId;
                    
                }

                //添加商品的属性
                if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                {
                    //转移商品属性
                    this.TranslateProductProperty(dbHelper, frmProduct, newId, toShopId, false, dicFromProIdAndToProId, out dicOtherProValueIdAndName);                    
                }
                else
                {
                    //取得源属性值列表
                    IList<Entity> spSourcePropertyList = new List<Entity>();
                    // Every sp_property row of the source item is read, sell rows included. The
                    // empty list created on the line above is simply replaced.
                    spSourcePropertyList = new Entity("sp_property").FindByWhere("itemId ={0}", formProductId);
                    string spSourceSysSysProIds = string.Empty;
                    foreach (Entity spSourceProEnt in spSourcePropertyList)//规格属性
                    {
                        // Builds a list such as "12,15," of the system property ids that the item
                        // uses. The trailing comma is trimmed before the query below.
                        spSourceSysSysProIds += spSourceProEnt.GetInt("propertyId") + ",";
                    }
                    //获取源属性系统类别属性列表
                    IList<Entity> spSourceSysSysProList = new Entity("sys_sysProperty").FindByWhere("id in (" + spSourceSysSysProIds.Trim(',') + ")");

                    //取得目标属性列表
                    Dictionary<string, string> dicSourceProNameAndDesProName = null;
                    // The out values bind by position: dicOtherProValueIdAndName receives the
                    // source-to-target property name map, and dicSourceProNameAndDesProName the
                    // picture map. toSortId is the explicit category here, or 0 when none was
                    // chosen.
                    IList<Entity> defaultValueList = TranslateProductPropertys(spSourcePropertyList, spSourceSysSysProList, formProductId, toSysId, toShopId, toSortId, out dicOtherProValueIdAndName, out dicSourceProNameAndDesProName, frmProduct.GetString("name"));
                    //插入商品属性
                    InsertSpProperty(dbHelper, defaultValueList, newId, toShopId);
                }


                //取得源销售属性列表
                TranslateProductSellProperty(dbHelper, formProductId, sourceSysId, newId, toSysId, toShopId, dicOtherProValueIdAndName, dicFromProIdAndToProId, toSortId);

                //创建操作
                CreateOperation(dbHelper, newId, toShopId);

            }

            // Returns the new item id. No transaction is opened here, so the caller's dbHelper
            // decides atomicity.
            return newId;
        }

        //删除多余的销售属性
        private void DelSproperty(int toProductId)
        {
            // sp_customPropertyValue rows that the Taobao-to-RalsaVel conversion has just written
            // for the new item.
            IList<Entity> spPic = new Entity("sp_customPropertyValue").FindByWhere("itemId = {0}", toProductId);//淘宝的销售属性
            // Sell rows in sp_property of the same item. This includes the rows GetPIdAndVId
            // inserted with the source text as aliasName.
            IList<Entity> spToSellPro = new Entity("sp_property").FindByWhere("itemId= {0} and isSellPro =1", toProductId);//要删除的销售属性sp_Property
            
            // Aliases of the sell rows that have a custom value with the same text. Rows not
            // listed here are removed by the loop below.
            List<string> lstCusProAliasName = new List<string>();
            // Matching counts mean every auto-matched sell property has a custom value, so nothing
            // is removed.
            if (spPic.Count == spToSellPro.Count)//销售属性一样 无须删除
            {

                return;
            }
            else if(spToSellPro.Count > spPic.Count)//自动匹配的销售属性大于转移过来的销售属性
            {
                foreach (Entity alliName in spToSellPro)
                {
                    foreach (Entity lst in spPic)
                    {
                        // A sell row is kept when its aliasName equals a custom value's
                        // customPropertyAliasName, which holds the converted source text. An alias
                        // can be added more than once, which does not change the Contains test
                        // below.
                        if (alliName.GetString("aliasName") == lst.GetString("customPropertyAliasName"))
                        {
                            lstCusProAliasName.Add(alliName.GetString("aliasName"));//已存在的销售属性
                            
                        }
                    }
                    
                }
            }
            
            // When there are fewer auto-matched properties than custom values, lstCusProAliasName
            // stays empty and every auto-matched sell property is deleted.
            foreach(Entity lst in spToSellPro)//自动匹配的销售属性 进行进一步的筛选
            {
                if (!lstCusProAliasName.Contains(lst.GetString("aliasName")))
                {
                    // Each unlisted sell row is deleted by its own key, one statement per row.
                    lst.DeleteByKey();//删除
                }
            }
            
           
        }

        //插入销售属性机型图
        private void AddSellPic(int formProductId, int toProductId)
        {
            // Sell-property rows whose name looks like a picture file ("pic….jpg") carry the
            // picture for a sell value. It is copied to picFile of the target custom value with
            // the same name.
            string sqlCIDEx = "SELECT * FROM sp_property WHERE isSellPro = 1 AND name LIKE 'pic%.jpg' AND itemId = " + formProductId;
            // formProductId is an int, so concatenating it keeps the SQL text numeric.
            DataTable dtNewCIDEx = DbUtil.FindDtBySql(sqlCIDEx);

            //还需要设置商品属性表的机型图picFile字段
            if (dtNewCIDEx.Rows.Count > 0)
            {
                Entity tmpCIDEntity =null;
                foreach (DataRow drnewCID in dtNewCIDEx.Rows)
                {
                    // The name of the picture row's system property is the sell value text that is
                    // looked for among the target item's custom values.
                    Entity sysSysProEnt = new Entity("sys_sysProperty").FindByKey(DataConvert.ToInt(drnewCID["propertyId"]));
                    if (sysSysProEnt != null)
                    {
                        string strValueName = sysSysProEnt.GetString("name");
                        // First try: a custom value of the target item whose text equals that name
                        // exactly.
                        tmpCIDEntity = new Entity("sp_customPropertyValue").GetFirstByWhere("itemId = {0} and customPropertyValue = {1}", toProductId, strValueName);
                        if (tmpCIDEntity != null)
                        {
                            // The picture row's name, such as "pic3.jpg", becomes picFile, and the
                            // custom value is updated in place.
                            tmpCIDEntity["picFile"] = DataConvert.ToString(drnewCID["name"]);
                            tmpCIDEntity.UpdateByKey();
                        }
                        else
                        {
                            //分类属性对应父ID
                            int parentValueId = sysSysProEnt.GetInt("parentId");
                            // When the value name does not match directly, the value's child
                            // property is looked up under the same parent. Its text on the source
                            // item is then used as the name to match.
                            Entity sysSysprovalueEnt = new Entity("sys_sysProperty").GetFirstByWhere("valueType=2 and parentId= {0} and name= {1}", parentValueId, strValueName);
                            if (sysSysprovalueEnt != null)
                            {
                                //分类属性值父ID
                                int pid = sysSysprovalueEnt.GetInt("id");
                                // The source item's row for the child property holds the text the
                                // seller entered. That text is then matched against the target
                                // item's custom values.
                                Entity proEnt = new Entity("sp_property").GetFirstByWhere("itemId = {0} and propertyId={1}", formProductId, pid);
                                if (proEnt != null)
                                {
                                    strValueName = proEnt.GetString("name");
                                    tmpCIDEntity = new Entity("sp_customPropertyValue").GetFirstByWhere("itemId = {0} and customPropertyValue = {1}", toProductId, strValueName);
                                    if (tmpCIDEntity != null)
                                    {
                                        tmpCIDEntity["picFile"] = DataConvert.ToString(drnewCID["name"]);
                                        tmpCIDEntity.UpdateByKey();
                                    }

                                }
                            }
                        }


                    }
                }

            }
        }

        /// <summary>
        /// 插入商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="spToPropertyList"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        private void InsertSpProperty(IDbHelper dbHelper, IList<Entity> spToPropertyList, int toProductId, int toShopId)
        {
            if (spToPropertyList != null && spToPropertyList.Count > 0)
            {
                foreach (Entity entToSpPro in spToPropertyList)
                {
                    // The entities were built without a helper, so binding them here sends each
                    // insert through the caller's dbHelper.
                    entToSpPro.DbHelper = dbHelper;
                    entToSpPro["itemId"] = toProductId;
                    entToSpPro["shopId"] = toShopId;
                    entToSpPro.Insert();
                }
            }
        }

        //取得目标属性列表
        private IList<Entity> TranslateProductPropertys(IList<Entity> spSourcePropertyList, IList<Entity> spSourceSysSysProList, int fromProductId, int toSysId, int toShopId, int toSortId, out Dictionary<string, string> dicSourceProNameAndDesProName, out Dictionary<string, string> dicDesProNameAndPic, string itemName)
        {
            // Both dictionaries are replaced by BaseTransProductProperty, which assigns its own
            // new instances to its out parameters, so the caller receives those.
            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao)
            {
                dicSourceProNameAndDesProName = new Dictionary<string, string>();
                dicDesProNameAndPic = new Dictionary<string, string>();
            }
            // Out results of BaseTransProductProperty that this wrapper does not pass back to its
            // caller.
            Dictionary<string, string> dicFidWithValueAndProIdWithProValueId = new Dictionary<string, string>();
            Dictionary<string, Entity> dicSourceProKeyAndDesProName = new Dictionary<string, Entity>();
            return this.BaseTransProductProperty(spSourcePropertyList, spSourceSysSysProList, fromProductId, toSysId, toShopId, toSortId,itemName,
                out dicSourceProNameAndDesProName, out dicDesProNameAndPic, out dicFidWithValueAndProIdWithProValueId, out dicSourceProKeyAndDesProName);

        }


        /// <summary>
        /// 标准转换商品
        /// </summary>
        /// <param name="spPropertyList">源属性列表</param>
        /// <param name="spSourceSysSysProList">源系统类别属性列表</param>
        /// <param name="fromProductId">源商品ID</param>
        /// <param name="toSysId">目标平台类型</param>
        /// <param name="toShopId">目标店铺ID</param>
        /// <param name="toSortId">目标类别ID</param>
        /// <param name="dicSourceProNameAndDesProName">返回 默认属性源值和默认属性目标值的对应集合</param>
        /// <param name="dicDesProNameAndPic">返回 商规属性名和图片的对应集合 key:商规名称 value:对应机型图片</param>
        /// <param name="dicFidWithValueAndProIdWithProValueId">返回 旧属性(fid:propertyName)和新的属性组合(propertyId:valueId)的集合 key:fid:propertyName value:propertyId:valueId 主要用于转换销售属性使用</param>
        /// <param name="dicSourceProKeyAndDesProName"> 返回旧属性Key和新的属性的对应集合 主要用于转换對貨品，不用修改兩款貨品 key:旧属性keys value:对应的新属性ID</param>
        /// <returns></returns>
        public IList<Entity> BaseTransProductProperty(IList<Entity> spPropertyList, IList<Entity> spSourceSysSysProList, int fromProductId, int toSysId, int toShopId, int toSortId, string itemName,
            out Dictionary<string, string> dicSourceProNameAndDesProName, out Dictionary<string, string> dicDesProNameAndPic, out Dictionary<string, string> dicFidWithValueAndProIdWithProValueId, out Dictionary<string, Entity> dicSourceProKeyAndDesProName)
        {
            // Final rows to insert. They are added only near the end: item-name matches first,
            // then pair-map rows, then default values.
            IList<Entity> spToPropertyList = new List<Entity>();
            // Key "targetPropertyId_value" for a single value, or "targetPropertyId_" for a row
            // whose values are joined. A repeated key replaces the earlier row.
            Dictionary<string, Entity> dicProIdWithValueAndSpProperty = new Dictionary<string, Entity>();
            IList<Entity> defaultValueList = new List<Entity>();
            // Ids of single-choice target properties (valueType 0) that already got a value, so
            // that no default adds a second value to them.
            List<int> singleProIdList = new List<int>();
            dicSourceProNameAndDesProName = new Dictionary<string, string>();
            dicSourceProKeyAndDesProName = new Dictionary<string, Entity>();
            dicDesProNameAndPic = new Dictionary<string, string>();
            dicFidWithValueAndProIdWithProValueId = new Dictionary<string, string>();

            // Any exception is logged and the list is returned as it stands. Because rows are
            // added only at the end, a failure before that point yields an empty list.
            try
            {
                string sProValue = null;
                Entity sourceSysPro = null;
                Entity lastSourceSysPro = null;
                IList<Entity> desProValueList = null;
                IList<Entity> sourProValueList = null;
                Entity desPro = null;
                Entity desProValue = null;
                Entity sourSpProperty = null;
                // Filled by AddSpPropertyBySysProValueList, where it is called toPropertyDic. The
                // key is the source system property id and the value is the first target row made
                // for it. A later source row with the same property is converted with that row as
                // parent.
                Dictionary<int, Entity> dicDesProIdAndSourSpProperty = new Dictionary<int, Entity>();

                //判断是否为规格属性(PropertyId为0的为规格属性) 获取修图
                if (spPropertyList == null || spPropertyList.Count <= 0)
                {
                    // Null, not an empty list. InsertSpProperty accepts null and writes nothing.
                    return null;
                }
                
                #region 获取源属性对应的机型图片
                // Only the first source property with a matching system property is recorded as a
                // picture key. The loop then stops.
                bool isSpecPic = false;
                foreach (Entity spPropertyEnt in spPropertyList)
                {
                    isSpecPic = false;//重置标识
                    foreach (Entity sysSysProEnt in spSourceSysSysProList)
                    {
                        if (spPropertyEnt.GetInt("propertyId") == sysSysProEnt.GetInt("id"))
                        {
                            dicDesProNameAndPic[sysSysProEnt.GetString("name")] = sysSysProEnt.GetString("name");
                            isSpecPic = true;
                            break;
                        }
                    }
                    if (isSpecPic)
                    {
                        break;
                    }
                }               
                #endregion

                // Key is the source propertyId, value is the list of names entered for it in row
                // order, so a property chosen several times is converted with all its names at
                // once.
                Dictionary<int, IList<string>> dicProIdWithValueListRec = new Dictionary<int, IList<string>>();
                #region 合并属性值ID相同的集合

                IList<string> proValueListRec = null;
                // Groups all named values of one source property id, so that a property chosen
                // several times is converted as one group.
                foreach (Entity spPropertyEnt in spPropertyList)
                {
                    // Rows with propertyId 0 or an empty name are not grouped.
                    if (spPropertyEnt.GetInt("propertyId") > 0 && !string.IsNullOrEmpty(spPropertyEnt.GetString("name")))
                    {
                        if (!dicProIdWithValueListRec.ContainsKey(spPropertyEnt.GetInt("propertyId")))
                        {
                            proValueListRec = new List<string>();
                            dicProIdWithValueListRec[spPropertyEnt.GetInt("propertyId")] = proValueListRec;
                        }
                        dicProIdWithValueListRec[spPropertyEnt.GetInt("propertyId")].Add(spPropertyEnt.GetString("name"));
                    }
                } 
                #endregion

                #region 属性配对
                // Every property of the target category. It is used only for the keyword fallback
                // of free-text sell properties.
                IList<Entity> spToSysProList = new Entity("sys_sysProperty").FindByWhere("sortId ={0}", toSortId);
                
                //记录已匹配的目标属性
                Dictionary<int, Entity> dicMatchSysSysPro = new Dictionary<int, Entity>();
                //记录源属性对应的目标属性
                Dictionary<int, Entity> dicMatchDesSysPro = new Dictionary<int, Entity>();
                //记录属性拆分后未被使用的属性
                Dictionary<Entity, IList<string>> dicUnOpePro = new Dictionary<Entity, IList<string>>();
                IList<string> sourProValueRecList = null;

                //循环源属性列表
                foreach (Entity spPropertyEnt in spPropertyList)
                {
                    // A property without grouped names passes an empty list to the converter.
                    sourProValueRecList = new List<string>();
                    if (dicProIdWithValueListRec.ContainsKey(spPropertyEnt.GetInt("propertyId")))
                    {
                        sourProValueRecList = dicProIdWithValueListRec[spPropertyEnt.GetInt("propertyId")];
                    }

                    //取得对应的属性值
                    sourceSysPro = null;
                    // Linear search for the system definition of this source row. Rows without one
                    // are skipped entirely.
                    foreach (Entity ent in spSourceSysSysProList)
                    {
                        if (spPropertyEnt.GetInt("propertyId") == ent.GetInt("id"))
                        {
                            sourceSysPro = ent;
                            break;
                        }
                    }
                    //匹配转换后的属性
                    if (sourceSysPro != null)
                    {
                        // The last source property that has a definition is kept for
                        // GetSpPropertyByUnOpePro after the loop.
                        lastSourceSysPro = sourceSysPro;
                        //将名称转换为规格属性
                        if (string.IsNullOrEmpty(spPropertyEnt.GetString("name")))
                        {
                            spPropertyEnt["name"] = spPropertyEnt.GetString("name");
                        }

                        //属性拆分
                        if (dicDesProIdAndSourSpProperty.ContainsKey(spPropertyEnt.GetInt("propertyId")))
                        {
                            sourSpProperty = dicDesProIdAndSourSpProperty[spPropertyEnt.GetInt("propertyId")];
                            // The earlier target property id and value for this source property
                            // are passed as parent, so the converter can choose a related property
                            // for the next name. How they are used is decided inside
                            // ProductDataService.
                            desProValueList = productDataService.ConvertPropertyToOtherSort(
                                sourceSysPro.GetInt("id"), sourProValueRecList, toSortId,
                                sourSpProperty.GetInt("propertyId"), sourSpProperty.GetString("value"));
                        }
                        else if (!dicMatchDesSysPro.ContainsKey(sourceSysPro.GetInt("id")))
                        {
                            // First row of this source property: converted against the target
                            // category with no parent.
                            desProValueList = productDataService.ConvertPropertyToOtherSort(
                                sourceSysPro.GetInt("id"), sourProValueRecList, toSortId, 0, null);
                        }
                        else
                        {
                            // Already mapped, so the target property chosen before is reused
                            // without converting again.
                            desProValueList = new List<Entity>();
                            desProValueList.Add(dicMatchDesSysPro[sourceSysPro.GetInt("id")]);
                        }

                        //销售属性根据自定义项匹配
                        if (desProValueList == null || desProValueList.Count <= 0)
                        {
                            // A free-text sell property with no direct match falls back to a
                            // target property of the same purpose, matched by keyword.
                            if (spPropertyEnt.GetInt("isSellPro") == (int)TypeLibrary.YesOrNoType.Yes && sourceSysPro.GetInt("valueType") == 1)
                            {
                                foreach (Entity ent in spToSysProList)
                                {
                                    if (IsSameUseSellPro(sourceSysPro.GetString("name"), ent.GetString("name")))
                                    {
                                        desProValueList = new List<Entity>() { ent };
                                        break;
                                    }
                                }
                            }
                        }
                        //添加商品属性
                        if (desProValueList.Count > 0)
                        {
                            //匹配商品属性
                            desPro = null;
                            // Takes the first candidate that is free text (valuetype 1) or not yet
                            // matched. && binds tighter than ||, so a free-text candidate is taken
                            // even when it was matched before.
                            foreach (Entity ent in desProValueList)
                            {
                                // 为对应的属性值，或者为第一个属性值 或者未使用过存在的属性
                                if (ent.GetInt("valuetype") == 1 || !dicMatchSysSysPro.ContainsKey(ent.GetInt("id")) && ent.GetInt("valuetype") != 1)
                                {
                                    desPro = ent;
                                    break;
                                }
                            }
                            if (desPro != null)
                            {
                                //用于分类属性值对应分类属性查找
                                desProValueList.Remove(desPro);
                                // Only the first target found for a source property is remembered.
                                // Later rows of the same property reuse it through the "already
                                // mapped" branch above.
                                if (!dicMatchDesSysPro.ContainsKey(sourceSysPro.GetInt("id")))
                                {
                                    dicMatchDesSysPro[sourceSysPro.GetInt("id")] = desPro;
                                }

                                //属性拆分后剩余的属性
                                for (int i = 0; i < desProValueList.Count; i++)
                                {
                                    // Leftover split candidates that are not yet matched are
                                    // collected in dicUnOpePro with the source names, for
                                    // GetSpPropertyByUnOpePro. The lookup goes by id, because the
                                    // same target can come back as a different Entity object.
                                    if (!dicMatchSysSysPro.ContainsKey(desProValueList[i].GetInt("id")))
                                    {
                                        Entity tempDesPro = null;
                                        IList<string> proValueList = null;
                                        foreach (KeyValuePair<Entity, IList<string>> kvDesPro in dicUnOpePro)
                                        {
                                            if (kvDesPro.Key.GetInt("id") == desProValueList[i].GetInt("id"))
                                            {
                                                tempDesPro = kvDesPro.Key;
                                                proValueList = kvDesPro.Value;
                                                break;
                                            }
                                        }
                                        if (tempDesPro == null)
                                        {
                                            tempDesPro = desProValueList[i];
                                            proValueList = new List<string>();
                                            dicUnOpePro[tempDesPro] = proValueList;
                                        }
                                        proValueList.Add(spPropertyEnt.GetString("name"));
                                    }
                                }
                                // Only sell properties are recorded in the name map and the key
                                // map that the sell-property conversion reads.
                                if (desPro.GetBoolean("issellpro"))
                                {
                                    // Keyed by the source propertykeys. GetSpPropertyByItemName
                                    // reads the values so it skips target ids already taken by a
                                    // sell property.
                                    dicSourceProKeyAndDesProName[spPropertyEnt.GetString("propertykeys")] = desPro;
                                    dicSourceProNameAndDesProName[sourceSysPro.GetString("name")] = desPro.GetString("name");
                                }

                                // By default the entered name is the text to convert. The search
                                // below can replace it with a value from the source item.
                                sProValue = spPropertyEnt.GetString("name");
                                //对应给定商品值
                                if (spPropertyEnt.GetInt("issellpro") == (int)TypeLibrary.YesOrNoType.Yes && sourceSysPro.GetInt("valuetype") == 1)
                                {
                                    // For a free-text sell property the source item is searched
                                    // for a valuetype-2 row whose system property name equals this
                                    // row's name. That row's value becomes the text to convert,
                                    // and the search ends at the first non-empty value.
                                    foreach (Entity spProperty in spPropertyList)
                                    {
                                        bool haveValue = false;
                                        foreach (Entity sysSysProEnt in spSourceSysSysProList)
                                        {
                                            if (spProperty.GetInt("propertyId") == sysSysProEnt.GetInt("id") && spProperty.GetInt("valuetype") == 2 && sysSysProEnt.GetString("name").Equals(spPropertyEnt.GetString("name")))
                                            {
                                                sProValue = spProperty.GetString("value");
                                                if (!string.IsNullOrEmpty(sProValue))
                                                {
                                                    if (dicDesProNameAndPic.ContainsKey(spPropertyEnt.GetString("name")))
                                                    {
                                                        // When the row has a sysProperty field, the picture
                                                        // entry is re-keyed to the value plus the
                                                        // parentprovalueid, for example "Red" and "45" give
                                                        // "Red45". Otherwise it is keyed by the value alone.
                                                        string pName = spProperty.GetString("sysProperty") != null ? DataConvert.ToString(sysSysProEnt.GetString("parentprovalueid")) : string.Empty;
                                                        if (!string.IsNullOrEmpty(pName))
                                                        {
                                                            dicDesProNameAndPic[sProValue + pName] = dicDesProNameAndPic[spPropertyEnt.GetString("name")];
                                                        }
                                                        else
                                                        {
                                                            dicDesProNameAndPic[sProValue] = dicDesProNameAndPic[spPropertyEnt.GetString("name")];
                                                        }

                                                        // The old key is removed, so the picture entry stays
                                                        // only under its new key.
                                                        dicDesProNameAndPic.Remove(spPropertyEnt.GetString("name"));
                                                    }

                                                    haveValue = true;
                                                    break;
                                                }
                                            }
                                        }

                                        if (haveValue)
                                        {
                                            break;
                                        }
                                    }

                                }

                                //存在对应的数据
                                sourProValueList = null;

                                //对应的类别为销售属性
                                if (desPro.GetBoolean("issellpro"))
                                {
                                    //对应商品值为类别属性值表中的值
                                    IList<Entity> sysProValueList = new Entity("sys_sysPropertyValue").FindByWhere("propertyId= {0}", desPro.GetInt("id"));
                                    // "颜" in the source name marks a colour property. Colour
                                    // matching skips the looser containment steps in
                                    // GetMatchSellProValue.
                                    Entity sysSysProValueEnt = GetMatchSellProValue(sysProValueList, sProValue, (sourceSysPro.GetString("name").IndexOf("颜") >= 0), toSysId);
                                    // A matching value among the target property's values is used
                                    // as the only value for this property.
                                    if (sysSysProValueEnt != null)
                                    {
                                        sourProValueList = new List<Entity>() { sysSysProValueEnt };
                                    }
                                    else if (toSysId != (int)TypeLibrary.EShopType.RQEnum.TaoBao)
                                    {
                                        // Other targets convert the text into values of the target
                                        // property. A Taobao target with no matching sell value
                                        // gets an empty list, so the property is left out.
                                        if (string.IsNullOrEmpty(sProValue))
                                        {
                                            sProValue = spPropertyEnt.GetString("value");
                                        }
                                        //使用该属性类别插入
                                        sourProValueList = productDataService.ConvertPropertyValueToOtherProperty(sProValue, desPro.GetInt("id"), out desProValue);
                                    }
                                    else
                                    {
                                        sourProValueList = new List<Entity>();
                                    }
                                }
                                else if (sourProValueList == null || sourProValueList.Count <= 0)
                                {
                                    // sourProValueList was reset to null above, so every non-sell
                                    // target converts its text here. The row's value is used when
                                    // the name is empty.
                                    if (string.IsNullOrEmpty(sProValue))
                                    {
                                        sProValue = spPropertyEnt.GetString("value");
                                    }

                                    sourProValueList = productDataService.ConvertPropertyValueToOtherProperty(sProValue, desPro.GetInt("id"), out desProValue);
                                }

                                //插入对应的属性(属性值有可能被转换成多个值)
                                if (sourProValueList.Count > 0)
                                {
                                    //标记属性已被匹配
                                    if (!dicMatchSysSysPro.ContainsKey(desPro.GetInt("id")))
                                    {
                                        // The target counts as matched only when at least one
                                        // value came out, so a failed conversion leaves it free
                                        // for later rows.
                                        dicMatchSysSysPro[desPro.GetInt("id")] = desPro;
                                    }
                                    // The source row is passed last, so sell targets record their
                                    // old key and the new propertyId:valueId pair in
                                    // dicFidWithValueAndProIdWithProValueId.
                                    AddSpPropertyBySysProValueList(toSysId, toShopId, sourProValueList, desPro, dicProIdWithValueAndSpProperty, ref defaultValueList, sProValue, dicDesProIdAndSourSpProperty, singleProIdList, sourceSysPro, dicMatchSysSysPro, dicFidWithValueAndProIdWithProValueId, spPropertyEnt);
                                }
                            }
                        }
                    }
                }
                //处理未被拆分的列 将对应的列转换为计量单位表中的商品值
                GetSpPropertyByUnOpePro(dicUnOpePro, toSysId, toShopId, sourProValueList, desPro, dicProIdWithValueAndSpProperty, ref defaultValueList, sProValue, dicDesProIdAndSourSpProperty, singleProIdList, lastSourceSysPro, dicMatchSysSysPro, dicFidWithValueAndProIdWithProValueId);
                //通过商品属性中包含的属性值获取属性ID
                GetSpPropertyByItemName(itemName, toSysId, toSortId, dicMatchSysSysPro, spToPropertyList, dicSourceProKeyAndDesProName); 
                //添加配对属性
                foreach (Entity spSysProRelEnt in dicProIdWithValueAndSpProperty.Values)
                {
                    // Item-name matches were added by GetSpPropertyByItemName just before, so they
                    // come first, followed by these pair-map rows.
                    spToPropertyList.Add(spSysProRelEnt);
                }

                // Default values are added only for properties not already fixed by a single-value
                // selection and not already present with the same id_value key.
                foreach (Entity defaultValueEnt in defaultValueList)
                {
                    // The property id is compared as an int with singleProIdList and as text in
                    // the key. For example property 123 with value "abc" checks the key "123_abc".
                    if (!singleProIdList.Contains(defaultValueEnt.GetInt("Propertyid")) && !dicProIdWithValueAndSpProperty.ContainsKey(defaultValueEnt.GetString("Propertyid") + "_" + defaultValueEnt.GetString("Value")))
                    {
                        spToPropertyList.Add(defaultValueEnt);
                    }
                } 
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

            return spToPropertyList;
        }

        /// <summary>
        /// 通过商品属性中包含的属性值获取属性ID
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="toSysId"></param>
        /// <param name="toSortId"></param>
        /// <param name="dicMatchSysSysPro"></param>
        /// <param name="toList"></param>
        public void GetSpPropertyByItemName(string itemName, int toSysId, int toSortId, Dictionary<int, Entity> dicMatchSysSysPro, IList<Entity> toList, Dictionary<string, Entity> dicSourceProKeyAndDesProName)
        {
            // Target property ids already taken by a sell mapping. The item name is not searched
            // for these.
            List<int> isFind = new List<int>();
            #region 已经匹配的不做处理
            if (dicSourceProKeyAndDesProName != null && dicSourceProKeyAndDesProName.Count > 0)
            {
                foreach (KeyValuePair<string, Entity> kvDes in dicSourceProKeyAndDesProName)
                {
                    if (kvDes.Value != null && !isFind.Contains(kvDes.Value.GetInt("id")))
                    {
                        isFind.Add(kvDes.Value.GetInt("Id"));
                    }
                }
            } 
            #endregion

            #region 商品名称为空的不处理
            // With no item name there is nothing to search, but matched ids are still collected
            // above.
            if (string.IsNullOrEmpty(itemName))
            {
                return;
            } 
            #endregion

            Entity spProperty = null;
            #region 查看目标商品类属性下的属性和属性值
            // Target category properties and their values, loaded through ProductDataService.
            DataTable dtDesProperty = productDataService.GetPropertyDtBySortId(toSortId);
            DataTable dtDesProValue = productDataService.GetPropertyValueDtBySortId(toSortId);
            // Only top-level properties (levels=1) are candidates.
            DataRow[] desRows = dtDesProperty.Select("levels=1");
            DataRow[] desValueRows = null;
            #endregion
            #region 商品属性名称在商品属性的属性值中
            if (desRows != null && desRows.Length > 0)
            {
                int pid = 0, valueType = 0;
                string name = String.Empty;
                foreach (DataRow row in desRows)
                {
                    pid = DataConvert.ToInt(row["id"]);
                    //已配置属性不需要进行匹配
                    if (dicMatchSysSysPro.ContainsKey(pid) || pid <= 0)
                    {
                        // Already matched properties and non-positive ids are left alone.
                        continue;
                    }
                    valueType = DataConvert.ToInt(row["valueType"]);
                    //属性值必须不为分类属性的 && 属性不为已存在并且属性值类型为0 或者1
                    if (valueType <= 1 && !isFind.Contains(pid))
                    {
                        // Values of this property only. pid is an int, which keeps the filter
                        // numeric.
                        desValueRows = dtDesProValue.Select("propertyId=" + pid);
                        if (desValueRows == null || desValueRows.Length <= 0)
                        {
                            continue;
                        }

                        foreach (DataRow valueRow in desValueRows)
                        {
                            // Names are trimmed first, so surrounding spaces do not count toward
                            // the two-character cut below.
                            name = DataConvert.ToString(valueRow["name"]).Trim();
                            // Only the first two characters of each target value name are searched
                            // for in the item name. For example "纯棉布料" is searched as "纯棉".
                            if (name.Length > 2)
                            {
                                // A catch-all value is cut as well, for example "其他颜色" becomes
                                // "其他", which IsOtherValue then rejects.
                                name = name.Substring(0, 2);
                            }
                            //寻找匹配到的属性
                            if (!IsOtherValue(name) && itemName.IndexOf(name.Trim()) >= 0)
                            {
                                // Built without a helper, item or shop. InsertSpProperty fills
                                // those in MoveProduct. The stored name is the full value name,
                                // not the two-character part used for the search.
                                spProperty = new Entity("Sp_property");
                                spProperty["Issellpro"] = DataConvert.ToBoolean(row["isSellPro"]) ? 1 : 0;
                                spProperty["Modifytime"] = DateTime.Now;
                                spProperty["Name"] = DataConvert.ToString(valueRow["name"]).Trim();
                                spProperty["Propertyid"] = pid;
                                spProperty["Propertykeys"] = DataConvert.ToString(row["keys"]);
                                spProperty["Sysid"] = toSysId;
                                spProperty["Value"] = DataConvert.ToString(valueRow["value"]);
                                //记录属性
                                toList.Add(spProperty);
                                // At most one value per property is taken from the name.
                                break;
                            }
                        }
                    }
                }
            } 
            #endregion
        }


        /// <summary>
        /// True when the text contains either written form of "other" (其他 or 其它). Empty text is not
        /// treated as other.
        /// </summary>
        private bool IsOtherValue(string valueStr)
        {
            if (string.IsNullOrEmpty(valueStr))
            {
                return false;
            }
            if (valueStr.IndexOf("其他") >= 0 || valueStr.IndexOf("其它") >= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 转换未使用的属性
        /// </summary>
        /// <param name="dicUnOpePro"></param>
        /// <param name="toSysId"></param>
        /// <param name="toShopId"></param>
        /// <param name="sourProValueList"></param>
        /// <param name="desPro"></param>
        /// <param name="dicProIdWithValueAndSpProperty"></param>
        /// <param name="defaultValueList"></param>
        /// <param name="spPropertyName"></param>
        /// <param name="toPropertyDic"></param>
        /// <param name="singleProIdList"></param>
        /// <param name="sourceSysPro"></param>
        /// <param name="dicMatchDesSysPro"></param>
        private void GetSpPropertyByUnOpePro(Dictionary<Entity, IList<string>> dicUnOpePro, int toSysId, int toShopId, IList<Entity> sourProValueList, Entity desPro, Dictionary<string, Entity> dicProIdWithValueAndSpProperty, ref IList<Entity> defaultValueList, string spPropertyName, Dictionary<int, Entity> toPropertyDic, List<int> singleProIdList, Entity sourceSysPro, Dictionary<int, Entity> dicMatchDesSysPro, 
           Dictionary<string, string> dicFidWithValueAndProIdWithProValueId)
        {
           
            Entity desProValue = null;
            if (dicUnOpePro.Count > 0)
            {
                IList<string> proValueList = null;
                foreach (KeyValuePair<Entity, IList<string>> kv in dicUnOpePro)
                {
                    // desPro and sourProValueList are parameters reused as loop variables. The
                    // caller's values matter only when dicUnOpePro is empty, and then nothing
                    // happens.
                    desPro = kv.Key;
                    // Leftover split targets are filled only when they are not sell properties and
                    // not already matched. For each target only the first source text that
                    // converts is used.
                    if (!desPro.GetBoolean("Issellpro") && !dicMatchDesSysPro.ContainsKey(desPro.GetInt("Id")))
                    {
                        proValueList = kv.Value;
                        for (int i = 0; i < proValueList.Count; i++)
                        {
                            // Each collected source text is tried in turn against the leftover
                            // target property.
                            sourProValueList = productDataService.ConvertPropertyValueToOtherProperty(proValueList[i], desPro.GetInt("Id"), out desProValue);
                            spPropertyName = proValueList[i];
                            if (sourProValueList != null && sourProValueList.Count > 0)
                            {
                                // The source row is passed as null, so leftover splits add no
                                // entry to the sell-token map.
                                AddSpPropertyBySysProValueList(toSysId, toShopId, sourProValueList, desPro, dicProIdWithValueAndSpProperty, ref defaultValueList, spPropertyName, toPropertyDic, singleProIdList, sourceSysPro, dicMatchDesSysPro, dicFidWithValueAndProIdWithProValueId, null);

                                // When AddSpPropertyBySysProValueList has already marked desPro
                                // matched, the loop exits here. Otherwise it is marked now. Either
                                // way only the first text that converts is used.
                                if(dicMatchDesSysPro.ContainsKey(desPro.GetInt("Id")))//判断属性是否存在 存在直接break
                                {
                                    break;
                               
                                }
                                dicMatchDesSysPro[desPro.GetInt("Id")] = desPro;
                                break;
                            }
                        }
                    }
                }
            }
        }


        //将对应的商品属性添加到商品属性列表
        private void AddSpPropertyBySysProValueList(int toSysId, int toShopId, IList<Entity> sourProValueList, Entity desPro, Dictionary<string, Entity> dicProIdWithValueAndSpProperty, ref IList<Entity> defaultValueList, string spPropertyName, Dictionary<int, Entity> toPropertyDic, List<int> singleProIdList, Entity sourceSysPro, Dictionary<int, Entity> dicMatchDesSysPro, Dictionary<string, string> dicFidWithValueAndProIdWithProValueId, Entity sourSpProperty)
        {
            // One reused variable. Each converted value that has text produces a new row.
            Entity spProperty = null;
            foreach (Entity sourProValueEnt in sourProValueList)
            {
                // Converted values with no Value text are skipped.
                if (!string.IsNullOrEmpty(sourProValueEnt.GetString("Value")))
                {
                    //添加新商品属性
                    spProperty = new Entity("Sp_property");
                    spProperty["Issellpro"] = desPro.GetBoolean("Issellpro") ? (int)TypeLibrary.YesOrNoType.Yes : (int)TypeLibrary.YesOrNoType.No;
                    spProperty["Modifytime"] = DateTime.Now;

                    // A value with a child property keeps the entered source text as its name,
                    // because the child carries the detail. Other values take the target value's
                    // own name.
                    if (sourProValueEnt.GetBoolean("Haschildproperty"))
                    {
                        spProperty["Name"] = spPropertyName;
                    }
                    else
                    {
                        spProperty["Name"] = sourProValueEnt.GetString("Name");
                    }

                    // Propertyid comes from the converted value, which can belong to another
                    // property than desPro. The keys still come from desPro.
                    spProperty["Propertyid"] = sourProValueEnt.GetInt("Propertyid");
                    spProperty["Propertykeys"] = desPro.GetString("keys");
                    spProperty["Shopid"] = toShopId;
                    spProperty["Sysid"] = toSysId;
                    // aliasName keeps the source text, which later lookups by alias rely on, as in
                    // GetPIdAndVId.
                    spProperty["aliasName"] = spPropertyName;
                    spProperty["Value"] = sourProValueEnt.GetString("Value");

                    if (desPro.GetBoolean("Issellpro") && sourSpProperty != null)
                    {
                        //key:旧属性fid:旧属性propertyName value:属性Id:属性valueId
                        dicFidWithValueAndProIdWithProValueId[sourSpProperty.GetString("Propertykeys") + "_" + sourSpProperty.GetString("Name")] = (sourProValueEnt.GetString("Propertyid") + ":" + sourProValueEnt.GetString("Id"));
                    }
                    // Only the first record created for each source property is kept in
                    // toPropertyDic. Later splits look it up there.
                    if (!toPropertyDic.ContainsKey(sourceSysPro.GetInt("Id")))
                    {
                        toPropertyDic[sourceSysPro.GetInt("Id")] = spProperty;
                        
                    }
                    


                    //保存匹配的属性
                    if (!dicMatchDesSysPro.ContainsKey(sourProValueEnt.GetInt("Propertyid")))
                    {
                        // Marks the value's property as matched, so later candidate choices and
                        // GetSpPropertyByItemName skip it. A property other than desPro is loaded
                        // in full from sys_sysProperty.
                        if (desPro.GetInt("Id") == sourProValueEnt.GetInt("Propertyid"))
                        {
                            dicMatchDesSysPro[sourProValueEnt.GetInt("Propertyid")] = desPro;
                        }
                        else
                        {
                            dicMatchDesSysPro[sourProValueEnt.GetInt("Propertyid")] = new Entity("Sys_sysProperty").FindByKey(sourProValueEnt.GetInt("Propertyid"));
                        }
                    }
                    // With several converted values and no child property, all values share the
                    // key "id_" and are joined with "、". For example "A" then "B" gives "A、B". A
                    // single value gets its own key "id_value".
                    if ((sourProValueList.Count > 1) && !sourProValueEnt.GetBoolean("Haschildproperty"))
                    {
                        if (dicProIdWithValueAndSpProperty.ContainsKey(desPro.GetString("Id") + "_"))
                        {
                            Entity spPropertyr = dicProIdWithValueAndSpProperty[desPro.GetString("Id") + "_"];
                            Entity spPropertys = spPropertyr;
                            // spPropertys is the same object as spPropertyr, so this appends the
                            // value to the stored row. The row built in this pass is dropped.
                            spPropertyr["Value"] = spPropertys["Value"] + "、" + sourProValueEnt.GetString("Value");
                        }
                        else
                        {
                            dicProIdWithValueAndSpProperty[desPro.GetString("Id") + "_"] = spProperty;
                        }
                    }
                    else
                    {
                        // Key example: desPro 12 with value "345" gives "12_345". A later equal
                        // key replaces the row.
                        dicProIdWithValueAndSpProperty[desPro.GetString("Id") + "_" + spProperty.GetString("Value")] = spProperty;
                        // valueType 0 marks a single-choice property. Its id is recorded so that
                        // default values for it are skipped.
                        if (desPro.GetInt("Valuetype") == 0)
                        {
                            singleProIdList.Add(desPro.GetInt("Id"));
                        }
                        //取得默认值
                        GetDefaultValueList(desPro.GetInt("Id"), toSysId, toShopId, desPro.GetString("Name"), spProperty.GetString("Value"), ref defaultValueList);
                    }
                }
            }
        }
        /// <summary>
        /// 取得相应的属性默认值，并组织属性对象
        /// </summary>
        /// <param name="toProductId"></param>
        /// <param name="toProValue"></param>
        /// <param name="toSysId"></param>
        /// <param name="toShopId"></param>
        /// <param name="toProName"></param>
        /// <param name="defaultValueList"></param>
        private void GetDefaultValueList(int toProductId, int toSysId, int toShopId, string toProName, string toProValue, ref IList<Entity> defaultValueList)
        {
            // Passes the property id in the toProductId parameter. It is used here as the id of
            // the property whose default value is looked up.
            Entity tempDefValueEnt = productDataService.GetDefaultValue(toProductId, toProValue);
            // No default entry for this property and value means nothing is added.
            if (tempDefValueEnt == null)
            {
                return;
            }
            int DefaultValueId = 0;
            string DefaultPropertyValue = null;
            Entity defValueEnt = null;

            // Default values are stored as JSON-like fragments such as
            // {"id":"prop_123",...,"vl":"abc"}. Each fragment yields property id 123 and value
            // "abc".
            string PropertySetRegStr = "{\"id\":\"prop_(?<proId>\\d*).*?,\"vl\":\"(?<proValue>.*?)\"}";
            Regex PP_Regex = new Regex(PropertySetRegStr);
            // Reads the Defaultvalue field of the default entry. Text not in the exact quoted
            // shape gives no match and no rows.
            MatchCollection MC = PP_Regex.Matches(tempDefValueEnt.GetString("Defaultvalue"));

            foreach (Match m in MC)
            {
                DefaultValueId = DataConvert.ToInt(m.Groups["proId"].Value);
                DefaultPropertyValue = m.Groups["proValue"].Value;
                defValueEnt = new Entity("Sp_property");
                defValueEnt["Sysid"] = toSysId;
                defValueEnt["Shopid"] = toShopId;
                defValueEnt["Propertyid"] = DefaultValueId;
                // Every default row carries the name of the property whose value brought it in,
                // not its own property name, and it has no item id yet.
                defValueEnt["Name"] = toProName;
                defValueEnt["Value"] = DefaultPropertyValue;

                defaultValueList.Add(defValueEnt);
            }
        }

        /// <summary>
        /// 是否为同一用途的属性
        /// </summary>
        /// <param name="proName1"></param>
        /// <param name="proName2"></param>
        /// <returns></returns>
        public bool IsSameUseSellPro(string proName1, string proName2)
        {
            // An empty name never matches.
            if (string.IsNullOrEmpty(proName1) || string.IsNullOrEmpty(proName2))
            {
                return false;
            }
            // Two names count as the same purpose when both contain one of these keywords,
            // covering colour, size code, length, size, package and height. For example "颜色分类" and
            // "主要颜色" both contain "颜".
            string[] proNames = new string[] { "颜", "码", "长度", "尺", "套餐", "身高" };

            // Keywords are tried in order and the first shared one decides. For example "尺码" and
            // "鞋码" share "码", so they count as the same purpose.
            foreach (string str in proNames)
            {
                if (proName1.IndexOf(str) >= 0 && proName2.IndexOf(str) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 取得对应的属性值
        /// </summary>
        /// <param name="targetSellProValueList"></param>
        /// <param name="customPropertyValue"></param>
        /// <param name="isColor"></param>
        private Entity GetMatchSellProValue(IList<Entity> targetSellProValueList, string customPropertyValue, bool isColor, int toSysId)
        {
            // Returns null for an empty list or empty input rather than guessing.
            if (targetSellProValueList == null || targetSellProValueList.Count <= 0)
            {
                return null;
            }

            if (string.IsNullOrEmpty(customPropertyValue))
            {
                return null;
            }

            // Matching ignores case and surrounding spaces. Empty or blank input never matches.
            customPropertyValue = customPropertyValue.Trim().ToLower();
            if (string.IsNullOrEmpty(customPropertyValue))
            {
                return null;
            }

            // Stays null until one of the containment steps chooses a target.
            Entity sysSysProEnt = null;

            //1.对属性进行替换
            customPropertyValue = OpeCustomPropertyValue(customPropertyValue);

            //2.完全相等
            foreach (Entity sysProValue in targetSellProValueList)
            {
                // The colour suffix "色" is stripped from the candidate names as well as from the
                // input, so that "红色" equals "红". The strip is written back into the entity names,
                // which affects the later steps too.
                sysProValue["name"] = sysProValue.GetString("name").Replace("色", "");
                // Candidate names are lower-cased for the comparison only. The input was
                // lower-cased already.
                if (sysProValue["name"].ToString().ToLower() == customPropertyValue)
                {
                    return sysProValue;
                }
            }

            //3.规格属性值名称相同
            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao)
            {
                // Taobao targets accept only the exact match above.
                return null;
            }

            // Values like "红/Red (大)" are split on slashes, brackets and spaces. Any part equal to
            // a target name counts as a match.
            string[] cusValues = customPropertyValue.Split(new char[] { '/', '(', ')', '（', '）', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (cusValues.Length > 1)
            {
                // Targets are tried in list order and input parts in order, so the first target
                // with any equal part wins. Single-part input was already covered by the exact
                // test.
                foreach (Entity sysProValue in targetSellProValueList)
                {
                    foreach (string str in cusValues)
                    {
                        if (sysProValue["name"].ToString().ToLower() == str)
                        {
                            return sysProValue;
                        }
                    }
                }
            }

            // Next, target names with several parts are split too. For example input "red" and
            // target "红/Red" meet on "red".
            foreach (Entity sysProValue in targetSellProValueList)
            {
                string[] proValues = sysProValue.GetString("name").Split(new char[] { '/', '(', ')', '（', '）', ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (proValues.Length > 1)
                {
                    foreach (string str1 in proValues)
                    {
                        foreach (string str2 in cusValues)
                        {
                            if (str1.ToLower() == str2)
                            {
                                return sysProValue;
                            }
                        }
                    }
                }
            }

            // A target can enter a list several times, which does not change the shortest or
            // longest choice below.
            List<Entity> targetContainsInput = new List<Entity>();
            List<Entity> inputContainsTarget = new List<Entity>();
            List<Entity> targetChineseContainsInput = new List<Entity>();
            List<Entity> inputChineseContainsTarget = new List<Entity>();
            foreach (Entity sysProValue in targetSellProValueList)
            {
                string[] proValues = sysProValue.GetString("name").Split(new char[] { '/', '(', ')', '（', '）', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str1 in proValues)
                {
                    // GetChineseStr keeps only the first run of CJK characters. For example
                    // "Red红色款" gives "红色款". The two ...ChineseContains... lists compare those runs
                    // between target and input.
                    string targetChinese = GetChineseStr(str1);
                    foreach (string str2 in cusValues)
                    {
                        //4.属性值都相包含
                        if (str1.ToLower().IndexOf(str2) >= 0)
                        {
                            targetContainsInput.Add(sysProValue);
                        }
                        // Input part contains target part, the reverse test.
                        if (str2.IndexOf(str1.ToLower()) >= 0)
                        {
                            inputContainsTarget.Add(sysProValue);
                        }

                        // Only the Chinese runs are compared in the next two tests. Parts without
                        // Chinese characters skip them.
                        string inputChinese = GetChineseStr(str2);
                        if (!string.IsNullOrEmpty(targetChinese) && !string.IsNullOrEmpty(inputChinese))
                        {
                            if (targetChinese.ToLower().IndexOf(inputChinese) >= 0)
                            {
                                targetChineseContainsInput.Add(sysProValue);
                            }

                            if (inputChinese.IndexOf(targetChinese.ToLower()) >= 0)
                            {
                                inputChineseContainsTarget.Add(sysProValue);
                            }
                        }
                    }
                }
            }

            // Fallback order: the shortest target whose Chinese run contains the input's run;
            // then, when not a colour, the shortest target containing the input; then the longest
            // target whose run lies inside the input's run; then, when not a colour, the longest
            // target contained in the input.
            foreach (Entity row1 in targetChineseContainsInput)
            {
                if (sysSysProEnt == null)
                {
                    sysSysProEnt = row1;
                }
                else if (row1.GetString("name").Length < sysSysProEnt.GetString("name").Length)
                {
                    // Only a strictly shorter name replaces the candidate, so on equal length the
                    // earlier one stays.
                    sysSysProEnt = row1;
                }
            }

            if (sysSysProEnt != null)
            {
                return sysSysProEnt;
            }

            //5.取独立颜色最短(是颜色)
            if (!isColor)
            {
                // For non-colour input the shortest target containing an input part wins. For
                // example input "l" with targets "XL" and "XXL" picks "XL".
                foreach (Entity row1 in targetContainsInput)
                {
                    if (sysSysProEnt == null)
                    {
                        sysSysProEnt = row1;
                    }
                    else if (row1.GetString("name").Length < sysSysProEnt.GetString("name").Length)
                    {
                        sysSysProEnt = row1;
                    }
                }
            }

            if (sysSysProEnt != null)
            {
                return sysSysProEnt;
            }

            //6.获取最长匹配(是颜色)
            foreach (Entity row2 in inputChineseContainsTarget)
            {
                if (sysSysProEnt == null)
                {
                    sysSysProEnt = row2;
                }
                else if (row2.GetString("name").Length > sysSysProEnt.GetString("name").Length)
                {
                    // Strictly longer wins here, so equal lengths keep the earlier candidate.
                    sysSysProEnt = row2;
                }
            }

            if (sysSysProEnt != null)
            {
                return sysSysProEnt;
            }

            //7.取独立颜色最长(不是颜色)
            if (!isColor)
            {
                // For non-colour input the longest target contained in the input wins. For example
                // input "xxxl" with targets "XL" and "XXL" picks "XXL".
                foreach (Entity row2 in inputContainsTarget)
                {
                    if (sysSysProEnt == null)
                    {
                        sysSysProEnt = row2;
                    }
                    else if (row2.GetString("name").Length > sysSysProEnt.GetString("name").Length)
                    {
                        sysSysProEnt = row2;
                    }
                }
            }

            // Null when no step produced a candidate.
            return sysSysProEnt;
        }

        private string GetChineseStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // The range U+4E00 to U+9FA5 covers the common CJK ideographs. Only the first run is
            // returned, so "红A蓝" gives "红".
            Regex reg = new Regex(@"[\u4E00-\u9FA5]+");
            Match mat = reg.Match(str);

            if (mat.Success)
            {
                return mat.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// 对自定义属性值进行替换
        /// </summary>
        /// <param name="customPropertyValue"></param>
        /// <returns></returns>
        private string OpeCustomPropertyValue(string customPropertyValue)
        {
            // Null and empty input give an empty string, not null.
            if (string.IsNullOrEmpty(customPropertyValue))
            {
                return string.Empty;
            }

            // The colour suffix "色" is removed so that "红色" and "红" compare equal.
            customPropertyValue = customPropertyValue.Replace("色", "");

            // Adds the equivalent X-run to sizes written with a digit, so that both spellings can
            // match. For example "2XL" becomes "2XL/XXL" and "3xl" becomes "3xl/XXXL". The first
            // test is case-sensitive on "XL", so lowercase "xl" alone never enters.
            if (customPropertyValue.IndexOf("XL") >= 0)
            {
                // Sizes are checked from 2XL upward and the first hit wins, so "2XL-3XL" only gets
                // "/XXL" added.
                if (customPropertyValue.IndexOf("2XL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    customPropertyValue += "/XXL";
                }
                else if (customPropertyValue.IndexOf("3XL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    customPropertyValue += "/XXXL";
                }
                else if (customPropertyValue.IndexOf("4XL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    customPropertyValue += "/XXXXL";
                }
                else if (customPropertyValue.IndexOf("5XL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    customPropertyValue += "/XXXXXL";
                }
                else if (customPropertyValue.IndexOf("6XL", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    customPropertyValue += "/XXXXXXL";
                }
            }

            return customPropertyValue;
        }

        /// <summary>
        /// 保存商品Ampazon主题
        /// </summary>
        private void SaveAmazonTheme(IDbHelper dbHelper, int themeId, int toProductId, int toShopId, int toSysId)
        {
            // The theme value is stored on the item as a normal property row.
            Entity ent = new Entity("sys_sysPropertyValue", dbHelper).FindByKey(themeId);
            // An unknown theme value id writes nothing.
            if (ent == null)
            {
                return;
            }

            Entity proEnt = new Entity("sp_property", dbHelper);
            proEnt["itemId"] = toProductId;
            proEnt["shopId"] = toShopId;
            proEnt["sysId"] = toSysId;
            // The row sits under the theme value's own property, with the value's name and code.
            proEnt["propertyId"] = ent.GetInt("propertyId");
            proEnt["name"] = ent.GetString("name");
            proEnt["value"] = ent.GetString("value");
            proEnt["modifyTime"] = DateTime.Now;
            proEnt.Insert();
        }

        /// <summary>
        /// 复制亚马逊扩展信息并插入
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="productId"></param>
        /// <param name="toProductId"></param>
        private void CopyAmazonExtendInfo(IDbHelper dbHelper, int productId, int toProductId, int toShopId)
        {
            // Any missing extension row is inserted as an empty row, so that each Amazon item has
            // all four extension rows.
            Entity ent = new Entity("amazon_sp_item", dbHelper).FindByKey(productId);
            // The source row is read by key with the source item id.
            if (ent == null)
            {
                ent = new Entity("amazon_sp_item", dbHelper);
            }
            // The loaded row is reused: its itemId and shopId are set to the new item and shop,
            // and Insert writes a row with the source's other values.
            ent["itemId"] = toProductId;
            ent["shopId"] = toShopId;
            ent.Insert();

            Entity keyWordEnt = new Entity("amazon_sp_itemKeyWords", dbHelper).FindByKey(productId);
            if (keyWordEnt == null)
            {
                keyWordEnt = new Entity("amazon_sp_itemKeyWords", dbHelper);
            }
            keyWordEnt["itemId"] = toProductId;
            keyWordEnt["shopId"] = toShopId;
            keyWordEnt.Insert();

            Entity warningEnt = new Entity("amazon_sp_itemWarnings", dbHelper).FindByKey(productId);
            if (warningEnt == null)
            {
                warningEnt = new Entity("amazon_sp_itemWarnings", dbHelper);
            }
            warningEnt["itemId"] = toProductId;
            warningEnt["shopId"] = toShopId;
            warningEnt.Insert();

            Entity warrantyEnt = new Entity("amazon_sp_ItemWarranty", dbHelper).FindByKey(productId);
            if (warrantyEnt == null)
            {
                warrantyEnt = new Entity("amazon_sp_ItemWarranty", dbHelper);
            }
            warrantyEnt["itemId"] = toProductId;
            warrantyEnt["shopId"] = toShopId;
            warrantyEnt.Insert();
        }

        /// <summary>
        /// 复制亚马逊扩展信息并插入
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="productId"></param>
        /// <param name="toProductId"></param>
        private void CopyAmazonExtendInfo(IDbHelper dbHelper, int productId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            Entity ent = null;
            Entity keyWordEnt = null;
            Entity warningEnt = null;
            Entity warrantyEnt = null;
            // isTmp picks the source tables (mb_ template or sp_ live) and isPasttoTmp picks the
            // destination tables, so all four directions share this code.
            if (!isTmp)
            {
                ent = new Entity("amazon_sp_item", dbHelper).FindByKey(productId);
                keyWordEnt = new Entity("amazon_sp_itemKeyWords", dbHelper).FindByKey(productId);
                warningEnt = new Entity("amazon_sp_itemWarnings", dbHelper).FindByKey(productId);
                warrantyEnt = new Entity("amazon_sp_ItemWarranty", dbHelper).FindByKey(productId);
            }
            else
            {
                ent = new Entity("amazon_mb_item", dbHelper).FindByKey(productId);
                keyWordEnt = new Entity("amazon_mb_itemKeyWords", dbHelper).FindByKey(productId);
                warningEnt = new Entity("amazon_mb_itemWarnings", dbHelper).FindByKey(productId);
                warrantyEnt = new Entity("amazon_mb_ItemWarranty", dbHelper).FindByKey(productId);
            }
            Entity newItem =null ;
            Entity newKeyWord =null ;
            Entity newWarnings = null;
            Entity newWarranty = null;
            if (!isPasttoTmp)
            {
                newItem = new Entity("amazon_sp_item", dbHelper);
                newKeyWord = new Entity("amazon_sp_itemKeyWords", dbHelper);
                newWarnings = new Entity("amazon_sp_itemWarnings", dbHelper);
                newWarranty = new Entity("amazon_sp_ItemWarranty", dbHelper);
            }
            else
            {
                newItem = new Entity("amazon_mb_item", dbHelper);
                newKeyWord =new Entity("amazon_mb_itemKeyWords", dbHelper); 
                newWarnings =new Entity("amazon_mb_itemWarnings", dbHelper); 
                newWarranty =new Entity("amazon_mb_ItemWarranty", dbHelper);
            }

            if (ent != null)
            {
                // Every loaded field is copied by name onto the new entity. The item id is
                // overridden after the loop.
                for (int i = 0; i < ent.Fields.Count; i++)
                {
                    // Copying from the template table to the live table skips batterynumber. All
                    // other fields are copied by name.
                    if (isTmp && (!isPasttoTmp))
                    {
                        if (ent.Fields[i].FieldName == "batterynumber")
                        {
                            continue;
                        }
                    }
                    newItem.SetValue(ent.Fields[i].FieldName, ent.Fields[i].FieldValue);
                }
                
                // Written after the field loop, so it replaces the copied source item id.
                newItem["itemid"] = toProductId;
                newItem.Insert();
            }

            if (keyWordEnt != null)
            {
                for (int i = 0; i < keyWordEnt.Fields.Count; i++)
                {
                    newKeyWord.SetValue(keyWordEnt.Fields[i].FieldName, keyWordEnt.Fields[i].FieldValue);
                }
                newKeyWord["itemid"] = toProductId;
                newKeyWord.Insert();
            }

            if (warningEnt != null)
            {
                for (int i = 0; i < warningEnt.Fields.Count; i++)
                {
                    newWarnings.SetValue(warningEnt.Fields[i].FieldName, warningEnt.Fields[i].FieldValue);
                }
                newWarnings["itemid"] = toProductId;
                newWarnings.Insert();
            }

            if (warrantyEnt != null)
            {
                for (int i = 0; i < warrantyEnt.Fields.Count; i++)
                {
                    newWarranty.SetValue(warrantyEnt.Fields[i].FieldName, warrantyEnt.Fields[i].FieldValue);
                }
                newWarranty["itemid"] = toProductId;
                newWarranty.Insert();
            }
        }

        /// <summary>
        /// 复制亚马逊子商品信息
        /// </summary>
        private void CopyAmazonChildInfo(IDbHelper dbHelper, int productId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            Entity sourceGroupItem = null;
            Entity newSellPro = null;
            Entity source = null;
            Entity keyWord = null;
            Entity warning = null;
            Entity warranty = null;
            Entity descRec = null;
            Entity newItem = null;
            Entity newKeyWord = null;
            Entity newWarnings = null;
            Entity newWarranty = null;
            Entity newItemcontent = null;
            IList<Entity> childItems = null;
            
            if (!isTmp)
            {
                // Children are rows of the source table whose parentid is the source item, with
                // sysid 5, not deleted, and owned by the logged-in user.
                childItems = new Entity("sp_item", dbHelper).FindByWhere("parentid={0} and del=0 and sysid=5 and sszgusername={1}", productId, LoginOnLine.CurLoginUser.UserName);
            }
            else
            {
                childItems = new Entity("mb_item", dbHelper).FindByWhere("parentid={0} and del=0 and sysid=5 and sszgusername={1}", productId, LoginOnLine.CurLoginUser.UserName);
            }
            if (childItems != null && childItems.Count > 0)
            {
                foreach (Entity rela in childItems)
                {
                    // New entities are made for every child, because the lookups below replace
                    // these variables with their results or with null.
                    if (!isTmp)
                    {
                        source = new Entity("amazon_sp_item", dbHelper);
                        keyWord = new Entity("amazon_sp_itemKeyWords", dbHelper);
                        warning = new Entity("amazon_sp_itemWarnings", dbHelper);
                        warranty = new Entity("amazon_sp_ItemWarranty", dbHelper);
                        descRec = new Entity("sp_itemcontent", dbHelper);
                    }
                    else
                    {
                        source = new Entity("amazon_mb_item", dbHelper); 
                        keyWord =new Entity("amazon_mb_itemKeyWords", dbHelper); 
                        warning =new Entity("amazon_mb_itemWarnings", dbHelper);
                        warranty =new Entity("amazon_mb_ItemWarranty", dbHelper);
                        descRec = new Entity("mb_itemcontent", dbHelper);
                    }
                    if (!isPasttoTmp)
                    {
                        sourceGroupItem = new Entity("sp_item", dbHelper);
                        newSellPro =new Entity("sp_sellproperty", dbHelper);
                        newItem = new Entity("amazon_sp_item", dbHelper);
                        newKeyWord = new Entity("amazon_sp_itemKeyWords", dbHelper);
                        newWarnings = new Entity("amazon_sp_itemWarnings", dbHelper);
                        newWarranty = new Entity("amazon_sp_ItemWarranty", dbHelper);
                        newItemcontent = new Entity("sp_itemcontent", dbHelper);
                    }
                    else
                    {
                        sourceGroupItem = new Entity("mb_item", dbHelper);
                        newSellPro = new Entity("mb_sellproperty", dbHelper);
                        newItem = new Entity("amazon_mb_item", dbHelper);
                        newKeyWord = new Entity("amazon_mb_itemKeyWords", dbHelper);
                        newWarnings = new Entity("amazon_mb_itemWarnings", dbHelper);
                        newWarranty = new Entity("amazon_mb_ItemWarranty", dbHelper);
                        newItemcontent = new Entity("mb_itemcontent", dbHelper);
                    }

                    // The child's own id is saved before rela is changed. It is needed to find the
                    // child's pictures, content, sell row and extension rows.
                    int sourceGroupitemId = rela.GetInt("id");
                    rela["parentid"] = toProductId;

                    // The child is re-parented to the new item before it is copied, so the copy
                    // points to the new parent.
                    int newId = this.CopyProductBasicInfo(dbHelper, rela, toShopId, isTmp, isPasttoTmp);
                    //复制商品图片信息
                    this.CopyProductPictures(dbHelper, rela.GetString("photo"), sourceGroupitemId, newId, toShopId, isTmp, isPasttoTmp);

                    // The new parent's sell row that references this child is re-pointed to the
                    // child's copy. Sell properties must therefore be copied before the children.
                    newSellPro = newSellPro.GetFirstByWhere("itemid={0} and childItemId={1}", toProductId, sourceGroupitemId);
                    if (newSellPro != null)
                    {
                        newSellPro["childItemId"] = newId;
                        newSellPro.UpdateByKey();
                    }

                    // descRec is replaced by the query result, so it is null when the child has no
                    // content row.
                    descRec = descRec.GetFirstByWhere("itemid={0}", sourceGroupitemId);
                    if (descRec != null)
                    {
                        for (int i = 0; i < descRec.Fields.Count; i++)
                        {
                            newItemcontent.SetValue(descRec.Fields[i].FieldName, descRec.Fields[i].FieldValue);
                        }
                        // The key is reset to 0 so that Insert creates a new content row.
                        newItemcontent["id"] = 0;//主键置0
                        newItemcontent["itemid"] = newId;

                        newItemcontent.Insert();
                    }

                    // Extension rows are read by key with the child's source id.
                    source = source.FindByKey(sourceGroupitemId);
                    if (source != null)
                    {
                        for (int i = 0; i < source.Fields.Count; i++)
                        {
                            if (isTmp && (!isPasttoTmp))
                            {
                                if (source.Fields[i].FieldName == "batterynumber")
                                {
                                    continue;
                                }
                            }
                            newItem.SetValue(source.Fields[i].FieldName, source.Fields[i].FieldValue);
                        }
                        // Unlike the parent's extension rows, child rows also get the target
                        // shopid.
                        newItem["itemid"] = newId;
                        newItem["shopid"] = toShopId;
                        newItem.Insert();
                    }

                    keyWord= keyWord.FindByKey(sourceGroupitemId);
                    if (keyWord != null)
                    {
                        for (int i = 0; i < keyWord.Fields.Count; i++)
                        {
                            newKeyWord.SetValue(keyWord.Fields[i].FieldName, keyWord.Fields[i].FieldValue);
                        }
                        newKeyWord["itemid"] = newId;
                        newKeyWord["shopid"] = toShopId;
                        newKeyWord.Insert();
                    }

                    warning=warning.FindByKey(sourceGroupitemId);
                    if (warning != null)
                    {
                        for (int i = 0; i < warning.Fields.Count; i++)
                        {
                            newWarnings.SetValue(warning.Fields[i].FieldName, warning.Fields[i].FieldValue);
                        }
                        newWarnings["itemid"] = newId;
                        newWarnings["shopid"] = toShopId;
                        newWarnings.Insert();
                    }

                    warranty =warranty.FindByKey(sourceGroupitemId);
                    if (warranty != null)
                    {
                        for (int i = 0; i < warranty.Fields.Count; i++)
                        {
                            newWarranty.SetValue(warranty.Fields[i].FieldName, warranty.Fields[i].FieldValue);
                        }
                        newWarranty["itemid"] = newId;
                        newWarranty["shopid"] = toShopId;
                        newWarranty.Insert();
                    }
                }
            }
        }

        /// <summary>
        /// 复制商品销售属性
        /// </summary>
        public void TranslateProductSellProperty(IDbHelper dbHelper, int fromProductId, int fromSysId, int toProductId, int toSysId, int toShopId, Dictionary<string, string> dicSourceProNameAndDesProName, Dictionary<int, int> dicFromProIdAndToProId, int sortId)
        {
            // Within one system the sell properties are copied unchanged.
            if (fromSysId == toSysId)
            {
                // The seven-argument sell copy checks the systems again and does the copying.
                this.CopyProductSellProperty(dbHelper, fromProductId, fromSysId, toProductId, toSysId, toShopId);

                return;
            }

            //取得目标值在目标销售属性的对应值
            DataTable dtSourceSellProperty = DbUtil.FindDtBySql(dbHelper, "select * from sp_sellProperty where itemId = {0} ", fromProductId);
            // A source without SKU rows has nothing to convert.
            if (dtSourceSellProperty.Rows.Count == 0)
            {
                return;
            }

            // Only three cross-system pairs are converted: Taobao to RalsaVel, anything to Amazon,
            // and RalsaVel to Taobao. Any other pair leaves the target without sell properties.
            if ((fromSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao) && (toSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel))
            {
                // The name map here comes from property translation, so the new custom properties
                // carry the target property names where these are known.
                TranSellProFromTaobaoToRalsavel(dbHelper, fromProductId, toProductId, toSysId, toShopId, dicSourceProNameAndDesProName, dtSourceSellProperty);
                //删除多余的销售属性                
                DelSproperty(toProductId);
                //添加机型图
                AddSellPic(fromProductId, toProductId);
            }
            else if ((fromSysId != (int)TypeLibrary.EShopType.RQEnum.Amazon) && (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon))
            {
                // Every non-Amazon source goes through the theme-based conversion. Without a theme
                // map it returns without writing.
                TransSellProToAmazon(dbHelper, toProductId, toSysId, toShopId, dicSourceProNameAndDesProName, dtSourceSellProperty, dicFromProIdAndToProId);
            }
            else if (fromSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel && toSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao)
            {
                // sortId is the explicit target category, or 0 when none was chosen.
                TransSellProFromRalsavelToTaobao(dbHelper, fromProductId, toSysId, toShopId, sortId, toProductId);
                AddTaobaoSellPic(fromProductId, toProductId);               
            }
        }

        private void AddTaobaoSellPic(int fromProductId, int toProductId)
        {
            // The reverse of AddSellPic: custom values with a picture file become sp_property
            // rows. They are written under the valueType 3 child of the matched property, with the
            // file name as both name and value.
            string sqlCIDEx = "SELECT * FROM sp_customPropertyValue WHERE  picFile LIKE 'pic%.jpg' AND itemId = " + fromProductId;
            // fromProductId is an int, so concatenation keeps the SQL numeric.
            DataTable dtNewCIDEx = DbUtil.FindDtBySql(sqlCIDEx);

            //还需要设置商品属性表的机型图picFile字段
            if (dtNewCIDEx.Rows.Count > 0)
            {
                Entity spPropertyEnt = null;
                foreach (DataRow drnewCID in dtNewCIDEx.Rows)
                {
                    // A new entity per row. It is inserted only when both lookups below succeed.
                    spPropertyEnt= new Entity("sp_property");
                    // The target item's property row whose name equals the custom value text.
                    Entity sysSysProEnt = new Entity("sp_property").GetFirstByWhere("itemId = {0} and name= {1}", toProductId, DataConvert.ToString(drnewCID["customPropertyValue"]));
                    if (sysSysProEnt != null)
                    {
                        int propertyId = sysSysProEnt.GetInt("propertyId");
                        string name = sysSysProEnt.GetString("name");
                        Entity sysSysEnt = new Entity("sys_sysProperty").FindByKey(propertyId);
                        if (sysSysEnt != null)
                        {
                            int sporertyId = 0;
                            // A property with a parent is resolved to that parent, so the picture
                            // child is searched under the top-level property.
                            if (sysSysEnt.GetInt("parentId") > 0)
                            {
                                sporertyId = sysSysEnt.GetInt("parentId");  
                            }
                            else
                            {
                                sporertyId = sysSysEnt.GetInt("id");  
                            }
                            name = sysSysEnt.GetString("name");
                             // Under a property without a parent, the search looks for a child of
                             // the property itself with its own name.
                             sysSysEnt = new Entity("sys_sysProperty").GetFirstByWhere("parentId = {0} and name ={1} and valueType = 3", sporertyId, name);
                            if (sysSysEnt != null)
                            {
                                //itemId 商品ID shopId 店铺ID  sysId系统类型  propertyId 属性ID  propertyKeys 属性的keys
                                spPropertyEnt["itemId"] = toProductId;
                                // shopId and sysId come from the matched target row, not from
                                // arguments.
                                spPropertyEnt["shopId"] = sysSysProEnt.GetInt("shopId");
                                spPropertyEnt["sysId"] = sysSysProEnt.GetInt("sysId");
                                spPropertyEnt["propertyId"] = sysSysEnt.GetInt("id");
                                spPropertyEnt["name"] = DataConvert.ToString(drnewCID["picFile"]);
                                spPropertyEnt["value"] = DataConvert.ToString(drnewCID["picFile"]);
                                spPropertyEnt["modifyTime"] = DateTime.Now;
                                spPropertyEnt["propertyKeys"] = sysSysEnt.GetString("keys");
                                spPropertyEnt["isSellPro"] = (int)TypeLibrary.YesOrNoType.Yes;
                                spPropertyEnt.Insert();
                            }
                           
                        }
                       
                    }
                }

            }
        }

        /// <summary>
        /// 从拍拍到淘宝的转销售属性
        /// </summary>
        private void TransSellProFromRalsavelToTaobao(IDbHelper dbHelper, int fromProductId, int toSysId, int toShopId, int sortId, int toProductId)
        {
            // Converts RalsaVel custom sell properties into Taobao sell properties and SKU rows for
            // the new item, then sets its stock.
            int itemNum = 0;
            // Filled by TransSellProperty with the new sp_property rows to insert.
            IList<Entity> listSpPropertys = new List<Entity>();
            // Returns the new sell rows and fills itemNum with their summed stock. listSpPropertys
            // receives the value rows picked for the target.
            IList<Entity> listsellpro = TransSellProperty(fromProductId, toSysId, toShopId, sortId, ref itemNum, ref listSpPropertys);
            if (listsellpro != null && listsellpro.Count > 0)
            {
                foreach (Entity ent in listsellpro)
                {
                    // Built without a helper, so binding here sends the inserts through dbHelper.
                    ent.DbHelper = dbHelper;
                    //添加商品的id
                    ent["itemId"] = toProductId;
                    ent["shopId"] = toShopId;
                    ent["sysId"] = toSysId;
                    ent["modifyTime"] = DateTime.Now;
                    ent.Insert();

                }
            }
            if (listSpPropertys != null && listSpPropertys.Count > 0)
            {
                foreach (Entity ent in listSpPropertys)
                {
                    ent.DbHelper = dbHelper;
                    ent["itemId"] = toProductId;
                    ent["shopId"] = toShopId;
                    ent["sysId"] = toSysId;
                    ent.Insert(); 
                }
            }
            // The item's stock is replaced by the summed stock of the converted SKU rows.
            Entity prodItem = new Entity("sp_item").FindByKey(toProductId);            
            if (prodItem != null)
            {
                prodItem.DbHelper = dbHelper;
                prodItem["nums"] = itemNum;               
                prodItem["modifyDate"] = DateTime.Now;                              
                prodItem.UpdateByKey();
            }
        }

        /// <summary>
        /// 对于非亚马逊类别的销售属性进行转换
        /// </summary>
        private IList<Entity> TransSellProperty(int fromProductId, int toSysId, int toShopId, int toSortId, ref int itemNums, ref IList<Entity> newlistSpProperty)
        {
            Entity entSpro = new Entity("sp_property");
            string strSpro = "itemId = {0}";
            // All properties of the source item. New rows are appended to this list below as well.
            IList<Entity> listSpProperty = entSpro.FindByWhere(strSpro, fromProductId);

            IList<Entity> newSpro = new List<Entity>();
            // The RalsaVel custom properties of the source item. Each is matched to a target sell
            // property.
            IList<Entity> listcustp = new Entity("sp_customProperty").FindByWhere("itemId = {0}", fromProductId);
            if (listcustp == null || listcustp.Count <= 0)
            {
                // Without custom properties, custom values, or target-category properties there is
                // nothing to map, so an empty list is returned rather than null.
                return newSpro;
            }
            IList<Entity> listcustpv = new Entity("sp_customPropertyValue").FindByWhere("itemId = {0}", fromProductId);
            if (listcustpv == null || listcustpv.Count <= 0)
            {
                return newSpro;
            }

            // Target category properties, used to find the free-text children of chosen values.
            IList<Entity> sysproty = new Entity("sys_sysProperty").FindByWhere("sortId = {0}", toSortId);
            if (sysproty == null || sysproty.Count <= 0)
            {
                return newSpro;
            }
            Dictionary<int, int> DicProId = new Dictionary<int, int>();
            foreach (Entity dt in sysproty)
            {
                //属性值为分类属性值时对应为系统属性的父ID
                if (dt.GetInt("Valuetype") == 2)
                {
                    // Properties of valueType 2 are keyed by their parentprovalueid. This lets a
                    // chosen value id lead to the child property that holds free text for that
                    // value.
                    DicProId[dt.GetInt("Parentprovalueid")] = dt.GetInt("Id");
                }
            }
            
            //以customPropertyId为键，记录商品自定义属性值sp_customPropertyValue
            Dictionary<int, List<Entity>> dicCustProValueByPid = new Dictionary<int, List<Entity>>();
            foreach (Entity dt in listcustpv)
            {
                // Custom values grouped by their custom property id.
                if (dicCustProValueByPid.ContainsKey(dt.GetInt("Custompropertyid")))
                {
                    dicCustProValueByPid[dt.GetInt("Custompropertyid")].Add(dt);
                }
                else
                {
                    dicCustProValueByPid[dt.GetInt("Custompropertyid")] = new List<Entity>() { dt };
                }
            }

            //记录源商品属性值列表，以属性ID为关键字
            Dictionary<int, List<Entity>> dicSourProValueByPid = new Dictionary<int, List<Entity>>();
            if (listSpProperty != null && listSpProperty.Count > 0)
            {
                foreach (Entity dr in listSpProperty)
                {
                    // Source property rows grouped by propertyId.
                    if (dicSourProValueByPid.ContainsKey(dr.GetInt("Propertyid")))
                    {
                        dicSourProValueByPid[dr.GetInt("Propertyid")].Add(dr);
                    }
                    else
                    {
                        dicSourProValueByPid[dr.GetInt("Propertyid")] = new List<Entity>() { dr };
                    }
                }
            }
            IList<Entity> desProValuesList = null;
            IList<Entity> desSpValueList = null;
            Dictionary<string, Entity> dicDesSpValueByProValue = null;

            Entity desProValue = null;
            Entity desSpProValue = null;
            List<Entity> sourProValues = null;
            List<Entity> onlyProValue = null;
            //记录旧属性ID和新属性ID的对应关系
            Dictionary<int, int> dicSourceProIdAndDesProId = new Dictionary<int, int>();
            //记录旧属性值ID和新属性值ID的对应关系
            Dictionary<int, int> dicFidAndProId = new Dictionary<int, int>();
            Dictionary<string, int> dicSpValueByName = null;
            Entity entyrecord = null;
            int newId = 0;
            string value = string.Empty;
            Dictionary<int, List<int>> dicFromIdWithToId = new Dictionary<int, List<int>>();

            //根据分类获取目标销售属性
            IList<Entity> targetSellProValueList = GetSellPropertyBySortId(toSortId);
            // Each custom property of the source is matched to a target sell property in two
            // steps. Matching by name through ConvertPropertyToOtherSortByProName comes first. If
            // that finds nothing, the same-purpose keyword test in IsSameUseSellPro is used
            // instead.
            foreach (Entity enty in listcustp)
            {
                // A custom property with no values is skipped.
                if (dicCustProValueByPid.ContainsKey(enty.GetInt("Id")))
                {
                    onlyProValue = dicCustProValueByPid[enty.GetInt("Id")];
                    //根据值匹配目标类别下的属性值
                    desProValuesList = productDataService.ConvertPropertyToOtherSortByProName(enty.GetString("Custompropertyname"), null, toSortId, 0, null);
                    if ((desProValuesList == null || desProValuesList.Count <= 0) && targetSellProValueList != null)
                    {
                       
                        foreach (Entity eyt in targetSellProValueList)
                        {
                            if (IsSameUseSellPro(enty.GetString("Custompropertyname"), eyt.GetString("Name")))
                            {
                                desProValuesList = new List<Entity>() { eyt };
                                break;
                            }
                        }
                    }
                    // desProValuesList can still be null here when targetSellProValueList supplied
                    // no match.
                    if (desProValuesList != null && desProValuesList.Count > 0)
                    {
                        desProValue = null;
                        // Only a candidate flagged as sell property is used. Without one, the
                        // custom property stays unmapped and its tokens are dropped later.
                        foreach (Entity dt in desProValuesList)
                        {
                            if (dt.GetBoolean("Issellpro"))
                            {
                                desProValue = dt;
                                break;
                            }
                        }

                        if (desProValue != null)
                        {
                            // This pair turns the custom property id into the target property id
                            // in the token rewrite below.
                            dicSourceProIdAndDesProId[enty.GetInt("Id")] = desProValue.GetInt("Id");
                            desSpValueList = new Entity("sys_sysPropertyValue").FindByWhere("propertyId = {0}", desProValue.GetInt("id"));
                            if (desSpValueList != null && desSpValueList.Count > 0)
                            {
                                dicDesSpValueByProValue = new Dictionary<string, Entity>();
                                foreach (Entity dt in desSpValueList)
                                {
                                    // Target values keyed by their Value code. A repeated code
                                    // keeps the last entry.
                                    dicDesSpValueByProValue[dt.GetString("Value")] = dt;
                                }

                                //源商品已选中的属性值
                                dicSpValueByName = new Dictionary<string, int>();
                                // Source rows whose propertyId equals the target property id.
                                // These exist only when the source item already holds values of
                                // that property.
                                if (dicSourProValueByPid.ContainsKey(desProValue.GetInt("Id")))
                                {
                                    sourProValues = dicSourProValueByPid[desProValue.GetInt("Id")];
                                    foreach (Entity dr in sourProValues)
                                    {
                                        if (dicDesSpValueByProValue.ContainsKey(dr.GetString("Value")))
                                        {
                                            desSpProValue = dicDesSpValueByProValue[dr.GetString("Value")];
                                            // Keyed by display name, so custom values can be
                                            // matched by text.
                                            dicSpValueByName[desSpProValue.GetString("Name")] = desSpProValue.GetInt("Id");
                                        }
                                    }
                                }

                                foreach (Entity cusProValue in onlyProValue)
                                {
                                    newId = 0;
                                    value = cusProValue.GetString("Custompropertyvalue");
                                    // When the source item already selected values of the target
                                    // property, those values are handed out one per custom value.
                                    // An exact name match is used first, otherwise any remaining
                                    // value is used. Each handed-out value is removed, so no two
                                    // custom values receive the same target value.
                                    if (dicSpValueByName.Count > 0)
                                    {
                                        if (dicSpValueByName.ContainsKey(value))
                                        {
                                            newId = dicSpValueByName[value];
                                        }
                                        else
                                        {
                                            // Takes whichever entry the dictionary yields first.
                                            foreach (KeyValuePair<string, int> kv in dicSpValueByName)
                                            {
                                                value = kv.Key;
                                                newId = kv.Value;
                                                break;
                                            }
                                        }
                                        dicSpValueByName.Remove(value);
                                    }
                                    else
                                    {
                                        // With no preselected values, the first target value not
                                        // yet assigned is taken. A value whose name equals the
                                        // custom value wins, and the loop stops there. A record
                                        // for the chosen value is queued for insertion into
                                        // sp_property.
                                        desSpProValue = null;
                                        foreach (Entity dr in dicDesSpValueByProValue.Values)
                                        {
                                            // dicFidAndProId holds assigned target value ids as
                                            // its values. This check keeps one target value from
                                            // being used by two custom values.
                                            if (!dicFidAndProId.ContainsValue(dr.GetInt("Id")))
                                            {
                                                if (newId == 0)
                                                {
                                                    desSpProValue = dr;
                                                    newId = desSpProValue.GetInt("Id");
                                                }
                                                if (dr.GetString("Name").Equals(value))
                                                {
                                                    desSpProValue = dr;
                                                    newId = desSpProValue.GetInt("Id");
                                                    break;
                                                }
                                            }
                                        }
                                        if (desSpProValue != null)
                                        {
                                            entyrecord = new Entity("Sp_property");
                                            entyrecord["Issellpro"] = (int)TypeLibrary.YesOrNoType.Yes;
                                            entyrecord["Modifytime"] = DateTime.Now;
                                            entyrecord["Name"] = desSpProValue.GetString("Name");
                                            entyrecord["Propertyid"] = desProValue.GetInt("Id");
                                            entyrecord["Propertykeys"] = desProValue.GetString("Keys");
                                            entyrecord["Shopid"] = toShopId;
                                            entyrecord["Sysid"] = toSysId;
                                            entyrecord["Value"] = desSpProValue.GetString("Value");
                                            // Queued in newlistSpProperty, which the caller
                                            // inserts for the new item.
                                            listSpProperty.Add(entyrecord);
                                            newlistSpProperty.Add(entyrecord);

                                            // value and newId now describe the chosen target
                                            // value, which the check below compares with the
                                            // original text.
                                            value = desSpProValue.GetString("Name");
                                            newId = desSpProValue.GetInt("Id");
                                        }
                                    }

                                    if (newId > 0)
                                    {
                                        // DicProId maps a value id to a child property of
                                        // valueType 2. When the chosen target value name differs
                                        // from the source text, the original text is also stored
                                        // under that child property, so the source wording is
                                        // kept.
                                        if (DicProId.ContainsKey(newId) && (value != cusProValue.GetString("Custompropertyvalue")))
                                        {
                                            entyrecord = new Entity("Sp_property");
                                            entyrecord["Issellpro"] = (int)TypeLibrary.YesOrNoType.Yes;
                                            entyrecord["Modifytime"] = DateTime.Now;
                                            entyrecord["Name"] = cusProValue.GetString("Custompropertyvalue");
                                            entyrecord["Propertyid"] = DicProId[newId];
                                            entyrecord["Shopid"] = toShopId;
                                            entyrecord["Sysid"] = toSysId;
                                            entyrecord["Value"] = cusProValue.GetString("Custompropertyvalue");
                                            listSpProperty.Add(entyrecord);
                                            newlistSpProperty.Add(entyrecord);
                                        }

                                        // Maps the custom value id to the target value id. The
                                        // token rewrite reads it, and the free-value search avoids
                                        // values already in it.
                                        dicFidAndProId[cusProValue.GetInt("Id")] = newId;
                                        // dicFromIdWithToId is only tested for being empty below.
                                        // No entry means nothing was mapped, and no SKU rows come
                                        // back.
                                        if (dicFromIdWithToId.ContainsKey(enty.GetInt("Id")))
                                        {
                                            dicFromIdWithToId[enty.GetInt("Id")].Add(cusProValue.GetInt("Id"));
                                        }
                                        else
                                        {
                                            dicFromIdWithToId[enty.GetInt("Id")] = new List<int>() { cusProValue.GetInt("Id") };
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (dicFromIdWithToId.Count <= 0)
            {
                return newSpro;
            }

            Entity sproty = new Entity("Sp_sellProperty");
            string sql = "itemId = {0}";
            // Source SKU rows. Each yields at most one target row.
            IList<Entity> reslist = sproty.FindByWhere(sql, fromProductId);
            if (reslist == null || reslist.Count <= 0)
            {
                return newSpro;
            }

            // Each source sell-property token has the form customPropertyId:valueId:name followed
            // by a pipe. For example "12:345:Red|" gives cusProId 12, cusProValueId 345 and
            // sellProName "Red". A pipe is appended to the stored string before matching so that
            // the last token also ends in one.
            Regex reg = new Regex(@"(?<cusProId>\d+):(?<cusProValueId>\d+):(?<sellProName>[^|]*)\|");
            MatchCollection ms = null;
            string strrec = string.Empty;
            string sellProName = string.Empty;
            Entity cusvalue = null;
            int cusProId = 0;
            int cusProValueId = 0;
            string sellproInfo = string.Empty;
            string newSellProInfo = string.Empty;
            StringBuilder sbr = null;
            StringBuilder sbr1 = null;
            Dictionary<string, string> dicSellProInfoId = new Dictionary<string, string>();
            Dictionary<string, string> dicSellProInfoId1 = new Dictionary<string, string>();

            Entity ent = null;
            int totalNums = 0;
            foreach (Entity itemsell in reslist)
            {
                sbr = new StringBuilder();
                sbr1 = new StringBuilder();

                ms = reg.Matches(itemsell.GetString("Sellproinfos") + "|");

                foreach (Match match in ms)
                {
                    // match.Value includes the trailing pipe, so the cache key is the whole token,
                    // such as "12:345:Red|".
                    sellproInfo = match.Value;
                    sellProName = match.Groups["sellProName"].Value;

                    // Identical source tokens map to identical target tokens, so the first result
                    // is cached and reused for later SKU rows.
                    if (dicSellProInfoId.ContainsKey(sellproInfo))
                    {
                        newSellProInfo = dicSellProInfoId[sellproInfo];
                    }
                    else
                    {
                        cusProId = DataConvert.ToInt(match.Groups["cusProId"].Value);
                        cusProValueId = DataConvert.ToInt(match.Groups["cusProValueId"].Value);
                        // A token's first number may be a custom property value id rather than a
                        // custom property id. In that case it is resolved to its owning
                        // customPropertyId, and the lookup is tried again. A token that still has
                        // no mapping is dropped from the new combination.
                        if (!dicSourceProIdAndDesProId.ContainsKey(cusProId) || !dicFidAndProId.ContainsKey(cusProValueId))
                        {
                            cusvalue = new Entity("sp_customPropertyValue").FindByKey(cusProId);
                            if (cusvalue != null)
                            {
                                cusProId = cusvalue.GetInt("customPropertyId");
                            }
                            if (!dicSourceProIdAndDesProId.ContainsKey(cusProId) || !dicFidAndProId.ContainsKey(cusProValueId))
                            {
                                continue;
                            }
                        }
                        // The rewritten token keeps the source display name but swaps both ids.
                        // For example "12:345:Red" becomes "desPropertyId:desValueId:Red" when 12
                        // and 345 are both mapped.
                        newSellProInfo = dicSourceProIdAndDesProId[cusProId] + ":" + dicFidAndProId[cusProValueId] + ":" + sellProName;
                        // Tokens that fail to map are not cached, so each occurrence repeats the
                        // lookup.
                        dicSellProInfoId[sellproInfo] = newSellProInfo;
                    }

                    if (!string.IsNullOrEmpty(newSellProInfo))
                    {
                        // Tokens are joined with "|" and names with ";", for example
                        // "|1:2:Red|3:4:XL" and ";Red;XL". Both are trimmed below.
                        sbr.Append("|" + newSellProInfo);
                        sbr1.Append(";" + sellProName);
                    }
                }

                string str = sbr.ToString();
                // Removes the leading pipe: "|1:2:Red|3:4:XL" becomes "1:2:Red|3:4:XL".
                strrec = str.Trim(new char[] { '|' });

                if (string.IsNullOrEmpty(strrec))
                {
                    // A row with no mapped token gives no target row and adds no stock.
                    continue;
                }

                // Two source SKU rows can collapse to the same target combination once unmapped
                // tokens are dropped. Only the first such row is kept.
                if (dicSellProInfoId1.ContainsKey(strrec))
                {
                    continue;
                }

                ent = new Entity("Sp_sellProperty");
                // The new sell-property row is stamped with system id 1, whatever the toSysId
                // argument holds.
                ent["Sysid"] = 1;
                ent["Shopid"] = toShopId;
                ent["Sellproinfos"] = strrec;
                ent["Name"] = sbr1.ToString().Trim(new char[] { ';' });
                // Price, stock, code and remark are carried over from the source row.
                ent["Price"] = itemsell.GetString("Price");
                ent["Nums"] = itemsell.GetString("Nums");
                ent["Code"] = itemsell.GetString("Code");
                ent["Remark"] = itemsell.GetString("Remark");
                ent["Modifytime"] = DateTime.Now;
                newSpro.Add(ent);
                //记录旧销售属性字符串
                dicSellProInfoId1[strrec] = ent.GetString("Name");
                //记录该销售属性对应商品数量
                totalNums += itemsell.GetInt("Nums");
            }
            
            itemNums = totalNums;
            return newSpro;
        }

        private IList<Entity> GetSellPropertyBySortId(int toSortId)
        {
            // Null rather than an empty list comes back when the category has no properties or no
            // sell properties. TransSellProperty tests for null.
            DataTable dtproperty = new Entity("Sys_sysProperty").FindDtByWhere("sortId = {0}", toSortId);//类别属性
            if (dtproperty == null || dtproperty.Rows.Count <= 0)//无数据直接返回
            {
                return null;
            }

            // The filter compares isSellPro numerically.
            DataRow[] rows = dtproperty.Select("isSellPro=1");//取销售属性
            if (rows.Length <= 0)//无数据直接返回
            {
                return null;
            }
            //将dt行转换为Entity集合
            return TransDataRowsToSysSysProList(dtproperty, rows);
        }

        /// <summary>
        /// 将DataRow转换到实体集合
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        private IList<Entity> TransDataRowsToSysSysProList(DataTable dt, DataRow[] rows)
        {
            IList<Entity> lstSysSysPro = new List<Entity>();
            if (rows == null || rows.Length <= 0)
            {
                return lstSysSysPro;
            }

            Entity sysSysPro = null;
            for (int i = 0; i < rows.Length; i++)
            {
                // Each row is copied column by column into a new entity, so the result can be read
                // with GetString and GetInt like loaded entities.
                sysSysPro = new Entity("Sys_sysProperty");

                foreach (DataColumn column in dt.Columns)
                {
                    sysSysPro.SetValue(column.ColumnName, rows[i][column]);
                }

                lstSysSysPro.Add(sysSysPro);
            }

            return lstSysSysPro;
        }

        /// <summary>
        /// 淘宝转拍拍的销售属性
        /// </summary>
        private void TranSellProFromTaobaoToRalsavel(IDbHelper dbHelper, int fromProductId, int toProductId, int toSysId, int toShopId, Dictionary<string, string> dicSourceProNameAndDesProName, DataTable dtSourceSellProperty)
        {
            //记录已使用的属性值和属性的对应关系
            Dictionary<string, string> dicValueAndSortId = new Dictionary<string, string>();
            // Passed to GetPIdAndVId, which caches the target property found for each source
            // property id.
            Dictionary<string, TransInfo> dicProIdAndTransInfo = new Dictionary<string, TransInfo>();
            // Target value codes already handed out, so later values pick different ones.
            List<string> vidList = new List<string>();

            string sellProInfos = String.Empty;
            string proId = String.Empty;
            string proValueId = String.Empty;
            string cusPropertyValue = String.Empty;
            string cusProperty = String.Empty;
            string cusPropertyId = String.Empty;
            string cusPropertyValueId = String.Empty;

            Entity custproper = null;
            Entity custpropervalue = null;
            Entity entycus = null;
            //记录属性ID对应的属性名
            Dictionary<string, string> haveName = new Dictionary<string, string>();
            //记录属性值ID对应的属性值
            Dictionary<string, string> haveTbValue = new Dictionary<string, string>();
            //记录属性ID对应的自定义属性ID
            Dictionary<string, string> haveTbName = new Dictionary<string, string>();
            //记录拍拍的属性值列表
            Dictionary<string, TransInfo> haveCustomPropVal = new Dictionary<string, TransInfo>();
            //记录属性值对应的关系
            string regex = "(?<proId>\\d*):(?<proValueId>\\d*)[^|]*:(?<proValue>[^:]*)\\|";
            MatchCollection ms = null;
            
            // Starts empty on each call. GetPIdAndVId fills it once from the target item's sell
            // rows.
            Dictionary<int, int> dicTaobaoPIdAndRalsaVelPId = new Dictionary<int, int>();
            foreach (DataRow dr in dtSourceSellProperty.Rows)
            {
                sellProInfos = dr["sellProInfos"].ToString().Trim();

                StringBuilder stback = new StringBuilder();
                StringBuilder stback2 = new StringBuilder();
                // Taobao sell tokens are read as propertyId:valueId...:valueName followed by a
                // pipe. A pipe is appended so the final token matches too.
                ms = Regex.Matches(sellProInfos + "|", regex, RegexOptions.IgnoreCase);
                foreach (Match match in ms)
                {
                    string pid = String.Empty;
                    string vid = String.Empty;
                    string value = String.Empty;
                    string propertyId = String.Empty;

                    proId = match.Groups["proId"].Value;//对应商品的属性ID
                    proValueId = match.Groups["proValueId"].Value;//对应商品的属性值ID
                    cusPropertyValue = match.Groups["proValue"].Value;//对应商品的属性Value
                    // Special characters are normalised before the text is stored or matched.
                    cusPropertyValue = ReplaceSpecialCharForRalsavel(cusPropertyValue);

                    // Each source property is inserted into sp_customProperty only once per item.
                    // Later SKU rows reuse the cached name and new id.
                    if (haveName.ContainsKey(proId) && haveTbName.ContainsKey(proId))//已转换的属性无需要插入
                    {
                        cusProperty = haveName[proId];
                        cusPropertyId = haveTbName[proId];
                    }
                    else
                    {
                        // Only the name column of the source system property is loaded.
                        custproper = new Entity("sys_sysProperty").FindByKey(proId, "name"); //进行转移到其他平台属性
                        
                        cusProperty = custproper.GetString("name");
                        // The target name from property translation is used when known, otherwise
                        // the source name.
                        if (dicSourceProNameAndDesProName != null && dicSourceProNameAndDesProName.ContainsKey(cusProperty))
                        {
                            cusProperty = dicSourceProNameAndDesProName[cusProperty];
                        }
                        cusProperty = ReplaceSpecialCharForRalsavel(cusProperty);

                        //插入属性(记录对应属性到商品自定义属性，并返回性属自定义属性id)
                        entycus = new Entity("sp_customProperty", dbHelper);
                        entycus["itemId"] = toProductId;
                        entycus["sysid"] = toSysId;
                        entycus["customPropertyName"] = cusProperty;//对应商品的属性Name                   
                        entycus["modifyTime"] = DateTime.Now;

                        // Insert returns the saved row. Its id is the custom property id used in
                        // every token of this property.
                        cusPropertyId = entycus.Insert().GetString("id");

                        // Both caches are keyed by the source property id text from the token.
                        haveName[proId] = cusProperty;
                        haveTbName[proId] = cusPropertyId;
                    }

                    //记录属性值对应的数据
                    if (haveCustomPropVal.ContainsKey(proValueId))
                    {
                        //属性值id
                        cusPropertyValueId = haveCustomPropVal[proValueId].CustProValueId;
                        // A value seen before reuses everything cached for it, so no second custom
                        // value or sp_property row is created.
                        pid = haveCustomPropVal[proValueId].Pid;
                        vid = haveCustomPropVal[proValueId].Vid;
                        value = haveCustomPropVal[proValueId].Value;
                        propertyId = haveCustomPropVal[proValueId].PropertyId;
                    }
                    else
                    {
                        // A value name seen before is reused from the cache.
                        if (haveTbValue.ContainsKey(proValueId))
                        {
                            cusPropertyValue = haveTbValue[proValueId];
                        }
                        else
                        {
                            // An empty value name in the token is filled from the system value
                            // table by valueId.
                            if (string.IsNullOrEmpty(cusPropertyValue))
                            {
                                // An empty name in the token is filled from the system value table
                                // by value id.
                                custpropervalue = new Entity("sys_sysPropertyValue").FindByKey(proValueId, "name");
                                cusPropertyValue = custpropervalue.GetString("name");
                            }
                            haveTbValue[proValueId] = cusPropertyValue;
                        }
                        cusPropertyValue = ReplaceSpecialCharForRalsavel(cusPropertyValue);


                        // Resolves the target property keys (pid), the value code (vid), the value
                        // name and the property id, and may insert a sell row for the target item.
                        // cusProperty can be replaced by the target property name.
                        GetPIdAndVId(dicTaobaoPIdAndRalsaVelPId, vidList, dicProIdAndTransInfo, dicValueAndSortId, proId, fromProductId, toProductId, cusPropertyValue, toShopId, toSysId, ref pid, ref vid, ref value, ref propertyId, ref cusProperty);
                        // vid is recorded, so step 3 of GetPIdAndVId skips it for later values.
                        if (!vidList.Contains(vid))
                        {
                            vidList.Add(vid);
                        }
                        //插入属性值
                        entycus = new Entity("sp_customPropertyValue", dbHelper);
                        entycus["customPropertyId"] = cusPropertyId;
                        entycus["itemId"] = toProductId;
                        entycus["sysId"] = toSysId;
                        entycus["customPropertyName"] = cusProperty;
                        entycus["customPropertyValue"] = cusPropertyValue;//对应商品的属性值
                        entycus["customPropertyValueName"] = value;
                        entycus["customPropertyValueId"] = vid;
                        // The alias keeps the converted source text. GetPIdAndVId later looks up
                        // sp_property by this alias.
                        entycus["customPropertyAliasName"] = cusPropertyValue;//假名不需要进行替换（即转移过去的属性值的原始值）                    
                        entycus["modifyTime"] = DateTime.Now;
                        //插入新的属性值得到新的属性值记录ID
                        cusPropertyValueId = entycus.Insert().GetString("id");

                        // Cached by source value id, so the same value in later SKU rows reuses
                        // this custom value row.
                        TransInfo transInfo = new TransInfo();
                        transInfo.CustProValueId = cusPropertyValueId;
                        transInfo.Pid = pid;
                        transInfo.PropertyId = propertyId;
                        transInfo.Value = value;
                        transInfo.Vid = vid;
                        
                        haveCustomPropVal[proValueId] = transInfo;
                    }
                    //customPropertyId:customPropertyValueId:属性名:属性值
                    stback.Append(cusPropertyId + ":" + cusPropertyValueId + ":" + cusProperty + ":" + cusPropertyValue + "|");
                    // saleAttr uses pid:vid, then "?", then the value text, for example
                    // "10:20?Red|".
                    stback2.Append(pid + ":" + vid + "?" + cusPropertyValue + "|");
                }
                //插入销售属性
                Entity entysell = new Entity("sp_sellProperty", dbHelper);
                entysell["itemId"] = toProductId;
                entysell["shopId"] = toShopId;
                entysell["sysId"] = toSysId;
                // Outer pipes are trimmed, leaving the tokens joined by "|".
                entysell["sellProInfos"] = stback.ToString().Trim(new char[] { '|' });
                entysell["price"] = dr["Price"];
                entysell["nums"] = dr["Nums"];
                entysell["code"] = dr["Code"];
                entysell["remark"] = dr["Remark"];
                entysell["modifyTime"] = DateTime.Now;
                // Sale price, its date range, standard product id, state and id type are copied as
                // they are.
                entysell["saleprice"] = dr["saleprice"];
                entysell["salepricebegindate"] = dr["salepricebegindate"];
                entysell["salepriceenddate"] = dr["salepriceenddate"];
                entysell["standardproductid"] = dr["standardproductid"];
                entysell["state"] = dr["state"];
                entysell["productidtype"] = dr["productidtype"];
                entysell["saleAttr"] = stback2.ToString().Trim(new char[] { '|' });
                entysell.Insert();
            }
        }


        /// <summary>
        /// 取得对应的PId,VId
        /// </summary>
        /// <param name="proId"></param>
        /// <param name="fromProductId"></param>
        /// <param name="itemId"></param>
        /// <param name="aliasName"></param>
        /// <param name="toShopId"></param>
        /// <param name="toSysId"></param>
        /// <param name="Pid"></param>
        /// <param name="Vid"></param>
        /// <param name="proName"></param>
        private void GetPIdAndVId(Dictionary<int, int> dicTaobaoPIdAndRalsaVelPId, List<string> vidList, Dictionary<string, TransInfo> dicProIdAndTransInfo, Dictionary<string, string> dicValueAndSortId, string proId, int fromProductId, int itemId, string aliasName, int toShopId, int toSysId, ref string Pid, ref string Vid, ref string value, ref string propertyId, ref string proName)
        {
            //1.如果名称与别名相同可直接取得该商品属性值
            Entity spProEnt = new Entity("sp_property").GetFirstByWhere("itemId= {0} and aliasName = {1}", itemId, aliasName);
            // Step 1: the target item already has a property whose alias equals this value, so its
            // keys, value and id are reused as they are.
            if (spProEnt != null)
            {
                Pid = spProEnt.GetString("propertyKeys");
                Vid = spProEnt.GetString("value");
                value = spProEnt.GetString("name");
                propertyId = spProEnt.GetString("propertyId");

                // Cached under proId, so later values of the same source property go to step 2.
                TransInfo transInfo = new TransInfo();
                transInfo.Pid = Pid;
                transInfo.Vid = Vid;
                transInfo.Value = value;
                transInfo.PropertyId = propertyId;

                //记录对应属性值对应的信息(在取亚马逊属性值时，需要根据已可用的属性值过滤之)
                if (!dicProIdAndTransInfo.ContainsKey(proId))
                {
                    dicProIdAndTransInfo.Add(proId, transInfo);
                }
            }
            else
            {
                // Once a source property has a known target property, further values of it are
                // matched by name inside that property. When the name is not found, the first
                // value not yet in vidList is taken.
                if (dicProIdAndTransInfo.ContainsKey(proId))
                {
                    // Step 2 works inside the target property found earlier for this source
                    // property.
                    propertyId = dicProIdAndTransInfo[proId].PropertyId;
                    //2.属性相同，属性值不相同,查看属性名相同的值是否存在
                    Entity sysSysEnt = new Entity("sys_sysPropertyValue").GetFirstByWhere("propertyId = {0} and name = {1}",
                        propertyId, aliasName);
                    if (sysSysEnt != null)
                    {
                        //记录对应属性值对应的信息(在取亚马逊属性值时，需要根据已可用的属性值过滤之)
                        if (dicProIdAndTransInfo.ContainsKey(proId))
                        {
                            Pid = dicProIdAndTransInfo[proId].Pid;
                        }
                        // Vid and value come from the target value with the same name.
                        Vid = sysSysEnt.GetString("value");
                        value = sysSysEnt.GetString("name");
                        
                    }
                    //3.取得相当于第一个属性值
                    else
                    {
                        // Step 3: the first value of the property not yet in vidList. When every
                        // value is used, Vid and value stay as the caller passed them, which is
                        // empty.
                        IList<Entity> sysSysValues = new Entity("sys_sysPropertyValue").FindByWhere("propertyId = {0}", propertyId);
                        foreach (Entity sysValue in sysSysValues)
                        {
                            //查看是否被使用过
                            if (!vidList.Contains(sysValue.GetString("value")))
                            {
                                //记录对应属性值对应的信息(在取亚马逊属性值时，需要根据已可用的属性值过滤之)
                                if (dicProIdAndTransInfo.ContainsKey(proId))
                                {
                                    Pid = dicProIdAndTransInfo[proId].Pid;
                                }
                                Vid = sysValue.GetString("value");
                                value = sysValue.GetString("name");
                                break;
                            }
                        }
                    }

                    //插入属性
                    Entity ent = new Entity("sp_property");
                    // Every value reaching this branch gets a target sell row with the source text
                    // as alias.
                    ent["itemId"] = itemId;
                    ent["shopId"] = toShopId;
                    ent["sysId"] = toSysId;
                    ent["propertyId"] = propertyId;
                    ent["name"] = value;
                    ent["value"] = Vid;
                    ent["modifyTime"] = DateTime.Now;
                    ent["propertyKeys"] = Pid;
                    ent["isSellPro"] = (int)TypeLibrary.YesOrNoType.Yes;
                    ent["aliasName"] = aliasName;
                    ent.Insert();
                }
                else
                {
                    // The Taobao-to-RalsaVel property map is built lazily on first need from the
                    // target item's sell properties. Because it is a parameter passed by value,
                    // the reassignment is not seen by the caller, but the entries added through
                    // the same dictionary object are.
                    if (dicTaobaoPIdAndRalsaVelPId.Count == 0)
                    {
                        dicTaobaoPIdAndRalsaVelPId = GetTaobaoPIdAndRalsaVelPId(dicTaobaoPIdAndRalsaVelPId, fromProductId, itemId);
                    }

                    //首先取得转移属性对应类别属性的ID
                    int sysProIdRtn = 0;
                    // The top-level id of the source property (its parent when it has one) is the
                    // key into the pair map.
                    Entity desProEnt = new Entity("sys_sysProperty").FindByKey(proId);
                    if (desProEnt != null)
                    {
                        if (desProEnt.GetInt("parentId") > 0)
                        {
                            sysProIdRtn = desProEnt.GetInt("parentId");
                        }
                        else
                        {
                            sysProIdRtn = desProEnt.GetInt("id");
                        }
                    }
                    //4.取得对应的商品属性
                    int sortId = 0;
                    // The category of the target item, or 0 when it has none.
                    Entity sortEnt = new Entity("sp_sysSort").GetFirstByWhere("itemId = {0}", itemId);
                    if (sortEnt != null)
                    {
                        sortId = sortEnt.GetInt("sysSortId");
                    }

                    //5.取得转换后的类别属性
                    string strSql = null;
                    DataTable dtTemp = null;
                    // With a mapped target property, a value whose name contains "自定义" is taken in
                    // the item's category. Without one, the category's "自定义项" sell property is
                    // used. In both cases dicValueAndSortId keeps a value from being handed out
                    // twice.
                    if (dicTaobaoPIdAndRalsaVelPId != null && dicTaobaoPIdAndRalsaVelPId.Count > 0 && dicTaobaoPIdAndRalsaVelPId.ContainsKey(sysProIdRtn))
                    {
                        // The mapped target property supplies keys, id and name, which reach the
                        // caller through the ref parameters.
                        desProEnt = new Entity("sys_sysProperty").FindByKey(dicTaobaoPIdAndRalsaVelPId[sysProIdRtn]);
                        if (desProEnt != null)
                        {
                            Pid = desProEnt.GetString("keys");
                            propertyId = desProEnt.GetString("id");
                            proName = desProEnt.GetString("name");
                        }

                        // Built by concatenation from int values. The check against used values
                        // happens in C# below.
                        strSql = "select * from  sys_sysPropertyValue where propertyId =" + dicTaobaoPIdAndRalsaVelPId[sysProIdRtn] +
                            " and name like '%自定义%' and sortId =" + sortId;

                        dtTemp = DbUtil.FindDtBySql(strSql);
                        if (dtTemp.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtTemp.Rows)
                            {
                                if (dicValueAndSortId.Count <= 0 || !dicValueAndSortId.ContainsKey(row["value"].ToString()) || !dicValueAndSortId.ContainsValue(Pid))
                                {
                                    // The condition above lets a repeated value through only when
                                    // Pid is not among the stored values; its entry is then
                                    // overwritten.
                                    dicValueAndSortId[row["value"].ToString()] = Pid;
                                    Vid = row["value"].ToString();
                                    value = row["name"].ToString();
                                    break;
                                }
                            }
                        }

                        //插入属性
                        Entity sellProperty = new Entity("sp_property");
                        sellProperty["itemId"] = itemId;
                        sellProperty["shopId"] = toShopId;
                        sellProperty["sysId"] = toSysId;
                        sellProperty["propertyId"] = propertyId;
                        sellProperty["name"] = value;
                        sellProperty["value"] = Vid;
                        sellProperty["modifyTime"] = DateTime.Now;
                        sellProperty["propertyKeys"] = desProEnt.GetString("keys");
                        sellProperty["isSellPro"] = (int)TypeLibrary.YesOrNoType.Yes;
                        sellProperty["aliasName"] = aliasName;
                        sellProperty.Insert();

                    }
                    else
                    {
                        // Fallback: the category's free-text sell property named "自定义项" (custom
                        // item). Without it no row is written.
                        Entity customItemProperty = new Entity("sys_sysProperty").GetFirstByWhere("sortId = {0} and isSellPro = 1 and valueType = 1 and name='自定义项'", sortId);
                        if (customItemProperty != null)
                        {
                            Pid = customItemProperty.GetString("keys");
                            propertyId = customItemProperty.GetString("id");
                            proName = customItemProperty.GetString("name");
                            strSql = "select * from  sys_sysPropertyValue where propertyId =" + propertyId;

                            dtTemp = DbUtil.FindDtBySql(strSql);
                            if (dtTemp.Rows.Count > 0)
                            {
                                foreach (DataRow row in dtTemp.Rows)
                                {
                                    if (dicValueAndSortId.Count <= 0 || !dicValueAndSortId.ContainsKey(row["value"].ToString()) || !dicValueAndSortId.ContainsValue(Pid))
                                    {
                                        dicValueAndSortId[row["value"].ToString()] = Pid;
                                        Vid = row["value"].ToString();
                                        value = row["name"].ToString();
                                        break;
                                    }
                                }
                            }
                            Entity customSellProperty = new Entity("sp_property");
                            customSellProperty["itemId"] = itemId;
                            customSellProperty["shopId"] = toShopId;
                            customSellProperty["sysId"] = toSysId;
                            customSellProperty["propertyId"] = propertyId;
                            customSellProperty["name"] = value;
                            customSellProperty["value"] = Vid;
                            customSellProperty["modifyTime"] = DateTime.Now;
                            customSellProperty["propertyKeys"] = customItemProperty.GetString("keys");
                            customSellProperty["isSellPro"] = (int)TypeLibrary.YesOrNoType.Yes;
                            customSellProperty["aliasName"] = aliasName;
                            customSellProperty.Insert();

                        }
                    }

                }
            }
        }

        /// <summary>
        /// 取得旧类属性和新类属性号的对应信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="itemId"></param>
        private Dictionary<int, int> GetTaobaoPIdAndRalsaVelPId(Dictionary<int, int> dicTaobaoPIdAndRalsaVelPId, int fromProductId, int itemId)
        {
            // Pairs each target sell property with the source sell property whose name equals the
            // target alias. The key is the source property's top-level id, using parentId when one
            // is set.
            IList<Entity> sourceProList = new Entity("sp_property").FindByWhere("itemId= {0} and isSellPro=1", itemId);
            if (sourceProList != null && sourceProList.Count > 0)
            {
                int propertyId;
                string aliasName;
                int sysProIdRtn;
                foreach (Entity spPropertyEnt in sourceProList)
                {
                    propertyId = spPropertyEnt.GetInt("propertyId");
                    aliasName = spPropertyEnt.GetString("aliasName");
                    // The source row whose name equals the target alias links the two properties.
                    Entity sysSysEnt = new Entity("sp_property").GetFirstByWhere("itemId= {0} and name= {1}", fromProductId, aliasName);
                    if (sysSysEnt != null)
                    {
                        Entity desProEnt = new Entity("sys_sysProperty").FindByKey(sysSysEnt.GetInt("propertyId"));
                        if (desProEnt != null)
                        {
                            //首先取得转移属性对应类别属性的ID
                            sysProIdRtn = 0;
                            if (desProEnt.GetInt("parentId") > 0)
                            {
                                sysProIdRtn = desProEnt.GetInt("parentId");
                            }
                            else
                            {
                                sysProIdRtn = desProEnt.GetInt("id");
                            }
                            // The first pairing for each source property wins.
                            if (!dicTaobaoPIdAndRalsaVelPId.ContainsKey(sysProIdRtn))
                            {
                                dicTaobaoPIdAndRalsaVelPId.Add(sysProIdRtn, propertyId);
                            }
                        }
                    }
                }
            }
            return dicTaobaoPIdAndRalsaVelPId;
        }

        /// <summary>
        /// 替换拍拍属性中的特殊字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string ReplaceSpecialCharForRalsavel(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Null and empty strings come back unchanged.
                return str;
            }

            // Characters treated as special for RalsaVel are normalised. Bracket forms become "(" or
            // ")", "|" and "=" become "/", colons and exclamation marks become a space, and "#"
            // becomes "-". For example "【红】|A:1" becomes "(红)/A 1".
            Regex reg = new Regex(@"[\[［【《<＜（]", RegexOptions.IgnoreCase);
            str = reg.Replace(str, "(");
            reg = new Regex(@"[\]］】》>＞）]", RegexOptions.IgnoreCase);
            str = reg.Replace(str, ")");
            reg = new Regex(@"[\|=]", RegexOptions.IgnoreCase);
            str = reg.Replace(str, "/");
            reg = new Regex(@"[：:！!]", RegexOptions.IgnoreCase);
            str = reg.Replace(str, " ");
            reg = new Regex(@"[#＃]", RegexOptions.IgnoreCase);
            str = reg.Replace(str, "-");

            return str;
        }


        /// <summary>
        /// 记录转移数据成自定义属性
        /// </summary>
        private void TransSellProToAmazon(IDbHelper dbHelper, int toProductId, int toSysId, int toShopId, Dictionary<string, string> dicSourceProNameAndDesProName, DataTable dtSourceSellProperty, Dictionary<int, int> dicFromProIdAndToProId)
        {
            // Without a property map from the chosen theme no child items are created.
            if (dicFromProIdAndToProId == null || dicFromProIdAndToProId.Count <= 0)
            {
                return;
            }

            // The parent row. No UpdateByKey is called on it, so only the inserted copies carry
            // the fields changed below.
            Entity entyItem = new Entity("sp_item", dbHelper).FindByKey(toProductId);
            string itemName = entyItem.GetString("name");
            int id = 0;
            StringBuilder sb = null;

            //记录属性的ID和属性对象的实体
            Dictionary<int, Entity> dicDesProAndEnt = new Dictionary<int, Entity>();
            List<string> matchDesProValue = new List<string>();
            IList<Entity> lstDesPropertyValue = null;
            foreach (KeyValuePair<int, int> kv in dicFromProIdAndToProId)
            {
                // Only id and cssSelection of each target property are loaded. cssSelection
                // becomes the first field of every Amazon sell token.
                dicDesProAndEnt[kv.Key] = new Entity("sys_sysproperty", dbHelper).FindByKey(kv.Value, "id", "cssSelection");
                // Value names of all mapped target properties go into one list, so a name of one
                // property also counts as a match for another.
                lstDesPropertyValue = new Entity("sys_syspropertyValue", dbHelper).FindByWhere("propertyId={0}", new object[] { kv.Value }, "name");
                if (lstDesPropertyValue != null && lstDesPropertyValue.Count > 0)
                {
                    foreach (Entity entDesPropertyValue in lstDesPropertyValue)
                    {
                        matchDesProValue.Add(entDesPropertyValue.GetString("name"));
                    }
                }
            }

            string sellProInfos = string.Empty;
            int cusProId = 0;
            Entity cusPro = null;
            Entity entyrecord = null;
            string cusProValue = string.Empty;
            string cusValueName = string.Empty;
            StringBuilder sbSellProInfos = new StringBuilder();
            // Tokens are read as propertyId:valueId...:valueName followed by a pipe. Only the
            // first number and the final value text are used.
            string regex = @"(?<proId>\d*):(?<proValueId>\d*)[^|]*:(?<proValue>[^|]*)\|";
            MatchCollection ms = null;
            foreach (DataRow row in dtSourceSellProperty.Rows)
            {
                sellProInfos = row["sellProInfos"].ToString().Trim();
                sbSellProInfos = new StringBuilder();
                sb = new StringBuilder(itemName + "(");

                ms = Regex.Matches(sellProInfos + "|", regex, RegexOptions.IgnoreCase);
                foreach (Match match in ms)
                {
                    cusProId = DataConvert.ToInt(match.Groups["proId"].Value);
                    cusProValue = match.Groups["proValue"].Value;
                    sb.Append(cusProValue + ",");

                    // Tokens of unmapped properties still add to the child name, but not to
                    // sellProInfos.
                    if (dicDesProAndEnt.ContainsKey(cusProId))
                    {
                        cusPro = dicDesProAndEnt[cusProId];
                        // A value found among the target property's values is written with the
                        // property id in second place. Any other value keeps its own text there.
                        // The token becomes cssSelection:id-or-text:value:value.
                        if (matchDesProValue.Contains(cusProValue))
                        {
                            cusValueName = cusPro.GetString("id");
                        }
                        else
                        {
                            cusValueName = cusProValue;
                        }

                        sbSellProInfos.Append(cusPro.GetString("cssSelection") + ":" + cusValueName + ":" + cusProValue + ":" + cusProValue + "|");
                    }
                }
                // Each SKU becomes an Amazon child item named after the parent plus its values.
                // For example "Shirt" with Red and XL becomes "Shirt(Red,XL)".
                entyItem["name"] = sb.ToString().TrimEnd(new char[] { ',' }) + ")";
                // The same entity object is inserted once per row with parentId set to the parent.
                // Each Insert yields a new child id, which is linked through childItemId below.
                entyItem["parentId"] = toProductId;
                entyItem["code"] = row["Code"];
                entyItem["price"] = row["Price"];
                entyItem["nums"] = row["Nums"];
                id = entyItem.Insert().GetInt("id");
                // The sell row belongs to the parent and points to its child through childItemId.
                entyrecord = new Entity("sp_sellProperty", dbHelper);
                entyrecord["itemId"] = toProductId;
                entyrecord["shopId"] = toShopId;
                entyrecord["sysId"] = toSysId;
                // Outer pipes are trimmed. A row with no mapped token stores an empty string but
                // still gets its child item and sell row.
                entyrecord["sellProInfos"] = sbSellProInfos.ToString().Trim(new char[] { '|' });
                entyrecord["price"] = row["Price"];
                entyrecord["nums"] = row["Nums"];
                entyrecord["code"] = row["Code"];
                entyrecord["remark"] = row["Remark"];
                entyrecord["modifyTime"] = DateTime.Now;
                entyrecord["saleprice"] = row["saleprice"];
                entyrecord["salepricebegindate"] = row["salepricebegindate"];
                entyrecord["salepriceenddate"] = row["salepriceenddate"];
                entyrecord["standardproductid"] = row["standardproductid"];
                // State 0 for every new sell row, whatever the source state.
                entyrecord["state"] = 0;
                entyrecord["productidtype"] = row["productidtype"];
                entyrecord["name"] = entyItem["name"];
                // neworold is taken from the parent row, not from the source SKU.
                entyrecord["neworold"] = entyItem["neworold"];
                entyrecord["childItemId"] = id;
                entyrecord.Insert();
            }
        }
        /// <summary>
        /// 从拍拍产品编辑转到其他平台产品编辑
        /// </summary>
        /// <param name="dbHelper">数据连接器</param>
        /// <param name="toProductId">源商品ID</param>
        /// <param name="toSysId">目的平台类型</param>
        /// <param name="toShopId">目标店铺ID</param>
        /// <param name="dicSourceProNameAndDesProName">属性对应的新值</param>
        /// <param name="dtSourceSellProperty">旧值</param>
        /// <param name="dicFromProIdAndToProId">旧属性ID和新属性ID的对应关系</param>
        private void TransSellProFromRalsavelToAmazon(IDbHelper dbHelper, int toProductId, int toSysId, int toShopId, Dictionary<string, string> dicSourceProNameAndDesProName, DataTable dtSourceSellProperty, Dictionary<int, int> dicFromProIdAndToProId)
        {
            // Returns without writing when no theme map is given.
            if (dicFromProIdAndToProId == null || dicFromProIdAndToProId.Count <= 0)
            {
                return;
            }

            // The parent row is loaded once. Its name is the stem of every child name.
            Entity entyItem = new Entity("sp_item", dbHelper).FindByKey(toProductId);
            string itemName = entyItem.GetString("name");
            int id = 0;
            StringBuilder sb = null;

            //记录属性的ID和属性对象的实体
            Dictionary<int, Entity> dicDesProAndEnt = new Dictionary<int, Entity>();
            List<string> matchDesProValue = new List<string>();
            IList<Entity> lstDesPropertyValue = null;
            foreach (KeyValuePair<int, int> kv in dicFromProIdAndToProId)
            {
                // Only id and cssSelection of each target property are loaded. cssSelection heads
                // every new token.
                dicDesProAndEnt[kv.Key] = new Entity("sys_sysproperty", dbHelper).FindByKey(kv.Value, "id", "cssSelection");
                lstDesPropertyValue = new Entity("sys_syspropertyValue", dbHelper).FindByWhere("propertyId={0}", new object[] { kv.Value }, "name");
                if (lstDesPropertyValue != null && lstDesPropertyValue.Count > 0)
                {
                    foreach (Entity entDesPropertyValue in lstDesPropertyValue)
                    {
                        matchDesProValue.Add(entDesPropertyValue.GetString("name"));
                    }
                }
            }

            string sellProInfos = string.Empty;
            int cusProId = 0;
            Entity cusPro = null;
            Entity entyrecord = null;
            string cusProValue = string.Empty;
            string cusValueName = string.Empty;
            StringBuilder sbSellProInfos = new StringBuilder();
            string regex = @"(?<proId>\d*):(?<proValueId>\d*)[^|]*:(?<proValue>[^|]*)\|";
            MatchCollection ms = null;
            foreach (DataRow row in dtSourceSellProperty.Rows)
            {
                sellProInfos = row["sellProInfos"].ToString().Trim();
                sbSellProInfos = new StringBuilder();
                sb = new StringBuilder(itemName + "(");

                // A pipe is appended so that the last token matches too. Only the first number and
                // the last text of each token are used.
                ms = Regex.Matches(sellProInfos + "|", regex, RegexOptions.IgnoreCase);
                foreach (Match match in ms)
                {
                    cusProId = DataConvert.ToInt(match.Groups["proId"].Value);
                    cusProValue = match.Groups["proValue"].Value;
                    sb.Append(cusProValue + ",");

                    if (dicDesProAndEnt.ContainsKey(cusProId))
                    {
                        cusPro = dicDesProAndEnt[cusProId];
                        // A value that is also a value name of any mapped target property puts the
                        // property id in the second field. Other values repeat their own text.
                        if (matchDesProValue.Contains(cusProValue))
                        {
                            cusValueName = cusPro.GetString("id");
                        }
                        else
                        {
                            cusValueName = cusProValue;
                        }

                        sbSellProInfos.Append(cusPro.GetString("cssSelection") + ":" + cusValueName + ":" + cusProValue + ":" + cusProValue + "|");
                    }
                }
                // The child name is the parent name plus all values in brackets, for example "Bag"
                // with Black and Large gives "Bag(Black,Large)".
                entyItem["name"] = sb.ToString().TrimEnd(new char[] { ',' }) + ")";
                entyItem["parentId"] = toProductId;
                entyItem["code"] = row["Code"];
                entyItem["price"] = row["Price"];
                entyItem["nums"] = row["Nums"];
                // Each Insert of the reused entity creates one child row and returns its id.
                id = entyItem.Insert().GetInt("id");
                entyrecord = new Entity("sp_sellProperty", dbHelper);
                entyrecord["itemId"] = toProductId;
                entyrecord["shopId"] = toShopId;
                entyrecord["sysId"] = toSysId;
                entyrecord["sellProInfos"] = sbSellProInfos.ToString().Trim(new char[] { '|' });
                entyrecord["price"] = row["Price"];
                entyrecord["nums"] = row["Nums"];
                entyrecord["code"] = row["Code"];
                entyrecord["remark"] = row["Remark"];
                entyrecord["modifyTime"] = DateTime.Now;
                entyrecord["saleprice"] = row["saleprice"];
                entyrecord["salepricebegindate"] = row["salepricebegindate"];
                entyrecord["salepriceenddate"] = row["salepriceenddate"];
                entyrecord["standardproductid"] = row["standardproductid"];
                entyrecord["state"] = 0;
                entyrecord["productidtype"] = row["productidtype"];
                entyrecord["name"] = entyItem["name"];
                entyrecord["neworold"] = entyItem["neworold"];
                // The sell row is stored on the parent and linked to the child just created.
                entyrecord["childItemId"] = id;
                entyrecord.Insert();
            }
        }
        #region 商品转移
       
        public bool PastProduct(int productId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            bool success = true;
            // A new helper owns this transaction, so callers cannot join it.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            Entity frmProduct = null;
            // The shop is read without the user filter that GetShopEntityByShopId applies. An
            // unknown shop returns false before anything else is read.
            Entity entShop = new Entity("sys_shop").FindByKey(toShopId);
            if (entShop == null)
            {
                return false;
            }
            int toSysId = entShop.GetInt("sysid");

            if (!isTmp)
            {
                // isTmp picks the template table mb_item as the source. isPasttoTmp picks the
                // destination tables in every copy below.
                frmProduct = new Entity("sp_item", dbHelper).FindByKey(productId);
            }
            else
            {
                frmProduct = new Entity("mb_item", dbHelper).FindByKey(productId);
            }
            // A missing source counts as success, and nothing is copied.
            if (frmProduct == null)
            {
                return true;
            }

            try
            {
                // All copies go through one transaction. Any exception rolls the whole paste back
                // and returns false.
                dbHelper.BeginTransaction();

                //复制商品基本信息
                int newId = this.CopyProductBasicInfo(dbHelper, frmProduct, toShopId, isTmp, isPasttoTmp);
                //复制商品图片信息
                this.CopyProductPictures(dbHelper, frmProduct.GetString("photo"), productId, newId, toShopId, isTmp, isPasttoTmp);
                //复制商品文字描述信息
                this.CopyProductContentInfo(dbHelper, productId, newId, isTmp, isPasttoTmp);

                //复制商品所属类别信息
                this.CopyProductSort(dbHelper, productId, newId, toShopId, isTmp, isPasttoTmp);
                //复制商品属性
                this.CopyProductProperty(dbHelper, productId, newId, toShopId, isTmp, isPasttoTmp);
                //复制商品销售属性
                this.CopyProductSellProperty(dbHelper, productId, newId, toShopId, isTmp, isPasttoTmp);
                // Food rows follow the target system here, while MoveProduct checks the source
                // system.
                if (toSysId == (int)TypeLibrary.EShopType.RQEnum.TaoBao)
                {
                    //复制商品食品安全信息
                    CopyProductFoodInfo(dbHelper, productId, newId, isTmp, isPasttoTmp);
                }
                if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                {
                    //复制亚马逊扩展信息
                    CopyAmazonExtendInfo(dbHelper, productId, newId, toShopId, isTmp, isPasttoTmp);
                    //复制关联子商品信息
                    CopyAmazonChildInfo(dbHelper, productId, newId, toShopId, isTmp, isPasttoTmp);
                }

                // Template copies are not queued for upload.
                if (!isPasttoTmp)
                {
                    //创建操作
                    this.CreateOperation(dbHelper, newId, toShopId);
                }

                // Commits only after every copy, child items included, has succeeded.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex);
                dbHelper.Rollback();
                success = false;
            }

            return success;
        }

        public Entity GetShopEntityByShopId(int shopId)
        {
            // Only undeleted shops owned by the logged-in user are found. Other ids give null.
            return new Entity("sys_Shop").GetFirstByWhere("isDelete=0 and renrafenUserName ={0} and id = {1}",
               LoginOnLine.CurLoginUser.UserName, shopId);
        }
        #region 复制商品信息

        /// <summary>
        /// 复制商品基本信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        private int TranslateProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId)
        {
            // Builds the mapped item without saving it. modifyDate is set again just before the
            // insert.
            Entity newProduct = TranslateProductEntity(dbHelper, product, toShopId);
            newProduct["modifyDate"] = DateTime.Now;

            // Insert returns the saved row. Its id is the new item id.
            return newProduct.Insert().GetInt("id");
        }

        /// <summary>
        /// 复制商品信息
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        public Entity TranslateProductEntity(IDbHelper dbHelper, Entity product, int toShopId)
        {
            // Shop defaults fill the shipping values that cannot be mapped. This is null when the
            // shop has none.
            Entity shopDefaultValue = GetShopDefaultValue(toShopId);
            int sourceSysId = product.GetInt("sysId");
            int toSysId = GetShopEntityByShopId(toShopId).GetInt("sysId");
            Entity newProduct = new Entity("sp_item", dbHelper);
            string strName = string.Empty;
            // The name is copied unchanged. Most other fields are converted through the enum and
            // address maps.
            newProduct["name"] = product["name"];
            newProduct["sysId"] = toSysId;
            newProduct["shopId"] = toShopId;
            // Every enum-valued field is mapped through the shared enum item id between systems.
            // strName receives the target display name, and it is overwritten by each call. It
            // must therefore be read right after the call that set it.
            newProduct["newOrOld"] = TranslateSysEnumItem(sourceSysId, "xjcd", product.GetString("newOrOld"), toSysId, toShopId, out strName);
            // Provinces and cities are mapped through sys_addressRel. An unmapped one takes the
            // target shop's default province or city.
            newProduct["province"] = TranslateSysAddress(sourceSysId, toSysId, toShopId, product.GetString("Province"), true, out strName);
            newProduct["provinceName"] = strName;
            newProduct["city"] = TranslateSysAddress(sourceSysId, toSysId, toShopId, product.GetString("city"), false, out strName);
            newProduct["cityName"] = strName;

            // Photos are trimmed only when moving into Amazon from another system. All other moves
            // keep the photo string as it is.
            if (sourceSysId != (int)TypeLibrary.EShopType.RQEnum.Amazon && toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
            {
                string picStr = product.GetString("photo");
                if (!string.IsNullOrEmpty(picStr))
                {
                    // Amazon accepts at most 5 main pictures here. For example "a|b|c|d|e|f|g" is
                    // cut to "a|b|c|d|e".
                    string[] pic = picStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (pic.Length > 5)
                    {
                        StringBuilder sbPic = new StringBuilder();
                        // Each kept name is written with a leading "|", and the trim removes the
                        // first one.
                        for (int i = 0; i < 5; i++)
                        {
                            sbPic.Append("|" + pic[i]);
                        }
                        picStr = sbPic.ToString().Trim(new char[] { ' ', '|' });
                    }

                    // A photo string with five or fewer pictures is stored unchanged. An empty one
                    // leaves photo unset.
                    newProduct["photo"] = picStr;
                }
            }
            else
            {
                newProduct["photo"] = product["photo"];
            }

            newProduct["sellType"] = TranslateSysEnumItem(sourceSysId, "cslx", product.GetString("sellType"), toSysId, toShopId, out strName);
            newProduct["sellTypeName"] = strName;
            // Price, price rise and stock are copied without conversion.
            newProduct["price"] = product["price"];
            newProduct["priceRise"] = product["priceRise"];
            newProduct["nums"] = product["nums"];
            // The purchase limit is reset to 0 on a cross-system move.
            newProduct["limitNums"] = 0;
            // validDate has no name column, so the name from this call is not stored.
            newProduct["validDate"] = TranslateSysEnumItem(sourceSysId, "yxq", product.GetString("validDate"), toSysId, toShopId, out strName);
            newProduct["shipWay"] = TranslateSysEnumItem(sourceSysId, "yflx", product.GetString("shipWay"), toSysId, toShopId, out strName);
            newProduct["shipWayName"] = strName;

            // useShipTpl is mapped, but the template id always comes from the target shop
            // defaults, or is 0 without them.
            newProduct["useShipTpl"] = TranslateSysEnumItem(sourceSysId, "syyfmb", product.GetString("useShipTpl"), toSysId, toShopId, out strName);
            if (shopDefaultValue != null)
            {
                newProduct["shipTplId"] = shopDefaultValue.GetInt("shipTplId");
            }
            else
            {
                newProduct["shipTplId"] = 0;
            }

            // Each shipping fee is copied when set. An empty one takes the shop default, and stays
            // empty when the shop has no defaults.
            string shipSlow = product.GetString("shipSlow");
            if (string.IsNullOrEmpty(shipSlow) && shopDefaultValue != null)
            {
                newProduct["shipSlow"] = shopDefaultValue["shipSlow"];
            }
            else
            {
                newProduct["shipSlow"] = product["shipSlow"];
            }

            shipSlow = product.GetString("shipFast");
            if (string.IsNullOrEmpty(shipSlow) && shopDefaultValue != null)
            {
                newProduct["shipFast"] = shopDefaultValue["shipFast"];
            }
            else
            {
                newProduct["shipFast"] = product["shipFast"];
            }

            shipSlow = product.GetString("shipEMS");
            if (string.IsNullOrEmpty(shipSlow) && shopDefaultValue != null)
            {
                newProduct["shipEMS"] = shopDefaultValue["shipEMS"];
            }
            else
            {
                newProduct["shipEMS"] = product["shipEMS"];
            }

            newProduct["onSell"] = TranslateSysEnumItem(sourceSysId, "sjsj", product.GetString("onSell"), toSysId, toShopId, out strName);
            // onSellDate is copied as it is, while hour and minute go through the enum map.
            newProduct["onSellDate"] = product["onSellDate"];
            newProduct["onSellHour"] = TranslateSysEnumItem(sourceSysId, "xs", product.GetString("onSellHour"), toSysId, toShopId, out strName);
            newProduct["onSellMin"] = TranslateSysEnumItem(sourceSysId, "fz", product.GetString("onSellMin"), toSysId, toShopId, out strName);

            newProduct["payType"] = product["payType"];
            newProduct["isRmd"] = product["isRmd"];
            newProduct["isReturn"] = product["isReturn"];
            newProduct["isTicket"] = TranslateSysEnumItem(sourceSysId, "ywfp", product.GetString("isTicket"), toSysId, toShopId, out strName);
            newProduct["ticketName"] = strName;
            newProduct["isRepair"] = TranslateSysEnumItem(sourceSysId, "ywbx", product.GetString("isRepair"), toSysId, toShopId, out strName);
            newProduct["repairName"] = strName;

            newProduct["renrafenUserName"] = product["renrafenUserName"];
            // kcItemId is kept, and FindItemIdIfTargetShopHave uses it to pair items across shops.
            newProduct["kcItemId"] = product["kcItemId"];
            newProduct["code"] = product["code"];
            newProduct["kcItemName"] = product["kcItemName"];
            // A state of 2 and synchState 1 mark the new item as a local, not yet uploaded copy.
            newProduct["state"] = 2;
            newProduct["shopSortIds"] = "";
            newProduct["shopSortNames"] = "";
            // operateTypes uses the same value 3 that CreateOperation writes as operationType.
            newProduct["operateTypes"] = 3;
            newProduct["crtDate"] = DateTime.Now;
            newProduct["modifyDate"] = DateTime.Now;
            newProduct["synchState"] = 1;
            newProduct["del"] = (int)TypeLibrary.YesOrNoType.No;
            
            newProduct["isAutoPub"] = "";
            newProduct["onlineKey"] = "";
            newProduct["photoModified"] = (int)TypeLibrary.YesOrNoType.Yes;

            // The test reads the source sysId, so only Amazon sources without a code get a
            // generated one. Other sources keep their code, even when they move into Amazon.
            if ((int)TypeLibrary.EShopType.RQEnum.Amazon == DataConvert.ToInt(product["sysId"])
                  && string.IsNullOrEmpty(product.GetString("code")))
            {
                // Amazon listings need a code. An empty source code is replaced with a timestamp
                // to the millisecond followed by a random number from 10 to 98.
                Random rnd = new Random();
                int number = rnd.Next(10, 99);
                string code = DateTime.Now.ToString("yyyyMMddHHmmssfff") + number.ToString();
                newProduct["code"] = code;
            }
            else
            {
                newProduct["code"] = product.GetString("code");
            }

            newProduct["detailUrl"] = "";
            newProduct["showUrl"] = "";
            // Every cross-system copy gets isRalsavelNewStock 1.
            newProduct["isRalsavelNewStock"] = 1;

            return newProduct;
        }

        /// <summary>
        /// 复制商品基本信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        private int CopyProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            Entity newProduct = null;
            // isPasttoTmp picks the template table mb_item as the destination.
            if (!isPasttoTmp)
            {
                newProduct = new Entity("sp_item", dbHelper);
            }
            else
            {
                newProduct = new Entity("mb_item", dbHelper);
            }
            newProduct["name"] = product.GetString("name");
            // sysId is copied, so this copy stays in the source system.
            newProduct["sysId"] = product.GetInt("sysId");
            newProduct["newOrOld"] = product.GetString("newOrOld");
            newProduct["province"] = product.GetString("province");
            newProduct["provinceName"] = product.GetString("provinceName");
            newProduct["city"] = product.GetString("city");
            newProduct["cityName"] = product.GetString("cityName");
            newProduct["photo"] = product.GetString("photo");
            newProduct["sellType"] = product.GetString("sellType");
            newProduct["sellTypeName"] = product.GetString("sellTypeName");
            // Empty price fields are not assigned on the new row.
            if (!string.IsNullOrEmpty(product.GetString("price")))
            {
                newProduct["price"] = product.GetString("price");
            }
            if (!string.IsNullOrEmpty(product.GetString("priceRise")))
            {
                newProduct["priceRise"] = product.GetString("priceRise");
            }
            newProduct["nums"] = product.GetString("nums");
            newProduct["limitNums"] = product.GetInt("limitNums");
            newProduct["validDate"] = product.GetString("validDate");
            newProduct["shipWay"] = product.GetString("shipWay");
            newProduct["shipWayName"] = product.GetString("shipWayName");
            newProduct["useShipTpl"] = product.GetString("useShipTpl");
            if (!string.IsNullOrEmpty(product.GetString("shipSlow")))
            {
                newProduct["shipSlow"] = product.GetString("shipSlow");
            }
            if (!string.IsNullOrEmpty(product.GetString("shipFast")))
            {
                newProduct["shipFast"] = product.GetString("shipFast");
            }
            if (!string.IsNullOrEmpty(product.GetString("shipEMS")))
            {
                newProduct["shipEMS"] = product.GetString("shipEMS");
            }
            newProduct["onSell"] = product.GetString("onSell");
            newProduct["onSellHour"] = product.GetString("onSellHour");
            newProduct["onSellMin"] = product.GetString("onSellMin");
            newProduct["payType"] = product.GetString("payType");
            newProduct["isRmd"] = product.GetString("isRmd");
            newProduct["isReturn"] = product.GetString("isReturn");
            newProduct["isTicket"] = product.GetString("isTicket");
            newProduct["ticketName"] = product.GetString("ticketName");
            newProduct["isRepair"] = product.GetString("isRepair");
            newProduct["repairName"] = product.GetString("repairName");
            if ((int)TypeLibrary.EShopType.RQEnum.Amazon == DataConvert.ToInt(product["sysId"]))
            {
                if (!isPasttoTmp)
                {
                    // When copying an Amazon listing into the live table, a fresh code is always
                    // generated, so the copy does not reuse the source's code. When pasting into
                    // the template table the code is left empty.
                    Random rnd = new Random();
                    int number = rnd.Next(10, 99);
                    string code = DateTime.Now.ToString("yyyyMMddHHmmssfff") + number.ToString();
                    newProduct["code"] = code;
                }
                else
                {
                    newProduct["code"] = string.Empty;
                }
            }
            else
            {
                newProduct["code"] = DataConvert.ToString(product["code"]);
            }
            newProduct["del"] = product.GetString("del");
            newProduct["renrafenUserName"] = product.GetString("renrafenUserName");
            newProduct["shopId"] = toShopId;
            newProduct["onSellDate"] = product["onSellDate"];
            newProduct["shipTplId"] = product.GetInt("shipTplId");
            newProduct["discount"] = product.GetString("discount");
            newProduct["isAutoPub"] = "";
            // The same state 2 and synchState 1 as in TranslateProductEntity are used for this
            // copy.
            newProduct["state"] = 2;
            newProduct["onlineKey"] = "";
            newProduct["photoModified"] = (int)TypeLibrary.YesOrNoType.Yes;
            newProduct["detailUrl"] = "";
            newProduct["showUrl"] = "";
            newProduct["shopSortIds"] = product.GetString("shopSortIds");
            newProduct["shopSortNames"] = product.GetString("shopSortNames");            
            newProduct["kcItemId"] = product.GetInt("kcItemId");
            newProduct["kcItemName"] = product.GetString("kcItemName");
            newProduct["crtDate"] = DateTime.Now;
            newProduct["modifyDate"] = DateTime.Now;
            newProduct["synchState"] = 1;
            // parentid is copied. CopyAmazonChildInfo sets it on the child before calling, so a
            // copied child points to the new parent.
            newProduct["parentid"] = product.GetInt("parentid");

            return newProduct.Insert().GetInt("id");
        }

        /// <summary>
        /// 复制商品基本信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        private int CopyProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId)
        {
            Entity newProduct = new Entity("sp_item", dbHelper);

            //复制商品基本信息
            newProduct = product.Clone(false);
            // The new row is a clone of the source, so every column not reset below keeps the
            // source value.
            newProduct["shopId"] = toShopId;
            int oldShopId = product.GetInt("shopId");
            int toShipTplId = 0;

            // The shipping template belongs to a shop. It is reused only within the same shop;
            // otherwise, or when it is not positive, the target shop's default template is used.
            if (oldShopId == toShopId)
            {
                toShipTplId = product.GetInt("shipTplId");
            }

            if (toShipTplId <= 0)
            {
                Entity shopDefaultValue = GetShopDefaultValue(toShopId);
                if (shopDefaultValue != null)
                {
                    toShipTplId = shopDefaultValue.GetInt("shipTplId");
                }
            }

            newProduct["shipTplId"] = toShipTplId;
            //重置商品数据
            newProduct["isAutoPub"] = "";
            newProduct["state"] = 2;
            newProduct["onlineKey"] = "";
            newProduct["photoModified"] = (int)TypeLibrary.YesOrNoType.Yes;
            if ((int)TypeLibrary.EShopType.RQEnum.Amazon == product.GetInt("sysId")
                && string.IsNullOrEmpty(product.GetString("code")))
            {
                // Only an Amazon listing with no code gets a generated one. Otherwise the source
                // code is kept unchanged.
                Random rnd = new Random();
                int number = rnd.Next(10, 99);
                string code = DateTime.Now.ToString("yyyyMMddHHmmssfff") + number.ToString();
                newProduct["code"] = code;
            }
            else
            {
                newProduct["code"] = product.GetString("code");
            }
            newProduct["detailUrl"] = "";
            newProduct["showUrl"] = "";
            // Shop categories are cleared here. MoveProduct writes them afterwards through
            // CopyProductShopCategory.
            newProduct["shopSortIds"] = "";
            newProduct["shopSortNames"] = "";
            // The same operateTypes value 3 as in TranslateProductEntity.
            newProduct["operateTypes"] = 3;
            newProduct["crtDate"] = DateTime.Now;
            newProduct["modifyDate"] = DateTime.Now;
            newProduct["synchState"] = 1;
            newProduct["parentid"] = product.GetInt("parentid");
            newProduct["sysSortId"] = product.GetInt("sysSortId");
            newProduct["sysSortName"] = product.GetString("sysSortName");
            newProduct["isRalsavelNewStock"] = product.GetString("isRalsavelNewStock");

            return newProduct.Insert().GetInt("id");
        }

        /// <summary>
        /// 复制商品图片信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="photo"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        private void CopyProductPictures(IDbHelper dbHelper, string photo, int fromProductId, int toProductId, int toShopId)
        {
            CopyProductPictures(dbHelper, photo, fromProductId, toProductId, toShopId, false, false);
        }

        /// <summary>
        /// 复制商品图片信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="photo"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        private void CopyProductPictures(IDbHelper dbHelper, string photo, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            string[] ArrayPhotoName = null;

            // No photo string gives an empty list, so only stored picture rows can be copied.
            if (string.IsNullOrEmpty(photo))
            {
                ArrayPhotoName = new string[0];
            }
            else
            {
                // Empty entries are removed, so "a.jpg||b.jpg|" gives two names.
                ArrayPhotoName = photo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            }

            IList<Entity> rels = null;
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName="mb_pictures";
            }
            else
            {
                tableName = "sp_pictures";
            }
            // Stored picture rows of the source, from the table that isTmp selects.
            rels = new Entity(tableName, dbHelper).FindByWhere("ItemId={0}", fromProductId);
            ImageType im = ImageType.ProductMainPic;
            ImageOperator io = new ImageOperator();
            string fileName = string.Empty;
            // The destination table and the picture type follow isPasttoTmp.
            if (isPasttoTmp)
            {
                tableName = "mb_pictures";
                im = ImageType.PrdTmpMainPic;
            }
            else
            {
                tableName = "sp_pictures";
                im = ImageType.ProductMainPic;
            }
            // A single entity is reused for every insert, so only localPath and picIndex change
            // between rows.
            Entity rel = new Entity(tableName, dbHelper);
            rel["ItemId"] = toProductId;
            rel["shopId"] = toShopId;

            //判断产品主图和附图数量是否一致
            if (ArrayPhotoName != null && ArrayPhotoName.Length > 1 && ArrayPhotoName.Length != rels.Count)
            {
                // The target system decides the limit on how many pictures are copied.
                int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);
                NetShop.OperateUtil.PhotoSpaceService.PhotoService iService = WebServiceFactory.PhotoService;
                for (int index = 0; index < ArrayPhotoName.Length; index++)
                {
                    //除了亚马逊之外的平台，增加判断操作，只有前5张图片被传并在页面显示，5张之外的图片暂时不做显示
                    if (toSysId != (int)TypeLibrary.EShopType.RQEnum.Amazon)
                    {
                        // For systems other than Amazon only the first five pictures (indexes 0 to
                        // 4) are copied, and the method returns at the sixth.
                        if (index > 4)
                        {
                            return;
                        }
                    } 

                    // TransPicture is given the full path under the site directory, the target
                    // shop and the item. It returns the file name that is stored as localPath.
                    fileName = io.TransPicture(AppConfig.CurrentDomainDirectory + ArrayPhotoName[index], toShopId,
                        toProductId, im, TransPictureType.CopyPicture);

                    rel["localPath"] = fileName;
                    // picIndex is the position in the photo string, starting at 0.
                    rel["picIndex"] = index;
                    rel.Insert();

                }
            }
            else
            {
                // With no stored rows there is nothing to copy.
                if (rels == null || rels.Count <= 0)
                {
                    return;
                }
                foreach (Entity pic in rels)
                {
                    // Rows with an empty path are skipped. The others keep their own picIndex.
                    fileName = pic.GetString("localPath").Trim();
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        fileName = io.TransPicture(AppConfig.CurrentDomainDirectory + fileName, toShopId,
                            toProductId, im, TransPictureType.CopyPicture);

                        // The SELECT result is discarded.
                        new EntityCustom().FindDtBySql("select * from sp_pictures");

                        rel["localPath"] = fileName;
                        rel["picIndex"] = pic["picIndex"];
                        rel.Insert();

                    }
                }
            }

            new EntityCustom().FindDtBySql("select * from sp_pictures");
        }

        private byte[] SetImageToByteArray(string fileName)
        {
            // The whole file is read into memory. The stream is closed only when Read returns
            // without an exception.
            System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
            // The length is cast to int, so the file must be smaller than 2 GiB.
            int fsSize = (int)fs.Length;
            byte[] arrByte = new byte[fsSize];
            fs.Read(arrByte, 0, fsSize);
            fs.Close();
            return arrByte;
        }

        /// <summary>
        /// 复制商品文字描述信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductContentInfo(IDbHelper dbHelper, int fromProductId, int toProductId, bool isTmp, bool isPasttoTmp)
        {

            string tableName = string.Empty;
            // isTmp picks the template table as the source.
            if (isTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }
            Entity source = new Entity(tableName, dbHelper).GetFirstByWhere("itemId = {0}", fromProductId);

            // A source without a description row gives none on the copy.
            if (source == null)
            {
                return;
            }
            if (isPasttoTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }
            Entity newItemContent = new Entity(tableName, dbHelper);
            newItemContent["itemId"] = toProductId;
            newItemContent["content"] = source["content"];
            // Only the content is carried over. The upload error fields start empty.
            newItemContent["uploadFailMsg"] = "";
            newItemContent["faultReason"] = "";
            newItemContent["modifyDate"] = DateTime.Now;

            newItemContent.Insert();
        }
        /// <summary>
        /// 复制食品安全信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        /// <param name="isTmp">是否存在临时表中</param>
        /// <param name="isPasttoTmp">是否转成临时表</param>
        private void CopyProductFoodInfo(IDbHelper dbHelper, int fromProductId, int toProductId, bool isTmp, bool isPasttoTmp)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_foodSecurity";
            }
            else
            {
                tableName = "sp_foodSecurity";
            }
            // A source without a food row gives none on the copy.
            Entity source = new Entity(tableName, dbHelper).GetFirstByWhere("itemId = {0}", fromProductId);

            if (source == null)
            {
                return;
            }
            if (isPasttoTmp)
            {
                tableName = "mb_foodSecurity";
            }
            else
            {
                tableName = "sp_foodSecurity";
            }
            Entity newItemInfo = new Entity(tableName, dbHelper);
            newItemInfo["itemid"] = toProductId;
            newItemInfo["contact"] = source["contact"];
            newItemInfo["designCode"] = source["designCode"];
            newItemInfo["factory"] = source["factory"];
            newItemInfo["factorySite"] = source["factorySite"];
            newItemInfo["foodAdditive"] = source["foodAdditive"];
            newItemInfo["mix"] = source["mix"];
            newItemInfo["period"] = source["period"];
            newItemInfo["planStorage"] = source["planStorage"];
            newItemInfo["prdLicenseNo"] = source["prdLicenseNo"];
            newItemInfo["supplier"] = source["supplier"];
            newItemInfo["productDateStart"] = source["productDateStart"];
            newItemInfo["productDateEnd"] = source["productDateEnd"];
            newItemInfo["stockDateStart"] = source["stockDateStart"];
            newItemInfo["stockDateEnd"] = source["stockDateEnd"];
            newItemInfo.Insert();
        }

        /// <summary>
        /// 复制商品文字描述信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="desc"></param>
        private void CopyProductContentInfo(IDbHelper dbHelper, int toProductId, string desc)
        {
            // The content is the desc argument, not read from the source item, so the caller
            // decides the text.
            Entity newItemContent = new Entity("sp_itemContent", dbHelper);
            newItemContent["itemId"] = toProductId;
            newItemContent["content"] = desc;
            newItemContent["uploadFailMsg"] = "";
            newItemContent["faultReason"] = "";
            newItemContent["modifyDate"] = DateTime.Now;

            newItemContent.Insert();
        }

        /// <summary>
        /// 复制商品的商店类目
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopCategorysIds"></param>
        private void CopyProductShopCategory(IDbHelper dbHelper, int toProductId, string toShopCategorysIds)
        {
            if (string.IsNullOrEmpty(toShopCategorysIds))
            {
                return;
            }

            //只使用数字类目ID
            List<string> sortIds = new List<string>();
            // Non-numeric parts are dropped, for example " 12, x,15" keeps 12 and 15.
            foreach (string sortIdStr in toShopCategorysIds.Split(','))
            {
                int sortId;
                if (int.TryParse(sortIdStr.Trim(), out sortId))
                {
                    sortIds.Add(sortId.ToString());
                }
            }
            if (sortIds.Count == 0)
            {
                return;
            }

            // Only numeric ids reach the SQL, so the list can be joined into the query safely as
            // text.
            string strSql = string.Format("select id, shopId,sortName from sys_shopSort where isDelete =0 and id in ({0})", string.Join(",", sortIds.ToArray()));
            // Unknown or deleted ids simply return no row.
            DataTable dt = DbUtil.FindDtBySql(dbHelper, strSql);

            if (dt.Rows.Count == 0)
            {
                return;
            }

            string shopSortIds = string.Empty;
            string shopSortNames = string.Empty;
            Entity ent = null;

            foreach (DataRow row in dt.Rows)
            {
                int shopSortId = DataConvert.ToInt(row["id"]);
                int shopId = DataConvert.ToInt(row["shopId"]);
                string sortName = DataConvert.ToString(row["sortName"]);

                // One link row per category, each with that category's own shopId.
                ent = new Entity("sp_shopSort", dbHelper);
                ent["shopId"] = shopId;
                ent["itemId"] = toProductId;
                ent["shopSortId"] = shopSortId;
                ent["shopSort"] = sortName;
                ent["modifyTime"] = DateTime.Now;
                ent.Insert();

                // Ids and names are joined with commas in the order the query returns them.
                if (string.IsNullOrEmpty(shopSortIds))
                {
                    shopSortIds = shopSortId.ToString();
                }
                else
                {
                    shopSortIds = shopSortIds + "," + shopSortId.ToString();
                }

                if (string.IsNullOrEmpty(shopSortNames))
                {
                    shopSortNames = sortName;
                }
                else
                {
                    shopSortNames = shopSortNames + "," + sortName;
                }
            }

            Entity itemEnt = new Entity("sp_item", dbHelper).FindByKey(toProductId);
            if (itemEnt != null)
            {
                // Ids are wrapped in commas, for example ",12,15,", so that a single id can be
                // found with a comma-bounded search.
                itemEnt["shopSortIds"] = "," + shopSortIds + ",";
                itemEnt["shopSortNames"] = shopSortNames;
                itemEnt["modifyDate"] = DateTime.Now;
                itemEnt.UpdateByKey();
            }
        }

        /// <summary>
        /// 复制商品所属类别信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toProductId"></param>
        private void TranslateProductSort(IDbHelper dbHelper, Entity product, int toProductId, int toShopId)
        {
            //找到系统的属性
            int pid = DataConvert.ToInt(product["id"]);
            int sourceSysId = DataConvert.ToInt(product["sysId"]);
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);
            // Category mapping runs in three steps: source system category, then shared product
            // category, then the target system category. Each missing link ends the method without
            // writing anything.
            string sql = "select top (1) sysSortId from sp_sysSort where itemId ={0} and sysId={1}";
            // The source category of the item in its own system.
            int sysSortId = DbUtil.GetIntBySql(dbHelper, sql, new object[] { pid, sourceSysId });
            if (sysSortId <= 0)
            {
                return;
            }

            //查询类别对应
            sql = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid={0} and del=0";
            // The shared category linked to that system category.
            int prdSortId = DbUtil.GetIntBySql(sql, new object[] { sysSortId });

            if (prdSortId <= 0)
            {
                return;
            }

            sql = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId = {0} and sysId={1} and del=0";
            // The target system's category linked to the same shared category.
            int desPrdSysSortId = DbUtil.GetIntBySql(sql, new object[] { prdSortId, toSysId });

            if (desPrdSysSortId <= 0)
            {
                return;
            }

            // An item that already has a category in the target system is left as it is.
            int count = new Entity("sp_sysSort", dbHelper).GetCountByWhere("itemId ={0} and sysId ={1}", toProductId, toSysId);
            if (count > 0)
            {
                return;
            }

            // The target category row supplies the name and path.
            Entity ent = new Entity("sys_sysSort", dbHelper).FindByKey(desPrdSysSortId);

            Entity newEnt = new Entity("sp_sysSort", dbHelper);

            newEnt["itemId"] = toProductId;
            newEnt["shopId"] = toShopId;
            newEnt["sysId"] = toSysId;
            newEnt["sysSortId"] = desPrdSysSortId;
            newEnt["sysSortName"] = ent.GetString("name");
            newEnt["sysSortPath"] = ent.GetString("path");
            newEnt["modifyTime"] = DateTime.Now;
            newEnt.Insert();

            // Amazon items get integrity 1 once a category is set.
            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
            {
                Entity pstent = new Entity("sp_item", dbHelper).FindByKey(toProductId);
                if (pstent != null)
                {
                    pstent["integrity"] = 1;
                    pstent["modifyDate"] = DateTime.Now;
                    pstent.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// 复制商品所属类别信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSort(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            Entity source = null;
            // isTmp picks mb_sysSort as the source.
            if (!isTmp)
            {
                source = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId = {0}", fromProductId);
            }
            else
            {
                source = new Entity("mb_sysSort", dbHelper).GetFirstByWhere("itemId = {0}", fromProductId);
            }

            if (source == null)
            {
                return;
            }
            Entity newEnt = null;
            if (!isPasttoTmp)
            {
                newEnt = new Entity("sp_sysSort", dbHelper);
            }
            else
            {
                newEnt = new Entity("mb_sysSort", dbHelper);
            }
            newEnt["itemId"] = toProductId;
            newEnt["shopId"] = toShopId;
            // System, category id, name and path are copied as they are.
            newEnt["sysId"] = source["sysId"];
            newEnt["sysSortId"] = source["sysSortId"];
            newEnt["sysSortName"] = source["sysSortName"];
            newEnt["sysSortPath"] = source["sysSortPath"];
            newEnt["modifyTime"] = DateTime.Now;

            newEnt.Insert();
        }
        /// <summary>
        /// 复制商品所属类别信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void SaveProductSort(IDbHelper dbHelper, int fromProductId, int toProductId, int toSysSortId, int toShopId)
        {
            // Nothing is written for a non-positive item or category id.
            if (fromProductId <= 0 || toSysSortId <= 0)
            {
                return;
            }

            Entity sortEnt = new Entity("sys_sysSort", dbHelper).FindByKey(toSysSortId);
            if (sortEnt == null)
            {
                return;
            }

            Entity newEnt = new Entity("sp_sysSort", dbHelper);
            newEnt["itemId"] = toProductId;
            newEnt["shopId"] = toShopId;
            // sysId comes from the category row, so the category decides which system this row
            // belongs to.
            newEnt["sysId"] = sortEnt["sysId"];
            newEnt["sysSortId"] = toSysSortId;
            newEnt["sysSortName"] = sortEnt["name"];
            newEnt["sysSortPath"] = sortEnt["path"];
            newEnt["modifyTime"] = DateTime.Now;

            newEnt.Insert();
            if (sortEnt.GetInt("sysId") == (int)TypeLibrary.EShopType.RQEnum.Amazon)
            {
                Entity pstent = new Entity("sp_item", dbHelper).FindByKey(toProductId);
                if (pstent != null)
                {
                    pstent["integrity"] = 1;
                    pstent["modifyDate"] = DateTime.Now;
                    pstent.UpdateByKey();
                }
            }
        }
        /// <summary>
        /// 复制商品所属类别信息
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sourceSort"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSort(IDbHelper dbHelper, Entity sourceSort, int toProductId, int toShopId)
        {
            // A null source category writes nothing.
            if (sourceSort == null)
            {
                return;
            }
            Entity newEnt = new Entity("sp_sysSort", dbHelper);
            newEnt["itemId"] = toProductId;
            newEnt["shopId"] = toShopId;
            newEnt["sysId"] = sourceSort["sysId"];
            newEnt["sysSortId"] = sourceSort["sysSortId"];
            newEnt["sysSortName"] = sourceSort["sysSortName"];
            newEnt["sysSortPath"] = sourceSort["sysSortPath"];
            newEnt["modifyTime"] = DateTime.Now;

            newEnt.Insert();
            if (sourceSort.GetInt("sysId") == (int)TypeLibrary.EShopType.RQEnum.Amazon)
            {
                Entity pstent = new Entity("sp_item", dbHelper).FindByKey(toProductId);
                if (pstent != null)
                {
                    pstent["integrity"] = 1;
                    pstent["modifyDate"] = DateTime.Now;
                    pstent.UpdateByKey();
                }
            }
        }
        

        /// <summary>
        /// 获取最匹配的行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columnName"></param>
        /// <param name="inputStr"></param>
        /// <param name="onlyEqual"></param>
        /// <param name="isOther"></param>
        /// <returns></returns>
        private DataRow GetMatchRow(DataTable dt, string columnName, string inputStr, bool onlyEqual, out bool isOther)
        {
            // isOther starts false and becomes true only in the catch-all step at the end.
            isOther = false;
            if (string.IsNullOrEmpty(inputStr))
            {
                return null;
            }
            inputStr = inputStr.Trim();

            //最匹配行
            DataRow[] matchRows = dt.Select(columnName + "='" + inputStr + "'");
            // Step one takes the first row whose column equals the trimmed input, through a
            // DataTable filter with the input in quotes, so the input must not contain a single
            // quote.
            if (matchRows.Length > 0)
            {
                return matchRows[0];
            }

            //如果完全相等未匹配，必须包含匹配判断标识
            if (onlyEqual)
            {
                // Exact-only callers get null here.
                return null;
            }

            //取出相互包含的行
            string colValue = null;
            // Step two takes the first row where either string contains the other, ignoring case.
            foreach (DataRow row in dt.Rows)
            {
                colValue = row[columnName].ToString().Trim();
                if (colValue.IndexOf(inputStr, StringComparison.OrdinalIgnoreCase) >= 0 || inputStr.IndexOf(colValue, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return row;
                }
            }

            //如果仍未找到对应值,则进行分词查找匹配的属性值
            string[] strSplit = inputStr.Split(new char[] { ' ', '/', '\\', ':' }, StringSplitOptions.RemoveEmptyEntries);
            // Step three splits the input on space, slash, backslash and colon, for example
            // "Red/Large" gives "Red" and "Large". It takes the first row matching any part by
            // containment, trying the parts in order.
            if (strSplit != null && strSplit.Length > 1)
            {
                for (int i = 0; i < strSplit.Length; i++)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        colValue = row[columnName].ToString().Trim();
                        if (colValue.IndexOf(strSplit[i].Trim(), StringComparison.OrdinalIgnoreCase) >= 0 || strSplit[i].Trim().IndexOf(colValue, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return row;
                        }
                    }
                }
            }

            //找到拆分后的行
            if (dt.Columns.Contains("hasChildProperty"))
            {
                // Step four looks for a catch-all row naming "other" (其他 or 其它), with rows that
                // have child properties first when that column exists.
                matchRows = dt.Select(columnName + "  like '%其他%' or " + columnName + "  like '%其它%'", "hasChildProperty desc");
            }
            else
            {
                matchRows = dt.Select(columnName + "  like '%其他%' or " + columnName + "  like '%其它%'");
            }

            if (matchRows.Length > 0)
            {
                // isOther tells the caller that the match is a catch-all, so a child property may
                // be needed for the entered text.
                isOther = true;
                return matchRows[0];
            }

            return null;
        }

        /// <summary>
        /// 转换商品属性值
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProId"></param>
        /// <param name="fromProName"></param>
        /// <param name="fromProValue"></param>
        /// <param name="toProId"></param>
        /// <param name="toProName"></param>
        /// <param name="toProValue"></param>
        private bool TranslatePropertyValueForSelect(IDbHelper dbHelper, int fromProId, string fromProName, string fromProValue,
            int toProId, out string toProName, out string toProValue,
            out bool isOther, out string toDefaultValue)
        {
            bool success = false;
            //记录属性
            toProName = null;
            //记录属性值
            toProValue = null;
            toDefaultValue = null;
            isOther = false;

            // No name means there is nothing to match.
            if (string.IsNullOrEmpty(fromProName))
            {
                return success;
            }

            //必须转换为小写才能与目标相对应
            string matchValue = fromProName.ToLower().Trim();
            // Only undeleted values of the target property.
            DataTable dtRec = DbUtil.FindDtBySql(dbHelper, "select name,value,isStandardProduct,hasChildProperty from sys_sysPropertyValue where propertyId = {0} and del=0", toProId);
            // Rows with child properties are sorted first, so GetMatchRow prefers them when
            // several rows match.
            dtRec.DefaultView.Sort = "hasChildProperty desc";
            dtRec = dtRec.DefaultView.ToTable();
            // Containment and word steps are allowed here (onlyEqual false).
            DataRow matchRow = GetMatchRow(dtRec, "name", matchValue, false, out isOther);

            if (matchRow != null)
            {
                // The name keeps the source spelling. Only the value code comes from the target.
                toProName = fromProName;
                toProValue = matchRow["value"].ToString().Trim();
                success = true;

                // A standard-product value brings default properties, which are returned for
                // SaveProductDefaultValue.
                if (DataConvert.ToInt(matchRow["isStandardProduct"]) == 1)
                {
                    toDefaultValue = GetProductDefaultValue(dbHelper, toProId.ToString(), toProValue);
                }
            }

            return success;
        }

        /// <summary>
        /// 获取商品属性的默认属性值
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="proId"></param>
        /// <param name="proValue"></param>
        private string GetProductDefaultValue(IDbHelper dbHelper, string proId, string proValue)
        {
            string defaultValue = null;
            if (!string.IsNullOrEmpty(proId) && !string.IsNullOrEmpty(proValue))
            {
                Entity entProDefaultValue = new Entity("sys_productDefaultValue", dbHelper).GetFirstByWhere("prdpropertyId={0} and prdpropertyValue={1}",
                    proId, proValue);
                if (entProDefaultValue != null)
                {
                    defaultValue = entProDefaultValue.GetString("defaultValue");
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// 保存商品默认属性值
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="toSysId"></param>
        /// <param name="toShopId"></param>
        /// <param name="toProName"></param>
        /// <param name="defaultValue"></param>
        private void SaveProductDefaultValue(IDbHelper dbHelper, int toProductId, int toSysId, int toShopId, string toProName, string defaultValue)
        {
            //当商品存在默认属性时需要重新考虑
            if (string.IsNullOrEmpty(defaultValue))
            {
                return;
            }

            Entity entProValue = null;
            string propertyId = null;
            string propertyValue = null;

            // The same fragment format as in GetDefaultValueList. Each prop_N/vl pair becomes one
            // sp_property row unless that exact row already exists.
            string propertySetRegStr = "{\"id\":\"prop_(?<proId>\\d*).*?,\"vl\":\"(?<proValue>.*?)\"}";
            Regex reg = new Regex(propertySetRegStr);
            MatchCollection mc = reg.Matches(defaultValue);

            foreach (Match m in mc)
            {
                propertyId = m.Groups["proId"].Value;
                propertyValue = m.Groups["proValue"].Value;

                // A row equal in item, property and value is not written twice.
                entProValue = new Entity("sp_property").GetFirstByWhere("itemId={0} and propertyId={1} and value={2}", toProductId, propertyId, propertyValue);
                if (entProValue == null)
                {
                    entProValue = new Entity("sp_property", dbHelper);
                    entProValue["itemId"] = toProductId;
                    entProValue["sysid"] = toSysId;
                    entProValue["shopid"] = toShopId;
                    entProValue["propertyId"] = propertyId;

                    // Every row carries the name of the property whose value brought in the
                    // defaults.
                    entProValue["name"] = toProName;
                    entProValue["value"] = propertyValue;
                    entProValue["modifyTime"] = DateTime.Now;

                    entProValue.Insert();
                }
            }
        }

        /// <summary>
        /// 转换商品属性值
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProId"></param>
        /// <param name="fromProName"></param>
        /// <param name="fromProValue"></param>
        /// <param name="toProId"></param>
        /// <param name="toProValueType"></param>
        /// <param name="toProName"></param>
        /// <param name="toProValue"></param>
        private bool TranslatePropertyValue(IDbHelper dbHelper, int fromProId, string fromProName, string fromProValue,
            int toProId, int toProValueType, out string toProName, out string toProValue,
            out bool isOther, out string toDefaultValue)
        {
            bool success = false;
            toProName = null;
            toProValue = null;
            toDefaultValue = null;
            isOther = false;
            // Types 0 and 1 are choice lists matched against the target values. Higher types carry
            // text, which is taken from the same-key pair map when available and from the property
            // name otherwise.
            if (toProValueType <= 1)
            {
                success = TranslatePropertyValueForSelect(dbHelper, fromProId, fromProName, fromProValue, toProId,
                    out toProName, out toProValue, out isOther, out toDefaultValue);
            }
            else
            {
                toProName = fromProName;

                // dicOtherProValueIdAndName is the field set by TranslateProductProperty, so this
                // swap applies during that call.
                if (dicOtherProValueIdAndName != null && dicOtherProValueIdAndName.ContainsKey(fromProValue))
                {
                    toProValue = dicOtherProValueIdAndName[fromProValue];
                }
                else
                {
                    // Without a pair, the source name is used as the text value.
                    toProValue = fromProName;
                }
                success = true;
            }

            return success;
        }


        /// <summary>
        /// 转换商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromLevels"></param>
        /// <param name="fromProName"></param>
        /// <param name="fromProValue"></param>
        /// <param name="toSortId"></param>
        /// <param name="toSysId"></param>
        /// <param name="toParentId"></param>
        /// <param name="toProId"></param>
        /// <param name="toProName"></param>
        /// <param name="toProValue"></param>
        private bool TranslateProperty(IDbHelper dbHelper, int fromLevels, int fromValueType, int fromProId, string fromPropertyName, string fromProName, string fromProValue, int toSortId, int toSysId, int toParentId, string toPrarentValue,
            out int toProId, out string toProName, out string toProValue,
            out bool isOther, out int toValueType, out string toDefaultValue, out int toIsSellPro, ref Dictionary<string, string> dicSourceProNameAndDesProName)
        {
            bool success = false;

            toProId = 0;
            toProName = null;
            toProValue = null;
            toDefaultValue = null;
            isOther = false;
            toValueType = 0;
            toIsSellPro = 0;

            // A property without a value is not translated.
            if (string.IsNullOrEmpty(fromProValue))
            {
                return success;
            }

            //防sql的注入问题
            fromProValue = fromProValue.Trim().Replace("'", "''");
            if (fromProName != null)
            {
                fromProName = fromProName.Trim().Replace("'", "''");
            }
            if (toPrarentValue != null)
            {
                toPrarentValue = toPrarentValue.Trim().Replace("'", "''");
            }

            //首选通过属性值来查找
            if (fromLevels <= 1)
            {
                //1.通过查找对应值得到对应的属性和属性值
                string sqlRelValue = @"select distinct sysProId from  sys_prdPropertyRel r where prdProId in (select prdProId from sys_prdPropertyRel 
                            where sysProId = {0}) and sysid={1} and del=0 and r.sysSortId={2}";



                //查看是否存在健值对应表
                DataTable dtRelValue = DbUtil.FindDtBySql(dbHelper, sqlRelValue, fromProId, toSysId, toSortId);
                // Level-1 properties first try the relation table: target properties that share a
                // prdProId with the source property, in the target system and category.
                if (dtRelValue.Rows.Count > 0)
                {
                    //2.通过健值对应找到一个完整的属性（这是为同一商品选择健值不同区分不同属性）
                    //查找正确的属性，属性与属性值同时匹配
                    Entity ent = null;
                    // Candidates are tried in query order. The loop stops at the first one that
                    // gives both a name and a value; otherwise the last candidate's result stands.
                    for (int i = 0; i < dtRelValue.Rows.Count; i++)
                    {
                        toProId = DataConvert.ToInt(dtRelValue.Rows[i]["sysProId"]);
                        ent = new Entity("sys_sysProperty", dbHelper).FindByKey(toProId, "valueType", "isSellPro", "name");
                        if (ent != null)
                        {
                            toValueType = ent.GetInt("valueType");
                            toIsSellPro = ent.GetInt("isSellPro");

                            // Only RalsaVel targets record the name pair, and only the first one
                            // per source name.
                            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel
                                && !dicSourceProNameAndDesProName.ContainsKey(fromPropertyName))
                            {
                                dicSourceProNameAndDesProName[fromPropertyName] = ent.GetString("name");
                            }

                            success = TranslatePropertyValue(dbHelper, fromProId, fromProName, fromProValue, toProId, toValueType,
                                out toProName, out toProValue, out isOther, out toDefaultValue);

                            if (!string.IsNullOrEmpty(toProName) && !string.IsNullOrEmpty(toProValue))
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //4.通过查找对应的类别属性，取值相同值的属性值

                    //取得所有第一级属性
                    string sqlPro = @"select id,valueType,name,isSellPro from sys_sysProperty where sortid={0} and parentid=0 and del=0";
                    DataTable firstLevelProperties = DbUtil.FindDtBySql(dbHelper, sqlPro, toSortId);
                    if (firstLevelProperties.Rows.Count > 0)
                    {
                        //找出匹配的行
                        DataRow matchRow = GetMatchRow(firstLevelProperties, "name", fromPropertyName, true, out isOther);
                        if (matchRow != null)
                        {
                            // The loop repeats the same matched row, so the first pass gives the
                            // result.
                            for (int i = 0; i < firstLevelProperties.Rows.Count; i++)
                            {
                                toProId = DataConvert.ToInt(matchRow["id"]);
                                toValueType = DataConvert.ToInt(matchRow["valueType"]);
                                toIsSellPro = DataConvert.ToInt(matchRow["isSellPro"]);

                                success = TranslatePropertyValue(dbHelper, fromProId, fromProName, fromProValue, toProId, toValueType,
                                    out toProName, out toProValue, out isOther, out toDefaultValue);

                                if (!string.IsNullOrEmpty(toProName) && !string.IsNullOrEmpty(toProValue))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //4.使用名称进行匹配
                string sqlPro = @"select id,name,valueType,isSellPro from sys_sysProperty 
                                where parentId={0} and parentPropertyValue={1}";
                // Child properties are looked up under the mapped parent and its chosen value. If
                // no name matches, the first child is used.
                DataTable dtPriVa = DbUtil.FindDtBySql(dbHelper, sqlPro, toParentId, toPrarentValue);
                //查找下一级属性
                if (dtPriVa.Rows.Count > 0)
                {
                    //找出匹配的行
                    DataRow matchRow = GetMatchRow(dtPriVa, "name", fromPropertyName, false, out isOther);
                    // Child properties under the mapped parent and its value. Containment is
                    // allowed, and without any match the first child is taken.
                    if (matchRow != null)
                    {
                        toProId = DataConvert.ToInt(matchRow["id"]);
                        toValueType = DataConvert.ToInt(matchRow["valueType"]);
                        toIsSellPro = DataConvert.ToInt(matchRow["isSellPro"]);
                    }
                    else
                    {
                        toProId = DataConvert.ToInt(dtPriVa.Rows[0]["id"]);
                        toValueType = DataConvert.ToInt(dtPriVa.Rows[0]["valueType"]);
                        toIsSellPro = DataConvert.ToInt(dtPriVa.Rows[0]["isSellPro"]);
                    }

                    //必须名称相同且属性值相同才匹配
                    success = TranslatePropertyValue(dbHelper, fromProId, fromProName, fromProValue, toProId, toValueType,
                        out toProName, out toProValue, out isOther, out toDefaultValue);
                }
            }

            return success;
        }


        /// <summary>
        /// 从产品编辑转到产品编辑时，对属性进行处理
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        /// <param name="isUpdate"></param>
        public void TranslateProductProperty(IDbHelper dbHelper, Entity product, int toProductId, int toShopId, bool isUpdate)
        {
            // Wrapper with no theme map. The name map it receives is discarded.
            Dictionary<string, string> dicSourceProNameAndDesProName = null;

            this.TranslateProductProperty(dbHelper, product, toProductId, toShopId, isUpdate, null, out dicSourceProNameAndDesProName);
        }

        /// <summary>
        /// 从产品编辑转到产品编辑时，对属性进行处理(需要输出属性的对应名称)
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="product"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        /// <param name="isUpdate"></param>
        public void TranslateProductProperty(IDbHelper dbHelper, Entity product, int toProductId, int toShopId, bool isUpdate,
            Dictionary<int, int> dicFromProIdAndToProId, out Dictionary<string, string> dicSourceProNameAndDesProName)
        {
            //出参
            dicSourceProNameAndDesProName = new Dictionary<string, string>();

            // The source item id and system, both read from the item row.
            int pid = DataConvert.ToInt(product["id"]);
            int sourceSysId = DataConvert.ToInt(product["sysId"]);
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);

            // Nothing is translated until the target item has a category in the target system. The
            // category must therefore be saved before this is called.
            int toSortId = DbUtil.GetIntBySql(dbHelper, "select top (1) sysSortId from sp_sysSort where itemId ={0} and sysId={1}", toProductId, toSysId);
            // Returns before reading anything when the target item has no category in the target
            // system.
            if (toSortId <= 0)
            {
                return;
            }

            //记录已转换的目标属性ID和对应的源属性ID
            Dictionary<int, int> existProperty = new Dictionary<int, int>();

            //记录该属性对应的数据
            Dictionary<int, PropertyInfo> existProInfo = new Dictionary<int, PropertyInfo>();

            PropertyInfo proInfo = null;

            // Sorting by levels puts parents before children. Children need the parent's converted
            // value to already exist on the target item.
            string sqlPro = @"select p.isSellPro,p.propertyId,p.name,p.value,sp.name as spname,sp.parentId,sp.levels,sp.valueType from sp_property p,sys_sysProperty sp 
                                where p.propertyId = sp.id and p.itemId = {0} and p.sysId = {1} order by sp.levels asc";

            // Only rows of the source system are read, joined with their system definitions.
            DataTable dt = DbUtil.FindDtBySql(dbHelper, sqlPro, pid, sourceSysId);

            //取得商品的属性属性与属性值的映射
            dicOtherProValueIdAndName = new Dictionary<string, string>();

            // Property keys, names and values of the source item, read to pair choices with their
            // free text.
            DataTable spDt = new Entity("sp_property", dbHelper).FindDtByWhere("itemId = {0}", new object[] { pid }, "propertyKeys", "name", "value");
            if (spDt != null && spDt.Rows.Count > 0)
            {
                Dictionary<string, DataRow> dicProKeyWithProId = new Dictionary<string, DataRow>();
                string rproKeys = string.Empty;
                string cproVal = string.Empty;
                // Rows with the same propertyKeys pair a choice with its free-text value.
                // dicOtherProValueIdAndName maps one value to the other so that
                // TranslatePropertyValue can swap them.
                for (int ii = 0; ii < spDt.Rows.Count; ii++)
                {
                    rproKeys = DataConvert.ToString(spDt.Rows[ii]["propertyKeys"]).Trim();
                    if (!string.IsNullOrEmpty(rproKeys))
                    {
                        // For a second row with the same keys: if it has no name, the first row's
                        // value maps to this row's value; otherwise this row's value maps to the
                        // first row's value. Further rows with those keys pair with the first row
                        // again.
                        if (dicProKeyWithProId.ContainsKey(rproKeys))
                        {
                            cproVal = DataConvert.ToString(spDt.Rows[ii]["name"]).Trim();
                            if (string.IsNullOrEmpty(cproVal))
                            {
                                this.dicOtherProValueIdAndName[(DataConvert.ToString(dicProKeyWithProId[rproKeys]["value"]))] = DataConvert.ToString(spDt.Rows[ii]["value"]);
                            }
                            else
                            {
                                this.dicOtherProValueIdAndName[(DataConvert.ToString(spDt.Rows[ii]["value"]))] = DataConvert.ToString(dicProKeyWithProId[rproKeys]["value"]);
                            }
                        }
                        else
                        {
                            dicProKeyWithProId[rproKeys] = spDt.Rows[ii];
                        }
                    }
                }
            }

            int parentId = 0;
            int levels = 0;
            int valueType = 0;
            int propertyId = 0;
            string proName = null;
            string proValue = null;
            string spName = null;
            int isSellPro = 0;
            int desProId = 0;
            //记录目标属性值是否存在下一级属性
            bool isOther = false;

            // Each source property row is handled in level order. existProperty and existProInfo
            // carry results from parents to children.
            foreach (DataRow row in dt.Rows)
            {
                parentId = DataConvert.ToInt(row["parentId"]);
                levels = DataConvert.ToInt(row["levels"]);
                valueType = DataConvert.ToInt(row["valueType"]);
                propertyId = DataConvert.ToInt(row["propertyId"]);
                proName = row["name"].ToString().Trim();
                spName = row["spname"].ToString().Trim();
                proValue = row["value"].ToString().Trim();
                isSellPro = DataConvert.ToInt(row["isSellPro"]);
                desProId = 0;
                isOther = false;

                //如果是销售属性，需要在原始商品属性中匹配到相应的属性并替换
                if (isSellPro == 1 && valueType == 1)
                {
                    // Finds a valuetype-2 row whose system property name equals this row's name.
                    // Its value text becomes the name to convert.
                    DataRow[] proRows = dt.Select("valueType=2 and spname='" + proName.Replace("'", "''") + "'");
                    if (proRows != null && proRows.Length > 0)
                    {
                        proName = proRows[0]["value"].ToString().Trim();
                    }
                }

                // Properties mapped by the chosen Amazon theme are inserted directly, and normal
                // translation is skipped.
                if (dicFromProIdAndToProId != null && dicFromProIdAndToProId.ContainsKey(propertyId))
                {
                    desProId = dicFromProIdAndToProId[propertyId];
                    // The source name is stored as both name and value under the theme's target
                    // property, flagged as a sell property.
                    InertSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, proName, proName, (int)TypeLibrary.YesOrNoType.Yes);
                }
                else
                {
                    string toProName = null;
                    string toProValue = null;
                    string toDefaultValue = null;
                    int propertyRefId = 0;
                    string parentValue = null;
                    int toValueType = 0;
                    int toIsSellPro = 0;

                    bool success = false;
                    //转换属性只记着子属性
                    if (levels > 1)
                    {
                        // A child property is translated only when its parent was translated
                        // first. Otherwise it is skipped.
                        if (existProperty.ContainsValue(parentId))
                        {
                            //找到上一级属性有多少商品对应上级属性值
                            foreach (KeyValuePair<int, int> kv in existProperty)
                            {
                                // The first target id whose source is the parent gives the
                                // parent's target property.
                                if (kv.Value == parentId)
                                {
                                    propertyRefId = kv.Key;
                                    break;
                                }
                            }

                            //找到对应的父属性值
                            if (propertyRefId > 0)
                            {
                                // The parent's converted value is read back from the target item,
                                // so the parent row must already be inserted.
                                parentValue = DbUtil.GetStringBySql(dbHelper, "select top (1) value from sp_property where itemId ={0} and propertyId={1}",
                                   toProductId, propertyRefId);

                                success = this.TranslateProperty(dbHelper, levels, valueType, propertyId, spName, proName, proValue, toSortId, toSysId, propertyRefId,
                                   parentValue, out desProId, out toProName, out toProValue, out isOther, out toValueType, out toDefaultValue, out toIsSellPro, ref dicSourceProNameAndDesProName);
                            }
                        }
                    }
                    else
                    {
                        // Top-level rows pass 0 and null as the parent.
                        success = TranslateProperty(dbHelper, levels, valueType, propertyId, spName, proName, proValue, toSortId, toSysId, propertyRefId, parentValue,
                            out desProId, out toProName, out toProValue, out isOther, out toValueType, out toDefaultValue, out toIsSellPro, ref dicSourceProNameAndDesProName);
                    }

                    //将属性插入在商品中
                    if (success && !string.IsNullOrEmpty(toProValue))
                    {
                        // A multi-choice target property that already exists gets another row only
                        // for a new value. Any other property that already exists is not written
                        // again.
                        if (existProperty.ContainsKey(desProId) && toValueType == 1)
                        {
                            //防止重复
                            int exist = DbUtil.GetIntBySql(dbHelper, "select count(*) from sp_property where itemId ={0} and propertyId={1} and value={2}",
                                toProductId, desProId, toProValue);
                            // Written only when this exact value is not yet stored on the target
                            // item.
                            if (exist <= 0)
                            {
                                if (isUpdate)
                                {
                                    UpdateSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, toProName, toProValue, toIsSellPro);
                                }
                                else
                                {
                                    InertSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, toProName, toProValue, toIsSellPro);
                                }
                            }
                        }
                        else if (!existProperty.ContainsKey(desProId))
                        {
                            if (isUpdate)
                            {
                                UpdateSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, toProName, toProValue, toIsSellPro);
                            }
                            else
                            {
                                InertSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, toProName, toProValue, toIsSellPro);
                            }
                        }

                        //以儿子属性为基础
                        if (!existProperty.ContainsKey(desProId))
                        {
                            // Keyed by target id with the source id as value. Children find their
                            // parent through this source id.
                            existProperty.Add(desProId, propertyId);
                        }

                        //如果该属性存在下一级属性，需要进行下级属性判断
                        if (isOther)
                        {
                            //查找对应的下一级属性
                            DataTable spSubPro = DbUtil.FindDtBySql(dbHelper, "select top (1) id,valueType from sys_sysProperty where parentId={0} and parentPropertyValue={1}", desProId, toProValue);
                            // A catch-all match looks for the child property under the chosen
                            // value, which holds the free text.
                            if (spSubPro.Rows.Count > 0)
                            {
                                desProId = DataConvert.ToInt(spSubPro.Rows[0]["id"]);
                                toValueType = DataConvert.ToInt(spSubPro.Rows[0]["valueType"]);
                                //需要转换的属性
                                if (toValueType >= 2)
                                {
                                    // A text source value is written as it is. Choice values are
                                    // collected per child property and joined with "、", for
                                    // example "A" then "B" gives "A、B", and written after the
                                    // loop.
                                    if (valueType >= 2)
                                    {
                                        if (isUpdate)
                                        {
                                            UpdateSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, proName, proValue, toIsSellPro);
                                        }
                                        else
                                        {
                                            InertSpProperty(dbHelper, toProductId, toShopId, toSysId, desProId, proName, proValue, toIsSellPro);
                                        }
                                    }
                                    else
                                    {
                                        if (existProInfo.ContainsKey(desProId))
                                        {
                                            proInfo = existProInfo[desProId];
                                            proInfo.ProValue = proInfo.ProValue + "、" + proName;
                                        }
                                        else
                                        {
                                            proInfo = new PropertyInfo();
                                            proInfo.ProductId = toProductId;
                                            proInfo.ShopId = toShopId;
                                            proInfo.SysId = toSysId;
                                            proInfo.ProId = desProId;
                                            proInfo.ProName = proName;
                                            proInfo.ProValue = proName;
                                            proInfo.IsSellPro = toIsSellPro;
                                            existProInfo[desProId] = proInfo;
                                        }
                                    }
                                }
                            }
                        }

                        //保存商品属性默认属性值
                        this.SaveProductDefaultValue(dbHelper, toProductId, toSysId, toShopId, toProName, toDefaultValue);
                    }
                }
            }

            // The joined child rows are written last, one per target child property.
            if (existProInfo.Count > 0)
            {
                foreach (PropertyInfo info in existProInfo.Values)
                {
                    if (isUpdate)
                    {
                        this.UpdateSpProperty(dbHelper, info.ProductId, info.ShopId, info.SysId, info.ProId, info.ProName, info.ProValue, info.IsSellPro);
                    }
                    else
                    {
                        this.InertSpProperty(dbHelper, info.ProductId, info.ShopId, info.SysId, info.ProId, info.ProName, info.ProValue, info.IsSellPro);
                    }
                }
            }
        }

        /// <summary>
        /// 插入商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        /// <param name="toSysId"></param>
        /// <param name="toProId"></param>
        /// <param name="toProName"></param>
        /// <param name="toProValue"></param>
        /// <param name="toIsSellPro"></param>
        private void InertSpProperty(IDbHelper dbHelper, int toProductId, int toShopId, int toSysId, int toProId, string toProName, string toProValue, int toIsSellPro)
        {
            // Inserts without checking for an existing row. Callers that need it test for
            // duplicates first.
            Entity ent = new Entity("sp_property", dbHelper);
            ent["itemId"] = toProductId;
            ent["shopId"] = toShopId;
            ent["sysId"] = toSysId;
            ent["propertyId"] = toProId;
            ent["name"] = toProName;

            ent["value"] = toProValue;
            ent["isSellPro"] = toIsSellPro;
            ent["modifyTime"] = DateTime.Now;
            ent.Insert();
        }

        /// <summary>
        /// 更新商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        /// <param name="toSysId"></param>
        /// <param name="toProId"></param>
        /// <param name="toProName"></param>
        /// <param name="toProValue"></param>
        private void UpdateSpProperty(IDbHelper dbHelper, int toProductId, int toShopId, int toSysId, int toProId, string toProName, string toProValue, int toIsSellPro)
        {
            // The existing rows of this property on the item decide between update, insert or
            // nothing.
            DataTable dtspPro = new Entity("sp_property", dbHelper).FindDtByWhere("itemId={0} and propertyId={1}", toProductId, toProId);
            // One existing row is updated in place. With several rows, the value is added only if
            // missing. With none, nothing is written.
            if (dtspPro.Rows.Count == 1)
            {
                Entity ent = new Entity("sp_property", dbHelper).GetFirstByWhere("itemId={0} and propertyId={1}", toProductId, toProId);
                if (ent != null)
                {
                    ent["name"] = toProName;
                    ent["value"] = toProValue;
                    ent["isSellPro"] = toIsSellPro;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
            else if (dtspPro.Rows.Count > 1)
            {
                Entity spEnt = new Entity("sp_property", dbHelper).GetFirstByWhere("itemId={0} and propertyId={1} and value={2}", toProductId, toProId, toProValue);
                if (spEnt == null)
                {
                    spEnt = new Entity("sp_property", dbHelper);
                    spEnt["itemId"] = toProductId;
                    spEnt["sysid"] = toSysId;
                    spEnt["shopid"] = toShopId;
                    spEnt["propertyId"] = toProId;
                    spEnt["name"] = toProName;

                    spEnt["value"] = toProValue;
                    spEnt["isSellPro"] = toIsSellPro;
                    spEnt["modifyTime"] = DateTime.Now;
                    spEnt.Insert();
                }
            }

        }
        /// <summary>
        /// 复制商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            IList<EntityCustom> rels = null;
            string tableName = string.Empty;

            if (isTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }
            // The table name comes from a fixed pair, so only the item id is a parameter.
            string sql = "select * from " + tableName + " where itemId = {0}";
            rels = DbUtil.FindBySql(dbHelper, sql, fromProductId);

            if (rels == null || rels.Count <= 0)
            {
                return;
            }
            if (isPasttoTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }
            Entity rel = null;
            foreach (EntityCustom item in rels)
            {
                // Each row becomes an entity of the destination table on dbHelper, then gets the
                // new item, shop and time.
                rel = item.ToEntity(dbHelper, tableName);
                rel["itemId"] = toProductId;
                rel["shopId"] = toShopId;
                rel["modifyTime"] = DateTime.Now;
                rel.Insert();
            }
        }
        /// <summary>
        /// 复制商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId)
        {
            IList<Entity> rels = null;

            // Rows are read through dbHelper, then re-stamped and inserted for the new item.
            rels = new Entity("sp_property", dbHelper).FindByWhere("itemId = {0}", fromProductId);

            if (rels.Count <= 0)
            {
                return;
            }

            foreach (Entity item in rels)
            {
                // The loaded source entities are inserted again with the new item and shop.
                item["itemId"] = toProductId;
                item["shopId"] = toShopId;
                item["modifyTime"] = DateTime.Now;
                item.Insert();
            }
        }

        /// <summary>
        /// 复制商品销售属性
        /// </summary>
        private void CopyProductSellProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            ImageType im = ImageType.ProductMainPic;

            DataTable dt = null;
            Entity ent = null;
            Entity cusProEnt = null;
            Entity cusProValenEnt = null;
            Entity picEnt = null;
            if (!isTmp)
            {
                dt = new Entity("sp_sellProperty", dbHelper).FindDtByWhere("itemId = {0}", fromProductId);
            }
            else
            {
                dt = new Entity("mb_sellProperty", dbHelper).FindDtByWhere("itemId = {0}", fromProductId);
            }
            if (dt == null)
            {
                return;
            }
            if (!isPasttoTmp)
            {
                ent = new Entity("sp_sellProperty", dbHelper);
                cusProEnt = new Entity("sp_customProperty", dbHelper);
                cusProValenEnt = new Entity("sp_customPropertyValue", dbHelper);
                im = ImageType.ProductMainPic;
                picEnt = new Entity("sp_pictures", dbHelper);
            }
            else
            {
                ent = new Entity("mb_sellProperty", dbHelper);
                cusProEnt = new Entity("mb_customProperty", dbHelper);
                cusProValenEnt = new Entity("mb_customPropertyValue", dbHelper);
                im = ImageType.PrdTmpMainPic;
                picEnt = new Entity("mb_pictures", dbHelper);
            }

            // The target system decides the format: RalsaVel rebuilds the custom properties and
            // tokens, other systems copy the rows.
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);
            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel)
            {
                DataTable dtCusPro, dtCusProValue;
                if (!isTmp)
                {
                    dtCusPro = new Entity("sp_customProperty", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                    dtCusProValue = new Entity("sp_customPropertyValue", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                }
                else
                {
                    dtCusPro = new Entity("mb_customProperty", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                    dtCusProValue = new Entity("mb_customPropertyValue", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                }

                // One pipe list of new "propertyId:valueId" pairs per custom property, in property
                // order, for example "7:20|7:21|".
                List<string> haveAttr = new List<string>();
                foreach (DataRow drCusPrRel in dtCusPro.Rows)
                {
                    // One entity object is reused for each insert, so every field that differs
                    // between rows is set again here.
                    cusProEnt["itemId"] = toProductId;
                    cusProEnt["sysid"] = drCusPrRel["sysid"];
                    cusProEnt["customPropertyName"] = drCusPrRel["customPropertyName"];
                    cusProEnt["modifyTime"] = DateTime.Now;

                    // Insert returns the saved row. Its id is the new custom property id used in
                    // the pairs.
                    Entity pstentret = cusProEnt.Insert();

                    string strName = cusProEnt.GetString("customPropertyName");
                    string strPid = pstentret.GetString("id");
                    string sellProInfos = "";
                    foreach (DataRow drCusProValue in dtCusProValue.Rows)
                    {
                        // Values are tied to their property by name, not by id, because the new
                        // ids are only known after insertion. Two custom properties with the same
                        // name would share their values.
                        if (drCusProValue["customPropertyName"].ToString() == drCusPrRel["customPropertyName"].ToString())
                        {
                            cusProValenEnt["customPropertyId"] = cusProEnt.GetInt("id");
                            cusProValenEnt["itemId"] = toProductId;
                            cusProValenEnt["sysId"] = drCusProValue["sysid"];
                            cusProValenEnt["customPropertyName"] = drCusProValue["customPropertyName"];
                            cusProValenEnt["customPropertyValue"] = drCusProValue["customPropertyValue"];
                            cusProValenEnt["modifyTime"] = DateTime.Now;
                            Entity pptvEntyRet = cusProValenEnt.Insert();
                            string strValue = pptvEntyRet.GetString("id");
                            sellProInfos += strPid + ":" + strValue + "|";
                        }
                    }

                    haveAttr.Add(sellProInfos);
                }

                // The cross product gives one id combination per SKU, for example "7:20|7:21|" and
                // "8:30|" give "7:20|8:30" and "7:21|8:30".
                string[] productModelList = GetProductModelList(haveAttr);

                #region 销售属性SellProDic = (FID:Name|FID:Name,Code,Price,Num,Remark)
                //在复制商品销售属性的时候存在和复制自定义属性的情况，此时只有从淘宝转出的时候需要拆分商品属性
                // ralsavel:自定义属性值=taobao:勾选的属性+自定义属性                                        
                int rel = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    String SellProInfo = DataConvert.ToString(dr["sellProInfos"]);
                    String[] spliteSellPro = SellProInfo.Split('|');

                    String strnewValue = "";
                    // Source tokens look like id:id:name:value. Only the name:value half is kept,
                    // because the ids are replaced by the newly inserted custom property ids.
                    // Tokens with fewer than four parts are dropped.
                    foreach (String itemProValId in spliteSellPro)
                    {
                        String[] getkeyvalue = itemProValId.Split(':');

                        if (getkeyvalue.Length >= 4)
                        {
                            strnewValue += getkeyvalue[2] + ":" + getkeyvalue[3] + "|";
                        }
                    }

                    // The reduced text is written back into the in-memory table only. The source
                    // rows in the database stay unchanged.
                    dr["sellProInfos"] = strnewValue;
                }

                if (productModelList != null && productModelList.Length > 0)
                {//从拍拍传入时
                    foreach (DataRow row in dt.Rows)
                    {
                        ent["itemId"] = toProductId;
                        ent["shopId"] = toShopId;
                        ent["sysId"] = row["sysId"];//导入时无销售SellProInfo字段

                        // The combinations are taken in order, one per SKU row, with rel counting
                        // them. Row order in dt must therefore match the order of the cross
                        // product. More rows than combinations would index past the end of the
                        // array.
                        string[] strEnt = productModelList[rel++].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        string[] arttrList = DataConvert.ToString(row["SellProInfos"]).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        String strnew = "";
                        // Pairs the i-th new id pair with the i-th name:value segment of the row.
                        // Both must have at least as many parts as there are custom properties.
                        if (arttrList.Length > 0)
                        {
                            for (int i = 0; i < dtCusPro.Rows.Count; i++)
                            {
                                // Each id pair is joined with its name:value part, for example
                                // "7:20" and "Colour:Red" give "7:20:Colour:Red".
                                strnew += strEnt[i] + ":" + arttrList[i] + "|";
                            }
                        }

                        ent["sellProInfos"] = strnew.Trim(new char[] { '|' });
                        ent["price"] = row["Price"];
                        ent["nums"] = row["Nums"];
                        ent["code"] = DataConvert.ToString(row["code"]);
                        ent["remark"] = row["Remark"];

                        ent["name"] = row["name"];
                        ent["newOrOld"] = row["newOrOld"];

                        ent["modifyTime"] = DateTime.Now;

                        ent["saleprice"] = row["saleprice"];
                        ent["salepricebegindate"] = row["salepricebegindate"];
                        ent["salepriceenddate"] = row["salepriceenddate"];
                        ent["standardproductid"] = row["standardproductid"];
                        ent["state"] = row["state"];
                        ent["productidtype"] = row["productidtype"];

                        ent.Insert();

                    }
                }
                #endregion
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ent["itemId"] = toProductId;
                    ent["shopId"] = toShopId;
                    ent["sysId"] = dr["sysId"];
                    ent["sellProInfos"] = dr["sellProInfos"];
                    ent["price"] = dr["price"];
                    ent["nums"] = dr["nums"];

                    // System 5 rows get a fresh code in the live table and an empty code in the
                    // template table.
                    if (5 == DataConvert.ToInt(dr["sysId"]))
                    {
                        if (!isPasttoTmp)
                        {
                            // Amazon SKU codes must not repeat, so a new code is built from a
                            // millisecond timestamp plus two random digits, for example
                            // "20240101120000123" + "57". The shared static Random is used so that
                            // calls close together do not repeat its seed.
                            int number = rnd.Next(10, 99);
                            string code = DateTime.Now.ToString("yyyyMMddHHmmssfff") + number.ToString();
                            ent["code"] = code;
                        }
                        else
                        {
                            ent["code"] = string.Empty;
                        }
                    }
                    else
                    {
                        ent["code"] = DataConvert.ToString(dr["code"]);
                    }

                    ent["remark"] = dr["remark"];
                    ent["name"] = dr["name"];
                    ent["newOrOld"] = dr["newOrOld"];

                    ent["saleprice"] = dr["saleprice"];
                    ent["salepricebegindate"] = dr["salepricebegindate"];
                    ent["salepriceenddate"] = dr["salepriceenddate"];
                    ent["standardproductid"] = dr["standardproductid"];
                    ent["state"] = dr["state"];
                    ent["productidtype"] = dr["productidtype"];
                    ent["modifyTime"] = DateTime.Now;
                    // childItemId still points to the source's children here. CopyAmazonChildInfo
                    // re-points it afterwards.
                    ent["childItemId"] = dr["childItemId"];
                    //复制亚马逊图片
                    if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                    {
                        // Amazon SKU pictures are stored as a URL-encoded "|" list. Each name is
                        // decoded and copied for the new item.
                        String strpic = DataConvert.ToString(dr["pictures"]);
                        string pictures = string.Empty;
                        if (!string.IsNullOrEmpty(strpic))
                        {
                            string[] strEnt = strpic.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);//得到要导入的图片

                            if (strEnt.Length > 0)
                            {
                                ImageOperator io = new ImageOperator();
                                string strPicName = string.Empty;
                                for (int i = 0; i < strEnt.Length; i++)
                                {
                                    strPicName = System.Web.HttpUtility.UrlDecode(strEnt[i]);
                                    string fileName = string.Empty;
                                    // A name with a colon is taken as a full path, for example
                                    // "C:\pics\a.jpg". Other names are relative to the site
                                    // directory.
                                    if (strPicName.IndexOf(':') >= 0)
                                    {
                                        fileName = io.TransPicture(strPicName, toShopId,
                                            toProductId, im, TransPictureType.CopyPicture);
                                    }
                                    else
                                    {
                                        fileName = io.TransPicture(AppConfig.CurrentDomainDirectory + strPicName, toShopId,
                                            toProductId, im, TransPictureType.CopyPicture);
                                    }
                                    // Only copies that return a file name are listed and stored.
                                    // picIndex keeps the original position, so a failed copy
                                    // leaves a gap.
                                    if (!string.IsNullOrEmpty(fileName))
                                    {
                                        pictures += fileName + "|";
                                        picEnt["localPath"] = fileName;
                                        picEnt["picIndex"] = i;

                                        picEnt.Insert();
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(pictures))
                        {
                            ent["pictures"] = pictures.Trim(new char[] { '|' });
                        }
                    }
                    ent.Insert();
                }
            }
        }

        /// <summary>
        /// 复制商品销售属性
        /// </summary>
        private void CopyProductSellProperty(IDbHelper dbHelper, int fromProductId, int fromSysId, int toProductId, int toSysId, int toShopId)
        {
            // Returns at once for different systems. TranslateProductSellProperty handles those.
            if (fromSysId != toSysId)
            {
                return;
            }

            DataTable dt = DbUtil.FindDtBySql(dbHelper, "select * from sp_sellProperty where itemId = {0}", fromProductId);

            if (dt.Rows.Count == 0)
            {
                return;
            }

            if (toSysId == (int)TypeLibrary.EShopType.RQEnum.RalsaVel)
            {
                DataTable dtCusPro = new Entity("sp_customProperty", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                DataTable dtCusProValue = new Entity("sp_customPropertyValue", dbHelper).FindDtByWhere("itemId={0}", fromProductId);
                // A missing custom-property table stops the copy before any sell row is written.
                if (dtCusPro == null)
                {
                    return;
                }

                List<string> haveAttr = new List<string>();
                foreach (DataRow dr2 in dtCusPro.Rows)
                {
                    Entity entity = new Entity("sp_customProperty", dbHelper);
                    entity["itemId"] = toProductId;
                    entity["sysid"] = dr2["sysid"];
                    entity["customPropertyName"] = dr2["customPropertyName"];
                    entity["modifyTime"] = DateTime.Now;

                    // Insert returns the saved row. Its id is the new custom property id.
                    Entity pstentret = entity.Insert();

                    string strName = entity.GetString("customPropertyName");
                    string strPid = pstentret.GetString("id");
                    string sellProInfos = "";
                    foreach (DataRow drpv in dtCusProValue.Rows)
                    {
                        if (drpv["customPropertyName"].ToString() == dr2["customPropertyName"].ToString())
                        {
                            Entity entityV = new Entity("sp_customPropertyValue", dbHelper);
                            entityV["customPropertyId"] = entity.GetInt("id");
                            entityV["itemId"] = toProductId;
                            entityV["sysId"] = drpv["sysid"];
                            entityV["customPropertyName"] = drpv["customPropertyName"];
                            entityV["customPropertyValue"] = drpv["customPropertyValue"];

                            // Unlike the template-aware variant, the value code, alias and picture
                            // file are copied too.
                            entityV["customPropertyValueId"] = drpv["customPropertyValueId"];
                            entityV["customPropertyAliasName"] = drpv["customPropertyAliasName"];
                            entityV["picFile"] = drpv["picFile"];
                            entityV["modifyTime"] = DateTime.Now;
                            Entity pptvEntyRet = entityV.Insert();
                            string strValue = pptvEntyRet.GetString("id");
                            sellProInfos += strPid + ":" + strValue + "|";
                        }
                    }

                    haveAttr.Add(sellProInfos);
                }

                // One id combination per SKU, built as in the template-aware variant.
                string[] productModelList = GetProductModelList(haveAttr);

                #region 销售属性SellProDic = (FID:Name|FID:Name,Code,Price,Num,Remark)
                //在复制商品销售属性的时候存在和复制自定义属性的情况，此时只有从淘宝转出的时候需要拆分商品属性
                // ralsavel:自定义属性值=taobao:勾选的属性+自定义属性            

                int rel = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    String SellProInfo = DataConvert.ToString(dr["sellProInfos"]);
                    String[] spliteSellPro = SellProInfo.Split('|');

                    String strnewValue = "";
                    foreach (String itemProValId in spliteSellPro)
                    {
                        String[] getkeyvalue = itemProValId.Split(':');

                        if (getkeyvalue.Length >= 4)
                        {
                            // The same reduction as above: id:id:name:value becomes name:value.
                            strnewValue += getkeyvalue[2] + ":" + getkeyvalue[3] + "|";
                        }
                    }
                    dr["sellProInfos"] = strnewValue;
                }

                if (productModelList != null && productModelList.Length > 0)
                {//从拍拍传入时

                    foreach (DataRow row in dt.Rows)
                    {
                        Entity entity = new Entity("sp_sellProperty", dbHelper);
                        entity["itemId"] = toProductId;
                        entity["shopId"] = toShopId;
                        entity["sysId"] = row["sysId"];//导入时无销售SellProInfo字段

                        // Combinations are handed out by rel in row order, the same pairing as in
                        // the template-aware variant.
                        string[] strEnt = productModelList[rel++].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        string[] arttrList = DataConvert.ToString(row["SellProInfos"]).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        string strnew = "";

                        // A row whose reduced sellProInfos is empty keeps an empty string and is
                        // not paired with the combination ids.
                        if (arttrList.Length > 0)
                        {
                            for (int i = 0; i < dtCusPro.Rows.Count; i++)
                            {
                                strnew += strEnt[i] + ":" + arttrList[i] + "|";
                            }
                            strnew = strnew.Trim(new char[] { '|' });
                        }

                        entity["sellProInfos"] = strnew;
                        entity["price"] = row["Price"];
                        entity["nums"] = row["Nums"];
                        entity["code"] = row["Code"];
                        entity["remark"] = row["Remark"];

                        entity["name"] = row["name"];
                        entity["newOrOld"] = row["newOrOld"];
                        entity["modifyTime"] = DateTime.Now;

                        entity["saleprice"] = row["saleprice"];
                        entity["salepricebegindate"] = row["salepricebegindate"];
                        entity["salepriceenddate"] = row["salepriceenddate"];
                        entity["standardproductid"] = row["standardproductid"];
                        entity["state"] = row["state"];
                        entity["productidtype"] = row["productidtype"];
                        // skuId and saleAttr are carried over in this variant.
                        entity["skuId"] = row["skuId"];
                        entity["saleAttr"] = row["saleAttr"];

                        entity.Insert();
                    }
                }
                #endregion
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Entity entity = new Entity("sp_sellProperty", dbHelper);
                    entity["itemId"] = toProductId;
                    entity["shopId"] = toShopId;
                    entity["sysId"] = dr["sysId"];
                    entity["sellProInfos"] = dr["sellProInfos"];
                    entity["price"] = dr["price"];
                    entity["nums"] = dr["nums"];
                    // Codes are copied unchanged here, Amazon rows included.
                    entity["code"] = dr["code"];
                    entity["name"] = dr["name"];
                    entity["newOrOld"] = dr["newOrOld"];
                    entity["remark"] = dr["remark"];
                    entity["saleprice"] = dr["saleprice"];
                    entity["salepricebegindate"] = dr["salepricebegindate"];
                    entity["salepriceenddate"] = dr["salepriceenddate"];
                    entity["standardproductid"] = dr["standardproductid"];
                    entity["state"] = dr["state"];
                    entity["productidtype"] = dr["productidtype"];
                    entity["modifyTime"] = DateTime.Now;
                    entity["childItemId"] = dr["childItemId"];
                    if (toSysId == (int)TypeLibrary.EShopType.RQEnum.Amazon)
                    {
                        String strpic = DataConvert.ToString(dr["pictures"]);
                        string pictures = string.Empty;
                        if (!string.IsNullOrEmpty(strpic))
                        {
                            string[] strEnt = strpic.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);//得到要导入的图片

                            if (strEnt.Length > 0)
                            {
                                // One picture entity per SKU row, reused for each of its pictures.
                                ImageType im2 = ImageType.ProductMainPic;
                                Entity picturev = new Entity("sp_pictures", dbHelper);
                                ImageOperator io = new ImageOperator();
                                string strPicName = string.Empty;
                                for (int i = 0; i < strEnt.Length; i++)
                                {
                                    strPicName = System.Web.HttpUtility.UrlDecode(strEnt[i]);
                                    string fileName = string.Empty;
                                    if (strPicName.IndexOf(':') >= 0)
                                    {
                                        fileName = io.TransPicture(strPicName, toShopId,
                                            toProductId, im2, TransPictureType.CopyPicture);
                                    }
                                    else
                                    {
                                        fileName = io.TransPicture(AppConfig.CurrentDomainDirectory + strPicName, toShopId,
                                            toProductId, im2, TransPictureType.CopyPicture);
                                    }
                                    if (!string.IsNullOrEmpty(fileName))
                                    {
                                        pictures += fileName + "|";
                                        picturev["localPath"] = fileName;
                                        picturev["picIndex"] = i;
                                        picturev.Insert();
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(pictures))
                        {
                            entity["pictures"] = pictures.Trim(new char[] { '|' });
                        }
                    }
                    entity.Insert();
                }
            }
        }

        /// <summary>
        /// Builds every combination of custom value ids, taking one value from each custom property
        /// in order. With two properties of 2 and 3 values, 6 combinations come back. An empty
        /// input list returns null.
        /// </summary>
        private string[] GetProductModelList(IList<string> attrList)
        {
            if (attrList.Count <= 0)
            {
                return null;
            }
            // Starts with the first property's pairs and folds each later list in with JoinPart.
            String[] s = attrList[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < attrList.Count; i++)
            {
                s = JoinPart(s, attrList[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return s;
        }
        /// <summary>
        /// This is a cross product of two pipe-separated lists. For example {"a","b"} joined with
        /// {"x","y"} gives "a|x", "a|y", "b|x" and "b|y". The order follows part1 first, then
        /// part2.
        /// </summary>
        private string[] JoinPart(string[] part1, string[] part2)
        {
            ArrayList retList = new ArrayList();
            for (int i = 0; i < part1.Length; i++)
            {
                for (int j = 0; j < part2.Length; j++)
                {
                    // Each combination grows by one pipe-separated part per property.
                    retList.Add(part1[i] + "|" + part2[j]);
                }
            }
            return (string[])retList.ToArray(typeof(string));
        }
        /// <summary>
        /// 在复制时下载未获取的属性及属性值，防止未匹配完全问题
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="toShopId"></param>
        private void DownloadSortPropertyBeforeCopy(IDbHelper dbHelper, int productId, int toShopId)
        {
            // Nothing is downloaded for an unknown item.
            Entity product = new Entity("sp_item", dbHelper).FindByKey(productId);
            if (product == null)
            {
                return;
            }
            int sysId = product.GetInt("sysId");

            // An unknown shop, or a shop of another user, ends the method.
            Entity toShop = GetShopEntityByShopId(toShopId);
            if (toShop == null)
            {
                return;
            }
            int toSysId = toShop.GetInt("sysId");

            string sql = "select top (1) sysSortId from sp_sysSort where itemId ={0} and sysId={1}";
            // Looks up the source category, the shared category and the target category the same
            // way as TranslateProductSort. Properties for the target category are then downloaded
            // before mapping.
            int sysSortId = DbUtil.GetIntBySql(dbHelper, sql, new object[] { productId, sysId });

            if (sysSortId <= 0)
            {
                return;
            }
            sql = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid={0} and del=0";
            int prdSortId = DbUtil.GetIntBySql(sql, new object[] { sysSortId });

            if (prdSortId <= 0)
            {
                return;
            }

            sql = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId = {0} and del=0 and sysId={1}";
            int toSortId = DbUtil.GetIntBySql(sql, new object[] { prdSortId, toSysId });

            if (toSortId <= 0)
            {
                return;
            }
            PropertyAndValueDownload download = new PropertyAndValueDownload();
            // What is fetched for the target and shared categories is decided inside
            // PropertyAndValueDownload.
            download.DonloadPropertyInfoAndRelationBySortId(toSortId, prdSortId);

        }

        /// <summary>
        /// 创建操作接口
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        private void CreateOperation(IDbHelper dbHelper, int toProductId, int toShopId)
        {
            // The row goes through dbHelper, so it belongs to the same work as the copy.
            Entity ent = new Entity("sp_listOperation", dbHelper);
            ent["shopId"] = toShopId;
            ent["itemId"] = toProductId;
            // Operation type 3 with isUpload 0 queues the new item for upload.
            ent["operationType"] = 3;
            ent["isUpload"] = 0;
            ent["modifyTime"] = DateTime.Now;
            ent.Insert();
        }
        #endregion
        #endregion

        /// <summary>
        /// Empty until first needed. TranslateSysEnumItem fills it once per instance. A load that
        /// returns no rows leaves it empty, so the query runs again on the next call.
        /// </summary>
        private DataTable dtEnumItems = new DataTable();

        /// <summary>
        /// sys_sysEnumItem ---sysId:所属系统      **enumTypeCode：枚举类编码
        /// </summary>
        /// <param name="fromSysId"></param>
        /// <param name="enumTypeCode"></param>
        /// <param name="fromValue"></param>
        /// <param name="toSysId"></param>
        /// <param name="toShopId"></param>
        /// <returns></returns>
        public string TranslateSysEnumItem(int fromSysId, string enumTypeCode, string fromValue, int toSysId, int toShopId, out string name)
        {
            name = string.Empty;
            string value = string.Empty;
            // An empty source value skips the mapping and goes straight to the fallbacks.
            if (!string.IsNullOrEmpty(fromValue))
            {
                // The relation table is loaded once per service instance and kept in dtEnumItems
                // for later calls.
                if (dtEnumItems.Rows.Count == 0)
                {
                    string sql = string.Format(@"select r.enumItemId,r.sysEnumItemId,ss.enumTypeCode,ss.enumItemName,ss.sysid,ss.value 
                        from sys_enumItemRel r left join  sys_sysEnumItem ss on r.sysEnumItemId = ss.id where r.del = 0");
                    dtEnumItems = DbUtil.FindDtBySql(sql);//sys_enumItemRel系统枚举类型关系表   sys_sysEnumItem系统枚举类型 
                }

                // Maps a value through the shared enumItemId. Find the source system's row for
                // (type, value), then the target system's row with the same enumItemId. For
                // example, a source "xjcd" value maps to whichever target value shares its
                // enumItemId.
                DataRow[] fromRows = dtEnumItems.Select(string.Format("enumTypeCode = '{0}' and sysId = {1} and value = '{2}'",
                   enumTypeCode, fromSysId, fromValue));

                // The first source row gives the shared enumItemId.
                if (fromRows.Length > 0)
                {
                    int enumItemId = DataConvert.ToInt(fromRows[0]["enumItemId"]);

                    DataRow[] toRows = dtEnumItems.Select(string.Format("enumTypeCode = '{0}' and enumItemId = {1} and sysId = {2}",
                        enumTypeCode, enumItemId, toSysId));

                    if (toRows.Length > 0)
                    {
                        // The target value code and display name. A missing target row leaves both
                        // empty.
                        value = toRows[0]["value"].ToString();
                        name = toRows[0]["enumItemName"].ToString();
                    }
                }
            }

            if (string.IsNullOrEmpty(value))
            {
                // Shipping way and template fall back to the target shop's defaults when no
                // mapping exists.
                if (enumTypeCode == "yflx" || enumTypeCode == "syyfmb")
                {
                    // Uses the cached shop defaults.
                    Entity entShopDefaultValue = this.GetShopDefaultValue(toShopId);
                    if (entShopDefaultValue != null)
                    {
                        switch (enumTypeCode)
                        {
                            case "yflx":
                                value = entShopDefaultValue.GetString("shipWay");
                                name = entShopDefaultValue.GetString("shipWayName");
                                break;
                            case "syyfmb":
                                value = entShopDefaultValue.GetString("useShipTpl");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            //可能因为对应关系没有找到，与原来一样取默认值
            if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(name))
            {
                // Sell type and validity fall back to the first configured value of the target
                // system. This happens only when neither a value nor a name was found.
                if (enumTypeCode == "cslx" || enumTypeCode == "yxq")
                {
                    if (dtEnumItems.Rows.Count == 0)
                    {
                        string sql = string.Format(@"select r.enumItemId,r.sysEnumItemId,ss.enumTypeCode,ss.enumItemName,ss.sysid,ss.value 
                        from sys_enumItemRel r left join  sys_sysEnumItem ss on r.sysEnumItemId = ss.id where r.del = 0");

                        dtEnumItems = DbUtil.FindDtBySql(sql);
                    }

                    // The first row of the target system for this type becomes the value.
                    DataRow[] fromRows = dtEnumItems.Select(string.Format("enumTypeCode = '{0}'  and sysId = {1}",
                   enumTypeCode, toSysId));

                    if (fromRows.Length > 0)
                    {
                        value = fromRows[0]["value"].ToString();
                        name = fromRows[0]["enumItemName"].ToString();
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Loaded on first use and kept for the instance, like dtEnumItems.
        /// </summary>
        private DataTable dtSysAddress = new DataTable();

        /// <summary>
        /// 转换地址
        /// </summary>
        /// <param name="toSysId"></param>
        /// <param name="sysAddrCode"></param>
        /// <returns></returns>
        private string TranslateSysAddress(int fromSysId, int toSysId, int toShopId,
            string sysAddrCode, bool isProvince, out string name)
        {
            string value = string.Empty;
            name = string.Empty;

            // A load that returns no rows leaves the table empty, so the query runs again on the
            // next call.
            if (dtSysAddress.Rows.Count == 0)
            {
                dtSysAddress = DbUtil.FindDtBySql("select r.addrId,r.sysAddrId,ss.address, ss.addrCode,ss.sysId,ss.parentId from sys_addressRel r left join sys_sysAddress ss on r.sysAddrId = ss.id where r.del = 0");
                //sys_addressRel	所属地区与系统地区对应关系表；  sys_sysAddress	系统地区表；
            }

            //取出对应的省份和城市
            DataRow[] fromRows = null;
            if (isProvince)
            {
                // Provinces are the rows with parentId 0 and cities are all other rows. This keeps
                // a city code from matching a province with the same code.
                fromRows = dtSysAddress.Select(string.Format("sysId = {0} and addrCode = '{1}' and parentId = 0", fromSysId, sysAddrCode));
            }
            else
            {
                fromRows = dtSysAddress.Select(string.Format("sysId = {0} and addrCode = '{1}' and parentId <> 0", fromSysId, sysAddrCode));
            }

            if (fromRows.Length > 0)
            {
                // The shared address id links the source code to the target code.
                int addrId = DataConvert.ToInt(fromRows[0]["addrId"]);
                DataRow[] toRows = dtSysAddress.Select(string.Format("addrId = {0} and sysId = {1}", addrId, toSysId));
                if (toRows.Length > 0)
                {
                    value = toRows[0]["addrCode"].ToString();
                    name = toRows[0]["address"].ToString();
                }
            }

            // An address that cannot be mapped takes the target shop's default province or city.
            if (string.IsNullOrEmpty(value))
            {
                Entity entShopDefaultValue = this.GetShopDefaultValue(toShopId);
                if (entShopDefaultValue != null)
                {
                    if (isProvince)
                    {
                        value = entShopDefaultValue.GetString("province");
                        name = entShopDefaultValue.GetString("provinceName");
                    }
                    else
                    {
                        value = entShopDefaultValue.GetString("city");
                        name = entShopDefaultValue.GetString("cityName");
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Per-instance cache. Defaults changed after the first read are not seen by this instance.
        /// </summary>
        private Dictionary<int, Entity> dicShopIdAndEntShopDefaultValue = new Dictionary<int, Entity>();

        /// <summary>
        /// Supplies property conversion, default values and category data for the cross-system
        /// paths.
        /// </summary>
        private ProductDataService productDataService = new ProductDataService();

        /// <summary>
        /// 取得店铺默认属性对象
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        private Entity GetShopDefaultValue(int shopId)
        {
            // Shop id 0 is treated as having no defaults.
            if (shopId == 0)
            {
                return null;
            }

            // Shop defaults are cached per shop, and a missing row is cached as null too. The
            // database is therefore queried at most once per shop for each service instance.
            if (dicShopIdAndEntShopDefaultValue.ContainsKey(shopId))
            {
                return dicShopIdAndEntShopDefaultValue[shopId];
            }
            else
            {
                // A missing defaults row is stored as null, so the query is not repeated.
                Entity entShopDefaultValue = new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId = {0}", shopId);
                dicShopIdAndEntShopDefaultValue.Add(shopId, entShopDefaultValue);

                return entShopDefaultValue;
            }
        }

        public DataTable GetProductsByIds(int shopId, List<int> lstSelectedPrdIds)
        {
            string prdIds = string.Empty;

            foreach (int id in lstSelectedPrdIds)
            {
                // Ids are ints, so the list is numeric: for example [3, 8] gives ",3,8", and the
                // trim makes it "3,8".
                prdIds = prdIds + "," + id;
            }
            // An empty list produces "id in()".
            prdIds = prdIds.Trim(',');

            string strSql = string.Format("select id, name, shopSortIds, shopSortNames from sp_item where shopId = {0} and del = 0 and id in({1})",
                shopId, prdIds);

            return DbUtil.FindDtBySql(strSql);
        }
        /// <summary>
        /// 转换类别
        /// </summary>
        /// <param name="fromSysId"></param>
        /// <param name="toSysId"></param>
        /// <param name="prdId"></param>
        /// <param name="dicFromSysSortIdAndToSysSortId"></param>
        /// <param name="dicToSysSortIdAndSortName"></param>
        /// <param name="dicPrdIdAndToSysSortId"></param>
        /// <param name="dicPrdIdAndSortName"></param>
        public void TranseferSort(int fromSysId, int toSysId, int prdId, ref Dictionary<int, int> dicFromSysSortIdAndToSysSortId, ref Dictionary<int, string> dicToSysSortIdAndSortName, ref Dictionary<int, int> dicPrdIdAndToSysSortId, ref Dictionary<int, string> dicPrdIdAndSortName)
        {
            int fromPrdSysId = 0;
            string SortName = string.Empty;
            int prdSortId = 0;
            //如果是相同的平台的处理方式，此时最简单了，只要平台相同的类属性
            if (fromSysId == toSysId)
            {
                // Only the category id, name and path columns are read.
                Entity entSpSysSort = new Entity("sp_sysSort").GetFirstByWhere("itemId={0}", new object[] { prdId }, "sysSortId", "sysSortName", "sysSortPath");
                if (entSpSysSort != null)
                {
                    fromPrdSysId = entSpSysSort.GetInt("sysSortId");

                    // The display name is the path then the name, for example "Clothing>Men" and
                    // "Shirts" give "Clothing>Men>Shirts".
                    SortName = entSpSysSort.GetString("sysSortPath") + ">" + entSpSysSort.GetString("sysSortName");

                    // Within one system the item's own category is used, with display name
                    // "path>name".
                    dicPrdIdAndToSysSortId[prdId] = fromPrdSysId;
                    dicPrdIdAndSortName[prdId] = SortName;
                }
            }
            else
            {
                // Across systems the category is mapped through the shared prdSortId. The mapping
                // and the display name are cached in the ref dictionaries, so each source category
                // is resolved only once.
                prdSortId = DbUtil.GetIntBySql("select sysSortId from sp_sysSort where itemId={0}", prdId);
                //优先在记录中取
                if (dicFromSysSortIdAndToSysSortId.ContainsKey(prdSortId))
                {
                    fromPrdSysId = dicFromSysSortIdAndToSysSortId[prdSortId];
                }
                else
                {
                    //找到对应的系统类型属性ID
                    fromPrdSysId = DbUtil.GetIntBySql("select r2.prdSysSortId from sys_prdSortRel r1, sys_prdSortRel r2 where r1.prdSortId=r2.prdSortId and r2.sysId={0} and r1.prdSysSortId={1}",
                        toSysId, prdSortId);

                    // Zero results are cached too, so an unmapped category is not queried again.
                    dicFromSysSortIdAndToSysSortId[prdSortId] = fromPrdSysId;
                }

                dicPrdIdAndToSysSortId[prdId] = fromPrdSysId;

                //这里必须保合比，因为获取的类属性可能为汉语          
                if (dicToSysSortIdAndSortName.ContainsKey(fromPrdSysId))
                {
                    SortName = dicToSysSortIdAndSortName[fromPrdSysId];
                }
                else
                {
                    Entity entSysSort = new Entity("sys_sysSort").FindByKey(fromPrdSysId, "path", "name");
                    if (entSysSort != null)
                    {
                        string path = entSysSort.GetString("path");
                        string name = entSysSort.GetString("name");
                        // A category without a path shows its name alone.
                        if (string.IsNullOrEmpty(path))
                        {
                            SortName = name;
                        }
                        else
                        {
                            SortName = path + ">" + name;
                        }
                    }
                    // An id without a category row caches an empty name.
                    dicToSysSortIdAndSortName[fromPrdSysId] = SortName;
                }

                dicPrdIdAndSortName[prdId] = SortName;
            }
        }

        /// <summary>
        /// 取得属性名称和属性ID，对应的关系
        /// </summary>
        /// <param name="sourcePrdSortId"></param>
        /// <returns></returns>
        public Dictionary<string, int> GetDicSellProNameAndProId(int sourcePrdSortId)
        {
            if (sourcePrdSortId <= 0)
            {
                return null;
            }

            IList<Entity> proList = new Entity("sys_sysProperty").FindByWhere("sortId={0} and issellpro=1", sourcePrdSortId);
            if (proList == null || proList.Count <= 0)
            {
                return null;
            }

            Dictionary<string, int> dicProNameAndProId = new Dictionary<string, int>();

            foreach (Entity ent in proList)
            {
                // A repeated name keeps the last id.
                dicProNameAndProId[ent.GetString("name")] = ent.GetInt("id");
            }

            return dicProNameAndProId;
        }

        /// <summary>
        /// 取得属性名称和属性ID，对应的关系(sourcePrdId为拍拍商品的ID)
        /// </summary>
        /// <param name="sourcePrdId"></param>
        /// <returns></returns>
        public Dictionary<string, int> GetDicSellProNameAndProIdOfRalsavel(int sourcePrdId)
        {
            IList<Entity> proList = new Entity("sp_customProperty").FindByWhere("itemId={0}", sourcePrdId);
            if (proList == null || proList.Count <= 0)
            {
                return null;
            }

            Dictionary<string, int> dicProNameAndProId = new Dictionary<string, int>();
            foreach (Entity pro in proList)
            {
                // A repeated custom property name keeps the last id.
                dicProNameAndProId[pro.GetString("customPropertyName")] = pro.GetInt("id");
            }

            return dicProNameAndProId;
        }

        /// <summary>
        /// 获取主题列表
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public DataTable GetThemeValues(int sortId)
        {
            if (sortId <= 0)
            {
                return null;
            }

            // An Amazon category's variation themes are the values of its VariationTheme property.
            Entity enPro = new Entity("sys_sysProperty").GetFirstByWhere("sortId={0} and keys='VariationTheme'", sortId);
            if (enPro == null)
            {
                return null;
            }

            // Only the id and name columns are returned.
            return new Entity("sys_sysPropertyValue").FindDtByWhere("propertyId={0}", new object[] { enPro.GetInt("id") }, "id", "name");
        }

        /// <summary>
        /// 根据主题值ID获取主题属性
        /// </summary>
        /// <param name="proValueId"></param>
        /// <returns></returns>
        public DataTable GetThemeProperties(int proValueId)
        {
            // Properties that hang under one theme value, found by parentProValueId. Only the id
            // and name columns are returned.
            return new Entity("sys_sysProperty").FindDtByWhere("parentProValueId={0}", new object[] { proValueId }, "id", "name");
        }


        /// <summary>
        /// 取得分类下的主题数目
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public int GetThemeCount(int sortId)
        {
            if (sortId <= 0)
            {
                return 0;
            }

            // Category properties are downloaded before counting, so the count reflects current
            // data.
            PropertyAndValueDownload download = new PropertyAndValueDownload();
            download.DownloadPropertyInfoBySysSortId(sortId);

            Entity sysProEnt = new Entity("sys_sysProperty").GetFirstByWhere("sortId={0} and keys='VariationTheme'", sortId);
            if (sysProEnt == null)
            {
                return 0;
            }

            // The count of theme values of the category's VariationTheme property.
            return new Entity("sys_sysPropertyValue").GetCountByWhere("propertyId={0}", sysProEnt.GetInt("id"));
        }
        #region 属性转换

        #region 属性类

        /// <summary>
        /// Holds one pending child-property row whose ProValue grows as values are joined in
        /// TranslateProductProperty. The rows are written after all source rows are handled.
        /// </summary>
        private class PropertyInfo
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public int ProductId { get; set; }

            /// <summary>
            /// 店铺ID
            /// </summary>
            public int ShopId { get; set; }

            /// <summary>
            /// 系统Id
            /// </summary>
            public int SysId { get; set; }

            /// <summary>
            /// 属性Id
            /// </summary>
            public int ProId { get; set; }

            /// <summary>
            /// 属性名
            /// </summary>
            public string ProName { get; set; }

            /// <summary>
            /// 属性值
            /// </summary>
            public string ProValue { get; set; }

            /// <summary>
            /// 是否为销售属性
            /// </summary>
            public int IsSellPro { get; set; }
        }
        #endregion
        #endregion


        #endregion 商品转移
    }
}
