using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.deal.signRefundSuccessV2 response.
    /// 
    ///<see cref="SelneNo.Request.SignRefundSuccessV2Request" />
    ///</summary>
    public class SignRefundSuccessV2Response : ObdeVioResponse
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
