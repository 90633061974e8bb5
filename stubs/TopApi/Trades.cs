// Stand-in for Top.Api's trade, refund, rate and logistics calls (Taobao open-platform client
// library: Top.Api.Request and Top.Api.Response for taobao.trades.sold.get, taobao.trade.fullinfo.get,
// taobao.trade.memo.update, taobao.traderate.add / list.add, taobao.refund.get,
// taobao.logistics.offline.send / dummy.send / orders.detail.get / address.search): the fields
// the project sets and reads; each request answers from the seller's trades in the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    internal static class TradeFilter
    {
        internal static TResponse NotFound<TResponse>() where TResponse : TopResponse, new()
        {
            return TopStore.Fail<TResponse>("isv.trade-not-exist", "交易不存在");
        }

        internal static bool HasStatus(Trade trade, string status)
        {
            switch (status)
            {
                case null:
                case "":
                    return true;
                case "ALL_WAIT_PAY":
                    return trade.Status == "WAIT_BUYER_PAY" || trade.Status == "TRADE_NO_CREATE_PAY";
                case "ALL_CLOSED":
                    return trade.Status == "TRADE_CLOSED" || trade.Status == "TRADE_CLOSED_BY_TAOBAO";
                default:
                    return trade.Status == status;
            }
        }

        internal static bool HasRateStatus(Trade trade, string rateStatus)
        {
            switch (rateStatus)
            {
                case "RATE_UNBUYER":
                    return !trade.BuyerRate;
                case "RATE_UNSELLER":
                    return !trade.SellerRate;
                case "RATE_BUYER_UNSELLER":
                    return trade.BuyerRate && !trade.SellerRate;
                case "RATE_UNBUYER_SELLER":
                    return !trade.BuyerRate && trade.SellerRate;
                case "RATE_BUYER_SELLER":
                    return trade.BuyerRate && trade.SellerRate;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The seller sent the goods: the trade and its orders wait for the buyer to confirm.
        /// </summary>
        internal static void Send(Trade trade)
        {
            trade.Status = "WAIT_BUYER_CONFIRM_GOODS";
            trade.ConsignTime = TopStore.Now();
            if (trade.Orders != null)
            {
                foreach (Order order in trade.Orders.Where(o => o.Status == "WAIT_SELLER_SEND_GOODS"))
                {
                    order.Status = "WAIT_BUYER_CONFIRM_GOODS";
                }
            }
        }

        internal static void Rate(TopShop shop, Trade trade, string role, string result, string content)
        {
            TradeRate rate = new TradeRate();
            rate.Tid = trade.Tid;
            rate.Role = role;
            rate.Result = result;
            rate.Content = content;
            rate.Created = TopStore.Now();
            shop.TradeRates.Add(rate);
            if (role == "seller")
            {
                trade.SellerRate = true;
            }
            else
            {
                trade.BuyerRate = true;
            }
            shop.Changed = true;
        }
    }

    /// <summary>卖出的交易, newest first, filtered by status, rate status, buyer and created time.</summary>
    public class TradesSoldGetRequest : ITopRequest<TradesSoldGetResponse>, IStoreRequest
    {
        /// <summary>
        /// Top.Api's client validates a request before sending it, and taobao.trades.sold.get
        /// requires fields, so a missing value comes back as an error answer there. This stub has
        /// no such check: with Fields null or empty, StoreXml.Select returns each whole trade.
        /// </summary>
        public string Fields { get; set; }
        public long? PageNo { get; set; }
        public long? PageSize { get; set; }
        public string Status { get; set; }
        public string RateStatus { get; set; }
        public string BuyerNick { get; set; }
        public DateTime? StartCreated { get; set; }
        public DateTime? EndCreated { get; set; }

        public string GetApiName() { return "taobao.trades.sold.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            List<Trade> trades = shop.Trades.Where(t =>
            {
                DateTime? created = TopStore.ToDate(t.Created);
                return TradeFilter.HasStatus(t, Status) && TradeFilter.HasRateStatus(t, RateStatus)
                    && (string.IsNullOrEmpty(BuyerNick) || t.BuyerNick == BuyerNick)
                    && (!StartCreated.HasValue || (created.HasValue && created.Value >= StartCreated.Value))
                    && (!EndCreated.HasValue || (created.HasValue && created.Value <= EndCreated.Value));
            }).OrderByDescending(t => TopStore.ToDate(t.Created)).ThenByDescending(t => t.Tid).ToList();
            TradesSoldGetResponse response = new TradesSoldGetResponse();
            response.TotalResults = trades.Count;
            response.Trades = TopStore.Page(trades, PageNo, PageSize, 40).Select(t => StoreXml.Select(t, Fields)).ToList();
            return response;
        }
    }

    /// <summary>单笔交易的详细信息</summary>
    public class TradeFullinfoGetRequest : ITopRequest<TradeFullinfoGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? Tid { get; set; }

        public string GetApiName() { return "taobao.trade.fullinfo.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<TradeFullinfoGetResponse>();
            }
            TradeFullinfoGetResponse response = new TradeFullinfoGetResponse();
            response.Trade = StoreXml.Select(trade, Fields);
            return response;
        }
    }

    /// <summary>修改交易备注: Reset clears the memo; Flag sets the memo flag.</summary>
    public class TradeMemoUpdateRequest : ITopRequest<TradeMemoUpdateResponse>, IStoreRequest
    {
        public long? Tid { get; set; }
        public string Memo { get; set; }
        public long? Flag { get; set; }
        public bool? Reset { get; set; }

        public string GetApiName() { return "taobao.trade.memo.update"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<TradeMemoUpdateResponse>();
            }
            trade.SellerMemo = Reset.GetValueOrDefault() ? null : Memo ?? trade.SellerMemo;
            trade.SellerFlag = Flag ?? trade.SellerFlag;
            shop.Changed = true;
            return new TradeMemoUpdateResponse();
        }
    }

    /// <summary>新增单个评价</summary>
    public class TraderateAddRequest : ITopRequest<TraderateAddResponse>, IStoreRequest
    {
        public long? Tid { get; set; }
        public string Role { get; set; }
        public string Result { get; set; }
        public string Content { get; set; }

        public string GetApiName() { return "taobao.traderate.add"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<TraderateAddResponse>();
            }
            TradeFilter.Rate(shop, trade, Role, Result, Content);
            return new TraderateAddResponse();
        }
    }

    /// <summary>针对父子订单新增批量评价</summary>
    public class TraderateListAddRequest : ITopRequest<TraderateListAddResponse>, IStoreRequest
    {
        public long? Tid { get; set; }
        public string Role { get; set; }
        public string Result { get; set; }
        public string Content { get; set; }

        public string GetApiName() { return "taobao.traderate.list.add"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<TraderateListAddResponse>();
            }
            TradeFilter.Rate(shop, trade, Role, Result, Content);
            return new TraderateListAddResponse();
        }
    }

    /// <summary>单笔退款详情</summary>
    public class RefundGetRequest : ITopRequest<RefundGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? RefundId { get; set; }

        public string GetApiName() { return "taobao.refund.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Refund refund = shop.Refunds.FirstOrDefault(r => r.RefundId == RefundId.GetValueOrDefault());
            if (refund == null)
            {
                return TopStore.Fail<RefundGetResponse>("isv.refund-not-exist", "退款不存在");
            }
            RefundGetResponse response = new RefundGetResponse();
            response.Refund = StoreXml.Select(refund, Fields);
            return response;
        }
    }

    /// <summary>自己联系物流（线下物流）发货: keeps the shipping and marks the trade sent.</summary>
    public class LogisticsOfflineSendRequest : ITopRequest<LogisticsOfflineSendResponse>, IStoreRequest
    {
        public long? Tid { get; set; }
        public string OutSid { get; set; }
        public string CompanyCode { get; set; }

        public string GetApiName() { return "taobao.logistics.offline.send"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<LogisticsOfflineSendResponse>();
            }
            if (trade.Status != "WAIT_SELLER_SEND_GOODS")
            {
                return TopStore.Fail<LogisticsOfflineSendResponse>("isv.logistics-offline-service-error:TRADE_STATUS_ERROR", "交易状态不允许发货");
            }
            Shipping shipping = new Shipping();
            shipping.Tid = trade.Tid;
            shipping.OutSid = OutSid;
            shipping.CompanyName = CompanyCode;
            shop.Shippings.Add(shipping);
            TradeFilter.Send(trade);
            shop.Changed = true;
            return new LogisticsOfflineSendResponse();
        }
    }

    /// <summary>无需物流（虚拟）发货: marks the trade sent.</summary>
    public class LogisticsDummySendRequest : ITopRequest<LogisticsDummySendResponse>, IStoreRequest
    {
        public long? Tid { get; set; }

        public string GetApiName() { return "taobao.logistics.dummy.send"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Trade trade = shop.FindTrade(Tid);
            if (trade == null)
            {
                return TradeFilter.NotFound<LogisticsDummySendResponse>();
            }
            if (trade.Status != "WAIT_SELLER_SEND_GOODS")
            {
                return TopStore.Fail<LogisticsDummySendResponse>("isv.logistics-dummy-service-error:TRADE_STATUS_ERROR", "交易状态不允许发货");
            }
            TradeFilter.Send(trade);
            shop.Changed = true;
            return new LogisticsDummySendResponse();
        }
    }

    /// <summary>物流订单详情: the shippings of the trade.</summary>
    public class LogisticsOrdersDetailGetRequest : ITopRequest<LogisticsOrdersDetailGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public long? Tid { get; set; }

        public string GetApiName() { return "taobao.logistics.orders.detail.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            LogisticsOrdersDetailGetResponse response = new LogisticsOrdersDetailGetResponse();
            response.Shippings = shop.Shippings.Where(s => !Tid.HasValue || s.Tid == Tid.Value).Select(s => StoreXml.Select(s, Fields)).ToList();
            return response;
        }
    }

    /// <summary>卖家地址库</summary>
    public class LogisticsAddressSearchRequest : ITopRequest<LogisticsAddressSearchResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.logistics.address.search"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            LogisticsAddressSearchResponse response = new LogisticsAddressSearchResponse();
            response.Addresses = shop.Addresses;
            return response;
        }
    }
}

