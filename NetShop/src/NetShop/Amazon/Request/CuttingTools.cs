namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CuttingTools {
        
        private LengthDimension arborHoleDiameterField;
        
        private string chamferTypeField;
        
        private string chipBreakerTypeField;
        
        private DegreeDimension cuttingAngleField;
        
        private LengthDimension cuttingDiameterField;
        
        private string cuttingDirectionField;
        
        private LengthDimension cuttingLengthField;
        
        private string cutTypeField;
        
        private string drillPointTypeField;
        
        private string endCutTypeField;
        
        private string exteriorFinishField;
        
        private string finishTypesField;
        
        private string industryStandardIdentifierField;
        
        private string isoRangeField;
        
        private string itemShapeField;
        
        private DegreeDimension leadAngleField;
        
        private string manufacturerGradeField;
        
        private string measurementSystemField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private string numberOfInsertsField;
        
        private string rakeTypeField;
        
        private LengthDimension shankDiameterField;
        
        private LengthDimension shankHeightField;
        
        private string shankMaterialTypeField;
        
        private string shankTypeField;
        
        private LengthDimension shankWidthField;
        
        private string sizeNameField;
        
        private string specialFeaturesField;
        
        private string styleNameField;
        
        private string threadTypeField;
        
        private string toleranceHeldField;
        
        /// <remarks/>
        public LengthDimension ArborHoleDiameter {
            get {
                return this.arborHoleDiameterField;
            }
            set {
                this.arborHoleDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ChamferType {
            get {
                return this.chamferTypeField;
            }
            set {
                this.chamferTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ChipBreakerType {
            get {
                return this.chipBreakerTypeField;
            }
            set {
                this.chipBreakerTypeField = value;
            }
        }
        
        /// <remarks/>
        public DegreeDimension CuttingAngle {
            get {
                return this.cuttingAngleField;
            }
            set {
                this.cuttingAngleField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension CuttingDiameter {
            get {
                return this.cuttingDiameterField;
            }
            set {
                this.cuttingDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CuttingDirection {
            get {
                return this.cuttingDirectionField;
            }
            set {
                this.cuttingDirectionField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension CuttingLength {
            get {
                return this.cuttingLengthField;
            }
            set {
                this.cuttingLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CutType {
            get {
                return this.cutTypeField;
            }
            set {
                this.cutTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DrillPointType {
            get {
                return this.drillPointTypeField;
            }
            set {
                this.drillPointTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string EndCutType {
            get {
                return this.endCutTypeField;
            }
            set {
                this.endCutTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ExteriorFinish {
            get {
                return this.exteriorFinishField;
            }
            set {
                this.exteriorFinishField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FinishTypes {
            get {
                return this.finishTypesField;
            }
            set {
                this.finishTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string IndustryStandardIdentifier {
            get {
                return this.industryStandardIdentifierField;
            }
            set {
                this.industryStandardIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string IsoRange {
            get {
                return this.isoRangeField;
            }
            set {
                this.isoRangeField = value;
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
        public DegreeDimension LeadAngle {
            get {
                return this.leadAngleField;
            }
            set {
                this.leadAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ManufacturerGrade {
            get {
                return this.manufacturerGradeField;
            }
            set {
                this.manufacturerGradeField = value;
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
        public string NumberOfInserts {
            get {
                return this.numberOfInsertsField;
            }
            set {
                this.numberOfInsertsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RakeType {
            get {
                return this.rakeTypeField;
            }
            set {
                this.rakeTypeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ShankDiameter {
            get {
                return this.shankDiameterField;
            }
            set {
                this.shankDiameterField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ShankHeight {
            get {
                return this.shankHeightField;
            }
            set {
                this.shankHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ShankMaterialType {
            get {
                return this.shankMaterialTypeField;
            }
            set {
                this.shankMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ShankType {
            get {
                return this.shankTypeField;
            }
            set {
                this.shankTypeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ShankWidth {
            get {
                return this.shankWidthField;
            }
            set {
                this.shankWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SizeName {
            get {
                return this.sizeNameField;
            }
            set {
                this.sizeNameField = value;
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
        public string StyleName {
            get {
                return this.styleNameField;
            }
            set {
                this.styleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ThreadType {
            get {
                return this.threadTypeField;
            }
            set {
                this.threadTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ToleranceHeld {
            get {
                return this.toleranceHeldField;
            }
            set {
                this.toleranceHeldField = value;
            }
        }
    }
}
