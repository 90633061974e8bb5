using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// QueryCollocationStoreBySkuResponse Data Structure.
    /// </summary>
    public class QueryCollocationStoreBySkuResponse : ObdeVioResponse
    {

        /// <summary>
        /// 某个SKU的搭配套餐信息Collocation列表
        /// </summary>
        [XmlArray("collocationList"),XmlArrayItem("collocation")]
        public List<Collocation> CollocationList { get; set; }

    }
}
