/*
 * Carries one cooperator category record with its check and sync states, filled by XmlSerializer
 * from the tag named on each property.
 */
namespace SelneNo.Domain
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class Precedence
	{
		[XmlElement("categoryId")]
		public Int64 CategoryId
		{
			get;
			set;
		}

		[XmlElement("cooperatorId")]
		public Int64 CooperatorId
		{
			get;
			set;
		}

		[XmlElement("cooperatorSubCountId")]
		public Int64 CooperatorSubCountId
		{
			get;
			set;
		}

		[XmlElement("cooperatorStockSynType")]
		public Int64 CooperatorStockSynType
		{
			get;
			set;
		}

		[XmlElement("cooperatorStockLowAlarm")]
		public Int64 CooperatorStockLowAlarm
		{
			get;
			set;
		}

		[XmlElement("cooperatorWeight")]
		public Int64 CooperatorWeight
		{
			get;
			set;
		}

		[XmlElement("cooperatorProtocolId")]
		public Int64 CooperatorProtocolId
		{
			get;
			set;
		}

		/// <summary>
		/// CheckState and SynState are raw Int64 codes; nothing here gives their values a meaning,
		/// and an absent tag reads as 0.
		/// </summary>
		[XmlElement("checkState")]
		public Int64 CheckState
		{
			get;
			set;
		}

		[XmlElement("synState")]
		public Int64 SynState
		{
			get;
			set;
		}

		/// <summary>
		/// The reason, time and version fields are plain unparsed strings that stay null when their
		/// tags are absent.
		/// </summary>
		[XmlElement("checkFailedReason")]
		public string CheckFailedReason
		{
			get;
			set;
		}

		[XmlElement("precedenceAddTime")]
		public string PrecedenceAddTime
		{
			get;
			set;
		}

		[XmlElement("precedenceLastUpdateTime")]
		public string PrecedenceLastUpdateTime
		{
			get;
			set;
		}

		[XmlElement("checkVersion")]
		public string CheckVersion
		{
			get;
			set;
		}
	}
}