namespace Top.Api.Response
{
    public class TradesSoldGetResponse : TopResponse
    {
        public long TotalResults { get; set; }
        public List<Trade> Trades { get; set; }
    }

    public class TradeFullinfoGetResponse : TopResponse
    {
        public Trade Trade { get; set; }
    }

    /// <summary>
    /// In Top.Api this answer carries the updated trade (its tid and modified time). This stub's
    /// answer has no field, so a caller can only test IsError.
    /// </summary>
    public class TradeMemoUpdateResponse : TopResponse
    {
    }

    /// <summary>
    /// In Top.Api this answer carries a TradeRate for the rate just added. This stub returns it
    /// empty; the rate is only kept in the shop's TradeRates.
    /// </summary>
    public class TraderateAddResponse : TopResponse
    {
    }

    /// <summary>
    /// Like TraderateAddResponse, this answer is empty here, whereas in Top.Api it carries the rate
    /// that was added.
    /// </summary>
    public class TraderateListAddResponse : TopResponse
    {
    }

    public class RefundGetResponse : TopResponse
    {
        public Refund Refund { get; set; }
    }

    /// <summary>
    /// In Top.Api this answer holds a Shipping whose IsSuccess the caller reads. This stub has
    /// none, so success shows only as IsError being false.
    /// </summary>
    public class LogisticsOfflineSendResponse : TopResponse
    {
    }

    /// <summary>
    /// As with the offline send, Top.Api answers with a Shipping that carries IsSuccess. Here the
    /// answer is empty, and success is only the absence of an error.
    /// </summary>
    public class LogisticsDummySendResponse : TopResponse
    {
    }

    public class LogisticsOrdersDetailGetResponse : TopResponse
    {
        public List<Shipping> Shippings { get; set; }
    }

    public class LogisticsAddressSearchResponse : TopResponse
    {
        public List<AddressResult> Addresses { get; set; }
    }
}
