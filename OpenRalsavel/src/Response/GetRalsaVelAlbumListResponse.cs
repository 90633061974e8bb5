/*
 * Reads an album listing from XML into two separate lists: file elements become PicFile entries
 * and directory elements become Directory entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetRalsaVelAlbumListResponse : RalsaVelResponse
    {
        /// <summary>
        /// 相册空间文件列表
        /// </summary>
        [XmlArray("files"), XmlArrayItem("file")]
        public List<PicFile> Files { get; set; }

        /// <summary>
        /// 相册空间文件夹列表
        /// </summary>
        [XmlArray("directories"), XmlArrayItem("directory")]
        public List<Directory> Directorys { get; set; }
    }
}
