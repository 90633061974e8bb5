using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.afterservice.signDisagreeSent response.
    /// 
    ///<see cref="SelneNo.Request.SignDisagreeSentRequest" />
    ///</summary>
    public class SignDisagreeSentResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// serviceId
    	///</summary>
    	[XmlElement("serviceId")]
    	public long ServiceId { get; set; }
    }
}
