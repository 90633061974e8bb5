// Stand-in for Amazon's MWS Products client library (namespaces MarketplaceWebServiceProducts and
// MarketplaceWebServiceProducts.Model): the calls and classes the project uses, answering from the
// catalogue products in the seller's local store (MwsLocalStore).
using System;
using System.Collections.Generic;
using System.Linq;
using MarketplaceWebService;
using MarketplaceWebServiceProducts.Model;

namespace MarketplaceWebServiceProducts.Model
{
    /// <summary>
    /// Mirrors the MWS Products request, response and model classes as plain property holders, and
    /// MarketplaceWebServiceProductsClient answers the four calls from the seller's stored product
    /// list. Every call first goes through Products, which throws on any key error that
    /// MwsLocalStore.KeyError reports and on an empty SellerId, and then loads products.xml inside
    /// MwsLocalStore.Locked. Each requested ASIN or SKU gives one result, in request order, matched
    /// to the first stored product that has that ASIN.
    /// </summary>
    public class ASINListType
    {
        private List<string> asin = new List<string>();
        public List<string> ASIN { get { return asin; } set { asin = value ?? new List<string>(); } }
    }

    public class SellerSKUListType
    {
        private List<string> sellerSKU = new List<string>();
        public List<string> SellerSKU { get { return sellerSKU; } set { sellerSKU = value ?? new List<string>(); } }
    }

    public class ASINIdentifier
    {
        public string ASIN { get; set; }
        public bool IsSetASIN() { return ASIN != null; }
    }

    public class IdentifierType
    {
        public ASINIdentifier MarketplaceASIN { get; set; }
        public bool IsSetMarketplaceASIN() { return MarketplaceASIN != null; }
    }

    public class MoneyType
    {
        private decimal? amount;
        public decimal Amount { get { return amount.GetValueOrDefault(); } set { amount = value; } }
        [System.Xml.Serialization.XmlIgnore] public bool AmountSpecified { get { return amount.HasValue; } set { } }
        public string CurrencyCode { get; set; }
        public bool IsSetAmount() { return amount.HasValue; }
        public bool IsSetCurrencyCode() { return CurrencyCode != null; }
    }

    public class Image
    {
        public string URL { get; set; }
    }

    public class PackageDimensions
    {
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Weight { get; set; }
    }

    public class ItemDimensions
    {
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Weight { get; set; }
    }

    public class ItemAttributes
    {
        private List<string> featureList = new List<string>();
        private List<string> operatingSystemList = new List<string>();
        private List<string> materialTypeList = new List<string>();

        public string Title { get; set; }
        public string ProductTypeName { get; set; }
        public string Brand { get; set; }
        public string Manufacturer { get; set; }
        public string Publisher { get; set; }
        public string PartNumber { get; set; }
        public string PackageQuantity { get; set; }
        public string NumberOfItems { get; set; }
        public bool IsAdultProduct { get; set; }
        public string ManufacturerMinimumAge { get; set; }
        public string ManufacturerPartsWarrantyDescription { get; set; }
        public string HardwarePlatform { get; set; }
        public string DisplaySize { get; set; }
        public string ChainType { get; set; }
        public string MetalStamp { get; set; }
        public string MetalType { get; set; }
        public string BackFinding { get; set; }
        public List<string> FeatureList { get { return featureList; } set { featureList = value ?? new List<string>(); } }
        public List<string> OperatingSystemList { get { return operatingSystemList; } set { operatingSystemList = value ?? new List<string>(); } }
        public List<string> MaterialTypeList { get { return materialTypeList; } set { materialTypeList = value ?? new List<string>(); } }
        public MoneyType ListPrice { get; set; }
        public Image SmallImage { get; set; }
        public PackageDimensions PackageDimensions { get; set; }
        public ItemDimensions ItemDimensions { get; set; }
    }

    public class AttributeSetList
    {
        public ItemAttributes ItemAttributes { get; set; }
        public bool IsSetItemAttributes() { return ItemAttributes != null; }
    }

