// Stand-in for the marketplace behind Amazon's MWS client libraries (MarketplaceWebService,
// MarketplaceWebServiceOrders, MarketplaceWebServiceProducts): a small store of files on this machine.
// Folder: appSettings key "MwsLocalStore" or environment variable MWS_LOCAL_STORE, else "MwsLocalStore"
// under the program's folder. One sub-folder per seller (merchant / seller id) holds its feeds and their
// processing reports, its listings, its report requests, its orders and the catalogue products it sees.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MarketplaceWebServiceOrders.Model;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebService
{
    /// <summary>One listing of a seller (what the listings report shows).</summary>
    public class StoredListing
    {
        public string SKU { get; set; }
        public string ASIN { get; set; }
        public string ProductIdType { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int Quantity { get; set; }
        public string Fulfillment { get; set; }
        public string ConditionType { get; set; }
        public string ConditionNote { get; set; }
        public string ImageUrl { get; set; }
        public string ParentSKU { get; set; }
        public DateTime CreateDate { get; set; }
    }

    /// <summary>A submitted feed as the store keeps it.</summary>
    public class StoredFeed
    {
        public string FeedSubmissionId { get; set; }
        public string FeedType { get; set; }
        public DateTime SubmittedDate { get; set; }
        public string FeedProcessingStatus { get; set; }
    }

    /// <summary>A report request and the report made for it.</summary>
    public class StoredReport
    {
        public string ReportRequestId { get; set; }
        public string ReportType { get; set; }
        public DateTime SubmittedDate { get; set; }
        public string ReportProcessingStatus { get; set; }
        public string ReportId { get; set; }
    }

    /// <summary>An order of the seller with its items.</summary>
    public class StoredOrder
    {
        public Order Order { get; set; }
        public List<OrderItem> Items { get; set; }
    }

    /// <summary>A catalogue product and its browse categories.</summary>
    public class StoredProduct
    {
        public string ASIN { get; set; }
        public Product Product { get; set; }
        public List<Categories> Categories { get; set; }
    }

    /// <summary>
    /// The store's folder and files. Besides the services, a test or a setup step puts orders in with
    /// AddOrder; the catalogue products are the seller's products.xml.
    /// </summary>
    public static class MwsLocalStore
    {
        private static readonly object storeLock = new object();

        public static string Folder
        {
            get
            {
                string folder = null;
                try { folder = ConfigurationManager.AppSettings["MwsLocalStore"]; } catch (ConfigurationException) { }
                if (string.IsNullOrEmpty(folder)) folder = Environment.GetEnvironmentVariable("MWS_LOCAL_STORE");
                if (string.IsNullOrEmpty(folder)) folder = "MwsLocalStore";
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
        }

        /// <summary>
        /// The error code and message that MWS answers for these keys: an access key id is 20 letters and digits,
        /// a secret access key 40 characters; null when both are well formed.
        /// </summary>
        internal static string[] KeyError(string accessKeyId, string secretAccessKey)
        {
            if (accessKeyId == null || accessKeyId.Length != 20 || !accessKeyId.All(c => c < 128 && char.IsLetterOrDigit(c)))
                return new[] { "InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records." };
            if (secretAccessKey == null || secretAccessKey.Length != 40)
                return new[] { "SignatureDoesNotMatch", "The request signature we calculated does not match the signature you provided. Check your AWS Secret Access Key and signing method." };
            return null;
        }

        public static string SellerFolder(string sellerId)
        {
            string dir = Path.Combine(Folder, string.Join("_", (sellerId ?? string.Empty).Split(Path.GetInvalidFileNameChars())));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static List<T> Load<T>(string sellerId, string name)
        {
            string path = Path.Combine(SellerFolder(sellerId), name);
            if (!File.Exists(path)) return new List<T>();
            using (FileStream fs = File.OpenRead(path))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(fs);
            }
        }

        internal static void Save<T>(string sellerId, string name, List<T> list)
        {
            string path = Path.Combine(SellerFolder(sellerId), name);
            using (FileStream fs = File.Create(path))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(fs, list);
            }
        }

        /// <summary>Runs an update of the seller's files under one lock.</summary>
        internal static T Locked<T>(Func<T> work)
        {
            lock (storeLock) { return work(); }
        }

        /// <summary>Next number of a counter kept in the seller's folder (ids of feeds, reports, ASINs).</summary>
        internal static long NextId(string sellerId, string counter, long first)
        {
            string path = Path.Combine(SellerFolder(sellerId), counter + ".id");
            long id = first;
            if (File.Exists(path)) id = long.Parse(File.ReadAllText(path)) + 1;
            File.WriteAllText(path, id.ToString());
            return id;
        }

        internal static string FilePath(string sellerId, string name)
        {
            return Path.Combine(SellerFolder(sellerId), name);
        }

        /// <summary>Puts an order (with its items) into the seller's store, replacing one of the same id.</summary>
        public static void AddOrder(string sellerId, Order order, List<OrderItem> items)
        {
            Locked(() =>
            {
                List<StoredOrder> orders = Load<StoredOrder>(sellerId, "orders.xml");
                orders.RemoveAll(o => o.Order.AmazonOrderId == order.AmazonOrderId);
                orders.Add(new StoredOrder { Order = order, Items = items ?? new List<OrderItem>() });
                Save(sellerId, "orders.xml", orders);
                return true;
            });
        }
    }
}
