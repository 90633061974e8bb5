namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PowerSuppliesOrProtection {
        
        private string batteryChargeCyclesField;
        
        private LengthDimension cableLengthField;
        
        private string powerSourceField;
        
        private string[] wirelessTechnologyField;
        
        private BatteryCellTypeValues batteryCellTypeField;
        
        private bool batteryCellTypeFieldSpecified;
        
        private BatteryPowerIntegerDimension batteryPowerField;
        
        private string efficiencyField;
        
        private string finishTypeField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private EnergyRatingType surgeProtectionRatingField;
        
        private string totalPowerOutletsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BatteryChargeCycles {
            get {
                return this.batteryChargeCyclesField;
            }
            set {
                this.batteryChargeCyclesField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension CableLength {
            get {
                return this.cableLengthField;
            }
            set {
                this.cableLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PowerSource {
            get {
                return this.powerSourceField;
            }
            set {
                this.powerSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WirelessTechnology", DataType="normalizedString")]
        public string[] WirelessTechnology {
            get {
                return this.wirelessTechnologyField;
            }
            set {
                this.wirelessTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public BatteryCellTypeValues BatteryCellType {
            get {
                return this.batteryCellTypeField;
            }
            set {
                this.batteryCellTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryCellTypeSpecified {
            get {
                return this.batteryCellTypeFieldSpecified;
            }
            set {
                this.batteryCellTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BatteryPowerIntegerDimension BatteryPower {
            get {
                return this.batteryPowerField;
            }
            set {
                this.batteryPowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Efficiency {
            get {
                return this.efficiencyField;
            }
            set {
                this.efficiencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        /// <remarks/>
        public PowerPlugType PowerPlugType {
            get {
                return this.powerPlugTypeField;
            }
            set {
                this.powerPlugTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerPlugTypeSpecified {
            get {
                return this.powerPlugTypeFieldSpecified;
            }
            set {
                this.powerPlugTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public EnergyRatingType SurgeProtectionRating {
            get {
                return this.surgeProtectionRatingField;
            }
            set {
                this.surgeProtectionRatingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalPowerOutlets {
            get {
                return this.totalPowerOutletsField;
            }
            set {
                this.totalPowerOutletsField = value;
            }
        }
    }
}
