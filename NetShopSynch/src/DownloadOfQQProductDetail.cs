/*
 * Downloads one SKU named by a download task and mirrors it into the local qq_* tables. Begin
 * drives the whole flow: it asks QQAPIService for the SKU's info, text details and picture list,
 * and the private builders turn each response into unsaved Entity rows. A parent qq_item row per
 * SPU is found or created first. Then the child SKU row is inserted or updated, and its
 * seller-category, property, sell-property, stock, detail and picture rows are written against the
 * child id. Every row carries the logged-in user's name, and most lookups are scoped by it.
 * DownloadTaskDetail must be set before Begin, which ends by storing the child id in the task row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.OperateUtil.ObdeVio;
using DataUtil;
using SelneNo.Request;
using SelneNo.Response;
using SelneNo.Domain;
using NetShopEngine;


namespace NetShop.Synch
{
    /// <summary>
    /// 下载拍拍商品详情
    /// </summary>
    public class DownloadOfQQProductDetail : IQQDownloadDetail
    {

        /// <summary>
        /// Used by Begin and by the key-property builder for every platform request. Each call
        /// passes the task's ShopId, so the same instance serves whichever shop the task belongs
        /// to.
        /// </summary>
        private QQAPIService qqAPIService = new QQAPIService();

        #region IDownloadOnLineProductDetail 成员

        /// <summary>
        /// Must be assigned before Begin runs. Its entity supplies the SKU id (apiKey), the raw
        /// sell-attribute string (Remark) and the sale state (detailUrl). It also supplies ShopId,
        /// which scopes the API calls and the shop lookups, and TaskDetailId, which the final task
        /// update uses.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail
        {
            get;
            set;
        }

        /// <summary>
        /// Runs in a fixed order: the info request, which is required, then parent resolution, then
        /// building the child entities, then the detail and picture requests. Only after all three
        /// requests have been handled are the child and its dependent rows written. If the detail
        /// or picture request fails, the parent row has already been saved but the child is left
        /// unchanged. Any exception is logged and rethrown as a new Exception that carries only the
        /// message, so callers see neither the original type nor its stack trace.
        /// </summary>
        public void Begin()
        {
            #region
            try
            {
                // One helper is handed to the builders so that their entities are bound to it. The
                // delete statements that clear an existing child's old rows also run through it.
                IDbHelper DbHelper = DataUtil.DbHelperFactory.GetDbHelper();

                GetSKUInfoRequest getSKUInfoRequest = new GetSKUInfoRequest();//获取SKU请求
                // The SKU id is stored in apiKey. The same id is sent to all three SKU requests
                // and is used to find an existing child row.
                long skuId =  DownloadTaskDetail.DownloadTaskDetailEntity.GetLong("apiKey");//商品ID
                // Remark holds the raw sell-attribute pairs as key:value pieces separated by '|'.
                // It is required because it is translated into readable text, stripped from the
                // SKU's attribute list and stored as the sell property's sellProInfos.
                string spuIdAndKeys = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("Remark");
                string state = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("detailUrl");//在售，下架，售完
                if (string.IsNullOrEmpty(spuIdAndKeys))
                {
                    throw new Exception("销售属性值为空");
                }
                getSKUInfoRequest.SkuId = skuId;
                GetSKUInfoResponse getSKUInfoResponse = null;
                //获取sku请求
                getSKUInfoResponse = qqAPIService.GetSKUInfo(getSKUInfoRequest, DownloadTaskDetail.ShopId);
                // Created empty on every call, so the parent block below always runs. Afterwards
                // it holds the single SpuId-to-parent-id pair, which the child insert and the
                // sell-property insert read.
                Dictionary<long, int> spuidAndItemId = new Dictionary<long, int>();
                // These stay null only if the info request fails, and in that case Begin throws
                // before reading them. The seller-sort list can also come back null from its
                // builder when the SKU has no shop categories, which is why it is null-checked
                // later.
                IList<Entity> childQQItemSellerSortEntityList = null;//子商品 商家类目实体
                Entity childQQItemEntity = null;//子商品实体
                IList<Entity> childQQItemPropertyEntityList = null;//子商品属性实体
                Entity childQQItemSellPropertyEntity = null;//子商品规格实体
                IList<Entity> childQQItemStockEntityList = null;//子商品库存实体
                // A null response means the request returned nothing at all, and it aborts the
                // download before anything is written. An error response is handled separately and
                // also aborts.
                if (getSKUInfoResponse == null)
                {
                    ExceptionLog.WriteLog("getSKUInfoResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (!getSKUInfoResponse.IsError)
                {
                    string strQQItemSellerSortName=string.Empty;//主商品卖家类目名称
                    string strQQItemSpuName=string.Empty;//主商品关键属性组合
                    string spuInfo = string.Empty;
                    int spuParentItemId = 0;//主商品ID
                    // Maps the SKU's platform class id to a local sort id, passing 8 as the sysId;
                    // 0 comes back when no sort matches. The property tables are read only after
                    // this call returns, because GetSortId runs the property download for the sort
                    // it finds.
                    int sortId = GetSortId(8, getSKUInfoResponse.ClassId);
                    // Both tables hold only the non-deleted properties and values of that sort.
                    // Every builder below uses them to turn platform keys and value codes into
                    // names.
                    DataTable dtPropertyValue = new Entity("sys_sysPropertyValue").FindDtByWhere("sortId={0} and del=0", sortId);
                    DataTable dtProperty = new Entity("sys_sysProperty").FindDtByWhere("sortId={0} and del=0", sortId);
                    // Readable form of Remark, for example "Color:Red|Size:5". It becomes the
                    // child's skuInfo and the sell property's skuName.
                    string skuSellAttr = GetSKUInfo(spuIdAndKeys, dtProperty, dtPropertyValue);//获取销售属属性
                    // Parent lookup order: first by SPU id, then by the key-attribute text built
                    // from the SPU, when it gives one. Matching on the text lets a parent saved
                    // with a different SPU id be reused, and that parent's spuId is then
                    // overwritten.
                    if (!spuidAndItemId.ContainsKey(getSKUInfoResponse.SpuId))
                    {
                        // First lookup: a parent row of this user already tied to this SPU id,
                        // whether deleted or not. A deleted one is revived in the else branch.
                        Entity parentItem = new Entity("qq_item").GetFirstByWhere("spuId = {0} and renrafenUserName ={1} and isParent=1", getSKUInfoResponse.SpuId, LoginOnLine.CurLoginUser.UserName.Trim());
                        if (parentItem == null)
                        {
                            // The SPU's key attributes are fetched only when no parent is found by
                            // SPU id. This call fills strQQItemSpuName with readable pairs and
                            // spuInfo with the raw SpuKeyAttr string, and returns unsaved
                            // key-property rows.
                            IList<Entity> parentQQItemPropertyEntityList = GetItemProperty(getSKUInfoResponse, ref strQQItemSpuName, dtProperty, dtPropertyValue, ref spuInfo);//主商品属性实体
                            if (!string.IsNullOrEmpty(strQQItemSpuName))
                            {
                                // Second lookup, by the readable key-attribute text. When that
                                // text is empty the lookup is skipped, so an SPU without usable
                                // key attributes always gets a new parent.
                                parentItem = new Entity("qq_item").GetFirstByWhere("spuInfo = {0} and renrafenUserName ={1} and isParent=1", strQQItemSpuName, LoginOnLine.CurLoginUser.UserName.Trim());
                            }
                            if (parentItem == null)
                            {
                                // New parent row. Its id is read back from Insert so that the
                                // key-property rows can be attached to it.
                                parentItem = new Entity("qq_item");
                                parentItem["parentId"] = 0;
                                parentItem["isParent"] = 1;
                                parentItem["spuInfo"] = strQQItemSpuName;
                                // The raw key-attribute string, read back into spuInfo when a
                                // later download reuses this parent.
                                parentItem["skuInfo"] = spuInfo;
                                parentItem["spuId"] = getSKUInfoResponse.SpuId;
                                parentItem["sysSortId"] = sortId;
                                parentItem["shopid"] = DownloadTaskDetail.ShopId;
                                parentItem["modifytime"] = DateTime.Now;
                                parentItem["del"] = 0;
                                parentItem["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                spuParentItemId = parentItem.Insert().GetInt("id");
                                // Key-property rows are inserted only here, for a brand-new
                                // parent. A reused parent keeps whatever property rows it already
                                // has.
                                foreach (Entity itemEntity in parentQQItemPropertyEntityList)
                                {
                                    itemEntity["itemId"] = spuParentItemId;
                                    itemEntity.Insert();
                                }

                            }
                            else
                            {
                                // Parent matched by text: it is revived and touched. Its stored
                                // raw key-attribute string replaces the one just fetched, so that
                                // string stays consistent with the saved row.
                                parentItem["spuId"] = getSKUInfoResponse.SpuId;
                                parentItem["del"] = 0;
                                parentItem["modifytime"] = DateTime.Now;
                                parentItem.UpdateByKey();
                                spuParentItemId = parentItem.GetInt("id");
                                spuInfo = parentItem.GetString("skuInfo");
                            }
                        }
                        else
                        {
                            // Parent matched by SPU id: it is revived and touched, and no SPU
                            // request is made at all.
                            parentItem["del"] = 0;
                            parentItem["modifytime"] = DateTime.Now;
                            parentItem.UpdateByKey();
                            spuParentItemId = parentItem.GetInt("id");
                            spuInfo = parentItem.GetString("skuInfo");
                        }
                        // Records which parent id belongs to this SPU, for the child and
                        // sell-property inserts further down.
                        spuidAndItemId.Add(getSKUInfoResponse.SpuId, spuParentItemId);
                    }
                    // The SPU's parent; only its skuInfo, the raw key-attribute string, is read.
                    Entity item = new Entity("qq_item").GetFirstByWhere("spuId = {0} and renrafenUserName ={1} and del=0 and isParent=1", getSKUInfoResponse.SpuId, LoginOnLine.CurLoginUser.UserName.Trim());
                    // Stays empty when no live parent is found. In that case only Remark is
                    // stripped from the child's attributes.
                    string skuInfo = string.Empty;
                    if (item != null)
                    {
                        skuInfo = item.GetString("skuInfo");
                    }

                    // Appends the matched category names to strQQItemSellerSortName so that
                    // GetQQItem can store them. Returns null when the SKU has no shop categories.
                    childQQItemSellerSortEntityList = getQQitemSellerSort(getSKUInfoResponse, ref strQQItemSellerSortName, DbHelper);//获取子商品的子商品家类目实体集合
                    // Always returns an entity; nothing is saved here. Begin later either inserts
                    // it under the parent or writes it onto the existing child's id.
                    childQQItemEntity = GetQQItem(getSKUInfoResponse, strQQItemSellerSortName, sortId, state, skuSellAttr, DbHelper);//获取子商品实体
                   
                    // Remark is stripped from Attr first and the parent's raw key-attribute string
                    // second, so the child keeps only the attributes that remain. For example,
                    // Attr "10:20|20:300|30:7" with Remark "10:20" and parent skuInfo "20:300"
                    // leaves only "30:7".
                    childQQItemPropertyEntityList = GetItemProperty(getSKUInfoResponse, dtPropertyValue, dtProperty, spuIdAndKeys, skuInfo, DbHelper);
                    // The readable text is passed first and becomes skuName; the raw Remark is
                    // passed second and becomes sellProInfos.
                    childQQItemSellPropertyEntity = GetSellProperty(getSKUInfoResponse, skuSellAttr, spuIdAndKeys, DbHelper);
                    childQQItemStockEntityList = GetItemStock(getSKUInfoResponse, DbHelper);
                    

                }
                else
                {
                    // An error response is logged and aborts the download before the parent or any
                    // child rows are touched.
                    string strError = getSKUInfoResponse.ErrorMessage;
                    ExceptionLog.WriteLog(strError);
                    throw new Exception(strError);
                }
                // The detail request reuses the same SKU id. It runs only after the parent row has
                // been saved.
                GetSKUDetailRequest getSKUDetailRequest = new GetSKUDetailRequest();
                getSKUDetailRequest.SkuId = skuId;
                GetSKUDetailResponse getSKUDetailResponse = qqAPIService.GetSKUDetail(getSKUDetailRequest, DownloadTaskDetail.ShopId);//获取商品详情
                Entity childQQItemDetailEntity = null;
                if (getSKUDetailResponse == null)
                {
                    ExceptionLog.WriteLog("getSKUDetailResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (!getSKUDetailResponse.IsError)
                {
                    childQQItemDetailEntity = GetQQItemDetail(getSKUDetailResponse, DbHelper);//获取子商品详情实体
                }
                else
                {
                    string strError = getSKUDetailResponse.ErrorMessage;
                    ExceptionLog.WriteLog(strError);
                    // An error with code "1435" is logged but tolerated. childQQItemDetailEntity
                    // then stays null, so no detail row is inserted or updated. Any other error
                    // code aborts the download.
                    if (getSKUDetailResponse.ErrorCode != "1435")//没有说明
                    {
                        throw new Exception(strError);
                    }
                }

                GetSKUPicListRequest getSKUPicListRequest = new GetSKUPicListRequest();
                getSKUPicListRequest.SkuId = skuId;
                GetSKUPicListResponse getSKUPicListResponse = qqAPIService.GetSKUPicList(getSKUPicListRequest, DownloadTaskDetail.ShopId);//获取商品图列表
                IList<Entity> childQQItemPicEntityList = null;
                if (getSKUPicListResponse == null)
                {
                    ExceptionLog.WriteLog("getSKUPicListResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (!getSKUPicListResponse.IsError)
                {
                    childQQItemPicEntityList = GetItemPicList(getSKUPicListResponse, DbHelper);//获取子商品图片实体集合
                }
                else
                {
                    string strError = getSKUPicListResponse.ErrorMessage;
                    ExceptionLog.WriteLog(strError);
                    // Same tolerance as for the detail request. With code "1435" the picture list
                    // stays null and no picture rows are inserted, yet an existing child's old
                    // picture rows are still deleted below.
                    if (getSKUPicListResponse.ErrorCode != "1435")//没有说明
                    {
                        throw new Exception(strError);
                    }

                }
                // Stays 0 if no child row is inserted. Dependent rows below would then be written
                // with itemId 0.
                int childId = 0;
               
                // An existing child is matched on skuid and user only, whatever its del or
                // isParent values are.
                Entity currentQQItemEntity = new Entity("qq_item").GetFirstByWhere("skuid= {0} and renrafenUserName = {1}", skuId, LoginOnLine.CurLoginUser.UserName);
                if (currentQQItemEntity == null)
                {
                    // GetQQItem never returns null, and the dictionary holds this SPU once the
                    // parent block has run, so a new child is inserted with parentId pointing at
                    // that parent.
                    if (childQQItemEntity != null && spuidAndItemId.ContainsKey(getSKUInfoResponse.SpuId))
                    {
                        childQQItemEntity["parentId"] = spuidAndItemId[getSKUInfoResponse.SpuId];
                        childId = childQQItemEntity.Insert().GetInt("id");
                    }
                }
                else
                {
                    // Existing child: the freshly built entity is written onto its id with
                    // UpdateByKey. Then four list-shaped tables are cleared for this child, so the
                    // lists built above replace the old rows instead of adding to them.
                    childId = currentQQItemEntity.GetInt("id");
                    if (childQQItemEntity != null)
                    {
                        childQQItemEntity["modifytime"] = DateTime.Now;
                        childQQItemEntity.UpdateByKey(childId);
                    }
                    // Only rows carrying this child's id are removed. The parent's key-property
                    // rows carry the parent id, so they survive. Sell-property and detail rows are
                    // not deleted; they are updated in place further down.
                    DbHelper.GetObjectBySql("delete from qq_itemSellerSort where itemId={0}", childId);
                    DbHelper.GetObjectBySql("delete from qq_itemProperty where itemId={0}", childId);
                    DbHelper.GetObjectBySql("delete from qq_itemPic where itemId={0}", childId);
                    DbHelper.GetObjectBySql("delete from qq_itemStock where itemId={0}", childId);
                }
                // Null when the SKU has no shop categories. An existing child's old category rows
                // have still been cleared.
                if (childQQItemSellerSortEntityList != null)
                {
                    foreach (Entity sellorsortEntity in childQQItemSellerSortEntityList)
                    {
                        sellorsortEntity["itemId"] = childId;
                        sellorsortEntity["modifytime"] = DateTime.Now;
                        sellorsortEntity.Insert();
                    }
                }
                // The builders leave itemId unset, so each row is tied to the child here, just
                // before insert.
                if (childQQItemPropertyEntityList != null)
                {
                    foreach (Entity propertyEntity in childQQItemPropertyEntityList)
                    {
                        propertyEntity["itemId"] = childId;
                        propertyEntity["modifytime"] = DateTime.Now;
                        propertyEntity.Insert();
                    }
                }
                // There is one sell-property row per child, found by childItemId. On insert,
                // itemId is set to the parent id, and childItemId points to the child.
                Entity currentQQSellPropertyEntity = new Entity("qq_sellProperty").GetFirstByWhere("childItemId= {0} and renrafenUserName = {1}", childId, LoginOnLine.CurLoginUser.UserName);
                // Insert path: itemId is set to the parent id and childItemId to the child id.
                if (currentQQSellPropertyEntity == null)
                {
                    if (childQQItemSellPropertyEntity != null)
                    {
                        if (spuidAndItemId.ContainsKey(getSKUInfoResponse.SpuId))
                        {
                            childQQItemSellPropertyEntity["itemId"] = spuidAndItemId[getSKUInfoResponse.SpuId];
                        }
                        childQQItemSellPropertyEntity["childItemId"] = childId;
                        childQQItemSellPropertyEntity["modifytime"] = DateTime.Now;
                        childQQItemSellPropertyEntity.Insert();
                    }
                }
                else
                {
                    // Update path: the new values are written onto the existing row's id. Its
                    // parent and child links stay as stored.
                    if (childQQItemSellPropertyEntity != null)
                    {
                        childQQItemSellPropertyEntity["modifytime"] = DateTime.Now;
                        childQQItemSellPropertyEntity.UpdateByKey(currentQQSellPropertyEntity.GetInt("id"));
                    }
                }
                // An empty list adds nothing; for an existing child this leaves it with no stock
                // rows after the delete above.
                if (childQQItemStockEntityList != null)
                {
                    if (childQQItemStockEntityList.Count > 0)
                    {
                        foreach (Entity stockEntity in childQQItemStockEntityList)
                        {
                            stockEntity["itemId"] = childId;
                            stockEntity["modifytime"] = DateTime.Now;
                            stockEntity.Insert();
                        }
                    }
                }
                // One detail row per child, found by itemId. When the detail request failed with
                // the tolerated code, neither branch changes anything.
                Entity currentQQItemDetailEntity = new Entity("qq_itemDetail").GetFirstByWhere("itemId= {0} and renrafenUserName = {1}", childId, LoginOnLine.CurLoginUser.UserName);
                if (currentQQItemDetailEntity == null)
                {
                    if (childQQItemDetailEntity != null)
                    {
                        childQQItemDetailEntity["itemId"] = childId;
                        childQQItemDetailEntity["modifytime"] = DateTime.Now;
                        childQQItemDetailEntity.Insert();
                    }
                }
                else
                {
                    if (childQQItemDetailEntity != null)
                    {
                        childQQItemDetailEntity["modifytime"] = DateTime.Now;
                        childQQItemDetailEntity.UpdateByKey(currentQQItemDetailEntity.GetInt("id"));
                    }
                }
                // The picture list is null after the tolerated error and may also be empty; in
                // both cases no rows are added.
                if (childQQItemPicEntityList != null)
                {
                    if (childQQItemPicEntityList.Count > 0)
                    {
                        foreach (Entity picEntity in childQQItemPicEntityList)
                        {
                            picEntity["itemId"] = childId;
                            picEntity["modifytime"] = DateTime.Now;
                            picEntity.Insert();
                        }
                    }
                }
            
                // Finally the task row records which qq_item row this download produced. If the
                // task row is missing, this step is skipped without error.
                Entity downloadTaskDetailEntity = new Entity("sys_downloadTaskDetail", DbHelper).FindByKey(DownloadTaskDetail.TaskDetailId);
                if (downloadTaskDetailEntity != null)
                {
                    downloadTaskDetailEntity["targetId"] = childId;
                    downloadTaskDetailEntity["modifyTime"] = DateTime.Now;
                    downloadTaskDetailEntity.UpdateByKey();

                }


            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                throw new Exception(ex.Message);
            }
            #endregion
        }


        //获取子商品主图
        private IList<Entity> GetItemPicList(GetSKUPicListResponse getSKUPicListResponse, IDbHelper dbhelper)
        {
            // Builds one unsaved qq_itemPic row per picture, keeping the platform's index and
            // description. The result is an empty list, not null, when the SKU has no pictures,
            // and Begin sets itemId.
            IList<Entity> retList = new List<Entity>();
            if (getSKUPicListResponse.SkuPicList.Count > 0)
            {

                Entity itemPicEntity = null;
                foreach (SkuPic picEntity in getSKUPicListResponse.SkuPicList)
                {
                    itemPicEntity = new Entity("qq_itemPic", dbhelper);
                    itemPicEntity["skuId"] = picEntity.SkuId;
                    itemPicEntity["picIndex"] = picEntity.PicIndex;
                    // A downloaded picture has only its address: picType 1 (url), not the platform's kind of picture.
                    itemPicEntity["picType"] = 1;
                    itemPicEntity["picDesc"] = picEntity.PicDesc;
                    // No local copy of the image exists when it is downloaded, so localUrl starts
                    // empty.
                    itemPicEntity["localUrl"] = "";
                    itemPicEntity["url"] = picEntity.Url;
                    itemPicEntity["modifytime"] = DateTime.Now;
                    itemPicEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    retList.Add(itemPicEntity);
                }
            }
            return retList;
        }
        private Entity GetQQItemDetail(GetSKUDetailResponse getSKUDetailResponse, IDbHelper dbhelper)
        {


            // Copies the seven text sections of the detail response into one unsaved row. Begin
            // decides whether the row is inserted or written onto the child's existing detail row.
            Entity qqItemDetailEntity = new Entity("qq_itemDetail", dbhelper);

            qqItemDetailEntity["skuId"] = getSKUDetailResponse.SkuId;
            qqItemDetailEntity["skuDetail"] = getSKUDetailResponse.SkuDetail;
            qqItemDetailEntity["skuPerformance"] = getSKUDetailResponse.SkuPerformance;
            qqItemDetailEntity["skuRepair"] = getSKUDetailResponse.SkuRepair;
            qqItemDetailEntity["skuPackage"] = getSKUDetailResponse.SkuPackage;
            qqItemDetailEntity["skuNotice"] = getSKUDetailResponse.SkuNotice;
            qqItemDetailEntity["skuUse"] = getSKUDetailResponse.SkuUse;
            qqItemDetailEntity["skuComment"] = getSKUDetailResponse.SkuComment;
            qqItemDetailEntity["modifytime"] = DateTime.Now;
            qqItemDetailEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            return qqItemDetailEntity;
        }
        private IList<Entity> GetItemStock(GetSKUInfoResponse getSKUInfoResponse, IDbHelper dbhelper)
        {
            // Builds one unsaved row per stock entry in the info response and maps each entry to
            // the local stock-info record for the same storehouse. The result is an empty list
            // when there are no entries.
            List<Entity> itemStockEntityList = new List<Entity>();
            if (getSKUInfoResponse.StockList.Count > 0)
            {
                Entity itemStockEntity = null;
                foreach (SkuStock stockEntity in getSKUInfoResponse.StockList)
                {
                    itemStockEntity = new Entity("qq_itemStock", dbhelper);
                    // 0 when no qq_stockInfo row of this shop has that storehouse id.
                    itemStockEntity["stockInfoId"] = GetStockInfoId(stockEntity.StockhouseId);
                    itemStockEntity["stockhouseId"] = stockEntity.StockhouseId;
                    itemStockEntity["stockLocalcode"] = stockEntity.StockLocalcode;
                    itemStockEntity["stockLocalBarcode"] = stockEntity.StockLocalBarcode;
                    itemStockEntity["primeCost"] = stockEntity.PrimeCost;
                    itemStockEntity["price"] = stockEntity.Price;
                    itemStockEntity["stockCount"] = stockEntity.StockCount;
                    itemStockEntity["restrictedAreas"] = stockEntity.RestrictedAreas;
                    // The limit rule is not taken from the response, so every downloaded stock row
                    // starts with an empty rule.
                    itemStockEntity["stocklimitrule"] = "";
                    itemStockEntity["stockSaleState"] = stockEntity.StockSaleState;
                    itemStockEntity["stockestimatedispatch"] = stockEntity.Stockestimatedispatch;
                    itemStockEntity["stockPromotDesc"] = stockEntity.StockPromotDesc;
                    itemStockEntity["vatInvoice"] = stockEntity.VatInvoice;
                    itemStockEntity["b2b2cCoupon"] = stockEntity.B2b2cCoupon;
                    itemStockEntity["coopertorCoupon"] = stockEntity.CoopertorCoupon;
                    itemStockEntity["plainInvoice"] = stockEntity.PlainInvoice;
                    itemStockEntity["stockPayedNum"] = stockEntity.StockPayedNum;
                    itemStockEntity["isModified"] = 0;
                    itemStockEntity["modifytime"] = DateTime.Now;
                    itemStockEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    itemStockEntityList.Add(itemStockEntity);
                }
            }
            return itemStockEntityList;
        }
        private int GetStockInfoId(long storeHouseId)
        {
            // Storehouses are matched per shop. The same storehouse id under another shop resolves
            // to that shop's row, or to nothing.
            Entity qqStockInfoEntity = new Entity("qq_stockInfo").GetFirstByWhere("storeHouseId = {0} and shopId = {1}", storeHouseId, DownloadTaskDetail.ShopId);
            if (qqStockInfoEntity != null)
            {
                return qqStockInfoEntity.GetInt("id");
            }
            return 0;
        }
        private Entity GetSellProperty(GetSKUInfoResponse getSKUInfoResponse, string skuSellAttrName, string skuSellAttr, IDbHelper dbhelper)
        {
            // Builds the child's single sell-property row from two strings. The first, the
            // readable text, goes to skuName and the second, the raw pairs, goes to sellProInfos.
            // Begin supplies childItemId and, on insert, itemId.
            Entity sellPropertyEntity = new Entity("qq_sellProperty", dbhelper);
            sellPropertyEntity["sellProInfos"] = skuSellAttr;
            sellPropertyEntity["skuName"] = skuSellAttrName;
            sellPropertyEntity["modifytime"] = DateTime.Now;
            sellPropertyEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            return sellPropertyEntity;
        }
        private string GetSKUInfo(string skuSellAttr, DataTable dtProperty, DataTable dtPropertyValue)
        {
            // Turns raw sell-attribute pairs into readable Name:Value text using the sort's
            // property tables. For example, take "10:20|11:5", where key 10 is an enumerated sell
            // property named Color whose value 20 is named Red, and key 11 is a valueType 2 sell
            // property named Size. The result is "Color:Red|Size:5".
            string result = string.Empty;
            if (string.IsNullOrEmpty(skuSellAttr))
            {
                return result;
            }
            // Pieces without a ':' and keys with no sell-property row in the sort are dropped
            // without notice, so the result can hold fewer pairs than the input.
            string[] arrSkuSellAttr = skuSellAttr.Split('|');
            foreach (string attr in arrSkuSellAttr)
            {
                string[] arrSku = attr.Split(':');
                if (arrSku.Length > 1)
                {
                    string Propertkeys = arrSku[0];
                    string value = arrSku[1];
                    DataRow[] drs = dtProperty.Select("keys='" + Propertkeys + "'and isSellPro=1");
                    if (drs.Length > 0)
                    {
                        // For valueType "2" the value is kept as given. Otherwise it is looked up
                        // as a code among this property's values, and the raw code is kept when no
                        // value row matches.
                        if (drs[0]["valueType"].ToString().Equals("2"))
                        {
                            result += drs[0]["name"].ToString() + ":" + value + "|";
                        }
                        else
                        {
                            DataRow[] drv = dtPropertyValue.Select(string.Format("value='{0}' and propertyId ={1}", value, DataConvert.ToInt(drs[0]["id"])));
                            if (drv.Length > 0)
                            {
                                result += drs[0]["name"].ToString() + ":" + drv[0]["name"] + "|";
                            }
                            else
                            {
                                result += drs[0]["name"].ToString() + ":" + value + "|";
                            }
                        }
                    }


                }

            }
            if (!string.IsNullOrEmpty(result))
            {
                // Removes the separator the loop appended after the last pair.
                result = result.TrimEnd('|');
            }
            return result;
        }
        private IList<Entity> GetItemProperty(GetSKUInfoResponse getSKUInfoResponse, DataTable dtPropertyValue, DataTable dtProperty, string skuSellAttr, string spuIdAndKeys, IDbHelper dbhelper)
        {
            // Parses the SKU's Attr list into property rows flagged as neither key nor sell
            // properties, after removing the two given attribute strings from it. The result is an
            // empty list when Attr is empty.
            IList<Entity> retItemPropertyEntityList = new List<Entity>();
            if (!string.IsNullOrEmpty(getSKUInfoResponse.Attr))
            {
                string attr = getSKUInfoResponse.Attr;
                // Each of the two strings is stripped from Attr when it is given and present in
                // it; one that is missing leaves its pairs to be parsed.
                if (!string.IsNullOrEmpty(skuSellAttr) && getSKUInfoResponse.Attr.IndexOf(skuSellAttr) >= 0)
                {
                    attr = attr.Replace(skuSellAttr, "");
                }
                if (!string.IsNullOrEmpty(spuIdAndKeys) && getSKUInfoResponse.Attr.IndexOf(spuIdAndKeys) >= 0)
                {
                    attr = attr.Replace(spuIdAndKeys, "").Trim('|');
                }

                // Empty pieces, such as those left behind by the removals, are skipped.
                string[] attrList = attr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                if (attrList.Length > 0)
                {
                    foreach (string strTemp in attrList)
                    {
                        string strpropertyKeys = string.Empty, strpropertyValue = string.Empty;
                        // Splitting drops empty parts. Only the first two remaining parts are
                        // used, as key and value, so anything after a second ':' is ignored.
                        string[] str = strTemp.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                        if (str.Length > 1)
                        {
                            strpropertyKeys = str[0].ToString();
                            strpropertyValue = str[1].ToString();
                            string strPropertyName = string.Empty, strPropertyValue = string.Empty;
                            // A key with no row among the sort's properties produces no row in
                            // either branch below.
                            DataRow[] drpro = dtProperty.Select(string.Format("keys='{0}'", strpropertyKeys));
                            // A comma means several values for one key, and each value becomes its
                            // own row. For example, "30:1,2" gives two rows for key 30, with
                            // values 1 and 2. Each row's name comes from the value table when the
                            // code matches, or is the code itself otherwise.
                            if (strpropertyValue.IndexOf(',') >= 0)
                            {
                                string[] arrpropertyValue = strpropertyValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string strValue in arrpropertyValue)
                                {
                                    DataRow[] drv = null;
                                    if (drpro.Length > 0)
                                    {
                                        drv = dtPropertyValue.Select(string.Format("value='{0}' and propertyId = {1}", strValue, drpro[0]["id"]));
                                    }
                                    if (drpro.Length >= 1)
                                    {
                                        Entity itemProperty = new Entity("qq_itemProperty", dbhelper);
                                        itemProperty["Propertyid"] = DataConvert.ToInt(drpro[0]["id"]);
                                        itemProperty["Propertykeys"] = strpropertyKeys;
                                        if (drv != null && drv.Length > 0)
                                        {
                                            itemProperty["Name"] = drv[0]["name"].ToString();
                                        }
                                        else
                                        {
                                            itemProperty["Name"] = strValue;
                                        }
                                        itemProperty["Value"] = strValue;
                                        itemProperty["Iskeyproperty"] = 0;
                                        itemProperty["Issellproperty"] = 0;
                                        itemProperty["Ismodified"] = 0;
                                        itemProperty["Modifytime"] = DateTime.Now;
                                        itemProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                        retItemPropertyEntityList.Add(itemProperty);
                                    }
                                }
                            }
                            else
                            {
                                if (drpro.Length > 0)
                                {
                                    // valueType "2" values are stored as both name and value,
                                    // without any lookup.
                                    if (drpro[0]["valueType"].ToString().Equals("2"))
                                    {
                                        Entity itemProperty = new Entity("qq_itemProperty", dbhelper);

                                        itemProperty["Propertyid"] = DataConvert.ToInt(drpro[0]["id"]);
                                        itemProperty["Propertykeys"] = strpropertyKeys;
                                        itemProperty["Name"] = strpropertyValue;
                                        itemProperty["Value"] = strpropertyValue;
                                        itemProperty["Iskeyproperty"] = 0;
                                        itemProperty["Issellproperty"] = 0;
                                        itemProperty["Ismodified"] = 0;
                                        itemProperty["Modifytime"] = DateTime.Now;
                                        itemProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                        retItemPropertyEntityList.Add(itemProperty);
                                    }
                                    else
                                    {
                                        // The name comes from the value table when the code
                                        // matches this property, and is the raw code otherwise.
                                        // The raw code is always kept as Value.
                                        DataRow[] drv = null;
                                        if (drpro.Length > 0)
                                        {
                                            drv = dtPropertyValue.Select(string.Format("value='{0}' and propertyId = {1}", strpropertyValue, drpro[0]["id"]));
                                        }
                                        Entity itemProperty = new Entity("qq_itemProperty", dbhelper);
                                        itemProperty["Propertyid"] = DataConvert.ToInt(drpro[0]["id"]);
                                        itemProperty["Propertykeys"] = strpropertyKeys;
                                        if (drv != null && drv.Length > 0)
                                        {
                                            itemProperty["Name"] = drv[0]["name"].ToString();
                                        }
                                        else
                                        {
                                            itemProperty["Name"] = strpropertyValue;
                                        }
                                        itemProperty["Value"] = strpropertyValue;
                                        itemProperty["Iskeyproperty"] = 0;
                                        itemProperty["Issellproperty"] = 0;
                                        itemProperty["Ismodified"] = 0;
                                        itemProperty["Modifytime"] = DateTime.Now;
                                        itemProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                        retItemPropertyEntityList.Add(itemProperty);
                                    }

                                }

                            }

                        }

                    }

                }

            }

            return retItemPropertyEntityList;
        }


        /// <summary>
        /// Fetches the SPU's key attributes and builds unsaved key-property rows with Iskeyproperty
        /// set to 1. It also fills strSpuInfo with readable Name:Value pairs and spuIdAndKeys with
        /// the raw SpuKeyAttr. Only properties of type 1 count. For example, take "20:300|21:abc",
        /// where key 20 is an enumerated property Brand whose value 300 is named X, and key 21 is a
        /// valueType 2 property Model. strSpuInfo becomes "Brand:X|Model:abc".
        /// </summary>
        private IList<Entity> GetItemProperty(GetSKUInfoResponse getSKUInfoResponse, ref string strSpuInfo, DataTable dtProperty, DataTable dtPropertyValue, ref string spuIdAndKeys)
        {

            List<Entity> retItemPropertyEntityList = new List<Entity>();
            Dictionary<string, Entity> retDic = new Dictionary<string, Entity>();
            FetchSpuInfoRequest fetchSpuInfoRequest = new FetchSpuInfoRequest();
            fetchSpuInfoRequest.CategoryId = DataConvert.ToLong(getSKUInfoResponse.ClassId);
            fetchSpuInfoRequest.SpuId = getSKUInfoResponse.SpuId;
            FetchSpuInfoResponse fetchSpuInfoResponse = qqAPIService.FetchSpuInfo(fetchSpuInfoRequest, DownloadTaskDetail.ShopId);
            // If the response is null or has no key attributes, no rows are built and both ref
            // strings keep the values passed in.
            if (fetchSpuInfoResponse != null && !string.IsNullOrEmpty(fetchSpuInfoResponse.Spu.SpuKeyAttr))
            {
                string key = fetchSpuInfoResponse.Spu.SpuKeyAttr;
                spuIdAndKeys = fetchSpuInfoResponse.Spu.SpuKeyAttr;
                string[] arrkeys = key.Split(new char[] { '|' });
                foreach (string skey in arrkeys)
                {
                    string[] arrskey = skey.Split(new char[] { ':' });
                    if (arrskey.Length > 1)
                    {
                        string skeys = arrskey[0];
                        string svalue = arrskey[1];
                        DataRow[] drpro = dtProperty.Select("keys='" + skeys + "'and propertyType=1");
                        if (drpro.Length > 0)
                        {
                            if (drpro[0]["valueType"].ToString().Equals("2"))
                            {

                                Entity itemProperty = new Entity("qq_itemProperty");
                                itemProperty["Propertyid"] = DataConvert.ToInt(drpro[0]["id"]);
                                // Here Propertykeys is stored as an integer converted from the key
                                // text.
                                itemProperty["Propertykeys"] = DataConvert.ToInt(skeys);
                                itemProperty["Name"] = svalue;
                                itemProperty["Value"] = svalue;
                                itemProperty["Iskeyproperty"] = 1;
                                itemProperty["Issellproperty"] = 0;
                                itemProperty["Ismodified"] = 0;
                                itemProperty["Modifytime"] = DateTime.Now;
                                itemProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                retItemPropertyEntityList.Add(itemProperty);
                                strSpuInfo += drpro[0]["name"].ToString() + ":" + svalue + "|";

                            }
                            else
                            {
                                string strPropertyValue = string.Empty;

                                // Enumerated key attributes that are also sell properties are left
                                // out of both the rows and strSpuInfo.
                                if (!DataConvert.ToBoolean(drpro[0]["isSellPro"].ToString()))
                                {

                                    DataRow[] drv = dtPropertyValue.Select(string.Format("value='{0}' and propertyId ={1}", svalue, DataConvert.ToInt(drpro[0]["id"])));
                                    Entity itemProperty = new Entity("qq_itemProperty");
                                    itemProperty["Propertyid"] = DataConvert.ToInt(drpro[0]["id"]);
                                    itemProperty["Propertykeys"] = DataConvert.ToInt(skeys);
                                    if (drv.Length > 0)
                                    {
                                        strPropertyValue = drv[0]["name"].ToString();
                                    }
                                    else
                                    {
                                        strPropertyValue = svalue;
                                    }
                                    itemProperty["Name"] = strPropertyValue;
                                    itemProperty["Value"] = svalue;
                                    itemProperty["Iskeyproperty"] = 1;
                                    itemProperty["Issellproperty"] = 0;
                                    itemProperty["Ismodified"] = 0;
                                    itemProperty["Modifytime"] = DateTime.Now;
                                    itemProperty["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                    retItemPropertyEntityList.Add(itemProperty);
                                    strSpuInfo += drpro[0]["name"].ToString() + ":" + strPropertyValue + "|";
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(strSpuInfo))
            {
                // Cuts at the last '|', which drops the separator appended after the final pair,
                // then trims spaces.
                strSpuInfo = strSpuInfo.Substring(0, strSpuInfo.LastIndexOf('|')).Trim();
            }
            return retItemPropertyEntityList;
        }
        /// <summary>
        /// Maps each shop-category key in ShopCategoryAttr to this shop's sys_shopSort row and
        /// builds one qq_itemSellerSort row per key. A key with no match still gets a row, just
        /// without shopSortId and shopSort. Matched names are appended with no separator, so names
        /// A and B give "AB". Returns null only when ShopCategoryAttr is empty.
        /// </summary>
        private IList<Entity> getQQitemSellerSort(GetSKUInfoResponse getSKUInfoResponse, ref string shopSortNames, IDbHelper dbhelper)
        {
            if (!string.IsNullOrEmpty(getSKUInfoResponse.ShopCategoryAttr))
            {
                IList<Entity> itemSellorSortList = new List<Entity>();
                Entity qqItemSellorSortEntity = null;
                // A comma at position 0 does not count. A string such as ",5" goes to the
                // single-key branch and is looked up whole.
                if (getSKUInfoResponse.ShopCategoryAttr.IndexOf(',') > 0)
                {
                    string[] arrShopCategoryAttr = getSKUInfoResponse.ShopCategoryAttr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    // A comma after the first character leaves a non-empty first piece, so this
                    // check always passes.
                    if (arrShopCategoryAttr.Length > 0)
                    {
                        foreach (string attr in arrShopCategoryAttr)
                        {
                            Entity shopEntity = GetSysShopSort(attr);
                            qqItemSellorSortEntity = new Entity("qq_itemSellerSort", dbhelper);
                            if (shopEntity != null)
                            {
                                qqItemSellorSortEntity["shopSortId"] = shopEntity.GetInt("id");
                                qqItemSellorSortEntity["shopSort"] = shopEntity.GetString("sortname");
                                shopSortNames += shopEntity.GetString("sortname");
                            }

                            qqItemSellorSortEntity["modifytime"] = DateTime.Now;

                            qqItemSellorSortEntity["isModified"] = 0;
                            qqItemSellorSortEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                            itemSellorSortList.Add(qqItemSellorSortEntity);
                        }
                        return itemSellorSortList;
                    }
                }
                else
                {

                    Entity shopEntity = GetSysShopSort(getSKUInfoResponse.ShopCategoryAttr);
                    qqItemSellorSortEntity = new Entity("qq_itemSellerSort", dbhelper);
                    if (shopEntity != null)
                    {
                        qqItemSellorSortEntity["shopSortId"] = shopEntity.GetInt("id");
                        qqItemSellorSortEntity["shopSort"] = shopEntity.GetString("sortname");
                        shopSortNames += shopEntity.GetString("sortname");
                    }
                    qqItemSellorSortEntity["modifytime"] = DateTime.Now;
                    qqItemSellorSortEntity["isModified"] = 0;
                    qqItemSellorSortEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    itemSellorSortList.Add(qqItemSellorSortEntity);
                    return itemSellorSortList;

                }
            }
            return null;
        }
        private Entity GetSysShopSort(string keyInshop)
        {
            Entity sysShopSortEntity = new Entity("sys_shopSort");
            // Categories are matched by their platform key within this shop. Null comes back when
            // there is no such category.
            return sysShopSortEntity.GetFirstByWhere("keyInshop = {0} and shopId = {1}", keyInshop, DownloadTaskDetail.ShopId);
        }

        /// <summary>
        /// Builds the unsaved child qq_item row from the info response: isParent 0, an empty
        /// spuInfo, the readable sell-attribute text as skuInfo, and the sale state converted to a
        /// number. parentId is not set here; Begin adds it only when inserting.
        /// </summary>
        private Entity GetQQItem(GetSKUInfoResponse getSKUInfoResponse, string shopSortNames, int sortid, string state, string skuSellAttrName, IDbHelper dbhelper)
        {

            Entity qqItemEntity = new Entity("qq_item", dbhelper);
            qqItemEntity["isParent"] = 0;
            qqItemEntity["spuInfo"] = "";
            qqItemEntity["skuInfo"] = skuSellAttrName;
            qqItemEntity["skuId"] = getSKUInfoResponse.SkuId;
            // The title may arrive with the HTML entity "&reg;". It is stored as the literal ®
            // symbol.
            qqItemEntity["skuTitle"] = getSKUInfoResponse.SkuTitle.Replace("&reg;", "®");
            qqItemEntity["skufrontTitle"] = getSKUInfoResponse.SkufrontTitle;
            qqItemEntity["skuSubtitle"] = getSKUInfoResponse.SkuSubtitle;
            qqItemEntity["sysSortId"] = sortid.ToString();
            qqItemEntity["classId"] = getSKUInfoResponse.ClassId;
            qqItemEntity["buyLimit"] = getSKUInfoResponse.BuyLimit;
            qqItemEntity["sellerPayFreight"] = getSKUInfoResponse.SellerPayFreight;
            qqItemEntity["skuLocalCode"] = getSKUInfoResponse.SkuLocalCode;
            qqItemEntity["producerBarCode"] = getSKUInfoResponse.ProducerBarCode;
            qqItemEntity["skuBarcode"] = getSKUInfoResponse.SkuBarcode;
            qqItemEntity["marketPrice"] = getSKUInfoResponse.MarketPrice;
            qqItemEntity["size"] = getSKUInfoResponse.Size;
            qqItemEntity["weight"] = getSKUInfoResponse.Weight;
            qqItemEntity["skuSearchfactor"] = getSKUInfoResponse.SkuSearchfactor;
            qqItemEntity["skuVatrate"] = getSKUInfoResponse.SkuVatrate;
            qqItemEntity["present"] = getSKUInfoResponse.Present;
            qqItemEntity["skuKeywords"] = "";
            qqItemEntity["spuId"] = getSKUInfoResponse.SpuId;
            qqItemEntity["cannotReturned"] = getSKUInfoResponse.CannotReturned;
            qqItemEntity["cannotChange"] = getSKUInfoResponse.CannotChange;
            qqItemEntity["secondhand"] = getSKUInfoResponse.Secondhand;
            qqItemEntity["noPostage"] = getSKUInfoResponse.NoPostage;
            qqItemEntity["plainInvoiceFlag"] = getSKUInfoResponse.PlainInvoiceFlag;
            qqItemEntity["vatInvoiceFlag"] = getSKUInfoResponse.VatInvoiceFlag;
            qqItemEntity["del"] = 0;
            qqItemEntity["shopId"] = DownloadTaskDetail.ShopId;
            // The category keys are wrapped in commas, so "5,7" becomes ",5,7,". Every key, the
            // first and last included, then sits between two commas.
            qqItemEntity["shopSortIds"] = "," + getSKUInfoResponse.ShopCategoryAttr + ",";
            qqItemEntity["shopSortNames"] = shopSortNames;
            qqItemEntity["validInfo"] = "";
            qqItemEntity["showUrl"] = "";
            qqItemEntity["state"] = ConvertState(state);
            qqItemEntity["modifytime"] = DateTime.Now;
            qqItemEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            return qqItemEntity;
        }
        /// <summary>
        /// Accepts either the Chinese label or the STOCK_STATE_ code. Selling gives 1, in stock 0,
        /// sold out 9 and forced stop -1. Any other text, null included, gives -2.
        /// </summary>
        private int ConvertState(string state)
        {
            switch (state)
            {
                case "在售":
                case "STOCK_STATE_SELLING":
                    return 1;
                case "存货":
                case "STOCK_STATE_INSTOCK":
                    return 0;
                case "售完":
                case "STOCK_STATE_SELLOUT":
                    return 9;
                case "强制停售":
                case "STOCK_STATE_FORCESTOP":
                    return -1;
                default:
                    return -2;

            }
        }
        /// <summary>
        /// Finds the local sort for a platform class id under the given sysId and returns its id,
        /// or 0 when there is none. For a sort that is found, it first runs
        /// PropertyAndValueDownload for that id. For 0 nothing is downloaded, and Begin then
        /// queries the property tables with sortId 0.
        /// </summary>
        private int GetSortId(int sysId, string cid)
        {
            int sortId = 0;

            //取拍拍的类目ID
            Entity syEntity = new Entity("sys_sysSort");

            Entity sortEntity = syEntity.GetFirstByWhere("keys={0} and sysId={1} and del=0", cid, sysId);

            if (sortEntity == null)
            {
                return sortId;
            }
            sortId = sortEntity.GetInt("id");


            PropertyAndValueDownload propertyAndValueDownload = new PropertyAndValueDownload();

            // The download must finish before this method returns, because Begin reads the sort's
            // property tables right after the call.
            propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sortId);


            return sortId;
        }

        #endregion
    }
}
