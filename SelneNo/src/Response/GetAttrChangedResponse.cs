using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.attr.getAttrChanged response.
    /// 
    ///<see cref="SelneNo.Request.GetAttrChangedRequest" />
    ///</summary>
    public class GetAttrChangedResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// attrChangedList
    	///</summary>
    	[XmlArray("attrChangedList")]
		[XmlArrayItem("attrChangedBo")]
    	public List<AttrChangedBo> ChildList { get; set; }
    }
}
