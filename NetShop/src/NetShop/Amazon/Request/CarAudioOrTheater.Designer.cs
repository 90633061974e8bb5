namespace NetShop.Amazon.Request {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CarAudioOrTheater {
        
        private string numberOfSpeakersField;
        
        private LengthDimension screenSizeField;
        
        private string vehicleSpeakerSizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfSpeakers {
            get {
                return this.numberOfSpeakersField;
            }
            set {
                this.numberOfSpeakersField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension ScreenSize {
            get {
                return this.screenSizeField;
            }
            set {
                this.screenSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string VehicleSpeakerSize {
            get {
                return this.vehicleSpeakerSizeField;
            }
            set {
                this.vehicleSpeakerSizeField = value;
            }
        }
    }
}
