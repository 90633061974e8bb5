using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// QueryRefundDealListResponse.
	/// </summary>
	public class QueryRefundDealListResponse : ObdeVioResponse
	{
        ///<summary>
        /// DealInfo array.
        ///</summary>
        [XmlArray("dealList")]
        [XmlArrayItem("dealInfo")]
        public List<DealInfo> DealList { get; set; }

	}
}
