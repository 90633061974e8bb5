using Newtonsoft.Json;

namespace NetShop.Client.DTO.ObdeVio
{
    /// <summary>
    /// 自定义属性
    /// </summary>
    [JsonObject]
    public class PropertyItemDTO
    {
        #region properties

        /// <summary>
        /// 属性Id
        /// </summary>
        [JsonProperty("propertyId")]
        public int? PropertyId { get; set; }

        /// <summary>
        /// 自定义属性名
        /// </summary>
        [JsonProperty("propertyName")]
        public string Name { get; set; }

        /// <summary>
        /// 自定义属性值
        /// </summary>
        [JsonProperty("propertyValue")]
        public string Value { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        [JsonProperty("picFile")]
        public string PicFile { get; set; }
        #endregion
    }
}
