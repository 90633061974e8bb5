namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Tuner {
        
        private string[] internetApplicationsField;
        
        private string totalCoaxialInputsField;
        
        private string totalCompositePortsField;
        
        private string totalEthernetPortsField;
        
        private string totalHdmiPortsField;

        [System.Xml.Serialization.XmlElementAttribute("InternetApplications", DataType="normalizedString")]
        public string[] InternetApplications {
            get {
                return this.internetApplicationsField;
            }
            set {
                this.internetApplicationsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalCoaxialInputs {
            get {
                return this.totalCoaxialInputsField;
            }
            set {
                this.totalCoaxialInputsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalCompositePorts {
            get {
                return this.totalCompositePortsField;
            }
            set {
                this.totalCompositePortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalEthernetPorts {
            get {
                return this.totalEthernetPortsField;
            }
            set {
                this.totalEthernetPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalHdmiPorts {
            get {
                return this.totalHdmiPortsField;
            }
            set {
                this.totalHdmiPortsField = value;
            }
        }
    }
}
