/*
 * Pushes an item's stock to Taobao and records the upload. Begin loads the sp_item row named by
 * the upload task and builds an item update keyed by its online key. The update lists per-SKU
 * properties, prices, quantities and codes from sp_sellProperty or, when there are no SKUs, the
 * item's total count. GetPropertiesBySellProInfos turns each stored SKU property string into value
 * names looked up in sys_syspropertyvalue, using a lookup cache shared across all SKUs of one
 * call. The result is saved through ProductOperate only after the request succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using Top.Api.Response;
using Top.Api.Request;
using Top.Api.Domain;
using NetShop.OperateUtil.Top;
using NetShop.Synch;
using NetShopEngine;
using Top.Api;

namespace NetShop.Synch
{
    public class TaoBaoApiUploadOfStockProduct: ITaoBaoApiUpload
    {
        #region ITask Members

        public IUploadTask UploadTask
        {
            get;
            set;
        }

        public void Begin()
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(UploadTask.ShopId);
            // Without a client for the shop, the upload stops before any data is read.
            if (topClient == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            Entity entityItem=new Entity("sp_item").FindByKey(UploadTask.UploadEntityId);
            ProductOperate prrOperate = new ProductOperate();
            long cid = 0;
            try
            {
                // This check sits inside the try, so its exception also goes through the general
                // catch below and is logged a second time.
                if (entityItem == null)
                {
                    ExceptionLog.WriteLog("未找到该商品");
                    throw new Exception("未找到该商品");
                }
                cid = entityItem.GetLong("onlineKey");
                #region 向taobao请求数据
                ItemUpdateRequest request = new ItemUpdateRequest();
                request.NumIid = cid;
                List<Sku> skus = GetSellProInfo(topClient);
                if (skus.Count >0)
                {
                    // Each SKU appends one comma-led value to each of the four request fields in
                    // the same order, so the nth entry in every field describes the same SKU.
                    foreach (Sku skuInfo in skus)
                    {
                        request.SkuProperties += "," + skuInfo.Properties;
                        request.SkuPrices += "," + skuInfo.Price;
                        request.SkuQuantities += "," +skuInfo.Quantity.ToString();
                        request.SkuOuterIds += "," + skuInfo.OuterId;
                    }
                }
                else
                {
                    // Without SKUs, the whole item quantity comes from the item's nums column
                    // instead.
                    request.Num = entityItem.GetLong("nums");
                }    
                ItemUpdateResponse response = null;
                response = topClient.ExecuteWithRetry<ItemUpdateResponse>(request);
                if (response == null)
                {
                    ExceptionLog.WriteLog("ItemUpdateResponse请求失败");
                    throw new Exception("请求失败");
                }
                else
                {
                    if (response.IsError)
                    {
                        // SubErrMsg, when present, replaces ErrMsg as the message that is logged
                        // and thrown.
                        string errMsg = response.ErrMsg;
                        if (!string.IsNullOrEmpty(response.SubErrMsg))
                            errMsg = response.SubErrMsg;
                        ExceptionLog.WriteLog(errMsg);
                        throw new Exception(errMsg);


                    }
                }
                #endregion

            }
            catch (TopApiException topApiEx)
            {
                throw topApiEx;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                // Other failures are logged and rethrown as a plain exception; host-resolution
                // text for the Taobao gateway in the message is replaced by a network-disconnected
                // message.
                throw new Exception(ex.Message.Replace("无法解析此远程名称: 'gw.api.taobao.com'", "网络连接已断开，请检测网络"));
            }

            // Reached only when the update succeeded; the online key is saved as a string with the
            // result.
            prrOperate.SaveUploadRs(entityItem, UploadTask.OperateId, UploadTask.ShopId, UploadTask.ShopName, UploadTask.DataOpeType, null, cid.ToString());
        }

        private List<Sku> GetSellProInfo(DefaultTopClientExtend topClient)
        {
            List<Sku> skus=new List<Top.Api.Domain.Sku>();
            Entity entityInfo = new Entity("sp_sellProperty");
            // There is one sp_sellProperty row per SKU; when there are none, an empty list is
            // returned, which sends Begin down the whole-item count path.
            IList<Entity> entityInfoList = entityInfo.FindByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (entityInfoList == null || entityInfoList.Count <= 0) return skus;

            string properties = string.Empty;
            Sku skuInfo = null;
            // Created once here and passed to every property parse, so a value id seen on one SKU
            // is not queried again for the next.
            Dictionary<string, string> dicProValueIdAndValue = new Dictionary<string, string>();
            
            foreach (Entity entity in entityInfoList)
            {
                skuInfo = new Sku();
                string sellProInfos = entity.GetString("sellProInfos").Trim();
                skuInfo.Properties = GetPropertiesBySellProInfos(sellProInfos, ref dicProValueIdAndValue);
                skuInfo.Quantity = entity.GetLong("nums");
                skuInfo.Price = entity.GetString("price").Trim();
                skuInfo.OuterId = entity.GetString("code").Trim();
                skus.Add(skuInfo);
            }

            return skus;
        }

        private string GetPropertiesBySellProInfos(string sellProInfos,ref Dictionary<string, string> dicProValueIdAndValue)
        {
            string properties = string.Empty;
            if (string.IsNullOrEmpty(sellProInfos))
            {
                return properties;
            }
            List<string> listProperties = new List<string>();
            string tempValue = string.Empty;
            string proValueId = string.Empty;
            Entity entitySyspropertyvalue = null;
            // Each match is a pipe, a property id, a colon and a value id, and the value id is
            // captured. The text gets a leading pipe so that its first pair also matches; for
            // example, "1:20|3:40" becomes "|1:20|3:40" and yields value ids 20 and 40.
            string pattern = @"\|\d*:(?<proValueId>\d*)";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection mc = Regex.Matches("|" + sellProInfos, pattern, RegexOptions.IgnoreCase);
            foreach (Match m in mc)
            {
                if (m.Success)
                {
                    if (m.Groups["proValueId"].Success)
                    {
                        proValueId = m.Groups["proValueId"].Value;
                        if (dicProValueIdAndValue.ContainsKey(proValueId))
                        {
                            tempValue = dicProValueIdAndValue[proValueId];
                        }
                        else
                        {
                            // An id missing from the cache is read from sys_syspropertyvalue and
                            // then cached; a missing row stops the whole upload with an
                            // incomplete-category-data error.
                            entitySyspropertyvalue = new Entity("sys_syspropertyvalue").FindByKey(proValueId);
                            if (entitySyspropertyvalue != null)
                            {
                                tempValue = entitySyspropertyvalue.GetString("value");
                                dicProValueIdAndValue[proValueId] = tempValue;
                            }
                            else
                            {
                                ExceptionLog.WriteLog("该类目的基础数据不完整");
                                throw new Exception("该类目的基础数据不完整");
                            }
                        }
                        listProperties.Add(tempValue);
                    }
                }
            }
            // Value names are joined in match order, with ';' as the separator.
            return DbUtil.ConnectValuesWithChar(listProperties.ToArray(), ';', WrapCharType.None, true);
        }


        #endregion
    }
}
