/*
 * Holds the category payloads, description data and measurement types that Product and Price
 * messages serialize through XmlSerializer. Measurement classes pair an XmlText value with an
 * unitOfMeasure attribute, so one instance becomes one element such as a length in centimetres.
 * Optional value-type members are gated by XmlIgnore'd XxxSpecified flags, and members that lack
 * such a flag are always written, even at their default. Category wrappers expose an object Item
 * whose runtime type picks the element name from the listed XmlElement attributes. Enum member
 * names, or their XmlEnum overrides, are written verbatim as element text or attribute values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetShop.Amazon.Request
{
    /// <summary>
    /// Groups the minimum and maximum manufacturer age. Each side is a separate dimension element,
    /// and a side left null is omitted.
    /// </summary>
    [Serializable]
    public class AgeRecommendation
    {
        public MinimumAgeRecommendedDimension MinimumManufacturerAgeRecommended { get; set; }
        public AgeRecommendedDimension MaximumManufacturerAgeRecommended { get; set; }
    }

    [Serializable]
    public class AgeRecommendedDimension
    {
        /// <summary>
        /// The value is a string, so it is written exactly as given; "3" and "3.5" pass through
        /// without any numeric formatting or checking.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
        /// <summary>
        /// The attribute has no Specified flag, so it is always written; when unset it defaults to
        /// months, the first member.
        /// </summary>
        [XmlAttribute]
        public AgeRecommendedUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// The member names are written as they are, in lowercase, as attribute values.
    /// </summary>
    public enum AgeRecommendedUnitOfMeasure
    {
        months,
        years,
    }

    public enum AirflowUnitOfMeasure
    {
    }

    /// <summary>
    /// The decimal is written as element text in invariant culture. For example, Value 12.5m with
    /// unit milliamps writes unitOfMeasure="milliamps" and the text 12.5.
    /// </summary>
    [Serializable]
    public class AmperageDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public AmperageUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// The default, value 0, is amps, so a dimension that never sets its unit claims amps.
    /// </summary>
    public enum AmperageUnitOfMeasure
    {
        amps,
        kiloamps,
        microamps,
        milliamps,
        nanoamps,
        picoamps,
    }

    /// <summary>
    /// Has no members, so an instance serializes as an empty element that carries only its name.
    /// </summary>
    [Serializable]
    public class ApertureDimension
    {
    }

    [Serializable]
    public class AreaDimension
    {
    }

    [Serializable]
    public class AreaDimensionOptionalUnit
    {
    }

    /// <summary>
    /// XmlEnum supplies the wire text because a C# identifier cannot contain dots or colons;
    /// Item1331 is written as "1.33:1".
    /// </summary>
    public enum AspectRatio
    {
        [XmlEnum("1.33:1")]
        Item1331,
        [XmlEnum("1.66:1")]
        Item1661,
        [XmlEnum("1.78:1")]
        Item1781,
    }

    /// <summary>
    /// Holds the assembly time as free text plus a time unit attribute; ToysBaby.AssemblyTime uses
    /// it.
    /// </summary>
    [Serializable]
    public class AssemblyTimeDimension
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public AssemblyTimeUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// When unset, the unit attribute is written as days.
    /// </summary>
    public enum AssemblyTimeUnitOfMeasure
    {
        days,
        hours,
        minutes,
        months,
        weeks,
        years,
    }

    [Serializable]
    public class AudioEncodingType
    {
    }

    /// <summary>
    /// Top-level auto accessory payload. The string members drop out when null, and ProductType
    /// wraps the AutoAccessoryMisc details.
    /// </summary>
    [Serializable]
    public class AutoAccessory
    {
        public AutoAccessoryTargetGender TargetGender { get; set; }
        /// <summary>
        /// TargetGender is written only while this is true; otherwise the element is omitted.
        /// </summary>
        [XmlIgnore]
        public bool TargetGenderSpecified { get; set; }
        public string Warnings { get; set; }
        public string SellerWarrantyDescription { get; set; }
        /// <summary>
        /// Comes last in the output, after the warnings and warranty text.
        /// </summary>
        public AutoAccessoryProductType ProductType { get; set; }
    }

    /// <summary>
    /// Holds auto accessory details. Counts and electrical values are strings, so they are written
    /// as given, and null leaves the element out.
    /// </summary>
    [Serializable]
    public class AutoAccessoryMisc
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string Material { get; set; }
        public string ItemShape { get; set; }
        public string Viscosity { get; set; }
        public string NumberOfGrooves { get; set; }
        public string NumberOfHoles { get; set; }
        public string NumberOfItems { get; set; }
        public string ManufacturerWarrantyDescription { get; set; }
        public string Wattage { get; set; }
        public string Voltage { get; set; }
        /// <summary>
        /// These dimension members are omitted when null; when set, each one writes its value and
        /// unit attribute together.
        /// </summary>
        public VolumeDimension Volume { get; set; }
        public AmperageDimension Amperage { get; set; }
        public LengthDimension Diameter { get; set; }
        public AutoAccessoryMiscPartInterchangeData PartInterchangeData { get; set; }
        /// <summary>
        /// Optional variation grouping; when it is null, no VariationData element is written.
        /// </summary>
        public AutoAccessoryMiscVariationData VariationData { get; set; }
        public AutoAccessoryMiscColorSpecification ColorSpecification { get; set; }
    }

    /// <summary>
    /// Pairs a colour-map value with the display colour; each field is omitted when null.
    /// </summary>
    [Serializable]
    public class AutoAccessoryMiscColorSpecification
    {
        public string ColorMap { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// Holds interchange text and the OE manufacturer as plain strings.
    /// </summary>
    [Serializable]
    public class AutoAccessoryMiscPartInterchangeData
    {
        public string PartInterchangeInfo { get; set; }
        public string OEManufacturer { get; set; }
    }

    /// <summary>
    /// VariationTheme is gated by its Specified flag, while Parentage has none and is always
    /// written, parent by default. Output order follows the declarations, so the ignored flag has
    /// no effect on placement.
    /// </summary>
    [Serializable]
    public class AutoAccessoryMiscVariationData
    {
        public AutoAccessoryMiscVariationDataVariationTheme VariationTheme { get; set; }
        public AutoAccessoryMiscVariationDataParentage Parentage { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    /// <summary>
    /// The lowercase names are written verbatim; the default is parent.
    /// </summary>
    public enum AutoAccessoryMiscVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Supplies the theme names written when VariationThemeSpecified is true.
    /// </summary>
    public enum AutoAccessoryMiscVariationDataVariationTheme
    {
        Color,
        Size,
        SizeColor,
    }

    /// <summary>
    /// The only choice here is AutoAccessoryMisc, so the element is always named AutoAccessoryMisc
    /// whatever the property is called.
    /// </summary>
    [Serializable]
    public class AutoAccessoryProductType
    {
        [XmlElement("AutoAccessoryMisc")]
        public AutoAccessoryMisc Item { get; set; }
    }

    /// <summary>
    /// Gender values are written in lowercase as element text.
    /// </summary>
    public enum AutoAccessoryTargetGender
    {
        male,
        female,
        unisex,
    }

    /// <summary>
    /// Has no members and writes an empty element.
    /// </summary>
    [Serializable]
    public class BC_RebateRebate_typeValue
    {
    }

    /// <summary>
    /// CNY is the only member, so every OverrideCurrencyAmount writes currency="CNY".
    /// </summary>
    public enum BaseCurrencyCodeWithDefault
    {
        CNY,
    }

    [Serializable]
    public class Battery
    {
    }

    /// <summary>
    /// Cell type names are written exactly as declared, mixed case such as NiCAD included.
    /// </summary>
    public enum BatteryCellTypeValues
    {
        alkaline,
        aluminum_oxygen,
        lead_acid,
        lead_calcium,
        lithium,
        lithium_ion,
        lithium_manganese_dioxide,
        lithium_metal,
        lithium_polymer,
        manganese,
        NiCAD,
        NiMh,
        polymer,
        silver_oxide,
        zinc,
    }

    public enum BatteryPowerUnitOfMeasure
    {
    }

    /// <summary>
    /// Beauty payload that holds only ProductType; when that is null the Beauty element is empty.
    /// </summary>
    [Serializable]
    public class Beauty
    {
        public BeautyProductType ProductType { get; set; }
    }

    /// <summary>
    /// Holds beauty details. The flagged booleans and the gender appear only when their Specified
    /// flags are true, and the strings are omitted when null.
    /// </summary>
    [Serializable]
    public class BeautyMisc
    {
        /// <summary>
        /// When written, the value is the text "true" or "false".
        /// </summary>
        public bool IsAdultProduct { get; set; }
        [XmlIgnore]
        public bool IsAdultProductSpecified { get; set; }
        public BeautyMiscTargetGender TargetGender { get; set; }
        [XmlIgnore]
        public bool TargetGenderSpecified { get; set; }
        public string Ingredients { get; set; }
        public string Indications { get; set; }
        public string Directions { get; set; }
        public string Flavor { get; set; }
        public string Coverage { get; set; }
        public string Count { get; set; }
        public string NumberOfItems { get; set; }
        public string ItemForm { get; set; }
        public string IncludedComponents { get; set; }
        public string Warnings { get; set; }
        public string CountryOfOrigin { get; set; }
        /// <summary>
        /// Each entry becomes its own MaterialType element with no wrapper; {"a", "b"} writes two
        /// sibling elements, and a null or empty array writes none.
        /// </summary>
        [XmlElement("MaterialType")]
        public string[] MaterialType { get; set; }
        [XmlElement("FinishType")]
        public string[] FinishType { get; set; }
        [XmlElement("ItemSpecialty")]
        public string[] ItemSpecialty { get; set; }
        [XmlElement("SkinType")]
        public string[] SkinType { get; set; }
        [XmlElement("SkinTone")]
        public string[] SkinTone { get; set; }
        [XmlElement("HairType")]
        public string[] HairType { get; set; }
        public string SellerWarrantyDescription { get; set; }
        /// <summary>
        /// The last child of BeautyMisc, written only when it is non-null.
        /// </summary>
        public BeautyMiscVariationData VariationData { get; set; }
    }

    public enum BeautyMiscTargetGender
    {
        male,
        female,
        unisex,
    }

    /// <summary>
    /// Output order is Size, Color, VariationTheme, ColorMap and Parentage. Parentage has no flag,
    /// so it is always written.
    /// </summary>
    [Serializable]
    public class BeautyMiscVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public BeautyMiscVariationDataVariationTheme VariationTheme { get; set; }
        public string ColorMap { get; set; }
        public BeautyMiscVariationDataParentage Parentage { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    public enum BeautyMiscVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Combined themes such as SizeColor are single names and are written verbatim.
    /// </summary>
    public enum BeautyMiscVariationDataVariationTheme
    {
        Color,
        Size,
        Scent,
        SizeColor,
        SizeScent,
        SizeUnitCount,
        PatternName,
    }

    /// <summary>
    /// The only choice is BeautyMisc, so the element is always named BeautyMisc.
    /// </summary>
    [Serializable]
    public class BeautyProductType
    {
        [XmlElement("BeautyMisc")]
        public BeautyMisc Item { get; set; }
    }

    /// <summary>
    /// Bed and bath details. Wattage is a decimal without a Specified flag, so it is always written
    /// and sends 0 when unset; IsStainResistant appears only when flagged.
    /// </summary>
    [Serializable]
    public class BedAndBath
    {
        public string Material { get; set; }
        /// <summary>
        /// Always present in the output; an instance that never sets it writes 0.
        /// </summary>
        public decimal Wattage { get; set; }
        public bool IsStainResistant { get; set; }
        [XmlIgnore]
        public bool IsStainResistantSpecified { get; set; }
        public string NumberOfSets { get; set; }
        public string NumberOfItems { get; set; }
        public string ThreadCount { get; set; }
        public BedAndBathVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds variation attributes. VariationTheme is written only when VariationThemeSpecified is
    /// true, and this class has no Parentage member.
    /// </summary>
    [Serializable]
    public class BedAndBathVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string Scent { get; set; }
        public string StyleName { get; set; }
        public BedAndBathVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    /// <summary>
    /// ColorSize and SizeColor are separate members, each with its own wire name.
    /// </summary>
    public enum BedAndBathVariationDataVariationTheme
    {
        Color,
        Scent,
        Size,
        ColorSize,
        SizeColor,
        SizeScent,
    }

    /// <summary>
    /// Region names are lowercase with underscores and are written verbatim.
    /// </summary>
    public enum BluRayRegionType
    {
        region_a,
        region_b,
        region_c,
    }

    public enum BooleanType
    {
    }

    [Serializable]
    public class BooleanValue
    {
    }

    [Serializable]
    public class BurnTimeDimension
    {
    }

    [Serializable]
    public class CECamcorder
    {
    }

    [Serializable]
    public class CECameraFlash
    {
    }

    [Serializable]
    public class CEDigitalCamera
    {
    }

    [Serializable]
    public class CEFilmCamera
    {
    }

    public enum CardReaderInterfaceTypeValues
    {
    }

    /// <summary>
    /// CertificateType1 has no XmlElement rename, so its element is named CertificateType1,
    /// followed by CertificateNumber.
    /// </summary>
    [Serializable]
    public class CertificateType
    {
        public string CertificateType1 { get; set; }
        public string CertificateNumber { get; set; }
    }

    public enum CleanerCleanerType
    {
    }

    /// <summary>
    /// VariationData is written before ClassificationData, and either one is omitted when null.
    /// </summary>
    [Serializable]
    public class Clothing
    {
        public ClothingVariationData VariationData { get; set; }
        public ClothingClassificationData ClassificationData { get; set; }
    }

    /// <summary>
    /// Clothing classification attributes, emitted in declaration order. Most are strings and
    /// disappear when null; enum and bool members depend on their flags as noted below.
    /// </summary>
    [Serializable]
    public class ClothingClassificationData
    {
        public string ColorMap { get; set; }
        public string SizeMap { get; set; }
        public string BeltStyle { get; set; }
        public string BottomStyle { get; set; }
        public string ButtonQuantity { get; set; }
        public string CareInstructions { get; set; }
        public string ClosureType { get; set; }
        public string CollarType { get; set; }
        public string CountryName { get; set; }
        public string CuffType { get; set; }
        /// <summary>
        /// Written only while CupSizeSpecified is true.
        /// </summary>
        public ClothingClassificationDataCupSize CupSize { get; set; }
        [XmlIgnore]
        public bool CupSizeSpecified { get; set; }
        public string FabricType { get; set; }
        public string FabricWash { get; set; }
        public string FitType { get; set; }
        public string IncludedComponents { get; set; }
        public string InnerMaterial { get; set; }
        /// <summary>
        /// This has no Specified flag, so it is always written, as "false" unless it is set.
        /// </summary>
        public bool IsAdultProduct { get; set; }
        public string LaptopCapacity { get; set; }
        public string LegDiameter { get; set; }
        public string LegStyle { get; set; }
        public string MaterialComposition { get; set; }
        public string MaterialType { get; set; }
        public string ModelName { get; set; }
        public string ModelNumber { get; set; }
        public string ModelYear { get; set; }
        public string NeckStyle { get; set; }
        public string Opacity { get; set; }
        public string OuterMaterial { get; set; }
        public string PatternStyle { get; set; }
        public string RiseStyle { get; set; }
        public string Season { get; set; }
        public string ShaftDiameter { get; set; }
        /// <summary>
        /// Takes a string value whose unit attribute is optional through unitOfMeasureSpecified.
        /// </summary>
        public StringLengthOptionalDimension ShaftHeight { get; set; }
        public string ShoeWidth { get; set; }
        public string SleeveType { get; set; }
        public string SoleMaterial { get; set; }
        public string StrapType { get; set; }
        public string StyleName { get; set; }
        public string Theme { get; set; }
        public string TopStyle { get; set; }
        public string ToeShape { get; set; }
        public string UnderwireType { get; set; }
        public string WaistStyle { get; set; }
        /// <summary>
        /// Written only while WaterResistanceLevelSpecified is true.
        /// </summary>
        public ClothingClassificationDataWaterResistanceLevel WaterResistanceLevel { get; set; }
        [XmlIgnore]
        public bool WaterResistanceLevelSpecified { get; set; }
        public string WheelType { get; set; }
        /// <summary>
        /// Written only while TargetGenderSpecified is true.
        /// </summary>
        public ClothingClassificationDataTargetGender TargetGender { get; set; }
        [XmlIgnore]
        public bool TargetGenderSpecified { get; set; }
        public string HeelType { get; set; }
        public string FrontPleatType { get; set; }
        public string ControlType { get; set; }
        /// <summary>
        /// There is no flag, so this is always written; when unset it sends Accessory, the first
        /// member.
        /// </summary>
        public ClothingClassificationDataClothingType ClothingType { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Warnings { get; set; }
        /// <summary>
        /// A decimal in CM or IN; when it is null the element is left out.
        /// </summary>
        public ClothingSizeDimension ChestSize { get; set; }
        /// <summary>
        /// Every department string becomes its own Department element in array order.
        /// </summary>
        [XmlElement("Department")]
        public string[] Department { get; set; }
        [XmlElement("ExternalTestingCertification")]
        public string[] ExternalTestingCertification { get; set; }
        [XmlElement("OccasionAndLifestyle")]
        public string[] OccasionAndLifestyle { get; set; }
        /// <summary>
        /// Each enum entry is written as its own PerformanceRating element holding the member name,
        /// for example Waterproof.
        /// </summary>
        [XmlElement("PerformanceRating")]
        public ClothingClassificationDataPerformanceRating[] PerformanceRating { get; set; }
        [XmlElement("SpecialFeature")]
        public string[] SpecialFeature { get; set; }
        [XmlElement("SpecificUses")]
        public string[] SpecificUses { get; set; }
        [XmlElement("StyleKeywords")]
        public string[] StyleKeywords { get; set; }
        /// <summary>
        /// The length dimensions are written with their unit attribute; the ClothingSizeDimension
        /// ones that follow accept only CM or IN.
        /// </summary>
        public LengthDimension HeelHeight { get; set; }
        public ClothingSizeDimension InseamLength { get; set; }
        public LengthDimension ItemRise { get; set; }
        public ClothingSizeDimension NeckSize { get; set; }
        public ClothingSizeDimension SleeveLength { get; set; }
        public ClothingSizeDimension WaistSize { get; set; }
        public VolumeDimension Volume { get; set; }
        public string SellerWarrantyDescription { get; set; }
    }

    /// <summary>
    /// Accessory, the first member, is the default sent when ClothingType is never set.
    /// </summary>
    public enum ClothingClassificationDataClothingType
    {
        Accessory,
        Bag,
        Blazer,
        Bra,
        Chanchanko,
        Dress,
        Hat,
        HomeAccessory,
        Jewelry,
        Jinbei,
        Kimono,
        NonApparelMisc,
        Obi,
        Outerwear,
        Pants,
        PersonalBodyCare,
        Shirt,
        Shoes,
        Shorts,
        Skirt,
        Sleepwear,
        SocksHosiery,
        Suit,
        Sweater,
        Swimwear,
        Underwear,
        Yukata,
    }

    /// <summary>
    /// Sizes are written by name; A is the default, but it is sent only when CupSizeSpecified is
    /// true.
    /// </summary>
    public enum ClothingClassificationDataCupSize
    {
        A,
        AA,
        B,
        C,
        D,
        DD,
        DDD,
        E,
        EE,
        F,
        FF,
        Free,
        G,
        GG,
        H,
        I,
        J,
    }

    /// <summary>
    /// Used only through the repeated PerformanceRating elements.
    /// </summary>
    public enum ClothingClassificationDataPerformanceRating
    {
        Sunproof,
        Weatherproof,
        Waterproof,
        Windproof,
    }

    public enum ClothingClassificationDataTargetGender
    {
        male,
        female,
        unisex,
    }

    /// <summary>
    /// Lowercase values joined with underscores, written verbatim.
    /// </summary>
    public enum ClothingClassificationDataWaterResistanceLevel
    {
        not_water_resistant,
        water_resistant,
        waterproof,
    }

    /// <summary>
    /// A clothing measurement whose decimal text is paired with a CM or IN attribute; when the unit
    /// is unset it writes CM.
    /// </summary>
    [Serializable]
    public class ClothingSizeDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public ClothingSizeUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum ClothingSizeUnitOfMeasure
    {
        CM,
        IN,
    }

    /// <summary>
    /// Both Parentage and VariationTheme are written only when their flags are true. Size and Color
    /// come first whenever they are non-null.
    /// </summary>
    [Serializable]
    public class ClothingVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public ClothingVariationDataVariationTheme VariationTheme { get; set; }
        public ClothingVariationDataParentage Parentage { get; set; }
        [XmlIgnore]
        public bool ParentageSpecified { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    public enum ClothingVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Holds the theme names available for clothing variations.
    /// </summary>
    public enum ClothingVariationDataVariationTheme
    {
        Size,
        Color,
        SizeColor,
    }

    /// <summary>
    /// Holds only a Color string; LargeAppliances uses it.
    /// </summary>
    [Serializable]
    public class ColorSpecification
    {
        public string Color { get; set; }
    }

    [Serializable]
    public class CompatibleMemoryCardTypeValues
    {
    }

    /// <summary>
    /// ConditionType has no flag and is always written, and New is its only value. ConditionNote is
    /// omitted when null.
    /// </summary>
    [Serializable]
    public class ConditionInfo
    {
        public ConditionType ConditionType { get; set; }
        public string ConditionNote { get; set; }
    }

    /// <summary>
    /// With a single member, every written condition is New.
    /// </summary>
    public enum ConditionType
    {
        New,
    }

    [Serializable]
    public class ConsumerElectronics
    {
    }

    [Serializable]
    public class ConsumerElectronicsVariationDataParentage
    {
    }

    /// <summary>
    /// Holds theme names only; the matching variation class has no members.
    /// </summary>
    public enum ConsumerElectronicsVariationDataVariationTheme
    {
        Color,
        Scent,
        Size,
        SizeColor,
        SizeScent,
    }

    [Serializable]
    public class CountryList
    {
    }

    public enum DarkroomAirRegulators
    {
    }

    public enum DarkroomAnalyzersAndExposureMeters
    {
    }

    public enum DarkroomChemicals
    {
    }

    public enum DarkroomEasels
    {
    }

    public enum DarkroomEnlargers
    {
    }

    public enum DarkroomEnlargingHeadAndAccessories
    {
    }

    public enum DarkroomFilmProcessingSupplies
    {
    }

    public enum DarkroomGeneralDevelopingAndProcessingSupplies
    {
    }

    public enum DarkroomMixingEquipment
    {
    }

    public enum DarkroomOtherEnlargerAccessories
    {
    }

    public enum DarkroomPaperProcessingSupplies
    {
    }

    public enum DarkroomSafelightsAndAccessories
    {
    }

    public enum DarkroomSinksAndAccessories
    {
    }

    public enum DarkroomTabletopProcessingSupplies
    {
    }

    public enum DarkroomWaterControlsAndFilters
    {
    }

    public enum DataTransferSpeedUnitOfMeasure
    {
    }

    /// <summary>
    /// An integer-like string with a date unit attribute; when unset the unit is days.
    /// HealthMisc.LifeExpectancy uses it.
    /// </summary>
    [Serializable]
    public class DateIntegerDimension
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public DateUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum DateUnitOfMeasure
    {
        days,
        months,
        weeks,
        years,
    }

    [Serializable]
    public class DateValue
    {
    }

    [Serializable]
    public class DateValueRequired
    {
    }

    /// <summary>
    /// A decimal angle whose only unit is degrees, so the unit attribute is always degrees.
    /// </summary>
    [Serializable]
    public class DegreeDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public DegreeUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum DegreeUnitOfMeasure
    {
        degrees,
    }

    [Serializable]
    public class DimensionValue
    {
    }

    /// <summary>
    /// Written in the order Length, Width, Height, Weight, and each part is omitted when null.
    /// ProductDescriptionData uses it for both item and package dimensions.
    /// </summary>
    [Serializable]
    public class Dimensions
    {
        public LengthDimension Length { get; set; }
        public LengthDimension Width { get; set; }
        public LengthDimension Height { get; set; }
        public WeightDimension Weight { get; set; }
    }

    /// <summary>
    /// Dishwasher choice under LargeAppliancesProductType. IsPortable appears only when flagged,
    /// and CounterDepth is a length dimension.
    /// </summary>
    [Serializable]
    public class Dishwasher
    {
        public string StandardCycles { get; set; }
        public string OptionCycles { get; set; }
        public bool IsPortable { get; set; }
        [XmlIgnore]
        public bool IsPortableSpecified { get; set; }
        public LengthDimension CounterDepth { get; set; }
    }

    public enum DockingStationExternalInterfaceTypeValues
    {
    }

    /// <summary>
    /// Office education supplies. Each recycled-content decimal needs its Specified flag:
    /// RecycledContentPercentage = 30 with the flag left false writes nothing.
    /// </summary>
    [Serializable]
    public class EducationalSupplies
    {
        public decimal RecycledContentPercentage { get; set; }
        [XmlIgnore]
        public bool RecycledContentPercentageSpecified { get; set; }
        public decimal PreConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PreConsumerRecycledContentSpecified { get; set; }
        public decimal PostConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PostConsumerRecycledContentSpecified { get; set; }
        public string MediaStorageCapacity { get; set; }
        public string NumberOfFasteners { get; set; }
        public string SpecialFeatures { get; set; }
        public string ClosureType { get; set; }
        public string NumberOfHoles { get; set; }
        public string CoverMaterial { get; set; }
        public string TabCutType { get; set; }
        public string TabPosition { get; set; }
        public bool IsPrePrinted { get; set; }
        [XmlIgnore]
        public bool IsPrePrintedSpecified { get; set; }
        public string CoatingDescription { get; set; }
        public string PaperFinish { get; set; }
        public string PaperSize { get; set; }
        public string BrightnessRating { get; set; }
        public string BallpointPenType { get; set; }
        public string PencilLeadHardness { get; set; }
        public string PointType { get; set; }
        public string PaperCornerType { get; set; }
        public string ItemPackageQuantity { get; set; }
        public LengthDimension MaximumExpandableSize { get; set; }
        /// <summary>
        /// The ink colours and tip descriptions are written as repeated elements with no wrapper.
        /// </summary>
        [XmlElement("InkColor")]
        public string[] InkColor { get; set; }
        [XmlElement("TipDescription")]
        public string[] TipDescription { get; set; }
        public LengthDimension LineSize { get; set; }
        public LengthDimension CoreDiameter { get; set; }
        public LengthDimension FastenerCapacity { get; set; }
        public LengthDimension Diameter { get; set; }
        /// <summary>
        /// VariationData and then ColorSpecification close the element; either is omitted when
        /// null.
        /// </summary>
        public EducationalSuppliesVariationData VariationData { get; set; }
        public EducationalSuppliesColorSpecification ColorSpecification { get; set; }
    }

    [Serializable]
    public class EducationalSuppliesColorSpecification
    {
        public string Color { get; set; }
        public string ColorMap { get; set; }
    }

    /// <summary>
    /// VariationTheme is gated by its flag, while Parentage is always written, parent by default.
    /// </summary>
    [Serializable]
    public class EducationalSuppliesVariationData
    {
        public EducationalSuppliesVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public EducationalSuppliesVariationDataParentage Parentage { get; set; }
    }

    public enum EducationalSuppliesVariationDataParentage
    {
        parent,
        child,
    }

    public enum EducationalSuppliesVariationDataVariationTheme
    {
        Color,
        ColorPaperSize,
        LineSize,
        MaximumExpandableSize,
        PaperSize,
    }

    /// <summary>
    /// kilowatt_hours is the only unit, so every instance writes that attribute value.
    /// </summary>
    [Serializable]
    public class EnergyConsumptionDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public EnergyConsumptionUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum EnergyConsumptionUnitOfMeasure
    {
        kilowatt_hours,
    }

    /// <summary>
    /// Unit names are written verbatim, BTU in capitals included.
    /// </summary>
    public enum EnergyUnitOfMeasure
    {
        BTU,
        joules,
        kilojoules,
        watts,
    }

    public enum EuEnergyLabelEfficiencyClass
    {
    }

    /// <summary>
    /// Fashion earring details. Stone repeats as one Stone element for each StoneType entry, and
    /// Pearl is a single optional element.
    /// </summary>
    [Serializable]
    public class FashionEarring
    {
        public string BackFinding { get; set; }
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        /// <summary>
        /// One Stone element is written for each array entry, in order; a null array writes none.
        /// </summary>
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        public FashionEarringVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Size, Color and MetalType come before VariationTheme, which is flag-gated; Parentage is
    /// always written.
    /// </summary>
    [Serializable]
    public class FashionEarringVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string MetalType { get; set; }
        public FashionEarringVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public FashionEarringVariationDataParentage Parentage { get; set; }
    }

    public enum FashionEarringVariationDataParentage
    {
        parent,
        child,
    }

    public enum FashionEarringVariationDataVariationTheme
    {
        MetalType,
        Color,
        StyleName,
    }

    /// <summary>
    /// Necklace, bracelet and anklet details that follow the same Stone and Pearl pattern as
    /// earrings, with chain and clasp strings added.
    /// </summary>
    [Serializable]
    public class FashionNecklaceBraceletAnklet
    {
        public string ChainType { get; set; }
        public string ClaspType { get; set; }
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        public FashionNecklaceBraceletAnkletVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Length is written last, after Parentage, as a length dimension.
    /// </summary>
    [Serializable]
    public class FashionNecklaceBraceletAnkletVariationData
    {
        public string MetalType { get; set; }
        public FashionNecklaceBraceletAnkletVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public FashionNecklaceBraceletAnkletVariationDataParentage Parentage { get; set; }
        public LengthDimension Length { get; set; }
    }

    public enum FashionNecklaceBraceletAnkletVariationDataParentage
    {
        parent,
        child,
    }

    public enum FashionNecklaceBraceletAnkletVariationDataVariationTheme
    {
        Length,
        LengthMetalType,
        MetalType,
        StyleName,
        Color,
    }

    /// <summary>
    /// Other fashion jewellery, which adds TotalMetalWeight in carats.
    /// </summary>
    [Serializable]
    public class FashionOther
    {
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        public JewelryWeightDimension TotalMetalWeight { get; set; }
        public FashionOtherVariationData VariationData { get; set; }
    }

    [Serializable]
    public class FashionOtherVariationData
    {
        public string MetalType { get; set; }
        public FashionOtherVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public FashionOtherVariationDataParentage Parentage { get; set; }
        public LengthDimension Length { get; set; }
    }

    public enum FashionOtherVariationDataParentage
    {
        parent,
        child,
    }

    public enum FashionOtherVariationDataVariationTheme
    {
        Length,
        LengthMetalType,
        MetalType,
        Color,
        StyleName,
    }

    /// <summary>
    /// Fashion ring details; RingSize sits in its variation data rather than here.
    /// </summary>
    [Serializable]
    public class FashionRing
    {
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        public FashionRingVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds ring size and metal type as strings; VariationTheme is flag-gated and Parentage is
    /// always written.
    /// </summary>
    [Serializable]
    public class FashionRingVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string RingSize { get; set; }
        public string MetalType { get; set; }
        public FashionRingVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public FashionRingVariationDataParentage Parentage { get; set; }
    }

    public enum FashionRingVariationDataParentage
    {
        parent,
        child,
    }

    public enum FashionRingVariationDataVariationTheme
    {
        MetalType,
        MetalTypeRingSize,
        RingSize,
        StyleName,
        Color,
    }

    /// <summary>
    /// Fine earring details. Certificate repeats as CertificateType elements, and the total gem and
    /// metal weights are written in carats.
    /// </summary>
    [Serializable]
    public class FineEarring
    {
        public string BackFinding { get; set; }
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        /// <summary>
        /// Each certificate writes its own Certificate element that contains CertificateType1 and
        /// CertificateNumber.
        /// </summary>
        [XmlElement("Certificate")]
        public CertificateType[] Certificate { get; set; }
        public JewelryWeightDimension TotalGemWeight { get; set; }
        public JewelryWeightDimension TotalMetalWeight { get; set; }
        public FineEarringVariationData VariationData { get; set; }
    }

    /// <summary>
    /// TotalDiamondWeight is a carat dimension written between VariationTheme and Parentage.
    /// </summary>
    [Serializable]
    public class FineEarringVariationData
    {
        public string MetalType { get; set; }
        public FineEarringVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public JewelryWeightDimension TotalDiamondWeight { get; set; }
        public FineEarringVariationDataParentage Parentage { get; set; }
    }

    public enum FineEarringVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Combined themes such as MetalTypeTotalDiamondWeight are single wire names.
    /// </summary>
    public enum FineEarringVariationDataVariationTheme
    {
        GemType,
        GemTypeMetalType,
        MetalStamp,
        MetalType,
        MetalTypeMetalStamp,
        MetalTypeSizePerPearl,
        MetalTypeTotalDiamondWeight,
        SizePerPearl,
        StoneShapeMetalType,
        TotalDiamondWeight,
        Color,
        StyleName,
    }

    /// <summary>
    /// Fine necklace, bracelet and anklet details, with certificates and carat weights as for fine
    /// earrings.
    /// </summary>
    [Serializable]
    public class FineNecklaceBraceletAnklet
    {
        public string ChainType { get; set; }
        public string ClaspType { get; set; }
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        [XmlElement("Certificate")]
        public CertificateType[] Certificate { get; set; }
        public JewelryWeightDimension TotalGemWeight { get; set; }
        public JewelryWeightDimension TotalMetalWeight { get; set; }
        public FineNecklaceBraceletAnkletVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds MetalType, a flag-gated theme, TotalDiamondWeight, an always-written Parentage and
    /// then Length.
    /// </summary>
    [Serializable]
    public class FineNecklaceBraceletAnkletVariationData
    {
        public string MetalType { get; set; }
        public FineNecklaceBraceletAnkletVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public JewelryWeightDimension TotalDiamondWeight { get; set; }
        public FineNecklaceBraceletAnkletVariationDataParentage Parentage { get; set; }
        public LengthDimension Length { get; set; }
    }

    public enum FineNecklaceBraceletAnkletVariationDataParentage
    {
        parent,
        child,
    }

    public enum FineNecklaceBraceletAnkletVariationDataVariationTheme
    {
        GemType,
        GemTypeLength,
        GemTypeMetalType,
        Length,
        LengthSizePerPearl,
        MetalStamp,
        MetalType,
        MetalTypeLength,
        MetalTypeMetalStamp,
        MetalTypeSizePerPearl,
        MetalTypeTotalDiamondWeight,
        SizePerPearl,
        StoneShapeMetalType,
        TotalDiamondWeight,
        Color,
        StyleName,
    }

    /// <summary>
    /// Other fine jewellery, with the same certificate and weight members as the other fine types.
    /// </summary>
    [Serializable]
    public class FineOther
    {
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public string SettingType { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        [XmlElement("Certificate")]
        public CertificateType[] Certificate { get; set; }
        public JewelryWeightDimension TotalGemWeight { get; set; }
        public JewelryWeightDimension TotalMetalWeight { get; set; }
        public FineOtherVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Parentage is always written, parent by default, and Length comes after it.
    /// </summary>
    [Serializable]
    public class FineOtherVariationData
    {
        public string MetalType { get; set; }
        public FineOtherVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public JewelryWeightDimension TotalDiamondWeight { get; set; }
        public FineOtherVariationDataParentage Parentage { get; set; }
        public LengthDimension Length { get; set; }
    }

    public enum FineOtherVariationDataParentage
    {
        parent,
        child,
    }

    public enum FineOtherVariationDataVariationTheme
    {
        Length,
        LengthSizePerPearl,
        LengthTotalDiamondWeight,
        MetalType,
        MetalTypeSizePerPearl,
        MetalTypeTotalDiamondWeight,
        SizePerPearl,
        TotalDiamondWeight,
        Color,
    }

    /// <summary>
    /// Fine ring details. ReSizable appears only when ReSizableSpecified is true, and the sizing
    /// range bounds are free strings.
    /// </summary>
    [Serializable]
    public class FineRing
    {
        public string EstatePeriod { get; set; }
        public string MetalStamp { get; set; }
        public string NumberOfPearls { get; set; }
        public string NumberOfStones { get; set; }
        public bool ReSizable { get; set; }
        [XmlIgnore]
        public bool ReSizableSpecified { get; set; }
        public string SettingType { get; set; }
        public string SizingLowerRange { get; set; }
        public string SizingUpperRange { get; set; }
        [XmlElement("Stone")]
        public StoneType[] Stone { get; set; }
        public Pearl Pearl { get; set; }
        public string CountryOfOrigin { get; set; }
        [XmlElement("Certificate")]
        public CertificateType[] Certificate { get; set; }
        public JewelryWeightDimension TotalGemWeight { get; set; }
        public JewelryWeightDimension TotalMetalWeight { get; set; }
        public FineRingVariationData VariationData { get; set; }
    }

    /// <summary>
    /// RingSize and MetalType are strings, and TotalDiamondWeight is in carats.
    /// </summary>
    [Serializable]
    public class FineRingVariationData
    {
        public string RingSize { get; set; }
        public string MetalType { get; set; }
        public FineRingVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public JewelryWeightDimension TotalDiamondWeight { get; set; }
        public FineRingVariationDataParentage Parentage { get; set; }
    }

    public enum FineRingVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Member names, including MetalTypeRingSize1, are written exactly as they appear here.
    /// </summary>
    public enum FineRingVariationDataVariationTheme
    {
        GemType,
        GemTypeMetalType,
        GemTypeRingSize,
        MetalStamp,
        MetalType,
        MetalTypeMetalStamp,
        MetalTypeRingSize,
        MetalTypeRingSize1,
        MetalTypeSizePerPearl,
        MetalTypeTotalDiamondWeight,
        RingSize,
        RingSizeSizePerPearl,
        RingSizeTotalDiamondWeight,
        SizePerPearl,
        StoneShapeMetalType,
        StoneShapeRingSize,
        TotalDiamondWeight,
        Color,
        StyleName,
    }

    [Serializable]
    public class ForceDimension
    {
    }

    /// <summary>
    /// Holds the maximum and then the minimum forward-facing weight, each one a WeightDimension.
    /// </summary>
    [Serializable]
    public class ForwardFacingWeight
    {
        public WeightDimension ForwardFacingMaximumWeight { get; set; }
        public WeightDimension ForwardFacingMinimumWeight { get; set; }
    }

    /// <summary>
    /// Frequency unit names, written verbatim.
    /// </summary>
    public enum FrequencyUnitOfMeasure
    {
        GHz,
        Hz,
        KHz,
        MHz,
    }

    [Serializable]
    public class FulfillmentOrderCancellationRequest
    {
    }

    [Serializable]
    public class FulfillmentOrderRequest
    {
    }

    /// <summary>
    /// Furniture and decor details. As in BedAndBath, Wattage is always written, 0 when unset, and
    /// IsStainResistant depends on its flag.
    /// </summary>
    [Serializable]
    public class FurnitureAndDecor
    {
        public string Material { get; set; }
        public decimal Wattage { get; set; }
        public bool IsStainResistant { get; set; }
        [XmlIgnore]
        public bool IsStainResistantSpecified { get; set; }
        public string NumberOfSets { get; set; }
        public string NumberOfItems { get; set; }
        public string ThreadCount { get; set; }
        public FurnitureAndDecorVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds Size, Color and StyleName strings; VariationTheme is written only when flagged.
    /// </summary>
    [Serializable]
    public class FurnitureAndDecorVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string StyleName { get; set; }
        public FurnitureAndDecorVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    public enum FurnitureAndDecorVariationDataVariationTheme
    {
        Color,
        Size,
        ColorSize,
        SizeScent,
        Scent,
    }

    /// <summary>
    /// The first member needs XmlEnum because an identifier cannot begin with a digit; it writes
    /// "72_pin_edo_simm". The others are written by name.
    /// </summary>
    public enum GraphicsRAMTypeValues
    {
        [XmlEnum("72_pin_edo_simm")]
        Item72_pin_edo_simm,
        ddr2_sdram,
        ddr_dram,
        ddr_sdram,
        dimm,
        dram,
        edo_dram,
        eeprom,
        eprom,
        fpm_dram,
        l2_cache,
        micro_dimm,
        pc_1066,
        pc_1600,
        pc_2100_ddr,
        pc_2700_ddr,
        pc_3200_ddr,
        pc_3500_ddr,
        pc_4000_ddr,
        pc_100_sdram,
        pc_133_sdram,
        pc_3000,
        pc_3700,
        pc_4200,
        pc_4300,
        pc_4400,
        pc_66_sdram,
        pc_800,
        pc2_4200,
        pc2_4300,
        pc2_5300,
        pc2_5400,
        pc2_6000,
        rdram,
        rimm,
        rambus,
        sdram,
        sgram,
        simm,
        sipp,
        sodimm,
        sorimm,
        sram,
        vram,
        wram,
    }

    /// <summary>
    /// Interface names, written verbatim.
    /// </summary>
    public enum HardDriveInterfaceTypeValues
    {
        ata100,
        ata133,
        eide,
        fast_wide_scsi,
        fata,
        fc_al,
        fc_al_2,
        fibre_channel,
        firewire,
        ide,
        iscsi,
        pc_card,
        raid,
        scsi,
        serial_ata,
        serial_ata150,
        serial_scsi,
        ultra_160_scsi,
        ultra_320_scsi,
        ultra_scsi,
        ultra_wide_scsi,
        ultra2_scsi,
        ultra3_scsi,
        ultra2_wide_scsi,
        eio,
    }

    public enum HardnessUnitOfMeasure
    {
    }

    /// <summary>
    /// Health payload: CountryOfOrigin is followed by the ProductType choice wrapper.
    /// </summary>
    [Serializable]
    public class Health
    {
        public string CountryOfOrigin { get; set; }
        public HealthProductType ProductType { get; set; }
    }

    /// <summary>
    /// Health item details. IsAdultProduct depends on its flag, and the many string arrays repeat
    /// their element names.
    /// </summary>
    [Serializable]
    public class HealthMisc
    {
        public bool IsAdultProduct { get; set; }
        [XmlIgnore]
        public bool IsAdultProductSpecified { get; set; }
        public string Indications { get; set; }
        public string LensType { get; set; }
        public string Directions { get; set; }
        public string Pattern { get; set; }
        public string ItemForm { get; set; }
        public string Coverage { get; set; }
        public string OpticalPower { get; set; }
        /// <summary>
        /// Unlike BeautyMisc, where Ingredients is one string, here each ingredient is a separate
        /// Ingredients element.
        /// </summary>
        [XmlElement("Ingredients")]
        public string[] Ingredients { get; set; }
        [XmlElement("MaterialType")]
        public string[] MaterialType { get; set; }
        [XmlElement("ItemSpecialty")]
        public string[] ItemSpecialty { get; set; }
        [XmlElement("SkinType")]
        public string[] SkinType { get; set; }
        [XmlElement("SkinTone")]
        public string[] SkinTone { get; set; }
        [XmlElement("HairType")]
        public string[] HairType { get; set; }
        [XmlElement("FinishType")]
        public string[] FinishType { get; set; }
        /// <summary>
        /// Holds the lifetime as integer-like text with a date unit.
        /// </summary>
        public DateIntegerDimension LifeExpectancy { get; set; }
        public LengthDimension ItemDiameter { get; set; }
        public LengthDimension BaseCurveRadius { get; set; }
        public string Warnings { get; set; }
        public HealthMiscVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds variation strings such as Count and Flavor; VariationTheme is flag-gated and Parentage
    /// is always written.
    /// </summary>
    [Serializable]
    public class HealthMiscVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string Count { get; set; }
        public string NumberOfItems { get; set; }
        public string Flavor { get; set; }
        public HealthMiscVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public HealthMiscVariationDataParentage Parentage { get; set; }
    }

    public enum HealthMiscVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// FlavorCount, SizeUnitCount and the other combinations are single wire names.
    /// </summary>
    public enum HealthMiscVariationDataVariationTheme
    {
        Color,
        Count,
        Flavor,
        FlavorCount,
        FlavorSize,
        Scent,
        Size,
        SizeColor,
        SizeScent,
        SizeUnitCount,
    }

    /// <summary>
    /// A HealthMisc instance writes a HealthMisc element and a PersonalCareAppliances instance
    /// writes a PersonalCareAppliances element; any other type makes serialization throw.
    /// </summary>
    [Serializable]
    public class HealthProductType
    {
        [XmlElement("HealthMisc", typeof(HealthMisc))]
        [XmlElement("PersonalCareAppliances", typeof(PersonalCareAppliances))]
        public object Item { get; set; }
    }

    /// <summary>
    /// Holds the minimum and maximum recommended height as length dimensions.
    /// </summary>
    [Serializable]
    public class HeightRecommendation
    {
        public LengthDimension MinimumHeightRecommended { get; set; }
        public LengthDimension MaximumHeightRecommended { get; set; }
    }

    /// <summary>
    /// Home payload. Parentage is written only when ParentageSpecified is true, and ProductType is
    /// the choice wrapper that comes last.
    /// </summary>
    [Serializable]
    public class Home
    {
        public string ItemPackageQuantity { get; set; }
        public string RegionOfOrigin { get; set; }
        public string SizeMap { get; set; }
        public string CountryOfOrigin { get; set; }
        public HomeParentage Parentage { get; set; }
        [XmlIgnore]
        public bool ParentageSpecified { get; set; }
        public HomeProductType ProductType { get; set; }
    }

    /// <summary>
    /// Uses baseproduct and variationparent rather than the parent and child used by the category
    /// variation classes.
    /// </summary>
    public enum HomeParentage
    {
        baseproduct,
        variationparent,
    }

    /// <summary>
    /// The runtime type of Item selects one of five element names; null writes an empty
    /// ProductType.
    /// </summary>
    [Serializable]
    public class HomeProductType
    {
        [XmlElement("BedAndBath", typeof(BedAndBath))]
        [XmlElement("FurnitureAndDecor", typeof(FurnitureAndDecor))]
        [XmlElement("Kitchen", typeof(Kitchen))]
        [XmlElement("OutdoorLiving", typeof(OutdoorLiving))]
        [XmlElement("SeedsAndPlants", typeof(SeedsAndPlants))]
        public object Item { get; set; }
    }

    [Serializable]
    public class HomeTheaterSystemOrHTIB
    {
    }

    public enum InputDeviceInterfaceTechnologyTypeValues
    {
    }

    public enum InputTypeValues
    {
    }

    public enum InterfaceTypeValues
    {
    }

    [Serializable]
    public class InternalConnectorTypeValues
    {
    }

    [Serializable]
    public class Item
    {
    }

    /// <summary>
    /// Jewelry payload: the shared style, colour and size strings come before the ProductType
    /// choice.
    /// </summary>
    [Serializable]
    public class Jewelry
    {
        public string WarrantyType { get; set; }
        public string StyleName { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public string SizeMap { get; set; }
        public JewelryProductType ProductType { get; set; }
    }

    /// <summary>
    /// The nine listed types map one to one onto their element names; an instance of FineRing, for
    /// example, writes a FineRing element.
    /// </summary>
    [Serializable]
    public class JewelryProductType
    {
        [XmlElement("FashionEarring", typeof(FashionEarring))]
        [XmlElement("FashionNecklaceBraceletAnklet", typeof(FashionNecklaceBraceletAnklet))]
        [XmlElement("FashionOther", typeof(FashionOther))]
        [XmlElement("FashionRing", typeof(FashionRing))]
        [XmlElement("FineEarring", typeof(FineEarring))]
        [XmlElement("FineNecklaceBraceletAnklet", typeof(FineNecklaceBraceletAnklet))]
        [XmlElement("FineOther", typeof(FineOther))]
        [XmlElement("FineRing", typeof(FineRing))]
        [XmlElement("Watch", typeof(Watch))]
        public object Item { get; set; }
    }

    /// <summary>
    /// A gem or metal weight whose only unit is CARATS; a Value of 1.25 writes 1.25 with
    /// unitOfMeasure="CARATS".
    /// </summary>
    [Serializable]
    public class JewelryWeightDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public JewelryWeightUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum JewelryWeightUnitOfMeasure
    {
        CARATS,
    }

    [Serializable]
    public class JewelryWeightValue
    {
    }

    [Serializable]
    public class KindleAccessories
    {
    }

    /// <summary>
    /// Kitchen details. Wattage is always written, and this type has no stain-resistance member.
    /// </summary>
    [Serializable]
    public class Kitchen
    {
        public string Material { get; set; }
        public decimal Wattage { get; set; }
        public string NumberOfSets { get; set; }
        public string NumberOfItems { get; set; }
        public string ThreadCount { get; set; }
        public KitchenVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds Size, Color and StyleName strings plus a flag-gated VariationTheme.
    /// </summary>
    [Serializable]
    public class KitchenVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string StyleName { get; set; }
        public KitchenVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    public enum KitchenVariationDataVariationTheme
    {
        Color,
        Size,
        ColorSize,
    }

    /// <summary>
    /// Chinese is the only member, so ToysBaby.Language always writes Chinese.
    /// </summary>
    public enum LanguageStringType
    {
        Chinese,
    }

    public enum LanguageType
    {
    }

    /// <summary>
    /// Large appliance payload. Efficiency has no flag and is always written; the white-glove and
    /// battery-packaging values need their flags. ProductType, the last member, holds the
    /// Dishwasher or MicrowaveOven choice.
    /// </summary>
    [Serializable]
    public class LargeAppliances
    {
        public string SidePanelColor { get; set; }
        public string ProductGrade { get; set; }
        /// <summary>
        /// Always written; an instance that never sets it sends 0.
        /// </summary>
        public decimal Efficiency { get; set; }
        public string SpecificationsMet { get; set; }
        public string FormFactor { get; set; }
        public string InstallationType { get; set; }
        public string MaterialType { get; set; }
        public string InnerMaterialType { get; set; }
        public bool IsWhiteGloveRequired { get; set; }
        [XmlIgnore]
        public bool IsWhiteGloveRequiredSpecified { get; set; }
        public string LithiumBatteryEnergyContent { get; set; }
        public LargeAppliancesLithiumBatteryPackaging LithiumBatteryPackaging { get; set; }
        [XmlIgnore]
        public bool LithiumBatteryPackagingSpecified { get; set; }
        public string LithiumBatteryVoltage { get; set; }
        public string LithiumBatteryWeight { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Warnings { get; set; }
        public string Manufacturer { get; set; }
        public string ProductName { get; set; }
        public string SellerWarrantyDescription { get; set; }
        public string MfgWarrantyDescriptionLabor { get; set; }
        public string MfgWarrantyDescriptionParts { get; set; }
        public VolumeDimension Capacity { get; set; }
        public EnergyConsumptionDimension EnergyConsumption { get; set; }
        /// <summary>
        /// Each component string is written as its own IncludedComponents element.
        /// </summary>
        [XmlElement("IncludedComponents")]
        public string[] IncludedComponents { get; set; }
        public NoiseLevelDimension NoiseLevel { get; set; }
        [XmlElement("SpecialFeatures")]
        public string[] SpecialFeatures { get; set; }
        /// <summary>
        /// Voltage and then Wattage are decimal dimensions whose unit attributes are volts and
        /// watts.
        /// </summary>
        public VoltageDecimalDimension Voltage { get; set; }
        public WattageDimension Wattage { get; set; }
        public LengthDimension ItemThickness { get; set; }
        public LargeAppliancesVariationData VariationData { get; set; }
        public ColorSpecification ColorSpecification { get; set; }
        public string Size { get; set; }
        public LargeAppliancesProductType ProductType { get; set; }
    }

    public enum LargeAppliancesLithiumBatteryPackaging
    {
        batteries_contained_in_equipment,
        batteries_only,
        batteries_packed_with_equipment,
    }

    /// <summary>
    /// Dishwasher and MicrowaveOven are the only types allowed; any other value makes serialization
    /// throw.
    /// </summary>
    [Serializable]
    public class LargeAppliancesProductType
    {
        [XmlElement("Dishwasher", typeof(Dishwasher))]
        [XmlElement("MicrowaveOven", typeof(MicrowaveOven))]
        public object Item { get; set; }
    }

    /// <summary>
    /// VariationTheme is written only when flagged, and Parentage is always written.
    /// </summary>
    [Serializable]
    public class LargeAppliancesVariationData
    {
        public LargeAppliancesVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public LargeAppliancesVariationDataParentage Parentage { get; set; }
    }

    public enum LargeAppliancesVariationDataParentage
    {
        parent,
        child,
    }

    public enum LargeAppliancesVariationDataVariationTheme
    {
        Color,
        Size,
        SizeColor,
    }

    /// <summary>
    /// Holds only the CompatibleDevice string.
    /// </summary>
    [Serializable]
    public class LaundryAppliance
    {
        public string CompatibleDevice { get; set; }
    }

    /// <summary>
    /// The most widely used dimension here. Value 2.5m with unit CM writes unitOfMeasure="CM" and
    /// the text 2.5, and an unset unit defaults to CM.
    /// </summary>
    [Serializable]
    public class LengthDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public LengthUnitOfMeasure unitOfMeasure { get; set; }
    }

    [Serializable]
    public class LengthIntegerDimension
    {
    }

    /// <summary>
    /// Upper-case unit codes, written verbatim.
    /// </summary>
    public enum LengthUnitOfMeasure
    {
        CM,
        FT,
        IN,
        M,
        MM,
    }

    [Serializable]
    public class ListingSummary
    {
    }

    public enum LuminanceUnitOfMeasure
    {
    }

    [Serializable]
    public class MediaPlayer
    {
    }

    public enum MemoryCardTypeValues
    {
    }

    [Serializable]
    public class MemorySizeDimension
    {
    }

    /// <summary>
    /// Unit names, written verbatim, with bytes in lowercase.
    /// </summary>
    public enum MemorySizeUnitOfMeasure
    {
        bytes,
        GB,
        GO,
        KB,
        KO,
        MB,
        MO,
        TB,
        TO,
    }

    /// <summary>
    /// Holds only the Racks string.
    /// </summary>
    [Serializable]
    public class MicrowaveOven
    {
        public string Racks { get; set; }
    }

    /// <summary>
    /// Same shape as AgeRecommendedDimension; it serves as the minimum side of AgeRecommendation.
    /// </summary>
    [Serializable]
    public class MinimumAgeRecommendedDimension
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public AgeRecommendedUnitOfMeasure unitOfMeasure { get; set; }
    }

    [Serializable]
    public class MiscAudioComponents
    {
    }

    [Serializable]
    public class MonitorConnectorsTypeValues
    {
    }

    /// <summary>
    /// The only unit is decibels, so the attribute is always decibels.
    /// </summary>
    [Serializable]
    public class NoiseLevelDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public NoiseLevelUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum NoiseLevelUnitOfMeasure
    {
        decibels,
    }

    [Serializable]
    public class Offer
    {
    }

    /// <summary>
    /// Office payload: CountryOfOrigin and Warnings come before the ProductType choice.
    /// </summary>
    [Serializable]
    public class Office
    {
        public string CountryOfOrigin { get; set; }
        public string Warnings { get; set; }
        public OfficeProductType ProductType { get; set; }
    }

    /// <summary>
    /// The assigned instance picks OfficeProducts, WritingInstruments, PaperProducts or
    /// EducationalSupplies as the element name.
    /// </summary>
    [Serializable]
    public class OfficeProductType
    {
        [XmlElement("OfficeProducts", typeof(OfficeProducts))]
        [XmlElement("WritingInstruments", typeof(WritingInstruments))]
        [XmlElement("PaperProducts", typeof(PaperProducts))]
        [XmlElement("EducationalSupplies", typeof(EducationalSupplies))]
        public object Item { get; set; }
    }

    /// <summary>
    /// Office product details, with the same flagged recycled-content decimals as
    /// EducationalSupplies plus a MaterialType array.
    /// </summary>
    [Serializable]
    public class OfficeProducts
    {
        public decimal RecycledContentPercentage { get; set; }
        [XmlIgnore]
        public bool RecycledContentPercentageSpecified { get; set; }
        public decimal PreConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PreConsumerRecycledContentSpecified { get; set; }
        public decimal PostConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PostConsumerRecycledContentSpecified { get; set; }
        public string MediaStorageCapacity { get; set; }
        public string NumberOfFasteners { get; set; }
        public string SpecialFeatures { get; set; }
        public string ClosureType { get; set; }
        public string NumberOfHoles { get; set; }
        public string CoverMaterial { get; set; }
        public string TabCutType { get; set; }
        public string TabPosition { get; set; }
        public bool IsPrePrinted { get; set; }
        [XmlIgnore]
        public bool IsPrePrintedSpecified { get; set; }
        public string CoatingDescription { get; set; }
        public string PaperFinish { get; set; }
        public string PaperSize { get; set; }
        public string BrightnessRating { get; set; }
        public string BallpointPenType { get; set; }
        public string PencilLeadHardness { get; set; }
        public string PointType { get; set; }
        public string PaperCornerType { get; set; }
        public string ItemPackageQuantity { get; set; }
        public LengthDimension MaximumExpandableSize { get; set; }
        /// <summary>
        /// Array members repeat their element names, one for each entry.
        /// </summary>
        [XmlElement("InkColor")]
        public string[] InkColor { get; set; }
        [XmlElement("MaterialType")]
        public string[] MaterialType { get; set; }
        [XmlElement("TipDescription")]
        public string[] TipDescription { get; set; }
        public LengthDimension LineSize { get; set; }
        public LengthDimension CoreDiameter { get; set; }
        public LengthDimension FastenerCapacity { get; set; }
        public LengthDimension Diameter { get; set; }
        public OfficeProductsVariationData VariationData { get; set; }
        public OfficeProductsColorSpecification ColorSpecification { get; set; }
    }

    [Serializable]
    public class OfficeProductsColorSpecification
    {
        public string Color { get; set; }
        public string ColorMap { get; set; }
    }

    /// <summary>
    /// Parentage is always written, and VariationTheme only when its flag is true.
    /// </summary>
    [Serializable]
    public class OfficeProductsVariationData
    {
        public OfficeProductsVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public OfficeProductsVariationDataParentage Parentage { get; set; }
    }

    public enum OfficeProductsVariationDataParentage
    {
        parent,
        child,
    }

    public enum OfficeProductsVariationDataVariationTheme
    {
        Color,
        ColorPaperSize,
        LineSize,
        MaximumExpandableSize,
        PaperSize,
    }

    /// <summary>
    /// Outdoor living details. Wattage is always written, and IsStainResistant is flag-gated.
    /// </summary>
    [Serializable]
    public class OutdoorLiving
    {
        public string Material { get; set; }
        public decimal Wattage { get; set; }
        public bool IsStainResistant { get; set; }
        [XmlIgnore]
        public bool IsStainResistantSpecified { get; set; }
        public OutdoorLivingVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds Size, Color and StyleName strings and a flag-gated VariationTheme.
    /// </summary>
    [Serializable]
    public class OutdoorLivingVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string StyleName { get; set; }
        public OutdoorLivingVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    public enum OutdoorLivingVariationDataVariationTheme
    {
        Color,
        Size,
        SizeColor,
    }

    [Serializable]
    public class Override
    {
    }

    /// <summary>
    /// Price amount element. Value is the text, currency is always "CNY", and zero has no flag, so
    /// it is always written. For example, 19.99 writes currency="CNY" zero="false" with the text
    /// 19.99.
    /// </summary>
    [Serializable]
    public class OverrideCurrencyAmount
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public BaseCurrencyCodeWithDefault currency { get; set; }
        /// <summary>
        /// Always present as an attribute, "false" unless it is set to true.
        /// </summary>
        [XmlAttribute]
        public bool zero { get; set; }
    }

    [Serializable]
    public class PC
    {
    }

    [Serializable]
    public class PDA
    {
    }

    [Serializable]
    public class PackageDimensionsType
    {
    }

    /// <summary>
    /// Paper product details, with the same flag-gated recycled-content decimals and no
    /// writing-instrument fields.
    /// </summary>
    [Serializable]
    public class PaperProducts
    {
        public decimal RecycledContentPercentage { get; set; }
        [XmlIgnore]
        public bool RecycledContentPercentageSpecified { get; set; }
        public decimal PreConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PreConsumerRecycledContentSpecified { get; set; }
        public decimal PostConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PostConsumerRecycledContentSpecified { get; set; }
        public string NumberOfFasteners { get; set; }
        public string SpecialFeatures { get; set; }
        public string ClosureType { get; set; }
        public string NumberOfHoles { get; set; }
        public string CoverMaterial { get; set; }
        public string TabCutType { get; set; }
        public string TabPosition { get; set; }
        public bool IsPrePrinted { get; set; }
        [XmlIgnore]
        public bool IsPrePrintedSpecified { get; set; }
        public string CoatingDescription { get; set; }
        public string PaperFinish { get; set; }
        public string PaperSize { get; set; }
        public string BrightnessRating { get; set; }
        public string PaperCornerType { get; set; }
        public string ItemPackageQuantity { get; set; }
        public LengthDimension MaximumExpandableSize { get; set; }
        public LengthDimension CoreDiameter { get; set; }
        public LengthDimension FastenerCapacity { get; set; }
        public LengthDimension Diameter { get; set; }
        public PaperProductsVariationData VariationData { get; set; }
        public PaperProductsColorSpecification ColorSpecification { get; set; }
    }

    [Serializable]
    public class PaperProductsColorSpecification
    {
        public string Color { get; set; }
        public string ColorMap { get; set; }
    }

    /// <summary>
    /// Parentage is written unconditionally, and VariationTheme only when flagged.
    /// </summary>
    [Serializable]
    public class PaperProductsVariationData
    {
        public PaperProductsVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public PaperProductsVariationDataParentage Parentage { get; set; }
    }

    public enum PaperProductsVariationDataParentage
    {
        parent,
        child,
    }

    public enum PaperProductsVariationDataVariationTheme
    {
        Color,
        ColorPaperSize,
        MaximumExpandableSize,
        PaperSize,
    }

    /// <summary>
    /// Pearl attributes, all strings and each omitted when null.
    /// </summary>
    [Serializable]
    public class Pearl
    {
        public string PearlLustre { get; set; }
        public string PearlMinimumColor { get; set; }
        public string PearlShape { get; set; }
        public string PearlStringingMethod { get; set; }
        public string PearlSurfaceMarkingsAndBlemishes { get; set; }
        public string PearlType { get; set; }
        public string PearlUniformity { get; set; }
        public string SizePerPearl { get; set; }
    }

    /// <summary>
    /// Personal care appliance choice of HealthProductType. IsAdultProduct is gated, and the string
    /// arrays repeat their element names.
    /// </summary>
    [Serializable]
    public class PersonalCareAppliances
    {
        public bool IsAdultProduct { get; set; }
        [XmlIgnore]
        public bool IsAdultProductSpecified { get; set; }
        public string Indications { get; set; }
        public string Directions { get; set; }
        public string Pattern { get; set; }
        public string ItemForm { get; set; }
        public string Coverage { get; set; }
        [XmlElement("MaterialType")]
        public string[] MaterialType { get; set; }
        [XmlElement("ItemSpecialty")]
        public string[] ItemSpecialty { get; set; }
        [XmlElement("SkinType")]
        public string[] SkinType { get; set; }
        [XmlElement("SkinTone")]
        public string[] SkinTone { get; set; }
        [XmlElement("FinishType")]
        public string[] FinishType { get; set; }
        [XmlElement("HairType")]
        public string[] HairType { get; set; }
        public LengthDimension ItemDiameter { get; set; }
        public string Warnings { get; set; }
        public PersonalCareAppliancesVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Holds Size, Color, Count and NumberOfItems strings; the theme is gated and Parentage is
    /// always written.
    /// </summary>
    [Serializable]
    public class PersonalCareAppliancesVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string Count { get; set; }
        public string NumberOfItems { get; set; }
        public PersonalCareAppliancesVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public PersonalCareAppliancesVariationDataParentage Parentage { get; set; }
    }

    public enum PersonalCareAppliancesVariationDataParentage
    {
        parent,
        child,
    }

    public enum PersonalCareAppliancesVariationDataVariationTheme
    {
        Color,
        Count,
        Size,
        SizeColor,
        SizeUnitCount,
    }

    [Serializable]
    public class PixelDimension
    {
    }

    /// <summary>
    /// MP and pixels, written verbatim.
    /// </summary>
    public enum PixelUnitOfMeasure
    {
        MP,
        pixels,
    }

    /// <summary>
    /// Attributes always go on the start tag, so declaring unitOfMeasure before Value does not
    /// change the output; the unit defaults to GR.
    /// </summary>
    [Serializable]
    public class PositiveNonZeroWeightDimension
    {
        [XmlAttribute]
        public WeightUnitOfMeasure unitOfMeasure { get; set; }
        [XmlText]
        public decimal Value { get; set; }
    }

    public enum Power
    {
    }

    /// <summary>
    /// Plug names, written verbatim.
    /// </summary>
    public enum PowerPlugType
    {
        type_a_2pin_jp,
        type_a_2pin_na,
        type_b_3pin_jp,
        type_b_3pin_na,
        type_c_2pin_eu,
        type_d_3pin_in,
        type_e_2pin_fr,
        type_ef_2pin_eu,
        type_f_2pin_de,
        type_g_3pin_uk,
        type_h_3pin_il,
        type_i_3pin_au,
        type_j_3pin_ch,
        type_k_3pin_dk,
        type_l_3pin_it,
        type_m_3pin_za,
        type_n_3pin_br,
    }

    public enum PowerUnitOfMeasure
    {
    }

    [Serializable]
    public class PressureDimension
    {
    }

    /// <summary>
    /// Price payload: SKU, then StandardPrice, then Sale, and Sale is omitted when null.
    /// </summary>
    [Serializable]
    public class Price
    {
        public string SKU { get; set; }
        public OverrideCurrencyAmount StandardPrice { get; set; }
        public PriceSale Sale { get; set; }
    }

    /// <summary>
    /// StartDate and EndDate have no flags, so both are always written as XML dateTimes; an unset
    /// one sends DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class PriceSale
    {
        public OverrideCurrencyAmount SalePrice { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    [Serializable]
    public class PriceUnitValue
    {
    }

    public enum ProcessorSeriesTypeValues
    {
    }

    /// <summary>
    /// Processor names are written exactly as declared, in mixed case.
    /// </summary>
    public enum ProcessorTypeValues
    {
        arm710,
        arm710t,
        athlon,
        Athlon_2650e,
        Athlon_2850e,
        athlon_64,
        Athlon_64_2650,
        Athlon_64_3500,
        Athlon_64_4200_plus,
        Athlon_64_4800_plus,
        athlon_64_fx,
        Athlon_64_Single_Core_TF_20,
        Athlon_64_TF_36,
        athlon_64_x2,
        Athlon_64_X2_3600_plus,
        Athlon_64_X2_4000_plus,
        Athlon_64_X2_4200_plus,
        Athlon_64_X2_4450B,
        Athlon_64_X2_4800,
        Athlon_64_X2_5000_plus,
        Athlon_64_X2_5050,
        Athlon_64_X2_5200_plus,
        Athlon_64_X2_5400_plus,
        Athlon_64_X2_5600_plus,
        Athlon_64_X2_6000_plus,
        Athlon_64_X2_6400_plus,
        Athlon_64_X2_Dual_Core_3800_plus,
        Athlon_64_X2_Dual_Core_3800_plus1,
        Athlon_64_X2_Dual_Core_3800_plus2,
        Athlon_Dual_Core_QL62A,
        intel_atom_230,
        intel_core_duo,
        intel_core_solo,
        Intel_Mobile_CPU,
        intel_pentium_4_ht,
        intel_strongarm,
        intel_xeon,
        intel_xeon_mp,
        intel_xscale_pxa250,
        intel_xscale_pxa255,
        intel_xscale_pxa263,
        itanium,
        mc68sz328,
        mobile_athlon_4,
        mobile_athlon_xp_m,
        mobile_athon_64,
        mobile_duron,
        mobile_pentium_4_ht,
        mobile_sempron,
        motorola_dragonball,
        nec_mips,
        opteron,
        pentium_4,
        pentium_41,
        Pentium_D_925,
        pentium_dual_core,
        pentium_m,
        r3900,
        r3912,
        s3c2410,
        s3c2440,
        sa_1100,
        sa_1110,
        sempron,
        sh7709a,
        sis550,
        texas_instruments_omap1510,
        turion_64,
        tx3922,
        via_cyrix_c3,
        vr4111,
        vr4121,
        vr4122,
        vr4131,
    }

    /// <summary>
    /// Core product description. Title leads, the three booleans appear only when their flags are
    /// true, and each array repeats its element name.
    /// </summary>
    [Serializable]
    public class ProductDescriptionData
    {
        public string Title { get; set; }
        public string Brand { get; set; }
        public string MfrPartNumber { get; set; }
        public bool Memorabilia { get; set; }
        [XmlIgnore]
        public bool MemorabiliaSpecified { get; set; }
        public bool Autographed { get; set; }
        [XmlIgnore]
        public bool AutographedSpecified { get; set; }
        public string Designer { get; set; }
        /// <summary>
        /// TargetAudience, UsedFor and OtherItemAttributes each write one element for each entry.
        /// </summary>
        [XmlElement("TargetAudience")]
        public string[] TargetAudience { get; set; }
        [XmlElement("UsedFor")]
        public string[] UsedFor { get; set; }
        [XmlElement("OtherItemAttributes")]
        public string[] OtherItemAttributes { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public bool IsDiscontinuedByManufacturer { get; set; }
        [XmlIgnore]
        public bool IsDiscontinuedByManufacturerSpecified { get; set; }
        /// <summary>
        /// Browse node identifiers are strings, written as repeated RecommendedBrowseNode elements.
        /// </summary>
        [XmlElement("RecommendedBrowseNode")]
        public string[] RecommendedBrowseNode { get; set; }
        public Dimensions ItemDimensions { get; set; }
        /// <summary>
        /// Both weights use PositiveNonZeroWeightDimension, while PackageDimensions reuses the item
        /// Dimensions type.
        /// </summary>
        public PositiveNonZeroWeightDimension ShippingWeight { get; set; }
        public PositiveNonZeroWeightDimension PackageWeight { get; set; }
        public Dimensions PackageDimensions { get; set; }
        /// <summary>
        /// Three strings write three BulletPoint elements, in array order.
        /// </summary>
        [XmlElement("BulletPoint")]
        public string[] BulletPoint { get; set; }
        [XmlElement("SearchTerms")]
        public string[] SearchTerms { get; set; }
        [XmlElement("PlatinumKeywords")]
        public string[] PlatinumKeywords { get; set; }
        public string LegalDisclaimer { get; set; }
    }

    /// <summary>
    /// ImageType has no flag and is always written, Main by default; ImageLocation is omitted when
    /// null.
    /// </summary>
    [Serializable]
    public class ProductImage
    {
        public string SKU { get; set; }
        public ProductImageImageType ImageType { get; set; }
        public string ImageLocation { get; set; }
    }

    /// <summary>
    /// Main is the default, and PT1 to PT8 name the additional slots.
    /// </summary>
    public enum ProductImageImageType
    {
        Main,
        PT1,
        PT2,
        PT3,
        PT4,
        PT5,
        PT6,
        PT7,
        PT8,
    }

    /// <summary>
    /// Holds the minimum and then the maximum rear-facing weight.
    /// </summary>
    [Serializable]
    public class RearFacingWeight
    {
        public WeightDimension RearFacingMinimumWeight { get; set; }
        public WeightDimension RearFacingMaximumWeight { get; set; }
    }

    [Serializable]
    public class RebateRebate_typeValue
    {
    }

    /// <summary>
    /// ParentSKU comes first, followed by one Relation element for each array entry.
    /// </summary>
    [Serializable]
    public class Relationship
    {
        public string ParentSKU { get; set; }
        [XmlElement("Relation")]
        public RelationshipRelation[] Relation { get; set; }
    }

    /// <summary>
    /// Type is always written, and Variation is its only value.
    /// </summary>
    [Serializable]
    public class RelationshipRelation
    {
        public string SKU { get; set; }
        public RelationshipRelationType Type { get; set; }
    }

    public enum RelationshipRelationType
    {
        Variation,
    }

    [Serializable]
    public class RemoteControl
    {
    }

    public enum ResolutionUnitOfMeasure
    {
    }

    /// <summary>
    /// SunlightExposure and MoistureNeeds are flag-gated, and SunsetClimateZone repeats for each
    /// entry.
    /// </summary>
    [Serializable]
    public class SeedsAndPlants
    {
        public SeedsAndPlantsSunlightExposure SunlightExposure { get; set; }
        [XmlIgnore]
        public bool SunlightExposureSpecified { get; set; }
        public SeedsAndPlantsMoistureNeeds MoistureNeeds { get; set; }
        [XmlIgnore]
        public bool MoistureNeedsSpecified { get; set; }
        public LengthDimension Spread { get; set; }
        [XmlElement("SunsetClimateZone")]
        public string[] SunsetClimateZone { get; set; }
        public SeedsAndPlantsVariationData VariationData { get; set; }
    }

    /// <summary>
    /// Names are written in lowercase with no separators.
    /// </summary>
    public enum SeedsAndPlantsMoistureNeeds
    {
        constantwatering,
        littletonowatering,
        moderatewatering,
        regularwatering,
    }

    /// <summary>
    /// Holds Size, Color and StyleName strings plus a VariationTheme written only when flagged.
    /// </summary>
    [Serializable]
    public class SeedsAndPlantsVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string StyleName { get; set; }
        public SeedsAndPlantsVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    [Serializable]
    public class ShoesClassificationData
    {
    }

    /// <summary>
    /// Holds the minimum and then the maximum harness height as length dimensions.
    /// </summary>
    [Serializable]
    public class ShoulderHarnessHeight
    {
        public LengthDimension ShoulderHarnessMinimumHeight { get; set; }
        public LengthDimension ShoulderHarnessMaximumHeight { get; set; }
    }

    [Serializable]
    public class Speakers
    {
    }

    [Serializable]
    public class SportsEngineDisplacement
    {
    }

    [Serializable]
    public class SportsMaximumPitchSpeed
    {
    }

    /// <summary>
    /// Sports variation attributes. BootSize, Caliber, VariationTheme and Parentage are each
    /// written only when their flags are true; the strings and dimensions drop out when null.
    /// </summary>
    [Serializable]
    public class SportsVariationData
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string AgeGenderCategory { get; set; }
        /// <summary>
        /// A decimal that is written only while BootSizeSpecified is true.
        /// </summary>
        public decimal BootSize { get; set; }
        [XmlIgnore]
        public bool BootSizeSpecified { get; set; }
        public string CalfSize { get; set; }
        public decimal Caliber { get; set; }
        [XmlIgnore]
        public bool CaliberSpecified { get; set; }
        public string Curvature { get; set; }
        public string Design { get; set; }
        public string FencingPommelType { get; set; }
        public string Flavor { get; set; }
        public string GolfFlex { get; set; }
        public string GripSize { get; set; }
        public string GripType { get; set; }
        public string Hand { get; set; }
        public string HeadSize { get; set; }
        public string LensColor { get; set; }
        public string LineCapacity { get; set; }
        public string LineWeight { get; set; }
        public string Material { get; set; }
        public string Rounds { get; set; }
        public string ShaftMaterial { get; set; }
        public string ShaftType { get; set; }
        public string Shape { get; set; }
        public string Style { get; set; }
        public string TensionLevel { get; set; }
        public SportsVariationDataVariationTheme VariationTheme { get; set; }
        /// <summary>
        /// The many dimensions that follow are written in declaration order, each with its unit
        /// attribute.
        /// </summary>
        public AmperageDimension Amperage { get; set; }
        public LengthDimension BikeRimSize { get; set; }
        public VolumeDimension Capacity { get; set; }
        public LengthDimension Diameter { get; set; }
        public LengthDimension DivingHoodThickness { get; set; }
        public DegreeDimension GolfLoft { get; set; }
        public LengthDimension Height { get; set; }
        public LengthDimension ItemThickness { get; set; }
        public LengthDimension Length { get; set; }
        public LengthDimension ShaftLength { get; set; }
        public TemperatureRatingDimension TemperatureRating { get; set; }
        public WattageDimension Wattage { get; set; }
        public WeightDimension Weight { get; set; }
        public WeightDimension WeightSupported { get; set; }
        public LengthDimension WheelSize { get; set; }
        public LengthDimension Width { get; set; }
        public SportsVariationDataParentage Parentage { get; set; }
        [XmlIgnore]
        public bool ParentageSpecified { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
    }

    /// <summary>
    /// The Type element is written before Value, which is omitted when null.
    /// </summary>
    [Serializable]
    public class StandardProductID
    {
        public StandardProductIDType Type { get; set; }
        public string Value { get; set; }
    }

    [Serializable]
    public class StereoShelfSystem
    {
    }

    [Serializable]
    public class StoneStone_depth_percentage
    {
    }

    [Serializable]
    public class StoneStone_table_percentage
    {
    }

    /// <summary>
    /// Gemstone details. LabCreated and the depth and table percentages are flag-gated decimals,
    /// and StoneWeight is in carats.
    /// </summary>
    [Serializable]
    public class StoneType
    {
        public string GemType { get; set; }
        public string Inscription { get; set; }
        public bool LabCreated { get; set; }
        [XmlIgnore]
        public bool LabCreatedSpecified { get; set; }
        public string StoneClarity { get; set; }
        public string StoneColor { get; set; }
        public string StoneCut { get; set; }
        public string StoneCulet { get; set; }
        /// <summary>
        /// Written only while StoneDepthPercentageSpecified is true.
        /// </summary>
        public decimal StoneDepthPercentage { get; set; }
        [XmlIgnore]
        public bool StoneDepthPercentageSpecified { get; set; }
        public string StoneFluorescence { get; set; }
        public string StoneGirdle { get; set; }
        public string StonePolish { get; set; }
        public decimal StoneTablePercentage { get; set; }
        [XmlIgnore]
        public bool StoneTablePercentageSpecified { get; set; }
        public string StoneShape { get; set; }
        public string StoneSymmetry { get; set; }
        public JewelryWeightDimension StoneWeight { get; set; }
    }

    /// <summary>
    /// When unitOfMeasureSpecified is false the element carries only its text and no unit
    /// attribute.
    /// </summary>
    [Serializable]
    public class StringLengthOptionalDimension
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public LengthUnitOfMeasure unitOfMeasure { get; set; }
        [XmlIgnore]
        public bool unitOfMeasureSpecified { get; set; }
    }

    [Serializable]
    public class StringValue
    {
    }

    [Serializable]
    public class TVCombos
    {
    }

    [Serializable]
    public class TemperatureDimension
    {
    }

    /// <summary>
    /// A decimal text paired with a unit attribute that has no flag, so the attribute is always
    /// written.
    /// </summary>
    [Serializable]
    public class TemperatureRatingDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public TemperatureRatingUnitOfMeasure unitOfMeasure { get; set; }
    }

    [Serializable]
    public class TimeDimension
    {
    }

    [Serializable]
    public class TorqueType
    {
    }

    /// <summary>
    /// Toys and baby payload. Many members are flag-gated, but Language and ProductType have no
    /// flags and are always written. The string arrays repeat their element names.
    /// </summary>
    [Serializable]
    public class ToysBaby
    {
        public string Size { get; set; }
        public string Color { get; set; }
        public string SpecificUsesForProduct { get; set; }
        public string PiecesIncludedInPurchase { get; set; }
        public string SpecificationMet { get; set; }
        public string MaterialType { get; set; }
        public string MaterialComposition { get; set; }
        public string EducationalValue { get; set; }
        public string AssemblyInstructions { get; set; }
        /// <summary>
        /// Written only while IsAssemblyRequiredSpecified is true.
        /// </summary>
        public bool IsAssemblyRequired { get; set; }
        [XmlIgnore]
        public bool IsAssemblyRequiredSpecified { get; set; }
        public ToysBabyTargetGender TargetGender { get; set; }
        [XmlIgnore]
        public bool TargetGenderSpecified { get; set; }
        public string Directions { get; set; }
        public string Ingredients { get; set; }
        public string Lifestyle { get; set; }
        public string RecommendedUse { get; set; }
        public string BaseType { get; set; }
        public string HarnessType { get; set; }
        public string NumberOfPositions { get; set; }
        public string Orientation { get; set; }
        public string InstallationType { get; set; }
        public string BrakeStyle { get; set; }
        public string SuspensionType { get; set; }
        public string CompatibilityOptions { get; set; }
        public string CompatibleDevices { get; set; }
        public string SeatingCapacity { get; set; }
        public string FoldedSize { get; set; }
        public string Wheels { get; set; }
        public string TireMaterial { get; set; }
        public string StyleName { get; set; }
        public string NumberOfHeightPositions { get; set; }
        public string HardwareVisibility { get; set; }
        public bool IsPortable { get; set; }
        [XmlIgnore]
        public bool IsPortableSpecified { get; set; }
        public string FurnitureFinish { get; set; }
        public string RailType { get; set; }
        public string NumberOfPieces { get; set; }
        public string NumberOfPlayers { get; set; }
        public string RegionOfOrigin { get; set; }
        public bool IncludesRemote { get; set; }
        [XmlIgnore]
        public bool IncludesRemoteSpecified { get; set; }
        public string NumberOfFrequencyChannels { get; set; }
        public string FrequencyBandsSupported { get; set; }
        public string EngineType { get; set; }
        /// <summary>
        /// Always written, as Chinese.
        /// </summary>
        public LanguageStringType Language { get; set; }
        public string SubjectCharacter { get; set; }
        public string Subject { get; set; }
        public string Scale { get; set; }
        public string RailGauge { get; set; }
        public string RemoteControlTechnology { get; set; }
        /// <summary>
        /// Written only while IdentityPackageTypeSpecified is true.
        /// </summary>
        public ToysBabyIdentityPackageType IdentityPackageType { get; set; }
        [XmlIgnore]
        public bool IdentityPackageTypeSpecified { get; set; }
        public string NumberOfControlChannels { get; set; }
        /// <summary>
        /// An enum and not a choice wrapper: the element holds BabyProducts by default, or
        /// ToysAndGames.
        /// </summary>
        public ToysBabyProductType ProductType { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Warnings { get; set; }
        public HeightRecommendation HeightRecommendation { get; set; }
        public AgeRecommendation AgeRecommendation { get; set; }
        public WeightRecommendation WeightRecommendation { get; set; }
        [XmlElement("CareInstructions")]
        public string[] CareInstructions { get; set; }
        [XmlElement("SpecialFeatures")]
        public string[] SpecialFeatures { get; set; }
        [XmlElement("AwardsWon")]
        public string[] AwardsWon { get; set; }
        [XmlElement("MaterialTypeFree")]
        public string[] MaterialTypeFree { get; set; }
        public LengthDimension BaseDepth { get; set; }
        public LengthDimension BaseWidth { get; set; }
        public LengthDimension SeatBackInteriorHeight { get; set; }
        public LengthDimension SeatInteriorWidth { get; set; }
        public RearFacingWeight RearFacingWeight { get; set; }
        public ShoulderHarnessHeight ShoulderHarnessHeight { get; set; }
        public WeightDimension MaximumAnchoringWeightCapacity { get; set; }
        /// <summary>
        /// These take string distances whose unit attribute is optional.
        /// </summary>
        public StringLengthOptionalDimension UserHipToKneeDistance { get; set; }
        public StringLengthOptionalDimension UserKneeToFootDistance { get; set; }
        public WeightDimension CarrierWeight { get; set; }
        public ForwardFacingWeight ForwardFacingWeight { get; set; }
        public LengthDimension HandleHeight { get; set; }
        public LengthDimension SeatHeight { get; set; }
        /// <summary>
        /// SeatLength and SeatWidth have optional units, while TireDiameter always writes its unit
        /// attribute.
        /// </summary>
        public ToysBabySeatLength SeatLength { get; set; }
        public ToysBabySeatWidth SeatWidth { get; set; }
        [XmlElement("TrayType")]
        public string[] TrayType { get; set; }
        public LengthDimension TotalTravel { get; set; }
        public ToysBabyTireDiameter TireDiameter { get; set; }
        public LengthDimension MaximumItemWidth { get; set; }
        public AssemblyTimeDimension AssemblyTime { get; set; }
        public ToysBabyVariationData VariationData { get; set; }
    }

    public enum ToysBabyIdentityPackageType
    {
        bulk,
        frustration_free,
        traditional,
    }

    public enum ToysBabyProductType
    {
        BabyProducts,
        ToysAndGames,
    }

    /// <summary>
    /// The unit attribute is written only when unitOfMeasureSpecified is true.
    /// </summary>
    [Serializable]
    public class ToysBabySeatLength
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public LengthUnitOfMeasure unitOfMeasure { get; set; }
        [XmlIgnore]
        public bool unitOfMeasureSpecified { get; set; }
    }

    [Serializable]
    public class ToysBabySeatWidth
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public LengthUnitOfMeasure unitOfMeasure { get; set; }
        [XmlIgnore]
        public bool unitOfMeasureSpecified { get; set; }
    }

    public enum ToysBabyTargetGender
    {
        female,
        male,
        unisex,
    }

    /// <summary>
    /// Has no Specified flag, so the unit attribute is always written, CM by default.
    /// </summary>
    [Serializable]
    public class ToysBabyTireDiameter
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public LengthUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// VariationTheme is flag-gated, and Parentage is always written.
    /// </summary>
    [Serializable]
    public class ToysBabyVariationData
    {
        public ToysBabyVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public ToysBabyVariationDataParentage Parentage { get; set; }
    }

    public enum ToysBabyVariationDataParentage
    {
        parent,
        child,
    }

    public enum ToysBabyVariationDataVariationTheme
    {
        Color,
        Size,
        SizeColor,
    }

    /// <summary>
    /// Has no members and writes an empty element.
    /// </summary>
    [Serializable]
    public class VariationData
    {
    }

    [Serializable]
    public class VideoProjectorsAndAccessories
    {
    }

    public enum Voltage
    {
    }

    /// <summary>
    /// The only unit is volts.
    /// </summary>
    [Serializable]
    public class VoltageDecimalDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public VoltageUnitOfMeasure unitOfMeasure { get; set; }
    }

    public enum VoltageUnitOfMeasure
    {
        volts,
    }

    /// <summary>
    /// A decimal volume whose unit defaults to cubiccm, the first member.
    /// </summary>
    [Serializable]
    public class VolumeDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public VolumeUnitOfMeasure unitOfMeasure { get; set; }
    }

    [Serializable]
    public class VolumeRateDimension
    {
    }

    public enum VolumeUnitOfMeasure
    {
        cubiccm,
        cubicft,
        cubicin,
        cubicm,
        cubicyd,
        cup,
        fluidoz,
        gallon,
        liter,
        milliliter,
        ounce,
        pint,
        quart,
    }

    /// <summary>
    /// Watch details. The band and case sizes are length dimensions, and CaseMaterial repeats for
    /// each entry.
    /// </summary>
    [Serializable]
    public class Watch
    {
        public string BandColor { get; set; }
        public string BandMaterial { get; set; }
        public string BandLength { get; set; }
        public LengthDimension BandWidth { get; set; }
        public string BezelFunction { get; set; }
        public string BezelMaterial { get; set; }
        public string CalendarType { get; set; }
        public LengthDimension CaseSizeDiameter { get; set; }
        public LengthDimension CaseSizeThickness { get; set; }
        public string ClaspType { get; set; }
        public string DialColor { get; set; }
        public string DisplayType { get; set; }
        public string GemType { get; set; }
        public string ItemShape { get; set; }
        public string MetalStamp { get; set; }
        public string MovementType { get; set; }
        public LengthDimension WaterResistantDepth { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Warnings { get; set; }
        [XmlElement("CaseMaterial")]
        public string[] CaseMaterial { get; set; }
        public WatchVariationData VariationData { get; set; }
    }

    /// <summary>
    /// BandColor is the only theme, written when VariationThemeSpecified is true; Parentage is
    /// always written.
    /// </summary>
    [Serializable]
    public class WatchVariationData
    {
        public WatchVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public WatchVariationDataParentage Parentage { get; set; }
    }

    public enum WatchVariationDataParentage
    {
        parent,
        child,
    }

    public enum WatchVariationDataVariationTheme
    {
        BandColor,
    }

    /// <summary>
    /// Lowercase values, written verbatim.
    /// </summary>
    public enum WaterResistantType
    {
        not_water_resistant,
        water_resistant,
        waterproof,
    }

    /// <summary>
    /// The only unit is watts.
    /// </summary>
    [Serializable]
    public class WattageDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public WattageUnitOfMeasure unitOfMeasure { get; set; }
    }

    [Serializable]
    public class WattageIntegerDimension
    {
    }

    public enum WattageUnitOfMeasure
    {
        watts,
    }

    [Serializable]
    public class WebstoreItem
    {
    }

    /// <summary>
    /// A decimal weight whose unit defaults to GR.
    /// </summary>
    [Serializable]
    public class WeightDimension
    {
        [XmlText]
        public decimal Value { get; set; }
        [XmlAttribute]
        public WeightUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// Same units as WeightDimension, but the value is a string written verbatim.
    /// </summary>
    [Serializable]
    public class WeightIntegerDimension
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute]
        public WeightUnitOfMeasure unitOfMeasure { get; set; }
    }

    /// <summary>
    /// Holds the minimum and maximum manufacturer weight as integer-like strings.
    /// </summary>
    [Serializable]
    public class WeightRecommendation
    {
        public WeightIntegerDimension MinimumManufacturerWeightRecommended { get; set; }
        public WeightIntegerDimension MaximumManufacturerWeightRecommended { get; set; }
    }

    /// <summary>
    /// Upper-case unit codes; GR is the default.
    /// </summary>
    public enum WeightUnitOfMeasure
    {
        GR,
        KG,
        LB,
        MG,
        OZ,
    }

    [Serializable]
    public class WeightValueNoDelete
    {
    }

    public enum WirelessInputDeviceProtocolTypeValues
    {
    }

    public enum WirelessInputDeviceTechnologyTypeValues
    {
    }

    public enum WirelessStandardTypeValues
    {
    }

    public enum WirelessTypeValues
    {
    }

    /// <summary>
    /// Writing instrument details, with flag-gated recycled decimals and repeated ink, material and
    /// tip strings.
    /// </summary>
    [Serializable]
    public class WritingInstruments
    {
        public decimal RecycledContentPercentage { get; set; }
        [XmlIgnore]
        public bool RecycledContentPercentageSpecified { get; set; }
        public decimal PreConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PreConsumerRecycledContentSpecified { get; set; }
        public decimal PostConsumerRecycledContent { get; set; }
        [XmlIgnore]
        public bool PostConsumerRecycledContentSpecified { get; set; }
        public string SpecialFeatures { get; set; }
        public string BallpointPenType { get; set; }
        public string PencilLeadHardness { get; set; }
        public string PointType { get; set; }
        public string ItemPackageQuantity { get; set; }
        [XmlElement("InkColor")]
        public string[] InkColor { get; set; }
        [XmlElement("MaterialType")]
        public string[] MaterialType { get; set; }
        [XmlElement("TipDescription")]
        public string[] TipDescription { get; set; }
        public LengthDimension LineSize { get; set; }
        public LengthDimension Diameter { get; set; }
        public WritingInstrumentsVariationData VariationData { get; set; }
        public WritingInstrumentsColorSpecification ColorSpecification { get; set; }
    }

    [Serializable]
    public class WritingInstrumentsColorSpecification
    {
        public string Color { get; set; }
        public string ColorMap { get; set; }
    }

    /// <summary>
    /// VariationTheme is flag-gated, and Parentage is always written.
    /// </summary>
    [Serializable]
    public class WritingInstrumentsVariationData
    {
        public WritingInstrumentsVariationDataVariationTheme VariationTheme { get; set; }
        [XmlIgnore]
        public bool VariationThemeSpecified { get; set; }
        public WritingInstrumentsVariationDataParentage Parentage { get; set; }
    }

    public enum WritingInstrumentsVariationDataParentage
    {
        parent,
        child,
    }

    /// <summary>
    /// Color and LineSize, written verbatim.
    /// </summary>
    public enum WritingInstrumentsVariationDataVariationTheme
    {
        Color,
        LineSize,
    }

    [Serializable]
    public class ZoomDimension
    {
    }

    public enum tv_parental_guideline_ratingValue
    {
    }

    public enum video_capture_speedValueUnitValue
    {
    }

    [Serializable]
    public class video_tape_recording_speedValue
    {
    }

    [Serializable]
    public class vinyl_record_detailsValue
    {
    }

    [Serializable]
    public class wireless_comm_standardValue
    {
    }

}

