using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// AddServiceResponse.
	/// </summary>
	public class AddServiceResponse : ObdeVioResponse
	{

        ///<summary>
        ///售后服务单ID
        ///</summary>
        [System.Xml.Serialization.XmlElement("serviceId")]
        public long ServiceId { get; set; }

	}
}
