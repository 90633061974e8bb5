using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.afterservice.signWithdrawReplaceState response.
    /// 
    ///<see cref="SelneNo.Request.SignWithdrawReplaceStateRequest" />
    ///</summary>
    public class SignWithdrawReplaceStateResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// serviceId
    	///</summary>
    	[XmlElement("serviceId")]
    	public long ServiceId { get; set; }
    }
}
