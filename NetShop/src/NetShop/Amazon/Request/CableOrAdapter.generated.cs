namespace NetShop.Amazon.Request
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CableOrAdapter {
        
        private string[] analogRGBInputField;
        
        private LengthDimension cableLengthField;
        
        private string coatingDescriptionField;
        
        private string conductorField;

        private string[] connectorGenderField;

        private string connectorTypeUsedOnCableField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string totalVideoOutPortsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnalogRGBInput", DataType="normalizedString")]
        public string[] AnalogRGBInput {
            get {
                return this.analogRGBInputField;
            }
            set {
                this.analogRGBInputField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CoatingDescription {
            get {
                return this.coatingDescriptionField;
            }
            set {
                this.coatingDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Conductor {
            get {
                return this.conductorField;
            }
            set {
                this.conductorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConnectorGender", DataType="normalizedString")]
        public string[] ConnectorGender {
            get {
                return this.connectorGenderField;
            }
            set {
                this.connectorGenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ConnectorTypeUsedOnCable {
            get {
                return this.connectorTypeUsedOnCableField;
            }
            set {
                this.connectorTypeUsedOnCableField = value;
            }
        }
        
        /// <remarks/>
        public PowerPlugType PowerPlugType {
            get {
                return this.powerPlugTypeField;
            }
            set {
                this.powerPlugTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerPlugTypeSpecified {
            get {
                return this.powerPlugTypeFieldSpecified;
            }
            set {
                this.powerPlugTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalVideoOutPorts {
            get {
                return this.totalVideoOutPortsField;
            }
            set {
                this.totalVideoOutPortsField = value;
            }
        }
    }
}
