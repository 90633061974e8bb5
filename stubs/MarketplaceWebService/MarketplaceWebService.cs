// Stand-in for the MarketplaceWebService namespace of Amazon's MWS Feeds/Reports client library
// (service interface, client, config, exception). The client does the marketplace's part on the local
// store (MwsLocalStore): a feed is processed when it is submitted and its processing report kept; a
// report request makes the seller's listings report at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using MarketplaceWebService.Model;
using OrderItem = MarketplaceWebServiceOrders.Model.OrderItem;
using OrderStatusEnum = MarketplaceWebServiceOrders.Model.OrderStatusEnum;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebService
{
    public interface MarketplaceWebService
    {
        SubmitFeedResponse SubmitFeed(SubmitFeedRequest request);
        GetFeedSubmissionListResponse GetFeedSubmissionList(GetFeedSubmissionListRequest request);
        GetFeedSubmissionResultResponse GetFeedSubmissionResult(GetFeedSubmissionResultRequest request);
        RequestReportResponse RequestReport(RequestReportRequest request);
        GetReportRequestListResponse GetReportRequestList(GetReportRequestListRequest request);
        GetReportListResponse GetReportList(GetReportListRequest request);
        GetReportResponse GetReport(GetReportRequest request);
    }

    public class MarketplaceWebServiceConfig
    {
        public string ServiceURL { get; set; }
    }

    public class MarketplaceWebServiceException : Exception
    {
        public MarketplaceWebServiceException(string errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }

    public class MarketplaceWebServiceClient : MarketplaceWebService
    {
        /// <summary>Column headers of the listings report (_GET_MERCHANT_LISTINGS_DATA_).</summary>
        internal static readonly string[] ListingsHeaders = { "商品名称", "商品描述", "商品编号", "卖家 SKU", "商品价格", "数量", "创建日期", "商品编码类型", "商品备注", "商品状况", "商品编码", "配送渠道" };

        private readonly string accessKeyId;
        private readonly string secretAccessKey;

        /// <summary>
        /// The real client takes its endpoint from config.ServiceURL and puts the application name
        /// and version into its User-Agent; this stub ignores all three and keeps only the keys,
        /// for MwsLocalStore.KeyError.
        /// </summary>
        public MarketplaceWebServiceClient(string awsAccessKeyId, string awsSecretAccessKey, string applicationName, string applicationVersion, MarketplaceWebServiceConfig config)
        {
            accessKeyId = awsAccessKeyId;
            secretAccessKey = awsSecretAccessKey;
        }

        /// <summary>Base64 MD5 of the stream's content from its current position (the position ends at the end).</summary>
        public static string CalculateContentMD5(Stream content)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(content));
            }
        }

        private string Seller(string merchant)
        {
            string[] keyError = MwsLocalStore.KeyError(accessKeyId, secretAccessKey);
            if (keyError != null)
                throw new MarketplaceWebServiceException(keyError[0], keyError[1]);
            if (string.IsNullOrEmpty(merchant))
                throw new MarketplaceWebServiceException("InvalidParameterValue", "Merchant is required.");
            return merchant;
        }

        private static ResponseMetadata Metadata()
        {
            // This stub makes a new GUID for every call, while the real client returns the
            // RequestId that the service sent back.
            return new ResponseMetadata { RequestId = Guid.NewGuid().ToString() };
        }

        public SubmitFeedResponse SubmitFeed(SubmitFeedRequest request)
        {
            string seller = Seller(request.Merchant);
            if (request.FeedContent == null)
                throw new MarketplaceWebServiceException("InvalidParameterValue", "FeedContent is required.");
            MemoryStream content = new MemoryStream();
            request.FeedContent.CopyTo(content);
            content.Position = 0;
            if (request.ContentMD5 != CalculateContentMD5(content))
                throw new MarketplaceWebServiceException("ContentMD5DoesNotMatch", "The Content-MD5 you specified did not match what we received.");
            FeedSubmissionInfo info = MwsLocalStore.Locked(() =>
            {
                // The status is _DONE_ from the start, while the real service answers _SUBMITTED_
                // and later moves the feed through _IN_PROGRESS_ to _DONE_.
                StoredFeed feed = new StoredFeed
                {
                    FeedSubmissionId = MwsLocalStore.NextId(seller, "feed", 50001).ToString(),
                    FeedType = request.FeedType,
                    SubmittedDate = DateTime.Now,
                    FeedProcessingStatus = "_DONE_"
                };
                File.WriteAllBytes(MwsLocalStore.FilePath(seller, "feed_" + feed.FeedSubmissionId + ".xml"), content.ToArray());
                XDocument report = new FeedProcessor(seller, feed.FeedSubmissionId).Process(content.ToArray());
                report.Save(MwsLocalStore.FilePath(seller, "feed_" + feed.FeedSubmissionId + ".result.xml"));
                List<StoredFeed> feeds = MwsLocalStore.Load<StoredFeed>(seller, "feeds.xml");
                feeds.Add(feed);
                MwsLocalStore.Save(seller, "feeds.xml", feeds);
                return ToInfo(feed);
            });
            return new SubmitFeedResponse { SubmitFeedResult = new SubmitFeedResult { FeedSubmissionInfo = info }, ResponseMetadata = Metadata() };
        }

        private static FeedSubmissionInfo ToInfo(StoredFeed feed)
        {
            return new FeedSubmissionInfo { FeedSubmissionId = feed.FeedSubmissionId, FeedType = feed.FeedType, SubmittedDate = feed.SubmittedDate, FeedProcessingStatus = feed.FeedProcessingStatus };
        }

        public GetFeedSubmissionListResponse GetFeedSubmissionList(GetFeedSubmissionListRequest request)
        {
            string seller = Seller(request.Merchant);
            List<string> ids = request.FeedSubmissionIdList == null ? new List<string>() : request.FeedSubmissionIdList.Id;
            List<StoredFeed> feeds = MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredFeed>(seller, "feeds.xml"));
            GetFeedSubmissionListResult result = new GetFeedSubmissionListResult();
            // Only the id list filters here. The real call also filters by feed type, processing
            // status and submitted dates, and returns at most MaxCount entries (10 by default)
            // plus a NextToken.
            result.FeedSubmissionInfo = feeds.Where(f => ids.Count == 0 || ids.Contains(f.FeedSubmissionId)).Select(ToInfo).ToList();
            return new GetFeedSubmissionListResponse { GetFeedSubmissionListResult = result, ResponseMetadata = Metadata() };
        }

        public GetFeedSubmissionResultResponse GetFeedSubmissionResult(GetFeedSubmissionResultRequest request)
        {
            string seller = Seller(request.Merchant);
            string path = MwsLocalStore.FilePath(seller, "feed_" + request.FeedSubmissionId + ".result.xml");
            if (string.IsNullOrEmpty(request.FeedSubmissionId) || !File.Exists(path))
                throw new MarketplaceWebServiceException("InvalidParameterValue", "Invalid FeedSubmissionId: " + request.FeedSubmissionId);
            byte[] bytes = MwsLocalStore.Locked(() => File.ReadAllBytes(path));
            string md5 = WriteTo(request.FeedSubmissionResult, bytes);
            return new GetFeedSubmissionResultResponse { GetFeedSubmissionResultResult = new GetFeedSubmissionResultResult { ContentMD5 = md5 }, ResponseMetadata = Metadata() };
        }

        private static string WriteTo(Stream target, byte[] bytes)
        {
            if (target != null)
            {
                target.Write(bytes, 0, bytes.Length);
                if (target.CanSeek) target.Position = 0;
            }
            return CalculateContentMD5(new MemoryStream(bytes));
        }

        public RequestReportResponse RequestReport(RequestReportRequest request)
        {
            string seller = Seller(request.Merchant);
            if (string.IsNullOrEmpty(request.ReportType))
                throw new MarketplaceWebServiceException("InvalidParameterValue", "ReportType is required.");
            ReportRequestInfo info = MwsLocalStore.Locked(() =>
            {
                StoredReport report = new StoredReport
                {
                    ReportRequestId = MwsLocalStore.NextId(seller, "reportrequest", 10001).ToString(),
                    ReportType = request.ReportType,
                    SubmittedDate = DateTime.Now
                };
                if (request.ReportType == "_GET_MERCHANT_LISTINGS_DATA_")
                {
                    report.ReportId = MwsLocalStore.NextId(seller, "report", 20001).ToString();
                    // The report id is set and the status is _DONE_ at once, while the real
                    // service first answers _SUBMITTED_ and fills GeneratedReportId only after the
                    // report exists.
                    report.ReportProcessingStatus = "_DONE_";
                    File.WriteAllText(MwsLocalStore.FilePath(seller, "report_" + report.ReportId + ".txt"), ListingsReport(seller, request.StartDate, request.EndDate), new UTF8Encoding(false));
                }
                else
                {
                    // only the listings report is made here
                    report.ReportProcessingStatus = "_CANCELLED_";
                }
                List<StoredReport> reports = MwsLocalStore.Load<StoredReport>(seller, "reports.xml");
                reports.Add(report);
                MwsLocalStore.Save(seller, "reports.xml", reports);
                return ToInfo(report);
            });
            return new RequestReportResponse { RequestReportResult = new RequestReportResult { ReportRequestInfo = info }, ResponseMetadata = Metadata() };
        }

        private static ReportRequestInfo ToInfo(StoredReport report)
        {
            return new ReportRequestInfo { ReportRequestId = report.ReportRequestId, ReportType = report.ReportType, SubmittedDate = report.SubmittedDate, ReportProcessingStatus = report.ReportProcessingStatus, GeneratedReportId = report.ReportId };
        }

        /// <summary>The seller's listings as tab-separated text with a header row; dates limit by creation date when given.</summary>
        private static string ListingsReport(string seller, DateTime start, DateTime end)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Join("\t", ListingsHeaders)).Append("\r\n");
            foreach (StoredListing l in MwsLocalStore.Load<StoredListing>(seller, "listings.xml"))
            {
                if (start != DateTime.MinValue && l.CreateDate < start) continue;
                if (end != DateTime.MinValue && l.CreateDate > end) continue;
                string[] row = { l.Title, l.Description, l.ASIN, l.SKU, l.Price.ToString(CultureInfo.InvariantCulture), l.Quantity.ToString(), l.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"), l.ProductIdType, l.ConditionType, l.ConditionNote, l.ASIN, l.Fulfillment };
                sb.Append(string.Join("\t", row.Select(v => (v ?? string.Empty).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')))).Append("\r\n");
            }
            return sb.ToString();
        }

        public GetReportRequestListResponse GetReportRequestList(GetReportRequestListRequest request)
        {
            string seller = Seller(request.Merchant);
            List<string> ids = request.ReportRequestIdList == null ? new List<string>() : request.ReportRequestIdList.Id;
            List<StoredReport> reports = MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredReport>(seller, "reports.xml"));
            GetReportRequestListResult result = new GetReportRequestListResult();
            result.ReportRequestInfo = reports.Where(r => ids.Count == 0 || ids.Contains(r.ReportRequestId)).Select(ToInfo).ToList();
            return new GetReportRequestListResponse { GetReportRequestListResult = result, ResponseMetadata = Metadata() };
        }

        public GetReportListResponse GetReportList(GetReportListRequest request)
        {
            string seller = Seller(request.Merchant);
            List<string> ids = request.ReportRequestIdList == null ? new List<string>() : request.ReportRequestIdList.Id;
            List<StoredReport> reports = MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredReport>(seller, "reports.xml"));
            GetReportListResult result = new GetReportListResult();
            // Every generated report of the requested ids is listed, however old. The real call
            // lists only reports from the last 90 days by default, filters by type and
            // acknowledgement too, and caps the count with MaxCount.
            result.ReportInfo = reports.Where(r => r.ReportId != null && (ids.Count == 0 || ids.Contains(r.ReportRequestId)))
                .Select(r => new ReportInfo { ReportId = r.ReportId, ReportType = r.ReportType, ReportRequestId = r.ReportRequestId }).ToList();
            return new GetReportListResponse { GetReportListResult = result, ResponseMetadata = Metadata() };
        }

        public GetReportResponse GetReport(GetReportRequest request)
        {
            string seller = Seller(request.Merchant);
            string path = MwsLocalStore.FilePath(seller, "report_" + request.ReportId + ".txt");
            if (string.IsNullOrEmpty(request.ReportId) || !File.Exists(path))
                throw new MarketplaceWebServiceException("InvalidParameterValue", "Invalid ReportId: " + request.ReportId);
            byte[] bytes = MwsLocalStore.Locked(() => File.ReadAllBytes(path));
            string md5 = WriteTo(request.Report, bytes);
            return new GetReportResponse { GetReportResult = new GetReportResult { ContentMD5 = md5 }, ResponseMetadata = Metadata() };
        }
    }

    /// <summary>
    /// Processes one feed (AmazonEnvelope XML) against the seller's store and makes its processing report:
    /// products become listings and catalogue products; prices, inventory, images and relationships need a
    /// listing of their SKU; order feeds need the order. A message that breaks a rule is reported as an error.
    /// </summary>
    internal class FeedProcessor
    {
        private readonly string seller;
        private readonly string feedId;
        private List<StoredListing> listings;
        private List<StoredProduct> products;
        private List<StoredOrder> orders;
        private readonly List<XElement> results = new List<XElement>();
        private int processed, errors;

        public FeedProcessor(string seller, string feedId)
        {
            this.seller = seller;
            this.feedId = feedId;
        }

        public XDocument Process(byte[] feed)
        {
            listings = MwsLocalStore.Load<StoredListing>(seller, "listings.xml");
            products = MwsLocalStore.Load<StoredProduct>(seller, "products.xml");
            orders = MwsLocalStore.Load<StoredOrder>(seller, "orders.xml");
            XElement envelope = null;
            try
            {
                // Only well-formedness is checked, and unknown elements are ignored, while the
                // real service also validates the feed against its XSD schema.
                envelope = XDocument.Load(new MemoryStream(feed)).Root;
            }
            catch (System.Xml.XmlException ex)
            {
                Error("0", "5000", "The XML you submitted is ill-formed: " + ex.Message, null, null);
            }
            if (envelope != null)
            {
                string type = (string)envelope.Element("MessageType");
                foreach (XElement message in envelope.Elements("Messages").Elements("Message").Concat(envelope.Elements("Message")))
                {
                    processed++;
                    Message((string)message.Element("MessageID"), (string)message.Element("OperationType"), message.Element(type == "OrderAcknowledgment" ? "OrderAcknowledgement" : type ?? string.Empty));
                }
                MwsLocalStore.Save(seller, "listings.xml", listings);
                MwsLocalStore.Save(seller, "products.xml", products);
                MwsLocalStore.Save(seller, "orders.xml", orders);
            }
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            // No warnings are ever recorded, so MessagesWithWarning is fixed at 0, unlike real
            // processing reports, which count warnings.
            return new XDocument(new XElement("AmazonEnvelope",
                new XAttribute(XNamespace.Xmlns + "xsi", xsi), new XAttribute(xsi + "noNamespaceSchemaLocation", "amzn-envelope.xsd"),
                new XElement("Header", new XElement("DocumentVersion", "1.02"), new XElement("MerchantIdentifier", seller)),
                new XElement("MessageType", "ProcessingReport"),
                new XElement("Message", new XElement("MessageID", "1"),
                    new XElement("ProcessingReport",
                        new XElement("DocumentTransactionID", feedId),
                        new XElement("StatusCode", "Complete"),
                        new XElement("ProcessingSummary",
                            new XElement("MessagesProcessed", processed),
                            new XElement("MessagesSuccessful", processed - errors),
                            new XElement("MessagesWithError", errors),
                            new XElement("MessagesWithWarning", 0)),
                        results))));
        }

        private void Error(string messageId, string code, string description, string sku, string orderId)
        {
            errors++;
            XElement info = new XElement("AdditionalInfo");
            if (sku != null) info.Add(new XElement("SKU", sku));
            if (orderId != null) info.Add(new XElement("AmazonOrderID", orderId));
            results.Add(new XElement("Result", new XElement("MessageID", messageId), new XElement("ResultCode", "Error"),
                new XElement("ResultMessageCode", code), new XElement("ResultDescription", description), info.HasElements ? info : null));
        }

        private StoredListing Listing(string sku)
        {
            return listings.FirstOrDefault(l => l.SKU == sku);
        }

        private void Message(string id, string operation, XElement data)
        {
            if (data == null)
            {
                Error(id, "5001", "The message has no data of the feed's message type.", null, null);
                return;
            }
            string sku = (string)data.Element("SKU");
            switch (data.Name.LocalName)
            {
                case "Product":
                    if (string.IsNullOrEmpty(sku)) { Error(id, "8001", "A value is required for the SKU field.", sku, null); return; }
                    if (operation == "Delete") { listings.RemoveAll(l => l.SKU == sku); return; }
                    Product(sku, data);
                    return;
                case "Price":
                case "Inventory":
                case "ProductImage":
                    StoredListing listing = Listing(sku);
                    if (listing == null) { Error(id, "8002", "The SKU " + sku + " does not match any SKU in the catalogue.", sku ?? string.Empty, null); return; }
                    if (data.Name.LocalName == "Price")
                    {
                        decimal price;
                        if (!decimal.TryParse((string)data.Element("StandardPrice"), NumberStyles.Number, CultureInfo.InvariantCulture, out price) || price <= 0)
                        { Error(id, "8003", "A positive StandardPrice is required.", sku, null); return; }
                        listing.Price = price;
                    }
                    else if (data.Name.LocalName == "Inventory")
                    {
                        if (data.Element("Lookup") != null) { listing.Fulfillment = "AMAZON_CN"; listing.Quantity = 0; }
                        else
                        {
                            int quantity;
                            if (!int.TryParse((string)data.Element("Quantity"), out quantity) || quantity < 0)
                            { Error(id, "8003", "Quantity must be a whole number of zero or more.", sku, null); return; }
                            listing.Quantity = quantity;
                            listing.Fulfillment = (string)data.Element("FulfillmentCenterID") ?? "DEFAULT";
                        }
                    }
                    else
                    {
                        string location = (string)data.Element("ImageLocation");
                        if (string.IsNullOrEmpty(location)) { Error(id, "8003", "ImageLocation is required.", sku, null); return; }
                        if ((string)data.Element("ImageType") == "Main")
                        {
                            listing.ImageUrl = location;
                            StoredProduct product = products.FirstOrDefault(p => p.ASIN == listing.ASIN);
                            if (product != null) product.Product.AttributeSets.ItemAttributes.SmallImage = new Image { URL = location };
                        }
                    }
                    return;
                case "Relationship":
                    string parent = (string)data.Element("ParentSKU");
                    if (Listing(parent) == null) { Error(id, "8002", "The SKU " + parent + " does not match any SKU in the catalogue.", parent ?? string.Empty, null); return; }
                    foreach (XElement relation in data.Elements("Relation"))
                    {
                        StoredListing child = Listing((string)relation.Element("SKU"));
                        if (child == null) { Error(id, "8002", "The SKU " + (string)relation.Element("SKU") + " does not match any SKU in the catalogue.", (string)relation.Element("SKU"), null); return; }
                        child.ParentSKU = operation == "Delete" ? null : parent;
                    }
                    return;
                case "OrderAcknowledgement":
                case "OrderFulfillment":
                case "InvoiceConfirmation":
                    string orderId = (string)data.Element("AmazonOrderID");
                    StoredOrder order = orders.FirstOrDefault(o => o.Order.AmazonOrderId == orderId);
                    if (order == null) { Error(id, "8004", "The order " + orderId + " was not found.", null, orderId ?? string.Empty); return; }
                    if (data.Name.LocalName == "OrderFulfillment")
                    {
                        foreach (XElement item in data.Elements("Item"))
                        {
                            OrderItem orderItem = order.Items.FirstOrDefault(i => i.OrderItemId == (string)item.Element("AmazonOrderItemCode"));
                            if (orderItem == null) { Error(id, "8004", "The order item " + (string)item.Element("AmazonOrderItemCode") + " was not found.", null, orderId); return; }
                            decimal quantity;
                            orderItem.QuantityShipped = decimal.TryParse((string)item.Element("Quantity"), out quantity) ? quantity : orderItem.QuantityOrdered;
                        }
                        order.Order.OrderStatus = order.Items.All(i => i.QuantityShipped >= i.QuantityOrdered) ? OrderStatusEnum.Shipped : OrderStatusEnum.PartiallyShipped;
                        order.Order.LastUpdateDate = DateTime.UtcNow;
                    }
                    else if (data.Name.LocalName == "InvoiceConfirmation" && order.Order.OrderStatus == OrderStatusEnum.InvoiceUnconfirmed)
                    {
                        order.Order.OrderStatus = OrderStatusEnum.Shipped;
                        order.Order.LastUpdateDate = DateTime.UtcNow;
                    }
                    return;
                default:
                    Error(id, "5001", "Message type " + data.Name.LocalName + " is not supported.", sku, null);
                    return;
            }
        }

        /// <summary>A product message makes (or updates) the listing and the catalogue product of its SKU.</summary>
        private void Product(string sku, XElement data)
        {
            StoredListing listing = Listing(sku);
            if (listing == null)
            {
                listing = new StoredListing { SKU = sku, CreateDate = DateTime.Now, Fulfillment = "DEFAULT" };
                listings.Add(listing);
            }
            XElement description = data.Element("DescriptionData");
            XElement standardId = data.Element("StandardProductID");
            if (standardId != null && (string)standardId.Element("Type") == "ASIN") listing.ASIN = (string)standardId.Element("Value");
            if (string.IsNullOrEmpty(listing.ASIN)) listing.ASIN = "B0" + MwsLocalStore.NextId(seller, "asin", 10000001);
            listing.ProductIdType = standardId == null ? "1" : (string)standardId.Element("Type");
            XElement condition = data.Element("Condition");
            if (condition != null)
            {
                listing.ConditionType = (string)condition.Element("ConditionType");
                listing.ConditionNote = (string)condition.Element("ConditionNote");
            }
            XElement productData = data.Element("ProductData");
            string productType = productData == null ? null : productData.Elements().Select(e => e.Name.LocalName).FirstOrDefault();
            if (description != null)
            {
                listing.Title = (string)description.Element("Title");
                listing.Description = (string)description.Element("Description");
            }
            StoredProduct product = products.FirstOrDefault(p => p.ASIN == listing.ASIN);
            if (product == null)
            {
                product = new StoredProduct { ASIN = listing.ASIN, Categories = new List<Categories>() };
                products.Add(product);
            }
            ItemAttributes attributes = new ItemAttributes
            {
                Title = listing.Title,
                ProductTypeName = productType,
                Brand = description == null ? null : (string)description.Element("Brand"),
                Manufacturer = description == null ? null : (string)description.Element("Manufacturer"),
                PartNumber = description == null ? null : (string)description.Element("MfrPartNumber"),
                PackageQuantity = (string)data.Element("ItemPackageQuantity"),
                FeatureList = description == null ? new List<string>() : description.Elements("BulletPoint").Select(e => (string)e).ToList(),
                SmallImage = listing.ImageUrl == null ? null : new Image { URL = listing.ImageUrl }
            };
            product.Product = new Product
            {
                Identifiers = new IdentifierType { MarketplaceASIN = new ASINIdentifier { ASIN = listing.ASIN } },
                AttributeSets = new AttributeSetList { ItemAttributes = attributes }
            };
            if (description != null)
            {
                product.Categories = description.Elements("RecommendedBrowseNode")
                    .Select(e => new Categories { ProductCategoryId = (string)e, ProductCategoryName = (string)e }).ToList();
            }
        }
    }
}
