using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.logis.sendLogisInfo response.
    /// 
    ///<see cref="SelneNo.Request.SendLogisInfoRequest" />
    ///</summary>
    public class SendLogisInfoResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// expressDealId
    	///</summary>
    	[XmlElement("expressDealId")]
    	public string ExpressDealId { get; set; }
    }
}
