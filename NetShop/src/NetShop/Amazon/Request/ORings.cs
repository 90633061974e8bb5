using System.Xml.Serialization;

namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ORings {
        
        private string colorField;
        
        private LengthDimension itemDiameterToleranceField;
        
        private LengthDimension itemWidthToleranceField;
        
        private TemperatureDimension lowerTemperatureRatingField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private LengthDimension nominalOutsideDiameterField;
        
        private LengthDimension nominalWidthField;
        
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
        public LengthDimension ItemDiameterTolerance {
            get {
                return this.itemDiameterToleranceField;
            }
            set {
                this.itemDiameterToleranceField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ItemWidthTolerance {
            get {
                return this.itemWidthToleranceField;
            }
            set {
                this.itemWidthToleranceField = value;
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
        public LengthDimension NominalOutsideDiameter {
            get {
                return this.nominalOutsideDiameterField;
            }
            set {
                this.nominalOutsideDiameterField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension NominalWidth {
            get {
                return this.nominalWidthField;
            }
            set {
                this.nominalWidthField = value;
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
