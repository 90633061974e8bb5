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
    public partial class PhoneAccessory {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string[] connectorGenderField;
        
        private string finishTypeField;
        
        private string[] internetApplicationsField;
        
        private string memorySlotsAvailableField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private LengthDimension screenSizeField;
        
        private string softwareIncludedField;
        
        private string[] wirelessTechnologyField;
        
        /// <remarks/>
        public BatteryCellTypeValues BatteryCellType {
            get {
                return this.batteryCellTypeField;
            }
            set {
                this.batteryCellTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryCellTypeSpecified {
            get {
                return this.batteryCellTypeFieldSpecified;
            }
            set {
                this.batteryCellTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BatteryChargeCycles {
            get {
                return this.batteryChargeCyclesField;
            }
            set {
                this.batteryChargeCyclesField = value;
            }
        }
        
        /// <remarks/>
        public BatteryPowerIntegerDimension BatteryPower {
            get {
                return this.batteryPowerField;
            }
            set {
                this.batteryPowerField = value;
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
        public string FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InternetApplications", DataType="normalizedString")]
        public string[] InternetApplications {
            get {
                return this.internetApplicationsField;
            }
            set {
                this.internetApplicationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MemorySlotsAvailable {
            get {
                return this.memorySlotsAvailableField;
            }
            set {
                this.memorySlotsAvailableField = value;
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
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SoftwareIncluded {
            get {
                return this.softwareIncludedField;
            }
            set {
                this.softwareIncludedField = value;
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
    }
}
