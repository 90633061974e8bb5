/*
 * Begin reads this task's stored condition and reuses one listing DTO for six item states, paging
 * each through SearchItemList and SearchItemListWay. Each page yields listing IDs, and every ID
 * that matches a local sp_item row for this shop goes into a dictionary shared by all states. Once
 * all states have been listed, UpdateItemAndSkuStock asks Taobao for each collected item and
 * writes its price and quantity back to the product row and to the matching variant rows. Failures
 * are thrown as exceptions and are not caught here, so one failure ends the whole run.
 */
using System;
using DataUtil;
using NetShopEngine;
using System.Collections.Generic;
using Top.Api;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
using NetShop.OperateUtil.Top;
using NetShop.Synch.TopProduct;

namespace NetShop.Synch
{
    /// <summary>
    /// Stock sync for Taobao: it collects the shop's listings across six item states, then
    /// refreshes the price and stock of each matched local product and its SKUs.
    /// </summary>
    public class TaoBaoApiDownloadOfProductStock:ITaoBaoApiDownload
    {
        #region DownloadTask
        /// <summary>
        /// Must be set before Begin: its TaskId selects the stored condition, and its ShopId is
        /// used for every API client lookup and every local query.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        #endregion

        #region Begin
        /// <summary>
        /// Listing always runs to completion for every state before any stock is written, so an
        /// exception during listing leaves every local product unchanged.
        /// </summary>
        public void Begin()
        {
            DownloadTaskService dts = new DownloadTaskService();
            // Fetches the stored condition for this task under the stock-sync content type; its
            // product settings are handed to SearchItemList for each state.
            DownloadTaskDTO dtDTO = dts.GetConditionByTaskId(this.DownloadTask.TaskId, ContentTypeEnum.商品_商品库存同步);
            DownloadProductDTO dpDTO = dtDTO.DownloadProductDTO;


            // This single DTO is mutated in place: ItemState and PageIndex are overwritten for
            // each state, while PageSize keeps its value across all six.
            TaoBaoItemListDTO taoBaoItemListDTO = new TaoBaoItemListDTO();
            // Page size used for every state's listing call; paging stops at the first page that
            // comes back empty.
            taoBaoItemListDTO.PageSize = 40;

            // State 1 is read through the on-sale listing; states 2 to 6 are read through the
            // inventory listing, each with its own banner.
            List<int> itemStateList = new List<int>();
            // On-sale is listed first. Later states skip IDs already in the dictionary, so each
            // listing is looked up locally once, under whichever state returns it first.
            itemStateList.Add((int)ItemStateEnum.出售中);
            itemStateList.Add((int)ItemStateEnum.从未上架);
            itemStateList.Add((int)ItemStateEnum.已售完);
            itemStateList.Add((int)ItemStateEnum.违规下架);
            itemStateList.Add((int)ItemStateEnum.等待上架);
            itemStateList.Add((int)ItemStateEnum.已下架);

            // Keyed by the listing ID as a string, so a listing that appears under several states
            // is stored and updated only once.
            Dictionary<string, Entity> dicItemCodeAndEntPrd = new Dictionary<string, Entity>();

            // States are processed one after another. An exception while paging one state skips
            // the remaining states and the whole update phase.
            foreach (int stateCode in itemStateList)
            {
                taoBaoItemListDTO.ItemState = stateCode;
                SearchItemList(taoBaoItemListDTO, dpDTO, dicItemCodeAndEntPrd);
            }
            //库存更新
            if (dicItemCodeAndEntPrd.Count > 0)
            {
                Entity entPrd = null;
                // Each entry costs one ItemGetRequest, so the number of API calls in this phase
                // equals the number of matched local products.
                foreach (KeyValuePair<string, Entity> keyValuePair in dicItemCodeAndEntPrd)
                {
                    entPrd = keyValuePair.Value;
                    if (entPrd != null)
                    {
                        // Any exception from one product's update ends the loop, and the remaining
                        // products are left unchanged.
                        UpdateItemAndSkuStock(entPrd);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a client for the shop on every call. It throws if no client is available, if the
        /// response is null or if the API reports an error. On success it updates the product row
        /// and then each variant row whose skuOnlineKey matches an online SKU ID.
        /// </summary>
        private void UpdateItemAndSkuStock(Entity entPrd)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(this.DownloadTask.ShopId);
            if (client == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                throw new Exception("无法获取API信息");
            }
            ItemGetRequest req = new ItemGetRequest();
            // Only price, quantity and SKUs are written back; cid is requested but never read.
            req.Fields = "cid,price,num,sku,";
            // onlineKey holds the same numeric listing ID that was used as the dictionary key when
            // the product was collected.
            req.NumIid = entPrd.GetLong("onlineKey");
            ItemGetResponse rsp = null;
            rsp = client.ExecuteWithRetry<ItemGetResponse>(req);
            // A null response counts as a failure: it is logged and thrown, which ends Begin's
            // update loop.
            if (rsp == null)
            {
                ExceptionLog.WriteLog("ItemGetResponse请求失败");
                throw new Exception("请求失败");
            }
            if (rsp.IsError == false)
            {
                Item item = rsp.Item;
                // This helper is used for the variant query and is assigned to the product entity
                // before UpdateByKey, because that entity was loaded through an Entity built
                // without a helper.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                // Local variants are indexed by skuOnlineKey; when two local rows share a key,
                // only the first is updated.
                Dictionary<long, Entity> dicSkuCodeAndEntSellProp = new Dictionary<long, Entity>();
                Entity entsql = new Entity("sp_sellproperty", dbHelper);
                string where = "itemid={0}";

                // Loads the local variant rows whose itemid equals the local product's id; the {0}
                // placeholder is filled with that id.
                IList<Entity> ilSkl = entsql.FindByWhere(where, entPrd.GetInt("id"));
                if (ilSkl != null && ilSkl.Count > 0)
                {
                    foreach (Entity entPro in ilSkl)
                    {
                        // Example: rows with skuOnlineKey 5, 5 and 7 give a dictionary of two
                        // entries, the first row for 5 and the row for 7.
                        if (!dicSkuCodeAndEntSellProp.ContainsKey(entPro.GetLong("skuOnlineKey")))
                        {
                            dicSkuCodeAndEntSellProp.Add(entPro.GetLong("skuOnlineKey"), entPro);
                        }
                    }
                }

                if (item != null)
                {
                    entPrd.DbHelper = dbHelper;
                    // Price and stock quantity are copied as they come from the online item; nums
                    // holds the stock count.
                    entPrd["price"] = item.Price;
                    entPrd["nums"] = item.Num;
                    // Marks the product as synchronized; this is written only when the item comes
                    // back non-null.
                    entPrd["synchState"] = 1;
                    entPrd["synchDetail"] = 1;
                    entPrd["modifyDate"] = DateTime.Now;
                    entPrd.UpdateByKey();

                    Entity en = null;
                    // Items without SKUs return a null list, and then only the product row is
                    // updated.
                    if (item.Skus != null)
                    {
                        foreach (Sku sku in item.Skus)
                        {
                            // Online SKUs with no local variant row are ignored, and no rows are
                            // created.
                            if (dicSkuCodeAndEntSellProp.ContainsKey(sku.SkuId))
                            {
                                en = dicSkuCodeAndEntSellProp[sku.SkuId];
                                en["price"] = sku.Price;
                                en["nums"] = sku.Quantity;
                                // The variant table records the change time in modifytime, while
                                // the product table uses modifyDate.
                                en["modifytime"] = DateTime.Now;
                                en.UpdateByKey();
                            }
                        }
                    }
                }

            }
            else
            {
                // SubErrMsg is preferred when present; the message is logged and then thrown, so
                // this product's update stops before any variant is written.
                string err = rsp.ErrMsg;
                if (!string.IsNullOrEmpty(rsp.SubErrMsg))
                {
                    err = rsp.SubErrMsg;
                }
                ExceptionLog.WriteLog(err);
                throw new Exception(err);
            }
        }
      
        /// <summary>
        /// Calls SearchItemListWay page by page until it returns true. Example: 95 listings at page
        /// size 40 give pages of 40, 40 and 15, then page 4 comes back empty and stops the loop, so
        /// four calls are made for that state.
        /// </summary>
        private void SearchItemList(TaoBaoItemListDTO taoBaoItemListDTO, DownloadProductDTO downloadProductDTO, Dictionary<string,Entity> dicItemCodeAndEntPrd)
        {
            // Each state starts again at page 1 because the same DTO is shared across all states.
            taoBaoItemListDTO.PageIndex = 1;
            while (true)
            {
                // True is returned only for an empty page; every error is thrown instead, so it
                // leaves this loop through the exception.
                bool stop = SearchItemListWay(taoBaoItemListDTO, dicItemCodeAndEntPrd);
                if (stop)
                {
                    break;
                }
                taoBaoItemListDTO.PageIndex += 1;
            }
        }

        /// <summary>
        /// Fetches one page for the current ItemState and adds local matches to the shared
        /// dictionary. It returns true only when the page is empty and false after any non-empty
        /// page.
        /// </summary>
        private bool SearchItemListWay(TaoBaoItemListDTO taoBaoItemListDTO, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            // These states take the inventory branch; state 1 falls through to the on-sale branch
            // below. Any other state returns false at once, which would keep the caller's loop
            // running forever.
            if (taoBaoItemListDTO.ItemState == (int)ItemStateEnum.从未上架 || taoBaoItemListDTO.ItemState == (int)ItemStateEnum.已售完 || taoBaoItemListDTO.ItemState == (int)ItemStateEnum.违规下架 || taoBaoItemListDTO.ItemState == (int)ItemStateEnum.等待上架 || taoBaoItemListDTO.ItemState == (int)ItemStateEnum.已下架)
            {
                Top.Api.Request.ItemsInventoryGetRequest req = new ItemsInventoryGetRequest();
                // Only listing IDs are requested here; price and stock are fetched later, item by
                // item, in UpdateItemAndSkuStock.
                req.Fields = "num_iid";
                // Casts int? to long?, keeping null when it is unset.
                req.PageNo = taoBaoItemListDTO.PageIndex == null ? null : (long?)taoBaoItemListDTO.PageIndex;
                req.PageSize = taoBaoItemListDTO.PageSize == null ? null : (long?)taoBaoItemListDTO.PageSize;
                // The banner selects which inventory subset the API lists for this state.
                switch (taoBaoItemListDTO.ItemState)
                {
                    case (int)ItemStateEnum.从未上架:
                        req.Banner = "never_on_shelf";////库中宝贝，具有以下属性的商品会被视为库中：从未上架过的商品、拍卖商品下架后未提交的商品、一口价商品下架后未重新上架的商品。
                        break;
                    case (int)ItemStateEnum.已售完:
                        req.Banner = "sold_out";//sold_out:售完宝贝 其他：都是已下架商品
                        break;
                    case (int)ItemStateEnum.违规下架:
                        req.Banner = "violation_off_shelf";//淘宝平台下架，即：因为违反淘宝规则被强制下架（出售中仓库中的下架商品包含此属性）
                        break;
                    case (int)ItemStateEnum.等待上架:
                        req.Banner = "regular_shelved";//系统自动下架，即：使用“一口价、拍卖”中自动上架后又被系统自动下架的商品
                        break;
                    case (int)ItemStateEnum.已下架:
                        req.Banner = "off_shelf";//所有的下架商品包括（系统自动下架、出售中下架、库中宝贝、售完商品、淘宝平台下架）
                        break;
                    default:
                        break;
                }

                //连接淘宝api
                DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(DownloadTask.ShopId);
                if (client == null)
                {
                    ExceptionLog.WriteLog("无法获取API信息");
                    throw new Exception("无法获取API信息");
                }
                ItemsInventoryGetResponse rsp = null;
                try
                {
                    rsp = client.ExecuteWithRetry<ItemsInventoryGetResponse>(req);
                }
                catch (Exception e)
                {
                    // The original exception is appended to the new message as text and is not
                    // kept as InnerException.
                    throw new Exception("采集库存商品列表时API采集报错" + e);
                }
                if (rsp != null)
                {
                    if (rsp.IsError == false)
                    {
                        // A null list is treated as an error, but an empty list is the normal
                        // end-of-paging signal.
                        if (rsp.Items!=null)
                        {
                            if (rsp.Items.Count == 0)
                            {
                                return true;
                            }
                            foreach (Item item in rsp.Items)
                            {
                                // Only listings that already exist locally for this shop are kept;
                                // unknown ones are skipped.
                                if (!dicItemCodeAndEntPrd.ContainsKey(item.NumIid.ToString()))
                                {
                                    // One database query is made per unseen listing ID, limited to
                                    // rows of this shop by the shopId condition.
                                    Entity entPrd = new Entity("sp_item");
                                    string wherePrd = "onlineKey={0} and shopId={1}";
                                    Entity ShopItem = entPrd.GetFirstByWhere(wherePrd, item.NumIid, this.DownloadTask.ShopId);
                                    if (ShopItem != null)
                                    {
                                        dicItemCodeAndEntPrd[item.NumIid.ToString()] = ShopItem;
                                    }
                                }
                            }
                        }
                        else {
                            throw new Exception("API报错，采集到空数据");
                        }
                    }
                    else
                    {
                        // This branch throws ErrMsg alone and does not log it, unlike the on-sale
                        // branch below, which prefers SubErrMsg and logs it.
                        throw new Exception(rsp.ErrMsg);
                    }
                }
                else
                {
                    throw new Exception("网络连接已断开，请检测网络");
                }
            }
            // After a non-empty inventory page, control also reaches this check; it fails for
            // those states and execution goes to the final return false.
            if (taoBaoItemListDTO.ItemState == (int)ItemStateEnum.出售中)//针对 出售中  的采集方法
            {
                Top.Api.Request.ItemsOnsaleGetRequest req = new ItemsOnsaleGetRequest();
                req.Fields = "num_iid";
                req.PageNo = taoBaoItemListDTO.PageIndex == null ? null : (long?)taoBaoItemListDTO.PageIndex;
                req.PageSize = taoBaoItemListDTO.PageSize == null ? null : (long?)taoBaoItemListDTO.PageSize;
                //连接淘宝api
                DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(DownloadTask.ShopId);
                if (client == null)
                {
                    ExceptionLog.WriteLog("无法获取API信息");
                    throw new Exception("无法获取API信息");
                }
                ItemsOnsaleGetResponse rsp = null;
                try
                {
                    // Same flow as the inventory branch, but through the on-sale listing endpoint
                    // and without a banner.
                    rsp = client.ExecuteWithRetry<ItemsOnsaleGetResponse>(req);
                }
                catch (Exception e)
                {
                    throw new Exception("采集在售商品列表时API报错" + e);
                }
                if (rsp != null)
                {
                    if (rsp.IsError == false)
                    {
                        if (rsp.Items!=null)
                        {
                             if (rsp.Items.Count == 0)
                             {
                                return true;
                            }
                             foreach (Item item in rsp.Items)
                             {
                                  if (!dicItemCodeAndEntPrd.ContainsKey(item.NumIid.ToString()))
                                    {
                                         Entity entPrd = new Entity("sp_item");
                                         string wherePrd = "onlineKey={0} and shopId={1}";
                                         Entity item1 = entPrd.GetFirstByWhere(wherePrd, item.NumIid, this.DownloadTask.ShopId);
                                         if (item1 != null)
                                         {
                                             dicItemCodeAndEntPrd[item.NumIid.ToString()] = item1;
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
                        // When SubErrMsg is present it replaces ErrMsg, and the chosen message is
                        // logged before it is thrown.
                        string err = rsp.ErrMsg;
                        if (!string.IsNullOrEmpty(rsp.SubErrMsg))
                        {
                            err = rsp.SubErrMsg;
                        }
                        ExceptionLog.WriteLog(err);
                        throw new Exception(err);
                    }
                }
                else
                {
                    throw new Exception("网络连接已断开，请检测网络");
                }
                
            }
            // False tells SearchItemList that the page had items, so it moves on to the next
            // PageIndex.
            return false;
        }

        #endregion
    }
}
