using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    ///<summary>
    ///ObdeVio API: obdevio.item.modifySKUDesc response.
    /// 
    ///<see cref="SelneNo.Request.ModifySKUDescRequest" />
    ///</summary>
    public class ModifySKUResponse : ObdeVioResponse
    {
    	/// <summary>
    	/// skuId
    	///</summary>
    	[XmlElement("skuId")]
    	public long SkuId { get; set; }
    }
}
