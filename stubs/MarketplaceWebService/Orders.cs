// Stand-in for Amazon's MWS Orders client library (namespaces MarketplaceWebServiceOrders and
// MarketplaceWebServiceOrders.Model): the calls and classes the project uses, answering from the
// seller's stored orders in the local store (MwsLocalStore).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using MarketplaceWebService;
using MarketplaceWebServiceOrders.Model;

namespace MarketplaceWebServiceOrders.Model
{
    public class ResponseMetadata
    {
        public string RequestId { get; set; }
    }

    public enum OrderStatusEnum
    {
        Pending = 0,
        Unshipped = 1,
        PartiallyShipped = 2,
        Shipped = 3,
        Canceled = 4,
        Unfulfillable = 5,
        InvoiceUnconfirmed = 6,
    }

    public enum FulfillmentChannelEnum
    {
        MFN = 0,
        AFN = 1,
    }

    public enum PaymentMethodEnum
    {
        COD,
        CVS,
        Other,
    }

    public class Money
    {
        public string CurrencyCode { get; set; }
        public string Amount { get; set; }
        public bool IsSetAmount() { return Amount != null; }
    }

    public class Address
    {
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string StateOrRegion { get; set; }
        public string PostalCode { get; set; }
        public string Phone { get; set; }
    }

    public class Order
    {
        private DateTime? purchaseDate, lastUpdateDate;
        private OrderStatusEnum? orderStatus;
        private FulfillmentChannelEnum? fulfillmentChannel;

        public string AmazonOrderId { get; set; }
        public DateTime PurchaseDate { get { return purchaseDate.GetValueOrDefault(); } set { purchaseDate = value; } }
        [XmlIgnore] public bool PurchaseDateSpecified { get { return purchaseDate.HasValue; } set { } }
        public DateTime LastUpdateDate { get { return lastUpdateDate.GetValueOrDefault(); } set { lastUpdateDate = value; } }
        [XmlIgnore] public bool LastUpdateDateSpecified { get { return lastUpdateDate.HasValue; } set { } }
        public OrderStatusEnum OrderStatus { get { return orderStatus.GetValueOrDefault(); } set { orderStatus = value; } }
        [XmlIgnore] public bool OrderStatusSpecified { get { return orderStatus.HasValue; } set { } }
        public FulfillmentChannelEnum FulfillmentChannel { get { return fulfillmentChannel.GetValueOrDefault(); } set { fulfillmentChannel = value; } }
        [XmlIgnore] public bool FulfillmentChannelSpecified { get { return fulfillmentChannel.HasValue; } set { } }
        public string ShipServiceLevel { get; set; }
        public Address ShippingAddress { get; set; }
        public Money OrderTotal { get; set; }
        public PaymentMethodEnum PaymentMethod { get; set; }
        public string BuyerEmail { get; set; }
        public string BuyerName { get; set; }

        public bool IsSetAmazonOrderId() { return AmazonOrderId != null; }
        public bool IsSetPurchaseDate() { return purchaseDate.HasValue; }
        public bool IsSetLastUpdateDate() { return lastUpdateDate.HasValue; }
        public bool IsSetOrderStatus() { return orderStatus.HasValue; }
        public bool IsSetFulfillmentChannel() { return fulfillmentChannel.HasValue; }
        public bool IsSetShipServiceLevel() { return ShipServiceLevel != null; }
        public bool IsSetShippingAddress() { return ShippingAddress != null; }
        public bool IsSetOrderTotal() { return OrderTotal != null; }
    }

    public class InvoiceData
    {
        public string InvoiceRequirement { get; set; }
        public string BuyerSelectedInvoiceCategory { get; set; }
        public string InvoiceTitle { get; set; }
        public string InvoiceInformation { get; set; }
        public bool IsSetInvoiceRequirement() { return InvoiceRequirement != null; }
        public bool IsSetBuyerSelectedInvoiceCategory() { return BuyerSelectedInvoiceCategory != null; }
        public bool IsSetInvoiceTitle() { return InvoiceTitle != null; }
        public bool IsSetInvoiceInformation() { return InvoiceInformation != null; }
    }

    public class OrderItem
    {
        private decimal? quantityOrdered, quantityShipped;

        public string ASIN { get; set; }
        public string SellerSKU { get; set; }
        public string OrderItemId { get; set; }
        public string Title { get; set; }
        public decimal QuantityOrdered { get { return quantityOrdered.GetValueOrDefault(); } set { quantityOrdered = value; } }
        [XmlIgnore] public bool QuantityOrderedSpecified { get { return quantityOrdered.HasValue; } set { } }
        public decimal QuantityShipped { get { return quantityShipped.GetValueOrDefault(); } set { quantityShipped = value; } }
        [XmlIgnore] public bool QuantityShippedSpecified { get { return quantityShipped.HasValue; } set { } }
        public Money ItemPrice { get; set; }
        public Money ShippingPrice { get; set; }
        public Money ShippingDiscount { get; set; }
        public InvoiceData InvoiceData { get; set; }

