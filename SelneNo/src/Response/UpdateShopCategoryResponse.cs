/*
 * Reads the categoryId of an updated shop category as Int64, which is 0 when the tag is absent.
 */
namespace SelneNo.Response
{
	using System;
	using System.Xml.Serialization;
	using SelneNo.Domain;

	public class UpdateShopCategoryResponse : ObdeVioResponse
	{
		[XmlElement("categoryId")]
		public Int64 CategoryId
		{
			get;
			set;
		}
	}
}
