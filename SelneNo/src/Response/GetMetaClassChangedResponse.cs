using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// GetMetaClassChangedResponse Data Structure.
    /// </summary>
    public class GetMetaClassChangedResponse : ObdeVioResponse
    {

        /// <summary>
        /// 类目列表
        /// </summary>
        [XmlArray("metaClassChangedList"),XmlArrayItem("metaclassChangedBo")]
        public List<MetaclassChangedBo> ChildList { get; set; }

    }
}
