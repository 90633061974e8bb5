using System;
using System.Xml.Serialization;

namespace NetShop.Amazon.Response
{
    [Serializable()]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum StandardProductIDType
    {

        ISBN,

        UPC,

        EAN,

        ASIN,

        GTIN,
    }

    [Serializable()]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public enum ProcessingReportStatusCode
    {

        Complete,

        Processing,

        Rejected,
    }
}
