using System.Collections.Generic;
using System.Xml.Serialization;
using System;


namespace SelneNo.Domain 
{
    /// <summary>
    /// SkuPicInfo Data Structure.
    /// </summary>
    [Serializable]
   
    public class SkuPicInfo 
    {
   

        /// <summary>
        /// skuId
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        /// <summary>
        /// 图片编号，从1开始
        /// </summary>
        [XmlElement("picIndex")]
        public long PicIndex { get; set; }

        /// <summary>
        /// 图片类型
        /// </summary>
        [XmlElement("picType")]
        public long PicType { get; set; }

        /// <summary>
        /// 图片描述
        /// </summary>
        [XmlElement("picDesc")]
        public string PicDesc { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        [XmlElement("uploadTime")]
        public string UploadTime { get; set; }

        /// <summary>
        /// 最后更新时间(即：上传时间)
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 图片的cdn链接（以前的兼容属性）
        /// </summary>
        [XmlElement("url")]
        public string Url { get; set; }

        /// <summary>
        /// 图片多cdn链接集合
        /// </summary>
        [XmlArray("mutiUrl"),XmlArrayItem("picUrl")]
        public List<PicUrl> MutiUrl { get; set; }


    }
}
