namespace NetShop.Amazon.Request {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PortableAudio {
        
        private AudioEncodingType[] audioEncodingField;
        
        private LanguageStringType[] languageField;
        
        private string[] cameraDescriptionField;
        
        private string[] analogRGBInputField;
        
        private string efficiencyField;
        
        private string[] operatingSystemField;
        
        private string powerSourceField;
        
        private string sVideoInputTypeField;
        
        private LengthDimension screenSizeField;
        
        private WattageDimension maximumWattageField;
        
        private string totalCoaxialInputsField;
        
        private string totalEthernetPortsField;
        
        private string totalSVideoInPortsField;
        
        private string videoEncodingField;
        
        private LengthDimension waterResistantDepthField;
        
        private WaterResistantType waterResistantLevelField;
        
        private bool waterResistantLevelFieldSpecified;
        
        private string[] wirelessTechnologyField;
        
        private WirelessTypeValues wirelessTypeField;
        
        private bool wirelessTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AudioEncoding")]
        public AudioEncodingType[] AudioEncoding {
            get {
                return this.audioEncodingField;
            }
            set {
                this.audioEncodingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Language")]
        public LanguageStringType[] Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CameraDescription", DataType="normalizedString")]
        public string[] CameraDescription {
            get {
                return this.cameraDescriptionField;
            }
            set {
                this.cameraDescriptionField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Efficiency {
            get {
                return this.efficiencyField;
            }
            set {
                this.efficiencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystem", DataType="normalizedString")]
        public string[] OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SVideoInputType {
            get {
                return this.sVideoInputTypeField;
            }
            set {
                this.sVideoInputTypeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        /// <remarks/>
        public WattageDimension MaximumWattage {
            get {
                return this.maximumWattageField;
            }
            set {
                this.maximumWattageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalCoaxialInputs {
            get {
                return this.totalCoaxialInputsField;
            }
            set {
                this.totalCoaxialInputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalEthernetPorts {
            get {
                return this.totalEthernetPortsField;
            }
            set {
                this.totalEthernetPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalSVideoInPorts {
            get {
                return this.totalSVideoInPortsField;
            }
            set {
                this.totalSVideoInPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string VideoEncoding {
            get {
                return this.videoEncodingField;
            }
            set {
                this.videoEncodingField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension WaterResistantDepth {
            get {
                return this.waterResistantDepthField;
            }
            set {
                this.waterResistantDepthField = value;
            }
        }
        
        /// <remarks/>
        public WaterResistantType WaterResistantLevel {
            get {
                return this.waterResistantLevelField;
            }
            set {
                this.waterResistantLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaterResistantLevelSpecified {
            get {
                return this.waterResistantLevelFieldSpecified;
            }
            set {
                this.waterResistantLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WirelessTechnology", DataType="normalizedString")]
        public string[] WirelessTechnology {
            get {
                return this.wirelessTechnologyField;
            }
            set {
                this.wirelessTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public WirelessTypeValues WirelessType {
            get {
                return this.wirelessTypeField;
            }
            set {
                this.wirelessTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirelessTypeSpecified {
            get {
                return this.wirelessTypeFieldSpecified;
            }
            set {
                this.wirelessTypeFieldSpecified = value;
            }
        }
    }
}
