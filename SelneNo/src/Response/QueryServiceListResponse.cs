using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// QueryServiceListResponse.
	/// </summary>
	public class QueryServiceListResponse : ObdeVioResponse
	{
        ///<summary>
        /// ServiceInfo array.
        ///</summary>
        [XmlArray("serviceList")]
        [XmlArrayItem("serviceInfo")]
        public List<ServiceInfo> ServiceList { get; set; }

	}
}
