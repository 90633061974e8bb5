using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// GetSKUListByTimeResponse.
	/// </summary>
	public class GetSKUListByTimeResponse : ObdeVioResponse
	{

        ///<summary>
        ///skuId数量
        ///</summary>
        [XmlElement("totalNum")]
        public long TotalNum { get; set; }
		/// <summary>
		/// GetSkuListBytime_Sku List.
		/// </summary>
 		[XmlArray("skuList")]       
 		[XmlArrayItem("sku")]
		public List<GetSkuListBytime_Sku> SkuList { get; set; }
	}
}
