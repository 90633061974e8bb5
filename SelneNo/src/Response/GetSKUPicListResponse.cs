/*
 * Reads a total and a list of SkuPic items from a reply.
 */
namespace SelneNo.Response
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using SelneNo.Domain;

	public class GetSKUPicListResponse : ObdeVioResponse
	{
		/// <summary>
		/// CountTotal comes from its own tag, not from the length of the list.
		/// </summary>
		[XmlElement("countTotal")]
		public int CountTotal
		{
			get;
			set;
		}

		[XmlArray("skuPicList"), XmlArrayItem("skuPic")]
		public List<SkuPic> SkuPicList
		{
			get;
			set;
		}
	}
}
