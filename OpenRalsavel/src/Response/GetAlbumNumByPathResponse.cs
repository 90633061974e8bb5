/*
 * Response holding the file count for an album path, read as an int from the totalNum element.
 */
using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetAlbumNumByPathResponse : RalsaVelResponse
    {
        /// <summary>
        /// 图片数量
        /// </summary>
        [XmlElement("totalNum")]
        public int TotalNum { get; set; }
    }
}
