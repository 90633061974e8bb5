namespace NetShop.Amazon.Request
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CameraBagsAndCases {
        
        private string boxContentsField;
        
        private WeightDimension maxWeightCapacityField;
        
        private PowerPlugType powerPlugTypeField;
        
        private bool powerPlugTypeFieldSpecified;
        
        private WaterResistantType waterResistantLevelField;
        
        private bool waterResistantLevelFieldSpecified;
        
        private string[] wirelessTechnologyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BoxContents {
            get {
                return this.boxContentsField;
            }
            set {
                this.boxContentsField = value;
            }
        }
        
        /// <remarks/>
        public WeightDimension MaxWeightCapacity {
            get {
                return this.maxWeightCapacityField;
            }
            set {
                this.maxWeightCapacityField = value;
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
        public WaterResistantType WaterResistantLevel {
            get {
                return this.waterResistantLevelField;
            }
            set {
                this.waterResistantLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaterResistantLevelSpecified {
            get {
                return this.waterResistantLevelFieldSpecified;
            }
            set {
                this.waterResistantLevelFieldSpecified = value;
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
    }
}
