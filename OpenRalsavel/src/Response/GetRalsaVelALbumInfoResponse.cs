/*
 * Maps the albumSpaceInfoList element to a list with one AlbumSpaceInfo per albumSpaceInfo child.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    [Serializable]
    public class GetRalsaVelALbumInfoResponse : RalsaVelResponse
    {
        /// <summary>
        /// 相册空间存储信息列表对象
        /// </summary>
        [XmlArray("albumSpaceInfoList"), XmlArrayItem("albumSpaceInfo")]
        public List<AlbumSpaceInfo> AlbumSpaceInfos { get; set; }

    }
}
