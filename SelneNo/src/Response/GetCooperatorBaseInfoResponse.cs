using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 合作商基本信息
    /// </summary>
    public class GetCooperatorBaseInfoResponse : ObdeVioResponse
    {
        /// <summary>
        /// 基本信息（含子账号列表）
        /// </summary>
        [XmlElement("baseInfo")]
        public BaseInfo baseInfo { get; set; }
    }
}