    public class VariationParent
    {
        public IdentifierType Identifiers { get; set; }
        public bool IsSetIdentifiers() { return Identifiers != null; }
    }

    public class VariationChild
    {
        public IdentifierType Identifiers { get; set; }
        public bool IsSetIdentifiers() { return Identifiers != null; }
    }

    public class RelationshipList
    {
        private List<VariationChild> variationChildList = new List<VariationChild>();
        public VariationParent VariationParent { get; set; }
        public List<VariationChild> VariationChildList { get { return variationChildList; } set { variationChildList = value ?? new List<VariationChild>(); } }
        public bool IsSetVariationParent() { return VariationParent != null; }
        public bool IsSetVariationChildList() { return variationChildList.Count > 0; }
    }

    public class PriceType
    {
        public MoneyType LandedPrice { get; set; }
        public MoneyType ListingPrice { get; set; }
        public MoneyType Shipping { get; set; }
        public bool IsSetLandedPrice() { return LandedPrice != null; }
        public bool IsSetListingPrice() { return ListingPrice != null; }
        public bool IsSetShipping() { return Shipping != null; }
    }

    public class CompetitivePriceType
    {
        public string CompetitivePriceId { get; set; }
        public PriceType Price { get; set; }
        public bool IsSetPrice() { return Price != null; }
    }

    public class CompetitivePriceList
    {
        private List<CompetitivePriceType> competitivePrice = new List<CompetitivePriceType>();
        public List<CompetitivePriceType> CompetitivePrice { get { return competitivePrice; } set { competitivePrice = value ?? new List<CompetitivePriceType>(); } }
    }

    public class OfferListingCountType
    {
        private decimal? value;
        public string condition { get; set; }
        public decimal Value { get { return value.GetValueOrDefault(); } set { this.value = value; } }
        [System.Xml.Serialization.XmlIgnore] public bool ValueSpecified { get { return value.HasValue; } set { } }
        public bool IsSetcondition() { return condition != null; }
        public bool IsSetValue() { return value.HasValue; }
    }

    public class NumberOfOfferListingsList
    {
        private List<OfferListingCountType> offerListingCount = new List<OfferListingCountType>();
        public List<OfferListingCountType> OfferListingCount { get { return offerListingCount; } set { offerListingCount = value ?? new List<OfferListingCountType>(); } }
    }

    public class CompetitivePricingType
    {
        public CompetitivePriceList CompetitivePrices { get; set; }
        public NumberOfOfferListingsList NumberOfOfferListings { get; set; }
        public bool IsSetCompetitivePrices() { return CompetitivePrices != null; }
        public bool IsSetNumberOfOfferListings() { return NumberOfOfferListings != null; }
    }

    public class Product
    {
        public IdentifierType Identifiers { get; set; }
        public AttributeSetList AttributeSets { get; set; }
        public RelationshipList Relationships { get; set; }
        public CompetitivePricingType CompetitivePricing { get; set; }
        public bool IsSetIdentifiers() { return Identifiers != null; }
        public bool IsSetAttributeSets() { return AttributeSets != null; }
        public bool IsSetRelationships() { return Relationships != null; }
        public bool IsSetCompetitivePricing() { return CompetitivePricing != null; }
    }

    public class Categories
    {
        public string ProductCategoryId { get; set; }
        public string ProductCategoryName { get; set; }
        public Categories Parent { get; set; }
    }

