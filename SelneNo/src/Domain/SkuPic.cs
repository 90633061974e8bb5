using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// SkuPic Data Structure.
	/// </summary>
	[Serializable]
	public class SkuPic 
	{

        ///<summary>
        ///产品ID
        ///</summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        ///<summary>
        ///图片顺序
        ///</summary>
        [XmlElement("picIndex")]
        public long PicIndex { get; set; }

        ///<summary>
        ///类型：0为主图、1为SKU基本信息图、2为性能参数图、3为售后维护图、4为包装清单
        ///</summary>
        [XmlElement("picType")]
        public long PicType { get; set; }

        ///<summary>
        ///图描述
        ///</summary>
        [XmlElement("picDesc")]
        public string PicDesc { get; set; }

        ///<summary>
        ///首次上传时间
        ///</summary>
        [XmlElement("uploadTime")]
        public string UploadTime { get; set; }

        ///<summary>
        ///最近变更时间
        ///</summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        ///<summary>
        ///PIC为图片URL
        ///</summary>
        [XmlElement("url")]
        public string Url { get; set; }
	}
}
