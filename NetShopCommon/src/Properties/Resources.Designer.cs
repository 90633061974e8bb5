namespace NetShop.Common.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NetShop.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string BufferSizeTooSmall {
            get {
                return ResourceManager.GetString("BufferSizeTooSmall", resourceCulture);
            }
        }
        internal static string BufferSizeTooSmall1 {
            get {
                return ResourceManager.GetString("BufferSizeTooSmall1", resourceCulture);
            }
        }
        internal static string CannotMovePreviousRecordInForwardOnly {
            get {
                return ResourceManager.GetString("CannotMovePreviousRecordInForwardOnly", resourceCulture);
            }
        }
        internal static string CannotMovePreviousRecordInForwardOnly1 {
            get {
                return ResourceManager.GetString("CannotMovePreviousRecordInForwardOnly1", resourceCulture);
            }
        }
        internal static string CannotReadRecordAtIndex {
            get {
                return ResourceManager.GetString("CannotReadRecordAtIndex", resourceCulture);
            }
        }
        internal static string CannotReadRecordAtIndex1 {
            get {
                return ResourceManager.GetString("CannotReadRecordAtIndex1", resourceCulture);
            }
        }
        internal static string EnumerationFinishedOrNotStarted {
            get {
                return ResourceManager.GetString("EnumerationFinishedOrNotStarted", resourceCulture);
            }
        }
        internal static string EnumerationFinishedOrNotStarted1 {
            get {
                return ResourceManager.GetString("EnumerationFinishedOrNotStarted1", resourceCulture);
            }
        }
        internal static string EnumerationVersionCheckFailed {
            get {
                return ResourceManager.GetString("EnumerationVersionCheckFailed", resourceCulture);
            }
        }
        internal static string EnumerationVersionCheckFailed1 {
            get {
                return ResourceManager.GetString("EnumerationVersionCheckFailed1", resourceCulture);
            }
        }
        internal static string FieldHeaderNotFound {
            get {
                return ResourceManager.GetString("FieldHeaderNotFound", resourceCulture);
            }
        }
        internal static string FieldHeaderNotFound1 {
            get {
                return ResourceManager.GetString("FieldHeaderNotFound1", resourceCulture);
            }
        }
        internal static string FieldIndexOutOfRange {
            get {
                return ResourceManager.GetString("FieldIndexOutOfRange", resourceCulture);
            }
        }
        internal static string FieldIndexOutOfRange1 {
            get {
                return ResourceManager.GetString("FieldIndexOutOfRange1", resourceCulture);
            }
        }
        internal static string MalformedCsvException {
            get {
                return ResourceManager.GetString("MalformedCsvException", resourceCulture);
            }
        }
        internal static string MalformedCsvException1 {
            get {
                return ResourceManager.GetString("MalformedCsvException1", resourceCulture);
            }
        }
        internal static string MissingFieldActionNotSupported {
            get {
                return ResourceManager.GetString("MissingFieldActionNotSupported", resourceCulture);
            }
        }
        internal static string MissingFieldActionNotSupported1 {
            get {
                return ResourceManager.GetString("MissingFieldActionNotSupported1", resourceCulture);
            }
        }
        internal static string NoCurrentRecord {
            get {
                return ResourceManager.GetString("NoCurrentRecord", resourceCulture);
            }
        }
        internal static string NoCurrentRecord1 {
            get {
                return ResourceManager.GetString("NoCurrentRecord1", resourceCulture);
            }
        }
        internal static string NoHeaders {
            get {
                return ResourceManager.GetString("NoHeaders", resourceCulture);
            }
        }
        internal static string NoHeaders1 {
            get {
                return ResourceManager.GetString("NoHeaders1", resourceCulture);
            }
        }
        internal static string NotEnoughSpaceInArray {
            get {
                return ResourceManager.GetString("NotEnoughSpaceInArray", resourceCulture);
            }
        }
        internal static string NotEnoughSpaceInArray1 {
            get {
                return ResourceManager.GetString("NotEnoughSpaceInArray1", resourceCulture);
            }
        }
        internal static string ParseErrorActionInvalidInsideParseErrorEvent {
            get {
                return ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", resourceCulture);
            }
        }
        internal static string ParseErrorActionInvalidInsideParseErrorEvent1 {
            get {
                return ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent1", resourceCulture);
            }
        }
        internal static string ParseErrorActionNotSupported {
            get {
                return ResourceManager.GetString("ParseErrorActionNotSupported", resourceCulture);
            }
        }
        internal static string ParseErrorActionNotSupported1 {
            get {
                return ResourceManager.GetString("ParseErrorActionNotSupported1", resourceCulture);
            }
        }
        internal static string ReaderClosed {
            get {
                return ResourceManager.GetString("ReaderClosed", resourceCulture);
            }
        }
        internal static string ReaderClosed1 {
            get {
                return ResourceManager.GetString("ReaderClosed1", resourceCulture);
            }
        }
        internal static string RecordIndexLessThanZero {
            get {
                return ResourceManager.GetString("RecordIndexLessThanZero", resourceCulture);
            }
        }
        internal static string RecordIndexLessThanZero1 {
            get {
                return ResourceManager.GetString("RecordIndexLessThanZero1", resourceCulture);
            }
        }
    }
}
