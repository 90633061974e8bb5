using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 修改商品图片响应
    /// </summary>
    [Serializable]
    public class UploadEditItemPicResponse : RalsaVelResponse
    {
        /// <summary>
        /// 图片链接
        /// </summary>
        [XmlElement("picLink")]
        public string PicLink { get; set; }
   }
}
