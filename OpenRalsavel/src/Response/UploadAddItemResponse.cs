using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 新增商品响应
    /// </summary>
    [Serializable]

    public class UploadAddItemResponse : RalsaVelResponse
    {
        /// <summary>
        /// 平台生成的外部标识
        /// </summary>
        [XmlElement("itemCode")]
        public string itemCode { get; set; }

        /// <summary>
        /// 用户自定义的标识。（通过此标识可以查询当前商品状态）
        /// </summary>
        [XmlElement("itemLocalCode")]
        public string itemLocalCode { get; set; }

        /// <summary>
        /// 商品状态
        /// </summary>
        [XmlElement("itemState")]
        public string itemState { get; set; }

        /// <summary>
        /// 商品状态描述
        /// </summary>
        [XmlElement("stateDesc")]
        public string stateDesc { get; set; }
    }
}
