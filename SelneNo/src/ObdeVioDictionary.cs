/*
 * Builds request parameter maps whose values are all strings, turning typed values into text as
 * they are added.
 */
namespace SelneNo
{
	using System;
	using System.Collections.Generic;

	public class ObdeVioDictionary : Dictionary<string, string>
	{
		public ObdeVioDictionary()
		{
		}

		public ObdeVioDictionary(IDictionary<string, string> dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// This overload wins over the inherited string Add, so strings pass through unchanged and
		/// a null or valueless nullable stays null. For example, Int64? 5 becomes "5" and true
		/// becomes "true". A repeated key throws from base.Add.
		/// </summary>
		public void Add(string key, Object value)
		{
			string v;
			if (value == null)
			{
				v = null;
			}
			else if (value is string)
			{
				v = (string)value;
			}
			else
			{
				if (value is DateTime?)
				{
					v = (value as DateTime?).Value.ToString(DATE_TIME_FORMAT);
				}
				else if (value is Int32?)
				{
					v = (value as Int32?).Value.ToString();
				}
				else if (value is Int64?)
				{
					v = (value as Int64?).Value.ToString();
				}
				else if (value is Double?)
				{
					v = (value as Double?).Value.ToString();
				}
				else if (value is Boolean?)
				{
					v = (value as Boolean?).Value.ToString().ToLower();
				}
				else
				{
					v = value.ToString();
				}
			}

			base.Add(key, v);
		}

		private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
	}
}
