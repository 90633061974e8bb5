namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Television {
        
        private string amplifierTypeField;
        
        private string audibleNoiseField;
        
        private ThreeDTechnologyValues threeDTechnologyField;
        
        private bool threeDTechnologyFieldSpecified;
        
        private LengthDimension baseLengthField;
        
        private LengthDimension baseWidthField;

        private string[] analogRGBInputField;

        private string screenDimensionsField;

        private BatteryCellTypeValues batteryCellTypeField;

        private bool batteryCellTypeFieldSpecified;

        private string batteryChargeCyclesField;

        private BatteryPowerIntegerDimension batteryPowerField;
        
        private BluRayRegionType bluRayRegionField;

        private bool bluRayRegionFieldSpecified;

        private string boxContentsField;

        private string[] builtInMediaField;

        private LengthDimension cableLengthField;
        
        private string dVDRegionField;
        
        private string efficiencyField;
        
        private EuEnergyLabelEfficiencyClass euEnergyLabelEfficiencyClassField;
        
        private bool euEnergyLabelEfficiencyClassFieldSpecified;
        
        private string finishTypeField;
        
        private string grilleRemoveabilityField;
        
        private FrequencyDimension maximumHorizontalRefreshRateField;
        
        private FrequencyDimension maximumVerticalRefreshRateField;
        
        private string memorySlotsAvailableField;
        
        private LengthDimension midRangeSpeakerDiameterField;
        
        private string midRangeSpeakerMaterialField;
        
        private FrequencyDimension minimumHorizontalRefreshRateField;
        
        private FrequencyDimension minimumVerticalRefreshRateField;
        
        private string mountingPatternField;
        
        private string numberOfRadioBandsSupportedField;
        
        private string parentalControlTechnologyField;
        
        private CameraPowerDimension powerConsumptionField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;

        private FrequencyDimension refreshRateField;
        
        private string remoteControlDescriptionField;
        
        private string removableMemoryField;
        
        private string resolutionField;
        
        private string sVideoInputTypeField;
        
        private string screenFinishField;
        
        private string screenResolutionField;
        
        private LengthDimension screenSizeField;
        
        private string numberOfSpeakersField;
        
        private string[] internetApplicationsField;

        private string shapeField;

        private string softwareIncludedField;

        private string speakerGrilleMaterialField;

        private CameraPowerDimension speakerMaximumInputPowerField;
        
        private string subwooferPowerTechnologyField;
        
        private LengthDimension subwooferSpeakerDiameterField;
        
        private string subwooferSpeakerMaterialField;
        
        private WattageDimension subwooferWattageField;
        
        private string totalCoaxialInputsField;
        
        private string totalComponentInPortsField;
        
        private string totalCompositePortsField;
        
        private string totalDVIPortsField;
        
        private string totalEthernetPortsField;
        
        private string totalFirewirePortsField;
        
        private string totalHdmiPortsField;
        
        private string totalSubwooferOutputsField;
        
        private string totalSVideoInPortsField;
        
        private string totalSVideoOutPortsField;
        
        private string totalUSBPortsField;
        
        private string totalVgaInPortsField;
        
        private string totalVideoOutPortsField;
        
        private string universalRemoteCodeField;
        
        private string[] wirelessTechnologyField;
        
        private WirelessTypeValues wirelessTypeField;
        
        private bool wirelessTypeFieldSpecified;
        
        private LengthDimension wooferSpeakerDiameterField;
        
        private string wooferSpeakerMaterialField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AmplifierType {
            get {
                return this.amplifierTypeField;
            }
            set {
                this.amplifierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string AudibleNoise {
            get {
                return this.audibleNoiseField;
            }
            set {
                this.audibleNoiseField = value;
            }
        }
        
        public ThreeDTechnologyValues ThreeDTechnology {
            get {
                return this.threeDTechnologyField;
            }
            set {
                this.threeDTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreeDTechnologySpecified {
            get {
                return this.threeDTechnologyFieldSpecified;
            }
            set {
                this.threeDTechnologyFieldSpecified = value;
            }
        }
        
        public LengthDimension BaseLength {
            get {
                return this.baseLengthField;
            }
            set {
                this.baseLengthField = value;
            }
        }
        
        public LengthDimension BaseWidth {
            get {
                return this.baseWidthField;
            }
            set {
                this.baseWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AnalogRGBInput", DataType="normalizedString")]
        public string[] AnalogRGBInput {
            get {
                return this.analogRGBInputField;
            }
            set {
                this.analogRGBInputField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenDimensions {
            get {
                return this.screenDimensionsField;
            }
            set {
                this.screenDimensionsField = value;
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
        
        public BluRayRegionType BluRayRegion {
            get {
                return this.bluRayRegionField;
            }
            set {
                this.bluRayRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BluRayRegionSpecified {
            get {
                return this.bluRayRegionFieldSpecified;
            }
            set {
                this.bluRayRegionFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElementAttribute("BuiltInMedia", DataType="normalizedString")]
        public string[] BuiltInMedia {
            get {
                return this.builtInMediaField;
            }
            set {
                this.builtInMediaField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DVDRegion {
            get {
                return this.dVDRegionField;
            }
            set {
                this.dVDRegionField = value;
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
        
        public EuEnergyLabelEfficiencyClass EuEnergyLabelEfficiencyClass {
            get {
                return this.euEnergyLabelEfficiencyClassField;
            }
            set {
                this.euEnergyLabelEfficiencyClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EuEnergyLabelEfficiencyClassSpecified {
            get {
                return this.euEnergyLabelEfficiencyClassFieldSpecified;
            }
            set {
                this.euEnergyLabelEfficiencyClassFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string GrilleRemoveability {
            get {
                return this.grilleRemoveabilityField;
            }
            set {
                this.grilleRemoveabilityField = value;
            }
        }
        
        public FrequencyDimension MaximumHorizontalRefreshRate {
            get {
                return this.maximumHorizontalRefreshRateField;
            }
            set {
                this.maximumHorizontalRefreshRateField = value;
            }
        }
        
        public FrequencyDimension MaximumVerticalRefreshRate {
            get {
                return this.maximumVerticalRefreshRateField;
            }
            set {
                this.maximumVerticalRefreshRateField = value;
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
        
        public LengthDimension MidRangeSpeakerDiameter {
            get {
                return this.midRangeSpeakerDiameterField;
            }
            set {
                this.midRangeSpeakerDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MidRangeSpeakerMaterial {
            get {
                return this.midRangeSpeakerMaterialField;
            }
            set {
                this.midRangeSpeakerMaterialField = value;
            }
        }
        
        public FrequencyDimension MinimumHorizontalRefreshRate {
            get {
                return this.minimumHorizontalRefreshRateField;
            }
            set {
                this.minimumHorizontalRefreshRateField = value;
            }
        }
        
        public FrequencyDimension MinimumVerticalRefreshRate {
            get {
                return this.minimumVerticalRefreshRateField;
            }
            set {
                this.minimumVerticalRefreshRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingPattern {
            get {
                return this.mountingPatternField;
            }
            set {
                this.mountingPatternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfRadioBandsSupported {
            get {
                return this.numberOfRadioBandsSupportedField;
            }
            set {
                this.numberOfRadioBandsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ParentalControlTechnology {
            get {
                return this.parentalControlTechnologyField;
            }
            set {
                this.parentalControlTechnologyField = value;
            }
        }
        
        public CameraPowerDimension PowerConsumption {
            get {
                return this.powerConsumptionField;
            }
            set {
                this.powerConsumptionField = value;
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

        public FrequencyDimension RefreshRate {
            get {
                return this.refreshRateField;
            }
            set {
                this.refreshRateField = value;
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
        public string Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SVideoInputType {
            get {
                return this.sVideoInputTypeField;
            }
            set {
                this.sVideoInputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenFinish {
            get {
                return this.screenFinishField;
            }
            set {
                this.screenFinishField = value;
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
        
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpeakerGrilleMaterial {
            get {
                return this.speakerGrilleMaterialField;
            }
            set {
                this.speakerGrilleMaterialField = value;
            }
        }
        
        public CameraPowerDimension SpeakerMaximumInputPower {
            get {
                return this.speakerMaximumInputPowerField;
            }
            set {
                this.speakerMaximumInputPowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SubwooferPowerTechnology {
            get {
                return this.subwooferPowerTechnologyField;
            }
            set {
                this.subwooferPowerTechnologyField = value;
            }
        }
        
        public LengthDimension SubwooferSpeakerDiameter {
            get {
                return this.subwooferSpeakerDiameterField;
            }
            set {
                this.subwooferSpeakerDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SubwooferSpeakerMaterial {
            get {
                return this.subwooferSpeakerMaterialField;
            }
            set {
                this.subwooferSpeakerMaterialField = value;
            }
        }
        
        public WattageDimension SubwooferWattage {
            get {
                return this.subwooferWattageField;
            }
            set {
                this.subwooferWattageField = value;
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
        public string TotalComponentInPorts {
            get {
                return this.totalComponentInPortsField;
            }
            set {
                this.totalComponentInPortsField = value;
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
        public string TotalDVIPorts {
            get {
                return this.totalDVIPortsField;
            }
            set {
                this.totalDVIPortsField = value;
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
        public string TotalSubwooferOutputs {
            get {
                return this.totalSubwooferOutputsField;
            }
            set {
                this.totalSubwooferOutputsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalSVideoInPorts {
            get {
                return this.totalSVideoInPortsField;
            }
            set {
                this.totalSVideoInPortsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalVgaInPorts {
            get {
                return this.totalVgaInPortsField;
            }
            set {
                this.totalVgaInPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalVideoOutPorts {
            get {
                return this.totalVideoOutPortsField;
            }
            set {
                this.totalVideoOutPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string UniversalRemoteCode {
            get {
                return this.universalRemoteCodeField;
            }
            set {
                this.universalRemoteCodeField = value;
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
        
        public LengthDimension WooferSpeakerDiameter {
            get {
                return this.wooferSpeakerDiameterField;
            }
            set {
                this.wooferSpeakerDiameterField = value;
            }
        }
        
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
