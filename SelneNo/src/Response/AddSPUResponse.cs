using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// AddSPUResponse Data Structure.
    /// </summary>
    public class AddSPUResponse : ObdeVioResponse
    {

        /// <summary>
        /// SPU信息
        /// </summary>
        [XmlElement("spu")]
        public AddSpu_Spu Spu { get; set; }

    }
}
