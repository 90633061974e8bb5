namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ElectronicComponents {
        
        private decimal bulbDiameterField;
        
        private bool bulbDiameterFieldSpecified;
        
        private VolumeDimension capacityField;
        
        private LengthDimension closureDiameterField;
        
        private string colorField;
        
        private LengthDimension itemDiameterField;
        
        private LengthDimension itemPitchField;
        
        private string itemShapeField;
        
        private LengthDimension itemThicknessField;
        
        private TorqueType itemTorqueField;
        
        private VolumeDimension itemVolumeField;
        
        private TemperatureDimension lowerTemperatureRatingField;
        
        private VolumeDimension maximumSuctionField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private LengthDimension outsideDiameterField;
        
        private string specificationMet1Field;
        
        private string specificationMet2Field;
        
        private string specificationMet3Field;
        
        private string specificationMet4Field;
        
        private string specificationMet5Field;
        
        private LengthDimension threadLengthField;
        
        private TemperatureDimension upperTemperatureRatingField;
        
        /// <remarks/>
        public decimal BulbDiameter {
            get {
                return this.bulbDiameterField;
            }
            set {
                this.bulbDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BulbDiameterSpecified {
            get {
                return this.bulbDiameterFieldSpecified;
            }
            set {
                this.bulbDiameterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VolumeDimension Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ClosureDiameter {
            get {
                return this.closureDiameterField;
            }
            set {
                this.closureDiameterField = value;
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
        public LengthDimension ItemDiameter {
            get {
                return this.itemDiameterField;
            }
            set {
                this.itemDiameterField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ItemShape {
            get {
                return this.itemShapeField;
            }
            set {
                this.itemShapeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ItemThickness {
            get {
                return this.itemThicknessField;
            }
            set {
                this.itemThicknessField = value;
            }
        }
        
        /// <remarks/>
        public TorqueType ItemTorque {
            get {
                return this.itemTorqueField;
            }
            set {
                this.itemTorqueField = value;
            }
        }
        
        /// <remarks/>
        public VolumeDimension ItemVolume {
            get {
                return this.itemVolumeField;
            }
            set {
                this.itemVolumeField = value;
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
        public VolumeDimension MaximumSuction {
            get {
                return this.maximumSuctionField;
            }
            set {
                this.maximumSuctionField = value;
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
        public LengthDimension OutsideDiameter {
            get {
                return this.outsideDiameterField;
            }
            set {
                this.outsideDiameterField = value;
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
        public LengthDimension ThreadLength {
            get {
                return this.threadLengthField;
            }
            set {
                this.threadLengthField = value;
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
