namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AdhesivesAndSealants {
        
        private WeightDimension breakingStrengthField;
        
        private string colorField;
        
        private string flowCapacityRatingField;
        
        private TemperatureDimension lowerTemperatureRatingField;
        
        private VolumeDimension maximumGapFillField;
        
        private TorqueType maximumTorqueField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private string numberOfPartsField;
        
        private LengthDimension numericViscosityField;
        
        private string specialFeaturesField;
        
        private string specificationMet1Field;
        
        private string specificationMet2Field;
        
        private string specificationMet3Field;
        
        private string specificationMet4Field;
        
        private string specificationMet5Field;
        
        private ForceDimension tensileStrengthField;
        
        private TemperatureDimension upperTemperatureRatingField;
        
        /// <remarks/>
        public WeightDimension BreakingStrength {
            get {
                return this.breakingStrengthField;
            }
            set {
                this.breakingStrengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FlowCapacityRating {
            get {
                return this.flowCapacityRatingField;
            }
            set {
                this.flowCapacityRatingField = value;
            }
        }
        
        /// <remarks/>
        public TemperatureDimension LowerTemperatureRating {
            get {
                return this.lowerTemperatureRatingField;
            }
            set {
                this.lowerTemperatureRatingField = value;
            }
        }
        
        /// <remarks/>
        public VolumeDimension MaximumGapFill {
            get {
                return this.maximumGapFillField;
            }
            set {
                this.maximumGapFillField = value;
            }
        }
        
        /// <remarks/>
        public TorqueType MaximumTorque {
            get {
                return this.maximumTorqueField;
            }
            set {
                this.maximumTorqueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MeasurementSystem {
            get {
                return this.measurementSystemField;
            }
            set {
                this.measurementSystemField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension NominalInsideDiameter {
            get {
                return this.nominalInsideDiameterField;
            }
            set {
                this.nominalInsideDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfParts {
            get {
                return this.numberOfPartsField;
            }
            set {
                this.numberOfPartsField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension NumericViscosity {
            get {
                return this.numericViscosityField;
            }
            set {
                this.numericViscosityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecialFeatures {
            get {
                return this.specialFeaturesField;
            }
            set {
                this.specialFeaturesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecificationMet1 {
            get {
                return this.specificationMet1Field;
            }
            set {
                this.specificationMet1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecificationMet2 {
            get {
                return this.specificationMet2Field;
            }
            set {
                this.specificationMet2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecificationMet3 {
            get {
                return this.specificationMet3Field;
            }
            set {
                this.specificationMet3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecificationMet4 {
            get {
                return this.specificationMet4Field;
            }
            set {
                this.specificationMet4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SpecificationMet5 {
            get {
                return this.specificationMet5Field;
            }
            set {
                this.specificationMet5Field = value;
            }
        }
        
        /// <remarks/>
        public ForceDimension TensileStrength {
            get {
                return this.tensileStrengthField;
            }
            set {
                this.tensileStrengthField = value;
            }
        }
        
        /// <remarks/>
        public TemperatureDimension UpperTemperatureRating {
            get {
                return this.upperTemperatureRatingField;
            }
            set {
                this.upperTemperatureRatingField = value;
            }
        }
    }
}
