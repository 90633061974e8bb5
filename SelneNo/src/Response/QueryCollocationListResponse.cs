using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// QueryCollocationListResponse.
	/// </summary>
	public class QueryCollocationListResponse : ObdeVioResponse
	{
        ///<summary>
        /// Collocation array.
        ///</summary>
        [XmlArray("collocationList")]
        [XmlArrayItem("collocation")]
        public List<Collocation> CollocationList { get; set; }

	}
}
