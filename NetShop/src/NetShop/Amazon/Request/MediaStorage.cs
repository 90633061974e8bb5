using System.Xml.Serialization;

namespace NetShop.Amazon.Request
{
     [System.SerializableAttribute()]
     [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
     [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
     [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
     [System.ComponentModel.DesignerCategoryAttribute("code")]
     public class MediaStorage {
         private string holderCapacityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string HolderCapacity {
            get {
                return this.holderCapacityField;
            }
            set {
                this.holderCapacityField = value;
            }
        }
    }
}
