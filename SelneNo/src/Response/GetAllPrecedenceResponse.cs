/*
 * Carries a permission query result: a total count plus a list built from the repeated precedence
 * elements inside precedenceList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    public class GetAllPrecedenceResponse : ObdeVioResponse
    {
        [XmlElement("totalCount")]
        public int TotalCount { get; set; }

        [XmlArray("precedenceList"), XmlArrayItem("precedence")]
        public List<Precedence> PrecedenceList { get; set; }
    }
}
