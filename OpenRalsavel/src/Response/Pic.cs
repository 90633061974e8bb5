using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 商品图片
    /// </summary>
    [Serializable]
    public class Pic
    {
        /// <summary>
        /// 商品图片1
        /// </summary>
        [XmlElement("productPicURL")]
        public string ProductPicURL { get; set; }
        /// <summary>
        /// 商品图片2
        /// </summary>
        [XmlElement("productPicURL1")]
        public string ProductPicURL1 { get; set; }
        /// <summary>
        /// 商品图片3
        /// </summary>
        [XmlElement("productPicURL2")]
        public string ProductPicURL2 { get; set; }
        /// <summary>
        /// 商品图片4
        /// </summary>
        [XmlElement("productPicURL3")]
        public string ProductPicURL3 { get; set; }
        /// <summary>
        /// 商品图片5
        /// </summary>
        [XmlElement("productPicURL4")]
        public string ProductPicURL4 { get; set; }
        /// <summary>
        /// 商品图片6
        /// </summary>
        [XmlElement("productPicURL5")]
        public string ProductPicURL5 { get; set; }
    }
}
