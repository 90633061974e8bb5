using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.logis.signLogisInfoV2 response.
    /// 
    ///<see cref="SelneNo.Request.SignLogisInfoV2Request" />
    ///</summary>
    public class SignLogisInfoV2Response : ObdeVioResponse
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
