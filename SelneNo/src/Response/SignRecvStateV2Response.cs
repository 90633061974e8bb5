using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.deal.signRecvStateV2 response.
    /// 
    ///<see cref="SelneNo.Request.SignRecvStateV2Request" />
    ///</summary>
    public class SignRecvStateV2Response : ObdeVioResponse
    {
    	/// <summary>
    	/// dealId
    	///</summary>
    	[XmlElement("dealId")]
    	public string DealId { get; set; }
    	/// <summary>
    	/// packageId
    	///</summary>
    	[XmlElement("packageId")]
    	public string PackageId { get; set; }
    }
}
