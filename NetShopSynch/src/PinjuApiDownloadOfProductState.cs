/*
 * Refreshes the sale state of local products for a Pinju shop. It lists the shop's items through
 * the Pinju API, first type 0 and then type 2, looks each item up in sp_item by onlineKey and
 * shopId, and sets state and onSell from the API status. Matched rows go into a dictionary keyed
 * by item id, so an item seen in both listings or on several pages is mapped once, by its first
 * sighting. After both listings are fully paged, each matched row is written back marked as
 * synced. Any API failure or error response throws and stops the run before any row is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
 
using NetShop.OperateUtil.Pinju;
using Open.Pinju.Request;
using Open.Pinju.Biz;
using Open.Pinju.Response;
using Open.Pinju;

namespace NetShop.Synch
{
    /// <summary>
    /// 通过拍聚API采集商品信息
    /// </summary>
    public class PinjuApiDownloadOfProductState : IPinjuApiDownload
    {
        #region IApiDownload 成员
        #region IDownloadTask 成员
        /// <summary>
        /// 下载商品资料任务
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        #endregion

        #region ITask 成员

        /// <summary>
        /// 拍聚API采集商品信息
        /// </summary>

        public void Begin()
        {
            DownloadTaskService service = new DownloadTaskService();
            DownloadTaskDTO dto = service.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.ProductData);
            DownloadProductDTO downloadProductDTO = dto.DownloadProductDTO;
            //拍聚API采集商品信息
            ItemsListGetRequest request = new ItemsListGetRequest() { ItemsPerPage = 40 };
            List<int> TypeIdList = new List<int>();
            TypeIdList.Add(0);//所有在售宝贝
            TypeIdList.Add(2);//下架
            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            Dictionary<string, Entity> dicItemCode = new Dictionary<string, Entity>();
            foreach (int num in TypeIdList)
            {
                // One request object serves both listings; only Type and Page are changed on it.
                PinjuClient client = PinjuClientFactory.GetPinjuClient();

                request.Type = num;
                ItemsListGetResponse response = null;
                try
                {
                    // The shop token is looked up from the task shop's "username" column.
                    response = client.Execute(request, PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username")));
                }
                catch (Exception ex)
                {
                    throw new Exception("采集商品列表时API采集报错" + ex);
                }
                if (null == response)
                {
                    ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                    throw new Exception("请求失败");

                }
                if (!response.IsError)
                {
                    // Page count is TotalResults divided by 40, rounded up: 100 results give 3
                    // pages. The first call only supplies this total, and page 1 is fetched again
                    // in the loop.
                    long sumPage = DataConvert.ToLong(Math.Ceiling((decimal)DataConvert.ToLong(response.TotalResults) / (decimal)request.ItemsPerPage.Value));
                    for (int page = 1; page <= sumPage; page++)
                    {
                        request.Page = page;
                        try
                        {
                            response = client.Execute(request, PinjuClientFactory.GetShopToken(DownloadTask.Shop.GetString("username")));
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("采集商品列表时API采集报错" + ex);
                        }

                        GetItemListData(response, downloadProductDTO, lstDownloadTaskDetailDTO, dicItemCode);
                    }
                }
                else
                {
                    string errorMsg = response.Message;
                    ExceptionLog.WriteLog(errorMsg);
                    throw new Exception(errorMsg);
                }
            }

            // Rows are written only after every page of both listings has been read, so an
            // exception earlier leaves all of them unchanged.
            if (dicItemCode.Count > 0)
            {
                Entity data = null;
                foreach (KeyValuePair<string, Entity> dic in dicItemCode)
                {
                    data = dic.Value;
                    if (data != null)
                    {
                        data["synchState"] = 1;//商品同步状态0-待重新同步；1-同步成功；2-有更新，待同步；3-删除的商品，同步成功
                        data["synchDetail"] = 1;
                        data["modifyDate"] = DateTime.Now;
                        // Each row is updated on its own by key; no batching happens here.
                        data.UpdateByKey();
                    }
                }
            }
        }

        /// <summary>
        /// 记录商品数据
        /// </summary>
        /// <param name="response"></param>
        /// <param name="downloadProductDTO"></param>
        /// <param name="lstDownloadTaskDetailDTO"></param>
        private void GetItemListData(ItemsListGetResponse response, DownloadProductDTO downloadProductDTO, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, Entity> dicItemCode)
        {
            if (null == response)
            {
                ExceptionLog.WriteLog("ItemsListGetResponse请求失败");
                throw new Exception("请求失败");

            }
            if (!response.IsError)
            {
                if (null != response.ItemList)
                {
                    if (response.ItemList.Count > 0)
                    {
                        foreach (Open.Pinju.Biz.ItemList downloadData in response.ItemList)
                        {
                            // The first sighting of an item id wins; later ones are skipped.
                            if (!dicItemCode.ContainsKey(downloadData.Id.ToString()))
                            {
                                //这一步用onlinekey作为外部关联，需注意。
                                Entity data = new Entity("sp_item").GetFirstByWhere("onlineKey={0} and shopId={1}", downloadData.Id,DownloadTask.ShopId);

                                // Items with no local sp_item row are not put in the dictionary,
                                // so each later sighting queries the table again.
                                if (data != null)
                                {
                                    // Status 0 or 1 gives state 1 and onSell 1; status -3 or -1
                                    // gives state 0 and onSell 3; status -6 gives state 9 and
                                    // onSell 3; any other status gives state 0 and onSell 3.
                                    switch (downloadData.Status)
                                    {
                                        case 0:
                                        case 1:
                                            data["state"] = 1;
                                            data["onSell"] = 1;
                                            break;
                                        case -3:
                                        case -1:
                                            data["state"] = 0;
                                            data["onSell"] = 3;
                                            break;
                                        case -6:
                                            data["state"] = 9;
                                            data["onSell"] = 3;
                                            break;
                                        default:
                                            data["state"] = 0;//待编
                                            data["onSell"] = 3;//下架
                                            break;
                                    }
                                        dicItemCode[downloadData.Id.ToString()] = data;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // A null item list aborts the whole run, while an empty list is simply
                    // skipped.
                    throw new Exception("API报错，采集到空数据");
                }
            }
            else
            {
                string errorMsg = response.Message;
                ExceptionLog.WriteLog(errorMsg);
                throw new Exception(errorMsg);
            }
        }

        #endregion

        #endregion
    }
}
