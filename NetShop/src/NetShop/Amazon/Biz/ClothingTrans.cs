/*
 * Converts one product's stored attribute rows, its seller-warranty entry and its selling-option
 * row into a Clothing record whose ClassificationData and VariationData are filled for XML output.
 * TransData routes each attribute row by its property key. Most keys are written straight onto the
 * classification object. Keys that can repeat, and measured sizes, are first held in local lists
 * and dimension objects, and are attached after the loop only when non-empty or positive. A local
 * hasData flag is raised along both paths and by the warranty text, and it decides whether the
 * record or null is returned. The private helpers map row text to enum values, each with a
 * fallback for text that matches nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using NetShop.Amazon.Request;
using Renrafen.CommonUtil;
using System.Xml.Serialization;
using System.Security.Cryptography;
using NetShop.OperateUtil;
using System.Data.SqlClient;
using System.Collections;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Clothing-category implementation of BaseTrans. The class declares no fields, so each call to
    /// TransData works only on its arguments and its own locals. The private mapping methods below
    /// can only be reached from inside this class.
    /// </summary>
    public class ClothingTrans : BaseTrans
    {
        /// <summary>
        /// Builds one Clothing record for itemId from the attribute rows, the warranty rows and the
        /// selling-option row. It returns null when hasData was never set, meaning nothing usable
        /// was found. The ClassificationData and VariationData objects are built either way but are
        /// thrown away in that case.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty,
            Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Result object. VariationData is assigned on both branches of the theme check and
            // ClassificationData just before the return, so a non-null result always carries both
            // objects.
            Clothing clothing = new Clothing();
            // One variation object is shared by the parent step and the child step near the end.
            // The child step changes it after the parent step, so Parentage ends as child. The
            // theme chosen in the loop stays unless the copied selling-option values overwrite it.
            ClothingVariationData clothingVariationData = new ClothingVariationData();
            // Classification fields that no row names keep their defaults. Enum fields guarded by
            // a Specified flag stay unspecified unless their case runs and sets the flag.
            ClothingClassificationData clothingClassificationData = new ClothingClassificationData();
            // Chest size buffer. Its number and its unit come from separate rows, ChestSize and
            // ChestSizeUnitOfMeasure, which may arrive in either order. It reaches the record only
            // if the number ends above zero. Example: rows "38" and "cm" give a chest size of 38
            // CM, while a lone "cm" row leaves chest size out.
            ClothingSizeDimension chestSize = new ClothingSizeDimension();
            //Department 
            //ExternalTestingCertification 
            //OccasionLifestyle 
            //PerformanceRating 
            //SpecialFeature 
            //SpecificUses  
            //StyleKeywords  
            //HeelHeight 
            //InseamLength 
            //ItemRise 
            //NeckSize 
            //SleeveLength 
            //WaistSize 
            //Volume
            ClothingClassificationDataCupSize cupsizeCode = ClothingClassificationDataCupSize.A;
            // Buffers for keys that may repeat. Each non-empty row is appended in row order,
            // duplicates included, so two Department rows "womens" and "girls" become a
            // two-element array in that order. None of these appends raises hasData. That happens
            // after the loop, when a list is non-empty.
            List<string> Department = new List<string>();
            List<string> ExternalTestingCertification = new List<string>();
            List<string> OccasionLifestyle = new List<string>();
            // Unlike the string lists, this list is capped at one element by the PerformanceRating
            // case, so only the first row with that key is kept.
            List<ClothingClassificationDataPerformanceRating> PerformanceRating = new List<ClothingClassificationDataPerformanceRating>();
            List<string> SpecialFeature = new List<string>();
            List<string> SpecificUses = new List<string>();
            List<string> StyleKeywords = new List<string>();
            // Heel height and item rise use LengthDimension, whose unit is mapped by
            // GetLengthUnitOfMeasure with five units. The ClothingSizeDimension buffers use
            // GetClothingSizeUnitOfMeasure, which knows only CM and IN.
            LengthDimension heelHeight = new LengthDimension();
            ClothingSizeDimension inseamLength = new ClothingSizeDimension();

            // Item rise follows the same pattern as heel height. The number and the unit come from
            // separate rows, and the buffer is attached only when the number ends above zero.
            LengthDimension itemRise = new LengthDimension();
            ClothingSizeDimension neckSize = new ClothingSizeDimension();
            ClothingSizeDimension sleeveLength = new ClothingSizeDimension();
            ClothingSizeDimension waistSize = new ClothingSizeDimension();
            // ShaftHeight keeps its value as text and is handled unlike the numeric sizes. The
            // ShaftHeight case attaches it at once, with no positive check and without raising
            // hasData.
            StringLengthOptionalDimension shaftHeight = new StringLengthOptionalDimension();
            // Volume buffer filled by the ContainerVolume and VolumeUnitOfMeasure rows. Both of
            // those cases raise hasData themselves, yet the volume is attached after the loop only
            // when its number is above zero.
            VolumeDimension volume = new VolumeDimension();

            // Holds the raw VariationTheme text. Later it picks which parentage branch runs, so a
            // non-empty theme string alone changes the variation output.
            string variationStr = null;
            // hasData records whether at least one usable value reached the record, and it decides
            // the return value at the end. Some cases set it as soon as they store a value. Others
            // only buffer into a list or dimension, and the flag is raised later when that buffer
            // turns out non-empty. Any new case must set it on one of these two paths if its value
            // alone should make the record worth returning.
            bool hasData = false;
            // When dicSpProperty is null, is empty, or has no entry for itemId, the whole
            // attribute pass is skipped. That includes the category, country-of-origin and
            // warnings steps nested inside it. Every buffer then stays empty or zero, so hasData
            // can only come from a non-empty seller warranty. The call returns null unless
            // warranty text exists for itemId.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // Scanning the keys gives the same outcome as a single lookup of itemId. When no
                // key matches, nothing inside the block runs.
                foreach (int sid in dicSpProperty.Keys)
                {
                    // Only rows under the key equal to itemId are read. A dictionary holds each
                    // key once, so this body runs at most once per call.
                    if (sid == itemId)
                    {
                        // Rows are handled in list order. Because of that, the last-row-wins rule
                        // for single-valued keys and the first-row rule for PerformanceRating both
                        // depend on how the caller ordered this list.
                        foreach (Entity entity in dicSpProperty[sid])
                        {
                            string value = entity.GetString("value");
                            // Rows with a null or empty value are skipped before the key is looked
                            // at. A blank value therefore never overwrites or clears a field set
                            // by an earlier row.
                            if (string.IsNullOrEmpty(value))
                            {
                                // Skipping happens before the switch, so a blank row also never
                                // adds an empty entry to any of the repeatable lists.
                                continue;
                            }
                            // Rows without a property key cannot be routed and are dropped.
                            if (string.IsNullOrEmpty(entity.GetString("propertyKeys")))
                            {
                                continue;
                            }
                            // Keys are compared case-sensitively and exactly. "opacity" and
                            // "seasons" are lower-case here, so stored keys must match that
                            // spelling. Any key not listed falls through with no effect. For
                            // single-valued keys a later row overwrites an earlier one, so the
                            // last non-empty row wins.
                            switch (entity.GetString("propertyKeys"))
                            {
                                // hasData is raised for any non-empty theme text, including text
                                // the helper cannot map. A theme row alone is therefore enough for
                                // the call to return a record.
                                case "VariationTheme":
                                    //ClothingVariationData里面的
                                    //Color Size Material_Type OtherTheme Scent SizeColor Style 
                                    hasData = true;
                                    variationStr = value;
                                    // The helper only maps Color, Size and SizeColor. Any other
                                    // theme text, including those listed in the comment above,
                                    // comes out as Color, while variationStr still holds the
                                    // original text.
                                    clothingVariationData.VariationTheme =
                                        GetClothingVariationDataVariationTheme(value);
                                    break;
                                case "ColorMap":
                                    //ClothingClassificationData里面的
                                    //AmazonFashionColorMaps 
                                    hasData = true;
                                    clothingClassificationData.ColorMap = value;
                                    break;
                                case "SizeMap":
                                    //ClothingClassificationData里面的
                                    //AmazonFashionSizeMaps
                                    hasData = true;
                                    clothingClassificationData.SizeMap = value;
                                    break;
                                case "BeltStyle":
                                    //ClothingClassificationData里面的
                                    //  Buckle
                                    //• Non-Buckle
                                    hasData = true;
                                    clothingClassificationData.BeltStyle = value;
                                    break;
                                case "BottomStyle":
                                    //ClothingClassificationData里面的
                                    //CultPants
                                    //• FlaredPants 
                                    //• FlaredSkirt 
                                    //• JoggersTrackPants 
                                    //• NarrowTrouserLeggings 
                                    //• RegularPants 
                                    //• SlimPants（stovepipe pants）
                                    //• WidePants（Gaucho pants）
                                    hasData = true;
                                    clothingClassificationData.BottomStyle = value;
                                    break;
                                // The count is checked as a number but stored as the original
                                // text. Example: "3" is stored as "3". "0", or any text that
                                // DataConvert.ToInt turns into zero or less, is dropped and does
                                // not raise hasData.
                                case "ButtonQuantity":
                                    //ClothingClassificationData里面的
                                    //一个无符号的整数，用于指定衬衫上的按钮孔的数量
                                    if (DataConvert.ToInt(value) > 0)
                                    {
                                        hasData = true;
                                        clothingClassificationData.ButtonQuantity = value;
                                    }
                                    break;
                                case "CareInstructions":
                                    //ClothingClassificationData里面的
                                    //具体说明如何处理产品的洗涤，清洁，干洗。
                                    hasData = true;
                                    clothingClassificationData.CareInstructions = value;
                                    break;
                                // Only the number is buffered here and hasData is not raised. The
                                // check after the loop raises it when the number is above zero.
                                case "ChestSize":
                                    //ClothingClassificationData里面的
                                    //衣服胸围
                                    chestSize.Value = DataConvert.ToDecimal(value);
                                    break;
                                // Unit text is matched without regard to case, and anything other
                                // than CM or IN falls back to IN. Example: "cm" gives CM and "mm"
                                // gives IN. A unit row with no positive ChestSize row never makes
                                // chest size appear.
                                case "ChestSizeUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //ChestSizeUnitOfMeasure
                                    chestSize.unitOfMeasure = GetClothingSizeUnitOfMeasure(value);
                                    break;
                                case "ClosureType":
                                    //ClothingClassificationData里面的
                                    // • BootVariation
                                    //• BucklePlacket
                                    //• ButtonFastening
                                    //• HookEye
                                    //• LaceUp
                                    //• ParkaVariation
                                    //• PullonFastening
                                    //• UtilityMiddleSleeveVariation
                                    //• ZipperFront
                                    //• ZipperSide 
                                    //• ZipperTop
                                    hasData = true;
                                    clothingClassificationData.ClosureType = value;
                                    break;
                                case "CollarType":
                                    //ClothingClassificationData里面的
                                    //• ADTypeCollar
                                    //• BAND_COLLAR
                                    //• BOAT_NECK
                                    //• BUTTON_DOWN_COLLAR
                                    //• CALLOT_COLLAR
                                    //• CAMP_COLLAR
                                    //• CREWNECK
                                    //• HALTERNECK
                                    //• HENLEY_COLLAR
                                    //• OFF_THE_SHOULDER
                                    // • POINTED_TAB_WINGTIP
                                    //• POINT_COLLAR
                                    //• ROUND_TAB_SEMI_SPREAD_POINTED_COLLARw
                                    //• ROUND_TAB_SEMI_SPREAD_ROUND_TAB_COLLAR
                                    //• ROUND_TAB_SEMI_SPREAD_COLLAR
                                    //• ROUND_TAB_WHITE_COLLAR
                                    //• SHIRT_COLLAR
                                    //• SPORT_COLLAR
                                    //• SPREADED_TAB_POINTED_COLLARw
                                    //• SPREADED_TAB_ROUND_TAB_COLLAR
                                    //• SPREADED_TAB_COLLAR
                                    //• SPREADED_TAB_WHITE_COLLAR
                                    //• STANDUP_COLLAR
                                    //• U_NECK
                                    //• V_NECK
                                    hasData = true;
                                    clothingClassificationData.CollarType = value;
                                    break;
                                // Stored without raising hasData, so a CountryName row alone does
                                // not make the record returnable. It is a different field from
                                // CountryOfOrigin, which is filled after the loop from spItemDTO,
                                // so both can end up set.
                                case "CountryName":
                                    //ClothingClassificationData里面的
                                    //原产国指示
                                    clothingClassificationData.CountryName = value;
                                    break;
                                case "CuffType":
                                    //ClothingClassificationData里面的
                                    //ConvertibleCuffs
                                    //• GatherdCufflessBellSleeve
                                    //• SimpleCufflessBellSleeve
                                    hasData = true;
                                    clothingClassificationData.CuffType = value;
                                    break;
                                // Cup size is mapped and marked specified here, but hasData is not
                                // raised, so a cup size with nothing else still yields null.
                                // Example: "dd" gives DD, and "K" falls back to D. The Specified
                                // flag is what lets XmlSerializer write the enum value.
                                case "CupSize":
                                    //ClothingClassificationData里面的
                                    //A, AA, B, C, D, DD, DDD, E, EE, F, FF, Free, G, GG, H, I, J
                                    cupsizeCode = GetClothingClassificationDataCupSize(value);
                                    clothingClassificationData.CupSize = cupsizeCode;
                                    clothingClassificationData.CupSizeSpecified = true;
                                    break;
                                // Appended to the buffer without raising hasData. After the loop
                                // the list is copied to an array and the flag is raised.
                                case "Department":
                                    //ClothingClassificationData里面的
                                    Department.Add(value);
                                    break;
                                case "ExternalTestingCertification":
                                    //ClothingClassificationData里面的
                                    ExternalTestingCertification.Add(value);
                                    break;
                                case "FabricType":
                                    //ClothingClassificationData里面的
                                    //AcetateTaffeta
                                    //• Batiste
                                    //• CashmereWoolBlend 
                                    //• CrepeStretch
                                    //• DenimChambray
                                    //• Fabric40 WoolBlend
                                    //• Faux
                                    //• Fleece
                                    //• FormerlyMicroYarn
                                    //• KnitKnit
                                    //• Leather
                                    //• LinenBlend
                                    //• MixedPolyester
                                    //• MixedPolyesterCotton
                                    //• MixedPolyesterLinen
                                    //• MohairKnit
                                    //• SilkCrepe
                                    //• SilkCrepeDeChine
                                    //• SilkDamask
                                    //• SilkNovelty
                                    //• SilkOrganza
                                    //• SilkTaffeta
                                    //• Smocking
                                    //• StretchWovenFabric
                                    //• SuedeLeatherBlend
                                    //• TencelSilk
                                    //• WarpKnit
                                    //• WoolOrdinary
                                    //• WoolCheckandPlaid
                                    //• WoolBlendOrdinary
                                    hasData = true;
                                    clothingClassificationData.FabricType = value;
                                    break;
                                case "FabricWash":
                                    //ClothingClassificationData里面的
                                    //化学，海洋，铀或处理织物。
                                    hasData = true;
                                    clothingClassificationData.FabricWash = value;
                                    break;
                                case "FitType":
                                    //ClothingClassificationData里面的
                                    // • AmplyDressing
                                    //• BootCut
                                    //• BootStyle
                                    //• ChemiseCut
                                    //• ClingsYourBody
                                    //• CloseFitting
                                    //• FittingTightSlightly
                                    //• FittingSlightlyLoose
                                    //• GentlyFits
                                    //• MildFitting
                                    //• ProgressiveFitting
                                    //• StraightDown
                                    //• SomewhatLooseDressing
                                    hasData = true;
                                    clothingClassificationData.FitType = value;
                                    break;
                                // Buffered like ChestSize. hasData is not raised here, and the
                                // number must end above zero for heel height to be attached.
                                case "HeelHeight":
                                    //ClothingClassificationData里面的
                                    //从鞋底到鞋跟的高度。
                                    heelHeight.Value = DataConvert.ToDecimal(value);
                                    break;
                                // Unit text is upper-cased before matching, so "mm" gives MM and
                                // "ft" gives FT. Unmatched text such as "inch" falls back to CM.
                                // That fallback differs from the IN fallback used for the
                                // ClothingSizeDimension units.
                                case "HeelHeightUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //HeelHeightUnitOfMeasure
                                    heelHeight.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                    break;
                                case "IncludedComponents":
                                    //ClothingClassificationData里面的
                                    //单鞋通常是配对出售。在
                                    //假定包装为单鞋码子，说明哪一只鞋，左边（L)的或右边((R)。
                                    hasData = true;
                                    clothingClassificationData.IncludedComponents = value;
                                    break;
                                case "InnerMaterial":
                                    //ClothingClassificationData里面的
                                    //放置在产品的内部。
                                    hasData = true;
                                    clothingClassificationData.InnerMaterial = value;
                                    break;
                                case "InseamLength":
                                    //ClothingClassificationData里面的
                                    //沿着腿内侧测到的裤子长度。这种测量是从裆底部（内的缝线）到裤脚底部部分。
                                    inseamLength.Value = DataConvert.ToDecimal(value);
                                    break;
                                // Uses the same CM/IN mapping as the chest size unit, so "mm" here
                                // also becomes IN.
                                case "InseamLengthUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //InseamLengthUnitOfMeasure
                                    inseamLength.unitOfMeasure = GetClothingSizeUnitOfMeasure(value);
                                    break;
                                case "IsAdultProduct":
                                    //ClothingClassificationData里面的
                                    //如果为True，则该产品被认为是成人产品。
                                    hasData = true;
                                    // Text that DataConvert.ToBoolean maps to false is still
                                    // stored, and it still raises hasData.
                                    clothingClassificationData.IsAdultProduct = DataConvert.ToBoolean(value);
                                    break;
                                case "ItemRise":
                                    //ClothingClassificationData里面的
                                    //从内裤底部的测量如后，以达到产品的前部的顶部（在腿上方）。
                                    itemRise.Value = DataConvert.ToDecimal(value);
                                    break;
                                case "ItemRiseUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //ItemRiseUnitOfMeasure
                                    itemRise.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                    break;
                                case "LaptopCapacity":
                                    //ClothingClassificationData里面的
                                    //一个无符号的整数，代表包旨在接受产品的大小。
                                    hasData = true;
                                    clothingClassificationData.LaptopCapacity = value;
                                    break;
                                case "LegDiameter":
                                    //ClothingClassificationData里面的
                                    //内环直径为一个平面内的最长轴线（在巴西的腿直径不应大于内环直径）。
                                    hasData = true;
                                    clothingClassificationData.LegDiameter = value;
                                    break;
                                case "LegStyle":
                                    //ClothingClassificationData里面的
                                    //Flare
                                    //• MediumWidth
                                    //• Straight
                                    //• Tapered
                                    //• ThinLeg
                                    //• WideLeg
                                    hasData = true;
                                    clothingClassificationData.LegStyle = value;
                                    break;
                                case "MaterialComposition":
                                    //ClothingClassificationData里面的
                                    //本质上，一套衣服的比例。
                                    hasData = true;
                                    clothingClassificationData.MaterialComposition = value;
                                    break;
                                case "MaterialType":
                                    //ClothingClassificationData里面的
                                    //物质为一套衣服。
                                    hasData = true;
                                    clothingClassificationData.MaterialType = value;
                                    break;
                                case "ModelName":
                                    //ClothingClassificationData里面的
                                    //表明制造商的产品做了一个特定的类别内排名。
                                    hasData = true;
                                    clothingClassificationData.ModelName = value;
                                    break;
                                case "ModelNumber":
                                    //ClothingClassificationData里面的
                                    //用于标识特定产品的型号号码。
                                    hasData = true;
                                    clothingClassificationData.ModelNumber = value;
                                    break;
                                // Both checks must pass. Example: "2015" has four characters and
                                // converts to 2015, so it is stored as text. "15" fails the length
                                // check and "0000" converts to zero, so both are dropped without
                                // raising hasData.
                                case "ModelYear":
                                    //ClothingClassificationData里面的
                                    //4位，产品推出的广告年份
                                    if (DataConvert.ToInt(value) > 0 && value.Length==4)
                                    {
                                        hasData = true;
                                        clothingClassificationData.ModelYear = value;
                                    }
                                    break;
                                case "NeckSize":
                                    //ClothingClassificationData里面的
                                    //沿颈的内缘测量。
                                    neckSize.Value = DataConvert.ToDecimal(value);
                                    break;
                                case "NeckSizeUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //NeckSizeUnitOfMeasure
                                    neckSize.unitOfMeasure = GetClothingSizeUnitOfMeasure(value);
                                    break;
                                case "NeckStyle":
                                    //ClothingClassificationData里面的
                                    //Scoop
                                    //• Bow
                                    //• Bow
                                    //• Slim
                                    //• Thin
                                    hasData = true;
                                    clothingClassificationData.NeckStyle = value;
                                    break;
                                case "OccasionLifestyle":
                                    //ClothingClassificationData里面的
                                    OccasionLifestyle.Add(value);
                                    break;
                                case "opacity":
                                    //ClothingClassificationData里面的
                                    // • Intermediate
                                    //• Opaque
                                    //• Regular
                                    //• SemiTransparent
                                    //• Sheer
                                    //• Translucent
                                    //• Transparent
                                    hasData = true;
                                    clothingClassificationData.Opacity = value;
                                    break;
                                case "OuterMaterial":
                                    //ClothingClassificationData里面的
                                    //放置在产品的外部。
                                    hasData = true;
                                    clothingClassificationData.OuterMaterial = value;
                                    break;
                                case "PatternStyle":
                                    //ClothingClassificationData里面的
                                    //• Cartoon
                                    //• Chevron
                                    //• Dapple
                                    //• Diagonal
                                    //• Embroidery
                                    //• Jacquard
                                    //• Plaid
                                    //• Polka
                                    //• Plain
                                    //• Print
                                    //• Stripes
                                    //• Tartan
                                    hasData = true;
                                    clothingClassificationData.PatternStyle = value;
                                    break;
                                // Only the first PerformanceRating row is mapped and kept, and
                                // later rows are ignored. Mapping is case-sensitive, so
                                // "windproof" falls back to Sunproof. Example: rows "Windproof"
                                // then "Waterproof" give the single rating Windproof. hasData is
                                // raised after the loop.
                                case "PerformanceRating":
                                    //ClothingClassificationData里面的
                                    //• Sunproof
                                    //• Waterproof
                                    //• Weatherproof
                                    //• Windproof
                                    if (PerformanceRating.Count < 1)
                                        PerformanceRating.Add(GetClothingClassificationDataPerformanceRating(value));
                                    break;
                                case "RiseStyle":
                                    //ClothingClassificationData里面的
                                    // • HighRise
                                    //• LowRise
                                    hasData = true;
                                    clothingClassificationData.RiseStyle = value;
                                    break;
                                // The lower-case key "seasons" fills the single Season field, so
                                // only the last seasons row is kept. Seasons are not collected
                                // into a list like Department.
                                case "seasons":
                                    //ClothingClassificationData里面的
                                    //产品适合几个季节。
                                    hasData = true;
                                    clothingClassificationData.Season = value;
                                    break;
                                case "ShaftDiameter":
                                    //ClothingClassificationData里面的
                                    //量鞋的轴的一个普通步骤中心。
                                    hasData = true;
                                    clothingClassificationData.ShaftDiameter = value;
                                    break;
                                // The same shaftHeight object is reused for each row, so the last
                                // row's text wins. Unlike the numeric sizes, it is attached here
                                // directly, with no positive check and without raising hasData. A
                                // ShaftHeight row alone therefore yields null.
                                case "ShaftHeight":
                                    //ClothingClassificationData里面的
                                    //鞋从足前。
                                    shaftHeight.Value = value;
                                    clothingClassificationData.ShaftHeight = shaftHeight;
                                    break;
                                case "ShoeWidth":
                                    //ClothingClassificationData里面的
                                    //Narrow/Womens
                                    //• Regular/Unisex
                                    //• Wide/Mens
                                    //• Extrawide
                                    hasData = true;
                                    clothingClassificationData.ShoeWidth = value;
                                    break;
                                case "SleeveLength":
                                    //ClothingClassificationData里面的
                                    //本系列的长度始于衣服的领口和延伸至手肘的促销项目的袖子的底部。
                                    sleeveLength.Value = DataConvert.ToDecimal(value);
                                    break;
                                case "SleeveLengthUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //SleeveLengthUnitOfMeasure
                                    sleeveLength.unitOfMeasure = GetClothingSizeUnitOfMeasure(value);
                                    break;
                                case "SleeveType":
                                    //ClothingClassificationData里面的
                                    //• ButtonDownSleeveway
                                    //• ParaStyle
                                    //• FrillSleeves
                                    //• YohakuSleeve
                                    //• PleatedSleeve
                                    //• LanternSleeve
                                    //• HalfSleeve
                                    //• GaslightSleeveSilhouette
                                    //• DroppedShoulderNarrowSleeve
                                    hasData = true;
                                    clothingClassificationData.SleeveType = value;
                                    break;
                                case "SoleMaterial":
                                    //ClothingClassificationData里面的
                                    //一双鞋底材料。
                                    hasData = true;
                                    clothingClassificationData.SoleMaterial = value;
                                    break;
                                case "SpecialFeature":
                                    //ClothingClassificationData里面的
                                    //产品的特征是特殊，特殊或其他原因特别值得注意的。
                                    SpecialFeature.Add(value);
                                    break;
                                // The row key is "SpecificUsesForProduct", while the buffer and
                                // the record field are SpecificUses. Renaming the key in the
                                // stored rows or here without the other stops these rows from
                                // being collected.
                                case "SpecificUsesForProduct":
                                    //ClothingClassificationData里面的
                                    SpecificUses.Add(value);
                                    break;
                                case "StrapType":
                                    //ClothingClassificationData里面的
                                    //• BackStrap
                                    //• Bands
                                    //• BuckleRing
                                    //• Cord
                                    //• CrossBody
                                    //• Hidden
                                    //• MultiString
                                    hasData = true;
                                    clothingClassificationData.StrapType = value;
                                    break;
                                // The row key is the singular "StyleKeyword". Each such row adds
                                // one entry to the StyleKeywords array built after the loop.
                                case "StyleKeyword":
                                    //ClothingClassificationData里面的
                                    StyleKeywords.Add(value);
                                    break;
                                case "StyleName":
                                    //ClothingClassificationData里面的
                                    //用于识别特定产品的风格名称。
                                    hasData = true;
                                    clothingClassificationData.StyleName = value;
                                    break;
                                case "Theme":
                                    //ClothingClassificationData里面的
                                    //产品 中，如日期，露营等的主题。
                                    hasData = true;
                                    clothingClassificationData.Theme = value;
                                    break;
                                case "TopStyle":
                                    //ClothingClassificationData里面的
                                    //CollarAndTopPlacket
                                    //• ShirtCollarCollarlessToTheCollarTopsPlacket
                                    //• CollarCollarlessToTheEdgeOfTheTopBackPlacket
                                    //• CollarHasAndAdditionalFlapAtTheBackPlacket
                                    //• CollarCollarlessToTheEdgeOfTheTopPlacket
                                    //• CollarAndOcrTopSlitHalfwayDownPlacket
                                    //• CollarCollarlessToTheRearBottomPlacket
                                    //• CollarFlatteringSlitTheLowerPlacket
                                    //• CollarBackAvailableOn2WaysPlacket
                                    hasData = true;
                                    clothingClassificationData.TopStyle = value;
                                    break;
                                case "ToeShape":
                                    //ClothingClassificationData里面的
                                    // • BluntToe
                                    //• CapToe
                                    //• FlapToe
                                    //• ForwardPointing
                                    //• Round
                                    //• RoundCap
                                    //• RoundedPointedToe
                                    //• SoftRound
                                    //• Thin
                                    //• ThickRound
                                    hasData = true;
                                    clothingClassificationData.ToeShape = value;
                                    break;
                                case "UnderwireType":
                                    //ClothingClassificationData里面的
                                    //• EmptyMaterial
                                    //• NarrowType
                                    //• NothingWideStye
                                    //• PartialMaterial
                                    //• SemicircularForm
                                    hasData = true;
                                    clothingClassificationData.UnderwireType = value;
                                    break;
                                case "WaistSize":
                                    //ClothingClassificationData里面的
                                    //身体的腰部的测量。
                                    waistSize.Value = DataConvert.ToDecimal(value);
                                    break;
                                case "WaistSizeUnitOfMeasure":
                                    //ClothingClassificationData里面的
                                    //WaistSizeUnitOfMeasure
                                    waistSize.unitOfMeasure = GetClothingSizeUnitOfMeasure(value);
                                    break;
                                case "WaistStyle":
                                    //ClothingClassificationData里面的
                                    // • FarEastern
                                    //• Middle
                                    //• Western
                                    hasData = true;
                                    clothingClassificationData.WaistStyle = value;
                                    break;
                                case "WaterResistanceLevel":
                                    //ClothingClassificationData里面的
                                    //如果该产品具有防液体物质的能力。
                                    hasData = true;
                                    // Text is lower-cased first, so "Waterproof" gives waterproof.
                                    // Unmatched text such as "resistant" gives
                                    // not_water_resistant. The Specified flag is set either way,
                                    // so the fallback value is still written.
                                    clothingClassificationData.WaterResistanceLevel =
                                        GetClothingClassificationDataWaterResistanceLevel(value);
                                    clothingClassificationData.WaterResistanceLevelSpecified = true;
                                    break;
                                case "WheelType":
                                    //ClothingClassificationData里面的
                                    // • A1
                                    //• A2
                                    //• B1
                                    //• B2
                                    // • C
                                    hasData = true;
                                    clothingClassificationData.WheelType = value;
                                    break;
                                case "TargetGender":
                                    //ClothingClassificationData里面的
                                    //性别
                                    hasData = true;
                                    // Matching ignores case, so "Male" gives male and "Unisex"
                                    // gives unisex. Any other text, such as "men", falls back to
                                    // female. The Specified flag is set either way.
                                    clothingClassificationData.TargetGender =
                                        GetClothingClassificationDataTargetGender(value);
                                    clothingClassificationData.TargetGenderSpecified = true;
                                    break;
                                case "HeelType":
                                    //ClothingClassificationData里面的
                                    //鞋跟的设计。
                                    hasData = true;
                                    clothingClassificationData.HeelType = value;
                                    break;
                                case "ContainerVolume":
                                    //ClothingClassificationData里面的
                                    //一个讽刺规模上的有单位零小数后最大容器的数量。
                                    hasData = true;
                                    // The container volume number is buffered and attached after
                                    // the loop only when above zero. The unit can come in an
                                    // earlier or later row.
                                    volume.Value = DataConvert.ToDecimal(value);
                                    break;
                                case "FrontPleatType":
                                    //ClothingClassificationData里面的
                                    //•Simple
                                    //•Reverse
                                    hasData = true;
                                    clothingClassificationData.FrontPleatType = value;
                                    break;
                                // This case raises hasData even when no ContainerVolume row
                                // exists. In that case the volume itself is left off the record,
                                // because its number stays zero.
                                case "VolumeUnitOfMeasure":
                                    hasData = true;
                                    // Only the exact lower-case "liter" or "milliliter" are
                                    // recognised. Anything else becomes liter.
                                    volume.unitOfMeasure = this.GetVolumeUnitOfMeasure(value);
                                    break;

                                case "ControlType":
                                    //ClothingClassificationData里面的
                                    // • LowControl
                                    //• MediumControl
                                    //• MediumToHighControl
                                    // • NoControl
                                    //• TotalControl
                                    hasData = true;
                                    clothingClassificationData.ControlType = value;
                                    break;
                            }
                        }
                        // keys is the category text and sets ClothingType after all rows are read.
                        // It sits inside the itemId block, so it only applies when itemId has
                        // attribute rows. Unrecognised categories map to Shirt.
                        if (!string.IsNullOrEmpty(keys))
                        {
                            //服装类型（类别）
                            hasData = true;
                            // Example: keys "SocksHosiery" is lower-cased to "sockshosiery" and
                            // gives SocksHosiery. Keys written with a space, such as "Socks
                            // Hosiery", match no case, and hasData is still raised for the
                            // fallback.
                            clothingClassificationData.ClothingType = GetClothingClassificationDataClothingType(keys);
                        }
                        // spItemDTO is dereferenced here without a null check. It must be non-null
                        // whenever attribute rows exist for itemId. The value is trimmed, so
                        // surrounding spaces never reach the record.
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            hasData = true;
                            // This value comes from spItemDTO rather than from the attribute rows,
                            // so it is applied whatever rows exist, as long as at least one
                            // attribute row entry for itemId reached this block.
                            clothingClassificationData.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }

                        // Warnings are trimmed like the country of origin and raise hasData
                        // whenever non-empty.
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                        {
                            hasData = true;
                            clothingClassificationData.Warnings = spItemDTO.Warnings.Trim();
                        }

                    }
                }
            }
            // A chest size that converts to zero or less is treated as absent, whatever unit row
            // was given.
            if (chestSize.Value > 0)
            {
                hasData = true;
                clothingClassificationData.ChestSize = chestSize;
            }


            // Each list is copied to an array because the record's fields are arrays. An empty
            // list leaves the field null so the element is not emitted.
            if (Department != null && Department.Count > 0)
            {
                hasData = true;
                string[] depts = new string[Department.Count];
                Department.CopyTo(depts);
                clothingClassificationData.Department = depts;
            }

            if (ExternalTestingCertification != null && ExternalTestingCertification.Count > 0)
            {
                hasData = true;
                string[] ExternalTestingCertifications = new string[ExternalTestingCertification.Count];
                ExternalTestingCertification.CopyTo(ExternalTestingCertifications);
                clothingClassificationData.ExternalTestingCertification = ExternalTestingCertifications;
            }

            if (OccasionLifestyle != null && OccasionLifestyle.Count > 0)
            {
                hasData = true;
                string[] arrOccasionLifestyle = new string[OccasionLifestyle.Count];
                OccasionLifestyle.CopyTo(arrOccasionLifestyle);
                clothingClassificationData.OccasionAndLifestyle = arrOccasionLifestyle;
            }

            // Holds at most one entry, because of the guard in the loop.
            if (PerformanceRating != null && PerformanceRating.Count > 0)
            {
                hasData = true;
                clothingClassificationData.PerformanceRating = PerformanceRating.ToArray();
            }

            if (SpecialFeature != null && SpecialFeature.Count > 0)
            {
                hasData = true;
                string[] arrSpecialFeature = new string[SpecialFeature.Count];
                SpecialFeature.CopyTo(arrSpecialFeature);
                clothingClassificationData.SpecialFeature = arrSpecialFeature;
            }

            if (SpecificUses != null && SpecificUses.Count > 0)
            {
                hasData = true;
                string[] arrSpecificUses = new string[SpecificUses.Count];
                SpecificUses.CopyTo(arrSpecificUses);
                clothingClassificationData.SpecificUses = arrSpecificUses;
            }

            if (StyleKeywords != null && StyleKeywords.Count > 0)
            {
                hasData = true;
                string[] arrStyleKeywords = new string[StyleKeywords.Count];
                StyleKeywords.CopyTo(arrStyleKeywords);
                clothingClassificationData.StyleKeywords = arrStyleKeywords;
            }

            // Each buffered dimension is attached only when its value is positive. A dimension
            // with only a unit row, or with the value "0", is left out entirely.
            if (heelHeight.Value>0)
            {
                hasData = true;
                clothingClassificationData.HeelHeight = heelHeight;
            }

            if (inseamLength.Value > 0)
            {
                hasData = true;
                clothingClassificationData.InseamLength = inseamLength;
            }

            if (itemRise.Value > 0)
            {
                hasData = true;
                clothingClassificationData.ItemRise = itemRise;
            }

            if (neckSize.Value > 0)
            {
                hasData = true;
                clothingClassificationData.NeckSize = neckSize;
            }

            if (sleeveLength.Value > 0)
            {
                hasData = true;
                clothingClassificationData.SleeveLength = sleeveLength;
            }


            if (waistSize.Value > 0)
            {
                hasData = true;
                clothingClassificationData.WaistSize = waistSize;
            }

            // Volume is attached without raising hasData, so a volume alone does not make the
            // record returnable. ContainerVolume already raised it in the loop.
            if (volume.Value>0)
            {
                clothingClassificationData.Volume = volume;
            }

            //SellerWarrantyDescription
            if (dicAmazonSpItemWarranty != null && dicAmazonSpItemWarranty.Count > 0)
            {
                // Only the warranty entry under itemId is read, and only a non-empty
                // sellerWarranty text is used. The text is stored untrimmed.
                foreach (int sid in dicAmazonSpItemWarranty.Keys)
                {
                    // Warranty data is a single Entity per item, unlike the attribute data, which
                    // is a list of rows. Only that one entity's sellerWarranty text is read.
                    if (sid == itemId)
                    {
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[sid].GetString("sellerWarranty")))
                        {
                            // The warranty text alone is enough to make the record returnable,
                            // even when no attribute rows exist for itemId.
                            hasData = true;
                            clothingClassificationData.SellerWarrantyDescription = dicAmazonSpItemWarranty[sid].GetString("sellerWarranty");
                        }
                    }
                }
            }

            // With a theme from the attributes the record starts as a parent with the theme marked
            // as specified. VariationThemeSpecified must be true for XmlSerializer to write the
            // theme chosen in the loop.
            if (!string.IsNullOrEmpty(variationStr))
            {
                // The branch is chosen by the raw text in variationStr, not by the mapped enum. A
                // theme row whose text fell back to Color still takes this path and emits Color.
                clothingVariationData.Parentage = ClothingVariationDataParentage.parent;
                clothingVariationData.ParentageSpecified = true;
                clothingVariationData.VariationThemeSpecified = true;
                //请注意，得到的Size Color,服装属类目下用不到
                //必须在销售属性定义里定义颜色和大小 或者只定义颜色和大小 其他不会生效
                clothing.VariationData = clothingVariationData;
            }
            else
            {
                // Without a theme the record is still a parent and the theme field is set to Size.
                // VariationThemeSpecified is not set in this branch, so XmlSerializer leaves the
                // theme out of the output.
                clothingVariationData.Parentage = ClothingVariationDataParentage.parent;
                clothingVariationData.ParentageSpecified = true;
                clothingVariationData.VariationTheme = ClothingVariationDataVariationTheme.Size;

                clothing.VariationData = clothingVariationData;
            }

            //销售属性
            if (entSpSellProperty != null)
            {
                PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                Dictionary<string, string> dicSellProperty = null;
                // sellProInfos is the raw selling-option text, and GetSellProertyList turns it
                // into name/value pairs. PropertySetValueHelper then copies those pairs onto
                // matching members of the variation object.
                string sellProInfos = entSpSellProperty.GetString("sellProInfos");
                // When GetSellProertyList returns null, the child step below is skipped and the
                // record stays a parent as set above.
                dicSellProperty = GetSellProertyList(sellProInfos);
                if (dicSellProperty != null)
                {
                    // SetValues writes into the same variation object the parent step prepared.
                    // Any member it does not set keeps the value from that step, including the
                    // theme chosen from the attribute rows.
                    propertyHelper.SetValues(clothingVariationData, dicSellProperty);
                    // A selling-option row that yields pairs therefore turns the record into a
                    // child. ParentageSpecified is already true from whichever branch ran above,
                    // so the child value is written out.
                    clothingVariationData.Parentage = ClothingVariationDataParentage.child;
                    // Forced to true so a theme carried by a child row is emitted even when the
                    // parent branch above left it unspecified.
                    clothingVariationData.VariationThemeSpecified = true;
                    clothing.VariationData = clothingVariationData;
                }
            }
            // Classification is always attached. Whether the caller sees it depends only on
            // hasData.
            clothing.ClassificationData = clothingClassificationData;

            // The selling-option step never raises hasData. A child record built only from selling
            // options, with no attribute or warranty data, still yields null.
            if (hasData)
            {
                return clothing;
            }
            else
            {
                // A null result discards everything built above, including the variation data
                // prepared from the selling options.
                return null;
            }
        }

        /// <summary>
        /// Volume单位转换
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private VolumeUnitOfMeasure GetVolumeUnitOfMeasure(string values)
        {
            // Exact, case-sensitive match, unlike the upper- or lower-casing used by most other
            // mappers here. Example: "milliliter" gives milliliter, but "Milliliter" or "ml" falls
            // back to liter.
            switch (values)
            {
                case "liter":
                    return VolumeUnitOfMeasure.liter;
                case "milliliter":
                    return VolumeUnitOfMeasure.milliliter;
                default:
                    return VolumeUnitOfMeasure.liter;
            }
        }

        /// <summary>
        /// Size、clothingVariationData
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingVariationDataVariationTheme GetClothingVariationDataVariationTheme(string values)
        {
            // Case-sensitive. Example: "SizeColor" gives SizeColor, while "sizecolor" or
            // "ColorSize" falls back to Color.
            switch (values)
            {
                case "Color":
                    return ClothingVariationDataVariationTheme.Color;
                case "Size":
                    return ClothingVariationDataVariationTheme.Size;
                case "SizeColor":
                    return ClothingVariationDataVariationTheme.SizeColor;
                default:
                    return ClothingVariationDataVariationTheme.Color;
            }
        }

        /// <summary>
        /// TargetGender 性别
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingClassificationDataTargetGender GetClothingClassificationDataTargetGender(string values)
        {
            // values must be non-null because ToLower is called on it. The only call site passes
            // row text already checked as non-empty.
            switch (values.ToLower())
            {
                case "male":
                    return ClothingClassificationDataTargetGender.male;
                case "female":
                    return ClothingClassificationDataTargetGender.female;
                case "unisex":
                    return ClothingClassificationDataTargetGender.unisex;
                default:
                    return ClothingClassificationDataTargetGender.female;
            }
        }

        /// <summary>
        /// WaterResistanceLevel
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingClassificationDataWaterResistanceLevel GetClothingClassificationDataWaterResistanceLevel(string values)
        {
            // Matching expects the underscore spellings. Text such as "water resistant" with a
            // space does not match and falls back to not_water_resistant.
            switch (values.ToLower())
            {
                case "not_water_resistant":
                    return ClothingClassificationDataWaterResistanceLevel.not_water_resistant;
                case "water_resistant":
                    return ClothingClassificationDataWaterResistanceLevel.water_resistant;
                case "waterproof":
                    return ClothingClassificationDataWaterResistanceLevel.waterproof;
                default:
                    return ClothingClassificationDataWaterResistanceLevel.not_water_resistant;
            }
        }

        /// <summary>
        /// PerformanceRating 只取一个值
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingClassificationDataPerformanceRating GetClothingClassificationDataPerformanceRating(string values)
        {
            // Unmatched text maps to Sunproof. The single kept rating is therefore Sunproof
            // whenever the first row's text is not one of the four exact spellings.
            switch (values)
            {
                case "Sunproof":
                    return ClothingClassificationDataPerformanceRating.Sunproof;
                case "Weatherproof":
                    return ClothingClassificationDataPerformanceRating.Weatherproof;
                case "Waterproof":
                    return ClothingClassificationDataPerformanceRating.Waterproof;
                case "Windproof":
                    return ClothingClassificationDataPerformanceRating.Windproof;
                default:
                    return ClothingClassificationDataPerformanceRating.Sunproof;
            }
        }

        /// <summary>
        ///HeelHeightUnitOfMeasure
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // Upper-casing makes "cm", "Cm" and "CM" equivalent. FT and M are accepted here but
            // not by GetClothingSizeUnitOfMeasure, where they would become IN.
            switch (values.ToUpper())
            {
                case "CM":
                    return LengthUnitOfMeasure.CM;
                case "FT":
                    return LengthUnitOfMeasure.FT;
                case "IN":
                    return LengthUnitOfMeasure.IN;
                case "M":
                    return LengthUnitOfMeasure.M;
                case "MM":
                    return LengthUnitOfMeasure.MM;
                default:
                    return LengthUnitOfMeasure.CM;
            }
        }

        /// <summary>
        /// CupSize
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingClassificationDataCupSize GetClothingClassificationDataCupSize(string values)
        {
            // Upper-casing lets "free" or "Free" reach the FREE case and map to Free. Sizes must
            // otherwise be exact, so "D D" or "DD cup" is unmatched.
            switch (values.ToUpper())
            {
                case "A":
                    return ClothingClassificationDataCupSize.A;
                case "AA":
                    return ClothingClassificationDataCupSize.AA;
                case "B":
                    return ClothingClassificationDataCupSize.B;
                case "C":
                    return ClothingClassificationDataCupSize.C;
                case "D":
                    return ClothingClassificationDataCupSize.D;
                case "DD":
                    return ClothingClassificationDataCupSize.DD;
                case "DDD":
                    return ClothingClassificationDataCupSize.DDD;
                case "E":
                    return ClothingClassificationDataCupSize.E;
                case "EE":
                    return ClothingClassificationDataCupSize.EE;
                case "F":
                    return ClothingClassificationDataCupSize.F;
                case "FF":
                    return ClothingClassificationDataCupSize.FF;
                case "FREE":
                    return ClothingClassificationDataCupSize.Free;
                case "G":
                    return ClothingClassificationDataCupSize.G;
                case "GG":
                    return ClothingClassificationDataCupSize.GG;
                case "H":
                    return ClothingClassificationDataCupSize.H;
                case "I":
                    return ClothingClassificationDataCupSize.I;
                case "J":
                    return ClothingClassificationDataCupSize.J;
                default:
                    // The fallback is D, not the A the local cupsizeCode starts with. The CupSize
                    // case always assigns the mapped value before storing it, so that starting A
                    // never reaches the record.
                    return ClothingClassificationDataCupSize.D;
            }
        }
        /// <summary>
        /// Size转换
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private ClothingSizeUnitOfMeasure GetClothingSizeUnitOfMeasure(string values)
        {
            // Example: "Cm" gives CM and "inch" gives IN. "mm" and "ft" also give IN, because only
            // CM and IN exist here.
            switch (values.ToUpper())
            {
                case "CM":
                    return ClothingSizeUnitOfMeasure.CM;
                case "IN":
                    return ClothingSizeUnitOfMeasure.IN;
                default:
                    return ClothingSizeUnitOfMeasure.IN;
            }
        }

        /// <summary>
        /// 产品类型转换
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private ClothingClassificationDataClothingType GetClothingClassificationDataClothingType(string keys)
        {
            // keys is lower-cased, so category names match in any case. They must otherwise be
            // written as one word, as in "homeaccessory" or "personalbodycare".
            switch (keys.ToLower())
            {
                case "accessory":
                    return ClothingClassificationDataClothingType.Accessory;
                case "bag":
                    return ClothingClassificationDataClothingType.Bag;
                case "blazer":
                    return ClothingClassificationDataClothingType.Blazer;
                case "bra":
                    return ClothingClassificationDataClothingType.Bra;
                case "chanchanko":
                    return ClothingClassificationDataClothingType.Chanchanko;
                case "dress":
                    return ClothingClassificationDataClothingType.Dress;
                case "hat":
                    return ClothingClassificationDataClothingType.Hat;
                case "homeaccessory":
                    return ClothingClassificationDataClothingType.HomeAccessory;
                case "jewelry":
                    return ClothingClassificationDataClothingType.Jewelry;
                case "jinbei":
                    return ClothingClassificationDataClothingType.Jinbei;
                case "kimono":
                    return ClothingClassificationDataClothingType.Kimono;
                case "nonapparelmisc":
                    return ClothingClassificationDataClothingType.NonApparelMisc;
                case "obi":
                    return ClothingClassificationDataClothingType.Obi;
                case "outerwear":
                    return ClothingClassificationDataClothingType.Outerwear;
                case "pants":
                    return ClothingClassificationDataClothingType.Pants;
                case "personalbodycare":
                    return ClothingClassificationDataClothingType.PersonalBodyCare;
                case "shirt":
                    return ClothingClassificationDataClothingType.Shirt;
                case "shoes":
                    return ClothingClassificationDataClothingType.Shoes;
                case "shorts":
                    return ClothingClassificationDataClothingType.Shorts;
                case "skirt":
                    return ClothingClassificationDataClothingType.Skirt;
                case "sleepwear":
                    return ClothingClassificationDataClothingType.Sleepwear;
                case "sockshosiery":
                    return ClothingClassificationDataClothingType.SocksHosiery;
                case "suit":
                    return ClothingClassificationDataClothingType.Suit;
                case "sweater":
                    return ClothingClassificationDataClothingType.Sweater;
                case "swimwear":
                    return ClothingClassificationDataClothingType.Swimwear;
                case "underwear":
                    return ClothingClassificationDataClothingType.Underwear;
                case "yukata":
                    return ClothingClassificationDataClothingType.Yukata;
                default:
                    // Example: "dresses" or "t-shirt" matches no case and becomes Shirt, while
                    // "dress" gives Dress.
                    return ClothingClassificationDataClothingType.Shirt;
            }
        }

    }
}
