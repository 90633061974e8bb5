/*
 * Copies shop data from two online shop APIs into local tables and records a download-task detail
 * for each fetched record. One class mirrors the shop's shipping templates into sys_shopShip and
 * deletes stored templates that the API no longer returns. A second pages through item lists for
 * each requested item state and queues one not-yet-downloaded detail per distinct item id. A third
 * loads shop categories from the Open.Ralsavel API, matches them to sys_shopSort rows, writes
 * them, relinks children to their parents and removes leftovers. Each class reads shop and task
 * data from its DownloadTask property, which must be set before Begin is called.
 */
namespace NetShop.Synch
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using NetShop.OperateUtil;
    using NetShop.OperateUtil.Top;
    using NetShopEngine;
    using Open.Ralsavel.Business;
    using Open.Ralsavel.Request;
    using Top.Api.Domain;
    using Top.Api.Request;
    using Top.Api.Response;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Mirrors the shop's shipping templates into sys_shopShip, keyed by shop id plus the template
    /// id stored as text in the keys column.
    /// </summary>
    public class TaobaoApiDownloadOfShipTemplate : ITaoBaoApiDownload, IApiDownload, ITask
    {
        /// <summary>
        /// Runs in four steps: fetch the templates, read the keys already stored for the shop,
        /// upsert one row per template while crossing matched keys off, and delete the rows whose
        /// keys were never matched. A null response and an error response are both logged and
        /// thrown, so no rows change on those paths.
        /// </summary>
        public void Begin()
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO dataTaskDetailDTO = null;
            DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
            NetShop.OperateUtil.Top.TaobaoDownLoadShipTemplate template = new NetShop.OperateUtil.Top.TaobaoDownLoadShipTemplate();
            // The request is made for the task's shop only.
            Top.Api.Response.DeliveryTemplatesGetResponse response = template.DownLoadShipTemplate(this.DownloadTask.ShopId);
            if (response != null)
            {
                if (!response.IsError)
                {
                    IList<Entity> lstAddEntity = new List<Entity>();
                    IList<Entity> lstUpEntity = new List<Entity>();
                    if (response.DeliveryTemplates == null)
                    {
                        // A null template list ends the run with nothing written or deleted, and
                        // no detail records saved.
                        return;
                    }
                    // nowKeys starts as every stored key for the shop, and each key that a
                    // returned template matches is crossed off. Whatever is left afterwards exists
                    // only locally. Example: stored keys "11", "12" and "13" with templates 11 and
                    // 13 returned leave only "12", which the delete below removes.
                    DataTable sourceTable = (new Entity("sys_shopShip", dbHelper)).FindDtByWhere(" shopId=" + this.DownloadTask.ShopId);
                    IList<string> nowKeys = new List<string>();
                    if ((sourceTable != null) && (sourceTable.Rows.Count > 0))
                    {
                        foreach (DataRow dr in sourceTable.Rows)
                        {
                            nowKeys.Add(DataConvert.ToString(dr["keys"]));
                        }
                    }
                    foreach (DeliveryTemplate shipTem in response.DeliveryTemplates)
                    {
                        if (nowKeys.Contains(shipTem.TemplateId.ToString()))
                        {
                            nowKeys.Remove(shipTem.TemplateId.ToString());
                        }
                        // Looks up the stored row for this template so that it is overwritten in
                        // place. Without a match, a fresh entity is made, whose id reads as zero.
                        Entity entityShipTem = new Entity("sys_shopShip", dbHelper).GetFirstByWhere("shopId={0} and keys={1}", new object[] { this.DownloadTask.ShopId, shipTem.TemplateId.ToString() });
                        if (entityShipTem == null)
                        {
                            entityShipTem = new Entity("sys_shopShip", dbHelper);
                        }
                        entityShipTem["name"] = shipTem.Name;
                        entityShipTem["valuation"] = shipTem.Valuation;
                        entityShipTem["shopId"] = this.DownloadTask.ShopId;
                        entityShipTem["keys"] = shipTem.TemplateId.ToString();
                        entityShipTem["synchState"] = 1;
                        // An id of zero marks a row that is not yet stored, and only such rows get
                        // a creation date.
                        if (entityShipTem.GetInt("id") == 0)
                        {
                            entityShipTem["crtDate"] = DateTime.Now;
                            lstAddEntity.Add(entityShipTem);
                        }
                        else
                        {
                            lstUpEntity.Add(entityShipTem);
                        }

                        // One detail record per returned template, carrying the task's shop,
                        // content type, task id and priority, the template name and a fixed detail
                        // page.
                        dataTaskDetailDTO = new DownloadTaskDetailDTO();
                        dataTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                        dataTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                        dataTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                        dataTaskDetailDTO.Priority = this.DownloadTask.Priority;
                        dataTaskDetailDTO.DataName = shipTem.Name;
                        dataTaskDetailDTO.DetailUrl = "http://sell.taobao.com/mytaobao/postage/list_postages.htm?thenowtime=20110707102522015";

                        lstDownloadTaskDetailDTO.Add(dataTaskDetailDTO);
                    }
                    // Builds a quoted, comma-separated list for the SQL IN clause. Single quotes
                    // inside a key are doubled so that the key stays within its literal. Example:
                    // keys 12 and 15 give '12','15,' and TrimEnd then drops the final comma.
                    if ((nowKeys != null) && (nowKeys.Count > 0))
                    {
                        string keyStr = string.Empty;
                        foreach (string key in nowKeys)
                        {
                            keyStr = (keyStr + "'" + (key ?? string.Empty).Replace("'", "''") + "'" + ",");
                        }
                        keyStr = keyStr.TrimEnd(new char[] { ',' });
                        // The delete is limited to this shop's rows, so templates of other shops
                        // sharing the table are kept.
                        string sql = string.Format("delete from sys_shopShip where shopId=" + this.DownloadTask.ShopId + " and keys in(" + keyStr + ")", new object[0]);
                        dbHelper.ExecuteNonQuery(sql);
                    }
                    // Every template seen is recorded as already downloaded, using the same
                    // database helper as the writes above.
                    downloadTaskDetailService.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, NetShop.OperateUtil.DownloadStateEnum.Success);
                }
                else
                {
                    // SubErrMsg replaces ErrMsg when present, because it carries the more specific
                    // reason.
                    string errStr = response.ErrMsg;
                    if (!string.IsNullOrEmpty(response.SubErrMsg))
                    {
                        errStr = response.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(errStr);
                    throw new Exception(errStr);
                }
            }
            else
            {
                ExceptionLog.WriteLog("获取卖家的运费模板请求失败");
                throw new Exception("请求失败");
            }
        }

        public IDownloadTask DownloadTask { get; set; }
    }

    /// <summary>
    /// Collects the shop's items for the states chosen in the task conditions and queues one
    /// download detail per distinct item.
    /// </summary>
    public class TaoBaoApiDownloadOfProduct : ITaoBaoApiDownload, IApiDownload, ITask
    {
        /// <summary>
        /// Reads the task's conditions, turns them into a status list and filter values on one
        /// shared request DTO, then pages through every status in turn. ProductStatus null or empty
        /// gives states 1 to 4, "0" gives 2 and 3, "1" gives 1, and "-1" gives 4. Any other value
        /// leaves the list empty, so no API call is made and nothing is saved, though the operate
        /// record is still added.
        /// </summary>
        public void Begin()
        {
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            DownloadTaskDTO downloadTaskDTO = downloadTaskService.GetConditionByTaskId(this.DownloadTask.TaskId, ContentTypeEnum.Download_Product);
            DownloadProductDTO downloadProductDTO = downloadTaskDTO.DownloadProductDTO;
            TaoBaoItemListDTO taoBaoItemListDTO = new TaoBaoItemListDTO();
            // Each page requests up to 200 items.
            taoBaoItemListDTO.PageSize = 200;
            List<int> lstProductStatus = new List<int>();
            switch (downloadProductDTO.ProductStatus)
            {
                case null:
                case "":
                    lstProductStatus.Add(1);
                    lstProductStatus.Add(2);
                    lstProductStatus.Add(3);
                    lstProductStatus.Add(4);
                    break;

                case "0":
                    lstProductStatus.Add(2);
                    lstProductStatus.Add(3);
                    break;

                case "1":
                    lstProductStatus.Add(1);
                    break;

                case "-1":
                    lstProductStatus.Add(4);
                    break;
            }
            if (!string.IsNullOrEmpty(downloadProductDTO.ShopCategory))
            {
                // A shop category of "0" is sent as category "-1". Any other non-empty value is
                // passed through as the seller category filter.
                if (downloadProductDTO.ShopCategory.Equals("0"))
                {
                    taoBaoItemListDTO.CategoryId = "-1";
                }
                else
                {
                    taoBaoItemListDTO.CategoryId = downloadProductDTO.ShopCategory;
                }
            }
            if (!string.IsNullOrEmpty(downloadProductDTO.ProductName))
            {
                taoBaoItemListDTO.ItemName = downloadProductDTO.ProductName;
            }
            // "1" asks for showcase items only, and "2" for items without showcase. Any other
            // non-empty value sets null, which means no showcase filter. An empty value leaves
            // IsRmd as the new DTO holds it.
            if (!string.IsNullOrEmpty(downloadProductDTO.IsRecommend))
            {
                if (downloadProductDTO.IsRecommend.Trim() == "1")
                {
                    taoBaoItemListDTO.IsRmd = true;
                }
                else if (downloadProductDTO.IsRecommend.Trim() == "2")
                {
                    taoBaoItemListDTO.IsRmd = false;
                }
                else
                {
                    taoBaoItemListDTO.IsRmd = null;
                }
            }
            IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
            // Used as a set of item ids shared by all state passes, so an item returned under more
            // than one state is queued only once. The values are not read.
            Dictionary<string, string> dicItemCode = new Dictionary<string, string>();
            foreach (int prostatus in lstProductStatus)
            {
                // The same DTO is reused for every state: ItemState is overwritten here and
                // PageIndex is reset to 1 by the paging method.
                taoBaoItemListDTO.ItemState = prostatus;
                this.SearchItemList(taoBaoItemListDTO, downloadProductDTO, lstDownloadTaskDetailDTO, dicItemCode);
            }
            // Details are saved as not yet downloaded, and only when at least one item passed the
            // filters.
            if (lstDownloadTaskDetailDTO.Count > 0)
            {
                DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
                downloadTaskDetailService.SaveDownloadTaskDetail(lstDownloadTaskDetailDTO, DownloadStateEnum.NotDowned);
            }
            NetShop.Common.OperateRecordOpt.AddOperateRecord(this.DownloadTask.ShopId, NetShop.Common.OperateRecordOpt.UserOperateEnum.获取发布商品, new ItemsInventoryGetRequest().GetApiName());
        }

        /// <summary>
        /// Calls the page method with PageIndex 1, 2, 3 and so on until it returns true, which
        /// happens only on an empty page. Example: 450 matching items at 200 per page fill pages 1
        /// to 3, and page 4 comes back empty, so four requests are made. Any exception stops the
        /// paging and the whole run.
        /// </summary>
        private void SearchItemList(TaoBaoItemListDTO taoBaoItemListDTO, DownloadProductDTO downloadProductDTO, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, string> dicItemCode)
        {
            taoBaoItemListDTO.PageIndex = 1;
            Open.Ralsavel.Business.Item item = new Open.Ralsavel.Business.Item();
            while (!this.SearchItemList(taoBaoItemListDTO, downloadProductDTO, item, lstDownloadTaskDetailDTO, dicItemCode))
            {
                taoBaoItemListDTO.PageIndex = taoBaoItemListDTO.PageIndex + 1;
            }
        }

        /// <summary>
        /// Fetches and filters one page for the current ItemState. It returns true when the page is
        /// empty, which ends the paging, and false when the caller should try the next page. States
        /// 2 to 4 use the inventory list and state 1 uses the on-sale list.
        /// </summary>
        private bool SearchItemList(TaoBaoItemListDTO taoBaoItemListDTO, DownloadProductDTO downloadProductDTO, Open.Ralsavel.Business.Item businessItem, IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO, Dictionary<string, string> dicItemCode)
        {
            DownloadTaskDetailDTO downloadTaskDetailDTO = null;
            ItemsInventoryGetResponse inventoryResponse;
            ItemsOnsaleGetResponse onsaleResponse;
            DefaultTopClientExtend topClientExtend;
            ItemsOnsaleGetRequest request;
            if ((taoBaoItemListDTO.ItemState == 2) || (taoBaoItemListDTO.ItemState == 3) || (taoBaoItemListDTO.ItemState == 4))
            {
                ItemsInventoryGetRequest inventoryRequest = new ItemsInventoryGetRequest();
                // has_showcase is requested because the showcase choice is applied per item
                // further down.
                inventoryRequest.Fields = "num_iid,title,delist_time,list_time,has_showcase";
                inventoryRequest.PageNo = taoBaoItemListDTO.PageIndex;
                inventoryRequest.PageSize = taoBaoItemListDTO.PageSize;
                if (!string.IsNullOrEmpty(taoBaoItemListDTO.CategoryId))
                {
                    inventoryRequest.SellerCids = taoBaoItemListDTO.CategoryId;
                }
                if (!string.IsNullOrEmpty(taoBaoItemListDTO.ItemName))
                {
                    inventoryRequest.Q = taoBaoItemListDTO.ItemName;
                }
                // State 2 uses the for_shelved banner when no time bound is set and off_shelf when
                // one is, state 3 uses sold_out and state 4 uses violation_off_shelf.
                switch (taoBaoItemListDTO.ItemState.GetValueOrDefault())
                {
                    case 2:
                        if (string.IsNullOrEmpty(downloadProductDTO.StartTime) && string.IsNullOrEmpty(downloadProductDTO.EndTime))
                        {
                            inventoryRequest.Banner = "for_shelved";
                        }
                        else
                        {
                            inventoryRequest.Banner = "off_shelf";
                        }
                        break;

                    case 3:
                        inventoryRequest.Banner = "sold_out";
                        break;

                    case 4:
                        inventoryRequest.Banner = "violation_off_shelf";
                        break;
                }
                // The client is resolved per shop. A null client means no API access is
                // configured, and this is logged and thrown.
                topClientExtend = NetShop.OperateUtil.Top.DefaultTopClientExtendFactory.GetTopClient(this.DownloadTask.ShopId);
                if (topClientExtend == null)
                {
                    ExceptionLog.WriteLog("无法获取API信息");
                    throw new Exception("无法获取API信息");
                }
                inventoryResponse = null;
                try
                {
                    // Any exception from the retrying call is rethrown with the original
                    // exception's text appended to the message.
                    inventoryResponse = topClientExtend.ExecuteWithRetry<ItemsInventoryGetResponse>(inventoryRequest);
                }
                catch (Exception ex)
                {
                    throw new Exception("采集库存商品列表时API采集报错" + ex);
                }
                // A null response is reported as a lost network connection.
                if (inventoryResponse == null)
                {
                    throw new Exception("网络连接已断开，请检测网络");
                }
                if (!inventoryResponse.IsError)
                {
                    // A null item list is treated as an error, unlike an empty list, which is the
                    // normal end of paging.
                    if (inventoryResponse.Items == null)
                    {
                        throw new Exception("API报错，采集到空数据");
                    }
                    if (inventoryResponse.Items.Count == 0)
                    {
                        return true;
                    }
                    foreach (Top.Api.Domain.Item item in inventoryResponse.Items)
                    {
                        // Skips ids that an earlier page or state already queued.
                        if (!dicItemCode.ContainsKey(item.NumIid.ToString()))
                        {
                            DateTime delistTime = DataConvert.ToDateTime(item.DelistTime);
                            // Keeps items whose delist time lies within the optional StartTime to
                            // EndTime window. Both bounds are inclusive, because Compare returns
                            // zero for equal times and only a positive result skips the item.
                            // Either bound may be left empty.
                            if ((!string.IsNullOrEmpty(downloadProductDTO.StartTime) && (DateTime.Compare(DataConvert.ToDateTime(downloadProductDTO.StartTime), delistTime) > 0)) || (!string.IsNullOrEmpty(downloadProductDTO.EndTime) && (DateTime.Compare(delistTime, DataConvert.ToDateTime(downloadProductDTO.EndTime)) > 0)))
                            {
                                continue;
                            }
                            // The inventory request carries no showcase filter, so the
                            // recommendation choice is applied here per item, on the has_showcase
                            // field it asks for. A null IsRmd keeps every item.
                            if (!taoBaoItemListDTO.IsRmd.HasValue || (item.HasShowcase == DataConvert.ToBoolean(taoBaoItemListDTO.IsRmd)))
                            {
                                // The item id is recorded in the detail as its API key and added
                                // to the shared set at the same time, which keeps the duplicate
                                // check above in step with the queued list.
                                downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                                downloadTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                                downloadTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                                downloadTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                                downloadTaskDetailDTO.Priority = this.DownloadTask.Priority;
                                downloadTaskDetailDTO.DataName = item.Title;
                                downloadTaskDetailDTO.DetailUrl = "http://item.taobao.com/item.htm?id=" + item.NumIid;
                                downloadTaskDetailDTO.ApiKey = item.NumIid.ToString();
                                dicItemCode.Add(item.NumIid.ToString(), string.Empty);
                                lstDownloadTaskDetailDTO.Add(downloadTaskDetailDTO);
                            }
                        }
                    }
                }
                else
                {
                    // On this path only ErrMsg is thrown, with no log entry.
                    throw new Exception(inventoryResponse.ErrMsg);
                }
            }
            else if (taoBaoItemListDTO.ItemState == 1)
            {
                // The on-sale request leaves out has_showcase, because the showcase filter is sent
                // to the API itself below.
                request = new ItemsOnsaleGetRequest();
                request.Fields = "num_iid,title,delist_time,list_time";
                request.PageNo = taoBaoItemListDTO.PageIndex;
                request.PageSize = taoBaoItemListDTO.PageSize;
                if (!string.IsNullOrEmpty(taoBaoItemListDTO.CategoryId))
                {
                    request.SellerCids = taoBaoItemListDTO.CategoryId;
                }
                // HasShowcase is set only when a choice was made, so a null IsRmd returns items of
                // both kinds.
                if (taoBaoItemListDTO.IsRmd.HasValue)
                {
                    request.HasShowcase = taoBaoItemListDTO.IsRmd;
                }
                if (!string.IsNullOrEmpty(taoBaoItemListDTO.ItemName))
                {
                    request.Q = taoBaoItemListDTO.ItemName;
                }
                topClientExtend = NetShop.OperateUtil.Top.DefaultTopClientExtendFactory.GetTopClient(this.DownloadTask.ShopId);
                if (topClientExtend == null)
                {
                    ExceptionLog.WriteLog("无法获取API信息");
                    throw new Exception("无法获取API信息");
                }
                onsaleResponse = null;
                try
                {
                    onsaleResponse = topClientExtend.ExecuteWithRetry<ItemsOnsaleGetResponse>(request);
                }
                catch (Exception ex)
                {
                    throw new Exception("采集在售商品列表时API报错" + ex);
                }
                if (onsaleResponse == null)
                {
                    throw new Exception("网络连接已断开，请检测网络");
                }
                if (!onsaleResponse.IsError)
                {
                    if (onsaleResponse.Items == null)
                    {
                        throw new Exception("淘宝API采集报错，采集到空数据");
                    }
                    // An empty page tells the paging loop that this state is finished.
                    if (onsaleResponse.Items.Count == 0)
                    {
                        return true;
                    }
                    foreach (Top.Api.Domain.Item item in onsaleResponse.Items)
                    {
                        if (!dicItemCode.ContainsKey(item.NumIid.ToString()))
                        {
                            DateTime listTime = DataConvert.ToDateTime(item.ListTime);
                            // On-sale items are filtered on their list time rather than their
                            // delist time, with the same inclusive bounds as the inventory branch.
                            if ((!string.IsNullOrEmpty(downloadProductDTO.StartTime) && (DateTime.Compare(DataConvert.ToDateTime(downloadProductDTO.StartTime), listTime) > 0)) || (!string.IsNullOrEmpty(downloadProductDTO.EndTime) && (DateTime.Compare(listTime, DataConvert.ToDateTime(downloadProductDTO.EndTime)) > 0)))
                            {
                                continue;
                            }
                            downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                            downloadTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                            downloadTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                            downloadTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                            downloadTaskDetailDTO.Priority = this.DownloadTask.Priority;
                            downloadTaskDetailDTO.DataName = item.Title;
                            downloadTaskDetailDTO.DetailUrl = "http://item.taobao.com/item.htm?id=" + item.NumIid;
                            downloadTaskDetailDTO.ApiKey = item.NumIid.ToString();
                            dicItemCode.Add(item.NumIid.ToString(), string.Empty);
                            lstDownloadTaskDetailDTO.Add(downloadTaskDetailDTO);
                        }
                    }
                }
                else
                {
                    // SubErrMsg is preferred when present, and the message is logged before it is
                    // thrown.
                    string errStr = onsaleResponse.ErrMsg;
                    if (!string.IsNullOrEmpty(onsaleResponse.SubErrMsg))
                    {
                        errStr = onsaleResponse.SubErrMsg;
                    }
                    ExceptionLog.WriteLog(errStr);
                    throw new Exception(errStr);
                }
            }
            // Reached after a non-empty page, so the caller asks for the next page.
            return false;
        }

        public IDownloadTask DownloadTask { get; set; }
    }

    /// <summary>
    /// Synchronises the shop's categories from the Open.Ralsavel API into sys_shopSort, together
    /// with their parent links and leftover rows.
    /// </summary>
    public class RalsaVelApiDownloadOfShopSort : IRalsaVelApiDownload, IApiDownload, ITask
    {
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {
            // The category request is built from the shop entity's username column, read as a
            // long.
            ShopCategoryListRequest categoryListRequest = new ShopCategoryListRequest(this.DownloadTask.Shop.GetLong("username"));
            Open.Ralsavel.Business.Shop ralsavel = new Open.Ralsavel.Business.Shop();
            Open.Ralsavel.Response.ShopCategoryListResponse shopCategoryListResponse = null;
            // Tries up to three times and stops at the first non-null response. An error response
            // is not null, so it is not retried and goes on to Download, which throws it.
            for (int i = 0; i < 3; i++)
            {
                shopCategoryListResponse = ralsavel.GetShopCategoryList(categoryListRequest, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());
                if (shopCategoryListResponse != null)
                {
                    break;
                }
            }
            if (shopCategoryListResponse != null)
            {
                this.Download(shopCategoryListResponse);
            }
            else
            {
                ExceptionLog.WriteLog("shopCategoryListResponse请求失败");
                throw new Exception("请求失败");
            }
        }

        /// <summary>
        /// Writes the category list. Existing rows are indexed by apiKey and by name, each remote
        /// category is matched or added, and inserts and updates are written. Parent ids are then
        /// relinked from remote ids to local row ids, and rows left unmatched are handed to the
        /// shop-sort service and deleted. A null category list writes nothing and saves no details.
        /// </summary>
        private void Download(Open.Ralsavel.Response.ShopCategoryListResponse shopCategoryListResponse)
        {
            if (!shopCategoryListResponse.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                IList<DownloadTaskDetailDTO> lstDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                DownloadTaskDetailDTO dataTaskDetailDTO = null;
                DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
                IList<Entity> lstAddEntity = new List<Entity>();
                IList<Entity> lstUpEntity = new List<Entity>();
                if (shopCategoryListResponse.ShopCategoryList != null)
                {
                    // Only id, apiKey and sortName are loaded. Every row that stays in this list
                    // after matching is treated as removed remotely.
                    IList<Entity> lstOldShopSort = new Entity("sys_shopSort", dbHelper).FindByWhere("shopId={0}", new object[] { this.DownloadTask.ShopId }, new string[] { "id", "apiKey", "sortName" });
                    Dictionary<string, Entity> oriDicApiEn = new Dictionary<string, Entity>();
                    Dictionary<string, Entity> oriDicNameEn = new Dictionary<string, Entity>();
                    string apiKey = string.Empty;
                    string sortName = string.Empty;
                    // Rows with an apiKey are indexed by it, and a later duplicate replaces an
                    // earlier one. Rows without one are indexed by name, where the first row with
                    // a given name is kept. A row with neither is never matched.
                    foreach (Entity oriSortEntity in lstOldShopSort)
                    {
                        apiKey = oriSortEntity.GetString("apiKey");
                        if (!string.IsNullOrEmpty(apiKey))
                        {
                            oriDicApiEn[apiKey] = oriSortEntity;
                        }
                        else
                        {
                            sortName = oriSortEntity.GetString("sortName");
                            if (!string.IsNullOrEmpty(sortName) && !oriDicNameEn.ContainsKey(sortName))
                            {
                                oriDicNameEn[sortName] = oriSortEntity;
                            }
                        }
                    }
                    Entity entity = null;
                    foreach (Open.Ralsavel.Response.ShopCategory model in shopCategoryListResponse.ShopCategoryList)
                    {
                        apiKey = model.CategoryId;
                        sortName = model.Desc;
                        // Matches by remote id first and by name second, and removes each matched
                        // row from lstOldShopSort. Example: a stored row with apiKey "5" and a
                        // key-less row named "Shoes" are both matched by remote categories 5 and
                        // "Shoes" (id 9), and the second row then gets apiKey 9.
                        if (oriDicApiEn.ContainsKey(apiKey))
                        {
                            entity = oriDicApiEn[apiKey];
                            lstOldShopSort.Remove(entity);
                        }
                        else if (oriDicNameEn.ContainsKey(sortName))
                        {
                            entity = oriDicNameEn[sortName];
                            lstOldShopSort.Remove(entity);
                        }
                        else
                        {
                            entity = new Entity("sys_shopSort", dbHelper);
                        }
                        // Every matched or new row is marked as uploaded, not deleted and
                        // synchronised, and any earlier upload failure message is cleared.
                        // parentId holds the remote parent id here and is replaced with the local
                        // row id further down.
                        entity["shopId"] = this.DownloadTask.ShopId;
                        entity["sortName"] = model.Desc;
                        entity["sortLevels"] = model.Level;
                        entity["parentId"] = model.ParentId;
                        entity["isUpload"] = 1;
                        entity["uploadFailMsg"] = null;
                        entity["isDelete"] = 0;
                        entity["synchState"] = 1;
                        entity["apiKey"] = model.CategoryId;
                        entity["keyInShop"] = model.CategoryId;
                        // An id of zero marks a new row, which is inserted below with a creation
                        // date.
                        if (entity.GetInt("id") == 0)
                        {
                            entity["crtDate"] = DateTime.Now;
                            lstAddEntity.Add(entity);
                        }
                        else
                        {
                            lstUpEntity.Add(entity);
                        }

                        dataTaskDetailDTO = new DownloadTaskDetailDTO();
                        dataTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                        dataTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                        dataTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                        dataTaskDetailDTO.Priority = this.DownloadTask.Priority;
                        dataTaskDetailDTO.DataName = model.Desc;
                        dataTaskDetailDTO.DetailUrl = "http://my.ralsavel.com/cgi-bin/myshop/itemsort";

                        lstDownloadTaskDetailDTO.Add(dataTaskDetailDTO);
                    }

                    // Leftover rows go to the shop-sort service with the entity list and the id
                    // text passed by ref. The service fills them, and below the list is written
                    // and the text is placed inside SQL IN clauses.
                    List<Entity> lstDelEntity = new List<Entity>();
                    string lstDelIds = string.Empty;
                    if (lstOldShopSort.Count > 0)
                    {
                        DownloadShopSortService service = new DownloadShopSortService();
                        service.UpdateSpItemAndMbItemBySysShopSortIds(dbHelper, lstOldShopSort, this.DownloadTask.ShopId, ref lstDelEntity, ref lstDelIds);
                    }

                    // Inserts run before updates, and both stamp modifyDate, so new rows have ids
                    // before the parent relinking below reads the table.
                    foreach (Entity item in lstAddEntity)
                    {
                        item["modifyDate"] = DateTime.Now;
                        item.Insert();
                    }
                    foreach (Entity item in lstUpEntity)
                    {
                        item["modifyDate"] = DateTime.Now;
                        item.UpdateByKey();
                    }
                    // The shop's categories are reloaded after the writes, so that rows inserted
                    // in this run can also serve as parents.
                    DataTable dt = DbUtil.FindDtBySql(dbHelper, "select id,sortName,sortLevels,parentId,apiKey from sys_shopsort where shopid={0}", new object[] { this.DownloadTask.ShopId });
                    // Rows with a level above 1 are children whose parentId still holds the remote
                    // parent id, which is looked up against apiKey. Example: a child with parentId
                    // 5 and a row with apiKey '5', id 42 and name "Shoes" ends with parentId 42
                    // and parent and path "Shoes". Without a match, the child gets 0 and null.
                    DataRow[] subRows = dt.Select("sortLevels>1");
                    if (subRows.Length > 0)
                    {
                        DataRow[] father = null;
                        int subId = 0;
                        int parentId = 0;
                        int paId = 0;
                        string paName = null;
                        for (int i = 0; i < subRows.Length; i++)
                        {
                            subId = DataConvert.ToInt(subRows[i]["id"]);
                            parentId = DataConvert.ToInt(subRows[i]["parentId"]);
                            father = dt.Select("apiKey='" + parentId + "'");
                            if (father.Length > 0)
                            {
                                paId = DataConvert.ToInt(father[0]["id"]);
                                paName = father[0]["sortName"].ToString();
                            }
                            else
                            {
                                paId = 0;
                                paName = null;
                            }
                            // A fresh entity carrying only these columns is updated against row
                            // subId, so the child's other columns stay as written above.
                            Entity entitySub = new Entity("sys_shopSort", dbHelper);
                            entitySub["parentId"] = paId;
                            entitySub["parent"] = paName;
                            entitySub["path"] = paName;
                            entitySub["modifyDate"] = DateTime.Now;
                            entitySub.UpdateByKey(subId);
                        }
                    }

                    // Dependent rows in sp_shopSort and mb_shopSort are deleted before the
                    // sys_shopsort rows they point to.
                    if (!string.IsNullOrEmpty(lstDelIds))
                    {
                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_shopSort where shopSortId in ({0})", lstDelIds), null);
                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from mb_shopSort where shopSortId in ({0})", lstDelIds), null);
                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sys_shopsort where id in ({0})", lstDelIds), null);
                    }
                    // Rows the service put in lstDelEntity are written after the deletes.
                    foreach (Entity updateEntity in lstDelEntity)
                    {
                        updateEntity.UpdateByKey();
                    }
                    // Every remote category is recorded as downloaded, using the same database
                    // helper as the writes.
                    downloadTaskDetailService.SaveDownloadTaskDetail(dbHelper, lstDownloadTaskDetailDTO, DownloadStateEnum.Success);
                }
            }
            else
            {
                // An error response is thrown with its ErrMsg, and nothing is written.
                throw new Exception(shopCategoryListResponse.ErrMsg);
            }
        }
    }
}
