using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 批发商户店铺信息查询返回
    /// </summary>
    public class GetStoreListResponse : ObdeVioResponse
    {
        /// <summary>
        /// 店铺列表
        /// </summary>
        [XmlArray("storeList"), XmlArrayItem("storeInfo")]
        public List<StoreInfo> StoreList { get; set; }
    }
}
