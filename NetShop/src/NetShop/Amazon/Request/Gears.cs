namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Gears {
        
        private LengthDimension boreDiameterField;
        
        private LengthDimension boreDiameterToleranceField;
        
        private LengthDimension faceWidthField;
        
        private LengthDimension hubDiameterField;
        
        private LengthDimension itemPitchField;
        
        private TemperatureDimension lowerTemperatureRatingField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private string numberOfTeethField;
        
        private LengthDimension pitchLineToBaseField;
        
        private TemperatureDimension upperTemperatureRatingField;
        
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
        public LengthDimension FaceWidth {
            get {
                return this.faceWidthField;
            }
            set {
                this.faceWidthField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension HubDiameter {
            get {
                return this.hubDiameterField;
            }
            set {
                this.hubDiameterField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ItemPitch {
            get {
                return this.itemPitchField;
            }
            set {
                this.itemPitchField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfTeeth {
            get {
                return this.numberOfTeethField;
            }
            set {
                this.numberOfTeethField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension PitchLineToBase {
            get {
                return this.pitchLineToBaseField;
            }
            set {
                this.pitchLineToBaseField = value;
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
