/*
 * Builds download-detail rows for a shop's products from the item-list API. Begin reads the task's
 * product filter and turns ProductStatus into one or two list types. For each type it makes one
 * call to read TotalResults, then fetches every page of 40 items. Each page goes to
 * GetItemListData, which drops items by title, shop category and status, and skips ids already
 * seen. The dictionary of seen ids is shared across all pages and types. The collected rows are
 * saved together, waiting for download, only at the end; any API error throws first and nothing is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShop.OperateUtil.Pinju;
using NetShopEngine;
using Renrafen.CommonUtil;
using Open.Pinju.Biz;
using Open.Pinju.Response;
using Open.Pinju.Request;

namespace NetShop.Synch
{
    public class PinjuApiDownloadOfProduct : IPinjuApiDownload
    {
        public IDownloadTask DownloadTask { get; set; }
        public void Begin()
        {
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            DownloadTaskDTO downloadTaskDTO = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Product);
            DownloadProductDTO downloadProductDTO = downloadTaskDTO.DownloadProductDTO;

            ItemsListGetRequest request = new ItemsListGetRequest();
            // Page size, also used as the divisor when computing the page count.
            request.ItemsPerPage = 40;// 商品集合的列表数量,为了兼容 API 商品列表采集速度问题

            List<int> listItemStatus = new List<int>();
            // An empty or null status queries types 0 and 2, "0" queries type 2 and "1" queries
            // type 0. Any other value queries nothing, so nothing is saved.
            switch (downloadProductDTO.ProductStatus)
            {
                case null:
                case "":
                    listItemStatus.Add(0);
                    listItemStatus.Add(2);
                    break;
                case "0":
                    listItemStatus.Add(2);
                    break;
                case "1":
                    listItemStatus.Add(0);
                    break;
            }

            IList<DownloadTaskDetailDTO> downloadTaskDetailDTOs = new List<DownloadTaskDetailDTO>();
            // Keys are item ids and the values are unused. The dictionary stops an item that
            // appears on two pages, or under both types, from being added twice.
            Dictionary<string, string> dicItemCode = new Dictionary<string, string>();
            foreach (int itemStatus in listItemStatus)
            {
                // The same request object is reused, and only Type and Page change between calls.
                request.Type = itemStatus;
                var pinjuClient = OperateUtil.Pinju.PinjuClientFactory.GetPinjuClient();
                ItemsListGetResponse rsp = null;
                try
                {
                    // This call is only used to read the total count; its items are fetched again
                    // by the page loop. The shop token comes from the shop's "username" column.
                    rsp = pinjuClient.Execute<ItemsListGetResponse>(request, PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username")));
                }
                catch (Exception ex)
                {
                    // The original exception's text is appended to the new message.
                    throw new Exception("采集商品列表时API采集报错" + ex);
                }

                if (rsp == null)
                {
                    ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                    throw new Exception("请求失败");
                }
                if (!rsp.IsError)
                {
                    //得到总页数
                    long totalPages = DataConvert.ToLong(System.Math.Ceiling((decimal)DataConvert.ToLong(rsp.TotalResults) / (decimal)request.ItemsPerPage.Value));
                    for (int page = 1; page <= totalPages; page++)
                    {
                        request.Page = page;
                        try
                        {
                            rsp = pinjuClient.Execute<ItemsListGetResponse>(request, PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username")));
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("采集商品列表时API采集报错" + ex);
                        }
                        GetItemListData(rsp, downloadProductDTO, downloadTaskDetailDTOs, dicItemCode);
                    }
                }
                else
                {
                    string errMsg = rsp.Message;
                    ExceptionLog.WriteLog(errMsg);
                    throw new Exception(errMsg);
                }
            }
            if (downloadTaskDetailDTOs.Count > 0)
            {
                DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
                // Rows are saved as waiting for download, so the item details are fetched in a
                // later step.
                downloadTaskDetailService.SaveDownloadTaskDetail(downloadTaskDetailDTOs, OperateUtil.DownloadStateEnum.WaitDownload);
            }

        }

        private void GetItemListData(ItemsListGetResponse response, DownloadProductDTO downloadProductDTO, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, string> dicItemCode)
        {
            DownloadTaskDetailDTO dTaskDetailDTO = null;
            // A null response, an error response or a null item list throws. An empty item list
            // adds nothing.
            if (response == null)
            {
                ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                throw new Exception("请求失败");
            }
            if (!response.IsError)
            {
                if (response.ItemList != null)
                {
                    if (response.ItemList.Count > 0)
                    {
                        foreach (ItemList item in response.ItemList)
                        {
                            if (dicItemCode.ContainsKey(item.Id.ToString()))
                                continue;
                            // When a product name is given, the title must match it exactly.
                            if (!string.IsNullOrEmpty(downloadProductDTO.ProductName) && downloadProductDTO.ProductName != item.Title)
                                continue;
                            // A shop category of "0" or an empty value disables the category
                            // filter.
                            if (!string.IsNullOrEmpty(downloadProductDTO.ShopCategory) && downloadProductDTO.ShopCategory != "0" && downloadProductDTO.ShopCategory != item.StoreCategories)
                            {
                                continue; ;
                            }
                            if (item.Status == 2)//下架商品不能采集
                                continue;
                            dTaskDetailDTO = new DownloadTaskDetailDTO();
                            dTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                            dTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                            dTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                            dTaskDetailDTO.Priority = this.DownloadTask.Priority;
                            dTaskDetailDTO.DataName = item.Title;
                            // The detail URL and ApiKey are both built from the item id.
                            dTaskDetailDTO.DetailUrl = "http://www.pinju.com/itemReleased/" + item.Id + ".htm";
                            dTaskDetailDTO.ApiKey = item.Id.ToString();
                            // An id is recorded only once the item has passed every filter.
                            dicItemCode.Add(item.Id.ToString(), string.Empty);
                            lstDownloadTaskDetailDTO.Add(dTaskDetailDTO);
                        }
                    }
                }
                else
                {
                    throw new Exception("API报错，采集到空数据");
                }
            }
            else
            {
                string errMsg = response.Message;
                ExceptionLog.WriteLog(errMsg);
                throw new Exception(errMsg);
            }
        }
    }
}
