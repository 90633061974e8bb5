namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class RadioOrClockRadio {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private LengthDimension cableLengthField;
        
        private string finishTypeField;
        
        private string grilleRemoveabilityField;
        
        private string[] internetApplicationsField;
        
        private LengthDimension midRangeSpeakerDiameterField;
        
        private string midRangeSpeakerMaterialField;
        
        private string numberOfRadioBandsSupportedField;
        
        private CameraPowerDimension powerConsumptionField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string remoteControlDescriptionField;
        
        private string shapeField;
        
        private string speakerGrilleMaterialField;
        
        private CameraPowerDimension speakerMaximumInputPowerField;
        
        private string subwooferPowerTechnologyField;
        
        private LengthDimension subwooferSpeakerDiameterField;
        
        private string subwooferSpeakerMaterialField;
        
        private WattageDimension subwooferWattageField;
        
        private string totalEthernetPortsField;
        
        private string totalSubwooferOutputsField;
        
        private string tweeterConeMaterialTypeField;
        
        private LengthDimension tweeterDriverDiameterField;
        
        private string[] wirelessTechnologyField;
        
        private LengthDimension wooferSpeakerDiameterField;
        
        private string wooferSpeakerMaterialField;
        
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
        public string FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string GrilleRemoveability {
            get {
                return this.grilleRemoveabilityField;
            }
            set {
                this.grilleRemoveabilityField = value;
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
        public LengthDimension MidRangeSpeakerDiameter {
            get {
                return this.midRangeSpeakerDiameterField;
            }
            set {
                this.midRangeSpeakerDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MidRangeSpeakerMaterial {
            get {
                return this.midRangeSpeakerMaterialField;
            }
            set {
                this.midRangeSpeakerMaterialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfRadioBandsSupported {
            get {
                return this.numberOfRadioBandsSupportedField;
            }
            set {
                this.numberOfRadioBandsSupportedField = value;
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
        public string Shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpeakerGrilleMaterial {
            get {
                return this.speakerGrilleMaterialField;
            }
            set {
                this.speakerGrilleMaterialField = value;
            }
        }
        
        /// <remarks/>
        public CameraPowerDimension SpeakerMaximumInputPower {
            get {
                return this.speakerMaximumInputPowerField;
            }
            set {
                this.speakerMaximumInputPowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SubwooferPowerTechnology {
            get {
                return this.subwooferPowerTechnologyField;
            }
            set {
                this.subwooferPowerTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension SubwooferSpeakerDiameter {
            get {
                return this.subwooferSpeakerDiameterField;
            }
            set {
                this.subwooferSpeakerDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SubwooferSpeakerMaterial {
            get {
                return this.subwooferSpeakerMaterialField;
            }
            set {
                this.subwooferSpeakerMaterialField = value;
            }
        }
        
        /// <remarks/>
        public WattageDimension SubwooferWattage {
            get {
                return this.subwooferWattageField;
            }
            set {
                this.subwooferWattageField = value;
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
        public string TotalSubwooferOutputs {
            get {
                return this.totalSubwooferOutputsField;
            }
            set {
                this.totalSubwooferOutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string TweeterConeMaterialType {
            get {
                return this.tweeterConeMaterialTypeField;
            }
            set {
                this.tweeterConeMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension TweeterDriverDiameter {
            get {
                return this.tweeterDriverDiameterField;
            }
            set {
                this.tweeterDriverDiameterField = value;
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
        public LengthDimension WooferSpeakerDiameter {
            get {
                return this.wooferSpeakerDiameterField;
            }
            set {
                this.wooferSpeakerDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string WooferSpeakerMaterial {
            get {
                return this.wooferSpeakerMaterialField;
            }
            set {
                this.wooferSpeakerMaterialField = value;
            }
        }
    }
}
