using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.afterservice.signRefundState response.
    ///
    ///<see cref="SelneNo.Request.SignRefundStateRequest" />
    ///</summary>
    public class SignRefundStateResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// serviceId
    	///</summary>
    	[XmlElement("serviceId")]
    	public long ServiceId { get; set; }
    }
}
