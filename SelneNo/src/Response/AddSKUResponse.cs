using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// AddSKUResponse.
	/// </summary>
	public class AddSKUResponse : ObdeVioResponse
	{

        ///<summary>
        ///商品标识
        ///</summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        ///<summary>
        ///ERP编码
        ///</summary>
        [XmlElement("skuLocalCode")]
        public string SkuLocalCode { get; set; }

        ///<summary>
        ///销售属性
        ///</summary>
        [XmlElement("salesAttribute")]
        public string SalesAttribute { get; set; }

	}
}
