namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class tv_parental_guideline_rating {
        
        private tv_parental_guideline_ratingValue valueField;
        
        private bool valueFieldSpecified;
        
        private string deleteField;
        
        public tv_parental_guideline_ratingValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlIgnore]
        public bool valueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public string delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class unknown_subject {
        
        private string[] valueField;
        
        private string deleteField;
        
        private LanguageType languageField;
        
        private bool languageFieldSpecified;
        
        [XmlElement("value", DataType = "normalizedString")]
        public string[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public string delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlAttribute]
        public LanguageType language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [XmlIgnore]
        public bool languageSpecified {
            get {
                return this.languageFieldSpecified;
            }
            set {
                this.languageFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class variation_description {
        
        private string valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        private LanguageType languageField;
        
        private bool languageFieldSpecified;
        
        [XmlElement(DataType = "normalizedString")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public LanguageType language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [XmlIgnore]
        public bool languageSpecified {
            get {
                return this.languageFieldSpecified;
            }
            set {
                this.languageFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class vehicle_speaker_size {
        
        private string[] valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        private LanguageType languageField;
        
        private bool languageFieldSpecified;
        
        [XmlElement("value", DataType = "normalizedString")]
        public string[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public LanguageType language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [XmlIgnore]
        public bool languageSpecified {
            get {
                return this.languageFieldSpecified;
            }
            set {
                this.languageFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class version_for_country {
        
        private CountryList[] valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement("value")]
        public CountryList[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class video_capture_speed {
        
        private video_capture_speedValue valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        public video_capture_speedValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class video_capture_speedValue {
        
        private video_capture_speedValueUnitValue unitValueField;
        
        private decimal valueField;
        
        [XmlAttribute]
        public video_capture_speedValueUnitValue unitValue {
            get {
                return this.unitValueField;
            }
            set {
                this.unitValueField = value;
            }
        }
        
        [XmlText]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class video_tape_recording_speed {
        
        private video_tape_recording_speedValue[] valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement("value")]
        public video_tape_recording_speedValue[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class vinyl_record_details {
        
        private vinyl_record_detailsValue[] valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement("value")]
        public vinyl_record_detailsValue[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class voltage {
        
        private voltageValue valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        public voltageValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class voltageValue {
        
        private Voltage unitValueField;
        
        private decimal valueField;
        
        [XmlAttribute]
        public Voltage unitValue {
            get {
                return this.unitValueField;
            }
            set {
                this.unitValueField = value;
            }
        }
        
        [XmlText]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class wattage {
        
        private wattageValue valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        public wattageValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class wattageValue {
        
        private Power unitValueField;
        
        private decimal valueField;
        
        [XmlAttribute]
        public Power unitValue {
            get {
                return this.unitValueField;
            }
            set {
                this.unitValueField = value;
            }
        }
        
        [XmlText]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class wireless_comm_standard {
        
        private wireless_comm_standardValue[] valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement("value")]
        public wireless_comm_standardValue[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class xylophone {
        
        private string valueField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        private LanguageType languageField;
        
        private bool languageFieldSpecified;
        
        [XmlElement(DataType = "normalizedString")]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        public LanguageType language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [XmlIgnore]
        public bool languageSpecified {
            get {
                return this.languageFieldSpecified;
            }
            set {
                this.languageFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class Rebate {
        
        private RebateRebate_description rebate_descriptionField;
        
        private DateValue rebate_end_dateField;
        
        private RebateRebate_name rebate_nameField;
        
        private DateValueRequired rebate_start_dateField;
        
        private RebateRebate_type rebate_typeField;
        
        private PriceUnitValue rebate_amountField;
        
        public RebateRebate_description rebate_description {
            get {
                return this.rebate_descriptionField;
            }
            set {
                this.rebate_descriptionField = value;
            }
        }
        
        public DateValue rebate_end_date {
            get {
                return this.rebate_end_dateField;
            }
            set {
                this.rebate_end_dateField = value;
            }
        }
        
        public RebateRebate_name rebate_name {
            get {
                return this.rebate_nameField;
            }
            set {
                this.rebate_nameField = value;
            }
        }
        
        public DateValueRequired rebate_start_date {
            get {
                return this.rebate_start_dateField;
            }
            set {
                this.rebate_start_dateField = value;
            }
        }
        
        public RebateRebate_type rebate_type {
            get {
                return this.rebate_typeField;
            }
            set {
                this.rebate_typeField = value;
            }
        }
        
        public PriceUnitValue rebate_amount {
            get {
                return this.rebate_amountField;
            }
            set {
                this.rebate_amountField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class RebateRebate_description {
        
        private string valueField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class RebateRebate_name {
        
        private string valueField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class RebateRebate_type {
        
        private RebateRebate_typeValue valueField;
        
        public RebateRebate_typeValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class BC_Rebate {
        
        private BC_RebateRebate_description rebate_descriptionField;
        
        private DateValue rebate_end_dateField;
        
        private BC_RebateRebate_name rebate_nameField;
        
        private DateValueRequired rebate_start_dateField;
        
        private BC_RebateRebate_type rebate_typeField;
        
        private PriceUnitValue rebate_amountField;
        
        public BC_RebateRebate_description rebate_description {
            get {
                return this.rebate_descriptionField;
            }
            set {
                this.rebate_descriptionField = value;
            }
        }
        
        public DateValue rebate_end_date {
            get {
                return this.rebate_end_dateField;
            }
            set {
                this.rebate_end_dateField = value;
            }
        }
        
        public BC_RebateRebate_name rebate_name {
            get {
                return this.rebate_nameField;
            }
            set {
                this.rebate_nameField = value;
            }
        }
        
        public DateValueRequired rebate_start_date {
            get {
                return this.rebate_start_dateField;
            }
            set {
                this.rebate_start_dateField = value;
            }
        }
        
        public BC_RebateRebate_type rebate_type {
            get {
                return this.rebate_typeField;
            }
            set {
                this.rebate_typeField = value;
            }
        }
        
        public PriceUnitValue rebate_amount {
            get {
                return this.rebate_amountField;
            }
            set {
                this.rebate_amountField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class BC_RebateRebate_description {
        
        private string valueField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class BC_RebateRebate_name {
        
        private string valueField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class BC_RebateRebate_type {
        
        private BC_RebateRebate_typeValue valueField;
        
        public BC_RebateRebate_typeValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class ItemPackage {
        
        private WeightValueNoDelete package_weightField;
        
        private object itemField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        public WeightValueNoDelete package_weight {
            get {
                return this.package_weightField;
            }
            set {
                this.package_weightField = value;
            }
        }
        
        [XmlElement("package_dimensions", typeof(PackageDimensionsType))]
        [XmlElement("standard_item_package", typeof(StandardItemPackageType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class CasePackage {
        
        private string countField;
        
        private WeightValueNoDelete package_weightField;
        
        private PackageDimensionsType package_dimensionsField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement(DataType = "positiveInteger")]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public WeightValueNoDelete package_weight {
            get {
                return this.package_weightField;
            }
            set {
                this.package_weightField = value;
            }
        }
        
        public PackageDimensionsType package_dimensions {
            get {
                return this.package_dimensionsField;
            }
            set {
                this.package_dimensionsField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class MasterPackage {
        
        private string countField;
        
        private WeightValueNoDelete package_weightField;
        
        private PackageDimensionsType package_dimensionsField;
        
        private BooleanType deleteField;
        
        private bool deleteFieldSpecified;
        
        [XmlElement(DataType = "positiveInteger")]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public WeightValueNoDelete package_weight {
            get {
                return this.package_weightField;
            }
            set {
                this.package_weightField = value;
            }
        }
        
        public PackageDimensionsType package_dimensions {
            get {
                return this.package_dimensionsField;
            }
            set {
                this.package_dimensionsField = value;
            }
        }
        
        [XmlAttribute]
        public BooleanType delete {
            get {
                return this.deleteField;
            }
            set {
                this.deleteField = value;
            }
        }
        
        [XmlIgnore]
        public bool deleteSpecified {
            get {
                return this.deleteFieldSpecified;
            }
            set {
                this.deleteFieldSpecified = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class PackageDimensions {
        
        private DimensionValue package_heightField;
        
        private DimensionValue package_widthField;
        
        private DimensionValue package_lengthField;
        
        public DimensionValue package_height {
            get {
                return this.package_heightField;
            }
            set {
                this.package_heightField = value;
            }
        }
        
        public DimensionValue package_width {
            get {
                return this.package_widthField;
            }
            set {
                this.package_widthField = value;
            }
        }
        
        public DimensionValue package_length {
            get {
                return this.package_lengthField;
            }
            set {
                this.package_lengthField = value;
            }
        }
    }
    
    [Serializable]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    public class Stone {
        
        private StringValue stone_colorField;
        
        private StringValue stone_clarityField;
        
        private StringValue stone_cutField;
        
        private StringValue stone_culetField;
        
        private StoneStone_depth_percentage stone_depth_percentageField;
        
        private StringValue stone_fluorescenceField;
        
        private StringValue stone_girdleField;
        
        private StringValue stone_polishField;
        
        private StringValue stone_shapeField;
        
        private StringValue stone_symmetryField;
        
        private StoneStone_table_percentage stone_table_percentageField;
        
        private JewelryWeightValue stone_weightField;
        
        private StringValue gem_typeField;
        
        private StringValue inscriptionField;
        
        private BooleanValue is_lab_createdField;
        
        public StringValue stone_color {
            get {
                return this.stone_colorField;
            }
            set {
                this.stone_colorField = value;
            }
        }
        
        public StringValue stone_clarity {
            get {
                return this.stone_clarityField;
            }
            set {
                this.stone_clarityField = value;
            }
        }
        
        public StringValue stone_cut {
            get {
                return this.stone_cutField;
            }
            set {
                this.stone_cutField = value;
            }
        }
        
        public StringValue stone_culet {
            get {
                return this.stone_culetField;
            }
            set {
                this.stone_culetField = value;
            }
        }
        
        public StoneStone_depth_percentage stone_depth_percentage {
            get {
                return this.stone_depth_percentageField;
            }
            set {
                this.stone_depth_percentageField = value;
            }
        }
        
        public StringValue stone_fluorescence {
            get {
                return this.stone_fluorescenceField;
            }
            set {
                this.stone_fluorescenceField = value;
            }
        }
        
        public StringValue stone_girdle {
            get {
                return this.stone_girdleField;
            }
            set {
                this.stone_girdleField = value;
            }
        }
        
        public StringValue stone_polish {
            get {
                return this.stone_polishField;
            }
            set {
                this.stone_polishField = value;
            }
        }
        
        public StringValue stone_shape {
            get {
                return this.stone_shapeField;
            }
            set {
                this.stone_shapeField = value;
            }
        }
        
        public StringValue stone_symmetry {
            get {
                return this.stone_symmetryField;
            }
            set {
                this.stone_symmetryField = value;
            }
        }
        
        public StoneStone_table_percentage stone_table_percentage {
            get {
                return this.stone_table_percentageField;
            }
            set {
                this.stone_table_percentageField = value;
            }
        }
        
        public JewelryWeightValue stone_weight {
            get {
                return this.stone_weightField;
            }
            set {
                this.stone_weightField = value;
            }
        }
        
        public StringValue gem_type {
            get {
                return this.gem_typeField;
            }
            set {
                this.gem_typeField = value;
            }
        }
        
        public StringValue inscription {
            get {
                return this.inscriptionField;
            }
            set {
                this.inscriptionField = value;
            }
        }
        
        public BooleanValue is_lab_created {
            get {
                return this.is_lab_createdField;
            }
            set {
                this.is_lab_createdField = value;
            }
        }
    }
}
