namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IndustrialWheels {
        
        private LengthDimension boreDiameterField;
        
        private LengthDimension boreDiameterToleranceField;
        
        private LengthDimension hubLengthField;
        
        private VolumeDimension loadCapacityField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private string specialFeaturesField;
        
        private string specificationMet1Field;
        
        private string specificationMet2Field;
        
        private string specificationMet3Field;
        
        private string specificationMet4Field;
        
        private string specificationMet5Field;
        
        private LengthDimension wheelDiameterField;
        
        private LengthDimension wheelTreadWidthField;
        
        /// <remarks/>
        public LengthDimension BoreDiameter {
            get {
                return this.boreDiameterField;
            }
            set {
                this.boreDiameterField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension BoreDiameterTolerance {
            get {
                return this.boreDiameterToleranceField;
            }
            set {
                this.boreDiameterToleranceField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension HubLength {
            get {
                return this.hubLengthField;
            }
            set {
                this.hubLengthField = value;
            }
        }
        
        /// <remarks/>
        public VolumeDimension LoadCapacity {
            get {
                return this.loadCapacityField;
            }
            set {
                this.loadCapacityField = value;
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
        public LengthDimension WheelDiameter {
            get {
                return this.wheelDiameterField;
            }
            set {
                this.wheelDiameterField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension WheelTreadWidth {
            get {
                return this.wheelTreadWidthField;
            }
            set {
                this.wheelTreadWidthField = value;
            }
        }
    }
}
