using System.Xml.Serialization;

namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MechanicalComponents {
        
        private string actuationAirPressureField;
        
        private string ballMaterialTypeField;
        
        private string bowlMaterialTypeField;
        
        private string compatibleLubricantTypeField;
        
        private PressureDimension crackingPressureField;
        
        private TimeDimension drainTimeField;
        
        private LengthDimension extendedLengthField;
        
        private string exteriorFinishField;
        
        private LengthDimension gaugePortSizeField;
        
        private LengthDimension housingHeightField;
        
        private LengthDimension itemDiameterField;
        
        private LengthDimension itemDiameterToleranceField;
        
        private string itemShapeField;
        
        private LengthDimension itemThicknessField;
        
        private LengthDimension itemWidthToleranceField;
        
        private VolumeRateDimension maximumFlowRateField;
        
        private VolumeDimension maximumGapFillField;
        
        private LengthDimension maximumMeasurementField;
        
        private string maximumSteamPressureDescriptionField;
        
        private PressureDimension maximumVacuumPressureField;
        
        private string measurementSystemField;
        
        private VolumeRateDimension minimumFlowRateField;
        
        private LengthDimension nominalInsideDiameterField;
        
        private VolumeDimension oilCapacityField;
        
        private PressureDimension operatingDifferentialPressureField;
        
        private PressureDimension operatingPressureRangeField;
        
        private PressureDimension operatingVacuumPressureField;
        
        private PressureDimension outletOperatingPressureRangeField;
        
        private PressureDimension outputPressureField;
        
        private LengthDimension outsideDiameterField;
        
        private LengthDimension portToPortDistanceField;
        
        private PressureDimension pressureRangeField;
        
        private string pressureRatingClassField;
        
        private ForceDimension pullForceField;
        
        private ForceDimension pushForceField;
        
        private LengthDimension rodLengthField;
        
        private string sealMaterialTypeField;
        
        private string seatMaterialTypeField;
        
        private PressureDimension tankOperatingPressureField;
        
        private LengthDimension threadLengthField;
        
        private string threadStyleField;
        
        private string threadTypeField;
        
        private string toleranceHeldField;
        
        private LengthDimension tubingSizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ActuationAirPressure {
            get {
                return this.actuationAirPressureField;
            }
            set {
                this.actuationAirPressureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BallMaterialType {
            get {
                return this.ballMaterialTypeField;
            }
            set {
                this.ballMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BowlMaterialType {
            get {
                return this.bowlMaterialTypeField;
            }
            set {
                this.bowlMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string CompatibleLubricantType {
            get {
                return this.compatibleLubricantTypeField;
            }
            set {
                this.compatibleLubricantTypeField = value;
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
        public TimeDimension DrainTime {
            get {
                return this.drainTimeField;
            }
            set {
                this.drainTimeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ExtendedLength {
            get {
                return this.extendedLengthField;
            }
            set {
                this.extendedLengthField = value;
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
        public LengthDimension GaugePortSize {
            get {
                return this.gaugePortSizeField;
            }
            set {
                this.gaugePortSizeField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension HousingHeight {
            get {
                return this.housingHeightField;
            }
            set {
                this.housingHeightField = value;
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
        public LengthDimension ItemDiameterTolerance {
            get {
                return this.itemDiameterToleranceField;
            }
            set {
                this.itemDiameterToleranceField = value;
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
        public LengthDimension ItemWidthTolerance {
            get {
                return this.itemWidthToleranceField;
            }
            set {
                this.itemWidthToleranceField = value;
            }
        }
        
        /// <remarks/>
        public VolumeRateDimension MaximumFlowRate {
            get {
                return this.maximumFlowRateField;
            }
            set {
                this.maximumFlowRateField = value;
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
        public LengthDimension MaximumMeasurement {
            get {
                return this.maximumMeasurementField;
            }
            set {
                this.maximumMeasurementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MaximumSteamPressureDescription {
            get {
                return this.maximumSteamPressureDescriptionField;
            }
            set {
                this.maximumSteamPressureDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension MaximumVacuumPressure {
            get {
                return this.maximumVacuumPressureField;
            }
            set {
                this.maximumVacuumPressureField = value;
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
        public VolumeRateDimension MinimumFlowRate {
            get {
                return this.minimumFlowRateField;
            }
            set {
                this.minimumFlowRateField = value;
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
        public VolumeDimension OilCapacity {
            get {
                return this.oilCapacityField;
            }
            set {
                this.oilCapacityField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension OperatingDifferentialPressure {
            get {
                return this.operatingDifferentialPressureField;
            }
            set {
                this.operatingDifferentialPressureField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension OperatingPressureRange {
            get {
                return this.operatingPressureRangeField;
            }
            set {
                this.operatingPressureRangeField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension OperatingVacuumPressure {
            get {
                return this.operatingVacuumPressureField;
            }
            set {
                this.operatingVacuumPressureField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension OutletOperatingPressureRange {
            get {
                return this.outletOperatingPressureRangeField;
            }
            set {
                this.outletOperatingPressureRangeField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension OutputPressure {
            get {
                return this.outputPressureField;
            }
            set {
                this.outputPressureField = value;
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
        public LengthDimension PortToPortDistance {
            get {
                return this.portToPortDistanceField;
            }
            set {
                this.portToPortDistanceField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension PressureRange {
            get {
                return this.pressureRangeField;
            }
            set {
                this.pressureRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PressureRatingClass {
            get {
                return this.pressureRatingClassField;
            }
            set {
                this.pressureRatingClassField = value;
            }
        }
        
        /// <remarks/>
        public ForceDimension PullForce {
            get {
                return this.pullForceField;
            }
            set {
                this.pullForceField = value;
            }
        }
        
        /// <remarks/>
        public ForceDimension PushForce {
            get {
                return this.pushForceField;
            }
            set {
                this.pushForceField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension RodLength {
            get {
                return this.rodLengthField;
            }
            set {
                this.rodLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SealMaterialType {
            get {
                return this.sealMaterialTypeField;
            }
            set {
                this.sealMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SeatMaterialType {
            get {
                return this.seatMaterialTypeField;
            }
            set {
                this.seatMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public PressureDimension TankOperatingPressure {
            get {
                return this.tankOperatingPressureField;
            }
            set {
                this.tankOperatingPressureField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ThreadStyle {
            get {
                return this.threadStyleField;
            }
            set {
                this.threadStyleField = value;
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
        
        /// <remarks/>
        public LengthDimension TubingSize {
            get {
                return this.tubingSizeField;
            }
            set {
                this.tubingSizeField = value;
            }
        }
    }
}
