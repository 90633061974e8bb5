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
    public partial class Phone {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private ResolutionDimension effectiveStillResolutionField;
        
        private string finishTypeField;
        
        private string[] internetApplicationsField;
        
        private string memorySlotsAvailableField;
        
        private string numberOfHandsetsField;
        
        private string[] operatingSystemField;
        
        private string parentalControlTechnologyField;
        
        private CameraPowerDimension powerConsumptionField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string removableMemoryField;
        
        private LengthDimension screenSizeField;
        
        private string softwareIncludedField;
        
        private string telephoneTypeField;
        
        private ThreeDTechnologyValues threeDTechnologyField;
        
        private bool threeDTechnologyFieldSpecified;
        
        private string totalEthernetPortsField;
        
        private string totalMicrophonePortsField;
        
        private string videoEncodingField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BoxContents {
            get {
                return this.boxContentsField;
            }
            set {
                this.boxContentsField = value;
            }
        }
        
        /// <remarks/>
        public ResolutionDimension EffectiveStillResolution {
            get {
                return this.effectiveStillResolutionField;
            }
            set {
                this.effectiveStillResolutionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfHandsets {
            get {
                return this.numberOfHandsetsField;
            }
            set {
                this.numberOfHandsetsField = value;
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
        public string ParentalControlTechnology {
            get {
                return this.parentalControlTechnologyField;
            }
            set {
                this.parentalControlTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public CameraPowerDimension PowerConsumption {
            get {
                return this.powerConsumptionField;
            }
            set {
                this.powerConsumptionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemovableMemory {
            get {
                return this.removableMemoryField;
            }
            set {
                this.removableMemoryField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string TelephoneType {
            get {
                return this.telephoneTypeField;
            }
            set {
                this.telephoneTypeField = value;
            }
        }
        
        /// <remarks/>
        public ThreeDTechnologyValues ThreeDTechnology {
            get {
                return this.threeDTechnologyField;
            }
            set {
                this.threeDTechnologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreeDTechnologySpecified {
            get {
                return this.threeDTechnologyFieldSpecified;
            }
            set {
                this.threeDTechnologyFieldSpecified = value;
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
        public string TotalMicrophonePorts {
            get {
                return this.totalMicrophonePortsField;
            }
            set {
                this.totalMicrophonePortsField = value;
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
    }
}
