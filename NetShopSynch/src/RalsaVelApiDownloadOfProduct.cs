/*
 * Collects the seller's products from the remote item search API and records each one as a new
 * download task detail. Begin reads the task's filter conditions and maps the requested product
 * status to one or more remote item states. For each state, the two SearchItemList overloads page
 * through the results, sharing one request DTO, one token, one result list and one de-duplication
 * dictionary. Items are filtered by state, recommendation flag and a last-to-store time window
 * before becoming details. The collected details are saved in one call with state New, and an
 * operation record is written.
 */
using System;
using System.Collections.Generic;
using NetShop.OperateUtil;
using DataUtil;
using Open.Ralsavel.Request;
using Open.Ralsavel.Business;
using Renrafen.CommonUtil;
using Open.Ralsavel.Response;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍商品下载
    /// </summary>
    public class RalsaVelApiDownloadOfProduct : IRalsaVelApiDownload
    {
        /// <summary>
        /// Must be set before Begin; it supplies the task id, shop, shop id, content type and
        /// priority used for every detail.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {

            DownloadTaskService dts = new DownloadTaskService();
            DownloadTaskDTO downloadTaskDTO = dts.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Product);

            DownloadProductDTO downloadProductDTO = downloadTaskDTO.DownloadProductDTO;
            // PageSize sets how many items each page request returns; paging stops at the first
            // empty page, not at a short one.
            SellerSearchItemListDTO sellerSearchItemListDTO = new SellerSearchItemListDTO();
            //Request设置分页
            sellerSearchItemListDTO.PageSize = 30;
            //Request设置卖家号
            sellerSearchItemListDTO.SellerUin = DownloadTask.Shop.GetLong("username");
            //Request设置商品状态
            List<int> lstItemState = new List<int>();
            // A null or empty status requests all four states. Any value not listed leaves the
            // list empty, so no API call is made and nothing is saved, though the operation record
            // is still written.
            switch (downloadProductDTO.ProductStatus)
            {
                case null:
                case "":
                    lstItemState.Add(1);//出售中
                    lstItemState.Add(2);//库内商品
                    lstItemState.Add(8);//仓库中
                    lstItemState.Add(9);//橱窗下架
                    break;
                case "0":
                    lstItemState.Add(2);//库内商品
                    lstItemState.Add(8);//仓库中
                    break;
                case "1":
                    lstItemState.Add(1);//出售中
                    break;
                case "-1":
                    lstItemState.Add(9);//橱窗下架
                    break;
            }

            // The category and name filters are sent to the API only when they are set.
            if (!string.IsNullOrEmpty(downloadProductDTO.ShopCategory))
            {
                sellerSearchItemListDTO.CategoryId = downloadProductDTO.ShopCategory;
            }

            if (!string.IsNullOrEmpty(downloadProductDTO.ProductName))
            {
                sellerSearchItemListDTO.ItemName = downloadProductDTO.ProductName;
            }


            //初始化需要变量
            RalsaVelToken ralsaVelToken = RalsaVelTokenFactory.GetRalsaVelToken(DownloadTask.Shop);
            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            // Shared across all states, so an item returned under more than one state is recorded
            // once; only the keys are used.
            Dictionary<string, string> dicItemCode = new Dictionary<string, string>();
            //请求API
            foreach (int itemState in lstItemState)
            {
                // The same DTO is reused for each state; SearchItemList resets PageIndex to 1
                // before paging.
                sellerSearchItemListDTO.ItemState = itemState;
                SearchItemList(sellerSearchItemListDTO, downloadProductDTO, ralsaVelToken, lstDownloadTaskDetailDTO, dicItemCode);
            }

            //保存数据
            if (lstDownloadTaskDetailDTO.Count > 0)
            {
                // Details are saved only when something was collected; the operation record below
                // is written either way.
                DownloadTaskDetailService dtds = new DownloadTaskDetailService();
                dtds.SaveDownloadTaskDetail(lstDownloadTaskDetailDTO, DownloadStateEnum.New);
            }

            NetShop.Common.OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, NetShop.Common.OperateRecordOpt.UserOperateEnum.下载, (new Open.Ralsavel.Business.Item()).GetUrl("item.getItem"));

        }

        /// <summary>
        /// 分页获取ItemCode
        /// </summary>
        /// <param name="sellerSearchItemListDTO">参数实体</param>
        /// <param name="downloadProductDTO">抓取参数实体</param>
        /// <param name="token">分拍拍账号信息实体</param>
        /// <param name="lstDownloadTaskDetailDTO">存放抓取数据</param>
        /// <param name="dicItemCode">用于去重</param>
        private void SearchItemList(SellerSearchItemListDTO sellerSearchItemListDTO, DownloadProductDTO downloadProductDTO, RalsaVelToken token, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, string> dicItemCode)
        {
            // Advances one page at a time until a page comes back empty. An exception from any
            // page leaves Begin before the save step, so no details from earlier pages or states
            // are stored.
            sellerSearchItemListDTO.PageIndex = 1;
            Open.Ralsavel.Business.Item businessItem = new Open.Ralsavel.Business.Item();
            while (true)
            {
                bool isEnd = SearchItemList(sellerSearchItemListDTO, downloadProductDTO, businessItem, token, lstDownloadTaskDetailDTO, dicItemCode);
                if (isEnd)
                {
                    return;
                }
                sellerSearchItemListDTO.PageIndex = sellerSearchItemListDTO.PageIndex + 1;
            }
        }

        /// <summary>
        /// 获取单页ItemCode
        /// </summary>
        /// <param name="sellerSearchItemListDTO">参数实体</param>
        /// <param name="downloadProductDTO">抓取参数实体</param>
        /// <param name="businessItem">API业务类</param>
        /// <param name="token">分拍拍账号信息实体</param>
        /// <param name="lstDownloadTaskDetailDTO">存放抓取数据</param>
        /// <param name="dicItemCode">用于去重</param>
        /// <returns>true:已达到最后一页，不再需要加载，false反之</returns>
        private bool SearchItemList(SellerSearchItemListDTO sellerSearchItemListDTO, DownloadProductDTO downloadProductDTO, Open.Ralsavel.Business.Item businessItem, RalsaVelToken token, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, string> dicItemCode)
        {
            DownloadTaskDetailDTO downloadTaskDetailDTO = null;
            //设置SellerSearchItemListRequest
            SellerSearchItemListRequest sellerSearchItemListRequest = new SellerSearchItemListRequest(sellerSearchItemListDTO);

            //请求SearchItemList
            SellerSearchItemListResponse sellerSearchItemListResponse = businessItem.GetSellerSearchItemList(sellerSearchItemListRequest, token);
            // A null response or an error response throws, and the error case logs the page number
            // first. A null ItemList also throws, while an empty list signals the end of paging.
            if (sellerSearchItemListResponse == null)
            {
                ExceptionLog.WriteLog("SellerSearchItemListResponse请求失败");
                throw new Exception("请求失败");
            }
            if (sellerSearchItemListResponse.IsError)
            {
                Renrafen.CommonUtil.Log.WriteLog("出错页码：" + sellerSearchItemListDTO.PageIndex + "，出错信息：" + sellerSearchItemListResponse.ErrMsg);
                throw new Exception(sellerSearchItemListResponse.ErrMsg);
            }
            if (sellerSearchItemListResponse.ItemList == null)
            {
                throw new Exception("API报错，采集到空数据");
            }
            if (sellerSearchItemListResponse.ItemList.Count == 0)
            {
                return true;
            }

            //处理数据
            foreach (Open.Ralsavel.Response.Item item in sellerSearchItemListResponse.ItemList)
            {
                //dicItemCode去重：为ItemCode的Key赋值。
                if (dicItemCode.ContainsKey(item.ItemCode))
                {
                    continue;
                }
                //读取过滤商品状态为删除
                if (item.ItemState == "IS_PRE_DELETE")
                {
                    continue;
                }
                //执行只推荐或只不推荐商品
                if (downloadProductDTO.IsRecommend == "1" && item.WindowItem == 0)
                {
                    // With IsRecommend "1", items whose WindowItem is 0 are skipped; with "2",
                    // those whose WindowItem is 1 are skipped; any other setting keeps both.
                    continue;
                }
                if (downloadProductDTO.IsRecommend == "2" && item.WindowItem == 1)
                {
                    continue;
                }
                // Both time bounds are inclusive because items are skipped only when Compare is
                // greater than zero; e.g. with StartTime 10:00, an item stored at exactly 10:00 is
                // kept.
                DateTime lastToStoreTime = DataConvert.ToDateTime(item.LastToStoreTime);

                ////prod_list_modify_time_start
                if (!string.IsNullOrEmpty(downloadProductDTO.StartTime))
                {
                    DateTime modifyTimeStart = DataConvert.ToDateTime(downloadProductDTO.StartTime);
                    if (DateTime.Compare(modifyTimeStart, lastToStoreTime) > 0)
                    {
                        continue;
                    }
                }
                ////prod_list_modify_time_end
                if (!string.IsNullOrEmpty(downloadProductDTO.EndTime))
                {
                    DateTime modifyTimeEnd = DataConvert.ToDateTime(downloadProductDTO.EndTime);
                    if (DateTime.Compare(lastToStoreTime, modifyTimeEnd) > 0)
                    {
                        continue;
                    }
                }

                // ApiKey carries the item code for the later per-item download, and DetailUrl is
                // built from the same code.
                downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                downloadTaskDetailDTO.ShopId = DownloadTask.ShopId;
                downloadTaskDetailDTO.ContentType = DownloadTask.ContentType;
                downloadTaskDetailDTO.TaskId = DownloadTask.TaskId;
                downloadTaskDetailDTO.Priority = DownloadTask.Priority;
                downloadTaskDetailDTO.DataName = item.ItemName;
                downloadTaskDetailDTO.DetailUrl = "http://auction1.ralsavel.com/" + item.ItemCode;
                downloadTaskDetailDTO.ApiKey = item.ItemCode;
                //保存去重信息
                dicItemCode.Add(item.ItemCode, string.Empty);
                //保存抓取信息
                lstDownloadTaskDetailDTO.Add(downloadTaskDetailDTO);
            }

            // Returns false even when every item on the page was filtered out, so the caller still
            // requests the next page.
            return false;
        }
    }
}
