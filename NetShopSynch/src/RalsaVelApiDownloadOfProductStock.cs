/*
 * Refreshes the price and stock of a shop's local products from the Ralsavel seller API. Begin
 * pages through the seller's listings for each item state and collects, into one dictionary, the
 * local sp_item rows whose onlineKey and shopId match a listing. It then calls
 * UpdateItemAndSkuStock for each collected product, which fetches the item and writes its price,
 * stock and per-variant values back to sp_item and sp_sellproperty. API errors and a null search
 * response are thrown as exceptions and are not caught here, so they stop the run and reach the
 * caller.
 */
using System;
using System.Data;
using DataUtil;
using NetShopEngine;
using System.Collections.Generic;
using Open.Ralsavel.Business;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using NetShop.OperateUtil;


namespace NetShop.Synch
{
    /// <summary>
    /// Stock sync for Ralsavel: it collects listings in states 1, 2, 8 and 9, then refreshes the
    /// price and stock of each matched local product and its variants.
    /// </summary>
    class RalsaVelApiDownloadOfProductStock:IRalsaVelApiDownload
    {
        #region DownloadTask
        public IDownloadTask DownloadTask { get; set; }

        #endregion

         #region Begin
        public void Begin()
        {
            Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO =
                  new Open.Ralsavel.Request.SellerSearchItemListDTO();
            // 40 listings are requested per page; the page index itself is set by SearchItemList.
            sellerSearchItemListDTO.PageSize = 40;
            // The seller id sent to the API is the shop's username field read as a long.
            sellerSearchItemListDTO.SellerUin = DownloadTask.Shop.GetLong("username");


            List<int> itemStateList = new List<int>();
            itemStateList.Add(1);
            itemStateList.Add(2);
            itemStateList.Add(8);
            itemStateList.Add(9);

            // One authorised token is reused for every search page. The per-item lookup later uses
            // a token without auth instead.
            Open.Ralsavel.Request.RalsaVelToken token = RalsaVelTokenFactory.GetRalsaVelToken(DownloadTask.Shop);

            // The dictionary is keyed by item code and shared across all state passes, so an item
            // seen under several states is looked up and updated only once.
            Dictionary<string,  Entity> dicItemCodeAndEntPrd = new Dictionary<string, Entity>();

            foreach (int stateCode in itemStateList)
            {
                // The same DTO is mutated in place for each state; SearchItemList resets its page
                // index before paging.
                sellerSearchItemListDTO.ItemState = stateCode;
                SearchItemList(sellerSearchItemListDTO, token, dicItemCodeAndEntPrd);
            }

            //库存更新
            if (dicItemCodeAndEntPrd.Count > 0)
            {
                Entity entPrd = null;
                // Updates run in sequence, so an exception from one product stops the remaining
                // updates.
                foreach (KeyValuePair<string, Entity> keyValuePair in dicItemCodeAndEntPrd)
                {
                    entPrd = keyValuePair.Value;
                    if (entPrd != null)
                    {
                        UpdateItemAndSkuStock(entPrd);
                    }
                }
            }
        }

