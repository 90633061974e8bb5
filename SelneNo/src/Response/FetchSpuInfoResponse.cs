using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// FetchSpuInfoResponse Data Structure.
    /// </summary>
    public class FetchSpuInfoResponse : ObdeVioResponse
    {

        /// <summary>
        /// SPU对象信息
        /// </summary>
        [XmlElement("spu")]
        public Spu Spu { get; set; }

    }
}
