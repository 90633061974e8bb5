/*
 * Reads an attribute's id, name, option count and option list from a reply through XmlSerializer.
 */
namespace SelneNo.Response
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using SelneNo.Domain;

	public class GetAttrOptionListResponse : ObdeVioResponse
	{
		[XmlElement("attrId")]
		public Int64 AttrId
		{
			get;
			set;
		}

		[XmlElement("attrName")]
		public string AttrName
		{
			get;
			set;
		}

		/// <summary>
		/// OptionCount is read from its own tag and is not derived from OptionList, so the two can
		/// differ.
		/// </summary>
		[XmlElement("optionCount")]
		public Int64 OptionCount
		{
			get;
			set;
		}

		[XmlArray("optionList"), XmlArrayItem("option")]
		public List<AttrOption> OptionList
		{
			get;
			set;
		}
	}
}
