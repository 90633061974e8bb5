using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// GetSku_Detail Data Structure.
	/// </summary>
	[Serializable]
	public class GetSku_Detail 
	{

        ///<summary>
        ///0-基本信息,1-性能参数,2-售后维护,3-包装清单,4-购买须知,5-使用指导,6-用户评价 -1更新categoryAttr
        ///</summary>
        [XmlElement("skuDetailType")]
        public long SkuDetailType { get; set; }

        ///<summary>
        ///为了兼容老sku，因老sku用了skuid了
        ///</summary>
        [XmlElement("uin")]
        public long Uin { get; set; }

        ///<summary>
        ///skuid为唯一性的表示
        ///</summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        ///<summary>
        ///skuDetailAddTime
        ///</summary>
        [XmlElement("skuDetailAddTime")]
        public string SkuDetailAddTime { get; set; }

        ///<summary>
        ///skuDetailLastUpdateTime
        ///</summary>
        [XmlElement("skuDetailLastUpdateTime")]
        public string SkuDetailLastUpdateTime { get; set; }
	}
}
