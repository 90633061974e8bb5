using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{	
	/// <summary>
	/// QueryCostRuleResponse.
	/// </summary>
	public class QueryCostRuleResponse : ObdeVioResponse
	{

        ///<summary>
        ///0-防伪规则 1-导购规则2-检验规则
        ///</summary>
        [XmlElement("costRule")]
        public long CostRule { get; set; }

        ///<summary>
        ///导购员
        ///</summary>
        [XmlElement("manager")]
        public long Manager { get; set; }

	}
}