    public class GetMatchingProductRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public ASINListType ASINList { get; set; }
    }

    public class GetMatchingProductResult
    {
        public string ASIN { get; set; }
        public string status { get; set; }
        public Product Product { get; set; }
        public bool IsSetProduct() { return Product != null; }
    }

    public class GetMatchingProductResponse
    {
        private List<GetMatchingProductResult> getMatchingProductResult = new List<GetMatchingProductResult>();
        public List<GetMatchingProductResult> GetMatchingProductResult { get { return getMatchingProductResult; } set { getMatchingProductResult = value; } }
    }

    public class GetProductCategoriesForASINRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public string ASIN { get; set; }
    }

    public class GetProductCategoriesForASINResult
    {
        private List<Categories> self = new List<Categories>();
        public List<Categories> Self { get { return self; } set { self = value ?? new List<Categories>(); } }
    }

    public class GetProductCategoriesForASINResponse
    {
        public GetProductCategoriesForASINResult GetProductCategoriesForASINResult { get; set; }
    }

    public class GetCompetitivePricingForASINRequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public ASINListType ASINList { get; set; }
    }

    public class GetCompetitivePricingForASINResult
    {
        public string ASIN { get; set; }
        public string status { get; set; }
        public Product Product { get; set; }
        public bool IsSetProduct() { return Product != null; }
    }

    public class GetCompetitivePricingForASINResponse
    {
        private List<GetCompetitivePricingForASINResult> getCompetitivePricingForASINResult = new List<GetCompetitivePricingForASINResult>();
        public List<GetCompetitivePricingForASINResult> GetCompetitivePricingForASINResult { get { return getCompetitivePricingForASINResult; } set { getCompetitivePricingForASINResult = value; } }
    }

    public class GetCompetitivePricingForSKURequest
    {
        public string SellerId { get; set; }
        public string MarketplaceId { get; set; }
        public SellerSKUListType SellerSKUList { get; set; }
    }

    public class GetCompetitivePricingForSKUResult
    {
        public string SellerSKU { get; set; }
        public string status { get; set; }
        public Product Product { get; set; }
        public bool IsSetProduct() { return Product != null; }
    }

    public class GetCompetitivePricingForSKUResponse
    {
        private List<GetCompetitivePricingForSKUResult> getCompetitivePricingForSKUResult = new List<GetCompetitivePricingForSKUResult>();
        public List<GetCompetitivePricingForSKUResult> GetCompetitivePricingForSKUResult { get { return getCompetitivePricingForSKUResult; } set { getCompetitivePricingForSKUResult = value; } }
    }
}

namespace MarketplaceWebServiceProducts
{
    public interface MarketplaceWebServiceProducts
    {
        GetMatchingProductResponse GetMatchingProduct(GetMatchingProductRequest request);
        GetProductCategoriesForASINResponse GetProductCategoriesForASIN(GetProductCategoriesForASINRequest request);
        GetCompetitivePricingForASINResponse GetCompetitivePricingForASIN(GetCompetitivePricingForASINRequest request);
        GetCompetitivePricingForSKUResponse GetCompetitivePricingForSKU(GetCompetitivePricingForSKURequest request);
    }

    public class MarketplaceWebServiceProductsConfig
    {
        public string ServiceURL { get; set; }
    }

    public class MarketplaceWebServiceProductsException : Exception
    {
        public MarketplaceWebServiceProductsException(string errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }

    /// <summary>
    /// Answers product queries from the seller's stored catalogue: an ASIN (or SKU of a listing) not in it
    /// gives a result with status "ClientError" and no product.
    /// </summary>
    public class MarketplaceWebServiceProductsClient : MarketplaceWebServiceProducts
    {
        private readonly string accessKeyId;
        private readonly string secretAccessKey;

        /// <summary>
        /// The application name, version and config, including ServiceURL, are ignored here, unlike
        /// the MWS client, which sends its calls to that service URL; the keys are kept only for
        /// the store's check in Products.
        /// </summary>
        public MarketplaceWebServiceProductsClient(string applicationName, string applicationVersion, string awsAccessKeyId, string awsSecretAccessKey, MarketplaceWebServiceProductsConfig config)
        {
            accessKeyId = awsAccessKeyId;
            secretAccessKey = awsSecretAccessKey;
        }

