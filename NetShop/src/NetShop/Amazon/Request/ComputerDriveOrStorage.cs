namespace NetShop.Amazon.Request {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ComputerDriveOrStorage {
        
        private VariationData variationDataField;
        
        private bool aCAdapterIncludedField;
        
        private bool aCAdapterIncludedFieldSpecified;
        
        private bool automaticBackupSoftwareIncludedField;
        
        private bool automaticBackupSoftwareIncludedFieldSpecified;
        
        private string averagelatencyField;
        
        private string averageseektimeField;
        
        private string averagewritetimeField;
        
        private MemorySizeIntegerDimension bufferSizeField;
        
        private string[] cableInterfaceField;
        
        private MemorySizeIntegerDimension cacheSizeField;
        
        private string dataTransferRateField;
        
        private DockingStationExternalInterfaceTypeValues dockingStationExternalInterfaceField;
        
        private bool dockingStationExternalInterfaceFieldSpecified;
        
        private MemorySizeIntegerDimension driveMemoryStorageCapacityField;
        
        private string driveRPMField;
        
        private MemorySizeDimension[] hardDriveSizeField;
        
        private string includedHarddrivedescriptionField;
        
        private InterfaceTypeValues interfaceTypeField;
        
        private bool interfaceTypeFieldSpecified;
        
        private InternalConnectorTypeValues[] internalConnectorField;
        
        private MemorySizeIntegerDimension memoryStorageCapacityField;
        
        private string modelNumberField;
        
        private DataTransferSpeedIntegerDimension[] nASNetworkInterfaceField;
        
        private string numberOfexternalBaysField;
        
        private string numberOfHardDrivesField;
        
        private string numberOfInternalBaysField;
        
        private string opticalDriveTypeField;
        
        private decimal[] physicalHardDriveFormFactorField;
        
        private string platformCompatabilityField;
        
        private string rAIDField;
        
        private string sSDConnectorPinsField;
        
        private string sSDDriveArchitechtureField;
        
        private string storageMaterialTypeField;
        
        private string storageReadSpeedField;
        
        private string storageWriteSpeedField;
        
        private string totalFirewire1600ConnectorsField;
        
        private string totalFirewire3200ConnectorsField;
        
        private string totalFirewire400ConnectorsField;
        
        private string totalFirewire800ConnectorsField;
        
        private string totalSataConnectorsField;
        
        private string totalUSB10ConnectorsField;
        
        private string totalUSB11ConnectorsField;
        
        private string totalUSB20ConnectorsField;
        
        private string totalUSB30ConnectorsField;
        
        /// <remarks/>
        public VariationData VariationData {
            get {
                return this.variationDataField;
            }
            set {
                this.variationDataField = value;
            }
        }
        
        /// <remarks/>
        public bool ACAdapterIncluded {
            get {
                return this.aCAdapterIncludedField;
            }
            set {
                this.aCAdapterIncludedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACAdapterIncludedSpecified {
            get {
                return this.aCAdapterIncludedFieldSpecified;
            }
            set {
                this.aCAdapterIncludedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool AutomaticBackupSoftwareIncluded {
            get {
                return this.automaticBackupSoftwareIncludedField;
            }
            set {
                this.automaticBackupSoftwareIncludedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutomaticBackupSoftwareIncludedSpecified {
            get {
                return this.automaticBackupSoftwareIncludedFieldSpecified;
            }
            set {
                this.automaticBackupSoftwareIncludedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Averagelatency {
            get {
                return this.averagelatencyField;
            }
            set {
                this.averagelatencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Averageseektime {
            get {
                return this.averageseektimeField;
            }
            set {
                this.averageseektimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Averagewritetime {
            get {
                return this.averagewritetimeField;
            }
            set {
                this.averagewritetimeField = value;
            }
        }
        
        /// <remarks/>
        public MemorySizeIntegerDimension BufferSize {
            get {
                return this.bufferSizeField;
            }
            set {
                this.bufferSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CableInterface")]
        public string[] CableInterface {
            get {
                return this.cableInterfaceField;
            }
            set {
                this.cableInterfaceField = value;
            }
        }
        
        /// <remarks/>
        public MemorySizeIntegerDimension CacheSize {
            get {
                return this.cacheSizeField;
            }
            set {
                this.cacheSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string DataTransferRate {
            get {
                return this.dataTransferRateField;
            }
            set {
                this.dataTransferRateField = value;
            }
        }
        
        /// <remarks/>
        public DockingStationExternalInterfaceTypeValues DockingStationExternalInterface {
            get {
                return this.dockingStationExternalInterfaceField;
            }
            set {
                this.dockingStationExternalInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DockingStationExternalInterfaceSpecified {
            get {
                return this.dockingStationExternalInterfaceFieldSpecified;
            }
            set {
                this.dockingStationExternalInterfaceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MemorySizeIntegerDimension DriveMemoryStorageCapacity {
            get {
                return this.driveMemoryStorageCapacityField;
            }
            set {
                this.driveMemoryStorageCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string DriveRPM {
            get {
                return this.driveRPMField;
            }
            set {
                this.driveRPMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HardDriveSize")]
        public MemorySizeDimension[] HardDriveSize {
            get {
                return this.hardDriveSizeField;
            }
            set {
                this.hardDriveSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string IncludedHarddrivedescription {
            get {
                return this.includedHarddrivedescriptionField;
            }
            set {
                this.includedHarddrivedescriptionField = value;
            }
        }
        
        /// <remarks/>
        public InterfaceTypeValues InterfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InterfaceTypeSpecified {
            get {
                return this.interfaceTypeFieldSpecified;
            }
            set {
                this.interfaceTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InternalConnector")]
        public InternalConnectorTypeValues[] InternalConnector {
            get {
                return this.internalConnectorField;
            }
            set {
                this.internalConnectorField = value;
            }
        }
        
        /// <remarks/>
        public MemorySizeIntegerDimension MemoryStorageCapacity {
            get {
                return this.memoryStorageCapacityField;
            }
            set {
                this.memoryStorageCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NASNetworkInterface")]
        public DataTransferSpeedIntegerDimension[] NASNetworkInterface {
            get {
                return this.nASNetworkInterfaceField;
            }
            set {
                this.nASNetworkInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfexternalBays {
            get {
                return this.numberOfexternalBaysField;
            }
            set {
                this.numberOfexternalBaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfHardDrives {
            get {
                return this.numberOfHardDrivesField;
            }
            set {
                this.numberOfHardDrivesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfInternalBays {
            get {
                return this.numberOfInternalBaysField;
            }
            set {
                this.numberOfInternalBaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OpticalDriveType {
            get {
                return this.opticalDriveTypeField;
            }
            set {
                this.opticalDriveTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhysicalHardDriveFormFactor")]
        public decimal[] PhysicalHardDriveFormFactor {
            get {
                return this.physicalHardDriveFormFactorField;
            }
            set {
                this.physicalHardDriveFormFactorField = value;
            }
        }
        
        /// <remarks/>
        public string PlatformCompatability {
            get {
                return this.platformCompatabilityField;
            }
            set {
                this.platformCompatabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RAID {
            get {
                return this.rAIDField;
            }
            set {
                this.rAIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string SSDConnectorPins {
            get {
                return this.sSDConnectorPinsField;
            }
            set {
                this.sSDConnectorPinsField = value;
            }
        }
        
        /// <remarks/>
        public string SSDDriveArchitechture
        {
            get
            {
                return this.sSDDriveArchitechtureField;
            }
            set
            {
                this.sSDDriveArchitechtureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string StorageMaterialType {
            get {
                return this.storageMaterialTypeField;
            }
            set {
                this.storageMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string StorageReadSpeed {
            get {
                return this.storageReadSpeedField;
            }
            set {
                this.storageReadSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string StorageWriteSpeed {
            get {
                return this.storageWriteSpeedField;
            }
            set {
                this.storageWriteSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalFirewire1600Connectors {
            get {
                return this.totalFirewire1600ConnectorsField;
            }
            set {
                this.totalFirewire1600ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalFirewire3200Connectors {
            get {
                return this.totalFirewire3200ConnectorsField;
            }
            set {
                this.totalFirewire3200ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalFirewire400Connectors {
            get {
                return this.totalFirewire400ConnectorsField;
            }
            set {
                this.totalFirewire400ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalFirewire800Connectors {
            get {
                return this.totalFirewire800ConnectorsField;
            }
            set {
                this.totalFirewire800ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TotalSataConnectors {
            get {
                return this.totalSataConnectorsField;
            }
            set {
                this.totalSataConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalUSB1.0Connectors", DataType="positiveInteger")]
        public string TotalUSB10Connectors {
            get {
                return this.totalUSB10ConnectorsField;
            }
            set {
                this.totalUSB10ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalUSB1.1Connectors", DataType="positiveInteger")]
        public string TotalUSB11Connectors {
            get {
                return this.totalUSB11ConnectorsField;
            }
            set {
                this.totalUSB11ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalUSB2.0Connectors", DataType="positiveInteger")]
        public string TotalUSB20Connectors {
            get {
                return this.totalUSB20ConnectorsField;
            }
            set {
                this.totalUSB20ConnectorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalUSB3.0Connectors", DataType="positiveInteger")]
        public string TotalUSB30Connectors {
            get {
                return this.totalUSB30ConnectorsField;
            }
            set {
                this.totalUSB30ConnectorsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("NASNetworkInterface", Namespace="", IsNullable=false)]
    public class DataTransferSpeedIntegerDimension {
        
        private DataTransferSpeedUnitOfMeasure unitOfMeasureField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DataTransferSpeedUnitOfMeasure unitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="positiveInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
