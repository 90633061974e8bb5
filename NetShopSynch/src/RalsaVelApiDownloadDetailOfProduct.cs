/*
 * Downloads one product's full detail from the marketplace API by the item code stored in the task
 * detail, and writes it into the local item, content, picture, category, property,
 * custom-attribute and per-stock tables. Begin fetches the item and passes the response to
 * Download. Download builds the item row through GetPrdBaseInfoEntity, resolves the system
 * category with GetSortId, and matches category properties through GetLstEntSpProperty and the
 * recursive MachSpProperty. It then inserts or updates rows in a fixed order, because every child
 * row needs the product id that the item insert or lookup yields. The IsRalsavelNewStock field is
 * set in Download before GetLstEntSpProperty runs, and MachSpProperty reads it, so that order must
 * be kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;
using DataUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using Renrafen.CommonUtil;
using System.Data;
using NetShop.Synch;
using Open.Ralsavel.Business;
using Item = Open.Ralsavel.Business.Item;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
namespace NetShop.Synch {
    /// <summary>
    /// 拍拍 API 的任务明细
    /// </summary>
    public class RalsaVelApiDownloadDetailOfProduct : IRalsaVelApiDownloadDetail {
        /// <summary>
        /// Set by Download from the first stock's SaleAttr before properties are matched.
        /// MachSpProperty reads it to decide whether option lists whose first option is named
        /// "自定义1" are kept, and they are always kept when this is true.
        /// </summary>
        private bool IsRalsavelNewStock;
        //属性的取值方式（valueType：0 下拉，1 多选，2 文本框）
        private enum ValueType { TextBox = 2 };


        #region IApiDownLoadDetail 成员

        /// <summary>
        /// 任务明细
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail {
            // Must be set before Begin. The code reads apiKey from its entity, plus ShopId,
            // SysInfo (cast to the system id) and TaskDetailId, whose row gets the product id once
            // the sync ends.
            get;
            set;
        }

        #endregion

        #region ITask 成员


        /// <summary>
        /// 开始执行任务
        /// </summary>
        public void Begin() {
            // Sets all three request flags to 1. The detail, extend and parsed-attribute parts of
            // the response feed the item content, GetSellPic and GetLstEntSpProperty respectively.
            GetItemDTO getItem = new GetItemDTO();
            // The task detail's apiKey holds the marketplace item code that is requested.
            getItem.ItemCode = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("apiKey");//商品编号
            getItem.NeedDetailInfo = 1;
            getItem.NeedExtendInfo = 1;
            getItem.NeedParseAttr = 1;
            GetItemRequest ralsavelRequest = new GetItemRequest(getItem);
            Item items = new Item();
            GetItemResponse getItemResponse = null;
            // Records a ready operation for the shop before the request is sent.
            OperateRecordOpt.AddOperateRecord(DownloadTaskDetail.ShopId, OperateRecordOpt.UserOperateEnum.就绪, items.GetUrl("item.sellerSearchItemList"));
            // Retries only while the call returns null and stops at the first non-null response,
            // even one that carries an error. Error responses are handled in Download. Exceptions
            // from GetItem are not caught here, so they end Begin at once.
            for(int i = 0; i < 3; i++) {
                //如出现网络异常，重试3次
                getItemResponse = items.GetItem(ralsavelRequest, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());
                if(null != getItemResponse) {
                    break;
                }
            }
            // After three null responses the failure is logged and an exception is thrown, so
            // Download never sees a null response.
            if(null != getItemResponse) {
                Download(getItemResponse);
            } else {
                ExceptionLog.WriteLog("GetItemResponse请求失败");
                throw new Exception("请求失败");
            }
        }

        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <param name="lstPicLinks"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetDicTempPictureNameAndPicLink(List<string> lstPicLinks) {
            // Maps each downloaded local picture path to the link it came from. Empty links and
            // downloads that return an empty path are skipped. If two links yield the same local
            // path, the later link wins.
            Dictionary<string, string> dicTempPictureToPicLink = new Dictionary<string, string>();
            NetShop.OperateUtil.Top.ImageOperator imageOperator = new ImageOperator();
            string tempPicUrl = string.Empty;
            string picLink = string.Empty;
            for(int i = 0; i < lstPicLinks.Count; i++) {
                picLink = lstPicLinks[i];
                if(string.IsNullOrEmpty(picLink)) {
                    continue;
                }
                // Uses the same download arguments as GetSellPic.
                tempPicUrl = imageOperator.DownLoadPicture(picLink, "", 60000, 60000);
                if(string.IsNullOrEmpty(tempPicUrl)) {
                    continue;
                }
                dicTempPictureToPicLink[tempPicUrl] = picLink;
            }
            return dicTempPictureToPicLink;
        }

        /// <summary>
        /// 传送&保存图片
        /// </summary>
        /// <param name="dbHelper">数据库访问对象</param>
        /// <param name="prdId">商品ID</param>
        /// <param name="dicTempPictureNameAndPicLink"></param>
        private void TransAndSavePicture(IDbHelper dbHelper, int prdId, Dictionary<string, string> dicTempPictureNameAndPicLink) {
            // Runs for both new and existing products, after the item row has its id.
            NetShop.OperateUtil.Top.ImageOperator imageOperator = new ImageOperator();
            string remotePicUrl = string.Empty;
            Entity entItemPicture = null;
            // Removes the product's existing picture rows first, so a resync replaces the picture
            // set instead of appending to it. With an empty dictionary, the product ends up with
            // no pictures.
            DbUtil.GetObjectBySql(dbHelper, "delete from sp_pictures where itemId={0}", prdId);
            int j = 0;
            foreach (KeyValuePair<string, string> newPicUrlAndOldUrl in dicTempPictureNameAndPicLink) {
                // An empty local path cannot be transferred, so that entry is skipped without
                // taking an index.
                if(string.IsNullOrEmpty(newPicUrlAndOldUrl.Key)) {
                    continue;
                }
                //新图片传送
                remotePicUrl = imageOperator.TransPicture(newPicUrlAndOldUrl.Key, this.DownloadTaskDetail.ShopId, prdId, ImageType.商品主图, TransPictureType.本地化摆放);
                //保存于数据表中
                entItemPicture = new Entity("sp_pictures", dbHelper);
                // localPath holds the transferred location returned by TransPicture, and url holds
                // the marketplace link the picture was downloaded from.
                entItemPicture["ItemId"] = prdId;
                entItemPicture["localPath"] = remotePicUrl;
                entItemPicture["url"] = newPicUrlAndOldUrl.Value;
                entItemPicture["keys"] = "";
                // picIndex counts inserted rows only, from 0, so skipped entries leave no gaps;
                // for example, four valid pictures get indexes 0 to 3.
                entItemPicture["picIndex"] = j;
                entItemPicture.Insert();
                j++;
            }
        }

        /// <summary>
        /// Writes one item response into the database. A non-error response is saved; an error
        /// response is turned into an exception.
        /// </summary>
        private void Download(GetItemResponse getItemResponse) {
            if(!getItemResponse.IsError) {
                // An item in the pre-delete state is treated the same as a missing product, and
                // nothing is written.
                if(getItemResponse.ItemState == "IS_PRE_DELETE") {
                    throw new Exception("该商品可能不存在了");
                }
                //获取系统ID
                int sysId = (int)this.DownloadTaskDetail.SysInfo;
                // The same helper is passed to every lookup and entity below, except where an
                // entity is created without one.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

                IList<Entity> lstEntSysShopSort = new List<Entity>();
                //图片
                Dictionary<string, string> dicTempPictureNameAndPicLink = new Dictionary<string, string>();
                // Returns the existing sp_item row matched by shop and onlineKey, or a new one
                // with id 0. The out values carry the matched shop categories and the already
                // downloaded main pictures, which are saved only after the product id is known.
                Entity entSpItem = GetPrdBaseInfoEntity(dbHelper, getItemResponse, sysId, out lstEntSysShopSort, out dicTempPictureNameAndPicLink);

                // Only the first stock entry decides the mode. A non-empty SaleAttr there marks
                // the item as using the new stock format, which also governs the SaleAttr handling
                // per stock further down.
                if(getItemResponse.StockList.Count > 0 && !string.IsNullOrEmpty(getItemResponse.StockList[0].SaleAttr)) {
                    entSpItem["isRalsavelNewStock"] = 1;
                    this.IsRalsavelNewStock = true;//拍拍产生的新库存表
                } else {
                    entSpItem["isRalsavelNewStock"] = 0;
                    this.IsRalsavelNewStock = false;//旧的
                }

                Entity entSysSort = null;
                // sortId is 0 with a null category when the marketplace class id has no system
                // category. In that case GetLstEntSpProperty returns an empty list and no category
                // fields are written to sp_sysSort.
                int sortId = GetSortId(dbHelper, sysId, getItemResponse.ClassId, out entSysSort);
                // Must run after IsRalsavelNewStock is set above, since MachSpProperty reads it.
                List<Entity> lstEntSpProperty = GetLstEntSpProperty(dbHelper, getItemResponse, sortId, sysId);

                List<Entity> lstSpSellProperty = new List<Entity>();
                try {
                    //保存商品
                    int prdId = entSpItem.GetInt("id");
                    if(prdId == 0) {
                        entSpItem["modifyDate"] = DateTime.Now;
                        // The insert returns the stored entity, and its id becomes the product id
                        // used by every row below.
                        prdId = entSpItem.Insert().GetInt("id");
                        //传图片
                        TransAndSavePicture(dbHelper, prdId, dicTempPictureNameAndPicLink);
                    } else {
                        entSpItem["modifyDate"] = DateTime.Now;
                        entSpItem.UpdateByKey(prdId);
                        //传送商品图片
                        TransAndSavePicture(dbHelper, prdId, dicTempPictureNameAndPicLink);
                        //删除原有数据
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_shopSort where itemId=" + prdId, null);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_property where itemId=" + prdId, null);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_customProperty where itemId=" + prdId, null);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_customPropertyValue where itemId=" + prdId, null);
                        DbUtil.GetObjectBySql(dbHelper, "delete from sp_sellProperty where itemId=" + prdId, null);
                    }

                    //商品详情
                    Entity entSpItemContent = new Entity("sp_itemContent", dbHelper);
                    // One content row per product, holding the HTML-decoded detail text.
                    string tempWhere1 = "itemId={0}";
                    entSpItemContent = entSpItemContent.GetFirstByWhere(tempWhere1, prdId);
                    if(entSpItemContent == null) {
                        entSpItemContent = new Entity("sp_itemContent", dbHelper);
                        entSpItemContent["itemId"] = prdId;
                        entSpItemContent["content"] = HttpUtility.HtmlDecode(getItemResponse.DetailInfo);
                        entSpItemContent["modifyDate"] = DateTime.Now;
                        entSpItemContent.Insert();
                    } else {
                        entSpItemContent["content"] = HttpUtility.HtmlDecode(getItemResponse.DetailInfo);
                        entSpItemContent["modifyDate"] = DateTime.Now;
                        entSpItemContent.UpdateByKey();
                    }

                    //保存ShopSort
                    Entity entSpShopSort = null;
                    // One sp_shopSort row per shop category matched in GetPrdBaseInfoEntity, which
                    // may be none.
                    foreach(Entity sysShopSort in lstEntSysShopSort) {
                        entSpShopSort = new Entity("sp_shopSort", dbHelper);
                        entSpShopSort["shopId"] = DownloadTaskDetail.ShopId;
                        entSpShopSort["itemId"] = prdId;
                        entSpShopSort["shopSortId"] = sysShopSort["id"];
                        entSpShopSort["shopSort"] = sysShopSort["sortName"];
                        entSpShopSort["modifyTime"] = DateTime.Now;
                        entSpShopSort.Insert();
                    }

                    //保存SysSort
                    Entity entSpSysSort = new Entity("sp_sysSort", dbHelper);
                    string tempWhere2 = "itemId={0}";
                    entSpSysSort = entSpSysSort.GetFirstByWhere(tempWhere2, prdId);
                    // Writes the system category only when GetSortId found one. Otherwise an
                    // existing sp_sysSort row is left as it was.
                    if(entSysSort != null) {
                        if(entSpSysSort == null) {
                            entSpSysSort = new Entity("sp_sysSort", dbHelper);
                            entSpSysSort["itemId"] = prdId;
                            entSpSysSort["shopId"] = this.DownloadTaskDetail.ShopId;
                            entSpSysSort["sysId"] = sysId;
                            entSpSysSort["sysSortId"] = sortId;
                            entSpSysSort["sysSortName"] = entSysSort.GetString("name");
                            entSpSysSort["sysSortPath"] = entSysSort.GetString("path");
                            entSpSysSort["modifyTime"] = DateTime.Now;
                            entSpSysSort.Insert();
                        } else {
                            entSpSysSort["sysSortId"] = sortId;
                            entSpSysSort["sysSortName"] = entSysSort.GetString("name");
                            entSpSysSort["sysSortPath"] = entSysSort.GetString("path");
                            entSpSysSort["modifyTime"] = DateTime.Now;
                            entSpSysSort.UpdateByKey();
                        }
                    }

                    //同步sp_item表中分类
                    Entity entSpItem1 = new Entity("sp_item", dbHelper).FindByKey(prdId);
                    if(entSpItem1 != null) {
                        entSpItem1["sysSortId"] = sortId;
                        if(entSysSort != null) {
                            entSpItem1["sysSortName"] = entSysSort.GetString("name");
                        }
                        entSpItem1.UpdateByKey();
                    }

                    //保存属性 不管属性是否变化，全部重新同步一下
                    foreach(Entity spPro in lstEntSpProperty) {
                        spPro["itemId"] = prdId;
                        spPro["shopId"] = this.DownloadTaskDetail.ShopId;
                        spPro["sysId"] = sysId;
                        spPro["modifyTime"] = DateTime.Now;
                        spPro.Insert();
                    }
                    //获取图片
                    Dictionary<string, string> dicSellPic = GetSellPic(getItemResponse, prdId);

                    //获取过滤的属性
                    Dictionary<string, int> dicTempCustomPropertyNameAndProId = new Dictionary<string, int>();
                    Dictionary<string, int> dicSaveCustomPropertyValueNameAndSkuId = new Dictionary<string, int>();

                    string[] skus = null;
                    string[] sku = null;
                    string[] skuAracriticalAttrs = null;
                    Dictionary<int, StockInfos> dicStockParseAttr = new Dictionary<int, StockInfos>();
                    string skuAracriticalAttrName = string.Empty;
                    string skuAracriticalAttrValue = string.Empty;
                    int customPropertyId = 0;
                    int skuId = 0;
                    string skuSellProInfo = null;
                    Entity entCustomProperty = null;
                    Entity entSpCustomPropertyValue = null;
                    Entity entSpSellPro = null;
                    StockInfos propertyValueMap = new StockInfos();
                    // Loads the category's option-list properties (valueType 1). Their keys are
                    // matched against the property ids parsed from each stock's SaleAttr. With
                    // sortId 0 this finds the rows stored for sortId 0.
                    Entity entSellProInfo = new Entity("sys_sysProperty", dbHelper);
                    string tempWhere = "sysId={0} and del=0 and sortId={1} and valueType=1";//类目特殊属性只取列表形式的
                    tempWhere = string.Format(tempWhere, sysId, sortId);
                    //查询出该商品的规格属性
                    System.Data.DataTable dtSellPro = entSellProInfo.FindDtByWhere(tempWhere, "id", "keys", "name");

                    // Each stock yields custom property and value rows the first time its tokens
                    // are seen, an optional sell-property row per new token, and exactly one
                    // sp_sellProperty row.
                    foreach(Stock stock in getItemResponse.StockList) {
                        //获取映射属性名与属性值
                        dicStockParseAttr = new Dictionary<int, StockInfos>();
                        // SaleAttr is parsed as "pid:vid?alias" parts joined by '|'. For example,
                        // "12:34?Red|56:78" gives 0 → {PId 12, VId 34, AliasName Red} and 1 → {PId
                        // 56, VId 78, AliasName empty}.
                        if(!string.IsNullOrEmpty(stock.SaleAttr)) {
                            skuAracriticalAttrs = stock.SaleAttr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            for(int i = 0; i < skuAracriticalAttrs.Length; i++) {
                                string item = skuAracriticalAttrs[i];
                                string[] s = item.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                if(s.Length > 1) {
                                    propertyValueMap = new StockInfos();
                                    // A '?' after the first character splits off the part before
                                    // it as the property id. A '?' at position 0 is not treated as
                                    // a separator.
                                    if(s[0].IndexOf('?') > 0) {
                                        propertyValueMap.PId = s[0].Split(new string[] { "?" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    } else {
                                        propertyValueMap.PId = s[0];
                                    }
                                    if(s[1].IndexOf('?') > 0) {
                                        string[] v = s[1].Split(new string[] { "?" }, StringSplitOptions.RemoveEmptyEntries);
                                        propertyValueMap.VId = v[0];
                                        // The alias is whatever follows the first '?', or empty
                                        // when nothing does.
                                        propertyValueMap.AliasName = v.Length > 1 ? v[1] : string.Empty;
                                    } else {
                                        propertyValueMap.VId = s[1];
                                        propertyValueMap.AliasName = string.Empty;
                                    }
                                }
                                // Keys are the part positions, which line up with the positions of
                                // the StockAttr tokens through attrIndex below.
                                dicStockParseAttr.Add(i, propertyValueMap);
                            }
                        }

                        //sku
                        string skuName = stock.StockAttr;
                        // StockAttr holds name:value tokens joined by '|', for example
                        // "Color:Red|Size:L".
                        skus = stock.StockAttr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                        skuSellProInfo = null;
                        // Counts this stock's tokens, so token n is paired with SaleAttr part n.
                        int attrIndex = 0;
                        foreach(string sku1 in skus) {
                            sku = sku1.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                            // The text before the first colon is the attribute name, and the text
                            // after it is the value.
                            skuAracriticalAttrName = sku[0];
                            skuAracriticalAttrValue = sku[1];
                            //保存自定义属性
                            if(dicTempCustomPropertyNameAndProId.ContainsKey(skuAracriticalAttrName)) {
                                customPropertyId = dicTempCustomPropertyNameAndProId[skuAracriticalAttrName];
                            } else {
                                entCustomProperty = new Entity("sp_customProperty", dbHelper);
                                entCustomProperty["itemId"] = prdId;
                                entCustomProperty["sysId"] = sysId;
                                entCustomProperty["customPropertyName"] = skuAracriticalAttrName;
                                entCustomProperty["modifyTime"] = DateTime.Now;
                                customPropertyId = entCustomProperty.Insert().GetInt("id");
                                dicTempCustomPropertyNameAndProId.Add(skuAracriticalAttrName, customPropertyId);
                            }

                            //取值保存
                            if(!dicSaveCustomPropertyValueNameAndSkuId.ContainsKey(sku1)) {
                                entSpCustomPropertyValue = new Entity("sp_customPropertyValue", dbHelper);
                                entSpCustomPropertyValue["itemId"] = prdId;
                                entSpCustomPropertyValue["sysId"] = sysId;
                                entSpCustomPropertyValue["customPropertyId"] = customPropertyId;
                                entSpCustomPropertyValue["customPropertyName"] = skuAracriticalAttrName;
                                entSpCustomPropertyValue["customPropertyValue"] = skuAracriticalAttrValue;
                                entSpCustomPropertyValue["modifyTime"] = DateTime.Now;
                                // The picture, value id, alias and trimmed value name are only
                                // filled for stocks that carry a SaleAttr.
                                if(!string.IsNullOrEmpty(stock.SaleAttr)) {
                                    if(dicSellPic.ContainsKey(sku1)) {
                                        entSpCustomPropertyValue["picFile"] = dicSellPic[sku1];
                                    }
                                    if(dicStockParseAttr.ContainsKey(attrIndex)) {
                                        entSpCustomPropertyValue["customPropertyValueId"] = dicStockParseAttr[attrIndex].VId;
                                        entSpCustomPropertyValue["customPropertyAliasName"] = dicStockParseAttr[attrIndex].AliasName;
                                    }
                                    //通过正则获取值
                                    Regex regex = new Regex("[^(]*", RegexOptions.IgnoreCase);
                                    Match m = regex.Match(skuAracriticalAttrValue);
                                    if(m.Success) {
                                        entSpCustomPropertyValue["customPropertyValueName"] = m.Value;
                                    } else {
                                        entSpCustomPropertyValue["customPropertyValueName"] = sku1;
                                    }
                                }
                                skuId = entSpCustomPropertyValue.Insert().GetInt("id");
                                dicSaveCustomPropertyValueNameAndSkuId.Add(sku1, skuId);
                                // Appends "|id:id:token" for each token. For ids 501 and 502 the
                                // result is "|501:501:Color:Red|502:502:Size:L", and the leading
                                // '|' is trimmed when the stock row is saved.
                                skuSellProInfo = skuSellProInfo + "|" + skuId + ":" + skuId + ":" + sku1;
                                // A sell-property row is inserted only for stocks with a SaleAttr
                                // and only when a category property whose keys equal the parsed
                                // PId exists. Otherwise proRows stays null or empty and nothing is
                                // inserted.
                                if(!string.IsNullOrEmpty(stock.SaleAttr)) {
                                    //保存销售属性
                                    entSpSellPro = new Entity("sp_property");
                                    entSpSellPro["itemId "] = prdId;
                                    DataRow[] proRows = null;
                                    if(dicStockParseAttr.ContainsKey(attrIndex)) {
                                        // DataTable.Select filters the loaded option-list
                                        // properties by their keys column.
                                        proRows = dtSellPro.Select("keys ='" + dicStockParseAttr[attrIndex].PId + "'");
                                        entSpSellPro["value"] = dicStockParseAttr[attrIndex].VId;//实际是属性值
                                        entSpSellPro["aliasName"] = dicStockParseAttr[attrIndex].AliasName;
                                    }
                                    if(proRows != null && proRows.Length > 0) {
                                        entSpSellPro["propertyId"] = DataConvert.ToString(proRows[0]["id"]);
                                        entSpSellPro["name"] = DataConvert.ToString(proRows[0]["name"]);
                                        entSpSellPro["isSellPro"] = 1;
                                        entSpSellPro["itemId"] = prdId;
                                        entSpSellPro["shopId"] = this.DownloadTaskDetail.ShopId;
                                        entSpSellPro["sysId"] = sysId;
                                        entSpSellPro["modifyTime"] = DateTime.Now;
                                        entSpSellPro.Insert();
                                    }
                                }
                            } else {
                                // A repeated token reuses the stored value id and only extends
                                // this stock's info string.
                                skuId = dicSaveCustomPropertyValueNameAndSkuId[sku1];
                                skuSellProInfo = skuSellProInfo + "|" + skuId + ":" + skuId + ":" + sku1;
                            }
                            attrIndex++;
                        }
                        //保存库存与商品关系
                        entSpSellPro = new Entity("sp_sellProperty", dbHelper);
                        entSpSellPro["itemId"] = prdId;
                        entSpSellPro["shopId"] = this.DownloadTaskDetail.ShopId;
                        entSpSellPro["sysId"] = sysId;
                        if(!string.IsNullOrEmpty(skuSellProInfo)) {
                            entSpSellPro["sellProInfos"] = skuSellProInfo.Trim(new char[] { '|' });
                        }
                        // The price is divided by 100.0, so 1999 becomes 19.99.
                        entSpSellPro["price"] = stock.StockPrice / 100.0;
                        entSpSellPro["nums"] = stock.StockCount;
                        entSpSellPro["code"] = stock.StockLocalCode;
                        entSpSellPro["remark"] = stock.StockDesc;
                        entSpSellPro["modifyTime"] = DateTime.Now;
                        if(!string.IsNullOrEmpty(stock.SaleAttr)) {
                            entSpSellPro["saleAttr"] = stock.SaleAttr;
                            // The marketplace SKU id and raw SaleAttr are kept only for new-format
                            // stocks.
                            entSpSellPro["skuId"] = stock.SkuId.ToString();
                        }
                        entSpSellPro["skuOnlineKey"] = stock.StockId;
                        string skuNameTemp = string.Empty;
                        skuName = stock.StockAttr;
                        // skuName joins the last colon part of each token with commas, so
                        // "Color:Red|Size:L" becomes "Red,L".
                        skus = skuName.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach(string sku2 in skus) {
                            skuAracriticalAttrs = sku2.Split(new char[] { ':' });
                            if(skuAracriticalAttrs != null) {
                                skuNameTemp = skuNameTemp + skuAracriticalAttrs[skuAracriticalAttrs.Length - 1] + ",";
                            }
                        }
                        // Drops the trailing comma left by the loop, and only when at least one
                        // part was added.
                        if(!string.IsNullOrEmpty(skuNameTemp)) {
                            skuNameTemp = skuNameTemp.Substring(0, skuNameTemp.Length - 1);
                        }
                        entSpSellPro["skuName"] = skuNameTemp;
                        entSpSellPro.Insert();
                        lstSpSellProperty.Add(entSpSellPro);
                    }
                    // Stores the product id on the task detail row so the task points at the
                    // synced item.
                    Entity entSysTaskDetail = new Entity("sys_downloadTaskDetail", dbHelper).FindByKey(this.DownloadTaskDetail.TaskDetailId);
                    if(entSysTaskDetail != null) {
                        entSysTaskDetail["targetId"] = prdId;
                        entSysTaskDetail["modifyTime"] = DateTime.Now;
                        entSysTaskDetail.UpdateByKey();
                    }
                } catch(Exception ex) {
                    // Any failure after the item is saved is logged and rethrown. Rows already
                    // written stay in place.
                    Log.WriteLog(ex);
                    throw ex;
                }
            } else {
                // Error code 8193 is reported as a missing product. Any other error code raises
                // the response's own message.
                if(getItemResponse.ErrCode.Equals("8193")) {
                    throw new Exception("该商品可能不存在了");
                } else {
                    throw new Exception(getItemResponse.ErrMsg);
                }
            }
        }

        /// <summary>
        /// 获取销售属性图片
        /// </summary>
        /// <param name="getItemResponse"></param>
        /// <param name="prdId"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetSellPic(GetItemResponse getItemResponse, int prdId) {
            // Returns a map from a StockAttr token to the transferred SKU picture location. It
            // stays empty unless the response has extend entries, a main picture link and an item
            // code.
            Dictionary<string, string> dicSellPic = new Dictionary<string, string>();
            if(getItemResponse.ExtendInfoList.Count > 0) {
                ImageOperator imageOperator = new ImageOperator();
                string newPicUrl = string.Empty;
                if(!string.IsNullOrEmpty(getItemResponse.PicLink) && !string.IsNullOrEmpty(getItemResponse.ItemCode)) {
                    // SKU pictures are addressed relative to the main picture's folder, which is
                    // the text up to and including the last '/'; for example, "a/b/c.jpg" gives
                    // "a/b/".
                    string picDir = getItemResponse.PicLink.Substring(0, getItemResponse.PicLink.LastIndexOf('/') + 1);
                    if(getItemResponse.ExtendInfoList != null && getItemResponse.ExtendInfoList.Count > 0) {
                        string extendValue;
                        string[] strs;
                        string skuStr;
                        string picName;
                        foreach(Extend extend in getItemResponse.ExtendInfoList) {
                            // Only extend entries with code 3005 and a non-empty value are read.
                            if(extend.ExtendCode == 3005 && !string.IsNullOrEmpty(extend.ExtendValue)) {
                                extendValue = extend.ExtendValue;
                                // The value holds "token|file" pairs separated by ';'. The token
                                // becomes the key and the file name is appended to the folder. A
                                // later pair with the same token overwrites an earlier one.
                                strs = extendValue.Split(new char[] { ';' });
                                foreach(string str in strs) {
                                    skuStr = str.Split(new char[] { '|' })[0];
                                    picName = picDir + str.Split(new char[] { '|' })[1];
                                    if(!string.IsNullOrEmpty(picName)) {
                                        // The picture is downloaded and then transferred as a SKU
                                        // image for this product. Only a non-empty transfer result
                                        // is stored.
                                        picName = imageOperator.DownLoadPicture(picName, "", 60000, 60000);
                                        newPicUrl = imageOperator.TransPicture(picName, this.DownloadTaskDetail.ShopId, prdId, ImageType.SKU, TransPictureType.本地化摆放);
                                        if(!string.IsNullOrEmpty(newPicUrl)) {
                                            dicSellPic[skuStr] = newPicUrl;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dicSellPic;
        }

        /// <summary>
        /// 获取商品基本信息
        /// </summary>
        /// <param name="dbhelper"></param>
        /// <param name="getItemResponse"></param>
        /// <param name="sysId"></param>
        /// <param name="lstEntSysShopSort"></param>
        /// <param name="dicTempPictureNameAndPicLink"></param>
        /// <returns></returns>
        private Entity GetPrdBaseInfoEntity(IDbHelper dbhelper, GetItemResponse getItemResponse, int sysId, out IList<Entity> lstEntSysShopSort, out Dictionary<string, string> dicTempPictureNameAndPicLink) {
            // Fills an sp_item entity from the response without saving it, and returns the matched
            // shop categories and downloaded main pictures through the out parameters.
            BaseService baseService = new BaseService();
            lstEntSysShopSort = new List<Entity>();

            Entity entSpItem = new Entity("sp_item", dbhelper);
            string tempWhere = "shopId = {0} and onlineKey = {1}";
            // The row is matched on shop and marketplace item code. When none exists, a fresh
            // entity with id 0 is returned, and Download inserts it.
            entSpItem = entSpItem.GetFirstByWhere(tempWhere, this.DownloadTaskDetail.ShopId, getItemResponse.ItemCode);
            if(entSpItem == null) {
                entSpItem = new Entity("sp_item", dbhelper);
            }
            entSpItem["name"] = getItemResponse.ItemName;
            entSpItem["sysId"] = sysId;
            entSpItem["shopId"] = this.DownloadTaskDetail.ShopId;
            // Only 0 and 1 are mapped. Other values leave newOrOld unset on a new row, or
            // unchanged on an existing one.
            switch(getItemResponse.SecondHandItem) {
                case 0:
                    entSpItem["newOrOld"] = (int)NewOrOldType.新品;
                    break;
                case 1:
                    entSpItem["newOrOld"] = (int)NewOrOldType.二手;
                    break;
            }
            entSpItem["province"] = getItemResponse.ProvinceId;
            // Province and city names are both looked up in the address table loaded for this
            // system id.
            DataTable dtGoods = baseService.GetAddrDt(sysId);
            entSpItem["provinceName"] = baseService.GetAddrName(dtGoods, getItemResponse.ProvinceId.ToString());
            entSpItem["city"] = getItemResponse.CityId;
            entSpItem["cityName"] = baseService.GetAddrName(dtGoods, getItemResponse.CityId.ToString());
            // Up to five picture links are collected. Empty ones and failed downloads are dropped
            // in GetDicTempPictureNameAndPicLink.
            List<string> lstPicLinks = new List<string>();
            lstPicLinks.Add(getItemResponse.PicLink);
            lstPicLinks.Add(getItemResponse.PicLink1);
            lstPicLinks.Add(getItemResponse.PicLink2);
            lstPicLinks.Add(getItemResponse.PicLink3);
            lstPicLinks.Add(getItemResponse.PicLink4);
            dicTempPictureNameAndPicLink = GetDicTempPictureNameAndPicLink(lstPicLinks);

            // State code 3 marks an auction. Every other code is saved as fixed price.
            if(getItemResponse.StateCode == 3) {
                entSpItem["sellType"] = ((int)SellType.竞价拍卖).ToString();
                entSpItem["sellTypeName"] = "拍卖";
            } else {
                entSpItem["sellType"] = ((int)SellType.一口价).ToString();
                entSpItem["sellTypeName"] = "一口价";
            }
            // The price and shipping amounts below are all divided by 100.0 before saving.
            entSpItem["price"] = getItemResponse.ItemPrice / 100.0;
            entSpItem["priceRise"] = 0;
            entSpItem["nums"] = getItemResponse.StockCount;
            entSpItem["limitNums"] = getItemResponse.BuyLimit;
            // A ValidDuration above 604800 is saved as 14, and any other value as 7.
            if(getItemResponse.ValidDuration > 604800) {
                entSpItem["validDate"] = 14;
            } else {
                entSpItem["validDate"] = 7;
            }
            // 1 and 2 map to seller-paid and buyer-paid shipping. Values of 10 or more use a
            // shipping template whose keys equal the value for this shop. Values 0 and 3 to 9 set
            // none of these fields.
            if(getItemResponse.SellerPayFreight == 1) {
                entSpItem["shipWay"] = 1;
                entSpItem["shipWayName"] = "卖家承担";
                entSpItem["useShipTpl"] = (int)UseShipTplType.否;
            } else if(getItemResponse.SellerPayFreight == 2) {
                entSpItem["shipWay"] = 2;
                entSpItem["shipWayName"] = "买家承担";
                entSpItem["useShipTpl"] = (int)UseShipTplType.否;
            } else if(getItemResponse.SellerPayFreight >= 10) {
                entSpItem["shipWay"] = 2;
                entSpItem["shipWayName"] = "运费模板";
                entSpItem["useShipTpl"] = (int)UseShipTplType.是;
                entSpItem["shipTplId"] = new Entity("sys_shopShip").FindFirstIdByWhere(string.Format("shopId={0} and keys='{1}'", this.DownloadTaskDetail.ShopId, getItemResponse.SellerPayFreight));
            }

            entSpItem["shipSlow"] = getItemResponse.MailPrice / 100.0;
            entSpItem["shipFast"] = getItemResponse.ExpressPrice / 100.0;
            entSpItem["shipEMS"] = getItemResponse.EmsPrice / 100.0;
            // Sets the sell mode from the item state. For timed sale, LastToSaleTime is split into
            // date, hour and minute. Unlisted states leave onSell unset.
            switch(getItemResponse.ItemState) {
                case "IS_FOR_SALE":
                    entSpItem["onSell"] = (int)SellState.立即销售;
                    break;
                case "IS_IN_STORE":
                case "IS_SOLD_OUT":
                    entSpItem["onSell"] = (int)SellState.暂时隐藏;
                    break;
                case "IS_SALE_ON_TIME":
                    entSpItem["onSell"] = (int)SellState.定时销售;
                    if(!string.IsNullOrEmpty(getItemResponse.LastToSaleTime)) {
                        DateTime tempDateTime = DataConvert.ToDateTime(getItemResponse.LastToSaleTime);
                        entSpItem["onSellDate"] = tempDateTime.ToString("yyyy-MM-dd");
                        entSpItem["onSellHour"] = tempDateTime.Hour;
                        entSpItem["onSellMin"] = tempDateTime.Minute;
                    }
                    break;
            }
            // Cash on delivery is on when the PayType text contains "PT_COD".
            entSpItem["payType"] = getItemResponse.PayType.IndexOf("PT_COD") >= 0 ? true : false;
            // These flags are stored as the strings "true" and "false", while the invoice and
            // repair flags below use "1" for yes and "2" for no.
            entSpItem["isRmd"] = getItemResponse.WindowItem == 1 ? "true" : "false";
            entSpItem["isReturn"] = getItemResponse.Guarantee7Days == 1 ? "true" : "false";

            if(getItemResponse.InvoiceItem == 1) {
                entSpItem["isTicket"] = "1";
                entSpItem["ticketName"] = "有";
            } else {
                entSpItem["isTicket"] = "2";
                entSpItem["ticketName"] = "无";
            }
            if(getItemResponse.GuaranteeRepair == 1) {
                entSpItem["isRepair"] = "1";
                entSpItem["repairName"] = "有";
            } else {
                entSpItem["isRepair"] = "2";
                entSpItem["repairName"] = "无";
            }
            entSpItem["isAutoPub"] = "true";

            entSpItem["isVirtual"] = string.Empty;
            // Records the trimmed user name of the current login, so the current user must be set.
            entSpItem["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entSpItem["code"] = getItemResponse.ItemLocalCode;
            // A second mapping from item state to product state. A stored item with state code 12
            // is marked as taken down by the user, and any other stored item as simply off sale.
            switch(getItemResponse.ItemState) {
                case "IS_FOR_SALE":
                    entSpItem["state"] = (int)ProductState.在售;
                    break;
                case "IS_IN_STORE":
                    if(getItemResponse.StateCode == 12) {
                        entSpItem["state"] = (int)ProductState.用户主动下架物品;
                    } else {
                        entSpItem["state"] = (int)ProductState.下架;
                    }
                    break;
                case "IS_SALE_ON_TIME":
                    entSpItem["state"] = (int)ProductState.定时上架;
                    break;
                case "IS_SOLD_OUT":
                    entSpItem["state"] = (int)ProductState.售罄下架;
                    break;
            }
            // The item code is the key GetPrdBaseInfoEntity matches on at the next sync.
            entSpItem["onlineKey"] = getItemResponse.ItemCode;
            // List and delist times are written only when present, formatted to the second.
            if(!string.IsNullOrEmpty(getItemResponse.LastToSaleTime)) {
                entSpItem["listTime"] = DataConvert.ToDateTime(getItemResponse.LastToSaleTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            if(!string.IsNullOrEmpty(getItemResponse.LastToStoreTime)) {
                entSpItem["delistTime"] = DataConvert.ToDateTime(getItemResponse.LastToStoreTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The edit and display addresses are both built from the item code.
            entSpItem["detailUrl"] = "http://my.ralsavel.com/cgi-bin/item_mgn/updateview?sItemid=" + getItemResponse.ItemCode + "&iUpdateType=1";
            entSpItem["showUrl"] = "http://auction1.ralsavel.com/" + getItemResponse.ItemCode;

            entSpItem["del"] = 0;
            // The category ids are placed inside an IN list after passing through
            // DbUtil.OerateSpecialChar, and matched against non-deleted shop categories' apiKey.
            // The ids are wrapped in commas, for example ",3,7,". When CategoryId is set but
            // nothing matches, the previous values stay.
            if(!string.IsNullOrEmpty(getItemResponse.CategoryId)) {
                Entity entSysShopSort = new Entity("sys_shopSort", dbhelper);
                string tempWhere2 = "shopId={0} and isDelete=0 and apiKey in(" + DbUtil.OerateSpecialChar(getItemResponse.CategoryId) + ")";
                lstEntSysShopSort = entSysShopSort.FindByWhere(tempWhere2, this.DownloadTaskDetail.ShopId);
                if(lstEntSysShopSort.Count > 0) {
                    //保存商品 一种商品只能存在于一个店铺分类下
                    string shopSortIds = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "id", ',');
                    string shopSorts = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "sortName", ',');
                    entSpItem["shopSortIds"] = "," + shopSortIds + ",";
                    entSpItem["shopSortNames"] = shopSorts;
                }
            } else {
                entSpItem["shopSortIds"] = "";
                entSpItem["shopSortNames"] = "";
            }
            // Marks the row as synced, both in summary and in detail.
            entSpItem["synchState"] = 1;
            entSpItem["synchDetail"] = 1;
            // The marketplace creation time is stored as given, with the current time used when it
            // is missing.
            if(!string.IsNullOrEmpty(getItemResponse.CreateTime)) {
                entSpItem["crtDate"] = getItemResponse.CreateTime;
            } else {
                entSpItem["crtDate"] = DateTime.Now;
            }
            return entSpItem;
        }






        /// <summary>
        /// 获取系统分类ID
        /// </summary>
        /// <param name="dbhelper">数据库访问对象</param>
        /// <param name="sysId">系统ID</param>
        /// <param name="classId">拍拍商品的类目ID</param>
        /// <param name="entsysSysSort">获取的系统分类</param>
        /// <returns></returns>
        private int GetSortId(IDbHelper dbhelper, int sysId, long classId, out Entity entsysSysSort) {
            // Returns 0 and a null category when no non-deleted system category has keys equal to
            // the marketplace class id.
            int sortId = 0;
            Entity entSysSort = new Entity("sys_sysSort", dbhelper);
            string tempWhere = "keys={0} and sysId={1} and del=0";
            entsysSysSort = entSysSort.GetFirstByWhere(tempWhere, classId, sysId);
            if(entsysSysSort == null) {
                return sortId;
            }
            sortId = entsysSysSort.GetInt("id");
            // Property data for the matched category is downloaded before GetLstEntSpProperty and
            // the sell-property query in Download read the sys_sysProperty rows for this sortId.
            PropertyAndValueDownload propertyAndValueDownload = new PropertyAndValueDownload();
            propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sortId);
            return sortId;
        }


        /// <summary>
        /// 获取商品属性信息
        /// </summary>
        /// <param name="dbhelper">数据库访问对象</param>
        /// <param name="getItemResponse">提取的拍拍商品信息</param>
        /// <param name="sortId">获取的系统分类ID</param>
        /// <param name="sysId">系统ID</param>
        /// <returns></returns>
        private List<Entity> GetLstEntSpProperty(IDbHelper dbhelper, GetItemResponse getItemResponse, int sortId, int sysId) {
            // Returns an empty list when the category is unknown or the response has no parsed
            // attributes.
            List<Entity> lstEntSpProperty = new List<Entity>();
            if(sortId == 0) {
                return lstEntSpProperty;
            }
            //自定义属性
            Dictionary<string, string> cAttrDic = new Dictionary<string, string>();

            // CustomAttr holds "hexkey:value" parts joined by '|'. Keys are converted from hex to
            // decimal text, so "1A:Cotton" maps "26" to "Cotton". Parts without exactly two pieces
            // are skipped, and a non-hex key makes Convert.ToInt64 throw.
            string[] cArr = getItemResponse.CustomAttr.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            string[] cAttr = null;
            string cBk = string.Empty;
            string cBv = string.Empty;
            foreach(string cArrItem in cArr) {
                cAttr = cArrItem.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if(cAttr.Length == 2) {
                    cBk = Convert.ToInt64(cAttr[0], 16).ToString();
                    cBv = cAttr[1];
                    cAttrDic[cBk] = cBv;
                }
            }
            //解析属性
            Dictionary<string, List<AttrOption>> analysisDic = new Dictionary<string, List<AttrOption>>();
            string quotedAttrIds = string.Empty;
            //获取属性对应值

            foreach(var pro in getItemResponse.ParsedAttrList) {
                // Builds a quoted id list such as ",'11','12'", which is trimmed to "'11','12'"
                // for the IN clause. Each parsed attribute id also keys its option list.
                quotedAttrIds += string.Format(",'{0}'", pro.AttrId);
                analysisDic[pro.AttrId.ToString()] = pro.AttrOptionList;
            }
            if(string.IsNullOrEmpty(quotedAttrIds)) {
                return lstEntSpProperty;
            }
            quotedAttrIds = quotedAttrIds.Trim(new char[] { ',', ' ' });

            if(string.IsNullOrEmpty(quotedAttrIds)) {
                return lstEntSpProperty;
            }
            //获取属性
            Entity entSysSort = new Entity("sys_sysProperty", dbhelper);
            string tempWhere1 = "sysId={0} and del=0 and sortId={1} and keys in({2})";
            tempWhere1 = string.Format(tempWhere1, sysId, sortId, quotedAttrIds);
            // Loads only the category properties whose keys occur in the parsed attributes.
            System.Data.DataTable dtPropertyAll = entSysSort.FindDtByWhere(tempWhere1, "id", "keys", "parentProValueId", "valueType", "isSellPro");

            Entity entSysSort1 = new Entity("sys_sysPropertyValue", dbhelper);
            string tempWhere2 = "sysId={0} and del=0 and sortId={1}";
            tempWhere2 = string.Format(tempWhere2, sysId, sortId);
            //获取属性值,获取全部属性值的原因是，属性值是无限级分，每个属性值都有他父id
            System.Data.DataTable dtPropertyValueAll = entSysSort1.FindDtByWhere(tempWhere2, "id", "propertyId", "value", "hasChildProperty");
            //获取属性中所有的规格属性ID
            List<int> lstSellProId = new List<int>();
            // Ids of sell properties, so each matched property entity can be flagged with
            // isSellPro.
            System.Data.DataRow[] sellProRows = dtPropertyAll.Select("isSellPro=1");
            foreach(System.Data.DataRow sr in sellProRows) {
                lstSellProId.Add(DataConvert.ToInt(sr["id"]));
            }
            // Starts the match at parentProValueId 0, meaning top-level properties. Children are
            // reached through the recursion.
            MachSpProperty(dbhelper, dtPropertyAll, dtPropertyValueAll, cAttrDic, analysisDic, 0, lstSellProId, ref lstEntSpProperty);
            return lstEntSpProperty;
        }




        /// <summary>
        /// 匹配商品属性
        /// </summary>
        /// <param name="dbhelper">数据库访问对象</param>
        /// <param name="dtSysProperty">属性表，主要用来检索属性，获取属性的parentProValueId</param>
        /// <param name="dtSysPropertyValue">属性值表</param>
        /// <param name="dicSysProKeyAndProValueName">拍拍返回的自定义属性的属性名称与属性值对照表</param>
        /// <param name="dicSysProKeysAndLstAttrOption">拍拍返回的自定义属性的属性代码与属性值对照表</param>
        /// <param name="parentProValueId">查询的属性的父ID</param>
        /// <param name="lstSellProId">属性表中获取的规格属性的ID集合</param>
        /// <param name="lstEntSpProperty">获取的拍拍商品属性</param>
        private void MachSpProperty(IDbHelper dbhelper, System.Data.DataTable dtSysProperty, System.Data.DataTable dtSysPropertyValue, Dictionary<string, string> dicSysProKeyAndProValueName, Dictionary<string, List<AttrOption>> dicSysProKeysAndLstAttrOption, int parentProValueId, List<int> lstSellProId, ref List<Entity> lstEntSpProperty) {
            // Takes the properties hanging under the given value id, which is 0 for the first
            // call.
            System.Data.DataRow[] dataRowPropertyScreen = dtSysProperty.Select("parentProValueId=" + parentProValueId);
            System.Data.DataRow[] dataRowPropertyValueScreen = null;
            Entity entSpProperty = null;
            int propertyId = 0;
            int valueType = 0;
            string propertyKeys = string.Empty;
            string propertyValue = string.Empty;
            List<AttrOption> lstAttrOption = null;
            bool hasChildProperty = true;
            foreach(System.Data.DataRow dataRow in dataRowPropertyScreen) {
                valueType = DataConvert.ToInt(dataRow["valueType"]);
                propertyId = DataConvert.ToInt(dataRow["id"]);
                propertyKeys = dataRow["keys"].ToString();
                // Text-box properties take their text from the decoded custom attributes. The same
                // text is stored as both name and value.
                if(valueType == (int)ValueType.TextBox) {
                    if(dicSysProKeyAndProValueName.ContainsKey(propertyKeys)) {
                        ///文本框类型
                        propertyValue = dicSysProKeyAndProValueName[propertyKeys];
                        entSpProperty = new Entity("sp_property", dbhelper);
                        entSpProperty["propertyId"] = propertyId;
                        entSpProperty["name"] = propertyValue;
                        entSpProperty["value"] = propertyValue;
                        entSpProperty["isSellPro"] = lstSellProId.Contains(propertyId);
                        lstEntSpProperty.Add(entSpProperty);
                    }
                } else {
                    if(dicSysProKeysAndLstAttrOption.ContainsKey(propertyKeys)) {
                        ///单选框类型
                        if(IsRalsavelNewStock || !(dicSysProKeysAndLstAttrOption[propertyKeys].Count > 0 && dicSysProKeysAndLstAttrOption[propertyKeys][0].AttrOptionName.Equals("自定义1"))) {
                            lstAttrOption = dicSysProKeysAndLstAttrOption[propertyKeys];
                            foreach(AttrOption attrOption in lstAttrOption) {
                                // Each option must match a stored value of this property by option
                                // id. Unmatched options add nothing.
                                dataRowPropertyValueScreen = dtSysPropertyValue.Select("propertyId=" + propertyId + " and value='" + attrOption.AttrOptionId + "'");
                                if(dataRowPropertyValueScreen.Length > 0) {
                                    entSpProperty = new Entity("sp_property", dbhelper);
                                    entSpProperty["propertyId"] = propertyId;
                                    entSpProperty["name"] = attrOption.AttrOptionName;
                                    entSpProperty["value"] = attrOption.AttrOptionId;
                                    entSpProperty["isSellPro"] = lstSellProId.Contains(propertyId);
                                    lstEntSpProperty.Add(entSpProperty);
                                    // The matched value's id becomes the parent for the recursive
                                    // call, so properties that only exist under that value are
                                    // matched depth first. Their entities follow their parent's
                                    // entity in the list.
                                    parentProValueId = DataConvert.ToInt(dataRowPropertyValueScreen[0]["id"]);
                                    hasChildProperty = DataConvert.ToBoolean(dataRowPropertyValueScreen[0]["hasChildProperty"]);
                                    if(hasChildProperty) {
                                        MachSpProperty(dbhelper, dtSysProperty, dtSysPropertyValue, dicSysProKeyAndProValueName, dicSysProKeysAndLstAttrOption, parentProValueId, lstSellProId, ref lstEntSpProperty);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
