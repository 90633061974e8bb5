using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// SignReplaceSentResponse.
	/// </summary>
	public class SignReplaceSentResponse : ObdeVioResponse
	{

        ///<summary>
        ///售后服务单ID
        ///</summary>
        [System.Xml.Serialization.XmlElement("serviceId")]
        public long ServiceId { get; set; }

	}
}
