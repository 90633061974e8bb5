/*
 * Brings the shop's local catalogue rows in line with each item's listing state on Taobao. Begin
 * walks six listing states in a fixed order; SearchItemList pages through one state, and
 * SearchItemListWay fetches a single page from either the on-sale or the inventory endpoint. Each
 * returned item is matched to an sp_item row by online key and shop id, given onSell and state
 * values, and put into a dictionary shared across all calls. The DTO is shared too: its ItemState
 * and PageIndex are changed between calls. No row is written until every state has been paged to
 * its end.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using NetShopEngine;
using Top.Api.Request;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Synch.TopProduct;
using Top.Api.Response;
using NetShop.OperateUtil.Top;

namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝商品状态采集
    /// </summary>
    public class TaoBaoApiDownloadOfProductState:ITaoBaoApiDownload
    {
        /// <summary>
        /// Must be set before Begin; its ShopId selects both the API client and the sp_item rows,
        /// and reads 0 while no shop entity is attached.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        public void Begin()
        {
            // Each listing state is pulled page by page into one map keyed by online item id, then
            // every mapped catalogue row is saved with its sync flags set.
            TaoBaoItemListDTO taoBaoItemListDTO = new TaoBaoItemListDTO();
            // All six states share this DTO; SearchItemList resets PageIndex to 1 before each
            // state.
            taoBaoItemListDTO.PageSize = 40;
            //所有的状态都需要采集
            List<int> itemStateList = new List<int>();
            // 出售中 is added first, so an item that the on-sale list and a warehouse list both
            // report keeps the on-sale values onSell 0 and 在售.
            itemStateList.Add((int)ItemStateEnum.出售中);
            itemStateList.Add((int)ItemStateEnum.从未上架);
            itemStateList.Add((int)ItemStateEnum.已售完);
            itemStateList.Add((int)ItemStateEnum.违规下架);
            itemStateList.Add((int)ItemStateEnum.等待上架);
            itemStateList.Add((int)ItemStateEnum.已下架);
            // Once an item id has been recorded, later states skip it, so the first state in the
            // list order decides its status.
            Dictionary<string, Entity> dicItemCodeAndEntPrd = new Dictionary<string, Entity>();
            foreach (int stateEnum in itemStateList)
            {
                // ItemState has to be set before each call because SearchItemListWay picks the
                // endpoint, the banner and the stored values from it.
                taoBaoItemListDTO.ItemState = stateEnum;
                SearchItemList(taoBaoItemListDTO, dicItemCodeAndEntPrd);
            }
            if (dicItemCodeAndEntPrd.Count > 0)
            {
                Entity searchEntity = null;
                foreach (KeyValuePair<string, Entity> ent in dicItemCodeAndEntPrd)
                {
                    searchEntity = ent.Value;
                    // Entries are only added when the lookup found a row, so this check does not
                    // skip any entry put in by SearchItemListWay.
                    if (searchEntity != null)
                    {
                        // Only catalogue rows that exist locally end up in the map; listed items
                        // with no local row are ignored.
                        searchEntity["synchState"] = 1;
                        searchEntity["synchDetail"] = 1;
                        searchEntity["modifyDate"] = DateTime.Now;
                        // Rows are written one at a time in the order the loop reaches them, each
                        // with the onSell and state values chosen during paging.
                        searchEntity.UpdateByKey();
                    }
                }
            }
        }


        #region 根据商品状态拉取所有
        /// <summary>
        /// Requests pages until one comes back empty; any API error throws and stops the whole run
        /// before anything is saved.
        /// </summary>
        private void SearchItemList(TaoBaoItemListDTO taoBaoItemListDTO, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            // The DTO is reused across states, so without this reset the next state would start at
            // the page where the previous one stopped.
            taoBaoItemListDTO.PageIndex = 1;
            while (true)
            {
                bool isBreak = SearchItemListWay(taoBaoItemListDTO, dicItemCodeAndEntPrd);
                if (isBreak)
                {
                    break;
                }
                // With PageSize 40 and 85 items, pages 1, 2 and 3 return 40, 40 and 5 items; page
                // 4 is empty and returns true, so four requests are made.
                taoBaoItemListDTO.PageIndex =taoBaoItemListDTO.PageIndex+1;
            }
        }

        /// <summary>
        /// Fetches one page for the current state and returns true only when that page is empty;
        /// every other outcome either returns false or throws.
        /// </summary>
        private bool SearchItemListWay(TaoBaoItemListDTO taoBaoItemListDTO, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            // On-sale items use the on-sale endpoint; every other state uses the inventory
            // endpoint with a matching banner.
            if (taoBaoItemListDTO.ItemState != (int)ItemStateEnum.从未上架&&
                  taoBaoItemListDTO.ItemState != (int)ItemStateEnum.已售完&&
                  taoBaoItemListDTO.ItemState != (int)ItemStateEnum.已下架&&
                  taoBaoItemListDTO.ItemState != (int)ItemStateEnum.违规下架&&
                  taoBaoItemListDTO.ItemState != (int)ItemStateEnum.等待上架)
            { 
                //采集在售商品列表
                if (taoBaoItemListDTO.ItemState == (int)ItemStateEnum.出售中)
                {
                    // Only NumIid is read from the on-sale items below; the other requested fields
                    // are not used here.
                    ItemsOnsaleGetRequest requestOnsale = new ItemsOnsaleGetRequest();//请求
                    requestOnsale.Fields = "num_iid,title,delist_time,list_time";
                    requestOnsale.PageNo = taoBaoItemListDTO.PageIndex;//页数
                    requestOnsale.PageSize = taoBaoItemListDTO.PageSize;//每页显示的数量
                    // A client is fetched on every page call, keyed by the task's shop id.
                    DefaultTopClientExtend onsaleTopClient = DefaultTopClientExtendFactory.GetTopClient(DownloadTask.ShopId);
                    if (onsaleTopClient == null)
                    {
                        ExceptionLog.WriteLog("无法获取API信息");
                        throw new Exception("无法获取API信息");
                    }
                    ItemsOnsaleGetResponse onsaleResponse = null;
                    try
                    {
                        // Any exception from the call is rethrown with the original exception text
                        // appended, which also ends paging for all later states.
                        onsaleResponse = onsaleTopClient.ExecuteWithRetry<ItemsOnsaleGetResponse>(requestOnsale);
                    }
                    catch (Exception exc)
                    {
                        throw new Exception("采集在售商品列表时API报错" + exc);
                    }
                    if (onsaleResponse != null)
                    {
                        if (!onsaleResponse.IsError)
                        {
                            if (onsaleResponse.Items != null)
                            {
                                // An empty page ends paging for this state; a null Items list is
                                // treated as an error instead.
                                if (onsaleResponse.Items.Count == 0)
                                {
                                    return true;
                                }
                                Entity onsaleProduct = null;
                                foreach (Top.Api.Domain.Item item in onsaleResponse.Items)
                                {
                                    //如果不包含该onlinekey
                                    if (!dicItemCodeAndEntPrd.ContainsKey(item.NumIid.ToString()))
                                    {
                                        // One database lookup is made for each item id not yet in
                                        // the map; ids already recorded skip the query.
                                        onsaleProduct = new Entity("sp_item").GetFirstByWhere("onlineKey={0} and shopId={1}", item.NumIid, DownloadTask.ShopId);
                                        //如果存在
                                        if (onsaleProduct != null)
                                        {
                                            // On-sale items are stored as onSell 0 with the
                                            // on-sale state.
                                            onsaleProduct["onSell"] = 0;
                                            onsaleProduct["state"] = (int)StateEnum.在售;
                                            // The key is the same NumIid string tested above, so
                                            // later pages and later states find this entry and
                                            // leave it alone.
                                            dicItemCodeAndEntPrd[item.NumIid.ToString()] = onsaleProduct;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                throw new Exception("淘宝API采集报错，采集到空数据");
                            }
                        }
                        else
                        {
                            // SubErrMsg takes precedence over ErrMsg when it is present, and the
                            // chosen text is logged before the throw.
                            string error = onsaleResponse.ErrMsg;
                            if (!string.IsNullOrEmpty(onsaleResponse.SubErrMsg))
                            {
                                error = onsaleResponse.SubErrMsg;
                            }
                            ExceptionLog.WriteLog(error);
                            throw new Exception(error);
                        }
                    }
                    else
                    {
                        throw new Exception("网络连接已断开，请检测网络");
                    }
                }
                // Returning false moves paging to the next page.
                return false;
            }

            // Warehouse states are read from the inventory endpoint, which is filtered by the
            // Banner set in the switch below.
            ItemsInventoryGetRequest request = new ItemsInventoryGetRequest();//请求
            request.Fields = "num_iid,approve_status,delist_time,list_time";//费控
            request.PageNo = taoBaoItemListDTO.PageIndex;//页数
            request.PageSize = taoBaoItemListDTO.PageSize;//每页显示的数量
            // Only the five warehouse states pass the check above and reach this switch, so each
            // request gets one of these banners.
            switch (taoBaoItemListDTO.ItemState)
            {
                //从未上架
                case (int)ItemStateEnum.从未上架:
                    request.Banner = "never_on_shelf";
                    break;
                //已售完
                case (int)ItemStateEnum.已售完:
                    request.Banner = "sold_out";
                    break;
                //违规下架
                case (int)ItemStateEnum.违规下架:
                    request.Banner = "violation_off_shelf";
                    break;
                //等待上架
                case (int)ItemStateEnum.等待上架:
                    request.Banner = "regular_shelved";
                    break;
                //已下架
                case (int)ItemStateEnum.已下架:
                    request.Banner = "off_shelf";
                    break;
            }

            //首先采集此时仓库中的商品列表(可获取到已售完，已下架，违规下架，还在仓库，等待上架)
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(DownloadTask.ShopId);
            if (topClient == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            ItemsInventoryGetResponse response = null;
            try
            {
                response = topClient.ExecuteWithRetry<ItemsInventoryGetResponse>(request);
            }
            catch (Exception exc)
            {
                // As in the on-sale branch, the caught exception's text is appended to the new
                // message.
                throw new Exception("采集库存商品列表时API采集报错" + exc);
            }
            if (response != null)
            {
                if (!response.IsError)
                {
                    if (response.Items != null)
                    {
                        // An empty page ends paging for this banner in the same way as the on-sale
                        // branch.
                        if (response.Items.Count == 0)
                        {
                            return true;
                        }
                        Entity product = null;
                        foreach (Top.Api.Domain.Item item in response.Items)
                        {
                            //如果不包含该onlinekey
                            if (!dicItemCodeAndEntPrd.ContainsKey(item.NumIid.ToString()))
                            {
                                // Matching uses onlineKey and shopId, so rows of other shops that
                                // carry the same online key are not touched.
                                product = new Entity("sp_item").GetFirstByWhere("onlineKey={0} and shopId={1}", item.NumIid, DownloadTask.ShopId);
                                //如果存在
                                if (product != null)
                                {
                                    switch (taoBaoItemListDTO.ItemState)
                                    {
                                        case (int)ItemStateEnum.从未上架:
                                        case (int)ItemStateEnum.已下架:
                                            // Never-listed and delisted items both map to onSell 2
                                            // and the in-progress state.
                                            product["onSell"] = 2;
                                            product["state"] = (int)StateEnum.制作中;
                                            break;
                                        // Sold-out and violation-removed items share onSell 2 with
                                        // delisted items but get their own state values.
                                        case (int)ItemStateEnum.已售完:
                                            product["onSell"] = 2;
                                            product["state"] = (int)StateEnum.已售完;
                                            break;
                                        case (int)ItemStateEnum.违规下架:
                                            product["onSell"] = 2;
                                            product["state"] = (int)StateEnum.下架;
                                            break;
                                        case (int)ItemStateEnum.等待上架:
                                            // Scheduled items get onSell 1, and their list time is
                                            // split into date, hour and minute; 2024-03-05 14:30
                                            // gives "2024-03-05", 14 and 30.
                                            product["onSell"] = 1;
                                            // An empty ListTime leaves the row's existing
                                            // onSellDate, onSellHour and onSellMin as they were.
                                            if (!string.IsNullOrEmpty(item.ListTime))
                                            {
                                                DateTime onSellDate = DataConvert.ToDateTime(item.ListTime);
                                                product["onSellDate"] = onSellDate.ToString("yyyy-MM-dd");
                                                product["onSellHour"] = onSellDate.Hour;
                                                product["onSellMin"] = onSellDate.Minute;
                                            }
                                            product["state"] = (int)StateEnum.制作中;
                                            break;
                                        default:
                                            // Any state not handled above leaves the item out of
                                            // the map.
                                            continue;
                                    }
                                    // Only the inventory items that reach this line through one of
                                    // the handled states are recorded.
                                    dicItemCodeAndEntPrd[item.NumIid.ToString()] = product;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null Items list throws, which ends the run before any row is saved.
                        throw new Exception("API报错，采集到空数据");
                    }
                }
                else
                {
                    // Here only ErrMsg is used as the message, and it is not written to the log
                    // first, unlike the on-sale branch.
                    throw new Exception(response.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }
            // A non-empty page returns false, so SearchItemList moves on to the next page.
            return false;
        } 
        #endregion


       
    }
}
