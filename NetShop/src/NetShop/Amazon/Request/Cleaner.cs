using System.Xml.Serialization;

namespace NetShop.Amazon.Request {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Cleaner {
    
    private CleanerCleanerType cleanerTypeField;

    private bool cleanerTypeFieldSpecified;

    /// <remarks/>
    public CleanerCleanerType CleanerType {
        get {
            return this.cleanerTypeField;
        }
        set {
            this.cleanerTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CleanerTypeSpecified {
        get {
            return this.cleanerTypeFieldSpecified;
        }
        set {
            this.cleanerTypeFieldSpecified = value;
        }
    }
}
}
