using System;
using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace NetShop.Amazon.Request
{
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [Serializable]
    public enum SeedsAndPlantsSunlightExposure
    {
        shade,
        [XmlEnum("partial-shade")]
        partialshade,
        [XmlEnum("partial-sun")]
        partialsun,
        [XmlEnum("full-sun")]
        fullsun,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SeedsAndPlantsVariationDataVariationTheme
    {
        Size,
        Color,
        [XmlEnum("Size-Color")]
        SizeColor,
        StyleName,
        CustomerPackageType,
        [XmlEnum("ColorName-CustomerPackageType")]
        ColorNameCustomerPackageType,
        [XmlEnum("SizeName-CustomerPackageType")]
        SizeNameCustomerPackageType,
        [XmlEnum("SizeName-ColorName-CustomerPackageType")]
        SizeNameColorNameCustomerPackageType,
        [XmlEnum("StyleName-CustomerPackageType")]
        StyleNameCustomerPackageType,
        [XmlEnum("SizeName-StyleName-CustomerPackageType")]
        SizeNameStyleNameCustomerPackageType,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SerialNumberFormatType
    {
        a_or_z_alphanumeric_13,
        alphanumeric_8,
        numeric_14,
        alphanumeric_14,
        numeric_12,
        w_alphanumeric_12,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ShearStrengthUnitOfMeasure
    {
        psi,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ShoesClassificationDataWaterResistanceLevel
    {
        waterproof,
        not_water_resistant,
        water_resistant,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ShoesClothingType
    {
        Accessory,
        Bag,
        Shoes,
        ShoeAccessory,
        Handbag,
        Eyewear,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ShoesVariationDataParentage
    {
        parent,
        child,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ShoesVariationDataVariationTheme
    {
        Size,
        Color,
        SizeColor,
        [XmlEnum("ColorName-MagnificationStrength")]
        ColorNameMagnificationStrength,
        [XmlEnum("ColorName-LensColor")]
        ColorNameLensColor,
        [XmlEnum("ColorName-LensWidth")]
        ColorNameLensWidth,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoftwareVideoGamesIdentityPackageType
    {
        bulk,
        frustration_free,
        traditional,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoftwareVideoGamesLithiumBatteryPackaging
    {
        batteries_contained_in_equipment,
        batteries_only,
        batteries_packed_with_equipment,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoftwareVideoGamesParentage
    {
        parent,
        child,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoftwareVideoGamesTargetGender
    {
        male,
        female,
        unisex,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoftwareVideoGamesVariationTheme
    {
        Color,
        Size,
        [XmlEnum("Size-Color")]
        SizeColor,
        Scent,
        [XmlEnum("Size-Scent")]
        SizeScent,
        CustomerPackageType,
        [XmlEnum("ColorName-CustomerPackageType")]
        ColorNameCustomerPackageType,
        [XmlEnum("SizeName-CustomerPackageType")]
        SizeNameCustomerPackageType,
        [XmlEnum("SizeName-ColorName-CustomerPackageType")]
        SizeNameColorNameCustomerPackageType,
        [XmlEnum("StyleName-CustomerPackageType")]
        StyleNameCustomerPackageType,
        [XmlEnum("SizeName-StyleName-CustomerPackageType")]
        SizeNameStyleNameCustomerPackageType,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoundAndRecordingEquipmentVariationDataParentage
    {
        parent,
        child,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoundAndRecordingEquipmentVariationDataVariationTheme
    {
        Color,
    }

    [Serializable]
    [XmlRoot("SoundCardInterface", Namespace = "", IsNullable = false)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoundCardInterfaceTypeValues
    {
        express_card,
        firewire_1600,
        firewire_3200,
        firewire_400,
        firewire_800,
        firewire_esata,
        pci,
        pci_x_1,
        pci_x_16,
        pci_x_4,
        pci_x_8,
        pcmcia,
        [XmlEnum("usb1.0")]
        usb10,
        [XmlEnum("usb1.1")]
        usb11,
        [XmlEnum("usb2.0")]
        usb20,
        [XmlEnum("usb3.0")]
        usb30,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoundLevel
    {
        decibels,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SoundLevelUnitOfMeasure
    {
        Sone,
        Sones,
        decibel,
    }

    [Serializable]
    [XmlRoot("SpeedClassRating", Namespace = "", IsNullable = false)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SpeedClassRatingTypeValues
    {
        class_10,
        class_2,
        class_4,
        class_6,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SpeedType
    {
        feet_per_minute,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SpeedUnitOfMeasure
    {
        feet_per_minute,
        miles_per_hour,
        kilometers_per_hour,
        RPM,
        RPS,
        [XmlEnum("meters per second")]
        meterspersecond,
        [XmlEnum("centimeters per second")]
        centimeterspersecond,
        [XmlEnum("millimeters per second")]
        millimeterspersecond,
    }


    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsEngineDisplacementUnitOfMeasure
    {
        CID,
        l,
        cc,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsIdentityPackageType
    {
        bulk,
        frustration_free,
        traditional,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsLithiumBatteryPackaging
    {
        batteries_contained_in_equipment,
        batteries_only,
        batteries_packed_with_equipment,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsMaximumPitchSpeedUnitOfMeasure
    {
        kilometer,
        mph,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsMemorabiliaProductType
    {
        SportsMemorabilia,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsProductType
    {
        SportingGoods,
        GolfClubHybrid,
        GolfClubIron,
        GolfClubPutter,
        GolfClubWedge,
        GolfClubWood,
        GolfClubs,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsTargetGender
    {
        male,
        female,
        unisex,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsVariationDataParentage
    {
        parent,
        child,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SportsVariationDataVariationTheme
    {
        AgeGenderCategory,
        Amperage,
        BikeRimSize,
        BikeRimSizeMaterial,
        BootSize,
        BootSizeCalfSize,
        CalfSize,
        Caliber,
        CaliberRounds,
        Capacity,
        Color,
        ColorDesign,
        ColorFlavor,
        ColorItemThickness,
        ColorLength,
        ColorLensColor,
        ColorQuantity,
        ColorRounds,
        ColorShaftMaterial,
        ColorShaftType,
        ColorShape,
        ColorSize,
        ColorStyle,
        ColorTensionLevel,
        ColorWattage,
        ColorWeight,
        ColorWheelSize,
        ColorWidth,
        Curvature,
        CurvatureHand,
        Design,
        DesignFlavor,
        DesignLength,
        DesignLensColor,
        DesignShaftMaterial,
        DesignShaftType,
        DesignShape,
        DesignSize,
        DesignStyle,
        DesignTensionLevel,
        DesignWeight,
        DesignWheelSize,
        DesignWidth,
        Diameter,
        DivingHoodThickness,
        FencingPommelType,
        FencingPommelTypeGripType,
        Flavor,
        FlavorSize,
        GolfFlex,
        GolfFlexGolfLoft,
        GolfFlexMaterial,
        GolfFlexShaftMaterial,
        GolfLoft,
        GolfLoftShaftMaterial,
        GripSize,
        GripSizeGripType,
        GripSizeHeadSize,
        GripType,
        Hand,
        HandBounceGolfFlex,
        HandBounceShaftTypeGolfFlex,
        HandClubGolfFlex,
        HandClubShaftTypeGolfFlex,
        HandGolfFlex,
        HandIronsGolfFlex,
        HandIronsLieAngleGolfFlex,
        HandIronsLieAngleShaftTypeGolfFlex,
        HandIronsShaftTypeGolfFlex,
        HandLength,
        HandLieAngle,
        HandLieAngleGolfFlex,
        HandLieAngleLength,
        HandLieAngleShaftType,
        HandLieAngleShaftTypeGolfFlex,
        HandLieAngleShaftTypeLength,
        HandGolfLoftBounceGolfFlex,
        HandGolfLoftBounceShaftTypeGolfFlex,
        HandGolfLoftGolfFlex,
        HandGolfLoftShaftTypeGolfFlex,
        HandModel,
        HandModelLength,
        HandModelShaftType,
        HandModelShaftTypeLength,
        HandShaftLength,
        HandShaftMaterialGolfFlex,
        HandShaftMaterialGolfFlexGolfLoft,
        HandShaftType,
        HandShaftTypeGolfFlex,
        HandShaftTypeLength,
        HandSize,
        HandTensionLevel,
        HandWeight,
        HandWoodGolfFlex,
        HandWoodShaftTypeGolfFlex,
        HeadSize,
        HeadSizeShape,
        Height,
        HeightSize,
        HeightStyle,
        HeightWeight,
        HeightWidth,
        ItemThickness,
        Length,
        LengthLineCapacity,
        LengthLineWeight,
        LengthMaterial,
        LengthShaftType,
        LengthSize,
        LengthStyle,
        LengthWeight,
        LengthWeightSupported,
        LengthWidth,
        LensColor,
        LensColorMaterial,
        LensColorShape,
        LineCapacity,
        LineCapacitySize,
        LineCapacityWeight,
        LineWeight,
        LineWeightSize,
        Material,
        MaterialShape,
        MaterialSize,
        MaterialStyle,
        MaterialTensionLevel,
        MaterialWeight,
        MaterialWheelSize,
        MaterialWidth,
        Quantity,
        QuantityShape,
        QuantitySize,
        QuantityWeight,
        Rounds,
        RoundsSize,
        ShaftMaterial,
        ShaftMaterialShaftType,
        ShaftType,
        Shape,
        ShapeSize,
        ShapeTensionLevel,
        ShapeWeight,
        Size,
        SizeStyle,
        SizeTensionLevel,
        SizeWattage,
        SizeWeight,
        SizeWeightSupported,
        SizeWheelSize,
        SizeWidth,
        Style,
        StyleTensionLevel,
        StyleWeight,
        StyleWheelSize,
        StyleWidth,
        TemperatureRating,
        TemperatureRatingColor,
        TemperatureRatingDesign,
        TemperatureRatingHand,
        TemperatureRatingLength,
        TemperatureRatingMaterial,
        TemperatureRatingShape,
        TemperatureRatingSize,
        TensionLevel,
        TensionLevelWeight,
        TensionLevelWeightSupported,
        Wattage,
        Weight,
        WeightSupported,
        WeightWidth,
        WheelSize,
        WheelSizeWeight,
        Width,
        CustomerPackageType,
        [XmlEnum("ColorName-CustomerPackageType")]
        ColorNameCustomerPackageType,
        [XmlEnum("SizeName-CustomerPackageType")]
        SizeNameCustomerPackageType,
        [XmlEnum("SizeName-ColorName-CustomerPackageType")]
        SizeNameColorNameCustomerPackageType,
        [XmlEnum("StyleName-CustomerPackageType")]
        StyleNameCustomerPackageType,
        [XmlEnum("SizeName-StyleName-CustomerPackageType")]
        SizeNameStyleNameCustomerPackageType,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum StandardItemPackageType
    {
        cd,
        vhs,
        dvd,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum StandardProductIDType
    {
        ISBN,
        UPC,
        EAN,
        ASIN,
        GTIN,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum StoneCreationMethod
    {
        natural,
        simulated,
        synthetic,
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum StringedInstrumentsVariationDataParentage
    {
        parent,
        child,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum StringedInstrumentsVariationDataVariationTheme
    {
        Size,
        Color,
        SizeColor,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SupportedImageTypeValues
    {
        [XmlEnum("3f_tiff")]
        Item3f_tiff,
        bmp,
        canon_raw,
        eps,
        exif,
        flashpix_fpx,
        gif,
        jpeg,
        pcx,
        pgpf,
        pict,
        png,
        psd,
        raw,
        tga,
        tiff,
        unknown,
        wif,
        wmf,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SurveillanceSystemCameraAccessories
    {
        [XmlEnum("mounting-brackets")]
        mountingbrackets,
        [XmlEnum("power-adapter")]
        poweradapter,
        cable,
        [XmlEnum("sun-shield")]
        sunshield,
        [XmlEnum("camera-controller")]
        cameracontroller,
        transmitters,
        [XmlEnum("zoom-lens")]
        zoomlens,
        [XmlEnum("pinhole-lens")]
        pinholelens,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SurveillanceSystemCameraType
    {
        [XmlEnum("security-cameras")]
        securitycameras,
        [XmlEnum("dummy-cameras")]
        dummycameras,
        [XmlEnum("bullet-cameras")]
        bulletcameras,
        [XmlEnum("web-cameras")]
        webcameras,
        [XmlEnum("mirror-image-cameras")]
        mirrorimagecameras,
        [XmlEnum("dome-cameras")]
        domecameras,
        [XmlEnum("spy-cameras")]
        spycameras,
        [XmlEnum("pinhole-cameras")]
        pinholecameras,
        [XmlEnum("miniature-cameras")]
        miniaturecameras,
        [XmlEnum("nanny-cameras")]
        nannycameras,
        [XmlEnum("pen-cameras")]
        pencameras,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SurveillanceSystemFeatures
    {
        weatherproof,
        [XmlEnum("motion-detection")]
        motiondetection,
        [XmlEnum("real-time")]
        realtime,
        indoor,
        outdoor,
        [XmlEnum("black-and-white")]
        blackandwhite,
        color,
        [XmlEnum("night-vision")]
        nightvision,
        [XmlEnum("day-and-night-camera")]
        dayandnightcamera,
        [XmlEnum("adjustable-panning")]
        adjustablepanning,
        submersible,
        wireless,
        [XmlEnum("ptz-system")]
        ptzsystem,
        [XmlEnum("digital-spy-camera")]
        digitalspycamera,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum SurveillanceSystemSurveillanceSystemType
    {
        cameras,
        [XmlEnum("complete-systems")]
        completesystems,
        monitors,
        [XmlEnum("network-systems")]
        networksystems,
        multiplexer,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TabletDataRateUnitOfMeasure
    {
        PPS,
    }

    [Serializable]
    [XmlRoot("TabletInputMethod", Namespace = "", IsNullable = false)]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TabletInputMethodTypeValues
    {
        buttons,
        dial,
        handwriting_recognition,
        keyboard,
        keypad,
        keypad_stroke,
        [XmlEnum("keypad_stroke")]
        keypad_stroke1,
        microphone,
        touch_screen,
        touch_screen_stylus_pen,
        trackpoint_pointing_device,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TabletResolutionUnitOfMeasure
    {
        lpi,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TelescopePrimaryAperture
    {
        [XmlEnum("under-80mm")]
        under80mm,
        [XmlEnum("80mm-90mm")]
        Item80mm90mm,
        [XmlEnum("100mm-150mm")]
        Item100mm150mm,
        [XmlEnum("150mm-200mm")]
        Item150mm200mm,
        [XmlEnum("over-200mm")]
        over200mm,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TelescopeTelescopeEyepiece
    {
        erfle,
        [XmlEnum("kellner-and-rke")]
        kellnerandrke,
        nagler,
        orthoscopic,
        plossl,
        sma,
        [XmlEnum("ultra-wide")]
        ultrawide,
        zoom,
        [XmlEnum("telescope-eyepieces-general")]
        telescopeeyepiecesgeneral,
        [XmlEnum("other-eyepieces")]
        othereyepieces,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TelescopeTelescopeType
    {
        general,
        [XmlEnum("mirror-lens")]
        mirrorlens,
        [XmlEnum("schmidt-cassegrain")]
        schmidtcassegrain,
        [XmlEnum("maksutov-cassegrain")]
        maksutovcassegrain,
        reflecting,
        [XmlEnum("newtonian-reflector")]
        newtonianreflector,
        [XmlEnum("rich-field-reflector")]
        richfieldreflector,
        [XmlEnum("dobsonian-reflector")]
        dobsonianreflector,
        refracting,
        [XmlEnum("achromatic-refractor")]
        achromaticrefractor,
        [XmlEnum("apochromatic-refractor")]
        apochromaticrefractor,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TemperatureRangeUnitOfMeasure
    {
        F,
        C,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TemperatureRatingUnitOfMeasure
    {
        [XmlEnum("degrees-celsius")]
        degreescelsius,
        [XmlEnum("degrees-fahrenheit")]
        degreesfahrenheit,
        kelvin,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TemperatureType
    {
        degrees_celsius,
        degrees_fahrenheit,
        kelvin,
        btus,
    }


    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TemperatureUnitOfMeasure
    {
        C,
        F,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ThicknessUnitOfMeasure
    {
        IN,
        CM,
        MM,
        gauge,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum ThreeDTechnologyTypeValues
    {
        active,
        passive,
        anaglyph,
        auto_stereoscopic,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlRoot("ThreeDTechnology", Namespace = "", IsNullable = false)]
    public enum ThreeDTechnologyValues
    {
        active,
        anaglyphic,
        auto_stereoscopic,
        passive,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TimeUnitOfMeasure
    {
        sec,
        min,
        hr,
        days,
        hours,
        minutes,
        seconds,
        milliseconds,
        microseconds,
        nanoseconds,
        picoseconds,
    }

    [XmlType(AnonymousType = true)]
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum TimeValueValueUnitValue
    {
        ns,
        ms,
        sec,
        min,
        hr,
        femtoseconds,
        picoseconds,
    }
}
