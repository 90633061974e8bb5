namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CameraOtherAccessories {
        
        private string[] analogRGBInputField;
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private string batteryChargeCyclesField;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string boxContentsField;
        
        private LengthDimension cableLengthField;
        
        private string cameraFilmSpeedField;
        
        private string cameraFlashField;
        
        private string coatingDescriptionField;
        
        private string compatibleMountingsField;
        
        private string conductorField;
        
        private string[] connectorGenderField;
        
        private ZoomDimension digitalZoomField;
        
        private string finishTypeField;
        
        private LengthDimension fixedFocalLengthField;
        
        private string flashDedicationField;
        
        private string guideNumberField;
        
        private string imageStabilizationField;
        
        private string lensField;
        
        private WeightDimension loadCapacityField;
        
        private WeightDimension maxWeightCapacityField;
        
        private string memorySlotsAvailableField;
        
        private string mountingTypeField;
        
        private string photoFilterBayonetSizeField;
        
        private string photoFilterDropInSizeField;
        
        private string photoFilterEffectSizeField;
        
        private LengthDimension photoFilterLensSizeField;
        
        private string photoFilterMountTypeField;
        
        private LengthDimension photoFilterThreadSizeField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private string powerSourceField;
        
        private string remoteControlDescriptionField;
        
        private string removableMemoryField;
        
        private LengthDimension screenSizeField;
        
        private string softwareIncludedField;
        
        private EnergyRatingType surgeProtectionRatingField;
        
        private ThreeDTechnologyValues threeDTechnologyField;
        
        private bool threeDTechnologyFieldSpecified;
        
        private string totalDVIPortsField;
        
        private string totalPowerOutletsField;
        
        private string viewFinderTypeField;
        
        private WaterResistantType waterResistantLevelField;
        
        private bool waterResistantLevelFieldSpecified;
        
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
        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string CameraFilmSpeed {
            get {
                return this.cameraFilmSpeedField;
            }
            set {
                this.cameraFilmSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CameraFlash {
            get {
                return this.cameraFlashField;
            }
            set {
                this.cameraFlashField = value;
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
        public string FlashDedication {
            get {
                return this.flashDedicationField;
            }
            set {
                this.flashDedicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string GuideNumber {
            get {
                return this.guideNumberField;
            }
            set {
                this.guideNumberField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoFilterBayonetSize {
            get {
                return this.photoFilterBayonetSizeField;
            }
            set {
                this.photoFilterBayonetSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoFilterDropInSize {
            get {
                return this.photoFilterDropInSizeField;
            }
            set {
                this.photoFilterDropInSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoFilterEffectSize {
            get {
                return this.photoFilterEffectSizeField;
            }
            set {
                this.photoFilterEffectSizeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension PhotoFilterLensSize {
            get {
                return this.photoFilterLensSizeField;
            }
            set {
                this.photoFilterLensSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotoFilterMountType {
            get {
                return this.photoFilterMountTypeField;
            }
            set {
                this.photoFilterMountTypeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension PhotoFilterThreadSize {
            get {
                return this.photoFilterThreadSizeField;
            }
            set {
                this.photoFilterThreadSizeField = value;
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
        public string TotalPowerOutlets {
            get {
                return this.totalPowerOutletsField;
            }
            set {
                this.totalPowerOutletsField = value;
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
        
        /// <remarks/>
        public WaterResistantType WaterResistantLevel {
            get {
                return this.waterResistantLevelField;
            }
            set {
                this.waterResistantLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaterResistantLevelSpecified {
            get {
                return this.waterResistantLevelFieldSpecified;
            }
            set {
                this.waterResistantLevelFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SurgeProtectionRating", Namespace="", IsNullable=false)]
    public partial class EnergyRatingType {
        
        private EnergyUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EnergyUnitOfMeasure unitOfMeasure {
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
}
