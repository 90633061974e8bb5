namespace NetShop.Amazon.Request {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ComputerCoolingDevice {
        
        private VariationData variationDataField;
        
        private string additionalFeaturesField;
        
        private string coolingTypeField;
        
        private string[] cPUSocketCompatabilityField;
        
        private string fanIncludedField;
        
        private string fanLEDField;
        
        private AirflowDimension fanMaximumAirflowField;
        
        private NoiseLevelSixDigitDimension fanMaximumNoiseLevelField;
        
        private SpeedSixDigitDimension fanMaximumSpeedField;
        
        private string fanPowerConnectorField;
        
        private string heatsinkMaterialField;
        
        private LengthFiveDigitDimension largestFanSizeField;
        
        private string modelNumberField;
        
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
        public string CoolingType {
            get {
                return this.coolingTypeField;
            }
            set {
                this.coolingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CPUSocketCompatability")]
        public string[] CPUSocketCompatability {
            get {
                return this.cPUSocketCompatabilityField;
            }
            set {
                this.cPUSocketCompatabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string FanIncluded {
            get {
                return this.fanIncludedField;
            }
            set {
                this.fanIncludedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FanLED {
            get {
                return this.fanLEDField;
            }
            set {
                this.fanLEDField = value;
            }
        }
        
        /// <remarks/>
        public AirflowDimension FanMaximumAirflow {
            get {
                return this.fanMaximumAirflowField;
            }
            set {
                this.fanMaximumAirflowField = value;
            }
        }
        
        /// <remarks/>
        public NoiseLevelSixDigitDimension FanMaximumNoiseLevel {
            get {
                return this.fanMaximumNoiseLevelField;
            }
            set {
                this.fanMaximumNoiseLevelField = value;
            }
        }
        
        /// <remarks/>
        public SpeedSixDigitDimension FanMaximumSpeed {
            get {
                return this.fanMaximumSpeedField;
            }
            set {
                this.fanMaximumSpeedField = value;
            }
        }
        
        /// <remarks/>
        public string FanPowerConnector {
            get {
                return this.fanPowerConnectorField;
            }
            set {
                this.fanPowerConnectorField = value;
            }
        }
        
        /// <remarks/>
        public string HeatsinkMaterial {
            get {
                return this.heatsinkMaterialField;
            }
            set {
                this.heatsinkMaterialField = value;
            }
        }
        
        /// <remarks/>
        public LengthFiveDigitDimension LargestFanSize {
            get {
                return this.largestFanSizeField;
            }
            set {
                this.largestFanSizeField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("FanMaximumAirflow", Namespace="", IsNullable=false)]
    public class AirflowDimension {
        
        private AirflowUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AirflowUnitOfMeasure unitOfMeasure {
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
    [System.Xml.Serialization.XmlRootAttribute("FanMaximumNoiseLevel", Namespace="", IsNullable=false)]
    public class NoiseLevelSixDigitDimension {
        
        private NoiseLevelUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NoiseLevelUnitOfMeasure unitOfMeasure {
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
    [System.Xml.Serialization.XmlRootAttribute("FanMaximumSpeed", Namespace="", IsNullable=false)]
    public class SpeedSixDigitDimension {
        
        private SpeedUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SpeedUnitOfMeasure unitOfMeasure {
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
    [System.Xml.Serialization.XmlRootAttribute("LargestFanSize", Namespace="", IsNullable=false)]
    public class LengthFiveDigitDimension {
        
        private LengthUnitOfMeasure unitOfMeasureField;
        
        private decimal valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LengthUnitOfMeasure unitOfMeasure {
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
