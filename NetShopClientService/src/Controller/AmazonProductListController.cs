/*
 * Drives the Amazon product list. Simple queries go straight to AmazonProductListService. Batch
 * work goes through the Exc dispatcher, which the base class calls with an operation code and an
 * object array. The delete, restore and paste branches count failures and advance CurProgress once
 * per item, and they return a one-element list holding the failure count. The ASIN and image
 * lookups download the shop's merchant listings report once per call through GetListingProducts.
 * They then match it against the requested codes or ASINs and return only the entries whose value
 * is not empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Amazon;
using NetShop.Amazon.Response;
using MarketplaceWebService.Model;
using NetShop.OperateUtil;
using NetShop.OperateUtil.CommonService;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 亚马逊商品列表Controller。ExcCode：GetPrdInfo（查询条件）→ [商品表]；DelItemInfo（商品Id列表, 删除方式, 节点商品状态）、RecItemList（商品Id列表）、PastProduct（复制信息, 店铺Id, 是否模板, 是否粘贴为模板）→ [失败数]；SaveAsProduct（商品Id列表, 店铺Id）→ [错误信息]；UpdateASIN（商品列表, 店铺Id）→ [商品编码→ASIN]；CheckPicOfAmazon（分页的ASIN列表, 店铺Id）→ [ASIN→主图地址]
    /// </summary>
    public class AmazonProductListController : BaseController
    {
        private AmazonProductListService service;

        public AmazonProductListController()
        {
            this.service = new AmazonProductListService();
        }

        public DataTable GetSelectSortColunms(string controlName, string fileName, ref int gridViewId)
        {
            return service.GetSelectSortColunms(controlName, fileName, ref gridViewId);
        }

        public IList<Entity> GetEntSpItemList(int shopId)
        {
            return service.GetEntSpItemList(shopId);
        }

        public void UpdataASIN(Dictionary<string, string> dicCodeAndASIN, int shopId)
        {
            service.UpdataASIN(dicCodeAndASIN, shopId);
        }

        public Dictionary<int, EntityCustom> GetSelectedPrdInfo(List<int> lstPrdIds, int sysId)
        {
            return service.GetSelectedPrdInfo(lstPrdIds, sysId);
        }

        public void SaveSpPic(int itemId, string url)
        {
            service.SaveSpPic(itemId, url);
        }
    

        public Entity GetEntById(int prdId, bool isTmp)
        {
            return service.GetPrdOrTmpInfo(isTmp, prdId);
        }

        public Entity GetEntBySKu(string sku)
        {
            return service.GetEntBySKU(sku);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            // Shared by the DelItemInfo, RecItemList and PastProduct branches, which fall through
            // to the final return.
            int failCount = 0;
            switch (excCode)
            {
                case "GetPrdInfo":
                    return new List<object> { service.GetPrdInfo((ProductListQuery)args[0]) };
                case "DelItemInfo":
                    {
                        string deleteType = DataConvert.ToString(args[1]);
                        // The SHOP_DEL node state selects permanent deletion; any other state uses
                        // the normal delete with the given deleteType.
                        bool forever = (NodeProductStateEnum)args[2] == NodeProductStateEnum.SHOP_DEL;
                        foreach (int prdId in (List<int>)args[0])
                        {
                            if (!(forever ? service.DeleteItemListOver(prdId) : service.DeleteItemList(prdId, deleteType)))
                            {
                                failCount++;
                            }
                            // Progress advances for failed items as well, so the progress bar
                            // always reaches the item count.
                            CurProgress++;
                        }
                    }
                    break;
                case "RecItemList":
                    foreach (int prdId in (List<int>)args[0])
                    {
                        if (!service.RecItemList(prdId))
                        {
                            failCount++;
                        }
                        CurProgress++;
                    }
                    break;
                case "SaveAsProduct":
                    {
                        // 另存为模板，结果为错误信息（成功为空）
                        int shopId = DataConvert.ToInt(args[1]);
                        // Failures do not stop the loop. Each exception message is appended with
                        // no separator, so two failures "A" and "B" give "AB". An empty string
                        // means every item succeeded.
                        string errMessage = string.Empty;
                        foreach (int prdId in (List<int>)args[0])
                        {
                            try
                            {
                                service.CopyProToTmp(prdId, shopId, false, true);
                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex, "另存为模板失败");
                                errMessage += ex.Message;
                            }
                        }
                        return new List<object> { errMessage };
                    }
                case "PastProduct":
                    // args[2] is not read here; each DTO carries its own isTmp, and args[3]
                    // decides whether the items are pasted as templates.
                    failCount = PastProducts((IList<ProductCopyInfoDTO>)args[0], DataConvert.ToInt(args[1]), DataConvert.ToBoolean(args[3]));
                    break;
                case "UpdateASIN":
                    {
                        // 从店铺的商品报告中取各商品编码（卖家SKU）对应的ASIN
                        Dictionary<string, string> dicSkuAndAsin = new Dictionary<string, string>();
                        Dictionary<string, string> dicReport = new Dictionary<string, string>();
                        foreach (AmazonProduct product in GetListingProducts(DataConvert.ToInt(args[1])))
                        {
                            // Keyed by SKU, so if the report has the same SKU twice the later row
                            // wins.
                            dicReport[product.SKU] = product.No;
                        }
                        foreach (Entity item in (IList<Entity>)args[0])
                        {
                            string code = item.GetString("code");
                            // Codes missing from the report or with an empty ASIN are left out of
                            // the result rather than mapped to empty.
                            if (dicReport.ContainsKey(code) && !string.IsNullOrEmpty(dicReport[code]))
                            {
                                dicSkuAndAsin[code] = dicReport[code];
                            }
                        }
                        return new List<object> { dicSkuAndAsin };
                    }
                case "CheckPicOfAmazon":
                    {
                        // 从店铺的商品报告中取各ASIN的主图地址
                        Dictionary<string, string> dicAsinAndUrl = new Dictionary<string, string>();
                        Dictionary<string, string> dicReport = new Dictionary<string, string>();
                        foreach (AmazonProduct product in GetListingProducts(DataConvert.ToInt(args[1])))
                        {
                            // Keyed by ASIN (product.No). A repeated ASIN keeps the last picture
                            // URL.
                            dicReport[product.No] = product.PictureURL;
                        }
                        foreach (List<string> page in (List<List<string>>)args[0])
                        {
                            foreach (string asin in page)
                            {
                                if (dicReport.ContainsKey(asin) && !string.IsNullOrEmpty(dicReport[asin]))
                                {
                                    dicAsinAndUrl[asin] = dicReport[asin];
                                }
                            }
                            // Progress advances once per page of ASINs, not once per ASIN.
                            CurProgress++;
                        }
                        return new List<object> { dicAsinAndUrl };
                    }
                default:
                    // Unknown codes go to the base dispatcher.
                    return base.Exc(excCode, args);
            }
            // Reached only by the counting branches. For example, deleting 5 items where 2 calls
            // return false gives [2].
            return new List<object> { failCount };
        }

        /// <summary>
        /// 店铺在亚马逊上的商品（商品报告）
        /// </summary>
        private List<AmazonProduct> GetListingProducts(int shopId)
        {
            // Builds the token from the shop record and config, requests the merchant listings
            // report, and then downloads it. It makes two remote calls for every ASIN or image
            // lookup.
            Entity shop = GetShopInfoByShopId(shopId);
            AmazonToken token = new AmazonToken();
            // Key and IV are set on the static RijndaelCrypt before any DecryptTo call; decrypting
            // before this assignment would use whatever values were set last.
            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
            // Empty stored values are skipped and leave the matching token property unset.
            if (!string.IsNullOrEmpty(shop.GetString("appSecret")))
            {
                token.SecretAccessKey = RijndaelCrypt.DecryptTo(shop.GetString("appSecret"));
            }
            if (!string.IsNullOrEmpty(shop.GetString("awsSecret")))
            {
                token.AccessKeyId = RijndaelCrypt.DecryptTo(shop.GetString("awsSecret"));
            }
            token.MarketplaceId = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "AmazonMarketplaceId");
            token.MerchantId = shop.GetString("appkey");

            AmazonProductClient client = new AmazonProductClient();
            RequestReportRequest request = new RequestReportRequest();
            request.Merchant = token.MerchantId;
            request.MarketplaceIdList = new IdList() { Id = new List<string>() { token.MarketplaceId } };
            request.ReportType = "_GET_MERCHANT_LISTINGS_DATA_";
            ReportRequestInfo reportRequest = client.RequestReport(request, token);
            // A null report request gives an empty list, so both lookup branches then return empty
            // dictionaries.
            return reportRequest == null ? new List<AmazonProduct>() : client.GetProductDownLoadReport(reportRequest, token);
        }

        /// <summary>
        /// 粘贴（复制）商品或模板到店铺，返回失败数
        /// </summary>
        private int PastProducts(IList<ProductCopyInfoDTO> lstCopyInfo, int toShopId, bool isPasttoTmp)
        {
            MoveProductService moveService = new MoveProductService();
            int failCount = 0;
            // Unlike the other batch branches, pasting resets progress and sets the maximum itself
            // from the item count.
            CurProgress = 0;
            MaxProgress = lstCopyInfo.Count;
            foreach (ProductCopyInfoDTO copyInfo in lstCopyInfo)
            {
                // One failed paste is counted and the loop moves on to the next item.
                if (!moveService.PastProduct(copyInfo.SpItemId, toShopId, copyInfo.isTmp, isPasttoTmp))
                {
                    failCount++;
                }
                CurProgress++;
            }
            return failCount;
        }
    }
}