        public bool IsSetASIN() { return ASIN != null; }
        public bool IsSetSellerSKU() { return SellerSKU != null; }
        public bool IsSetOrderItemId() { return OrderItemId != null; }
        public bool IsSetTitle() { return Title != null; }
        public bool IsSetQuantityOrdered() { return quantityOrdered.HasValue; }
        public bool IsSetQuantityShipped() { return quantityShipped.HasValue; }
        public bool IsSetItemPrice() { return ItemPrice != null; }
        public bool IsSetInvoiceData() { return InvoiceData != null; }
    }

    public class MarketplaceIdList
    {
        private List<string> id = new List<string>();
        public List<string> Id { get { return id; } set { id = value ?? new List<string>(); } }
    }

    public class OrderStatusList
    {
        private List<OrderStatusEnum> status = new List<OrderStatusEnum>();
        public List<OrderStatusEnum> Status { get { return status; } set { status = value ?? new List<OrderStatusEnum>(); } }
    }

    public class OrderIdList
    {
        private List<string> id = new List<string>();
        public List<string> Id { get { return id; } set { id = value ?? new List<string>(); } }
    }

    public class OrderList
    {
        private List<Order> order = new List<Order>();
        public List<Order> Order { get { return order; } set { order = value; } }
    }

    public class OrderItemList
    {
        private List<OrderItem> orderItem = new List<OrderItem>();
        public List<OrderItem> OrderItem { get { return orderItem; } set { orderItem = value; } }
        public bool IsSetOrderItem() { return orderItem != null && orderItem.Count > 0; }
    }

    public class ListOrdersRequest
    {
        private DateTime? createdAfter;
        public string SellerId { get; set; }
        public MarketplaceIdList MarketplaceId { get; set; }
        public DateTime CreatedAfter { get { return createdAfter.GetValueOrDefault(); } set { createdAfter = value; } }
        public OrderStatusList OrderStatus { get; set; }
        public string BuyerEmail { get; set; }
        internal DateTime? CreatedAfterValue { get { return createdAfter; } }
    }

    public class ListOrdersResult
    {
        public OrderList Orders { get; set; }
        public string NextToken { get; set; }
        public bool IsSetOrders() { return Orders != null; }
        public bool IsSetNextToken() { return NextToken != null; }
    }

