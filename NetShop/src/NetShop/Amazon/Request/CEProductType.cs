namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CEProductType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDA", typeof(PDA))]
        [System.Xml.Serialization.XmlElementAttribute("VCR", typeof(VCR))]
        [System.Xml.Serialization.XmlElementAttribute("VideoProjectorsAndAccessories", typeof(VideoProjectorsAndAccessories))]
        [System.Xml.Serialization.XmlElementAttribute("RemoteControl", typeof(RemoteControl))]
        [System.Xml.Serialization.XmlElementAttribute("TwoWayRadio", typeof(TwoWayRadio))]
        [System.Xml.Serialization.XmlElementAttribute("PC", typeof(PC))]
        [System.Xml.Serialization.XmlElementAttribute("Speakers", typeof(Speakers))]
        [System.Xml.Serialization.XmlElementAttribute("StereoShelfSystem", typeof(StereoShelfSystem))]
        [System.Xml.Serialization.XmlElementAttribute("TVCombos", typeof(TVCombos))]
        [System.Xml.Serialization.XmlElementAttribute("Television", typeof(Television))]
        [System.Xml.Serialization.XmlElementAttribute("Tuner", typeof(Tuner))]
        [System.Xml.Serialization.XmlElementAttribute("PowerSuppliesOrProtection", typeof(PowerSuppliesOrProtection))]
        [System.Xml.Serialization.XmlElementAttribute("RadarDetector", typeof(RadarDetector))]
        [System.Xml.Serialization.XmlElementAttribute("RadioOrClockRadio", typeof(RadioOrClockRadio))]
        [System.Xml.Serialization.XmlElementAttribute("PhoneAccessory", typeof(PhoneAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("Phone", typeof(Phone))]
        [System.Xml.Serialization.XmlElementAttribute("ReceiverOrAmplifier", typeof(ReceiverOrAmplifier))]
        [System.Xml.Serialization.XmlElementAttribute("PhotographicStudioItems", typeof(PhotographicStudioItems))]
        [System.Xml.Serialization.XmlElementAttribute("PortableAudio", typeof(PortableAudio))]
        [System.Xml.Serialization.XmlElementAttribute("PortableAvDevice", typeof(PortableAvDevice))]
        [System.Xml.Serialization.XmlElementAttribute("AVFurniture", typeof(AVFurniture))]
        [System.Xml.Serialization.XmlElementAttribute("Antenna", typeof(Antenna))]
        [System.Xml.Serialization.XmlElementAttribute("AudioVideoAccessory", typeof(AudioVideoAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("BarCodeReader", typeof(BarCodeReader))]
        [System.Xml.Serialization.XmlElementAttribute("CEBattery", typeof(CEBattery))]
        [System.Xml.Serialization.XmlElementAttribute("CEBinocular", typeof(CEBinocular))]
        [System.Xml.Serialization.XmlElementAttribute("CEBlankMedia", typeof(CEBlankMedia))]
        [System.Xml.Serialization.XmlElementAttribute("CECamcorder", typeof(CECamcorder))]
        [System.Xml.Serialization.XmlElementAttribute("CECameraFlash", typeof(CECameraFlash))]
        [System.Xml.Serialization.XmlElementAttribute("CEDigitalCamera", typeof(CEDigitalCamera))]
        [System.Xml.Serialization.XmlElementAttribute("CEFilmCamera", typeof(CEFilmCamera))]
        [System.Xml.Serialization.XmlElementAttribute("CETelescope", typeof(CETelescope))]
        [System.Xml.Serialization.XmlElementAttribute("CEVideoProjector", typeof(CEVideoProjector))]
        [System.Xml.Serialization.XmlElementAttribute("CableOrAdapter", typeof(CableOrAdapter))]
        [System.Xml.Serialization.XmlElementAttribute("CameraBagsAndCases", typeof(CameraBagsAndCases))]
        [System.Xml.Serialization.XmlElementAttribute("CameraLenses", typeof(CameraLenses))]
        [System.Xml.Serialization.XmlElementAttribute("CameraOtherAccessories", typeof(CameraOtherAccessories))]
        [System.Xml.Serialization.XmlElementAttribute("CameraPowerSupply", typeof(CameraPowerSupply))]
        [System.Xml.Serialization.XmlElementAttribute("CarAlarm", typeof(CarAlarm))]
        [System.Xml.Serialization.XmlElementAttribute("CarAudioOrTheater", typeof(CarAudioOrTheater))]
        [System.Xml.Serialization.XmlElementAttribute("CarElectronics", typeof(CarElectronics))]
        [System.Xml.Serialization.XmlElementAttribute("ConsumerElectronics", typeof(ConsumerElectronics))]
        [System.Xml.Serialization.XmlElementAttribute("DVDPlayerOrRecorder", typeof(DVDPlayerOrRecorder))]
        [System.Xml.Serialization.XmlElementAttribute("DigitalPictureFrame", typeof(DigitalPictureFrame))]
        [System.Xml.Serialization.XmlElementAttribute("DigitalVideoRecorder", typeof(DigitalVideoRecorder))]
        [System.Xml.Serialization.XmlElementAttribute("GPSOrNavigationAccessory", typeof(GPSOrNavigationAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("GPSOrNavigationSystem", typeof(GPSOrNavigationSystem))]
        [System.Xml.Serialization.XmlElementAttribute("HandheldOrPDA", typeof(HandheldOrPDA))]
        [System.Xml.Serialization.XmlElementAttribute("Headphones", typeof(Headphones))]
        [System.Xml.Serialization.XmlElementAttribute("HomeTheaterSystemOrHTIB", typeof(HomeTheaterSystemOrHTIB))]
        [System.Xml.Serialization.XmlElementAttribute("KindleAccessories", typeof(KindleAccessories))]
        [System.Xml.Serialization.XmlElementAttribute("MediaPlayer", typeof(MediaPlayer))]
        [System.Xml.Serialization.XmlElementAttribute("MediaPlayerOrEReaderAccessory", typeof(MediaPlayerOrEReaderAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("MediaStorage", typeof(MediaStorage))]
        [System.Xml.Serialization.XmlElementAttribute("MiscAudioComponents", typeof(MiscAudioComponents))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class AVFurniture {
        
        private string enclosureFinishField;
        
        private string finishTypeField;
        
        private LengthDimension maximumSupportedScreenSizeField;
        
        private WeightDimension maxWeightCapacityField;
        
        private WeightDimension maxWeightRecommendationField;
        
        private LengthDimension minimumSupportedScreenSizeField;
        
        private string mountingPatternField;
        
        private string mountingTypeField;
        
        private string mountMotionField;
        
        private string mountBoltPatternField;
        
        private string[] wirelessTechnologyField;
        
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
        public LengthDimension MaximumSupportedScreenSize {
            get {
                return this.maximumSupportedScreenSizeField;
            }
            set {
                this.maximumSupportedScreenSizeField = value;
            }
        }
        
        /// <remarks/>
        public WeightDimension MaxWeightCapacity {
            get {
                return this.maxWeightCapacityField;
            }
            set {
                this.maxWeightCapacityField = value;
            }
        }
        
        /// <remarks/>
        public WeightDimension MaxWeightRecommendation {
            get {
                return this.maxWeightRecommendationField;
            }
            set {
                this.maxWeightRecommendationField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MinimumSupportedScreenSize {
            get {
                return this.minimumSupportedScreenSizeField;
            }
            set {
                this.minimumSupportedScreenSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingPattern {
            get {
                return this.mountingPatternField;
            }
            set {
                this.mountingPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingType {
            get {
                return this.mountingTypeField;
            }
            set {
                this.mountingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountMotion {
            get {
                return this.mountMotionField;
            }
            set {
                this.mountMotionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountBoltPattern {
            get {
                return this.mountBoltPatternField;
            }
            set {
                this.mountBoltPatternField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Antenna {
        
        private string antennaDescriptionField;
        
        private string antennaLocationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AntennaDescription {
            get {
                return this.antennaDescriptionField;
            }
            set {
                this.antennaDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AntennaLocation {
            get {
                return this.antennaLocationField;
            }
            set {
                this.antennaLocationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class AudioVideoAccessory {
        
        private LengthDimension cableLengthField;
        
        private string[] connectorGenderField;
        
        private string connectorTypeUsedOnCableField;
        
        private LengthDimension maximumSupportedScreenSizeField;
        
        private LengthDimension minimumSupportedScreenSizeField;
        
        private string mountingPatternField;
        
        private string mountingTypeField;
        
        private string mountMotionField;
        
        private string mountBoltPatternField;
        
        private string powerSourceField;
        
        private string[] wirelessTechnologyField;
        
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
        public LengthDimension MaximumSupportedScreenSize {
            get {
                return this.maximumSupportedScreenSizeField;
            }
            set {
                this.maximumSupportedScreenSizeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MinimumSupportedScreenSize {
            get {
                return this.minimumSupportedScreenSizeField;
            }
            set {
                this.minimumSupportedScreenSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingPattern {
            get {
                return this.mountingPatternField;
            }
            set {
                this.mountingPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingType {
            get {
                return this.mountingTypeField;
            }
            set {
                this.mountingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountMotion {
            get {
                return this.mountMotionField;
            }
            set {
                this.mountMotionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountBoltPattern {
            get {
                return this.mountBoltPatternField;
            }
            set {
                this.mountBoltPatternField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class BarCodeReader {
        
        private string powerSourceField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CEBattery {
        
        private string batteryChargeCyclesField;
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private WattageIntegerDimension wattageField;
        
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
        public WattageIntegerDimension Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CEBinocular {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private string coatingDescriptionField;
        
        private ZoomDimension digitalZoomField;
        
        private ResolutionDimension effectiveStillResolutionField;
        
        private string finishTypeField;
        
        private string focusTypeField;
        
        private string imageStabilizationField;
        
        private string lensField;
        
        private string memorySlotsAvailableField;
        
        private LengthDimension maxFocalLengthField;
        
        private string powerSourceField;
        
        private string removableMemoryField;
        
        private string softwareIncludedField;
        
        private string viewFinderTypeField;
        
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
        public ZoomDimension DigitalZoom {
            get {
                return this.digitalZoomField;
            }
            set {
                this.digitalZoomField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Lens {
            get {
                return this.lensField;
            }
            set {
                this.lensField = value;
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
        public string ViewFinderType {
            get {
                return this.viewFinderTypeField;
            }
            set {
                this.viewFinderTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("BatteryPower", Namespace="", IsNullable=false)]
    public partial class BatteryPowerIntegerDimension {
        
        private BatteryPowerUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BatteryPowerUnitOfMeasure unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="positiveInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("EffectiveStillResolution", Namespace="", IsNullable=false)]
    public partial class ResolutionDimension {
        
        private ResolutionUnitOfMeasure unitOfMeasureField;
        
        private decimal valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ResolutionUnitOfMeasure unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CEBlankMedia {
        
        private string mediaLayersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string MediaLayers {
            get {
                return this.mediaLayersField;
            }
            set {
                this.mediaLayersField = value;
            }
        }
    }
}
