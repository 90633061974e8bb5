using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// PicUrl Data Structure.
	/// </summary>
	[Serializable]
	public class PicUrl 
	{

        ///<summary>
        ///图片大小, 1表示100x100大小，2表示210x210大小，3表示350x350大小，4表示800x800大小
        ///</summary>
        [XmlElement("size")]
        public string Size { get; set; }

        ///<summary>
        ///图片的url
        ///</summary>
        [XmlElement("url")]
        public string Url { get; set; }
	}
}
