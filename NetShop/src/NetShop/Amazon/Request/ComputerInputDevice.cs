namespace NetShop.Amazon.Request {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ComputerInputDevice {
        
        private VariationData variationDataField;
        
        private string additionalFeaturesField;
        
        private string builtInMicrophoneField;
        
        private string deviceHardwareCompatabilityField;
        
        private string deviceSoftwareCompatabilityField;
        
        private string headphoneStyleField;
        
        private string inputDeviceDesignStyleField;
        
        private InputDeviceInterfaceTechnologyTypeValues inputDeviceInterfaceTechnologyField;
        
        private bool inputDeviceInterfaceTechnologyFieldSpecified;
        
        private string modelNumberField;
        
        private string noiseCancelingField;
        
        private string numberOfButtonsField;
        
        private string presentationRemoteLaserColorField;
        
        private MemorySizeFiveDigitDimension presentationRemoteMemoryField;
        
        private LengthFiveDigitDimension presentationRemoteOperatingDistanceField;
        
        private string primaryHeadphoneUseField;
        
        private string trackingMethodField;
        
        /// <remarks/>
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AdditionalFeatures {
            get {
                return this.additionalFeaturesField;
            }
            set {
                this.additionalFeaturesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BuiltInMicrophone {
            get {
                return this.builtInMicrophoneField;
            }
            set {
                this.builtInMicrophoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DeviceHardwareCompatability {
            get {
                return this.deviceHardwareCompatabilityField;
            }
            set {
                this.deviceHardwareCompatabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DeviceSoftwareCompatability {
            get {
                return this.deviceSoftwareCompatabilityField;
            }
            set {
                this.deviceSoftwareCompatabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string HeadphoneStyle {
            get {
                return this.headphoneStyleField;
            }
            set {
                this.headphoneStyleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string InputDeviceDesignStyle {
            get {
                return this.inputDeviceDesignStyleField;
            }
            set {
                this.inputDeviceDesignStyleField = value;
            }
        }
        
        /// <remarks/>
        public InputDeviceInterfaceTechnologyTypeValues InputDeviceInterfaceTechnology {
            get {
                return this.inputDeviceInterfaceTechnologyField;
            }
            set {
                this.inputDeviceInterfaceTechnologyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputDeviceInterfaceTechnologySpecified {
            get {
                return this.inputDeviceInterfaceTechnologyFieldSpecified;
            }
            set {
                this.inputDeviceInterfaceTechnologyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        /// <remarks/>
        public string NoiseCanceling {
            get {
                return this.noiseCancelingField;
            }
            set {
                this.noiseCancelingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfButtons {
            get {
                return this.numberOfButtonsField;
            }
            set {
                this.numberOfButtonsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PresentationRemoteLaserColor {
            get {
                return this.presentationRemoteLaserColorField;
            }
            set {
                this.presentationRemoteLaserColorField = value;
            }
        }
        
        /// <remarks/>
        public MemorySizeFiveDigitDimension PresentationRemoteMemory {
            get {
                return this.presentationRemoteMemoryField;
            }
            set {
                this.presentationRemoteMemoryField = value;
            }
        }
        
        /// <remarks/>
        public LengthFiveDigitDimension PresentationRemoteOperatingDistance {
            get {
                return this.presentationRemoteOperatingDistanceField;
            }
            set {
                this.presentationRemoteOperatingDistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrimaryHeadphoneUse {
            get {
                return this.primaryHeadphoneUseField;
            }
            set {
                this.primaryHeadphoneUseField = value;
            }
        }
        
        /// <remarks/>
        public string TrackingMethod {
            get {
                return this.trackingMethodField;
            }
            set {
                this.trackingMethodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("PresentationRemoteMemory", Namespace="", IsNullable=false)]
    public class MemorySizeFiveDigitDimension {
        
        private MemorySizeUnitOfMeasure unitOfMeasureField;
        
        private decimal valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MemorySizeUnitOfMeasure unitOfMeasure {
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
}
