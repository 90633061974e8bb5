using System.Xml.Serialization;

namespace NetShop.Amazon.Request
{
     [System.SerializableAttribute()]
     [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
     [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
     [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
     [System.ComponentModel.DesignerCategoryAttribute("code")]
     public class MediaPlayerOrEReaderAccessory {
         private string[] analogRGBInputField;
        
         private BatteryCellTypeValues batteryCellTypeField;
        
         private bool batteryCellTypeFieldSpecified;
        
         private string batteryChargeCyclesField;
        
         private BatteryPowerIntegerDimension batteryPowerField;
        
         private string boxContentsField;
        
         private string cameraLensField;
        
         private string coatingDescriptionField;
        
         private string compatibleMountingsField;
        
         private string conductorField;
        
         private string enclosureFinishField;
        
         private string finishTypeField;
        
         private string grilleRemoveabilityField;
        
         private WeightDimension loadCapacityField;
        
         private WeightDimension maxWeightCapacityField;
        
         private string memorySlotsAvailableField;
        
         private string mountingTypeField;
        
         private string numberOfRecordingLoopsField;
        
         private string[] operatingSystemField;
        
         private string photoSensorSizeField;
        
         private string photoSensorTechnologyField;
        
         private CameraPowerDimension powerConsumptionField;
        
         private PowerPlugType powerPlugTypeField;
        
         private bool powerPlugTypeFieldSpecified;
        
         private string remoteControlDescriptionField;
        
         private string removableMemoryField;
        
         private LengthDimension screenSizeField;
        
         private string shapeField;
        
         private string softwareIncludedField;
        
         private string speakerGrilleMaterialField;
        
         private CameraPowerDimension speakerMaximumInputPowerField;
        
         private string subwooferPowerTechnologyField;
        
         private LengthDimension subwooferSpeakerDiameterField;
        
         private string subwooferSpeakerMaterialField;
        
         private WattageDimension subwooferWattageField;
        
         private EnergyRatingType surgeProtectionRatingField;
        
         private ThreeDTechnologyValues threeDTechnologyField;
        
         private bool threeDTechnologyFieldSpecified;
        
         private string totalCoaxialInputsField;
        
         private string totalComponentInPortsField;
        
         private string totalCompositePortsField;
        
         private string totalDVIPortsField;
        
         private string totalFirewirePortsField;
        
         private string totalMicrophonePortsField;
        
         private string totalPowerOutletsField;
        
         private string totalSubwooferOutputsField;
        
         private string totalSVideoInPortsField;
        
         private string totalSVideoOutPortsField;
        
         private string totalUSBPortsField;
        
         private string totalVgaInPortsField;
        
         private string totalVideoOutPortsField;
        
         private string[] trafficFeaturesField;
        
         private WattageIntegerDimension wattageField;
        
         private LengthDimension wooferSpeakerDiameterField;
        
         private string wooferSpeakerMaterialField;
        
         private LengthDimension cableLengthField;
        
         private string[] connectorGenderField;
        
         private string connectorTypeUsedOnCableField;
        
         private string mountMotionField;
        
         private string powerSourceField;
        
         private PixelDimension videoResolutionField;
        
         private string[] wirelessTechnologyField;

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
        public string CameraLens {
            get {
                return this.cameraLensField;
            }
            set {
                this.cameraLensField = value;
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
        public WeightDimension LoadCapacity {
            get {
                return this.loadCapacityField;
            }
            set {
                this.loadCapacityField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfRecordingLoops {
            get {
                return this.numberOfRecordingLoopsField;
            }
            set {
                this.numberOfRecordingLoopsField = value;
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
        public EnergyRatingType SurgeProtectionRating {
            get {
                return this.surgeProtectionRatingField;
            }
            set {
                this.surgeProtectionRatingField = value;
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
        public string TotalCompositePorts {
            get {
                return this.totalCompositePortsField;
            }
            set {
                this.totalCompositePortsField = value;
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
        public string TotalPowerOutlets {
            get {
                return this.totalPowerOutletsField;
            }
            set {
                this.totalPowerOutletsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("TrafficFeatures", DataType="normalizedString")]
        public string[] TrafficFeatures {
            get {
                return this.trafficFeaturesField;
            }
            set {
                this.trafficFeaturesField = value;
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
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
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