        private void UpdateItemAndSkuStock(Entity entPrd)
        {
            Open.Ralsavel.Request.GetItemDTO getItemDto = new Open.Ralsavel.Request.GetItemDTO();
            // The product's onlineKey serves as the item code. Setting the detail, extend and
            // parse flags to 0 asks only for basic item data.
            getItemDto.ItemCode = entPrd.GetString("onlineKey");
            getItemDto.NeedDetailInfo = 0;
            getItemDto.NeedExtendInfo = 0;
            getItemDto.NeedParseAttr = 0;
            Open.Ralsavel.Request.GetItemRequest request = new Open.Ralsavel.Request.GetItemRequest(getItemDto);
            Open.Ralsavel.Business.Item businessItem = new Open.Ralsavel.Business.Item();
            GetItemResponse response = null;
            // Up to three attempts are made, retrying only when GetItem returns null. An error
            // response is not retried.
            for (int loop = 0; loop < 3; loop++)
            {
                response = businessItem.GetItem(request, RalsaVelTokenFactory.CreateRalsaVelTokenNoAuth());
                if (response != null)
                {
                    break;
                }
            }
            if (response != null && response.IsError == false)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                // Maps each variant's skuOnlineKey to its sp_sellproperty row for this product. On
                // duplicate keys the first row is kept.
                Dictionary<long, Entity> dicSkuCodeAndEntSellProp = new Dictionary<long, Entity>();
                Entity entsql = new Entity("sp_sellproperty", dbHelper);
                string where = "itemid={0}";

                IList<Entity> ilSkl = entsql.FindByWhere(where, entPrd.GetInt("id"));
                if (ilSkl != null && ilSkl.Count > 0)
                {
                    foreach (Entity entPro in ilSkl)
                    {
                        if (!dicSkuCodeAndEntSellProp.ContainsKey(entPro.GetLong("skuOnlineKey")))
                        {
                            dicSkuCodeAndEntSellProp.Add(entPro.GetLong("skuOnlineKey"), entPro);
                        }
                    }
                }

                // The product row is written before its variant rows, with synchState and
                // synchDetail both set to 1.
                entPrd["price"] = response.ItemPrice;
                entPrd["nums"] = response.StockCount;
                entPrd["synchState"] = 1;
                entPrd["synchDetail"] = 1;
                entPrd["modifyDate"] = DateTime.Now;
                entPrd.UpdateByKey();

                Entity en = null;
                // Only stock entries whose StockId matches a local variant are written. Local
                // variants absent from the response keep their old price and count.
                foreach (Open.Ralsavel.Response.Stock sku in response.StockList)
                {
                    if (dicSkuCodeAndEntSellProp.ContainsKey(sku.StockId))
                    {
                        en = dicSkuCodeAndEntSellProp[sku.StockId];
                        en["price"] = sku.StockPrice;
                        en["nums"] = sku.StockCount;
                        en["modifytime"] = DateTime.Now;
                        en.UpdateByKey();
                    }
                }
            }
            else
            {
                // An error response for an item in the IS_PRE_DELETE state throws its own message.
                // Any other failure, including three null responses, is logged and throws a
                // generic one.
                if (response != null && response.ItemState == "IS_PRE_DELETE")
                {
                    throw new Exception("该商品可能不存在了");
                }
                ExceptionLog.WriteLog("GetItemResponse请求失败");
                throw new Exception("请求失败");
            }
        }
      
        private void SearchItemList(Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO, Open.Ralsavel.Request.RalsaVelToken token, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            // Each state pass starts from page 1 and walks forward until the page call reports
            // that paging should stop.
            sellerSearchItemListDTO.PageIndex = 1;
            Open.Ralsavel.Business.Item businessItem = new Open.Ralsavel.Business.Item();
            while (true)
            {
                bool stop = SearchItemList(sellerSearchItemListDTO, businessItem, token, dicItemCodeAndEntPrd);
                if (stop)
                {
                    break;
                }
                sellerSearchItemListDTO.PageIndex += 1;
            }
        }

        /// <summary>
        /// Returns true when the page comes back with a null or empty item list, which ends paging;
        /// false means the next page should be fetched. Errors throw instead of returning.
        /// </summary>
        private bool SearchItemList(Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO, Open.Ralsavel.Business.Item businessItem, Open.Ralsavel.Request.RalsaVelToken token, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            Open.Ralsavel.Request.SellerSearchItemListRequest request = null;
            Open.Ralsavel.Response.SellerSearchItemListResponse rsp = null;
            request = new Open.Ralsavel.Request.SellerSearchItemListRequest(sellerSearchItemListDTO);
            rsp = businessItem.GetSellerSearchItemList(request, token);
            if (rsp != null)
            {
                if (rsp.IsError == false)
                {
                    if (rsp.ItemList == null)
                    {
                        return true;
                    }
                    if (rsp.ItemList.Count == 0)
                    {
                        return true;
                    }
                    Entity entPrd = null;
                    foreach (Open.Ralsavel.Response.Item item in rsp.ItemList)
                    {
                        // Listings marked IS_PRE_DELETE or with StateCode 9 are not added here, so
                        // they receive no stock update.
                        if (item.ItemState != "IS_PRE_DELETE" && item.StateCode != 9)
                        {
                            // Codes already mapped skip the database lookup. Codes with no local
                            // row are not stored, so they are queried again if they appear on a
                            // later page or state.
                            if (!dicItemCodeAndEntPrd.ContainsKey(item.ItemCode))
                            {
                                entPrd = new Entity("sp_item");
                                string wherePrd = "onlineKey={0} and shopId={1}";
                                // A match requires both the listing's code in onlineKey and this
                                // task's shop id.
                                entPrd = entPrd.GetFirstByWhere(wherePrd, item.ItemCode, this.DownloadTask.ShopId);
                                if (entPrd != null)
                                {
                                    dicItemCodeAndEntPrd[item.ItemCode] = entPrd;
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception(rsp.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }
            return false;
        }
        #endregion       
    }
}
