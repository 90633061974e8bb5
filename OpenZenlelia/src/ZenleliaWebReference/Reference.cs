namespace Open.Zenlelia.ZenleliaWebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Typhoto Service")]
    public class FileResult {
        
        private int endingField;
        
        private FileDetail resultElementField;
        
        /// <remarks/>
        public int Ending {
            get {
                return this.endingField;
            }
            set {
                this.endingField = value;
            }
        }
        
        /// <remarks/>
        public FileDetail ResultElement {
            get {
                return this.resultElementField;
            }
            set {
                this.resultElementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Typhoto Service")]
    public class FileDetail {
        
        private int idField;
        
        private string fileNameField;
        
        private string extField;
        
        private long sizeField;
        
        private string cdateField;
        
        private string pathField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        public string Ext {
            get {
                return this.extField;
            }
            set {
                this.extField = value;
            }
        }
        
        /// <remarks/>
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string Cdate {
            get {
                return this.cdateField;
            }
            set {
                this.cdateField = value;
            }
        }
        
        /// <remarks/>
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Typhoto Service")]
    public class FileQuery {
        
        private int endingField;
        
        private int pageCountField;
        
        private int totalCountField;
        
        private int resultCountpathField;
        
        private int resultCountfileField;
        
        private int totalSizeField;
        
        private FileDetail[] resultElementsField;
        
        /// <remarks/>
        public int Ending {
            get {
                return this.endingField;
            }
            set {
                this.endingField = value;
            }
        }
        
        /// <remarks/>
        public int PageCount {
            get {
                return this.pageCountField;
            }
            set {
                this.pageCountField = value;
            }
        }
        
        /// <remarks/>
        public int TotalCount {
            get {
                return this.totalCountField;
            }
            set {
                this.totalCountField = value;
            }
        }
        
        /// <remarks/>
        public int ResultCountpath {
            get {
                return this.resultCountpathField;
            }
            set {
                this.resultCountpathField = value;
            }
        }
        
        /// <remarks/>
        public int ResultCountfile {
            get {
                return this.resultCountfileField;
            }
            set {
                this.resultCountfileField = value;
            }
        }
        
        /// <remarks/>
        public int TotalSize {
            get {
                return this.totalSizeField;
            }
            set {
                this.totalSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FileDetail[] ResultElements {
            get {
                return this.resultElementsField;
            }
            set {
                this.resultElementsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DirSummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DirSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Open.Zenlelia.ZenleliaWebReference.FileQuery Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Open.Zenlelia.ZenleliaWebReference.FileQuery)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class fileDownloadCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal fileDownloadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
