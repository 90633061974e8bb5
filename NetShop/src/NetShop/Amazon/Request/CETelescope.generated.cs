namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CETelescope {
        
        private string batteryChargeCyclesField;
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private LengthDimension cableLengthField;
        
        private string coatingDescriptionField;
        
        private string compatibleMountingsField;
        
        private string conductorField;
        
        private string[] connectorGenderField;
        
        private ZoomDimension digitalZoomField;
        
        private string finishTypeField;
        
        private LengthDimension fixedFocalLengthField;
        
        private string focusTypeField;
        
        private string imageStabilizationField;
        
        private ApertureDimension maxApertureField;
        
        private LengthDimension maxFocalLengthField;
        
        private string memorySlotsAvailableField;
        
        private ApertureDimension minApertureField;
        
        private ZoomDimension opticalZoomField;
        
        private string powerSourceField;
        
        private string remoteControlDescriptionField;
        
        private string softwareIncludedField;
        
        private string totalFirewirePortsField;
        
        private string totalSVideoOutPortsField;
        
        private string totalUSBPortsField;
        
        private string viewFinderTypeField;
        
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
        public string CompatibleMountings {
            get {
                return this.compatibleMountingsField;
            }
            set {
                this.compatibleMountingsField = value;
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
        public ZoomDimension DigitalZoom {
            get {
                return this.digitalZoomField;
            }
            set {
                this.digitalZoomField = value;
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
        public LengthDimension FixedFocalLength {
            get {
                return this.fixedFocalLengthField;
            }
            set {
                this.fixedFocalLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FocusType {
            get {
                return this.focusTypeField;
            }
            set {
                this.focusTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ImageStabilization {
            get {
                return this.imageStabilizationField;
            }
            set {
                this.imageStabilizationField = value;
            }
        }
        
        /// <remarks/>
        public ApertureDimension MaxAperture {
            get {
                return this.maxApertureField;
            }
            set {
                this.maxApertureField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MaxFocalLength {
            get {
                return this.maxFocalLengthField;
            }
            set {
                this.maxFocalLengthField = value;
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
        public ApertureDimension MinAperture {
            get {
                return this.minApertureField;
            }
            set {
                this.minApertureField = value;
            }
        }
        
        /// <remarks/>
        public ZoomDimension OpticalZoom {
            get {
                return this.opticalZoomField;
            }
            set {
                this.opticalZoomField = value;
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
        public string RemoteControlDescription {
            get {
                return this.remoteControlDescriptionField;
            }
            set {
                this.remoteControlDescriptionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalFirewirePorts {
            get {
                return this.totalFirewirePortsField;
            }
            set {
                this.totalFirewirePortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalSVideoOutPorts {
            get {
                return this.totalSVideoOutPortsField;
            }
            set {
                this.totalSVideoOutPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalUSBPorts {
            get {
                return this.totalUSBPortsField;
            }
            set {
                this.totalUSBPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ViewFinderType {
            get {
                return this.viewFinderTypeField;
            }
            set {
                this.viewFinderTypeField = value;
            }
        }
    }
}
