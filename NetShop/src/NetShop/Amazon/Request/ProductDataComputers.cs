namespace NetShop.Amazon.Request {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ComputerSpeaker {
        
        private VariationData variationDataField;
        
        private string additionalFeaturesField;
        
        private string audioOutputModeField;
        
        private string communicationInterfaceField;
        
        private string digitalAudioCapacityField;
        
        private string frequencyRangeField;
        
        private InputTypeValues inputTypeField;
        
        private bool inputTypeFieldSpecified;
        
        private LengthIntegerDimension maximumOperatingDistanceField;
        
        private string memorySlotsAvailableField;
        
        private string modelNumberField;
        
        private bool movementDetectionTechnologyField;
        
        private bool movementDetectionTechnologyFieldSpecified;
        
        private decimal numberOfSatelliteSpeakersField;
        
        private bool numberOfSatelliteSpeakersFieldSpecified;
        
        private string outputWattageField;
        
        private TimeIntegerDimension recordingCapacityField;
        
        private string remoteIncludedField;
        
        private LengthDimension speakerDiameterField;
        
        private string speakerOutputChannelQuantityField;
        
        private WattageDimension speakersMaximumOutputPowerField;
        
        private WattageDimension speakersNominalOutputPowerField;
        
        private string speakerSurroundSoundChannelConfigurationField;
        
        private decimal voltageField;
        
        private bool voltageFieldSpecified;
        
        private string wattageField;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AdditionalFeatures {
            get {
                return this.additionalFeaturesField;
            }
            set {
                this.additionalFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AudioOutputMode {
            get {
                return this.audioOutputModeField;
            }
            set {
                this.audioOutputModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CommunicationInterface {
            get {
                return this.communicationInterfaceField;
            }
            set {
                this.communicationInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DigitalAudioCapacity {
            get {
                return this.digitalAudioCapacityField;
            }
            set {
                this.digitalAudioCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FrequencyRange {
            get {
                return this.frequencyRangeField;
            }
            set {
                this.frequencyRangeField = value;
            }
        }
        
        public InputTypeValues InputType {
            get {
                return this.inputTypeField;
            }
            set {
                this.inputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputTypeSpecified {
            get {
                return this.inputTypeFieldSpecified;
            }
            set {
                this.inputTypeFieldSpecified = value;
            }
        }
        
        public LengthIntegerDimension MaximumOperatingDistance {
            get {
                return this.maximumOperatingDistanceField;
            }
            set {
                this.maximumOperatingDistanceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        public bool MovementDetectionTechnology {
            get {
                return this.movementDetectionTechnologyField;
            }
            set {
                this.movementDetectionTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MovementDetectionTechnologySpecified {
            get {
                return this.movementDetectionTechnologyFieldSpecified;
            }
            set {
                this.movementDetectionTechnologyFieldSpecified = value;
            }
        }
        
        public decimal NumberOfSatelliteSpeakers {
            get {
                return this.numberOfSatelliteSpeakersField;
            }
            set {
                this.numberOfSatelliteSpeakersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfSatelliteSpeakersSpecified {
            get {
                return this.numberOfSatelliteSpeakersFieldSpecified;
            }
            set {
                this.numberOfSatelliteSpeakersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string OutputWattage {
            get {
                return this.outputWattageField;
            }
            set {
                this.outputWattageField = value;
            }
        }
        
        public TimeIntegerDimension RecordingCapacity {
            get {
                return this.recordingCapacityField;
            }
            set {
                this.recordingCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemoteIncluded {
            get {
                return this.remoteIncludedField;
            }
            set {
                this.remoteIncludedField = value;
            }
        }
        
        public LengthDimension SpeakerDiameter {
            get {
                return this.speakerDiameterField;
            }
            set {
                this.speakerDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string SpeakerOutputChannelQuantity {
            get {
                return this.speakerOutputChannelQuantityField;
            }
            set {
                this.speakerOutputChannelQuantityField = value;
            }
        }
        
        public WattageDimension SpeakersMaximumOutputPower {
            get {
                return this.speakersMaximumOutputPowerField;
            }
            set {
                this.speakersMaximumOutputPowerField = value;
            }
        }
        
        public WattageDimension SpeakersNominalOutputPower {
            get {
                return this.speakersNominalOutputPowerField;
            }
            set {
                this.speakersNominalOutputPowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpeakerSurroundSoundChannelConfiguration {
            get {
                return this.speakerSurroundSoundChannelConfigurationField;
            }
            set {
                this.speakerSurroundSoundChannelConfigurationField = value;
            }
        }
        
        public decimal Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FlashMemory {
        
        private VariationData variationDataField;
        
        private string additionalFeaturesField;
        
        private string audioOutputModeField;
        
        private string communicationInterfaceField;
        
        private string digitalAudioCapacityField;
        
        private MemoryCardTypeValues memoryCardTypeField;
        
        private bool memoryCardTypeFieldSpecified;
        
        private string modelNumberField;
        
        private bool movementDetectionTechnologyField;
        
        private bool movementDetectionTechnologyFieldSpecified;
        
        private TimeIntegerDimension recordingCapacityField;
        
        private SpeedClassRatingTypeValues speedClassRatingField;
        
        private bool speedClassRatingFieldSpecified;
        
        private decimal voltageField;
        
        private bool voltageFieldSpecified;
        
        private string wattageField;
        
        private WirelessStandardTypeValues wirelessStandardField;
        
        private bool wirelessStandardFieldSpecified;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AdditionalFeatures {
            get {
                return this.additionalFeaturesField;
            }
            set {
                this.additionalFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AudioOutputMode {
            get {
                return this.audioOutputModeField;
            }
            set {
                this.audioOutputModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CommunicationInterface {
            get {
                return this.communicationInterfaceField;
            }
            set {
                this.communicationInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DigitalAudioCapacity {
            get {
                return this.digitalAudioCapacityField;
            }
            set {
                this.digitalAudioCapacityField = value;
            }
        }
        
        public MemoryCardTypeValues MemoryCardType {
            get {
                return this.memoryCardTypeField;
            }
            set {
                this.memoryCardTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryCardTypeSpecified {
            get {
                return this.memoryCardTypeFieldSpecified;
            }
            set {
                this.memoryCardTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        public bool MovementDetectionTechnology {
            get {
                return this.movementDetectionTechnologyField;
            }
            set {
                this.movementDetectionTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MovementDetectionTechnologySpecified {
            get {
                return this.movementDetectionTechnologyFieldSpecified;
            }
            set {
                this.movementDetectionTechnologyFieldSpecified = value;
            }
        }
        
        public TimeIntegerDimension RecordingCapacity {
            get {
                return this.recordingCapacityField;
            }
            set {
                this.recordingCapacityField = value;
            }
        }
        
        public SpeedClassRatingTypeValues SpeedClassRating {
            get {
                return this.speedClassRatingField;
            }
            set {
                this.speedClassRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedClassRatingSpecified {
            get {
                return this.speedClassRatingFieldSpecified;
            }
            set {
                this.speedClassRatingFieldSpecified = value;
            }
        }
        
        public decimal Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
        
        public WirelessStandardTypeValues WirelessStandard {
            get {
                return this.wirelessStandardField;
            }
            set {
                this.wirelessStandardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirelessStandardSpecified {
            get {
                return this.wirelessStandardFieldSpecified;
            }
            set {
                this.wirelessStandardFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class InkOrToner {
        
        private VariationData variationDataField;
        
        private string[] inkColorField;
        
        private string inkOrTonerCompatibleDevicesField;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InkColor", DataType="normalizedString")]
        public string[] InkColor {
            get {
                return this.inkColorField;
            }
            set {
                this.inkColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string InkOrTonerCompatibleDevices {
            get {
                return this.inkOrTonerCompatibleDevicesField;
            }
            set {
                this.inkOrTonerCompatibleDevicesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Keyboards {
        
        private VariationData variationDataField;
        
        private string handOrientationField;
        
        private string inputDeviceDesignStyleField;
        
        private string keyboardDescriptionField;
        
        private string modelNumberField;
        
        private decimal voltageField;
        
        private bool voltageFieldSpecified;
        
        private string wattageField;
        
        private WirelessInputDeviceProtocolTypeValues wirelessInputDeviceProtocolField;
        
        private bool wirelessInputDeviceProtocolFieldSpecified;
        
        private WirelessInputDeviceTechnologyTypeValues wirelessInputDeviceTechnologyField;
        
        private bool wirelessInputDeviceTechnologyFieldSpecified;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string HandOrientation {
            get {
                return this.handOrientationField;
            }
            set {
                this.handOrientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string InputDeviceDesignStyle {
            get {
                return this.inputDeviceDesignStyleField;
            }
            set {
                this.inputDeviceDesignStyleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string KeyboardDescription {
            get {
                return this.keyboardDescriptionField;
            }
            set {
                this.keyboardDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        public decimal Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
        
        public WirelessInputDeviceProtocolTypeValues WirelessInputDeviceProtocol {
            get {
                return this.wirelessInputDeviceProtocolField;
            }
            set {
                this.wirelessInputDeviceProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirelessInputDeviceProtocolSpecified {
            get {
                return this.wirelessInputDeviceProtocolFieldSpecified;
            }
            set {
                this.wirelessInputDeviceProtocolFieldSpecified = value;
            }
        }
        
        public WirelessInputDeviceTechnologyTypeValues WirelessInputDeviceTechnology {
            get {
                return this.wirelessInputDeviceTechnologyField;
            }
            set {
                this.wirelessInputDeviceTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirelessInputDeviceTechnologySpecified {
            get {
                return this.wirelessInputDeviceTechnologyFieldSpecified;
            }
            set {
                this.wirelessInputDeviceTechnologyFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MemoryReader {
        
        private VariationData variationDataField;
        
        private string additionalFeaturesField;
        
        private string audioOutputModeField;
        
        private CardReaderInterfaceTypeValues cardReaderInterfaceField;
        
        private bool cardReaderInterfaceFieldSpecified;
        
        private string communicationInterfaceField;
        
        private CompatibleMemoryCardTypeValues[] compatibleMemoryCardField;
        
        private string digitalAudioCapacityField;
        
        private string modelNumberField;
        
        private bool movementDetectionTechnologyField;
        
        private bool movementDetectionTechnologyFieldSpecified;
        
        private DataTransferSpeedIntegerDimension readSpeedField;
        
        private TimeIntegerDimension recordingCapacityField;
        
        private SpeedClassRatingTypeValues speedClassRatingField;
        
        private bool speedClassRatingFieldSpecified;
        
        private decimal voltageField;
        
        private bool voltageFieldSpecified;
        
        private string wattageField;
        
        private WirelessStandardTypeValues wirelessStandardField;
        
        private bool wirelessStandardFieldSpecified;
        
        private DataTransferSpeedTenIntegerDimension writeSpeedField;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AdditionalFeatures {
            get {
                return this.additionalFeaturesField;
            }
            set {
                this.additionalFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AudioOutputMode {
            get {
                return this.audioOutputModeField;
            }
            set {
                this.audioOutputModeField = value;
            }
        }
        
        public CardReaderInterfaceTypeValues CardReaderInterface {
            get {
                return this.cardReaderInterfaceField;
            }
            set {
                this.cardReaderInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardReaderInterfaceSpecified {
            get {
                return this.cardReaderInterfaceFieldSpecified;
            }
            set {
                this.cardReaderInterfaceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CommunicationInterface {
            get {
                return this.communicationInterfaceField;
            }
            set {
                this.communicationInterfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CompatibleMemoryCard")]
        public CompatibleMemoryCardTypeValues[] CompatibleMemoryCard {
            get {
                return this.compatibleMemoryCardField;
            }
            set {
                this.compatibleMemoryCardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DigitalAudioCapacity {
            get {
                return this.digitalAudioCapacityField;
            }
            set {
                this.digitalAudioCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        public bool MovementDetectionTechnology {
            get {
                return this.movementDetectionTechnologyField;
            }
            set {
                this.movementDetectionTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MovementDetectionTechnologySpecified {
            get {
                return this.movementDetectionTechnologyFieldSpecified;
            }
            set {
                this.movementDetectionTechnologyFieldSpecified = value;
            }
        }
        
        public DataTransferSpeedIntegerDimension ReadSpeed {
            get {
                return this.readSpeedField;
            }
            set {
                this.readSpeedField = value;
            }
        }
        
        public TimeIntegerDimension RecordingCapacity {
            get {
                return this.recordingCapacityField;
            }
            set {
                this.recordingCapacityField = value;
            }
        }
        
        public SpeedClassRatingTypeValues SpeedClassRating {
            get {
                return this.speedClassRatingField;
            }
            set {
                this.speedClassRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedClassRatingSpecified {
            get {
                return this.speedClassRatingFieldSpecified;
            }
            set {
                this.speedClassRatingFieldSpecified = value;
            }
        }
        
        public decimal Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
        
        public WirelessStandardTypeValues WirelessStandard {
            get {
                return this.wirelessStandardField;
            }
            set {
                this.wirelessStandardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirelessStandardSpecified {
            get {
                return this.wirelessStandardFieldSpecified;
            }
            set {
                this.wirelessStandardFieldSpecified = value;
            }
        }
        
        public DataTransferSpeedTenIntegerDimension WriteSpeed {
            get {
                return this.writeSpeedField;
            }
            set {
                this.writeSpeedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("WriteSpeed", Namespace="", IsNullable=false)]
    public class DataTransferSpeedTenIntegerDimension {
        
        private DataTransferSpeedUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DataTransferSpeedUnitOfMeasure unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Monitor {
        
        private VariationData variationDataField;
        
        private string builtinSpeakerField;
        
        private string contrastRatioField;
        
        private string displayResolutionMaximumField;
        
        private string displayTechnologyField;
        
        private bool hasColorScreenField;
        
        private bool hasColorScreenFieldSpecified;
        
        private string modelNumberField;
        
        private string monitorTunerTechnologyField;
        
        private LuminanceFiveDigitDimension monitorBrightnessField;
        
        private MonitorConnectorsTypeValues[] monitorConnectorsField;
        
        private string responseTimeField;
        
        private string screenResolutionField;
        
        private LengthDimension screenSizeField;
        
        private string tunerTechnologyField;
        
        private string viewingAngleField;
        
        private decimal voltageField;
        
        private bool voltageFieldSpecified;
        
        private string wattageField;
        
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BuiltinSpeaker {
            get {
                return this.builtinSpeakerField;
            }
            set {
                this.builtinSpeakerField = value;
            }
        }
        
        public string ContrastRatio {
            get {
                return this.contrastRatioField;
            }
            set {
                this.contrastRatioField = value;
            }
        }
        
        public string DisplayResolutionMaximum {
            get {
                return this.displayResolutionMaximumField;
            }
            set {
                this.displayResolutionMaximumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DisplayTechnology {
            get {
                return this.displayTechnologyField;
            }
            set {
                this.displayTechnologyField = value;
            }
        }
        
        public bool HasColorScreen {
            get {
                return this.hasColorScreenField;
            }
            set {
                this.hasColorScreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasColorScreenSpecified {
            get {
                return this.hasColorScreenFieldSpecified;
            }
            set {
                this.hasColorScreenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MonitorTunerTechnology {
            get {
                return this.monitorTunerTechnologyField;
            }
            set {
                this.monitorTunerTechnologyField = value;
            }
        }
        
        public LuminanceFiveDigitDimension MonitorBrightness {
            get {
                return this.monitorBrightnessField;
            }
            set {
                this.monitorBrightnessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonitorConnectors")]
        public MonitorConnectorsTypeValues[] MonitorConnectors {
            get {
                return this.monitorConnectorsField;
            }
            set {
                this.monitorConnectorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string ResponseTime {
            get {
                return this.responseTimeField;
            }
            set {
                this.responseTimeField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string TunerTechnology {
            get {
                return this.tunerTechnologyField;
            }
            set {
                this.tunerTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string ViewingAngle {
            get {
                return this.viewingAngleField;
            }
            set {
                this.viewingAngleField = value;
            }
        }
        
        public decimal Voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoltageSpecified {
            get {
                return this.voltageFieldSpecified;
            }
            set {
                this.voltageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Wattage {
            get {
                return this.wattageField;
            }
            set {
                this.wattageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("MonitorBrightness", Namespace="", IsNullable=false)]
    public class LuminanceFiveDigitDimension {
        
        private LuminanceUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LuminanceUnitOfMeasure unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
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
}
