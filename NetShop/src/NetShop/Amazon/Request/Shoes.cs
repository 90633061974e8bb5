using System.Xml.Serialization;

namespace NetShop.Amazon.Request {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Shoes {
        
        private ShoesClothingType clothingTypeField;
        
        private ShoesVariationData variationDataField;
        
        private ShoesClassificationData classificationDataField;
        
        /// <remarks/>
        public ShoesClothingType ClothingType {
            get {
                return this.clothingTypeField;
            }
            set {
                this.clothingTypeField = value;
            }
        }
        
        /// <remarks/>
        public ShoesVariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        /// <remarks/>
        public ShoesClassificationData ClassificationData {
            get {
                return this.classificationDataField;
            }
            set {
                this.classificationDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ShoesVariationData {
        
        private ShoesVariationDataParentage parentageField;
        
        private bool parentageFieldSpecified;
        
        private string sizeField;
        
        private string colorField;
        
        private ShoesVariationDataVariationTheme variationThemeField;
        
        private bool variationThemeFieldSpecified;
        
        /// <remarks/>
        public ShoesVariationDataParentage Parentage {
            get {
                return this.parentageField;
            }
            set {
                this.parentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentageSpecified {
            get {
                return this.parentageFieldSpecified;
            }
            set {
                this.parentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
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
        public ShoesVariationDataVariationTheme VariationTheme {
            get {
                return this.variationThemeField;
            }
            set {
                this.variationThemeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VariationThemeSpecified {
            get {
                return this.variationThemeFieldSpecified;
            }
            set {
                this.variationThemeFieldSpecified = value;
            }
        }
    }
}
