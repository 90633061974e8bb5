/*
 * Reads and writes QQ mall items through the Entity data layer. Each item is a qq_item row, and
 * its pictures, detail, properties, seller sorts and stock sit in separate tables keyed by itemId.
 * Items form a tree: a parent row (Isparent 1, Parentid 0) groups child rows, one per
 * sale-property combination, and qq_sellProperty links parent to child. Update paths delete an
 * item's rows in a table and re-insert the supplied entities, while insert paths create a new
 * child item first and then attach the same kinds of rows to its new id. SaveChildItem,
 * SaveOtherChildItems and InsertItem each take one IDbHelper and pass it to every helper they
 * call, so one call's writes all go through it.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.DTO.ObdeVio;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Enums;
using NetShop.OperateUtil.Top;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Public methods are either lookups that build a fresh Entity per query, or save entry points
    /// that drive the private Update* and Insert* helpers below.
    /// </summary>
    public class ObdeVioProductInfoService : ProductBase
    {
        /// <summary>
        /// Shared by InsertItemPicList and InsertQQItem; TransPicture is given an absolute local
        /// path plus shop and item ids, and its return value is stored as the picture path.
        /// </summary>
        private ImageOperator imgOprator = new ImageOperator();

        public DataTable GetPropertyValueDtBySortId(int sortId)
        {
            // A non-positive sort id returns null rather than an empty table, so callers must
            // check for null.
            if (sortId <= 0)
            {
                return null;
            }

            // The sysid is fixed to 8 here, and only rows whose del column is 0 are returned.
            return new Entity("sys_syspropertyvalue").FindDtByWhere("sysid={0} and sortid={1} and del=0", 8, sortId);
        }

        /// <summary>
        /// 获取当前主账号下的所有商家编码
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public DataTable GetQQStockInfoList(int shopid)
        {
            if (shopid <= 0)
            {
                return null;
            }
            // Filtered by shop and by the logged-in user's name, so codes another user stored for
            // the same shop are not returned.
            return new Entity("qq_stockInfo").FindDtByWhere("shopid={0} and renrafenUserName={1}", shopid, NetShopEngine.LoginUser.CurrentUser.UserName);
        }

        /// <summary>
        /// 根据ID获取QQItem
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public Entity GetQQItem(int qqItemId)
        {
            return new Entity("qq_item").FindByKey(qqItemId);
        }

        /// <summary>
        /// 获取店内自定义类目
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetSellSortList(int qqItemId)
        {
            return new Entity("Qq_itemSellerSort").FindByWhere("itemId={0}", qqItemId);
        }

        /// <summary>
        /// 获取图文详情
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public Entity GetItemDetail(int qqItemId)
        {
            return new Entity("Qq_itemDetail").GetFirstByWhere("itemId={0}",qqItemId);
        }

        /// <summary>
        /// 获取图片上传
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetItemPicList(int qqItemId)
        {
            return new Entity("Qq_itemPic").FindByWhere("itemId={0}", qqItemId);
        }

        /// <summary>
        /// 获取商品属性
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetPropertyList(int qqItemId)
        {
            return new Entity("Qq_itemProperty").FindByWhere("itemId={0}", qqItemId);
        }

        /// <summary>
        /// 获取商品库存
        /// </summary>
        /// <param name="qqItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetItemStockList(int qqItemId)
        {
            return new Entity("Qq_itemStock").FindByWhere("itemId={0}", qqItemId);
        }

        /// <summary>
        /// 获取商家编码
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetStockInfoList(int shopid)
        {
            // Differs from GetQQStockInfoList by returning an entity list and by also requiring
            // storeHouseState below 2.
            return new Entity("Qq_stockInfo").FindByWhere("renrafenUserName={0} and storeHouseState<2 and shopid={1}", NetShopEngine.LoginUser.CurrentUser.UserName, shopid);
        }

        /// <summary>
        /// 保存子商品信息（包括商品详情、图片、属性、卖点、库存）
        /// 如果是父商品商品,主属性和销售属性也保存
        /// </summary>
        /// <param name="qqItemTables"></param>
        /// <returns></returns>
        public bool SaveChildItem(QQItemTablesDTO qqItemTables)
        {
            if (qqItemTables == null)
            {
                return false;
            }
            if (qqItemTables.Item == null)
            {
                return false;
            }
            // The ID in the submitted item is the target of every update step below.
            int qqItemId = qqItemTables.Item.GetInt("ID");
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // Passing true also copies Skutitle, which SaveOtherChildItems does not do.
            UpdateQQItem(dbHelper, qqItemTables.Item, qqItemId, true);
            // Each Update helper deletes the item's existing rows in its table and inserts the
            // supplied list; a null list leaves that table untouched, while an empty list clears
            // it.
            UpdateItemPicList(dbHelper, qqItemTables.ItemPicList, qqItemId);
            UpdateItemDetail(dbHelper, qqItemTables.ItemDetail, qqItemId);
            UpdateItemPropertyList(dbHelper, qqItemTables.ItemPropertyList, qqItemId);
            UpdateItemSellerSortList(dbHelper, qqItemTables.ItemSellerSortList, qqItemId);
            UpdateItemStockList(dbHelper, qqItemTables.ItemStockList, qqItemId);
            // For each new sale-property combination, this creates new children under the parent
            // of the item being saved. The parent is read from that item's parentid; a parent item
            // (parentid 0) is itself the parent of the new children.
            if (qqItemTables.DicItemStockList != null && qqItemTables.DicItemStockList.Count > 0)
            {
                // The item is read again after UpdateQQItem, so parentid, syssortid and shopid
                // come from the stored row.
                Entity parentqqItem = new Entity("qq_item", dbHelper).FindByKey(qqItemId);
                int parentId = parentqqItem.GetInt("parentid");
                if (parentId <= 0)
                {
                    parentId = qqItemId;
                }
                int sortid = parentqqItem.GetInt("syssortid");
                int shopid = parentqqItem.GetInt("shopid");
                // The title comes from the parent row, not from the submitted item, so every new
                // child is named after the parent.
                string skutitle = new Entity("qq_item", dbHelper).FindByKey(parentId).GetString("skutitle");
                foreach (ObdeVioItemSellPropertyDTO key in qqItemTables.DicItemStockList.Keys)
                {
                    // This overwrites the caller's Item entity; InsertQQItem then builds the child
                    // title as parent title plus the sale info in brackets, e.g. "Shirt" and "Red"
                    // give "Shirt(Red)".
                    qqItemTables.Item["skutitle"] = skutitle;
                    // qqItemId is reused as the out value, and InsertQQItem leaves it at 0 when a
                    // child with the same parent, skuInfo and user already exists, so such
                    // combinations get no rows; true also records a save operation for each new
                    // child.
                    InsertQQItem(dbHelper, qqItemTables.Item, out qqItemId, parentId, key, sortid, shopid, true);
                    if (qqItemId > 0)
                    {
                        InsertItemPicList(dbHelper, qqItemTables.ItemPicList, qqItemId, key.SkuId, shopid);
                        InsertItemDetail(dbHelper, qqItemTables.ItemDetail, qqItemId, key.SkuId);
                        InsertItemSellPropertyList(dbHelper, key, qqItemId, parentId);
                        InsertItemPropertyList(dbHelper, qqItemTables.ItemPropertyList, qqItemId);
                        InsertItemSellerSortList(dbHelper, qqItemTables.ItemSellerSortList, qqItemId);
                        InsertItemStockList(dbHelper, qqItemTables.DicItemStockList[key], qqItemId);
                    }
                }
            }
            // Returns true whenever Item was present; it does not report whether any single write
            // succeeded.
            return true;
        }

        /// <summary>
        /// 获取其他子商品
        /// </summary>
        /// <param name="childItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetOtherChildItemsList(int childItemId)
        {
            // Only the parentId column is needed to find the siblings; an unknown id returns null.
            Entity ItemEntity = new Entity("Qq_item").FindByKey(childItemId, "parentId");
            if (ItemEntity == null)
            {
                return null;
            }
            // Siblings share the parent id and exclude the item itself; for an item whose parentid
            // is 0 this matches other rows with parentId 0.
            return new Entity("Qq_item").FindByWhere("parentId={0} and id<>{1}", ItemEntity["Parentid"], childItemId);

        }

        /// <summary>
        /// 保存其他子商品信息（批量操作）
        /// 商品属性与销售属性、类目属性、商品详情、商品图片、商家编码根据勾选范围保存，其他项按照批量一次性保存
        /// </summary>
        /// <param name="qqItemTables"></param>
        /// <param name="viewEntity"></param>
        public void SaveOtherChildItems(QQItemTablesDTO qqItemTables, SaveOtherChildItemsEntityDTO viewEntity)
        {
            if (qqItemTables == null || viewEntity == null)
            {
                return;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // Every selected item is processed with every selected tab, and a batch-save operation
            // is logged for each item even when no tab matched in the switch.
            foreach (int itemId in viewEntity.QQItemIdList)
            {
                foreach (ObdeVioTabTypeEnum item in viewEntity.TabTypeList)
                {
                    switch (item)
                    {
                        case ObdeVioTabTypeEnum.ItemProperty:
                            // false keeps each item's own Skutitle, since the shared source entity
                            // carries the edited item's title.
                            UpdateQQItem(dbHelper, qqItemTables.Item, itemId, false);
                            UpdateItemSellerSortList(dbHelper, qqItemTables.ItemSellerSortList, itemId);
                            UpdateItemPropertyList(dbHelper, qqItemTables.ItemPropertyList, itemId);
                            break;
                        case ObdeVioTabTypeEnum.ItemStock:
                            // Stock uses a merge that only updates matching existing rows instead
                            // of delete and re-insert, because each item has its own stock rows.
                            UpdateItemStockListToOther(dbHelper, qqItemTables.ItemStockList, itemId);
                            break;
                        case ObdeVioTabTypeEnum.UploadImage:
                            // Pictures are replaced wholesale on each target item.
                            UpdateItemPicList(dbHelper, qqItemTables.ItemPicList, itemId);
                            break;
                        case ObdeVioTabTypeEnum.ImageText:
                            // The same detail entity is saved to each item in turn, with its Id
                            // and Itemid reassigned on each call.
                            UpdateItemDetail(dbHelper, qqItemTables.ItemDetail, itemId);
                            break;
                    }
                }
                SaveObdeVioOperation(dbHelper, itemId, ListOperationEnum.批量保存);
            }
        }

        /// <summary>
        /// 保存QQ商城商品
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="qqItem"></param>
        /// <param name="qqItemId"></param>
        /// <param name="updateSkutitle"></param>
        private void UpdateQQItem(IDbHelper dbHelper, Entity qqItem, int qqItemId, bool updateSkutitle)
        {
            // The guard checks the id inside the source entity, while the row written is qqItemId;
            // in batch saves these differ, as the source is the edited item and qqItemId is each
            // target.
            if (dbHelper == null || qqItem == null || qqItem.GetInt("id") <= 0)
            {
                return;
            }
            Entity ItemEntity = new Entity("Qq_item", dbHelper).FindByKey(qqItemId);
            if (updateSkutitle)
            {
                ItemEntity["Skutitle"] = qqItem["Skutitle"];
            }
            ItemEntity["Marketprice"] = qqItem["Marketprice"];
            ItemEntity["Skulocalcode"] = qqItem["Skulocalcode"];
            ItemEntity["Weight"] = qqItem["Weight"];
            ItemEntity["Buylimit"] = qqItem["Buylimit"];
            ItemEntity["Producerbarcode"] = qqItem["Producerbarcode"];
            ItemEntity["Skubarcode"] = qqItem["Skubarcode"];
            ItemEntity["Plaininvoiceflag"] = qqItem["Plaininvoiceflag"];
            ItemEntity["Vatinvoiceflag"] = qqItem["Vatinvoiceflag"];
            ItemEntity["Cannotreturned"] = qqItem["Cannotreturned"];
            ItemEntity["Shopsortnames"] = qqItem["Shopsortnames"];
            ItemEntity["Shopsortids"] = qqItem["Shopsortids"];
            // Validinfo is cleared on every save.
            ItemEntity["Validinfo"] = string.Empty;
            // Photo is copied only when the source has one, so an empty photo keeps the stored
            // value.
            if (!string.IsNullOrEmpty(qqItem.GetString("Photo")))
            {
                ItemEntity["Photo"] = qqItem["Photo"];
            }
            ItemEntity["Modifytime"] = DateTime.Now;

            // Modifytime is set just before the write, so it reflects this save.
            ItemEntity.UpdateByKey(qqItemId);

        }

        /// <summary>
        /// 保存商品图文详情
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemDetail"></param>
        /// <param name="qqItemId"></param>
        private void UpdateItemDetail(IDbHelper dbHelper, Entity itemDetail, int qqItemId)
        {
            if (dbHelper == null || itemDetail == null || qqItemId <= 0)
            {
                return;
            }
            // The entity comes from the caller, so its helper is set to the shared one before
            // writing.
            itemDetail.DbHelper = dbHelper;
            // Id is set to the item's existing detail row found by itemId, so InsertOrUpdateByKey
            // works against that row instead of always adding a new one.
            itemDetail["Id"] = new Entity("Qq_itemDetail", dbHelper).FindFirstIdByWhere("itemId=" + qqItemId);
            itemDetail["Modifytime"] = DateTime.Now;
            itemDetail["Itemid"] = qqItemId;
            itemDetail["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
            itemDetail.InsertOrUpdateByKey();
        }

        /// <summary>
        /// 保存图片上传
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemPic"></param>
        /// <param name="qqItemId"></param>
        private void UpdateItemPicList(IDbHelper dbHelper, IList<Entity> listItemPic, int qqItemId)
        {
            if (dbHelper == null || listItemPic == null || qqItemId <= 0)
            {
                return;
            }
            // All existing pictures of the item are removed first, so the table ends up holding
            // exactly the supplied list.
            new Entity("Qq_itemPic", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemPic)
            {
                // The caller's entities are changed in place; in batch saves the same objects are
                // inserted again for each item with a new Itemid.
                item.DbHelper = dbHelper;
                item["Modifytime"] = DateTime.Now;
                item["Itemid"] = qqItemId;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item.Insert();
            }
        }

        /// <summary>
        /// 保存商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemProperty"></param>
        /// <param name="qqItemId"></param>
        private void UpdateItemPropertyList(IDbHelper dbHelper, IList<Entity> listItemProperty, int qqItemId)
        {
            // Same delete-then-insert pattern as the picture list, and every inserted row gets
            // Ismodified set to 1.
            if (dbHelper == null || listItemProperty == null || qqItemId <= 0)
            {
                return;
            }
            new Entity("Qq_itemProperty", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemProperty)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }


        /// <summary>
        /// Replaces the item's seller sort rows with the supplied list, stamping item id, time,
        /// user and Ismodified 1 on each.
        /// </summary>
        private void UpdateItemSellerSortList(IDbHelper dbHelper, IList<Entity> listItemSellerSort, int qqItemId)
        {
            if (dbHelper == null || listItemSellerSort == null || qqItemId <= 0)
            {
                return;
            }
            new Entity("Qq_itemSellerSort", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemSellerSort)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }

        /// <summary>
        /// 保存商品库存
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemStock"></param>
        /// <param name="qqItemId"></param>
        private void UpdateItemStockList(IDbHelper dbHelper, IList<Entity> listItemStock, int qqItemId)
        {
            // Replaces all stock rows of the item; used when saving the item itself, where the
            // submitted list is that item's full stock.
            if (dbHelper == null || listItemStock == null || qqItemId <= 0)
            {
                return;
            }
            new Entity("Qq_itemStock", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemStock)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }

        /// <summary>
        /// 保存商品库存（针对批量操作）
        /// 要保存的实体的库存ID必须在原有库存列表中（并集）
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemStock"></param>
        /// <param name="qqItemId"></param>
        private void UpdateItemStockListToOther(IDbHelper dbHelper, IList<Entity> listItemStock, int qqItemId)
        {
            // An empty list returns here, unlike the Update helpers, so a batch save never clears
            // another item's stock.
            if (dbHelper == null || listItemStock == null || listItemStock.Count <= 0 || qqItemId <= 0)
            {
                return;
            }
            // If the target item has no stock rows, nothing is written: this method never creates
            // stock rows.
            IList<Entity> OldItemStockList = new Entity("Qq_itemStock", dbHelper).FindByWhere("itemId={0}", qqItemId);
            if (OldItemStockList == null || OldItemStockList.Count <= 0)
            {
                return;
            }
            // Keyed by Stockinfoid; if two supplied rows share one, the later one wins.
            Dictionary<int, Entity> dic = new Dictionary<int, Entity>();
            foreach (Entity item in listItemStock)
            {
                dic[item.GetInt("Stockinfoid")] = item;
            }
            Entity saveEntity = null;
            // Only rows present in both lists change: with stored ids 1, 2, 3 and supplied 2, 4,
            // only row 2 is updated and 4 is ignored.
            foreach (Entity item in OldItemStockList)
            {
                if (dic.ContainsKey(item.GetInt("Stockinfoid")))
                {
                    saveEntity = dic[item.GetInt("Stockinfoid")];
                    // Only sale state, count, price and estimated dispatch are copied; the stored
                    // row keeps its own key and itemId.
                    item["Stocksalestate"] = saveEntity["Stocksalestate"];
                    item["Stockcount"] = saveEntity["Stockcount"];
                    item["Price"] = saveEntity["Price"];
                    item["Stockestimatedispatch"] = saveEntity["Stockestimatedispatch"];
                    item["Modifytime"] = DateTime.Now;
                    item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                    item["Ismodified"] = 1;
                    item.UpdateByKey();
                }
            }

        }

        /// <summary>
        /// 获取所有有效的店内分类的id
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="listShopSortId"></param>
        /// <returns></returns>
        public IList<int> SelectShopSorts(int shopId, IList<int> listShopSortId)
        {
            // A null list gives null, while an empty list gives an empty list below.
            if (listShopSortId == null)
            {
                return null;
            }
            string ids = string.Empty;
            foreach (int item in listShopSortId)
            {
                // Builds a comma-separated id list, e.g. 3 and 7 give "3,7," and then "3,7" after
                // trimming.
                ids += item + ",";
            }
            if (!string.IsNullOrEmpty(ids))
            {
                ids = ids.TrimEnd(',');
            }
            else
            {
                // An empty list selects no sort; "id in()" would not be valid SQL.
                return new List<int>();
            }
            // Only ids that belong to this shop and have isdelete 0 come back, so unknown or
            // removed sorts are dropped.
            return new Entity("sys_shopSort").FindIdsByWhere(string.Format("shopid={0} and id in({1}) and isdelete=0", shopId, ids));
        }

        /// <summary>
        /// 根据店内分类的id得到店内分类的实体
        /// </summary>
        /// <param name="shopSortId"></param>
        /// <returns></returns>
        public Entity GetShopSortById(int shopSortId)
        {
            return new Entity("sys_shopSort").FindByKey(shopSortId);
        }

        #region 批量保存商品时使用

        /// <summary>
        /// 批量保存商品时使用
        /// </summary>
        /// <param name="qqItemTables"></param>
        /// <param name="shopId"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public List<int> InsertItem(QQItemTablesDTO qqItemTables, int shopId, int sortid)
        {
            // Returns the ids of created child items; a missing DTO part returns the empty list
            // and writes nothing.
            List<int> list = new List<int>();
            if (qqItemTables == null)
            {
                return list;
            }
            if (qqItemTables.DicItemStockList == null)
            {
                return list;
            }
            if (qqItemTables.Item == null)
            {
                return list;
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int parentId = 0;
            // Property definitions and values of the sort are loaded once and reused by
            // GetItemProperty.
            System.Data.DataTable dtPropertyValue = new Entity("sys_sysPropertyValue", dbHelper).FindDtByWhere("sortId={0} and del=0", sortid);
            System.Data.DataTable dtProperty = new Entity("sys_sysProperty", dbHelper).FindDtByWhere("sortId={0} and del=0", sortid);
            #region 遍历key
            // The first key creates the parent row and its key properties; later keys reuse that
            // parentId.
            foreach (ObdeVioItemSellPropertyDTO key in qqItemTables.DicItemStockList.Keys)
            {
                if (parentId <= 0) //父商品保存
                {
                    Entity parentQQitem = new Entity("qq_item", dbHelper);
                    parentQQitem["Shopid"] = shopId;
                    parentQQitem["skuTitle"] = qqItemTables.Item.GetString("skuTitle");
                    parentQQitem["sysSortId"] = sortid;
                    parentQQitem["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    parentQQitem["Parentid"] = 0;
                    parentQQitem["Spuid"] = key.SpuId;
                    // The parent takes its SpuId and SpuInfo from the first key only, and is
                    // stored with state 2 like the children.
                    parentQQitem["Isparent"] = 1;
                    parentQQitem["Spuinfo"] = key.SpuKeyInfo;
                    parentQQitem["Modifytime"] = DateTime.Now;
                    parentQQitem["state"] = 2;
                    // Insert returns the saved entity, whose id becomes the parent id for every
                    // child in this loop.
                    parentId = parentQQitem.Insert().GetInt("id");
                    // The parsed key properties are attached to the parent only; children receive
                    // the submitted property list instead.
                    IList<Entity> listProperty = GetItemProperty(dtProperty, dtPropertyValue, key.SpuKeyAttr, key.SpuKeyInfo);
                    if (listProperty != null)
                    {
                        foreach (Entity item in listProperty)
                        {
                            item.DbHelper = dbHelper;
                            item["itemId"] = parentId;
                            item.Insert();
                        }
                    }
                }
                // If the parent insert yields no id, the loop stops and no child is created.
                if (parentId <= 0)
                {
                    break;
                }
                
                int qqItemId = 0;

                #region 保存数据
                // This overload records no operation; if the combination already exists, qqItemId
                // stays 0 and every Insert helper below skips.
                InsertQQItem(dbHelper, qqItemTables.Item, out qqItemId, parentId, key, sortid, shopId);
                InsertItemPicList(dbHelper, qqItemTables.ItemPicList, qqItemId, key.SkuId, shopId);
                InsertItemDetail(dbHelper, qqItemTables.ItemDetail, qqItemId, key.SkuId);
                InsertItemSellPropertyList(dbHelper, key, qqItemId, parentId);
                InsertItemPropertyList(dbHelper, qqItemTables.ItemPropertyList, qqItemId);
                InsertItemSellerSortList(dbHelper, qqItemTables.ItemSellerSortList, qqItemId);
                InsertItemStockList(dbHelper, qqItemTables.DicItemStockList[key], qqItemId);
                #endregion

                // Duplicates are filtered, so 0 appears at most once when one or more combinations
                // already existed.
                if (!list.Contains(qqItemId))
                {
                    list.Add(qqItemId);
                }
            }
            #endregion
            return list;
        }

        /// <summary>
        /// 保存子商品库存
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemStock"></param>
        /// <param name="qqItemId"></param>
        private void InsertItemStockList(IDbHelper dbHelper, IList<Entity> listItemStock, int qqItemId)
        {
            if (dbHelper == null || listItemStock == null || qqItemId <= 0)
            {
                return;
            }
            // Each child gets the stock list stored for its own key in DicItemStockList, after its
            // old stock rows are deleted.
            new Entity("Qq_itemStock", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemStock)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }

        /// <summary>
        /// 保存商家自定义类目到数据库
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemSellerSort"></param>
        /// <param name="qqItemId"></param>
        private void InsertItemSellerSortList(IDbHelper dbHelper, IList<Entity> listItemSellerSort, int qqItemId)
        {
            if (dbHelper == null || listItemSellerSort == null || qqItemId <= 0)
            {
                return;
            }
            // The same seller sort entities are inserted for each child, with Itemid reassigned
            // before each insert.
            new Entity("Qq_itemSellerSort", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemSellerSort)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }

        /// <summary>
        /// 保存子商品属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemProperty"></param>
        /// <param name="qqItemId"></param>
        private void InsertItemPropertyList(IDbHelper dbHelper, IList<Entity> listItemProperty, int qqItemId)
        {
            if (dbHelper == null || listItemProperty == null || qqItemId <= 0)
            {
                return;
            }
            // The submitted property list is copied to each child and marked with Ismodified 1.
            new Entity("Qq_itemProperty", dbHelper).DeleteByWhere("itemId={0}", qqItemId);
            foreach (Entity item in listItemProperty)
            {
                item.DbHelper = dbHelper;
                item["Itemid"] = qqItemId;
                item["Modifytime"] = DateTime.Now;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                item["Ismodified"] = 1;
                item.Insert();
            }
        }

        /// <summary>
        /// Parses a "keys:value|keys:value" string, e.g. "12:Cotton|15:Blue", into unsaved
        /// qq_itemProperty entities; the caller sets DbHelper and itemId before inserting. Only the
        /// third argument's position is fixed by callers, and spuIdAndKeys must not be null or
        /// Split throws.
        /// </summary>
        private IList<Entity> GetItemProperty(DataTable dtProperty, DataTable dtPropertyValue, string spuIdAndKeys, string spuKeyAttr)
        {
            List<Entity> list = new List<Entity>();
            string[] keyStrings = spuIdAndKeys.Split('|');
            foreach (string item in keyStrings)
            {
                // Parts without a colon are skipped, and with more colons only the first two
                // pieces are used.
                string[] arrs = item.Split(':');
                if (arrs.Length > 1)
                {
                    string keys = arrs[0];
                    string value = arrs[1];
                    // Single quotes are doubled so a key containing one does not break the
                    // DataTable.Select filter; only properties with propertyType 1 match.
                    DataRow[] drProperty = dtProperty.Select("keys='" + keys.Replace("'", "''") + "'and propertyType=1");
                    if (drProperty.Length > 0)
                    {
                        // When valueType is "2" the raw value serves as both name and value, with
                        // no lookup in the value table.
                        if (drProperty[0]["valueType"].ToString().Equals("2"))
                        {
                            Entity property = new Entity("qq_itemProperty");
                            property["Propertyid"] = Renrafen.CommonUtil.DataConvert.ToInt(drProperty[0]["id"]);
                            property["Propertykeys"] = Renrafen.CommonUtil.DataConvert.ToInt(keys);
                            property["Name"] = value;
                            property["Value"] = value;
                            property["Iskeyproperty"] = 1;
                            property["Issellproperty"] = 0;
                            property["Ismodified"] = 0;
                            property["Modifytime"] = DateTime.Now;
                            property["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                            list.Add(property);
                        }
                        else
                        {
                            string name = string.Empty;
                            // Sale properties produce no row here; they are stored through
                            // qq_sellProperty by InsertItemSellPropertyList.
                            if (!Renrafen.CommonUtil.DataConvert.ToBoolean(drProperty[0]["isSellPro"].ToString()))
                            {
                                // The display name is looked up by value and property id, falling
                                // back to the raw value when no row matches.
                                DataRow[] drPropertyValue = dtPropertyValue.Select(string.Format("value='{0}' and propertyId ={1}", value.Replace("'", "''"), Renrafen.CommonUtil.DataConvert.ToInt(drProperty[0]["id"])));
                                Entity property = new Entity("qq_itemProperty");
                                property["Propertyid"] = Renrafen.CommonUtil.DataConvert.ToInt(drProperty[0]["id"]);
                                property["Propertykeys"] = Renrafen.CommonUtil.DataConvert.ToInt(keys);
                                if (drPropertyValue.Length > 0)
                                {
                                    name = drPropertyValue[0]["name"].ToString();
                                }
                                else
                                {
                                    name = value;
                                }
                                property["Name"] = name;
                                property["Value"] = value;
                                property["Iskeyproperty"] = 1;
                                property["Issellproperty"] = 0;
                                property["Ismodified"] = 0;
                                property["Modifytime"] = DateTime.Now;
                                property["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                list.Add(property);
                            }
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 保存销售属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="key"></param>
        /// <param name="qqItemId"></param>
        /// <param name="parentid"></param>
        private void InsertItemSellPropertyList(IDbHelper dbHelper, ObdeVioItemSellPropertyDTO key, int qqItemId, int parentid)
        {
            // Nothing is written when the key has no sale attributes; key itself must not be null.
            if (dbHelper == null || string.IsNullOrEmpty(key.SkuSaleAttr) || qqItemId <= 0)
            {
                return;
            }
            Entity entity = new Entity("qq_sellProperty", dbHelper);
            // itemId holds the parent and childItemId the child, which is the pair
            // GetItemSellProperty looks up.
            entity["itemId"] = parentid;
            entity["sellProInfos"] = key.SkuSaleAttr;
            entity["skuName"] = key.SkuSaleInfo;
            entity["childItemId"] = qqItemId;
            entity["modifyTime"] = DateTime.Now;
            entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            entity.Insert();
        }

        /// <summary>
        /// 保存商品图文详情
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemDetail"></param>
        /// <param name="qqItemId"></param>
        private void InsertItemDetail(IDbHelper dbHelper, Entity itemDetail, int qqItemId, string skuid)
        {
            // Unlike UpdateItemDetail this always inserts a new row, tagged with the key's skuid.
            if (dbHelper == null || itemDetail == null || qqItemId <= 0)
            {
                return;
            }
            itemDetail.DbHelper = dbHelper;
            itemDetail["skuid"] = skuid;
            itemDetail["Modifytime"] = DateTime.Now;
            itemDetail["Itemid"] = qqItemId;
            itemDetail["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
            itemDetail.Insert();
        }

        /// <summary>
        /// 保存图片上传
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="listItemPic"></param>
        /// <param name="qqItemId"></param>
        private void InsertItemPicList(IDbHelper dbHelper, IList<Entity> listItemPic, int qqItemId, string skuid, int shopid)
        {
            if (dbHelper == null || listItemPic == null || qqItemId <= 0)
            {
                return;
            }
            // Existing pictures are not deleted first; each supplied picture is inserted for the
            // child with the key's skuid.
            foreach (Entity item in listItemPic)
            {
                item.DbHelper = dbHelper;
                item["skuid"] = skuid;
                item["Modifytime"] = DateTime.Now;
                item["Itemid"] = qqItemId;
                item["renrafenUserName"] = NetShopEngine.LoginUser.CurrentUser.UserName;
                // The stored localUrl is relative, so the application directory is prefixed before
                // the transfer, and the returned path replaces it.
                item["localUrl"] = imgOprator.TransPicture(AppConfig.CurrentDomainDirectory + item.GetString("localUrl"), shopid, qqItemId, ImageType.OriginalImage, TransPictureType.TopImage);
                item.Insert();
            }
        }

        /// <summary>
        /// 保存QQ商城商品
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="entity"></param>
        /// <param name="qqItemId"></param>
        private void InsertQQItem(IDbHelper dbHelper, Entity entity, out int qqItemId, int parentid, ObdeVioItemSellPropertyDTO key, int sortid, int shopid)
        {
            // Passing false means no save operation is recorded, which is what InsertItem uses.
            InsertQQItem(dbHelper, entity, out qqItemId, parentid, key, sortid, shopid, false);
        }

        private void InsertQQItem(IDbHelper dbHelper, Entity entity, out int qqItemId, int parentid, ObdeVioItemSellPropertyDTO key, int sortid, int shopid, bool isUpdateSellProperty)
        {
            // Set to 0 first so callers see 0 when the guard fails or the child already exists.
            qqItemId = 0;
            if (dbHelper == null || entity == null || parentid <= 0)
            {
                return;
            }
            // Looks for an existing child of this parent with the same sale info and user; only
            // when none exists is a new row made.
            Entity ItemEntity = new Entity("Qq_item", dbHelper).GetFirstByWhere("parentId = {0} and skuInfo={1} and renrafenUserName ={2}", parentid, key.SkuSaleInfo, LoginOnLine.CurLoginUser.UserName);
            if (ItemEntity == null)
            {
                ItemEntity = new Entity("Qq_item", dbHelper);

                ItemEntity["Skutitle"] = entity["Skutitle"] + "(" + key.SkuSaleInfo + ")";
                ItemEntity["sysSortId"] = sortid;
                // classId is taken from the sort's keys value when the sort is found, and left
                // unset otherwise.
                Entity sortEntity = this.GetSortInfoBySortId(sortid);
                if (sortEntity != null)
                {
                    ItemEntity["classId"] = sortEntity.GetString("keys");
                }
                ItemEntity["Marketprice"] = entity["Marketprice"];
                ItemEntity["Skulocalcode"] = entity["Skulocalcode"];
                ItemEntity["Weight"] = entity["Weight"];
                ItemEntity["Buylimit"] = entity["Buylimit"];
                ItemEntity["Producerbarcode"] = entity["Producerbarcode"];
                ItemEntity["Skubarcode"] = entity["Skubarcode"];
                ItemEntity["Plaininvoiceflag"] = entity["Plaininvoiceflag"];
                ItemEntity["Vatinvoiceflag"] = entity["Vatinvoiceflag"];
                ItemEntity["Cannotreturned"] = entity["Cannotreturned"];
                ItemEntity["Shopsortnames"] = entity["Shopsortnames"];
                ItemEntity["Shopsortids"] = entity["Shopsortids"];
                ItemEntity["Validinfo"] = string.Empty;
                ItemEntity["Modifytime"] = DateTime.Now;
                ItemEntity["skuid"] = key.SkuId;
                ItemEntity["skuInfo"] = key.SkuSaleInfo;
                ItemEntity["del"] = 0;
                ItemEntity["isModified"] = 1;
                ItemEntity["isparent"] = 0;
                ItemEntity["Parentid"] = parentid;
                ItemEntity["state"] = 2;
                ItemEntity["shopid"] = shopid;
                ItemEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                // The row is inserted first because TransPicture needs the new item id, and the
                // photo path is written afterwards with UpdateByKey.
                qqItemId = ItemEntity.Insert().GetInt("id");

                ItemEntity["Photo"] = imgOprator.TransPicture(AppConfig.CurrentDomainDirectory + entity.GetString("Photo"), shopid, qqItemId, ImageType.OriginalImage, TransPictureType.TopImage);
                ItemEntity["Modifytime"] = DateTime.Now;
                ItemEntity.UpdateByKey();
                // Only SaveChildItem passes true here, so only children created from an existing
                // item get a save operation record.
                if (isUpdateSellProperty)
                {
                    SaveObdeVioOperation(dbHelper, qqItemId, ListOperationEnum.保存);
                }
            }
        }

        /// <summary>
        /// 判断是否已经保存销售属性值
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentid"></param>
        /// <returns></returns>
        public Entity GetItemSellProperty(int id, int parentid)
        {
            // A non-positive parent id gives null; otherwise returns the current user's
            // sell-property row linking this parent and child, or null if none.
            if (parentid <= 0)
            {
                return null;
            }
            Entity entity = new Entity("qq_sellproperty").GetFirstByWhere("itemid={0} and childitemid={1} and renrafenUserName={2}", parentid, id, LoginOnLine.CurLoginUser.UserName);
            return entity;
        }
        #endregion

    }
}
