/*
 * Pulls a shop's item list from the Ralsavel open API for four listing states and writes each
 * matching local sp_item record's sale state back to the database. Begin builds one search DTO and
 * one token, then for each state calls the paging SearchItemList, which calls the per-page
 * overload until a page comes back null or empty. The per-page method finds the local entity by
 * item code and shop id, sets its onSell and state fields, and stores it in a dictionary shared
 * across all states, so the first state that records an item code wins. Only after every state has
 * been searched does Begin mark each collected entity as synched and update it by key.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using DataUtil;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using Open.Ralsavel.Business;
using NetShop.Common;

namespace NetShop.Synch
{
    public class RalsaVelApiDownloadOfProductState: IRalsaVelApiDownload
    {
        #region IRalsaVelApiDownload 成员

        /// <summary>
        /// Must be set before Begin runs, since Begin and the page method read its Shop and ShopId.
        /// </summary>
        public IDownloadTask DownloadTask
        {
            get;
            set;
        }

        #endregion

        #region ITask 成员

        public void Begin()
        {
            Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO = new SellerSearchItemListDTO();
            sellerSearchItemListDTO.PageSize = 40;
            // The seller id is read from the shop's "username" field as a long.
            sellerSearchItemListDTO.SellerUin = DownloadTask.Shop.GetLong("username");

            #region 上架状态的筛选
            List<int> lstState = new List<int>();
            lstState.Add(1); //IS_SALE_ON_TIME(1,”定时上架”),
            lstState.Add(2); //IS_FOR_SALE(2,”已上架”),
            lstState.Add(8); //IS_IN_STORE(8,”在仓库中”),
            lstState.Add(9); //IS_SOLD_OUT(9,”已下架(已售完)”),
            #endregion

            // One token serves every state and every page of this run.
            Open.Ralsavel.Request.RalsaVelToken token = NetShop.OperateUtil.RalsaVelTokenFactory.GetRalsaVelToken(DownloadTask.Shop);
            // Keyed by item code and shared across all state searches, so an item found under an
            // earlier state or page is skipped later.
            Dictionary<string, Entity> dicItemCodeAndEntPrd = new Dictionary<string, Entity>();
            foreach (int state in lstState)
            {
                // The same DTO is reused; only ItemState changes here, and the pager resets
                // PageIndex.
                sellerSearchItemListDTO.ItemState = state;
                this.SearchItemList(sellerSearchItemListDTO, token,dicItemCodeAndEntPrd);
            }
            Entity entPrd = null;
            // Entities are written only after all searches finish; an exception from any page
            // leaves Begin before this point, so nothing collected is updated.
            if (dicItemCodeAndEntPrd.Count >0)
            {
                entPrd = null;
                foreach (KeyValuePair<string, Entity> kv in dicItemCodeAndEntPrd)
                {
                    entPrd = kv.Value;
                    if (entPrd != null)
                    {
                        entPrd["synchState"] = (int)NetShop.Common.SynchType.Synched;
                        entPrd["synchDetail"] = (int)NetShop.Common.SynchTypeDetail.Success;
                        entPrd["modifyDate"] = DateTime.Now;
                        entPrd.UpdateByKey();
                    }
                }
            }
        }

        #endregion

        private void SearchItemList(Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO, Open.Ralsavel.Request.RalsaVelToken token, Dictionary<string, Entity> dicItemCodeAndEntPrd)
        {
            // Needed because the DTO is reused: without the reset, the next state would start at
            // the page where the previous state stopped.
            sellerSearchItemListDTO.PageIndex = 1;
            Open.Ralsavel.Business.Item businessItem = new Open.Ralsavel.Business.Item();
            // The loop stops only when the page method returns true; API errors leave it by
            // exception.
            while (true)
            {
                if (this.SearchItemList(sellerSearchItemListDTO, businessItem, token,dicItemCodeAndEntPrd))
                {
                    break;
                }
                sellerSearchItemListDTO.PageIndex = sellerSearchItemListDTO.PageIndex + 1;
            }
        }

        /// <summary>
        /// Returns true when there are no more pages (null or empty list) and false after a
        /// processed page; a null response or an error response throws.
        /// </summary>
        private bool SearchItemList(Open.Ralsavel.Request.SellerSearchItemListDTO sellerSearchItemListDTO, Open.Ralsavel.Business.Item businessItem, Open.Ralsavel.Request.RalsaVelToken token,Dictionary<string,Entity> dicItemCodeAndEntPrd)
        {
            Open.Ralsavel.Request.SellerSearchItemListRequest itemRequest = null;
            Open.Ralsavel.Response.SellerSearchItemListResponse itemResponse = null;
            itemRequest = new SellerSearchItemListRequest(sellerSearchItemListDTO);
            itemResponse = businessItem.GetSellerSearchItemList(itemRequest, token);
            if (itemResponse != null)
            {
                if (!itemResponse.IsError)
                {
                    if (itemResponse.ItemList == null)
                    {
                        return true;
                    }
                    if (itemResponse.ItemList.Count == 0)
                    {
                        return true;
                    }
                    Entity entPrd = null;
                    foreach (Open.Ralsavel.Response.Item item in itemResponse.ItemList)
                    { 
                        //处理预删除的免费商品 或者 已售完 状态为9的
                        if(item.ItemState == "IS_PRE_DELETE" || item.StateCode ==9 || dicItemCodeAndEntPrd.ContainsKey(item.ItemCode))
                        {
                            // Skips pre-deleted items, items with StateCode 9, and codes already
                            // recorded.
                            continue;
                        }
                        // Items with no local record for this shop are ignored and never reach the
                        // dictionary.
                        entPrd = new Entity("sp_item").GetFirstByWhere("onlineKey={0} and shopId={1}", item.ItemCode, DownloadTask.ShopId);
                        if (entPrd != null)
                        {
                            switch (item.ItemState)
                            {
                                case "IS_FOR_SALE": //上架
                                    entPrd["onSell"] = (int)NetShop.Common.OnSell.Yes;
                                    entPrd["state"] = (int)NetShop.Common.ProductStateType.OnSell;
                                    break;

                                case "IS_IN_STORE": //在仓库中
                                    entPrd["onSell"] = (int)NetShop.Common.OnSell.Not;
                                    // An in-store item with StateCode 12 is stored as Deleted; any
                                    // other in-store code is stored as NotToSell.
                                    if (item.StateCode == 12) //销售被删除
                                    {
                                        entPrd["state"] = (int)ProductStateType.Deleted;
                                    }
                                    else
                                    {
                                        entPrd["state"] = (int)ProductStateType.NotToSell;
                                    }
                                    break;

                                case "IS_SOLD_OUT": //已卖完
                                    entPrd["onSell"] = (int)NetShop.Common.OnSell.Not;
                                    entPrd["state"] = (int)ProductStateType.SaleOut;
                                    break;

                                case "IS_SALE_ON_TIME":
                                    entPrd["onSell"] = (int)NetShop.Common.OnSell.TimeOn;
                                    // For example, a time of 08:30 gives onSellHour 8 and
                                    // onSellMin 30, and onSellDate is rewritten in yyyy-MM-dd
                                    // HH:mm:ss form.
                                    if (!string.IsNullOrEmpty(item.LastToSaleTime))
                                    {
                                        //上架时间 比如2013-09-24 00:00:00.0
                                        DateTime tempDate = DataConvert.ToDateTime(item.LastToSaleTime);
                                        entPrd["onSellDate"] = tempDate.ToString("yyyy-MM-dd HH:mm:ss");
                                        entPrd["onSellHour"] = tempDate.Hour;
                                        entPrd["onSellMin"] = tempDate.Minute;
                                    }
                                    // A timed listing counts as not for sale until its time
                                    // arrives.
                                    entPrd["state"] = (int)NetShop.Common.ProductStateType.NotToSell;
                                    break;

                                default:
                                    // This continue moves on to the next item, so an unknown state
                                    // leaves the entity out of the dictionary and it is neither
                                    // updated nor marked synched.
                                    continue;
                            }
                            dicItemCodeAndEntPrd[item.ItemCode] = entPrd;
                        }
                    }
                }
                else
                {
                    // An API error aborts the whole download with the API's own message.
                    throw new Exception(itemResponse.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }
            // False tells the pager to fetch the next page.
            return false;
        }
    }
}
