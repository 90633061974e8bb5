/*
 * Copies or translates one product and its dependent rows (content, shop categories, platform
 * category, properties, sell properties) into another shop, then queues an upload operation for
 * the new item. MoveProduct compares the system id of the source item with that of the target
 * shop. When they are equal, rows are copied nearly unchanged. Otherwise enum codes, addresses,
 * the platform category and properties are mapped through relation tables, with fuzzy name
 * matching where no exact mapping exists. Every step after the basic-info insert is keyed by the
 * new item id that insert returns, so that insert must run first. PastProduct lets the sp_ and mb_
 * table families act as either source or destination, and the enum and address relation tables are
 * cached per instance in two fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// The only state is the two lookup tables. They are filled on first use and never refreshed,
    /// so one instance can serve several moves but will not see relation changes made after it
    /// loaded them.
    /// </summary>
    public class TranslateProductService
    {
        /// <summary>
        /// Cache of enum relation rows joined to each system's enum values. TranslateSysEnumItem
        /// fills it on the first call that finds it empty, so if the query returns no rows it is
        /// run again on every call.
        /// </summary>
        private DataTable dtEnumItems = new DataTable();
        /// <summary>
        /// Address relation cache, used the same way by TranslateSysAddress. Province and city rows
        /// live together and are told apart by parentId.
        /// </summary>
        private DataTable dtSysAddress = new DataTable();

        /// <summary>
        /// 获取指定Shop的分类（最底级子分类），并进行层次化缩紧显示
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public DataTable GetShopCatagoryByShop(Entity shop)
        {
            // Only categories that are uploaded to the shop and not deleted are listed. Rows keep
            // the query's order, and that order decides below whether a child can find its parent.
            DataTable dtShort = DbUtil.FindDtBySql(string.Format("select * from sys_shopSort where shopId = {0} and isUpload = 1 and isDelete = 0",
                shop.GetInt("id")));

            // Clone copies the schema only, so ndt starts empty and rows are placed by position as
            // the loop runs.
            DataTable ndt = dtShort.Clone();
            DataRow[] parentRows = null;

            foreach (DataRow srcDr in dtShort.Rows)
            {
                int parentId = DataConvert.ToInt(srcDr["parentId"]);

                DataRow ndr = ndt.NewRow();
                // Copying ItemArray gives ndt its own row, so the rename below does not touch
                // dtShort.
                ndr.ItemArray = srcDr.ItemArray;

                // Root categories are appended in source order. Each child is instead inserted
                // directly below its parent.
                if (parentId == 0)
                {
                    ndt.Rows.Add(ndr);
                }
                else
                {
                    // Every non-root row gets the same single prefix whatever its depth, so a
                    // grandchild looks like a child and differs only in being placed under its
                    // parent row.
                    ndr["sortName"] = "     └ " + DataConvert.ToString(ndr["sortName"]);
                    // The parent is looked up in ndt, not in dtShort. A child that comes before
                    // its parent in the query result finds nothing, and since it is only added
                    // inside the branch below, it is left out of the result.
                    parentRows = ndt.Select("id = " + parentId);
                    if (parentRows.Length > 0)
                    {
                        int parIndex = ndt.Rows.IndexOf(parentRows[0]);
                        // The Contains check keeps the hint from being appended again when a
                        // parent has several children. Shops of the Youa system never get the
                        // hint.
                        if (parIndex >= 0 && shop.GetInt("sysid") != (int)SysInfoEnum.Youa && !DataConvert.ToString(ndt.Rows[parIndex]["sortName"]).Contains("请选子分类"))
                        {
                            ndt.Rows[parIndex]["sortName"] = DataConvert.ToString(ndt.Rows[parIndex]["sortName"]) + "（请选子分类）";
                        }
                        // Inserting at parIndex + 1 puts the newest child first, so children of
                        // one parent end up in reverse source order. For example, root A (id 1)
                        // followed by its children B (id 2) and C (id 3) gives A, C, B.
                        ndt.Rows.InsertAt(ndr, parIndex + 1);
                    }
                }
            }

            //添加控制码
            DataRow rowAll = ndt.NewRow();
            // Two control rows go in front of the categories: id -2 as the "view all" entry at
            // index 0, then id -1 as the "uncategorized" entry at index 1. The earlier example
            // therefore ends as -2, -1, A, C, B.
            rowAll["id"] = -2;
            rowAll["parentId"] = 0;
            rowAll["SortName"] = "查看全部";
            ndt.Rows.InsertAt(rowAll, 0);

            DataRow row = ndt.NewRow();
            row["id"] = -1;
            row["SortName"] = "未分类";
            // The uncategorized row's KeyInShop depends on the shop's system. It is "0" for one
            // system, "NONE" for another, and left unset for every other system.
            if (shop.GetInt("sysid") == (int)SysInfoEnum.Taobao)
            {
                row["KeyInShop"] = "0";
            }
            else if (shop.GetInt("sysid") == (int)SysInfoEnum.Ralsavel)
            {
                row["KeyInShop"] = "NONE";
            }
            ndt.Rows.InsertAt(row, 1);
            return ndt;
        }

        /// <summary>
        /// 获取指定Shop的源商品
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public DataTable GetSourceProduct(Entity shop)
        {
            // Products come back ordered by shopSortNames, so items with the same category name
            // list sit next to each other.
            string sql = string.Format("select id, name, shopSortIds, shopSortNames from sp_item where shopId = {0} and del = 0 order by shopSortNames", shop.GetInt("id"));
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 查找源Shop中与目标Shop拥有相同kcItemId的商品，返回源商品Id
        /// </summary>
        /// <param name="fromShopId">源商城</param>
        /// <param name="toShopId">目标商城</param>
        /// <returns>源商城中目标商城已拥有的商品Id</returns>
        public DataTable FindItemIdIfTargetShopHave(int fromShopId, int toShopId)
        {
            // Inner self-join on kcItemId. A source item is returned when a non-deleted item in
            // the target shop has the same kcItemId. With several such target items, the same
            // source id appears once per match, since there is no DISTINCT.
            string sql = string.Format("select s1.id from sp_item s1 inner join sp_item s2 on s1.kcItemId = s2.kcItemId and s1.shopId = {0} and s2.shopId = {1} and s1.del = 0 and s2.del = 0",
                fromShopId, toShopId);

            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 根据productId查找指定商品名称
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public string GetMoveProductName(int productId)
        {
            // Returns whatever GetStringBySql yields for the item's name column.
            return DbUtil.GetStringBySql("select name from sp_item where id = " + productId);
        }

        /// <summary>
        /// 搬移商品
        /// </summary>
        /// <param name="productId">原商品Id</param>
        /// <param name="toShopId">目标Shop</param>
        /// <param name="toShopSortIds">目标分类ids</param>
        /// <returns>返回目标商品Id</returns>
        public int MoveProduct(IDbHelper dbHelper, int productId, int toShopId, string toShopSortIds)
        {
            int newProductId = 0;
            // The source is read through dbHelper, the same helper that every later insert of the
            // move uses.
            Entity product = new Entity("sp_item", dbHelper).GetFirstByWhere("id = " + productId);
            int prtSysId = DataConvert.ToInt(product["sysId"]);                     //原商品的系统Id
            // GetShopEntityByShopId only finds non-deleted shops of the logged-in user, so the
            // target shop must pass that filter before its sysId can be read.
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]); //目标商城的系统Id

            // Equal system ids mean codes, addresses and platform categories are valid in the
            // target as they stand, so rows are copied. Otherwise they go through the translation
            // helpers.
            if (prtSysId == toSysId)
            {
                newProductId = CopyProductBasicInfo(dbHelper, product, toShopId);   //先复制基本信息到目标对象，获取该对象Id
                CopyProductContentInfo(dbHelper, productId, newProductId);          //复制详情信息（扩展表信息）
                // Must run after the basic-info insert, because it rewrites shopSortIds and
                // shopSortNames on the new sp_item row, which the three-argument
                // CopyProductBasicInfo leaves empty.
                CopyProductShopCategory(dbHelper, newProductId, toShopSortIds);     //复制店铺分类信息
                CopyProductSort(dbHelper, productId, newProductId, toShopId);       //复制平台分类信息
                CopyProductProperty(dbHelper, productId, newProductId, toShopId);   //复制平台属性
                CopyProductSellProperty(dbHelper, productId, newProductId, toShopId);   //复制销售属性
            }
            else
            {
                // This path has no sell-property step, so sp_sellProperty rows are not carried
                // over when the systems differ.
                newProductId = TranslateProductBasicInfo(dbHelper, product, toShopId);  //先复制转译的基本信息到目标对象，获取该对象Id
                CopyProductContentInfo(dbHelper, productId, newProductId);              //复制详情信息（扩展表信息）
                CopyProductShopCategory(dbHelper, newProductId, toShopSortIds);         //复制店铺分类信息
                // The loaded source entity is passed, not its id, so the sort and property
                // translation read the source id and system id from it.
                TranslateProductSort(dbHelper, product, newProductId, toShopId);    //转译平台分类信息
                TranslateProductProperty(dbHelper, product, newProductId, toShopId);//转译平台属性
            }

            // The operation row is written last, after all of the new item's data exists, and it
            // is written on both paths.
            CreateOperation(dbHelper, newProductId, toShopId);
            return newProductId;
        }

        /// <summary>
        /// 复制Product
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="toShopId"></param>
        public void PastProduct(IDbHelper dbHelper, int productId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            // isTmp picks the table family that is read (mb_ when true, sp_ otherwise).
            // isPasttoTmp picks the family that is written, in the same way. Every helper below
            // receives both flags, so all rows of one paste land in one family.
            Entity product = null;
            if (!isTmp)
            {
                product = new Entity("sp_item", dbHelper).GetFirstByWhere("id = " + productId);
            }
            else
            {
                product = new Entity("mb_item", dbHelper).GetFirstByWhere("id = " + productId);
            }
             // Unlike MoveProduct, this copy keeps the source's shopSortIds and shopSortNames and
             // writes no sp_shopSort rows, since no target categories are given.
             int newProductId = CopyProductBasicInfo(dbHelper, product, toShopId,isTmp,isPasttoTmp);   //先复制基本信息到目标对象，获取该对象Id
            // The content, sort and property steps read the source by productId from the family
            // chosen by isTmp, and write rows keyed by newProductId.
            CopyProductContentInfo(dbHelper, productId, newProductId,isTmp,isPasttoTmp);          //复制详情信息（扩展表信息）
            CopyProductSort(dbHelper, productId, newProductId, toShopId,isTmp, isPasttoTmp);       //复制平台分类信息
            CopyProductProperty(dbHelper, productId, newProductId, toShopId, isTmp, isPasttoTmp);   //复制平台属性
            CopyProductSellProperty(dbHelper, productId, newProductId, toShopId, isTmp, isPasttoTmp);   //复制销售属性

            // An upload operation is queued only when the copy lands in the sp_ tables. Pasting
            // into the mb_ tables queues nothing.
            if (!isPasttoTmp)
            {
                CreateOperation(dbHelper, newProductId, toShopId);
            }
        }
        #region 单独转译商品生成操作类

        /// <summary>
        /// 转译Product基本信息·
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        private int TranslateProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId)
        {
            // Insert saves the translated entity, and the returned id is what MoveProduct passes
            // to every later step.
            Entity newEntity = TranslateProductEntity(dbHelper, product, toShopId);
            return newEntity.Insert().GetInt("id");
        }

        /// <summary>
        /// Builds the translated entity without saving it. TranslateProductBasicInfo is the caller
        /// shown here that inserts it.
        /// </summary>
        public Entity TranslateProductEntity(IDbHelper dbHelper, Entity product, int toShopId)
        {
            // Coded fields go through TranslateSysEnumItem or TranslateSysAddress, which return an
            // empty string when no mapping exists, so an unmapped code becomes "" instead of
            // keeping the source code. Display names such as provinceName and sellTypeName are
            // copied as they are.
            int fromSysId = DataConvert.ToInt(product["sysId"]);                     //原商品的系统Id
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]); //目标商城的系统Id

            Entity nProduct = new Entity("sp_item", dbHelper);
            nProduct["name"] = product["name"];       //商品名
            nProduct["sysId"] = toSysId;              //系统Id
            nProduct["shopId"] = toShopId;            //店铺Id
            nProduct["newOrOld"] = TranslateSysEnumItem(fromSysId, "xjcd", product.GetString("newOrOld"), toSysId);
            nProduct["province"] = TranslateSysAddress(fromSysId, toSysId, product.GetString("Province"), true);
            nProduct["provinceName"] = product["provinceName"];
            nProduct["city"] = TranslateSysAddress(fromSysId, toSysId, product.GetString("city"), false);
            nProduct["cityName"] = product["cityName"];
            nProduct["photo"] = product["photo"];
            nProduct["sellType"] = TranslateSysEnumItem(fromSysId, "cslx", product.GetString("sellType"), toSysId);
            nProduct["sellTypeName"] = product["sellTypeName"];
            nProduct["price"] = product["price"];
            nProduct["priceRise"] = product["priceRise"];
            nProduct["nums"] = product["nums"];
            // Only targets of the Youa system keep limitNums; all others get 0. Youa targets also
            // get a blank onSellDate, onSellHour, onSellMin and isReturn below.
            nProduct["limitNums"] = toSysId == (int)SysInfoEnum.Youa ? product["limitNums"] : 0;
            nProduct["validDate"] = TranslateSysEnumItem(fromSysId, "yxq", product.GetString("validDate"), toSysId);
            nProduct["shipWay"] = TranslateSysEnumItem(fromSysId, "yflx", product.GetString("shipWay"), toSysId);
            nProduct["shipWayName"] = product["shipWayName"];
            nProduct["useShipTpl"] = TranslateSysEnumItem(fromSysId, "syyfmb", product.GetString("useShipTpl"), toSysId);
            // GetShopDefaultValue runs twice, once for the null test and once to read shipTplId.
            // Without a default-value row for the target shop, the template id is 0.
            nProduct["shipTplId"] = GetShopDefaultValue(toShopId) != null ? DataConvert.ToInt(GetShopDefaultValue(toShopId)["shipTplId"]) : 0;
            nProduct["shipSlow"] = product["shipSlow"];
            nProduct["shipFast"] = product["shipFast"];
            nProduct["shipEMS"] = product["shipEMS"];
            nProduct["onSell"] = TranslateSysEnumItem(fromSysId, "sjsj", product.GetString("onSell"), toSysId);
            // Targets outside Youa get today's date as yyyy-MM-dd text, while the hour and minute
            // are translated from the source.
            nProduct["onSellDate"] = toSysId == (int)SysInfoEnum.Youa ? "" : System.DateTime.Now.ToString("yyyy-MM-dd");
            nProduct["onSellHour"] = toSysId == (int)SysInfoEnum.Youa ? "" : TranslateSysEnumItem(fromSysId, "xs", product.GetString("onSellHour"), toSysId);
            nProduct["onSellMin"] = toSysId == (int)SysInfoEnum.Youa ? "" : TranslateSysEnumItem(fromSysId, "fz", product.GetString("onSellMin"), toSysId);
            // payType is always blanked, not translated.
            nProduct["payType"] = "";
            nProduct["isRmd"] = product["isRmd"];
            nProduct["isReturn"] = toSysId != (int)SysInfoEnum.Youa ? product["isReturn"] : "";
            nProduct["isTicket"] = TranslateSysEnumItem(fromSysId, "ywfp", product.GetString("isTicket"), toSysId);
            nProduct["ticketName"] = product["ticketName"];
            nProduct["isRepair"] = TranslateSysEnumItem(fromSysId, "ywbx", product.GetString("isRepair"), toSysId);
            nProduct["repairName"] = product["repairName"];
            nProduct["renrafenUserName"] = product["renrafenUserName"];
            nProduct["kcItemId"] = product["kcItemId"];
            nProduct["code"] = product["code"];
            nProduct["kcItemName"] = product["kcItemName"];
            nProduct["state"] = 2;                                  //说明：无论原商品与目标商品是否一致，复制到目标后的状态都为新建状态
            nProduct["photoModified"] = 1;                          //说明：复制的商品图片均需下载上传，故发布的状态为已修改
            nProduct["shopSortIds"] = "";                           //说明：转译商品处理完店铺分类后，需要修改此处的内容
            nProduct["shopSortNames"] = "";                         //说明：转译商品处理完店铺分类后，需要修改此处的内容
            nProduct["operateTypes"] = 3;                           //说明：玻璃搬家操作，与平台无关，故在此默认为搬家操作
            nProduct["crtDate"] = System.DateTime.Now;
            nProduct["modifyDate"] = System.DateTime.Now;
            nProduct["synchState"] = 1;                             //说明：初始状态均需要同步
            nProduct["del"] = 0;                                    //说明：初始状态均不需要删除
            return nProduct;
        }
        #endregion
        #region 单独复制商品生成操作类

        /// <summary>
        /// 复制Product基本信息·
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        private int CopyProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            // The new row goes into mb_item when isPasttoTmp is true, and into sp_item otherwise.
            Entity nProduct = null;
            if (!isPasttoTmp)
            {
                nProduct = new Entity("sp_item", dbHelper);
            }
            else
            {
                nProduct = new Entity("mb_item", dbHelper);
            }
            // Fields are copied one by one, mostly as strings, and the source system id is kept.
            // No code translation happens on this path.
            nProduct["name"] = product.GetString("name");
            nProduct["sysId"] = product.GetInt("sysId");
            nProduct["newOrOld"] = product.GetString("newOrOld");
            nProduct["province"] = product.GetString("province");
            nProduct["city"] = product.GetString("city");
            nProduct["photo"] = product.GetString("photo");
            nProduct["sellType"] = product.GetString("sellType");
            // price, priceRise and the three shipping fees are set only when the source value is
            // non-empty. An empty source value leaves the column unset on the new entity instead
            // of writing "".
            if (!string.IsNullOrEmpty(product.GetString("price")))
            {
                nProduct["price"] = product.GetString("price");
            }
            if (!string.IsNullOrEmpty(product.GetString("priceRise")))
            {
                nProduct["priceRise"] = product.GetString("priceRise");
            }
            nProduct["nums"] = product.GetString("nums");
            nProduct["limitNums"] = product.GetInt("limitNums");
            nProduct["validDate"] = product.GetString("validDate");
            nProduct["shipWay"] = product.GetString("shipWay");
            nProduct["useShipTpl"] = product.GetString("useShipTpl");
            if (!string.IsNullOrEmpty(product.GetString("shipSlow")))
            {
                nProduct["shipSlow"] = product.GetString("shipSlow");
            }
            if (!string.IsNullOrEmpty(product.GetString("shipFast")))
            {
                nProduct["shipFast"] = product.GetString("shipFast");
            }
            if (!string.IsNullOrEmpty(product.GetString("shipEMS")))
            {
                nProduct["shipEMS"] = product.GetString("shipEMS");
            }
            nProduct["onSell"] = product.GetString("onSell");
            nProduct["onSellHour"] = product.GetString("onSellHour");
            nProduct["onSellMin"] = product.GetString("onSellMin");
            nProduct["payType"] = product.GetString("payType");
            nProduct["isRmd"] = product.GetString("isRmd");
            nProduct["isReturn"] = product.GetString("isReturn");
            nProduct["isTicket"] = product.GetString("isTicket");
            nProduct["isRepair"] = product.GetString("isRepair");
            nProduct["code"] = product.GetString("code");
            // del is carried over, so a source row with del 1 yields a copy with del 1.
            nProduct["del"] = product.GetString("del");
            nProduct["renrafenUserName"] = product.GetString("renrafenUserName");
            nProduct["shopId"] = toShopId;
            nProduct["onSellDate"] = product["onSellDate"];
            // Same shipping-template default as in the translate path: the target shop's default
            // row, or 0 without one.
            nProduct["shipTplId"] = GetShopDefaultValue(toShopId) != null ? DataConvert.ToInt(GetShopDefaultValue(toShopId)["shipTplId"]) : 0;
            nProduct["isAutoPub"] = "";
            // The copy starts with state 2, photoModified 1 and synchState 1, and with empty
            // isAutoPub, onlineKey, detailUrl and showUrl instead of the source's values.
            nProduct["state"] = 2;
            nProduct["onlineKey"] = "";
            nProduct["photoModified"] = 1;
            nProduct["detailUrl"] = "";
            nProduct["showUrl"] = "";
            // Category fields are kept from the source, unlike the three-argument overload, which
            // blanks them.
            nProduct["shopSortIds"] = product.GetString("shopSortIds");
            nProduct["shopSortNames"] = product.GetString("shopSortNames");
            nProduct["crtDate"] = System.DateTime.Now;
            nProduct["modifyDate"] = System.DateTime.Now;
            nProduct["synchState"] = 1;
            return nProduct.Insert().GetInt("id");
        }
        #endregion
        #region 复制Product基本信息·

        /// <summary>
        /// 复制Product基本信息·
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toShopId"></param>
        private int CopyProductBasicInfo(IDbHelper dbHelper, Entity product, int toShopId)
        {
            Entity nProduct = new Entity("sp_item", dbHelper);
            // The new row starts from product.Clone(false), so every column not overridden below
            // keeps the source's value.
            nProduct = product.Clone(false);
            nProduct["shopId"] = toShopId;
            // onSellDate becomes today's date as yyyy-MM-dd text, not the source's date.
            nProduct["onSellDate"] = System.DateTime.Now.ToString("yyyy-MM-dd");
            nProduct["shipTplId"] = GetShopDefaultValue(toShopId) != null ? DataConvert.ToInt(GetShopDefaultValue(toShopId)["shipTplId"]) : 0;
            nProduct["isAutoPub"] = "";
            nProduct["state"] = 2;
            nProduct["onlineKey"] = "";
            nProduct["photoModified"] = 1;
            nProduct["detailUrl"] = "";
            nProduct["showUrl"] = "";
            // Category fields are blanked here because MoveProduct refills them from the chosen
            // target categories in CopyProductShopCategory.
            nProduct["shopSortIds"] = "";
            nProduct["shopSortNames"] = "";
            nProduct["operateTypes"] = 3;                           //说明：玻璃搬家操作，与平台无关，故在此默认为搬家操作
            nProduct["crtDate"] = System.DateTime.Now;
            nProduct["modifyDate"] = System.DateTime.Now;
            nProduct["synchState"] = 1;
            return nProduct.Insert().GetInt("id");
        }
        #endregion
        #region 复制Product详情扩展表信息·

        /// <summary>
        /// 复制Product详情扩展表信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductContentInfo(IDbHelper dbHelper, int fromProductId, int toProductId, bool isTmp, bool isPasttoTmp)
        {
            Entity product = null;
            Entity nProduct = null;
            // Only the first content row of the source is read. With none, the new item gets no
            // content row and the method returns without writing.
            if (!isTmp)
            {
                product = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            }
            else
            {
                product = new Entity("mb_itemContent", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            }
            if (product == null)
            {
                return;
            }
            if (!isPasttoTmp)
            {
                nProduct = new Entity("sp_itemContent", dbHelper);
            }
            else
            {
                nProduct = new Entity("mb_itemContent", dbHelper);
            }
            // The new row points at toProductId and clears uploadFailMsg and faultReason, so
            // upload messages of the source do not follow the copy.
            nProduct["itemId"] = toProductId;
            nProduct["content"] = product["content"];
            nProduct["uploadFailMsg"] = "";
            nProduct["faultReason"] = "";
            nProduct.Insert();
        }
        #endregion
        /// <summary>
        /// 复制Product详情扩展表信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductContentInfo(IDbHelper dbHelper, int fromProductId, int toProductId)
        {
            // Same steps as the flagged overload, with sp_itemContent on both sides.
            Entity product = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            if (product == null)
            {
                return;
            }

            Entity nProduct = new Entity("sp_itemContent", dbHelper);
            nProduct["itemId"] = toProductId;
            nProduct["content"] = product["content"];
            nProduct["uploadFailMsg"] = "";
            nProduct["faultReason"] = "";
            nProduct.Insert();
        }
        /// <summary>
        /// 复制Product的分类信息（上传到店铺为1）
        /// </summary>
        /// <param name="toProductId"></param>
        /// <param name="toShopCategorysIds"></param>
        private void CopyProductShopCategory(IDbHelper dbHelper, int toProductId, string toShopCategorysIds)
        {
            List<int> lstSortIds = new List<int>();
            // Parses the comma list into ints, skipping empty parts and parts that are not
            // integers. For example, "12, x,,7" yields 12 and 7, and a null list yields nothing.
            foreach (string part in (toShopCategorysIds ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int sortId;
                if (int.TryParse(part.Trim(), out sortId))
                {
                    lstSortIds.Add(sortId);
                }
            }
            // With no valid id there is nothing to write, and the new item keeps the empty
            // category fields set by the basic-info step.
            if (lstSortIds.Count == 0)
            {
                return;
            }

            // Only parsed integers are joined into the IN list. Deleted categories are dropped,
            // and without ORDER BY the rows come back in the database's order, which sets the
            // order of the stored lists.
            string sql = string.Format("select id, shopId,sortName from sys_shopSort where isDelete =0 and id in ({0})", string.Join(",", lstSortIds));
            DataTable dt = DbUtil.FindDtBySql(dbHelper, sql);
            if (dt.Rows.Count == 0)
            {
                return;
            }

            string ids = string.Empty, names = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                //存储数据信息
                int shopSortId = DataConvert.ToInt(dr["id"]);
                // The shop id written to sp_shopSort comes from the category row itself, not from
                // a target shop argument.
                int shopId = DataConvert.ToInt(dr["shopId"]);
                string sortName = DataConvert.ToString(dr["sortName"]);
                // Single quotes in the name are doubled so the string literal in the insert stays
                // intact.
                sql = string.Format("insert into sp_shopSort(shopId,itemId,shopSortId,shopSort,modifyTime) values({0},{1},{2},'{3}',getdate())", shopId, toProductId, shopSortId, (sortName ?? string.Empty).Replace("'", "''"));
                dbHelper.ExecuteNonQuery(sql);

                // ids and names are built as comma lists. For example, categories 12 "Shoes" and 7
                // "Bags" give "12,7" and "Shoes,Bags".
                if (string.IsNullOrEmpty(ids))
                {
                    ids = shopSortId.ToString();
                }
                else
                {
                    ids = ids + "," + shopSortId.ToString();
                }

                if (string.IsNullOrEmpty(names))
                {
                    names = sortName;
                }
                else
                {
                    names = names + "," + sortName;
                }
            }

            //修改sp_item中店铺分类的信息
            Entity nProduct = new Entity("sp_item", dbHelper).GetFirstByWhere("id = " + toProductId);
            // The new item is read again and updated by key. If it is not found, the sp_shopSort
            // rows stay but the item's category fields are not set.
            if (nProduct != null)
            {
                // shopSortIds is wrapped in leading and trailing commas, giving ",12,7," for the
                // example above, while shopSortNames is stored without them.
                nProduct["shopSortIds"] = "," + ids + ",";
                nProduct["shopSortNames"] = names;
                nProduct.UpdateByKey();
            }
        }
        #region 转译Product的分类信息

        /// <summary>
        /// 转译Product的分类信息（平台）
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toProductId"></param>
        private void TranslateProductSort(IDbHelper dbHelper, Entity product, int toProductId, int toShopId)
        {
            int fromProductId = DataConvert.ToInt(product["id"]);                   //源商品Id
            int fromSysId = DataConvert.ToInt(product["sysId"]);                    //原商品的系统Id
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]); //目标商城的系统Id

            //为了效率考虑，没采用原System数据Copy到目标System的功能，根据商品Id查找目标System的Id
            string sql = "select top (1) sysSortId from sp_sysSort where itemId =" + fromProductId + " and sysId=" + fromSysId;
            // Only one sp_sysSort row of the source, for its own system, is used. If the lookup
            // yields 0 or less, the new item gets no platform category.
            int fromSysSortId = DbUtil.GetIntBySql(dbHelper, sql);
            if (fromSysSortId <= 0)
            {
                return;
            }

            //通关源分类Id找到原平台分类的PrdSortId，再根据toSysId找到目标平台分类Id
            sql = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId in(select top (1) prdsortId from sys_prdSortRel where prdSysSortid="
                + fromSysSortId + " and del=0) and del=0 and sysId=" + toSysId;
            // The mapping goes through prdsortId, the id shared by equivalent sorts of all
            // systems. The first prdsortId of the source sort is taken, then the first
            // target-system sort with that prdsortId. For example, source sort 301 with prdsortId
            // 40 leads to the target row with prdsortId 40, say sort 702.
            int toSysSortId = DbUtil.GetIntBySql(sql);
            if (toSysSortId <= 0)
            {
                return;
            }

            // Stops when the new item already has a platform category for the target system, so a
            // repeated call adds no second row.
            int count = new Entity("sp_sysSort", dbHelper).GetCountByWhere("itemId =" + toProductId + " and sysId=" + toSysId);//检验是否重复
            if (count > 0)
            {
                return;
            }
            //获取目标接的接口对象
            Entity sysSort = new Entity("sys_sysSort", dbHelper).FindByKey(toSysSortId);
            //加平台分类
            Entity nProduct = new Entity("sp_sysSort", dbHelper);
            // Name and path come from the target system's sort definition, not from the source
            // row, and modifyTime is stamped here.
            nProduct["itemId"] = toProductId;
            nProduct["shopId"] = toShopId;
            nProduct["sysId"] = toSysId;
            nProduct["sysSortId"] = toSysSortId;
            nProduct["sysSortName"] = sysSort.GetString("name");
            nProduct["sysSortPath"] = sysSort.GetString("path");
            nProduct["modifyTime"] = System.DateTime.Now;
            nProduct.Insert();
        }
        #endregion
        #region 单纯复制Product的分类信息

        /// <summary>
        /// 复制Product的分类信息（平台）
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSort(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            Entity item = null;
            Entity nProduct = null;
            if (!isTmp)
            {
                // Only the first sp_sysSort or mb_sysSort row of the source is copied, so a source
                // with several platform category rows yields one.
                item = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            }
            else
            {
                item = new Entity("mb_sysSort", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            }
            if (item == null)
            {
                return;
            }
            if (!isPasttoTmp)
            {
                nProduct = new Entity("sp_sysSort", dbHelper);
            }
            else
            {
                nProduct = new Entity("mb_sysSort", dbHelper);
            }
            // sysId, sort id, name and path are copied unchanged, and no modifyTime is set, unlike
            // in TranslateProductSort.
            nProduct["itemId"] = toProductId;
            nProduct["shopId"] = toShopId;
            nProduct["sysId"] = item["sysId"];
            nProduct["sysSortId"] = item["sysSortId"];
            nProduct["sysSortName"] = item["sysSortName"];
            nProduct["sysSortPath"] = item["sysSortPath"];
            nProduct.Insert();
        }
        #endregion
        #region 单纯复制Product的分类信息

        /// <summary>
        /// 复制Product的分类信息（平台）
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSort(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId)
        {
            // First row only, with sp_sysSort on both sides.
            Entity item = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId = " + fromProductId);
            if (item == null)
            {
                return;
            }

            Entity nProduct = new Entity("sp_sysSort", dbHelper);
            nProduct["itemId"] = toProductId;
            nProduct["shopId"] = toShopId;
            nProduct["sysId"] = item["sysId"];
            nProduct["sysSortId"] = item["sysSortId"];
            nProduct["sysSortName"] = item["sysSortName"];
            nProduct["sysSortPath"] = item["sysSortPath"];
            nProduct.Insert();
        }
        #endregion
        #region 转译Product的属性信息

        /// <summary>
        /// Finds the row of dt whose columnName best fits inputStr in four stages, stopping at the
        /// first hit: exact match, containment either way, containment of any split piece, then an
        /// "other" row. isOther becomes true only when the last stage decides.
        /// </summary>
        private DataRow GetMatchRow(DataTable dt, string columnName, string inputStr, out bool isOther)
        {
            isOther = false;
            // An empty input matches nothing, and isOther stays false.
            if (string.IsNullOrEmpty(inputStr))
            {
                return null;
            }
            inputStr = inputStr.Trim();
            DataRow[] exactRows = dt.Select(columnName + "='" + inputStr + "'");
            if (exactRows.Length > 0)
            {
                return exactRows[0];    //字符完全匹配
            }

            string tmpStr = null;
            // Stage two takes the first row, in table order, where one string contains the other,
            // ignoring case. A row whose value is blank matches any input here, because IndexOf of
            // an empty string returns 0. For example, "Red/Blue" against rows "Blue" and "Green"
            // returns "Blue" at this stage.
            foreach (DataRow dr in dt.Rows)
            {
                tmpStr = dr[columnName].ToString().Trim();
                if (tmpStr.IndexOf(inputStr, StringComparison.OrdinalIgnoreCase) >= 0 || inputStr.IndexOf(tmpStr, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return dr;
                }
            }

            //根据 ' ', '/', '\\', ':'等切割inputStr
            string[] arrStr = inputStr.Split(new char[] { ' ', '/', '\\', ':' }, StringSplitOptions.RemoveEmptyEntries);
            // Stage three runs only when the input splits into two or more pieces. Pieces are
            // tried in order against all rows, so an earlier piece wins. For example, "Dark Red"
            // against "Red Wine" and "Green" fails stage two; then "Dark" finds nothing and "Red"
            // is found inside "Red Wine".
            if (arrStr != null && arrStr.Length > 1)
            {
                for (int i = 0; i < arrStr.Length; i++)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        tmpStr = dr[columnName].ToString().Trim();
                        if (tmpStr.IndexOf(arrStr[i].Trim(), StringComparison.OrdinalIgnoreCase) >= 0
                            || arrStr[i].Trim().IndexOf(tmpStr, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return dr;  //模糊匹配，只要有一组符合即算匹配
                        }
                    }
                }
            }

            //查找是否有其他属性
            exactRows = dt.Select(columnName + "  like '%其他%' or " + columnName + "  like '%其它%'");
            // The last stage takes the first row whose value contains either written form of the
            // word "other" (其他 or 其它) and flags isOther so the caller can store the source text
            // under that option.
            if (exactRows.Length > 0)
            {
                isOther = true;
                return exactRows[0];
            }

            return null;
        }

        /// <summary>
        /// Matches the source option by its name, not its value code, against the value names of
        /// target property toProId.
        /// </summary>
        private bool TranslatePropertyValueForSelect(int fromProId, string fromProName, string fromProValue, int toProId, out string toProName, out string toProValue, out bool isOther)
        {
            bool success = false;
            toProName = null;
            toProValue = null;
            isOther = false;
            if (string.IsNullOrEmpty(fromProName))
            {
                return success;
            }
            // The name is lowercased and trimmed, and GetMatchRow's exact stage then compares this
            // lowercased text.
            fromProName = fromProName.ToLower().Trim();

            //获取目标属性对应的值转换表
            string sql = "select name,value from sys_sysPropertyValue where propertyId = " + toProId + " and del=0 order by hasChildProperty desc";
            // Values that have child properties are listed first, so in every first-hit stage of
            // GetMatchRow they win over plain values.
            DataTable dtProValues = DbUtil.FindDtBySql(sql);
            DataRow row = GetMatchRow(dtProValues, "name", fromProName, out isOther);

            if (row != null)
            {
                // On a hit, the target's display name and its value code are both returned,
                // trimmed.
                toProName = row["name"].ToString().Trim();
                toProValue = row["value"].ToString().Trim();
                success = true;
            }

            return success;
        }

        private bool TranslatePropertyValue(int fromProId, string fromProName, string fromProValue, int toProId, int toProValueType,
            out string toProName, out string toProValue, out bool isOther)
        {
            bool success = false;
            toProName = null;
            toProValue = null;
            isOther = false;

            // valueType 0 or 1 is treated as a choice list and must map to a target option. Any
            // larger type takes the source name and value over unchanged and always succeeds.
            if (toProValueType <= 1)    //表示该属性为选项类型
            {
                success = TranslatePropertyValueForSelect(fromProId, fromProName, fromProValue, toProId, out toProName, out toProValue, out isOther);
            }
            else
            {
                toProName = fromProName;
                toProValue = fromProValue;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Finds the target property for one source property and translates its value, returning
        /// the target id, name, value, valueType and isOther through the out parameters. A result
        /// of false means no target property or no target value was found.
        /// </summary>
        private bool TranslateProperty(int fromLevels, int fromValueType, int fromProId, string fromProName, string fromProValue,
            int toSysId, int toParentId, string toPrarentValue, out int toProId, out string toProName, out string toProValue, out bool isOther, out int toValueType)
        {
            bool success = false;
            toProId = 0;
            toProName = null;
            toProValue = null;
            isOther = false;
            toValueType = 0;

            // A source property without a value is skipped before any lookup.
            if (string.IsNullOrEmpty(fromProValue))
            {
                return success;
            }
            // Single quotes are doubled in the value, the name and the parent value before they
            // reach the SQL literals and DataTable filters below.
            fromProValue = fromProValue.Trim().Replace("'", "''");
            if (fromProName != null)
            {
                fromProName = fromProName.Trim().Replace("'", "''");
            }
            if (toPrarentValue != null)
            {
                toPrarentValue = toPrarentValue.Trim().Replace("'", "''");
            }

            //等于1，组合图文属性无对应，通过属性prdrelId暂时检索；大于1，则表示已经获取到目标属性对应的ParentId和ParentValue
            if (fromLevels <= 1)
            {
                //若是属性ValueType为组合图文，此API暂无转换（淘宝、拍拍待查询Api），故不检索平台属性转化
                string sql = @"select distinct sysProId from  sys_prdPropertyRel r where prdProId in (select prdProId from sys_prdPropertyRel 
                            where sysProId = " + fromProId + ") and sysid=" + toSysId + " and del=0";

                // At the top level, target properties are those that share a prdProId with the
                // source property in sys_prdPropertyRel for toSysId. With no ORDER BY, the first
                // returned row is taken even when several match.
                DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt.Rows.Count > 0)
                {
                    toProId = DataConvert.ToInt(dt.Rows[0]["sysProId"]);
                    // The target's valueType decides in TranslatePropertyValue whether the value
                    // must map to an option.
                    toValueType = DbUtil.GetIntBySql("select valueType from sys_sysProperty where id=" + toProId);
                    success = TranslatePropertyValue(fromProId, fromProName, fromProValue, toProId, toValueType, out toProName, out toProValue, out isOther);
                }
            }
            else
            {
                // At a child level, the candidates are the target children of toParentId that hang
                // under the parent's chosen value, toPrarentValue.
                string sql = "select id,name,valueType from sys_sysProperty  where parentId=" + toParentId + " and parentPropertyValue='"
                            + toPrarentValue + "'";

                DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt.Rows.Count > 0)
                {
                    #region 匹配属性名称
                    // The property name picks among the candidates; when nothing fits, the first
                    // candidate is used, so any non-empty candidate list yields a target property.
                    // The isOther from this name match is replaced by TranslatePropertyValue,
                    // which sets it afresh.
                    DataRow row = GetMatchRow(dt, "name", fromProName, out isOther);
                    if (row != null)
                    {
                        toProId = DataConvert.ToInt(row["id"]);
                        toValueType = DataConvert.ToInt(row["valueType"]);
                    }
                    else
                    {
                        //先默认取第一个属性
                        toProId = DataConvert.ToInt(dt.Rows[0]["id"]);
                        toValueType = DataConvert.ToInt(dt.Rows[0]["valueType"]);
                    }
                    #endregion
                    success = TranslatePropertyValue(fromProId, fromProName, fromProValue, toProId, toValueType, out toProName, out toProValue, out isOther);
                }
            }

            return success;
        }

        /// <summary>
        /// 转译Product的属性信息
        /// </summary>
        /// <param name="product"></param>
        /// <param name="toProductId"></param>
        private void TranslateProductProperty(IDbHelper dbHelper, Entity product, int toProductId, int toShopId)
        {
            int fromProductId = DataConvert.ToInt(product["id"]);                   //源商品Id
            int fromSysId = DataConvert.ToInt(product["sysId"]);                    //原商品的系统Id
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]); //目标商城的系统Id

            // Maps each target property id already handled to the source property id it came from.
            // Children use it to find their translated parent, and it keeps a target property from
            // being written twice.
            Dictionary<int, int> dicToProIdAndFromProId = new Dictionary<int, int>();   //用于避免不同层级重复问题

            // Properties are read with their definitions, ordered by levels ascending, so a parent
            // is handled and its target row inserted before its children are reached.
            string sql = @"select p.propertyId,p.name,p.value,sp.parentId,sp.levels,sp.valueType from sp_property p,sys_sysProperty sp 
                                where p.propertyId = sp.id and p.itemId = " + fromProductId + " and p.sysId = " + fromSysId + " order by sp.levels asc";
            DataTable dt = DbUtil.FindDtBySql(dbHelper, sql);

            foreach (DataRow row in dt.Rows)
            {
                #region 遍历转换属性
                int fromParentId = DataConvert.ToInt(row["parentId"]);
                int fromLevels = DataConvert.ToInt(row["levels"]);
                int fromValueType = DataConvert.ToInt(row["valueType"]);
                int fromProId = DataConvert.ToInt(row["propertyId"]);
                string fromProName = row["name"].ToString().Trim();
                string fromProValue = row["value"].ToString().Trim();

                int toProId = 0;
                string toProName = null;
                string toProValue = null;
                int toProValueType = 0;
                bool isOther = false;
                bool canContinue = false;

                if (fromLevels > 1)
                {
                    // A child is translated only when its source parent made it into the
                    // dictionary. Otherwise canContinue stays false and the child is dropped.
                    if (dicToProIdAndFromProId.ContainsValue(fromParentId))
                    {
                        foreach (KeyValuePair<int, int> kv in dicToProIdAndFromProId) // 注意：MoTo上面用属性Id判断父类（源属性Id识别问题）
                        {
                            if (kv.Value == fromParentId)
                            {
                                fromParentId = kv.Key;  //更改为未加工的属性列表属性值需要的索引Id
                                break;
                            }
                        }
                        // A target parent id of 0 or less skips the child.
                        if (fromParentId > 0)
                        {
                            // The parent value is read by target property id from the new item's
                            // sp_property rows with top (1).
                            string toPrarentValue = DbUtil.GetStringBySql(dbHelper, "select top (1) value from sp_property where itemId=" + toProductId + " and propertyId=" + fromParentId);
                            canContinue = TranslateProperty(fromLevels, fromValueType, fromProId, fromProName, fromProValue, toSysId, fromParentId, toPrarentValue,
                            out toProId, out toProName, out toProValue, out isOther, out toProValueType);
                        }
                    }
                }
                else
                {
                    // Top-level properties map through the relation table with no parent id or
                    // parent value.
                    canContinue = TranslateProperty(fromLevels, fromValueType, fromProId, fromProName, fromProValue, toSysId, 0, null,
                            out toProId, out toProName, out toProValue, out isOther, out toProValueType);
                }

                // Nothing is written when translation failed or produced an empty value.
                if (canContinue && !string.IsNullOrEmpty(toProValue))
                {
                    // A target property seen before is written again only when its valueType is 1,
                    // and only if the same value is not yet stored for the new item, so several
                    // source values can build one multi-value property. For other types the first
                    // value wins. Example: two sources mapping to type-1 target 9001 with values
                    // "A" and "B" give two rows; two with "A" give one.
                    if (dicToProIdAndFromProId.ContainsKey(toProId) && toProValueType == 1)     //可能会有多值属性（最好不要使用ContainsValue）
                    {
                        int tCount = DbUtil.GetIntBySql(dbHelper, "select count(*) from sp_property where itemId=" + toProductId + " and propertyId=" + toProId + " and value='" + toProValue.Replace("'", "''")
                            + "'");
                        if (tCount <= 0)
                            InertSpProperty(dbHelper, toProductId, toShopId, toSysId, toProId, toProName, toProValue);
                    }
                    else if (!dicToProIdAndFromProId.ContainsKey(toProId))  //加入正常的属性
                    {
                        InertSpProperty(dbHelper, toProductId, toShopId, toSysId, toProId, toProName, toProValue);
                    }
                    // Only the first source property for a target id is recorded; later ones for
                    // the same target leave the entry as it is.
                    if (!dicToProIdAndFromProId.ContainsKey(toProId))   //包含值就把“其他”属性也处理一次（相当于“其他”也是一个属性）
                    {
                        dicToProIdAndFromProId.Add(toProId, fromProId);
                    }
                    // When the value only matched an "other" option, the target may have a child
                    // property under that option. If its valueType is 2 or more, the source text
                    // is written there.
                    if (isOther)    //发现是模糊匹配的属性值，增加大分类
                    {
                        DataTable tempDt = DbUtil.FindDtBySql("select top (1) id,valueType from sys_sysProperty where parentId=" + toProId
                            + " and parentPropertyValue='" + toProValue.Replace("'", "''") + "'");
                        if (tempDt.Rows.Count > 0)
                        {
                            toProId = DataConvert.ToInt(tempDt.Rows[0]["id"]);
                            toProValueType = DataConvert.ToInt(tempDt.Rows[0]["valueType"]);
                            if (toProValueType >= 2)    //模糊匹配的大分类，只考虑输入属性(不含组合属性)
                            {
                                // Input-type sources keep their own name and value. Option-type
                                // sources store their name in both columns.
                                if (fromValueType >= 2)
                                {
                                    InertSpProperty(dbHelper, toProductId, toShopId, toSysId, toProId, fromProName, fromProValue);
                                }
                                else
                                {
                                    InertSpProperty(dbHelper, toProductId, toShopId, toSysId, toProId, fromProName, fromProName);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Inserts one sp_property row for the new item in the target shop and system, stamped with
        /// the current time. Every property write of the translate path goes through here.
        /// </summary>
        private void InertSpProperty(IDbHelper dbHelper, int toProductId, int toShopId, int toSysId, int toProId, string toProName, string toProValue)
        {
            Entity upProduct = new Entity("sp_property", dbHelper);
            upProduct["itemId"] = toProductId;
            upProduct["shopId"] = toShopId;
            upProduct["sysId"] = toSysId;
            upProduct["propertyId"] = toProId;
            upProduct["name"] = toProName;
            upProduct["value"] = toProValue;
            upProduct["modifyTime"] = System.DateTime.Now;
            upProduct.Insert();
        }

        #region 复制Product的属性信息

        /// <summary>
        /// 复制Product的属性信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            DataTable items = null;
            Entity item = null;
            if (!isTmp)
            {
                // All property rows of the source are read, unlike sort and content, where only
                // the first row is copied.
                items = new Entity("sp_property", dbHelper).FindDtByWhere("itemId = " + fromProductId);
            }
            else
            {
                items = new Entity("mb_property", dbHelper).FindDtByWhere("itemId = " + fromProductId);
            }
            if (items == null)
            {
                return;
            }
            if (!isPasttoTmp)
            {
                item = new Entity("sp_property", dbHelper);
            }
            else
            {
                item = new Entity("mb_property", dbHelper);
            }
            // One destination entity is reused for all rows, and every pass sets the same six
            // fields before Insert.
            foreach (DataRow row in items.Rows)
            {
                item["itemId"] = toProductId;
                item["shopId"] = toShopId;
                // sysId and propertyId are copied unchanged; no translation happens on this path.
                item["sysId"] = row["sysId"];
                item["propertyId"] = row["propertyId"];
                item["name"] = row["name"];
                item["value"] = row["value"];
                item.Insert();
            }
        }
        #endregion
        #region 单纯复制Product的属性信息

        /// <summary>
        /// 复制Product的属性信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId)
        {
            // Every source row gets a fresh sp_property entity, and a source with no rows returns
            // at once.
            DataTable items = DbUtil.FindDtBySql(dbHelper, "select * from sp_property where itemId = " + fromProductId);
            if (items.Rows.Count == 0)
            {
                return;
            }

            Entity item;
            foreach (DataRow row in items.Rows)
            {
                item = new Entity("sp_property", dbHelper);
                item["itemId"] = toProductId;
                item["shopId"] = toShopId;
                item["sysId"] = row["sysId"];
                item["propertyId"] = row["propertyId"];
                item["name"] = row["name"];
                item["value"] = row["value"];
                item.Insert();
            }
        }
        #endregion
        #region 复制Product的销售属性信息

        /// <summary>
        /// 复制Product的销售属性信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSellProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId, bool isTmp, bool isPasttoTmp)
        {
            DataTable items = null;
            Entity item = null;
            if (!isTmp)
            {
                // The sell-property rows of the source family are read in full, and sellProInfos,
                // price, nums and code are copied unchanged per row.
                items = new Entity("sp_sellProperty", dbHelper).FindDtByWhere("itemId = " + fromProductId);
            }
            else
            {
                items = new Entity("mb_sellProperty", dbHelper).FindDtByWhere("itemId = " + fromProductId);
            }
            if (items == null)
            {
                return;
            }
            if (!isPasttoTmp)
            {
                item = new Entity("sp_sellProperty", dbHelper);
            }
            else
            {
                item = new Entity("mb_sellProperty", dbHelper);
            }
            foreach (DataRow row in items.Rows)
            {
                item["itemId"] = toProductId;
                item["shopId"] = toShopId;
                item["sysId"] = row["sysId"];
                item["sellProInfos"] = row["sellProInfos"];
                item["price"] = row["price"];
                item["nums"] = row["nums"];
                item["code"] = row["code"];
                item.Insert();
            }
        }
        #endregion
        #region 单纯复制Product的销售属性信息

        /// <summary>
        /// 复制Product的销售属性信息
        /// </summary>
        /// <param name="fromProductId"></param>
        /// <param name="toProductId"></param>
        private void CopyProductSellProperty(IDbHelper dbHelper, int fromProductId, int toProductId, int toShopId)
        {
            // Every source row gets a fresh sp_sellProperty entity, and a source with no rows
            // returns at once.
            DataTable items = DbUtil.FindDtBySql(dbHelper, "select * from sp_sellProperty where itemId = " + fromProductId);
            if (items.Rows.Count == 0)
            {
                return;
            }

            Entity item;
            foreach (DataRow row in items.Rows)
            {
                item = new Entity("sp_sellProperty", dbHelper);
                item["itemId"] = toProductId;
                item["shopId"] = toShopId;
                item["sysId"] = row["sysId"];
                item["sellProInfos"] = row["sellProInfos"];
                item["price"] = row["price"];
                item["nums"] = row["nums"];
                item["code"] = row["code"];
                item.Insert();
            }
        }
        #endregion

        /// <summary>
        /// 获取属性和属性值数据，以及平台的关联关系
        /// </summary>
        /// <param name="productId">商品Id</param>
        /// <param name="toShopId">目标店铺Id</param>
        private void DownloadSortPropertyBeforeCopy(IDbHelper dbHelper, int productId, int toShopId)
        {
            // Resolves the target system's platform sort for the item in three lookups (source
            // sort, shared prdsortId, target sort), the same chain as TranslateProductSort but as
            // separate queries. It returns as soon as one lookup yields 0 or less.
            int fromSysId = DataConvert.ToInt(new Entity("sp_item", dbHelper).GetFirstByWhere("id = " + productId)["sysId"]);   //商品的平台系统Id
            int toSysId = DataConvert.ToInt(GetShopEntityByShopId(toShopId)["sysId"]);   //目标店铺的平台系统Id

            string sql = "select top (1) sysSortId from sp_sysSort where itemId =" + productId + " and sysId=" + fromSysId;   //商品的平台分类Id
            int fromSysSortId = DbUtil.GetIntBySql(dbHelper, sql);
            if (fromSysSortId <= 0)
            {
                return;
            }
            sql = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid=" + fromSysSortId + " and del=0";    //商品的映射平台分类Id
            int prdsortId = DbUtil.GetIntBySql(sql);
            if (prdsortId <= 0)
            {
                return;
            }
            sql = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId = " + prdsortId + " and del=0 and sysId=" + toSysId;//目标商的映射平台分类
            int toSysSortId = DbUtil.GetIntBySql(sql);
            if (toSysSortId <= 0)
            {
                return;
            }
            // PropertyAndValueDownload receives the target sort id and the shared prdsortId found
            // above.
            PropertyAndValueDownload prdVP = new PropertyAndValueDownload();
            prdVP.DonloadPropertyInfoAndRelationBySortId(toSysSortId, prdsortId); //下载属性和属性值数据，以及平台的关联关系//目标平台分类Id,平台产品ID
        }
        #region 创建指定Product的变更操作类

        /// <summary>
        /// 创建指定Product的变更操作类
        /// </summary>
        /// <param name="toProductId"></param>
        /// <param name="toShopId"></param>
        private void CreateOperation(IDbHelper dbHelper, int toProductId, int toShopId)
        {
            // One sp_listOperation row ties the new item to the target shop. Both callers add it
            // only after all other rows of the item are written.
            Entity opera = new Entity("sp_listOperation", dbHelper);
            opera["shopId"] = toShopId;
            opera["itemId"] = toProductId;
            opera["operationType"] = 3;          //3表示搬移
            opera["isUpload"] = 0;               //默认为0
            opera.Insert();
        }
        #endregion

        /// <summary>
        /// 转译枚举值
        /// </summary>
        /// <param name="fromSysId">欲转译的系统Id</param>
        /// <param name="enumTypeCode">欲转译的类型编码</param>
        /// <param name="fromValue">来源枚举值</param>
        /// <param name="toSysId">转译目标Id</param>
        /// <returns>枚举值</returns>
        public string TranslateSysEnumItem(int fromSysId, string enumTypeCode, string fromValue, int toSysId)
        {
            string toValue = string.Empty;

            // The whole relation table is loaded once per instance on first need and filtered in
            // memory afterwards. The left join keeps relation rows even when their system value
            // row is missing.
            if (dtEnumItems.Rows.Count == 0)
            {
                string sql = string.Format(@"select r.enumItemId,r.sysEnumItemId,ss.enumTypeCode,ss.sysid,ss.value 
                        from sys_enumItemRel r left join  sys_sysEnumItem ss on r.sysEnumItemId = ss.id where r.del = 0"
                        );
                dtEnumItems = DbUtil.FindDtBySql(sql);
            }

            // The first lookup finds the source system's row for this type code and value. Its
            // enumItemId is the id that the target lookup uses to find the matching value.
            DataRow[] rows = dtEnumItems.Select(string.Format("enumTypeCode = '{0}' and sysId = {1} and value = '{2}'",
                enumTypeCode, fromSysId, fromValue));

            // With no source row, the result is the empty string.
            if (rows.Length == 0)
            {
                return toValue;
            }

            int enumItemId = DataConvert.ToInt(rows[0]["enumItemId"]);

            // Example: type code "T" with value "7" in system 1 has enumItemId 40; the system-2
            // row with type "T" and enumItemId 40 has value "14", so "14" is returned. Only the
            // first match of each lookup counts.
            DataRow[] resultRows = dtEnumItems.Select(string.Format("enumTypeCode = '{0}' and enumItemId = {1} and sysId = {2}", enumTypeCode, enumItemId, toSysId));
            if (resultRows.Length == 0)
            {
                return toValue;
            }
            toValue = resultRows[0]["value"].ToString();
            return toValue;
        }

        /// <summary>
        /// 转译系统地址信息
        /// </summary>
        /// <param name="fromSysId">欲转译的系统Id</param>
        /// <param name="toSysId">转译目标Id</param>
        /// <param name="sysAddrCode">地址编码</param>
        /// <param name="isProvince">是否是省份</param>
        /// <returns>地址编码</returns>
        private string TranslateSysAddress(int fromSysId, int toSysId, string sysAddrCode, bool isProvince)
        {
            string toCode = string.Empty;

            // Same lazy cache as the enum table, loaded once per instance.
            if (dtSysAddress.Rows.Count == 0)
            {
                string sql = string.Format(@"select r.addrId,r.sysAddrId, ss.addrCode,ss.sysId,ss.parentId from sys_addressRel r 
                        left join sys_sysAddress ss on r.sysAddrId = ss.id where r.del = 0");
                dtSysAddress = DbUtil.FindDtBySql(sql);
            }

            DataRow[] rows;
            // Provinces are rows with parentId 0 and cities are rows with any other parentId, so a
            // code is searched only at the requested level.
            if (isProvince)
            {
                rows = dtSysAddress.Select(string.Format("sysId = {0} and addrCode = '{1}' and parentId = 0", fromSysId, sysAddrCode));
            }
            else
            {
                rows = dtSysAddress.Select(string.Format("sysId = {0} and addrCode = '{1}' and parentId <> 0", fromSysId, sysAddrCode));
            }

            if (rows.Length == 0)
            {
                return toCode;
            }

            // addrId is the shared address id. The target row is picked by addrId and system
            // alone, without the level test. Example: province code "P1" of system 1 with addrId
            // 12 returns the code of system 2's row with addrId 12.
            int addId = DataConvert.ToInt(rows[0]["addrId"]);
            DataRow[] resultRows = dtSysAddress.Select(string.Format("addrId = {0} and sysId = {1}", addId, toSysId));
            if (resultRows.Length == 0)
            {
                return toCode;
            }
            toCode = resultRows[0]["addrCode"].ToString();
            return toCode;
        }

        /// <summary>
        /// 获取想要的默认值
        /// </summary>
        /// <param name="shopId">Shop</param>
        /// <returns>entity</returns>
        private Entity GetShopDefaultValue(int shopId)
        {
            // Returns the shop's first default-value row. It is built without dbHelper, unlike
            // most reads here, and callers test the result for null before using it.
            return new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId = " + shopId);
        }

        /// <summary>
        /// 获取指定的商品列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="lstSelectedPrdIds"></param>
        /// <returns></returns>
        public DataTable GetProductsByIds(int shopId, List<int> lstSelectedPrdIds)
        {
            string productIds = string.Empty;
            foreach (int productId in lstSelectedPrdIds)
            {
                // Ids are concatenated with a leading comma that Trim(',') then removes. For
                // example, 5 and 9 give ",5,9" and then "5,9".
                productIds = productIds + "," + productId;
            }
            productIds = productIds.Trim(',');

            // Only non-deleted items of shopId among the given ids are returned, in the database's
            // order.
            string sql = string.Format("select id, name, shopSortIds, shopSortNames from sp_item where shopId = {0} and del = 0 and id in({1})", shopId, productIds);
            return DbUtil.FindDtBySql(sql);
        }
        #region  获取Shop的Entity类

        /// <summary>
        /// 根据shopId获取Shop的Entity类
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public Entity GetShopEntityByShopId(int shopId)
        {
            // The lookup is tied to the logged-in user's name, with single quotes doubled, so a
            // shop of another user or a deleted shop finds no row. Callers that index the result
            // directly need the shop to pass this filter.
            string userName = LoginOnLine.CurLoginUser.UserName;
            return new Entity("sys_Shop").GetFirstByWhere("isDelete=0 and renrafenUserName = '" + (userName ?? string.Empty).Replace("'", "''") + "' and id = " + shopId);
        }
        #endregion
    }
}
