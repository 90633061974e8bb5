using System.Xml.Serialization;

namespace NetShop.Amazon.Request {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Darkroom {
    
    private DarkroomChemicals chemicalsField;

    private bool chemicalsFieldSpecified;

    private DarkroomEnlargers enlargersField;

    private bool enlargersFieldSpecified;

    private DarkroomEasels easelsField;

    private bool easelsFieldSpecified;

    private DarkroomEnlargingHeadAndAccessories enlargingHeadAndAccessoriesField;

    private bool enlargingHeadAndAccessoriesFieldSpecified;

    private DarkroomOtherEnlargerAccessories otherEnlargerAccessoriesField;

    private bool otherEnlargerAccessoriesFieldSpecified;

    private DarkroomAnalyzersAndExposureMeters analyzersAndExposureMetersField;

    private bool analyzersAndExposureMetersFieldSpecified;

    private DarkroomSafelightsAndAccessories safelightsAndAccessoriesField;

    private bool safelightsAndAccessoriesFieldSpecified;

    private DarkroomAirRegulators airRegulatorsField;

    private bool airRegulatorsFieldSpecified;

    private DarkroomWaterControlsAndFilters waterControlsAndFiltersField;

    private bool waterControlsAndFiltersFieldSpecified;

    private DarkroomSinksAndAccessories sinksAndAccessoriesField;

    private bool sinksAndAccessoriesFieldSpecified;

    private DarkroomMixingEquipment mixingEquipmentField;

    private bool mixingEquipmentFieldSpecified;

    private DarkroomGeneralDevelopingAndProcessingSupplies generalDevelopingAndProcessingSuppliesField;

    private bool generalDevelopingAndProcessingSuppliesFieldSpecified;

    private DarkroomFilmProcessingSupplies filmProcessingSuppliesField;

    private bool filmProcessingSuppliesFieldSpecified;

    private DarkroomPaperProcessingSupplies paperProcessingSuppliesField;

    private bool paperProcessingSuppliesFieldSpecified;

    private DarkroomTabletopProcessingSupplies tabletopProcessingSuppliesField;

    private bool tabletopProcessingSuppliesFieldSpecified;

    /// <remarks/>
    public DarkroomChemicals Chemicals {
        get {
            return this.chemicalsField;
        }
        set {
            this.chemicalsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ChemicalsSpecified {
        get {
            return this.chemicalsFieldSpecified;
        }
        set {
            this.chemicalsFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomEnlargers Enlargers {
        get {
            return this.enlargersField;
        }
        set {
            this.enlargersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnlargersSpecified {
        get {
            return this.enlargersFieldSpecified;
        }
        set {
            this.enlargersFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomEasels Easels {
        get {
            return this.easelsField;
        }
        set {
            this.easelsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EaselsSpecified {
        get {
            return this.easelsFieldSpecified;
        }
        set {
            this.easelsFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomEnlargingHeadAndAccessories EnlargingHeadAndAccessories {
        get {
            return this.enlargingHeadAndAccessoriesField;
        }
        set {
            this.enlargingHeadAndAccessoriesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnlargingHeadAndAccessoriesSpecified {
        get {
            return this.enlargingHeadAndAccessoriesFieldSpecified;
        }
        set {
            this.enlargingHeadAndAccessoriesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomOtherEnlargerAccessories OtherEnlargerAccessories {
        get {
            return this.otherEnlargerAccessoriesField;
        }
        set {
            this.otherEnlargerAccessoriesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtherEnlargerAccessoriesSpecified {
        get {
            return this.otherEnlargerAccessoriesFieldSpecified;
        }
        set {
            this.otherEnlargerAccessoriesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomAnalyzersAndExposureMeters AnalyzersAndExposureMeters {
        get {
            return this.analyzersAndExposureMetersField;
        }
        set {
            this.analyzersAndExposureMetersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AnalyzersAndExposureMetersSpecified {
        get {
            return this.analyzersAndExposureMetersFieldSpecified;
        }
        set {
            this.analyzersAndExposureMetersFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomSafelightsAndAccessories SafelightsAndAccessories {
        get {
            return this.safelightsAndAccessoriesField;
        }
        set {
            this.safelightsAndAccessoriesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SafelightsAndAccessoriesSpecified {
        get {
            return this.safelightsAndAccessoriesFieldSpecified;
        }
        set {
            this.safelightsAndAccessoriesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomAirRegulators AirRegulators {
        get {
            return this.airRegulatorsField;
        }
        set {
            this.airRegulatorsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AirRegulatorsSpecified {
        get {
            return this.airRegulatorsFieldSpecified;
        }
        set {
            this.airRegulatorsFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomWaterControlsAndFilters WaterControlsAndFilters {
        get {
            return this.waterControlsAndFiltersField;
        }
        set {
            this.waterControlsAndFiltersField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool WaterControlsAndFiltersSpecified {
        get {
            return this.waterControlsAndFiltersFieldSpecified;
        }
        set {
            this.waterControlsAndFiltersFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomSinksAndAccessories SinksAndAccessories {
        get {
            return this.sinksAndAccessoriesField;
        }
        set {
            this.sinksAndAccessoriesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SinksAndAccessoriesSpecified {
        get {
            return this.sinksAndAccessoriesFieldSpecified;
        }
        set {
            this.sinksAndAccessoriesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomMixingEquipment MixingEquipment {
        get {
            return this.mixingEquipmentField;
        }
        set {
            this.mixingEquipmentField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MixingEquipmentSpecified {
        get {
            return this.mixingEquipmentFieldSpecified;
        }
        set {
            this.mixingEquipmentFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomGeneralDevelopingAndProcessingSupplies GeneralDevelopingAndProcessingSupplies {
        get {
            return this.generalDevelopingAndProcessingSuppliesField;
        }
        set {
            this.generalDevelopingAndProcessingSuppliesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GeneralDevelopingAndProcessingSuppliesSpecified {
        get {
            return this.generalDevelopingAndProcessingSuppliesFieldSpecified;
        }
        set {
            this.generalDevelopingAndProcessingSuppliesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomFilmProcessingSupplies FilmProcessingSupplies {
        get {
            return this.filmProcessingSuppliesField;
        }
        set {
            this.filmProcessingSuppliesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FilmProcessingSuppliesSpecified {
        get {
            return this.filmProcessingSuppliesFieldSpecified;
        }
        set {
            this.filmProcessingSuppliesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomPaperProcessingSupplies PaperProcessingSupplies {
        get {
            return this.paperProcessingSuppliesField;
        }
        set {
            this.paperProcessingSuppliesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PaperProcessingSuppliesSpecified {
        get {
            return this.paperProcessingSuppliesFieldSpecified;
        }
        set {
            this.paperProcessingSuppliesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public DarkroomTabletopProcessingSupplies TabletopProcessingSupplies {
        get {
            return this.tabletopProcessingSuppliesField;
        }
        set {
            this.tabletopProcessingSuppliesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TabletopProcessingSuppliesSpecified {
        get {
            return this.tabletopProcessingSuppliesFieldSpecified;
        }
        set {
            this.tabletopProcessingSuppliesFieldSpecified = value;
        }
    }
}
}
