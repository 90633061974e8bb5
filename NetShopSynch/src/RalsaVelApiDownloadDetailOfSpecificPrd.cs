/*
 * Downloads one item's details from a remote item API and stores it in the local product tables,
 * either creating a new product or refreshing the one the task detail already points to. Begin
 * fetches the item, with up to three attempts, and hands the response to Download, which writes
 * the data. Download first builds every unsaved piece: the base entity with its pictures already
 * downloaded, the matched category and the matched attribute rows. It then writes the base item,
 * pictures, description, category, attributes and SKU rows in that order. When the item's system
 * differs from the target system, the category and attributes are mapped across systems before
 * saving. Finally, the task detail records the product id, so a rerun of the same task updates
 * that product instead of inserting another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Open.Ralsavel.Request;
using Open.Ralsavel.Business;
using Item = Open.Ralsavel.Business.Item;
using Open.Ralsavel.Response;
using Renrafen.CommonUtil;
using System.Data;
using DataUtil;
using NetShop.Common;
using System.Web;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// Runs one download task detail. DownloadTaskDetail must be set before Begin is called,
    /// because every method reads the task, shop and system ids from it.
    /// </summary>
    public class RalsaVelApiDownloadDetailOfSpecificPrd : IRalsaVelApiDownloadDetail
    {
        /// <summary>
        /// Supplies the item code (apiKey), the existing product id (targetId), the source system
        /// (SysInfo), the shop and the task detail id used throughout the download.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }

        /// <summary>
        /// Entry point. It requests full detail, extended info and parsed attributes, so that
        /// Download and GetLstEntSpProperty have DetailInfo, CustomAttr and ParsedAttrList to work
        /// with.
        /// </summary>
        public void Begin()
        {
            GetItemDTO pDTO = new GetItemDTO();
            // The item code comes from the task detail's apiKey column; the request is built from
            // it only once and is reused for every retry.
            pDTO.ItemCode = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("apiKey");
            pDTO.NeedDetailInfo = 1;
            pDTO.NeedExtendInfo = 1;
            pDTO.NeedParseAttr = 1;
            GetItemRequest request = new GetItemRequest(pDTO);
            Item itemBiz = new Item();
            GetItemResponse getItemResponse = null;
            // The operate record is written once before the retries, not once per attempt.
            NetShop.Common.OperateRecordOpt.AddOperateRecord(DownloadTaskDetail.ShopId, NetShop.Common.OperateRecordOpt.UserOperateEnum.ByDataApi, itemBiz.GetUrl("item.getItem"));
            // Makes at most 3 calls and stops at the first non-null response. A response that
            // carries an API error is non-null, so it ends the loop too and is handled in
            // Download.
            for (int i = 0; i < 3; i++)
            {
                getItemResponse = itemBiz.GetItem(request, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());
                if (getItemResponse != null)
                {
                    break;
                }
            }
            // A null here means all three calls returned null; the failure is logged and raised to
            // the caller without touching the database.
            if (getItemResponse != null)
            {
                Download(getItemResponse);
            }
            else
            {
                ExceptionLog.WriteLog("GetItemResponse请求失败");
                throw new System.Exception("请求失败");
            }
        }

        /// <summary>
        /// Persists a successful response, or turns an error response into an exception.
        /// Preparation (base entity, picture download, category lookup, attribute matching) happens
        /// before any write, so a failure there leaves the database untouched.
        /// </summary>
        private void Download(GetItemResponse getItemResponse)
        {
            if (getItemResponse.IsError == false)
            {
                // A pre-deleted item is rejected with the same message used for error code 8193
                // below.
                if (getItemResponse.ItemState == "IS_PRE_DELETE")
                {
                    throw new Exception("该商品可能不存在了");
                }

                // sysId is the system the item is downloaded from. shopId, read from the shop's
                // remark column, is the system the shop belongs to. Comparing the two decides the
                // same-system or cross-system path in every section below.
                int sysId = (int)DownloadTaskDetail.SysInfo;
                int targetId = DownloadTaskDetail.DownloadTaskDetailEntity.GetInt("targetId");//如果这个值大于0,表示更新商品
                // A shop whose remark is 0 or less, with a different sysId, skips the whole
                // attribute and base-entity re-save block further down.
                int shopId = DownloadTaskDetail.Shop.GetInt("remark");
                BaseService bService = new BaseService();
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                Dictionary<string, string> dicTempPictureNameAndPicLink;
                // The pictures are already downloaded to temporary files here. The dictionary maps
                // each temp file name to its source link and is consumed by TransAndSavePicture
                // once the product id is known.
                Entity entPrdBase = GetPrdBaseInfoEntity(dbHelper, getItemResponse, targetId, sysId, out dicTempPictureNameAndPicLink);

                Entity entsysSysSort = null;
                // GetSortId must run before GetLstEntSpProperty: it downloads the category's
                // property definitions, which GetLstEntSpProperty then reads from sys_sysProperty.
                // A sortId of 0 means no matching category and yields an empty attribute list.
                int sortId = GetSortId(dbHelper, sysId,getItemResponse.ClassId, out entsysSysSort);
                // The returned sp_property entities are not saved yet; itemId, shopId and sysId
                // are filled in only after the product id exists.
                List<Entity> lstEntSpProperty = GetLstEntSpProperty(dbHelper, getItemResponse, sortId, sysId);
                try
                {
                    //==================先保存商品基本信息
                    int prdId = entPrdBase.GetInt("id");
                    // An id of 0 means GetPrdBaseInfoEntity found no existing sp_item row
                    // (targetId 0 or a missing row), so a new product is inserted and its
                    // generated id is used from here on.
                    if (prdId == 0)
                    {
                        entPrdBase["crtDate"] = DateTime.Now;
                        entPrdBase["modifyDate"] = DateTime.Now;
                        // Pictures are saved only after Insert, because sp_pictures rows need the
                        // new product id.
                        prdId = entPrdBase.Insert().GetInt("id");
                        //下载图片,并更新商品图片地址
                        TransAndSavePicture(dbHelper, prdId, dicTempPictureNameAndPicLink);
                    }
                    else
                    {
                        entPrdBase["modifyDate"] = DateTime.Now;
                        // On update, the existing pictures are replaced, and the property, custom
                        // property, custom value and SKU rows are deleted. The inserts below then
                        // rebuild them rather than duplicating them.
                        entPrdBase.UpdateByKey(prdId);
                        //下载图片,并更新商品图片地址
                        TransAndSavePicture(dbHelper, prdId, dicTempPictureNameAndPicLink);
                        //===清除行信息
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_property where itemId={0}", prdId);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_customProperty where itemId={0}", prdId);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_customPropertyValue where itemId={0}", prdId);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_sellProperty where itemId={0}", prdId);
                    }

                    //===================保存商品详细信息
                    Entity entItemContent = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId={0}", prdId);
                    // Keeps exactly one sp_itemContent row per item. The API's detail text is
                    // HTML-decoded before storing, in both the insert and the update branch.
                    if (entItemContent == null)
                    {
                        entItemContent = new Entity("sp_itemContent", dbHelper);
                        entItemContent["itemId"] = prdId;
                        entItemContent["content"] = HttpUtility.HtmlDecode(getItemResponse.DetailInfo);
                        entItemContent["modifyDate"] = DateTime.Now;
                        entItemContent.Insert();
                    }
                    else
                    {
                        entItemContent["content"] = HttpUtility.HtmlDecode(getItemResponse.DetailInfo);
                        entItemContent["modifyDate"] = DateTime.Now;
                        entItemContent.UpdateByKey();
                    }
                    //==================保存商品系统信息
                    int targetSortId = 0;
                    Entity entPrdTargetSort = null;
                    // moveService performs the cross-system property and base-entity translation
                    // further down; it is only used when sysId differs from shopId.
                    OperateUtil.CommonService.MoveProductService moveService = new OperateUtil.CommonService.MoveProductService();
                    // Cross-system path. The source category is mapped to the target system
                    // through sys_prdSortRel. Example: source sortId 15 maps to prdsortId 4, and
                    // prdsortId 4 maps to the target system's sort 88. Any missing link in this
                    // chain leaves sp_sysSort unchanged.
                    if (sysId != shopId)
                    {
                        if (sortId > 0)
                        {
                            // First hop: finds the shared sort (prdsortId) linked to the source
                            // system's category.
                            string sqlPrdSortRel = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid=" + sortId + " and del=0";
                            int parentSortId = DbUtil.GetIntBySql(sqlPrdSortRel);
                            if (parentSortId > 0)
                            {
                                // Second hop: finds the category in the target system (sysId =
                                // shopId) that is linked to the same shared sort.
                                sqlPrdSortRel = "select top (1) prdSysSortId from sys_prdSortRel where prdsortId = " + parentSortId + " and del=0 and sysId=" + shopId;
                                targetSortId = DbUtil.GetIntBySql(sqlPrdSortRel);
                                if (targetSortId > 0)
                                {
                                    // Downloads the target category's properties and their
                                    // relations to the shared sort before the category row is
                                    // recorded. entsysSysSort is then switched to the target
                                    // category, so the name and path come from the target system.
                                    PropertyAndValueDownload pvDownload = new PropertyAndValueDownload();
                                    pvDownload.DonloadPropertyInfoAndRelationBySortId(targetSortId, parentSortId);
                                    entsysSysSort = new Entity("sys_sysSort", dbHelper).FindByKey(targetSortId);
                                    entPrdTargetSort = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId={0}", prdId);
                                    // sp_sysSort holds one row per item; the existing row is
                                    // updated in place, with sysId set to the target system.
                                    if (entPrdTargetSort == null)
                                    {
                                        entPrdTargetSort = new Entity("sp_sysSort", dbHelper);
                                        entPrdTargetSort["itemId"] = prdId;
                                        entPrdTargetSort["shopId"] = DownloadTaskDetail.ShopId;
                                        entPrdTargetSort["sysId"] = shopId;
                                        entPrdTargetSort["sysSortId"] = targetSortId;
                                        entPrdTargetSort["sysSortName"] = entsysSysSort.GetString("name");
                                        entPrdTargetSort["sysSortPath"] = entsysSysSort.GetString("path");
                                        entPrdTargetSort["modifyTime"] = DateTime.Now;
                                        entPrdTargetSort.Insert();
                                    }
                                    else
                                    {
                                        entPrdTargetSort["sysId"] = shopId;
                                        entPrdTargetSort["sysSortId"] = targetSortId;
                                        entPrdTargetSort["sysSortName"] = entsysSysSort.GetString("name");
                                        entPrdTargetSort["sysSortPath"] = entsysSysSort.GetString("path");
                                        entPrdTargetSort["modifyTime"] = DateTime.Now;
                                        entPrdTargetSort.UpdateByKey();
                                    }
                                }
                            }
                        }
                    }
                    else if (entsysSysSort != null)
                    {
                        // In the same-platform path, the category is recorded only when GetSortId
                        // found it; otherwise the item keeps no sp_sysSort change.
                        entPrdTargetSort = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId={0}", prdId);
                        if (entPrdTargetSort == null)
                        {
                            entPrdTargetSort = new Entity("sp_sysSort", dbHelper);
                            entPrdTargetSort["itemId"] = prdId;
                            entPrdTargetSort["shopId"] = DownloadTaskDetail.ShopId;
                            entPrdTargetSort["sysId"] = sysId;
                            entPrdTargetSort["sysSortId"] = sortId;
                            entPrdTargetSort["sysSortName"] = entsysSysSort.GetString("name");
                            entPrdTargetSort["sysSortPath"] = entsysSysSort.GetString("path");
                            entPrdTargetSort["modifyTime"] = DateTime.Now;
                            entPrdTargetSort.Insert();
                        }
                        else
                        {
                            entPrdTargetSort["sysSortId"] = sortId;
                            entPrdTargetSort["sysSortName"] = entsysSysSort.GetString("name");
                            entPrdTargetSort["sysSortPath"] = entsysSysSort.GetString("path");
                            entPrdTargetSort["modifyTime"] = DateTime.Now;
                            entPrdTargetSort.UpdateByKey();
                        }
                    }
                    //==================保存商品属性信息
                    bool isTranlsateProperty = (sysId != shopId) && (shopId > 0);//需要转换属性
                    // The block runs for the same system or a translatable cross-system download.
                    // With different systems and shopId of 0 or less, nothing here runs, including
                    // the shop default values and the second base-entity save.
                    if ((sysId == shopId) || (isTranlsateProperty))//不需要转换属性或需要转换
                    {
                        if (lstEntSpProperty.Count > 0)
                        {
                            int spShopId = DownloadTaskDetail.ShopId;
                            // Rows saved with shop -1 mark the untranslated attributes. After
                            // TranslateProductProperty has created the mapped rows, those -1 rows
                            // are deleted, so only translated attributes remain.
                            if (isTranlsateProperty)//如果是跨平台则商品属性店铺为-1
                            {
                                spShopId = -1;
                            }
                            // Each matched attribute becomes one sp_property row for this product.
                            // Child attributes found by MachSpProperty follow their parent in the
                            // list.
                            foreach (Entity entSpProperty in lstEntSpProperty)
                            {
                                entSpProperty["itemId"] = prdId;
                                entSpProperty["shopId"] = spShopId;
                                entSpProperty["sysId"] = sysId;
                                entSpProperty["modifyTime"] = DateTime.Now;
                                entSpProperty.Insert();
                            }
                        }
                        //如果需要属性转换
                        if (isTranlsateProperty)
                        {
                            //进行属性转换
                            moveService.TranslateProductProperty(dbHelper, entPrdBase, prdId, DownloadTaskDetail.ShopId, false);//属性转换匹配
                            //清楚转换前的相应属性
                            DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_property where itemId={0} and shopId=-1", prdId), null);
                        }
                        //进行系统转换
                        if (sysId != shopId)
                        {
                            // The translated entity replaces entPrdBase, so the default values
                            // below and the final UpdateByKey apply to the translated version.
                            entPrdBase = moveService.TranslateProductEntity(dbHelper, entPrdBase, DownloadTaskDetail.ShopId);
                        }

                        //使用店铺默认设置
                        string useDefaultVal = UserConfig.GetUserConfig("NetShopClient", "Snatch", "UseShopDefaultValue", "false");
                        if (DataConvert.ToBoolean(useDefaultVal))
                        {
                            Entity entDefaultVal = new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId = {0}", DownloadTaskDetail.ShopId);
                            if (entDefaultVal != null)
                            {
                                entPrdBase["province"] = entDefaultVal["province"];
                                entPrdBase["provinceName"] = entDefaultVal["provinceName"];
                                entPrdBase["city"] = entDefaultVal["city"];
                                entPrdBase["cityName"] = entDefaultVal["cityName"];
                                entPrdBase["shipWay"] = entDefaultVal["shipWay"];
                                entPrdBase["shipWayName"] = entDefaultVal["shipWayName"];
                                entPrdBase["useShipTpl"] = entDefaultVal["useShipTpl"];
                                entPrdBase["shipTplId"] = entDefaultVal["shipTplId"];
                                entPrdBase["shipSlow"] = entDefaultVal["shipSlow"];
                                entPrdBase["shipFast"] = entDefaultVal["shipFast"];
                                entPrdBase["shipEMS"] = entDefaultVal["shipEMS"];
                            }
                        }

                        // Second save of the base row. It stores the translation and default
                        // values, which were applied after the first insert or update.
                        entPrdBase.UpdateByKey(prdId);
                    }
                    // Same-system path only. Each SKU's attribute string is stored as custom
                    // properties, custom values and one sp_sellProperty row per SKU. Cross-system
                    // downloads store no SKU rows here.
                    if (sysId == shopId) //系统相同保存自定义属性和属性值
                    {
                        // Both dictionaries only span this download, so they deduplicate within
                        // the item. Old rows of an updated item were deleted earlier.
                        Dictionary<string, int> dicCustomProperty = new Dictionary<string, int>();//自定义属性字典(自定义属性名称,自定义属性ID)
                        Dictionary<string, int> dicCustomPropertyValue = new Dictionary<string, int>();//自定义属性值字典(自定义属性名称-自定义属性值,自定义属性值Id)
                        string[] tempArrayForSku = null;
                        string[] tempArrayForCusttomPro = null;
                        string customPropertyName = string.Empty;
                        string customPropertyValue = string.Empty;
                        int customPropertyId = 0;
                        int customPropertyValueId = 0;
                        string strSellProInfos = null;
                        Entity entCustomPropertyId = null;
                        Entity entCustomPropertyValueId = null;
                        Entity entSellPro = null;
                        // Example: SKUs "Color:Red|Size:L" and "Color:Red|Size:M". The first SKU
                        // inserts Color (say id 10) with Color:Red (id 100), and Size (id 11) with
                        // Size:L (id 101), giving "100:100:Color:Red|101:101:Size:L". The second
                        // SKU reuses 10, 100 and 11, and only inserts Size:M (id 102).
                        foreach (Stock skuInfo in getItemResponse.StockList)
                        {
                            // Each SKU's StockAttr is a "|"-separated list of name:value pairs;
                            // empty segments are dropped.
                            tempArrayForSku = skuInfo.StockAttr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            strSellProInfos = null;
                            foreach (string itemCustomPro in tempArrayForSku)
                            {
                                // Only the first two ":" parts are used, as name and value. The
                                // whole pair string is kept as the key for value deduplication.
                                tempArrayForCusttomPro = itemCustomPro.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                customPropertyName = tempArrayForCusttomPro[0];
                                customPropertyValue = tempArrayForCusttomPro[1];
                                // One sp_customProperty row per distinct name within the item; its
                                // generated id links all values of that name.
                                if (dicCustomProperty.ContainsKey(customPropertyName))
                                {
                                    customPropertyId = dicCustomProperty[customPropertyName];
                                }
                                else
                                {
                                    entCustomPropertyId = new Entity("sp_customProperty", dbHelper);
                                    entCustomPropertyId["itemId"] = prdId;
                                    entCustomPropertyId["sysId"] = sysId;
                                    entCustomPropertyId["customPropertyName"] = customPropertyName;//属性名
                                    entCustomPropertyId["modifyTime"] = DateTime.Now;
                                    customPropertyId = entCustomPropertyId.Insert().GetInt("id");
                                    dicCustomProperty.Add(customPropertyName, customPropertyId);
                                }
                                // The value dictionary is keyed by the full "name:value" text, so
                                // the same value under two names gets two rows.
                                if (!dicCustomPropertyValue.ContainsKey(itemCustomPro))
                                {
                                    entCustomPropertyValueId = new Entity("sp_customPropertyValue", dbHelper);
                                    entCustomPropertyValueId["itemId"] = prdId;
                                    entCustomPropertyValueId["sysId"] = sysId;
                                    entCustomPropertyValueId["customPropertyId"] = customPropertyId;
                                    entCustomPropertyValueId["customPropertyName"] = customPropertyName;
                                    entCustomPropertyValueId["customPropertyValue"] = customPropertyValue;
                                    entCustomPropertyValueId["modifyTime"] = DateTime.Now;
                                    customPropertyValueId = entCustomPropertyValueId.Insert().GetInt("id");
                                    dicCustomPropertyValue.Add(itemCustomPro, customPropertyValueId);
                                    // Each segment is "|valueId:valueId:name:value". The leading
                                    // "|" of the first segment is trimmed off before saving.
                                    strSellProInfos += "|" + customPropertyValueId + ":" + customPropertyValueId + ":" + itemCustomPro;
                                }
                                else
                                {
                                    customPropertyValueId = dicCustomPropertyValue[itemCustomPro];
                                    strSellProInfos += "|" + customPropertyValueId + ":" + customPropertyValueId + ":" + itemCustomPro;
                                }
                            }

                            // Exactly one sp_sellProperty row is inserted per SKU, even when its
                            // attribute string yields no pairs; in that case sellProInfos is
                            // simply left unset.
                            entSellPro = new Entity("sp_sellProperty", dbHelper);
                            entSellPro["itemId"] = prdId;
                            entSellPro["shopId"] = DownloadTaskDetail.ShopId;
                            entSellPro["sysId"] = sysId;
                            if (!string.IsNullOrEmpty(strSellProInfos))
                            {
                                entSellPro["sellProInfos"] = strSellProInfos.Trim(new char[] { '|' });
                            }
                            // Prices from the API are divided by 100, for example 1990 becomes
                            // 19.9.
                            entSellPro["price"] = skuInfo.StockPrice / 100d;
                            entSellPro["nums"] = skuInfo.StockCount;
                            entSellPro["code"] = skuInfo.StockLocalCode;
                            entSellPro["remark"] = skuInfo.StockDesc;
                            entSellPro["modifyTime"] = DateTime.Now;
                            entSellPro.Insert();
                        }
                    }
                    //===更新下载任务
                    Entity entUpdDownloadTask = new Entity("sys_downloadTaskDetail", dbHelper);
                    // Linking the task detail to the product id makes a later run of the same task
                    // load this product through targetId and take the update path.
                    entUpdDownloadTask["targetId"] = prdId;
                    entUpdDownloadTask["modifyTime"] = DateTime.Now;
                    entUpdDownloadTask.UpdateByKey(DownloadTaskDetail.TaskDetailId);
                    bService.SaveItemAdd(dbHelper, entPrdBase, ListOperationEnum.Update);//更新线上商品递增ID



                }
                catch (System.Exception exp)
                {
                    // Any failure while saving is logged here and then raised again to the caller.
                    // Rows written before the failure are not removed by this method.
                    Log.WriteLog(exp);
                    throw exp;
                }
            }
            else
            {
                // Error code 8193 gets the same "may no longer exist" message as a pre-deleted
                // item; any other error raises the API's own message.
                if (getItemResponse.ErrCode.Equals("8193"))
                {
                    throw new Exception("该商品可能不存在了");
                }
                throw new System.Exception(getItemResponse.ErrMsg);
            }
        }

        /// <summary>
        /// Builds the sp_item entity, either loaded from targetId or new, and copies the API fields
        /// onto it with local codes. It also downloads the pictures and returns them through the
        /// out dictionary. Nothing is saved here; the caller decides between insert and update from
        /// the entity's id.
        /// </summary>
        private Entity GetPrdBaseInfoEntity(IDbHelper dbhelper, GetItemResponse getItemResponse, int targetId,
            int sysId, out Dictionary<string, string> dicTempPictureNameAndPicLink)
        {
            BaseService bService = new BaseService();
            Entity entPrdBase = null;//商品的基本信息
            // A targetId of 0 or less, or one whose row no longer exists, produces a new entity
            // whose id is 0, which makes Download insert.
            if (targetId > 0)
            {
                 entPrdBase = new Entity("sp_item", dbhelper).FindByKey(targetId);
            }
            if (entPrdBase == null)
            {
                entPrdBase = new Entity("sp_item", dbhelper);
            }
            entPrdBase["name"] = getItemResponse.ItemName;//商品名称
            entPrdBase["sysId"] = sysId;//系统ID
            entPrdBase["shopId"] = DownloadTaskDetail.ShopId;//店铺ID
            // Values other than 0 and 1 leave newOrOld as loaded: unchanged for an existing
            // product, unset for a new one.
            switch (getItemResponse.SecondHandItem)
            {
                case 0://0-新品；1-二手；
                    entPrdBase["newOrOld"] = 1;//新旧程度，1新，2旧
                    break;
                case 1://0-新品；1-二手；
                    entPrdBase["newOrOld"] = 2;//新旧程度，1新，2旧
                    break;
            }
            entPrdBase["province"] = getItemResponse.ProvinceId;//商品所属省份
            // Province and city names are looked up in the address table of the source system, by
            // the numeric ids turned into strings.
            DataTable dtAddr = bService.GetAddrDt(sysId);
            entPrdBase["provinceName"] = bService.GetAddrName(dtAddr, getItemResponse.ProvinceId.ToString());//商品所属省份名称
            entPrdBase["city"] = getItemResponse.CityId;//商品所属城市
            entPrdBase["cityName"] = bService.GetAddrName(dtAddr, getItemResponse.CityId.ToString());//商品所属城市名称

            //下载图片
            List<string> lstPicLinks = new List<string>();
            // Up to five picture links are collected; empty ones are skipped during download.
            lstPicLinks.Add(getItemResponse.PicLink);
            lstPicLinks.Add(getItemResponse.PicLink1);
            lstPicLinks.Add(getItemResponse.PicLink2);
            lstPicLinks.Add(getItemResponse.PicLink3);
            lstPicLinks.Add(getItemResponse.PicLink4);
            // Downloads happen here, before the product row exists. The files are only transferred
            // and recorded later, in TransAndSavePicture.
            dicTempPictureNameAndPicLink = GetDicTempPictureNameAndPicLink(lstPicLinks);

            // Only state 3 maps to auction; every other value, including group purchase, is stored
            // as fixed price.
            if (getItemResponse.StateCode == 3)//商品拍卖方式，1一口价，2团购，3拍卖
            {
                entPrdBase["sellType"] = "2";//1-一口价 2-拍卖
                entPrdBase["sellTypeName"] = "拍卖";
            }
            else
            {
                entPrdBase["sellType"] = "1";//1-一口价 2-拍卖
                entPrdBase["sellTypeName"] = "一口价";
            }
            // Price and the three postage values below are divided by 100, the same as the SKU
            // prices.
            entPrdBase["price"] = getItemResponse.ItemPrice / 100d;//一口价或起拍价
            entPrdBase["priceRise"] = 0;//加价幅度(无意义)
            entPrdBase["nums"] = getItemResponse.StockCount;//数量
            entPrdBase["limitNums"] = getItemResponse.BuyLimit;//限购数量
            // Any duration above 604800 gives a validDate of 14; anything else, including 0, gives
            // 7.
            if (getItemResponse.ValidDuration > 604800)
            {
                entPrdBase["validDate"] = 14;
            }
            else
            {
                entPrdBase["validDate"] = 7;
            }
            //运费
            if (getItemResponse.SellerPayFreight == 1)//1-商家承担运费；2-买家承担运费；>=10-使用运费模板，为运费模板的ID;
            {
                entPrdBase["shipWay"] = 1;
                entPrdBase["shipWayName"] = "卖家承担";
                entPrdBase["useShipTpl"] = 2;
            }
            else if (getItemResponse.SellerPayFreight == 2)
            {
                entPrdBase["shipWay"] = 2;
                entPrdBase["shipWayName"] = "买家承担";
                entPrdBase["useShipTpl"] = 2;
            }
            else if (getItemResponse.SellerPayFreight >= 10) //使用运费模板
            {
                entPrdBase["shipWay"] = 2;
                entPrdBase["shipWayName"] = "运费模板";
                entPrdBase["useShipTpl"] = 1;
            }
            //运费
            entPrdBase["shipSlow"] = getItemResponse.MailPrice / 100d;//平邮价
            entPrdBase["shipFast"] = getItemResponse.ExpressPrice / 100d;//快递价
            entPrdBase["shipEMS"] = getItemResponse.EmsPrice / 100d;//EMS价格

            // Cash on delivery is true whenever "PT_COD" appears anywhere in the PayType text.
            entPrdBase["payType"] = (getItemResponse.PayType.IndexOf("PT_COD") >= 0);//货到付款(bool类型)
            entPrdBase["isRmd"] = getItemResponse.WindowItem == 1 ? "true" : "false";//是否推荐(橱窗推荐)
            entPrdBase["isReturn"] = getItemResponse.Guarantee7Days == 1 ? "true" : "false";//支持退货

            if (getItemResponse.InvoiceItem == 1)//发票0-无；1-有；
            {
                entPrdBase["isTicket"] = "1";//1-有；2-无；
                entPrdBase["ticketName"] = "有";//1-有；2-无；
            }
            else
            {
                entPrdBase["isTicket"] = "2";//1-有；2-无；
                entPrdBase["ticketName"] = "无";//1-有；2-无；
            }
            if (getItemResponse.GuaranteeRepair == 1)//保修0-无；1-有；
            {
                entPrdBase["isRepair"] = "1";//1-有；2-无；
                entPrdBase["repairName"] = "有";//1-有；2-无；
            }
            else
            {
                entPrdBase["isRepair"] = "2";//1-有；2-无；
                entPrdBase["repairName"] = "无";//1-有；2-无；
            }
            entPrdBase["isAutoPub"] = "";//自动发布
            entPrdBase["isVirtual"] = "";//虚拟(虚拟产品)
            // The owner name comes from the current login session, not from the API response.
            entPrdBase["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entPrdBase["code"] = getItemResponse.ItemLocalCode;//平台内部代码
            entPrdBase["state"] = 2;//自购下载
            entPrdBase["del"] = 0;
            // synchState and synchDetail are reset to 1 on every download, including updates of an
            // existing product.
            entPrdBase["synchState"] = 1;//这里默认设为待刊登状态,下载的过程中会同时下载库存
            entPrdBase["synchDetail"] = 1;
            return entPrdBase;
        }

        /// <summary>
        /// Finds the local category whose keys equal the API class id within the source system and
        /// is not deleted. It returns 0 and a null entity when there is none.
        /// </summary>
        private int GetSortId(IDbHelper dbhelper,int sysId, long classId, out Entity entsysSysSort)
        {
            int sortId = 0;//获取系统的分类ID
            entsysSysSort = new Entity("sys_sysSort", dbhelper)
               .GetFirstByWhere("keys={0} and sysId={1} and del=0", classId, sysId);//获取拍拍当前类目的父类目和下载分类属性
            if (entsysSysSort == null)
            {
                return sortId;
            }
            sortId = entsysSysSort.GetInt("id");
            // Properties are downloaded only when a category is found; the caller depends on this
            // before matching attributes.
            PropertyAndValueDownload pvDownload = new PropertyAndValueDownload();
            pvDownload.DownloadPropertyInfoBySysSortId(sortId);//下载平台的分类属性
            return sortId;
        }

        /// <summary>
        /// Matches the API's attributes against the local property definitions of the category. It
        /// returns unsaved sp_property entities, or an empty list when sortId is 0 or the response
        /// has no parsed attributes.
        /// </summary>
        private List<Entity> GetLstEntSpProperty(IDbHelper dbhelper, GetItemResponse getItemResponse, int sortId, int sysId)
        {
            List<Entity> lstEntSpProperty = new List<Entity>();//商品行属性(注意这个是用来匹配线下系统分类属性)
            //线下商品属性信息
            if (sortId == 0)
            {
                return lstEntSpProperty;
            }
            Dictionary<string, string> dicSysAttr = new Dictionary<string, string>();
            //key为属性ID"|"号隔开的值为自定义属性值
            string[] tempArrayForSku = getItemResponse.CustomAttr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            // CustomAttr segments are "key:value" pairs. The key is hexadecimal and is converted
            // to a decimal string to match sys_sysProperty keys, for example "1A" becomes "26".
            // Segments without exactly two parts are ignored, and a repeated key keeps its last
            // value.
            string[] tempArrayForCustomAttr = null;
            string key = string.Empty;
            string val = string.Empty;
            foreach (string itemCustomPro in tempArrayForSku)
            {
                tempArrayForCustomAttr = itemCustomPro.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (tempArrayForCustomAttr.Length == 2)
                {
                    key = Convert.ToInt64(tempArrayForCustomAttr[0], 16).ToString();
                    val = tempArrayForCustomAttr[1];//属性Id=属性值Id
                    dicSysAttr[key] = val;
                }
            }

            //解析的属性
            Dictionary<string, List<AttrOption>> dicSysProKeysAndLstAttrOption = new Dictionary<string, List<AttrOption>>();
            string strSysProKeys = string.Empty;
            foreach (ParsedAttr parseAttr in getItemResponse.ParsedAttrList)
            {
                // Builds a quoted key list such as ",'12','34'", then trims the leading comma for
                // the IN clause. It also maps each attribute id to its option list for the
                // matching.
                strSysProKeys += string.Format(",'{0}'", parseAttr.AttrId);
                dicSysProKeysAndLstAttrOption[parseAttr.AttrId.ToString()] = parseAttr.AttrOptionList;
            }
            strSysProKeys = strSysProKeys.Trim(new char[] { ',', ' ' });
            //=========通过属性和属性值进行行商品属性信息的匹配
            if (!string.IsNullOrEmpty(strSysProKeys))
            {
                // Loads only the category's properties that appear among the parsed attributes,
                // but loads all property values of the category, because child values are looked
                // up during recursion.
                DataTable dtSysPro = new Entity("sys_sysProperty", dbhelper)
                .FindDtByWhere(string.Format("sysId={0} and del=0 and sortId={1} and keys in({2})", sysId, sortId, strSysProKeys),
                "id", "keys", "parentProValueId", "valueType", "isSellPro");//该属性下满足条件的属性

                DataTable dtSysProValue = new Entity("sys_sysPropertyValue", dbhelper)
                        .FindDtByWhere(string.Format("sysId={0} and del=0 and sortId={1}", sysId, sortId),
                        "id", "propertyId", "value", "hasChildProperty");//该属性下满足条件的属性值
                List<int> lstSellProId = new List<int>();
                // Properties flagged isSellPro=1 are collected by id, so each matched row can be
                // flagged as a sell property.
                DataRow[] rowSellPros = dtSysPro.Select("isSellPro=1");
                foreach (DataRow row in rowSellPros)
                {
                    lstSellProId.Add(DataConvert.ToInt(row["id"]));
                }
                // Matching starts with the top-level properties, whose parentProValueId is 0.
                MachSpProperty(dbhelper, dtSysPro, dtSysProValue, dicSysAttr, dicSysProKeysAndLstAttrOption, 0,
                    lstSellProId, ref lstEntSpProperty);
            }
            return lstEntSpProperty;
        }

        /// <summary>
        /// 匹配商品最终属性信息
        /// </summary>
        private void MachSpProperty(IDbHelper dbhelper, DataTable dtSysProperty, DataTable dtSysPropertyValue,
            Dictionary<string, string> dicSysProKeyAndProValueName,
            Dictionary<string, List<AttrOption>> dicSysProKeysAndLstAttrOption, int parentProValueId,
             List<int> lstSellProId, ref List<Entity> lstEntSpProperty)
        {
            // Handles one level of the property tree: the properties that hang under the given
            // parent value id. It recurses into children of each matched value, appending every
            // match to the shared list.
            DataRow[] rowSysPros = dtSysProperty.Select("parentProValueId=" + parentProValueId);
            DataRow[] rowPropertyValues = null;
            Entity entSpProperty = null;
            int propertyId = 0;
            int valueType = 0;
            string proKeys = string.Empty;
            string proValue = string.Empty;
            List<AttrOption> lstAttrOption = null;
            bool hasChildPro = true;
            foreach (DataRow rowSysPro in rowSysPros)
            {
                valueType = DataConvert.ToInt(rowSysPro["valueType"]);
                propertyId = DataConvert.ToInt(rowSysPro["id"]);
                proKeys = rowSysPro["keys"].ToString();
                // Type 2 properties take their text from the converted CustomAttr map; the same
                // text is stored as both name and value.
                if (valueType == 2)//对于输入型的属性直接赋值
                {
                    if (dicSysProKeyAndProValueName.ContainsKey(proKeys))
                    {
                        proValue = dicSysProKeyAndProValueName[proKeys];
                        entSpProperty = new Entity("sp_property", dbhelper);
                        entSpProperty["propertyId"] = propertyId;
                        entSpProperty["name"] = proValue;
                        entSpProperty["value"] = proValue;
                        entSpProperty["isSellPro"] = lstSellProId.Contains(propertyId);
                        lstEntSpProperty.Add(entSpProperty);
                    }
                }
                else  //选中或填写型属性
                {
                    // Other types match each API option id against this property's stored values.
                    // Options with no local value row are skipped.
                    if (dicSysProKeysAndLstAttrOption.ContainsKey(proKeys))
                    {
                        lstAttrOption = dicSysProKeysAndLstAttrOption[proKeys];
                        foreach (AttrOption attrOption in lstAttrOption)
                        {
                            rowPropertyValues = dtSysPropertyValue.Select(string.Format("propertyId={0} and value='{1}'", propertyId, attrOption.AttrOptionId));
                            if (rowPropertyValues.Length > 0)
                            {
                                entSpProperty = new Entity("sp_property", dbhelper);
                                entSpProperty["propertyId"] = propertyId;
                                entSpProperty["name"] = attrOption.AttrOptionName;
                                entSpProperty["value"] = attrOption.AttrOptionId;
                                entSpProperty["isSellPro"] = lstSellProId.Contains(propertyId);
                                lstEntSpProperty.Add(entSpProperty);
                                // The matched value's row id becomes the parent for the next
                                // level. Recursion only follows values flagged hasChildProperty,
                                // so the depth follows the stored value tree.
                                parentProValueId = DataConvert.ToInt(rowPropertyValues[0]["id"]);
                                hasChildPro = DataConvert.ToBoolean(rowPropertyValues[0]["hasChildProperty"]);
                                if (hasChildPro)
                                {
                                    MachSpProperty(dbhelper, dtSysProperty, dtSysPropertyValue, dicSysProKeyAndProValueName,
                                    dicSysProKeysAndLstAttrOption, parentProValueId, lstSellProId, ref lstEntSpProperty);
                                }
                            }
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Downloads each non-empty link and maps the returned temp file name to its link. Failed
        /// downloads, which return an empty name, are left out, and a repeated file name keeps the
        /// last link.
        /// </summary>
        private Dictionary<string,string> GetDicTempPictureNameAndPicLink(List<string> lstPicLinks)
        {
            Dictionary<string, string> dicTempPictureNameAndPicLink = new Dictionary<string, string>();
            ImageOperator imgOpt = new ImageOperator();
            string fileName = string.Empty;
            string url = string.Empty;
            for (int i = 0; i < lstPicLinks.Count; i++)
            {
                url = lstPicLinks[i];
                if (!string.IsNullOrEmpty(url))
                {
                    fileName = imgOpt.DownLoadPicture(url, null, 60000, 60000);//下载图片
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        dicTempPictureNameAndPicLink[fileName] = url;
                    }
                }
            }
            return dicTempPictureNameAndPicLink;
        }

        /// <summary>
        /// 下载并转换图片
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="dicTempPictureNameAndPicLink"></param>
        private void TransAndSavePicture(IDbHelper dbHelper,int prdId,Dictionary<string,string> dicTempPictureNameAndPicLink)
        {
            // Replaces all picture rows of the product with the downloaded files. picIndex starts
            // at 0 and follows the dictionary's enumeration.
            ImageOperator imgOpt = new ImageOperator();
            string localPath = string.Empty;
            Entity entSpPic = null;
            // Deleting first makes the method usable on both insert and update; an empty
            // dictionary leaves the product with no pictures.
            DbUtil.GetObjectBySql(dbHelper, "delete from sp_pictures where itemId={0}", prdId);
            int picIndex = 0;
            foreach (KeyValuePair<string, string> kv in dicTempPictureNameAndPicLink)
            {
                if (string.IsNullOrEmpty(kv.Key))
                {
                    continue;
                }
                // The stored localPath is the result of transferring the temp file for this shop
                // and product; url and keys are saved blank.
                localPath = imgOpt.TransPicture(kv.Key, DownloadTaskDetail.ShopId,prdId, ImageType.APIService, TransPictureType.DownThenTrans);
                entSpPic = new Entity("sp_pictures", dbHelper);
                entSpPic["ItemId"] = prdId;
                entSpPic["localPath"] = localPath;
                entSpPic["url"] = "";
                entSpPic["keys"] = "";
                // The index only advances for saved pictures, so skipped empty keys leave no gaps.
                entSpPic["picIndex"] = picIndex;
                entSpPic.Insert();
                picIndex++;
            }
        }
    }
}
