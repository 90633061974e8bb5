using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 建立用户图片目录
    /// </summary>
    [Serializable]
    public class CreateRalsaVelAlbumDirResponse : RalsaVelResponse
    {
        /// <summary>
        /// 目录ID
        /// </summary>
        [XmlElement("pathId")]
        public string PathId { get; set; }

        /// <summary>
        /// 目录名称
        /// </summary>
        [XmlElement("dirName")]
        public string DirName { get; set; }
    }
}
