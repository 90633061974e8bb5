/*
 * Holds one product property for Json.NET, mapping each member to its JSON key; PropertyId is
 * nullable so a missing id stays null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetShop.Client
{
    [JsonObject]
    public class ProductProItem
    {
        [JsonProperty("propertyId")]
        public int? PropertyId { get; set; }

        [JsonProperty("propertyName")]
        public string Name { get; set; }

        [JsonProperty("propertyValue")]
        public string Value { get; set; }

        [JsonProperty("newpropertyName")]
        public string NewName { get; set; }

        [JsonProperty("custompropertyName")]
        public string CustomPropertyName { get; set; }

        /// <summary>
        /// This member keeps the JSON key's spelling as its C# name.
        /// </summary>
        [JsonProperty("picFile")]
        public string picFile { get; set; }
    }
}
