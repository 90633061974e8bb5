namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PortableAvDevice {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private BluRayRegionType bluRayRegionField;
        
        private bool bluRayRegionFieldSpecified;
        
        private string boxContentsField;
        
        private LengthDimension cableLengthField;
        
        private string cameraLensField;
        
        private string dVDRegionField;
        
        private ResolutionDimension effectiveStillResolutionField;
        
        private string enclosureFinishField;
        
        private string finishTypeField;
        
        private string grilleRemoveabilityField;
        
        private string[] internetApplicationsField;
        
        private string memorySlotsAvailableField;
        
        private string numberOfSpeakersField;
        
        private string[] operatingSystemField;
        
        private string parentalControlTechnologyField;
        
        private string photoSensorSizeField;
        
        private string photoSensorTechnologyField;
        
        private CameraPowerDimension powerConsumptionField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string remoteControlDescriptionField;
        
        private string removableMemoryField;
        
        private string screenFinishField;
        
        private LengthDimension screenSizeField;
        
        private string shapeField;
        
        private string softwareIncludedField;
        
        private string speakerGrilleMaterialField;
        
        private CameraPowerDimension speakerMaximumInputPowerField;
        
        private LengthDimension subwooferSpeakerDiameterField;
        
        private ThreeDTechnologyValues threeDTechnologyField;
        
        private bool threeDTechnologyFieldSpecified;
        
        private string totalCoaxialInputsField;
        
        private string totalComponentInPortsField;
        
        private string totalDVIPortsField;
        
        private string totalEthernetPortsField;
        
        private string totalFirewirePortsField;
        
        private string totalHdmiPortsField;
        
        private string totalMicrophonePortsField;
        
        private string totalPreampOutputsField;
        
        private string totalSubwooferOutputsField;
        
        private string totalSVideoInPortsField;
        
        private string totalSVideoOutPortsField;
        
        private string totalUSBPortsField;
        
        private string totalVgaInPortsField;
        
        private string totalVideoOutPortsField;
        
        private string videoEncodingField;
        
        private PixelDimension videoResolutionField;
        
        private WattageIntegerDimension wattageField;
        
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
        public BluRayRegionType BluRayRegion {
            get {
                return this.bluRayRegionField;
            }
            set {
                this.bluRayRegionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BluRayRegionSpecified {
            get {
                return this.bluRayRegionFieldSpecified;
            }
            set {
                this.bluRayRegionFieldSpecified = value;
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
        public string CameraLens {
            get {
                return this.cameraLensField;
            }
            set {
                this.cameraLensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DVDRegion {
            get {
                return this.dVDRegionField;
            }
            set {
                this.dVDRegionField = value;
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
        public string EnclosureFinish {
            get {
                return this.enclosureFinishField;
            }
            set {
                this.enclosureFinishField = value;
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
        public string NumberOfSpeakers {
            get {
                return this.numberOfSpeakersField;
            }
            set {
                this.numberOfSpeakersField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoSensorSize {
            get {
                return this.photoSensorSizeField;
            }
            set {
                this.photoSensorSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoSensorTechnology {
            get {
                return this.photoSensorTechnologyField;
            }
            set {
                this.photoSensorTechnologyField = value;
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
        public string RemovableMemory {
            get {
                return this.removableMemoryField;
            }
            set {
                this.removableMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenFinish {
            get {
                return this.screenFinishField;
            }
            set {
                this.screenFinishField = value;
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
        public LengthDimension SubwooferSpeakerDiameter {
            get {
                return this.subwooferSpeakerDiameterField;
            }
            set {
                this.subwooferSpeakerDiameterField = value;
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
        public string TotalComponentInPorts {
            get {
                return this.totalComponentInPortsField;
            }
            set {
                this.totalComponentInPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalDVIPorts {
            get {
                return this.totalDVIPortsField;
            }
            set {
                this.totalDVIPortsField = value;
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
        public string TotalHdmiPorts {
            get {
                return this.totalHdmiPortsField;
            }
            set {
                this.totalHdmiPortsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalPreampOutputs {
            get {
                return this.totalPreampOutputsField;
            }
            set {
                this.totalPreampOutputsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalVgaInPorts {
            get {
                return this.totalVgaInPortsField;
            }
            set {
                this.totalVgaInPortsField = value;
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
        public PixelDimension VideoResolution {
            get {
                return this.videoResolutionField;
            }
            set {
                this.videoResolutionField = value;
            }
        }
        
        /// <remarks/>
        public WattageIntegerDimension Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
    }
}
