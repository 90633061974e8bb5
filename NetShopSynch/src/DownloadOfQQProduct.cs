/*
 * Builds the pending product-download detail rows for a QQ shop task: it reads the task's stored
 * filter conditions, pages through the shop's SKUs via the QQ API, filters each SKU and saves the
 * survivors with state WaitDownload. A ShopSortId of 0 walks every sub-account of the shop and
 * pages GetSKUListByTime; any other value pages GetSkuList for that one category. Both paths share
 * one detail list and one list of seen SKU ids, so a SKU met on several pages or sub-accounts is
 * recorded once. DownloadTask must be set before Begin, and API exceptions are rethrown wrapped in
 * a new exception with a message.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil.ObdeVio;
using NetShop.OperateUtil;
using SelneNo.Request;
using SelneNo.Response;
using SelneNo.Domain;
using SelneNo;

namespace NetShop.Synch
{
    /// <summary>
    /// QQ采集商品信息
    /// </summary>
    public class DownloadOfQQProduct : IQQDownload
    {
        /// <summary>
        /// 声明QQBuy解析器
        /// </summary>
        QQAPIService qqAPIService = new QQAPIService();

        #region IApiDownload 成员
        #region IDownloadTask 成员
        /// <summary>
        /// 下载商品资料任务
        /// </summary>
        public IDownloadTask DownloadTask
        {
            get;
            set;
        }
        #endregion

        #region ITask 成员
        /// <summary>
        /// QQAPI采集商品信息
        /// </summary>
        public void Begin()
        {
            // The returned DownloadProductDTO carries the filters applied later: ProductName,
            // SkuId, SpuId, ProductStatus and ShopSortId.
            DownloadTaskService service = new DownloadTaskService();
            DownloadTaskDTO dto = service.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.ProductData);
            DownloadProductDTO downloadProductDTO = dto.DownloadProductDTO;

            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = null;
            List<string> ItemCodeList = null;

            // ShopSortId picks the path: 0 means the whole shop, any other value is used as the
            // category id.
            if (DataConvert.ToInt(downloadProductDTO.ShopSortId) == 0)
            {
                //采集店铺宝贝
                GetCooperatorBaseInfoRequest gcbiRequest = new GetCooperatorBaseInfoRequest();

                // A null or error response ends Begin without saving anything; only a successful
                // base info yields the sub-account list.
                GetCooperatorBaseInfoResponse response = qqAPIService.GetCooperatorBaseInfo(gcbiRequest, DownloadTask.ShopId);
                if (null != response)
                {
                    if (!response.IsError)
                    {
                        SelneNo.Domain.BaseInfo baseInfos = response.baseInfo;
                        List<SubAccount> subAccount = baseInfos.SubAccountList;
                        // With no sub-accounts the detail list is never created and nothing is
                        // saved.
                        if (subAccount.Count > 0)
                        {
                            lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                            ItemCodeList = new List<string>();
                            foreach (SubAccount item in subAccount)
                            {
                                GetSKUListByTimeResponse resSKU = null;
                                // A fresh request per sub-account; the first call fetches page 1
                                // only to learn TotalNum, and the fixed start time lists every SKU
                                // changed since then.
                                GetSKUListByTimeRequest reqSKU = new GetSKUListByTimeRequest();
                                reqSKU.PageIndex = 1;
                                reqSKU.PageSize = 40;
                                reqSKU.SubAccountId = item.SubId;
                                reqSKU.StartTime = "2011-01-01 00:00:00";
                                try
                                {
                                    resSKU = qqAPIService.GetSKUListByTime(reqSKU, DownloadTask.ShopId);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("采集商品列表时API采集报错" + ex);
                                }
                                if (null == resSKU)
                                {
                                    ExceptionLog.WriteLog("getSKUListByTimeResponse请求失败");
                                    throw new Exception("请求失败");

                                }
                                if (!resSKU.IsError)
                                {
                                    // Page count is TotalNum divided by 40, rounded up: TotalNum
                                    // 85 gives 3 pages (1, 2, 3), TotalNum 0 gives none; page 1 is
                                    // fetched again inside the loop.
                                    long sumPage = DataConvert.ToLong(Math.Ceiling((decimal)DataConvert.ToLong(resSKU.TotalNum) / (decimal)reqSKU.PageSize.Value));
                                    for (int page = 1; page <= sumPage; page++)
                                    {
                                        reqSKU.PageIndex = page;
                                        try
                                        {
                                            resSKU = qqAPIService.GetSKUListByTime(reqSKU, DownloadTask.ShopId);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new Exception("采集商品列表时API采集报错" + ex);
                                        }

                                        // GetItemListData throws on a null page but skips an error
                                        // page without recording anything from it.
                                        GetItemListData(resSKU, downloadProductDTO, lstDownloadTaskDetailDTO, ItemCodeList);
                                    }
                                }
                            }
                            // Saved once, after every sub-account has been paged, so a failure
                            // partway leaves nothing saved.
                            if (lstDownloadTaskDetailDTO.Count > 0)
                            {
                                DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
                                downloadTaskDetailService.SaveDownloadTaskDetail(lstDownloadTaskDetailDTO, DownloadStateEnum.WaitDownload);
                            }
                        }
                    }
                }
            }
            else
            {
                // Category path: the lists are created up front, so the save check below always
                // has a list to test.
                lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                ItemCodeList = new List<string>();

                GetSkuListRequest getSkuListRequest = new GetSkuListRequest(); ;
                GetSkuListResponse getSkuListResponse = null;
                getSkuListRequest.CategoryId = DataConvert.ToLong(downloadProductDTO.ShopSortId);
                getSkuListRequest.PageIndex = 1;
                // Pages here hold 20, so TotalNum 45 gives ceiling(2.25) = 3 pages.
                getSkuListRequest.PageSize = 20;
                getSkuListRequest.StartTime = "2011-01-01 00:00:00";
                try
                {
                    getSkuListResponse = qqAPIService.GetSkuList(getSkuListRequest, DownloadTask.ShopId);
                }
                catch (Exception ex)
                {
                    throw new Exception("采集商品列表时API采集报错" + ex);
                }
                if (null == getSkuListResponse)
                {
                    ExceptionLog.WriteLog("getSKUListByTimeResponse请求失败");
                    throw new Exception("请求失败");

                }
                // An error on the first call skips paging, so nothing is saved for this task.
                if (!getSkuListResponse.IsError)
                {
                    long sumPage = DataConvert.ToLong(Math.Ceiling((decimal)DataConvert.ToLong(getSkuListResponse.TotalNum) / (decimal)getSkuListRequest.PageSize.Value));
                    for (int page = 1; page <= sumPage; page++)
                    {
                        getSkuListRequest.PageIndex = page;
                        try
                        {
                            getSkuListResponse = qqAPIService.GetSkuList(getSkuListRequest, DownloadTask.ShopId);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("采集商品列表时API采集报错" + ex);
                        }

                        // GetSkuListData throws on a null page and silently skips an error page.
                        GetSkuListData(getSkuListResponse, downloadProductDTO, lstDownloadTaskDetailDTO, ItemCodeList);
                    }
                }
                if (lstDownloadTaskDetailDTO.Count > 0)
                {
                    DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
                    downloadTaskDetailService.SaveDownloadTaskDetail(lstDownloadTaskDetailDTO, DownloadStateEnum.WaitDownload);
                }

            }
        }
        /// <summary>
        /// 记录商品类目商品
        /// </summary>
        /// <param name="getSkuListResponse"></param>
        /// <param name="downloadProductDTO"></param>
        /// <param name="lstDownloadTaskDetailDTO"></param>
        private void GetSkuListData(GetSkuListResponse getSkuListResponse, DownloadProductDTO downloadProductDTO, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, List<string> ItemCodeList)
        {
            // Appends one detail row per matching SKU on the page to lstDownloadTaskDetailDTO and
            // records its SkuId in ItemCodeList; it throws only for a null response.
            DownloadTaskDetailDTO DownloadTaskDetailDTO = null;
            if (null == getSkuListResponse)
            {
                ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                throw new Exception("请求失败");

            }
            if (!getSkuListResponse.IsError)
            {
                if (getSkuListResponse.SkuList != null && getSkuListResponse.SkuList.Count > 0)
                {
                    foreach (SkuList_Sku downloadData in getSkuListResponse.SkuList)
                    {
                        // SKU ids already recorded by an earlier page are skipped.
                        if (!ItemCodeList.Contains(downloadData.SkuId.ToString()))
                        {
                            // The name filter is a case-sensitive substring match. The filter text
                            // has ® replaced with the HTML entity &reg;, which is how the title is
                            // matched against it.
                            if (string.IsNullOrEmpty(downloadProductDTO.ProductName) || downloadData.Title.IndexOf(downloadProductDTO.ProductName.Replace("®", "&reg;")) >= 0)
                            {
                                // The SkuId, SpuId and ProductStatus filters are exact string
                                // matches; a mismatch skips the SKU without marking it seen.
                                if (!string.IsNullOrEmpty(downloadProductDTO.SkuId))
                                {
                                    if (downloadProductDTO.SkuId != downloadData.SkuId.ToString())
                                    {
                                        continue;
                                    }
                                }
                                if (!string.IsNullOrEmpty(downloadProductDTO.SpuId))
                                {
                                    if (downloadProductDTO.SpuId != downloadData.SpuId.ToString())
                                    {
                                        continue;
                                    }
                                }
                                if (!string.IsNullOrEmpty(downloadProductDTO.ProductStatus))
                                {
                                    // Here the status filter is compared with the raw state text
                                    // from the category listing.
                                    if (downloadProductDTO.ProductStatus != downloadData.state.ToString())
                                    {
                                        continue;
                                    }
                                }
                                // Deleted and force-deleted SKUs are never recorded, so a
                                // ProductStatus filter naming either of them records nothing.
                                if (downloadData.state != "删除" && downloadData.state != "强制删除")
                                {
                                    DownloadTaskDetailDTO = new DownloadTaskDetailDTO();
                                    DownloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                                    DownloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                                    DownloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                                    DownloadTaskDetailDTO.Priority = DownloadTask.Priority;
                                    DownloadTaskDetailDTO.DataName = downloadData.Title;
                                    // DetailUrl holds the SKU's state text rather than a URL, and
                                    // ApiKey holds the SKU id as a string.
                                    DownloadTaskDetailDTO.DetailUrl = downloadData.state.ToString();
                                    DownloadTaskDetailDTO.ApiKey = downloadData.SkuId.ToString();
                                    DownloadTaskDetailDTO.Remark = downloadData.SaleAttr;
                                    // A SKU is marked seen only when it is recorded, which keeps
                                    // the list of saved SKU ids and ItemCodeList in step.
                                    ItemCodeList.Add(downloadData.SkuId.ToString());
                                    lstDownloadTaskDetailDTO.Add(DownloadTaskDetailDTO);
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 记录商品在售商品
        /// </summary>
        /// <param name="getSKUListByTimeResponse"></param>
        /// <param name="downloadProductDTO"></param>
        /// <param name="lstDownloadTaskDetailDTO"></param>
        private void GetItemListData(GetSKUListByTimeResponse getSKUListByTimeResponse, DownloadProductDTO downloadProductDTO, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, List<string> itemCodeList)
        {
            // Same filtering and recording as GetSkuListData but for the by-time listing: the
            // status filter uses the label from GetProductState, and deleted SKUs are not
            // excluded.
            DownloadTaskDetailDTO DownloadTaskDetailDTO = null;
            if (null == getSKUListByTimeResponse)
            {
                ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                throw new Exception("请求失败");

            }
            if (!getSKUListByTimeResponse.IsError)
            {
                if (getSKUListByTimeResponse.SkuList != null && getSKUListByTimeResponse.SkuList.Count > 0)
                {
                    foreach (GetSkuListBytime_Sku downloadData in getSKUListByTimeResponse.SkuList)
                    {
                        if (!itemCodeList.Contains(downloadData.SkuId.ToString()))
                        {
                            if (string.IsNullOrEmpty(downloadProductDTO.ProductName) || downloadData.SkuTitle.IndexOf(downloadProductDTO.ProductName.Replace("®", "&reg;")) >= 0)
                            {
                                if (!string.IsNullOrEmpty(downloadProductDTO.SkuId))
                                {
                                    if (downloadProductDTO.SkuId != downloadData.SkuId.ToString())
                                    {
                                        continue;
                                    }
                                }
                                if (!string.IsNullOrEmpty(downloadProductDTO.SpuId))
                                {
                                    if (downloadProductDTO.SpuId != downloadData.SpuId.ToString())
                                    {
                                        continue;
                                    }
                                }
                                if (!string.IsNullOrEmpty(downloadProductDTO.ProductStatus))
                                {
                                    // A SKU with no stock entries or an unmapped code yields "",
                                    // which never equals a non-empty status filter, so such a SKU
                                    // is skipped.
                                    if (downloadProductDTO.ProductStatus != GetProductState(downloadData.StockList))
                                    {
                                        continue;
                                    }
                                }
                                DownloadTaskDetailDTO = new DownloadTaskDetailDTO();
                                DownloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                                DownloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                                DownloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                                DownloadTaskDetailDTO.Priority = DownloadTask.Priority;
                                DownloadTaskDetailDTO.DataName = downloadData.SkuTitle;
                                // DetailUrl stays null when the SKU has no stock entries;
                                // otherwise it gets the raw code of the first stock entry, such as
                                // "STOCK_STATE_SELLING", not the label used for filtering.
                                if (downloadData.StockList.Count > 0)
                                {
                                    DownloadTaskDetailDTO.DetailUrl = downloadData.StockList[0].StockSaleState;
                                }
                                DownloadTaskDetailDTO.ApiKey = downloadData.SkuId.ToString();
                                DownloadTaskDetailDTO.Remark = downloadData.SkuSaleAttr;
                                itemCodeList.Add(downloadData.SkuId.ToString());
                                lstDownloadTaskDetailDTO.Add(DownloadTaskDetailDTO);
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Maps the first stock entry's sale-state code to the label used by the status filter;
        /// later entries are ignored, and an empty list or unlisted code returns "".
        /// </summary>
        private string GetProductState(List<GetSkuListBytime_Stock> list)
        {
            if (list.Count > 0)
            {
                switch (list[0].StockSaleState)
                {
                    case "STOCK_STATE_SELLING":
                        return "在售";

                    case "STOCK_STATE_INSTOCK":
                        return "存货";

                    case "STOCK_STATE_SELLOUT":
                        return "售完";

                    case "STOCK_STATE_FORCESTOP":
                        return "强制停售";

                    case "STOCK_STATE_DELETE":
                        return "删除";
                }
            }
            return "";
        }
        #endregion
        #endregion
    }
}
