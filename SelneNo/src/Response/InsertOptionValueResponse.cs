using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// InsertOptionValueResponse.
	/// </summary>
	public class InsertOptionValueResponse : ObdeVioResponse
	{
	}
}
