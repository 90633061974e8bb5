namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ConsumerElectronicsVariationData {
        
        private ConsumerElectronicsVariationDataParentage parentageField;
        
        private ConsumerElectronicsVariationDataVariationTheme variationThemeField;
        
        private bool variationThemeFieldSpecified;

        public ConsumerElectronicsVariationDataParentage Parentage {
            get {
                return this.parentageField;
            }
            set {
                this.parentageField = value;
            }
        }
        
        public ConsumerElectronicsVariationDataVariationTheme VariationTheme {
            get {
                return this.variationThemeField;
            }
            set {
                this.variationThemeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariationThemeSpecified {
            get {
                return this.variationThemeFieldSpecified;
            }
            set {
                this.variationThemeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DVDPlayerOrRecorder {
        
        private string[] builtInMediaField;
        
        private string numberOfSpeakersField;
        
        private string totalCoaxialInputsField;
        
        private string totalHdmiPortsField;
        
        private string[] wirelessTechnologyField;

        [System.Xml.Serialization.XmlElementAttribute("BuiltInMedia", DataType="normalizedString")]
        public string[] BuiltInMedia {
            get {
                return this.builtInMediaField;
            }
            set {
                this.builtInMediaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfSpeakers {
            get {
                return this.numberOfSpeakersField;
            }
            set {
                this.numberOfSpeakersField = value;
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
        public string TotalHdmiPorts {
            get {
                return this.totalHdmiPortsField;
            }
            set {
                this.totalHdmiPortsField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DigitalPictureFrame {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private string finishTypeField;
        
        private string[] internetApplicationsField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private LengthDimension screenSizeField;
        
        private PixelDimension videoResolutionField;
        
        private string[] wirelessTechnologyField;

        public BatteryCellTypeValues BatteryCellType {
            get {
                return this.batteryCellTypeField;
            }
            set {
                this.batteryCellTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryCellTypeSpecified {
            get {
                return this.batteryCellTypeFieldSpecified;
            }
            set {
                this.batteryCellTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BatteryChargeCycles {
            get {
                return this.batteryChargeCyclesField;
            }
            set {
                this.batteryChargeCyclesField = value;
            }
        }
        
        public BatteryPowerIntegerDimension BatteryPower {
            get {
                return this.batteryPowerField;
            }
            set {
                this.batteryPowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BoxContents {
            get {
                return this.boxContentsField;
            }
            set {
                this.boxContentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InternetApplications", DataType="normalizedString")]
        public string[] InternetApplications {
            get {
                return this.internetApplicationsField;
            }
            set {
                this.internetApplicationsField = value;
            }
        }
        
        public PowerPlugType PowerPlugType {
            get {
                return this.powerPlugTypeField;
            }
            set {
                this.powerPlugTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerPlugTypeSpecified {
            get {
                return this.powerPlugTypeFieldSpecified;
            }
            set {
                this.powerPlugTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        public PixelDimension VideoResolution {
            get {
                return this.videoResolutionField;
            }
            set {
                this.videoResolutionField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DigitalVideoRecorder {
        
        private string[] builtInMediaField;
        
        private MemorySizeDimension hardDriveSizeField;
        
        private string powerSourceField;
        
        private string processorBrandField;
        
        private MemorySizeDimension rAMSizeField;
        
        private string numberOfSpeakersField;
        
        private string[] internetApplicationsField;
        
        private string totalCoaxialInputsField;
        
        private string totalHdmiPortsField;
        
        private string[] wirelessTechnologyField;

        [System.Xml.Serialization.XmlElementAttribute("BuiltInMedia", DataType="normalizedString")]
        public string[] BuiltInMedia {
            get {
                return this.builtInMediaField;
            }
            set {
                this.builtInMediaField = value;
            }
        }
        
        public MemorySizeDimension HardDriveSize {
            get {
                return this.hardDriveSizeField;
            }
            set {
                this.hardDriveSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ProcessorBrand {
            get {
                return this.processorBrandField;
            }
            set {
                this.processorBrandField = value;
            }
        }
        
        public MemorySizeDimension RAMSize {
            get {
                return this.rAMSizeField;
            }
            set {
                this.rAMSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfSpeakers {
            get {
                return this.numberOfSpeakersField;
            }
            set {
                this.numberOfSpeakersField = value;
            }
        }
        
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
        public string TotalHdmiPorts {
            get {
                return this.totalHdmiPortsField;
            }
            set {
                this.totalHdmiPortsField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class GPSOrNavigationAccessory {
        
        private LengthDimension cableLengthField;
        
        private string[] operatingSystemField;
        
        private string powerSourceField;
        
        private LengthDimension screenSizeField;
        
        private string totalEthernetPortsField;
        
        private WirelessTypeValues wirelessTypeField;
        
        private bool wirelessTypeFieldSpecified;

        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystem", DataType="normalizedString")]
        public string[] OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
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
        
        public WirelessTypeValues WirelessType {
            get {
                return this.wirelessTypeField;
            }
            set {
                this.wirelessTypeField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class GPSOrNavigationSystem {
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private LengthDimension cableLengthField;
        
        private bool colorScreenField;
        
        private bool colorScreenFieldSpecified;
        
        private string durationOfMapServiceField;
        
        private string[] operatingSystemField;

        private string videoProcessorField;
        
        private string efficiencyField;
        
        private string finishTypeField;
        
        private string[] internetApplicationsField;
        
        private string memorySlotsAvailableField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string processorBrandField;
        
        private LengthDimension screenSizeField;
        
        private string remoteControlDescriptionField;
        
        private string removableMemoryField;
        
        private string screenResolutionField;
        
        private string subscriptionTermNameField;
        
        private string[] trafficFeaturesField;
        
        private string softwareIncludedField;
        
        private string totalEthernetPortsField;
        
        private string totalFirewirePortsField;
        
        private string totalHdmiPortsField;
        
        private string totalSVideoOutPortsField;
        
        private string totalUSBPortsField;
        
        private string waypointsTypeField;
        
        private string[] wirelessTechnologyField;

        public BatteryCellTypeValues BatteryCellType {
            get {
                return this.batteryCellTypeField;
            }
            set {
                this.batteryCellTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryCellTypeSpecified {
            get {
                return this.batteryCellTypeFieldSpecified;
            }
            set {
                this.batteryCellTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BatteryChargeCycles {
            get {
                return this.batteryChargeCyclesField;
            }
            set {
                this.batteryChargeCyclesField = value;
            }
        }
        
        public BatteryPowerIntegerDimension BatteryPower {
            get {
                return this.batteryPowerField;
            }
            set {
                this.batteryPowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BoxContents {
            get {
                return this.boxContentsField;
            }
            set {
                this.boxContentsField = value;
            }
        }
        
        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }

        public bool ColorScreen {
            get {
                return this.colorScreenField;
            }
            set {
                this.colorScreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorScreenSpecified {
            get {
                return this.colorScreenFieldSpecified;
            }
            set {
                this.colorScreenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DurationOfMapService {
            get {
                return this.durationOfMapServiceField;
            }
            set {
                this.durationOfMapServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystem", DataType="normalizedString")]
        public string[] OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string VideoProcessor {
            get {
                return this.videoProcessorField;
            }
            set {
                this.videoProcessorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Efficiency {
            get {
                return this.efficiencyField;
            }
            set {
                this.efficiencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InternetApplications", DataType="normalizedString")]
        public string[] InternetApplications {
            get {
                return this.internetApplicationsField;
            }
            set {
                this.internetApplicationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MemorySlotsAvailable {
            get {
                return this.memorySlotsAvailableField;
            }
            set {
                this.memorySlotsAvailableField = value;
            }
        }
        
        public PowerPlugType PowerPlugType {
            get {
                return this.powerPlugTypeField;
            }
            set {
                this.powerPlugTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerPlugTypeSpecified {
            get {
                return this.powerPlugTypeFieldSpecified;
            }
            set {
                this.powerPlugTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ProcessorBrand {
            get {
                return this.processorBrandField;
            }
            set {
                this.processorBrandField = value;
            }
        }
        
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemoteControlDescription {
            get {
                return this.remoteControlDescriptionField;
            }
            set {
                this.remoteControlDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemovableMemory {
            get {
                return this.removableMemoryField;
            }
            set {
                this.removableMemoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenResolution {
            get {
                return this.screenResolutionField;
            }
            set {
                this.screenResolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SubscriptionTermName {
            get {
                return this.subscriptionTermNameField;
            }
            set {
                this.subscriptionTermNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TrafficFeatures", DataType="normalizedString")]
        public string[] TrafficFeatures {
            get {
                return this.trafficFeaturesField;
            }
            set {
                this.trafficFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SoftwareIncluded {
            get {
                return this.softwareIncludedField;
            }
            set {
                this.softwareIncludedField = value;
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
        public string TotalFirewirePorts {
            get {
                return this.totalFirewirePortsField;
            }
            set {
                this.totalFirewirePortsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalSVideoOutPorts {
            get {
                return this.totalSVideoOutPortsField;
            }
            set {
                this.totalSVideoOutPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalUSBPorts {
            get {
                return this.totalUSBPortsField;
            }
            set {
                this.totalUSBPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string WaypointsType {
            get {
                return this.waypointsTypeField;
            }
            set {
                this.waypointsTypeField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class HandheldOrPDA {
        
        private bool colorScreenField;
        
        private bool colorScreenFieldSpecified;
        
        private MemorySizeDimension hardDriveSizeField;
        
        private string memorySlotsAvailableField;
        
        private string[] operatingSystemField;
        
        private string powerSourceField;
        
        private ProcessorTypeValues processorTypeField;
        
        private bool processorTypeFieldSpecified;
        
        private FrequencyDimension processorSpeedField;
        
        private MemorySizeDimension rAMSizeField;
        
        private LengthDimension screenSizeField;
        
        private string screenResolutionField;
        
        private string softwareIncludedField;

        private string[] wirelessTechnologyField;

        public bool ColorScreen {
            get {
                return this.colorScreenField;
            }
            set {
                this.colorScreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorScreenSpecified {
            get {
                return this.colorScreenFieldSpecified;
            }
            set {
                this.colorScreenFieldSpecified = value;
            }
        }
        
        public MemorySizeDimension HardDriveSize {
            get {
                return this.hardDriveSizeField;
            }
            set {
                this.hardDriveSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MemorySlotsAvailable {
            get {
                return this.memorySlotsAvailableField;
            }
            set {
                this.memorySlotsAvailableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OperatingSystem", DataType="normalizedString")]
        public string[] OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        public ProcessorTypeValues ProcessorType {
            get {
                return this.processorTypeField;
            }
            set {
                this.processorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcessorTypeSpecified {
            get {
                return this.processorTypeFieldSpecified;
            }
            set {
                this.processorTypeFieldSpecified = value;
            }
        }
        
        public FrequencyDimension ProcessorSpeed {
            get {
                return this.processorSpeedField;
            }
            set {
                this.processorSpeedField = value;
            }
        }
        
        public MemorySizeDimension RAMSize {
            get {
                return this.rAMSizeField;
            }
            set {
                this.rAMSizeField = value;
            }
        }
        
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenResolution {
            get {
                return this.screenResolutionField;
            }
            set {
                this.screenResolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SoftwareIncluded {
            get {
                return this.softwareIncludedField;
            }
            set {
                this.softwareIncludedField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Headphones {
        
        private string amplifierTypeField;
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private LengthDimension cableLengthField;
        
        private string controlTypeField;
        
        private string fitTypeField;
        
        private string headphoneEarcupMotionField;
        
        private decimal noiseReductionLevelField;
        
        private bool noiseReductionLevelFieldSpecified;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string shapeField;
        
        private string totalComponentInPortsField;
        
        private string[] wirelessTechnologyField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AmplifierType {
            get {
                return this.amplifierTypeField;
            }
            set {
                this.amplifierTypeField = value;
            }
        }
        
        public BatteryCellTypeValues BatteryCellType {
            get {
                return this.batteryCellTypeField;
            }
            set {
                this.batteryCellTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryCellTypeSpecified {
            get {
                return this.batteryCellTypeFieldSpecified;
            }
            set {
                this.batteryCellTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BatteryChargeCycles {
            get {
                return this.batteryChargeCyclesField;
            }
            set {
                this.batteryChargeCyclesField = value;
            }
        }
        
        public BatteryPowerIntegerDimension BatteryPower {
            get {
                return this.batteryPowerField;
            }
            set {
                this.batteryPowerField = value;
            }
        }
        
        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ControlType {
            get {
                return this.controlTypeField;
            }
            set {
                this.controlTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FitType {
            get {
                return this.fitTypeField;
            }
            set {
                this.fitTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string HeadphoneEarcupMotion {
            get {
                return this.headphoneEarcupMotionField;
            }
            set {
                this.headphoneEarcupMotionField = value;
            }
        }
        
        public decimal NoiseReductionLevel {
            get {
                return this.noiseReductionLevelField;
            }
            set {
                this.noiseReductionLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoiseReductionLevelSpecified {
            get {
                return this.noiseReductionLevelFieldSpecified;
            }
            set {
                this.noiseReductionLevelFieldSpecified = value;
            }
        }
        
        public PowerPlugType PowerPlugType {
            get {
                return this.powerPlugTypeField;
            }
            set {
                this.powerPlugTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerPlugTypeSpecified {
            get {
                return this.powerPlugTypeFieldSpecified;
            }
            set {
                this.powerPlugTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalComponentInPorts {
            get {
                return this.totalComponentInPortsField;
            }
            set {
                this.totalComponentInPortsField = value;
            }
        }
        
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