        private List<StoredProduct> Products(string sellerId)
        {
            string[] keyError = MwsLocalStore.KeyError(accessKeyId, secretAccessKey);
            if (keyError != null)
                throw new MarketplaceWebServiceProductsException(keyError[0], keyError[1]);
            if (string.IsNullOrEmpty(sellerId))
                throw new MarketplaceWebServiceProductsException("InvalidParameterValue", "SellerId is required.");
            return MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredProduct>(sellerId, "products.xml"));
        }

        /// <summary>
        /// MarketplaceId is never read and any number of ASINs is answered here, while the MWS
        /// service requires MarketplaceId and accepts at most 10 ASINs in one GetMatchingProduct
        /// call.
        /// </summary>
        public GetMatchingProductResponse GetMatchingProduct(GetMatchingProductRequest request)
        {
            List<StoredProduct> products = Products(request.SellerId);
            GetMatchingProductResponse response = new GetMatchingProductResponse();
            foreach (string asin in request.ASINList == null ? new List<string>() : request.ASINList.ASIN)
            {
                StoredProduct p = products.FirstOrDefault(x => x.ASIN == asin);
                response.GetMatchingProductResult.Add(new GetMatchingProductResult { ASIN = asin, status = p == null ? "ClientError" : "Success", Product = p == null ? null : p.Product });
            }
            return response;
        }

        public GetProductCategoriesForASINResponse GetProductCategoriesForASIN(GetProductCategoriesForASINRequest request)
        {
            StoredProduct p = Products(request.SellerId).FirstOrDefault(x => x.ASIN == request.ASIN);
            if (p == null) throw new MarketplaceWebServiceProductsException("InvalidParameterValue", "Invalid ASIN: " + request.ASIN);
            return new GetProductCategoriesForASINResponse { GetProductCategoriesForASINResult = new GetProductCategoriesForASINResult { Self = p.Categories } };
        }

        /// <summary>
        /// MarketplaceId is never read and the ASIN list has no length limit here, while the MWS
        /// service requires MarketplaceId and accepts at most 20 ASINs in one call.
        /// </summary>
        public GetCompetitivePricingForASINResponse GetCompetitivePricingForASIN(GetCompetitivePricingForASINRequest request)
        {
            List<StoredProduct> products = Products(request.SellerId);
            GetCompetitivePricingForASINResponse response = new GetCompetitivePricingForASINResponse();
            foreach (string asin in request.ASINList == null ? new List<string>() : request.ASINList.ASIN)
            {
                StoredProduct p = products.FirstOrDefault(x => x.ASIN == asin);
                response.GetCompetitivePricingForASINResult.Add(new GetCompetitivePricingForASINResult { ASIN = asin, status = p == null ? "ClientError" : "Success", Product = p == null ? null : p.Product });
            }
            return response;
        }

        /// <summary>
        /// MarketplaceId is never read and the SKU list has no length limit here, while the MWS
        /// service requires MarketplaceId and accepts at most 20 seller SKUs in one call. A SKU
        /// resolves through the first stored listing with that SKU and then through its ASIN; a
        /// miss at either step gives ClientError.
        /// </summary>
        public GetCompetitivePricingForSKUResponse GetCompetitivePricingForSKU(GetCompetitivePricingForSKURequest request)
        {
            List<StoredProduct> products = Products(request.SellerId);
            List<StoredListing> listings = MwsLocalStore.Locked(() => MwsLocalStore.Load<StoredListing>(request.SellerId, "listings.xml"));
            GetCompetitivePricingForSKUResponse response = new GetCompetitivePricingForSKUResponse();
            foreach (string sku in request.SellerSKUList == null ? new List<string>() : request.SellerSKUList.SellerSKU)
            {
                StoredListing l = listings.FirstOrDefault(x => x.SKU == sku);
                StoredProduct p = l == null ? null : products.FirstOrDefault(x => x.ASIN == l.ASIN);
                response.GetCompetitivePricingForSKUResult.Add(new GetCompetitivePricingForSKUResult { SellerSKU = sku, status = p == null ? "ClientError" : "Success", Product = p == null ? null : p.Product });
            }
            return response;
        }
    }
}
