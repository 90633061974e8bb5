/*
 * Holds one custom product property as a name and value pair that Json.NET maps to and from the
 * JSON keys propertyName and propertyValue.
 */
using Newtonsoft.Json;

namespace NetShop.Client
{
    /// <summary>
    /// 商品属性
    /// </summary>
     [JsonObject]
    public class ProductCustProItem
    {
        
        /// <summary>
        /// 自定义属性名 
        /// </summary>
         [JsonProperty("propertyName")]
        public string CustPropertyName{get;set;}

        /// <summary>
        /// 自定义属性值
        /// </summary>
        [JsonProperty("propertyValue")]
          public string CustPropertyValue { get;set; }

        public ProductCustProItem() { }
    }
}
