using System;
using System.Xml.Serialization;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 上传修改商品状态响应
    /// </summary>
    [Serializable]
    public class UploadEditItemStateResponse : RalsaVelResponse
    {
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        [XmlElement("itemCode")]
        public string itemCode { get; set; }
        /// <summary>
        /// 商品本地编码
        /// </summary>
        [XmlElement("itemLocalCode")]
        public string itemLocalCode { get; set; }
        /// <summary>
        /// 状态编码
        /// </summary>
        [XmlElement("itemState")]
        public string itemState { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        [XmlElement("stateDesc")]
        public string stateDesc { get; set; }
    }
}
