/*
 * Reads skuPicInfo items under the skuPicList tag into SkuPicInfo objects; the list stays null if
 * the wrapper is absent.
 */
namespace SelneNo.Response
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using SelneNo.Domain;

	public class GetSkuPicReferResponse : ObdeVioResponse
	{
		[XmlArray("skuPicList"), XmlArrayItem("skuPicInfo")]
		public List<SkuPicInfo> SkuPicList
		{
			get;
			set;
		}
	}
}
