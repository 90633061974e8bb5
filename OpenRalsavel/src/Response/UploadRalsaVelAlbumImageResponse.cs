using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 上传相册图片的响应：生成的图片（URL 为图片地址）
    /// </summary>
    [Serializable]
    public class UploadRalsaVelAlbumImageResponse : RalsaVelResponse
    {
        /// <summary>
        /// Each "picture" child of "Pictures" becomes one list entry, as in PicFile.
        /// </summary>
        [XmlArray("Pictures"), XmlArrayItem("picture")]
        public List<Picture> Pictures { get; set; }
    }
}
