/*
 * Maps one product sale entry to and from JSON with Newtonsoft.Json, where each attribute ties a
 * property to its camel-case JSON key.
 */
using Newtonsoft.Json;

namespace NetShop.Client
{
    [JsonObject]
    public class ProductSellProItem
    {
        [JsonProperty("sellProInfos")]
        public string SellProInfos { get; set; }
        /// <summary>
        /// Nullable, so a price key that is missing or null in the JSON leaves null here rather
        /// than zero.
        /// </summary>
        [JsonProperty("price")]
        public decimal? Price { get; set; }
        [JsonProperty("salePrice")]
        public decimal? SalePrice { get; set; }
        /// <summary>
        /// Sale start and end stay as raw strings, and nothing here parses them as dates.
        /// </summary>
        [JsonProperty("saleBegin")]
        public string SaleBegin { get; set; }
        [JsonProperty("saleEnd")]
        public string SaleEnd { get; set; }
        [JsonProperty("nums")]
        public int? Nums { get; set; }
        [JsonProperty("standardCode")]
        public string StandardCode { get; set; }
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("state")]
        public string State { get; set; }
        [JsonProperty("productIdType")]
        public string ProductIdType { get; set; }
        [JsonProperty("pictures")]
        public string Pictures { get; set; }
        [JsonProperty("skuOnlineKey")]
        public string SkuOnlineKey { get; set; }
        /// <summary>
        /// With no JsonProperty, the default opt-out JsonObject still serializes this under its own
        /// name "SellInfos", and reading matches a key like "sellInfos" case-insensitively.
        /// </summary>
        public string SellInfos { get; set; }


        [JsonProperty("saleAttr")]
        public string SaleAttr { get; set; }

    }
}
