namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IndustrialHose {
        
        private string colorField;
        
        private string coverMaterialTypeField;
        
        private PressureDimension crackingPressureField;
        
        private TemperatureDimension lowerTemperatureRatingField;
        
        private PressureDimension maximumPressureField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private string reinforcementMaterialTypeField;
        
        private string specificationMet1Field;
        
        private string specificationMet2Field;
        
        private string specificationMet3Field;
        
        private string specificationMet4Field;
        
        private string specificationMet5Field;
        
        private TemperatureDimension upperTemperatureRatingField;
        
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
        public string CoverMaterialType {
            get {
                return this.coverMaterialTypeField;
            }
            set {
                this.coverMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension CrackingPressure {
            get {
                return this.crackingPressureField;
            }
            set {
                this.crackingPressureField = value;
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
        public PressureDimension MaximumPressure {
            get {
                return this.maximumPressureField;
            }
            set {
                this.maximumPressureField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ReinforcementMaterialType {
            get {
                return this.reinforcementMaterialTypeField;
            }
            set {
                this.reinforcementMaterialTypeField = value;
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
