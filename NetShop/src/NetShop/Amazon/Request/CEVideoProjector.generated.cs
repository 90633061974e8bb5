namespace NetShop.Amazon.Request
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CEVideoProjector {
        
        private string audibleNoiseField;
        
        private ThreeDTechnologyValues threeDTechnologyField;
        
        private bool threeDTechnologyFieldSpecified;
        
        private string[] analogRGBInputField;

        private string screenDimensionsField;
        
        private LengthDimension horizontalKeystoneCorrectionField;
        
        private string[] builtInMediaField;

        private string lensField;
        
        private string lampWattageField;

        private string throwRatioField;
        
        private FrequencyDimension maximumHorizontalRefreshRateField;
        
        private LengthDimension maximumThrowDistanceField;
        
        private FrequencyDimension maximumVerticalRefreshRateField;
        
        private LengthDimension minFocalLengthField;
        
        private FrequencyDimension minimumHorizontalRefreshRateField;
        
        private LengthDimension minimumThrowDistanceField;
        
        private FrequencyDimension minimumVerticalRefreshRateField;
        
        private TimeIntegerDimension lampLifeField;
        
        private LengthDimension imageDiagonalSizeField;
        
        private string parentalControlTechnologyField;
        
        private string projectionMethodField;
        
        private string resolutionField;
        
        private string sVideoInputTypeField;
        
        private string numberOfSpeakersField;
        
        private string[] internetApplicationsField;
        
        private string totalCoaxialInputsField;
        
        private string totalComponentInPortsField;
        
        private string totalCompositePortsField;
        
        private string totalEthernetPortsField;
        
        private string totalHdmiPortsField;
        
        private string totalSVideoInPortsField;
        
        private string totalVgaInPortsField;
        
        private string totalVideoOutPortsField;
        
        private string screenResolutionField;

        private VoltageDecimalDimension screenTriggerField;
        
        private LengthDimension verticalKeystoneCorrectionField;
        
        private string[] wirelessTechnologyField;
        
        private string zoomRatioField;
        
        private string zoomTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string AudibleNoise {
            get {
                return this.audibleNoiseField;
            }
            set {
                this.audibleNoiseField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ScreenDimensions {
            get {
                return this.screenDimensionsField;
            }
            set {
                this.screenDimensionsField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension HorizontalKeystoneCorrection {
            get {
                return this.horizontalKeystoneCorrectionField;
            }
            set {
                this.horizontalKeystoneCorrectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BuiltInMedia", DataType="normalizedString")]
        public string[] BuiltInMedia {
            get {
                return this.builtInMediaField;
            }
            set {
                this.builtInMediaField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string LampWattage {
            get {
                return this.lampWattageField;
            }
            set {
                this.lampWattageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ThrowRatio {
            get {
                return this.throwRatioField;
            }
            set {
                this.throwRatioField = value;
            }
        }
        
        /// <remarks/>
        public FrequencyDimension MaximumHorizontalRefreshRate {
            get {
                return this.maximumHorizontalRefreshRateField;
            }
            set {
                this.maximumHorizontalRefreshRateField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MaximumThrowDistance {
            get {
                return this.maximumThrowDistanceField;
            }
            set {
                this.maximumThrowDistanceField = value;
            }
        }
        
        /// <remarks/>
        public FrequencyDimension MaximumVerticalRefreshRate {
            get {
                return this.maximumVerticalRefreshRateField;
            }
            set {
                this.maximumVerticalRefreshRateField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MinFocalLength {
            get {
                return this.minFocalLengthField;
            }
            set {
                this.minFocalLengthField = value;
            }
        }
        
        /// <remarks/>
        public FrequencyDimension MinimumHorizontalRefreshRate {
            get {
                return this.minimumHorizontalRefreshRateField;
            }
            set {
                this.minimumHorizontalRefreshRateField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension MinimumThrowDistance {
            get {
                return this.minimumThrowDistanceField;
            }
            set {
                this.minimumThrowDistanceField = value;
            }
        }
        
        /// <remarks/>
        public FrequencyDimension MinimumVerticalRefreshRate {
            get {
                return this.minimumVerticalRefreshRateField;
            }
            set {
                this.minimumVerticalRefreshRateField = value;
            }
        }
        
        /// <remarks/>
        public TimeIntegerDimension LampLife {
            get {
                return this.lampLifeField;
            }
            set {
                this.lampLifeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ImageDiagonalSize {
            get {
                return this.imageDiagonalSizeField;
            }
            set {
                this.imageDiagonalSizeField = value;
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
        public string ProjectionMethod {
            get {
                return this.projectionMethodField;
            }
            set {
                this.projectionMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SVideoInputType {
            get {
                return this.sVideoInputTypeField;
            }
            set {
                this.sVideoInputTypeField = value;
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
        public string ScreenResolution {
            get {
                return this.screenResolutionField;
            }
            set {
                this.screenResolutionField = value;
            }
        }
        
        /// <remarks/>
        public VoltageDecimalDimension ScreenTrigger {
            get {
                return this.screenTriggerField;
            }
            set {
                this.screenTriggerField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension VerticalKeystoneCorrection {
            get {
                return this.verticalKeystoneCorrectionField;
            }
            set {
                this.verticalKeystoneCorrectionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ZoomRatio {
            get {
                return this.zoomRatioField;
            }
            set {
                this.zoomRatioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ZoomType {
            get {
                return this.zoomTypeField;
            }
            set {
                this.zoomTypeField = value;
            }
        }
    }
}