    public class ListOrdersResponse
    {
        public ListOrdersResult ListOrdersResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetListOrdersResult() { return ListOrdersResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class ListOrdersByNextTokenRequest
    {
        public string SellerId { get; set; }
        public string NextToken { get; set; }
    }

    public class ListOrdersByNextTokenResult
    {
        public OrderList Orders { get; set; }
        public string NextToken { get; set; }
        public bool IsSetOrders() { return Orders != null; }
        public bool IsSetNextToken() { return NextToken != null; }
    }

    public class ListOrdersByNextTokenResponse
    {
        public ListOrdersByNextTokenResult ListOrdersByNextTokenResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetListOrdersByNextTokenResult() { return ListOrdersByNextTokenResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class ListOrderItemsRequest
    {
        public string SellerId { get; set; }
        public string AmazonOrderId { get; set; }
    }

    public class ListOrderItemsResult
    {
        public string AmazonOrderId { get; set; }
        public OrderItemList OrderItems { get; set; }
        public string NextToken { get; set; }
        public bool IsSetOrderItems() { return OrderItems != null; }
        public bool IsSetNextToken() { return NextToken != null; }
    }

    public class ListOrderItemsResponse
    {
        public ListOrderItemsResult ListOrderItemsResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetListOrderItemsResult() { return ListOrderItemsResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class ListOrderItemsByNextTokenRequest
    {
        public string SellerId { get; set; }
        public string NextToken { get; set; }
    }

    public class ListOrderItemsByNextTokenResult
    {
        public string AmazonOrderId { get; set; }
        public OrderItemList OrderItems { get; set; }
        public string NextToken { get; set; }
        public bool IsSetOrderItems() { return OrderItems != null; }
        public bool IsSetNextToken() { return NextToken != null; }
    }

    public class ListOrderItemsByNextTokenResponse
    {
        public ListOrderItemsByNextTokenResult ListOrderItemsByNextTokenResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetListOrderItemsByNextTokenResult() { return ListOrderItemsByNextTokenResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }

    public class GetOrderRequest
    {
        public string SellerId { get; set; }
        public OrderIdList AmazonOrderId { get; set; }
    }

    public class GetOrderResult
    {
        public OrderList Orders { get; set; }
    }

    public class GetOrderResponse
    {
        public GetOrderResult GetOrderResult { get; set; }
        public ResponseMetadata ResponseMetadata { get; set; }
        public bool IsSetGetOrderResult() { return GetOrderResult != null; }
        public bool IsSetResponseMetadata() { return ResponseMetadata != null; }
    }
}

namespace MarketplaceWebServiceOrders
{
    public interface MarketplaceWebServiceOrders
    {
        ListOrdersResponse ListOrders(ListOrdersRequest request);
        ListOrdersByNextTokenResponse ListOrdersByNextToken(ListOrdersByNextTokenRequest request);
        ListOrderItemsResponse ListOrderItems(ListOrderItemsRequest request);
        ListOrderItemsByNextTokenResponse ListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest request);
        GetOrderResponse GetOrder(GetOrderRequest request);
    }

    public class MarketplaceWebServiceOrdersConfig
    {
        public string ServiceURL { get; set; }
    }

    public class MarketplaceWebServiceOrdersException : Exception
    {
        public MarketplaceWebServiceOrdersException(string errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }

    /// <summary>
    /// Lists pages of the seller's stored orders (newest last) and of an order's items. A NextToken carries
    /// the query and the position of the next page.
    /// </summary>
    public class MarketplaceWebServiceOrdersClient : MarketplaceWebServiceOrders
    {
        /// <summary>
        /// The page size is fixed at 100 orders, and ListOrdersRequest here has no
        /// MaxResultsPerPage, while the real ListOrders call lets the caller ask for fewer orders
        /// per page.
        /// </summary>
        internal const int OrdersPerPage = 100;
        internal const int ItemsPerPage = 20;
        private readonly string accessKeyId;
        private readonly string secretAccessKey;

        /// <summary>
        /// The constructor keeps only the two keys and ignores the application name, the version
        /// and the config with its ServiceURL, so no request leaves the process; the library client
        /// sends signed HTTP requests to ServiceURL instead, and here the keys are checked only
        /// when each call reaches MwsLocalStore.KeyError.
        /// </summary>
        public MarketplaceWebServiceOrdersClient(string applicationName, string applicationVersion, string awsAccessKeyId, string awsSecretAccessKey, MarketplaceWebServiceOrdersConfig config)
        {
            accessKeyId = awsAccessKeyId;
            secretAccessKey = awsSecretAccessKey;
        }

        private List<StoredOrder> Orders(string sellerId)
        {
            string[] keyError = MwsLocalStore.KeyError(accessKeyId, secretAccessKey);
            if (keyError != null)
                throw new MarketplaceWebServiceOrdersException(keyError[0], keyError[1]);
            if (string.IsNullOrEmpty(sellerId))
                throw new MarketplaceWebServiceOrdersException("InvalidParameterValue", "SellerId is required.");
            return MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredOrder>(sellerId, "orders.xml"));
        }

        private static ResponseMetadata Metadata()
        {
            return new ResponseMetadata { RequestId = Guid.NewGuid().ToString() };
        }

        /// <summary>
        /// A token is the Base64 of the query fields joined by newlines, so anyone can decode it or
        /// build one by hand, unlike the service's opaque tokens; for example, Token("items", "A1",
        /// "20") encodes the text items, A1 and 20 on three lines.
        /// </summary>
        private static string Token(params string[] parts)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join("\n", parts)));
        }

        private static string[] Untoken(string token)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(token ?? string.Empty)).Split('\n');
            }
            catch (FormatException)
            {
                throw new MarketplaceWebServiceOrdersException("InvalidParameterValue", "Invalid NextToken.");
            }
        }

        /// <summary>Orders matching the query from a position on; sets the token of the next page if any.</summary>
        private OrderList Page(string sellerId, long createdAfter, string statuses, string buyerEmail, int start, out string nextToken)
        {
            // Only CreatedAfter (compared with PurchaseDate), the status codes and the buyer email
            // filter the orders, and MarketplaceId is ignored; an unset CreatedAfter arrives as 0
            // ticks and sets no lower bound, whereas the service rejects a ListOrders request that
            // gives neither CreatedAfter nor LastUpdatedAfter.
            List<Order> matched = Orders(sellerId).Select(o => o.Order)
                .Where(o => createdAfter == 0 || o.PurchaseDate >= new DateTime(createdAfter))
                .Where(o => statuses.Length == 0 || statuses.Split(',').Contains(((int)o.OrderStatus).ToString()))
                .Where(o => string.IsNullOrEmpty(buyerEmail) || o.BuyerEmail == buyerEmail)
                .OrderBy(o => o.PurchaseDate).ToList();
            // A token is issued only while orders remain past this page. With 250 matches, start 0
            // yields a token for 100, start 100 yields one for 200, and start 200 returns the last
            // 50 orders with a null token, because 250 is not greater than 300.
            nextToken = matched.Count > start + OrdersPerPage ? Token("orders", createdAfter.ToString(), statuses, buyerEmail ?? string.Empty, (start + OrdersPerPage).ToString()) : null;
            return new OrderList { Order = matched.Skip(start).Take(OrdersPerPage).ToList() };
        }

        public ListOrdersResponse ListOrders(ListOrdersRequest request)
        {
            string statuses = request.OrderStatus == null ? string.Empty : string.Join(",", request.OrderStatus.Status.Select(s => ((int)s).ToString()));
            string next;
            OrderList orders = Page(request.SellerId, request.CreatedAfterValue.HasValue ? request.CreatedAfterValue.Value.Ticks : 0, statuses, request.BuyerEmail, 0, out next);
            return new ListOrdersResponse { ListOrdersResult = new ListOrdersResult { Orders = orders, NextToken = next }, ResponseMetadata = Metadata() };
        }

        public ListOrdersByNextTokenResponse ListOrdersByNextToken(ListOrdersByNextTokenRequest request)
        {
            string[] t = Untoken(request.NextToken);
            if (t.Length != 5 || t[0] != "orders") throw new MarketplaceWebServiceOrdersException("InvalidParameterValue", "Invalid NextToken.");
            string next;
            OrderList orders = Page(request.SellerId, long.Parse(t[1]), t[2], t[3], int.Parse(t[4]), out next);
            return new ListOrdersByNextTokenResponse { ListOrdersByNextTokenResult = new ListOrdersByNextTokenResult { Orders = orders, NextToken = next }, ResponseMetadata = Metadata() };
        }

        private OrderItemList Items(string sellerId, string orderId, int start, out string nextToken)
        {
            StoredOrder order = Orders(sellerId).FirstOrDefault(o => o.Order.AmazonOrderId == orderId);
            if (order == null) throw new MarketplaceWebServiceOrdersException("InvalidParameterValue", "Invalid AmazonOrderId: " + orderId);
            nextToken = order.Items.Count > start + ItemsPerPage ? Token("items", orderId, (start + ItemsPerPage).ToString()) : null;
            return new OrderItemList { OrderItem = order.Items.Skip(start).Take(ItemsPerPage).ToList() };
        }

        public ListOrderItemsResponse ListOrderItems(ListOrderItemsRequest request)
        {
            string next;
            OrderItemList items = Items(request.SellerId, request.AmazonOrderId, 0, out next);
            return new ListOrderItemsResponse { ListOrderItemsResult = new ListOrderItemsResult { AmazonOrderId = request.AmazonOrderId, OrderItems = items, NextToken = next }, ResponseMetadata = Metadata() };
        }

        public ListOrderItemsByNextTokenResponse ListOrderItemsByNextToken(ListOrderItemsByNextTokenRequest request)
        {
            string[] t = Untoken(request.NextToken);
            if (t.Length != 3 || t[0] != "items") throw new MarketplaceWebServiceOrdersException("InvalidParameterValue", "Invalid NextToken.");
            string next;
            OrderItemList items = Items(request.SellerId, t[1], int.Parse(t[2]), out next);
            return new ListOrderItemsByNextTokenResponse { ListOrderItemsByNextTokenResult = new ListOrderItemsByNextTokenResult { AmazonOrderId = t[1], OrderItems = items, NextToken = next }, ResponseMetadata = Metadata() };
        }

        public GetOrderResponse GetOrder(GetOrderRequest request)
        {
            List<string> ids = request.AmazonOrderId == null ? new List<string>() : request.AmazonOrderId.Id;
            // Ids are matched against the whole store with no limit on how many may be asked for,
            // whereas the service accepts at most 50 order ids per GetOrder call; the orders come
            // back in store order, not in the order of the ids in the request.
            List<Order> orders = Orders(request.SellerId).Select(o => o.Order).Where(o => ids.Contains(o.AmazonOrderId)).ToList();
            return new GetOrderResponse { GetOrderResult = new GetOrderResult { Orders = new OrderList { Order = orders } }, ResponseMetadata = Metadata() };
        }
    }
}
