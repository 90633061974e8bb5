/*
 * Turns the stored attribute rows of one toys or baby item into a Request.ToysBaby feed object.
 * TransData, which overrides a BaseTrans member, scans the rows stored under itemId and routes
 * each row by its property key. A row goes into a plain field on the product, into a list, or into
 * a value-and-unit dimension object. After the scan, only the dimensions, groups and lists that
 * passed their checks are attached. The private Get helpers turn free text into the feed's enums,
 * and each one falls back to a fixed member for unmatched text. A serialized sell-property string
 * is parsed last, applied to the finished product, and decides whether the record is a child
 * variation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShop.Amazon.Request;
using DataUtil;
using Renrafen.CommonUtil;
namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Product-feed translator for the toys/baby category. It fills Request.ToysBaby from the
    /// stored property rows, the item record and any child sell properties.
    /// </summary>
    public class ToysBabyTrans : BaseTrans
    {
        /// <summary>
        /// Builds one toys/baby feed record for itemId. Only the attributes stored under that id
        /// are read. A measurement, weight, age or list is attached only when it holds a positive
        /// value or at least one entry, so empty groups stay out of the record. Returns the
        /// Request.ToysBaby object typed as object.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, DataUtil.Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // The product is the only object returned. Every dimension, group and list below is
            // created before the row loop because a value row and its unit row can arrive in any
            // order and must land in the same object. Each one reaches the product only if it
            // passes its check after the loop. Any that does not pass is simply discarded with the
            // method's locals.
            Request.ToysBaby product = new Request.ToysBaby();

            // Created up front but attached only on two paths: a VariationTheme row was read, or
            // the sell properties parse to a non-null set. Both paths write into this one
            // instance, so the child path can overwrite the parent marking.
            Request.ToysBabyVariationData variationData = new Request.ToysBabyVariationData();

            // Container for the two age dimensions. It is attached only when at least one age
            // value converts to a positive integer, and it then holds only the bound or bounds
            // that passed.
            Request.AgeRecommendation ageRecommendation = new Request.AgeRecommendation();

            // The rear-facing weight, shoulder harness height and forward-facing weight containers
            // are filled by whichever of their min or max dimensions ends up positive. One bound
            // can therefore appear in the feed without the other.
            Request.RearFacingWeight rearFacingWeight = new Request.RearFacingWeight();

            Request.ShoulderHarnessHeight shoulderHarnessHeight = new Request.ShoulderHarnessHeight();

            // The minimum and maximum age use different dimension types but are filled the same
            // way. Value holds the original text once it passes a positive-integer check, and
            // unitOfMeasure comes from a separate row through GetAgeRecommendedUnitOfMeasure.
            Request.MinimumAgeRecommendedDimension minimumAgeRecommended = new Request.MinimumAgeRecommendedDimension();

            Request.ForwardFacingWeight forwardFacingWeight = new Request.ForwardFacingWeight();

            Request.AgeRecommendedDimension maximumAgeRecommended = new Request.AgeRecommendedDimension();

            // The repeatable properties collect into lists: care instructions, special features,
            // awards, material-type-free and tray type. Each list becomes an array on the product
            // only when at least one row was collected, so an empty list never produces an empty
            // array.
            List<string> careInstructions = new List<string>();

            // Assembly time keeps its value as text. For that reason the attach test after the
            // loop converts the text again instead of comparing a stored number.
            Request.AssemblyTimeDimension assemblyTime = new Request.AssemblyTimeDimension();

            List<string> specialFeatures = new List<string>();

            List<string> awardsWon = new List<string>();

            List<string> materialTypeFree = new List<string>();

            List<string> trayType = new List<string>();

            // These length dimensions hold a decimal Value. The loop sets it straight from
            // ToDecimal with no check, and the positive test is deferred to the section after the
            // loop, where a zero or negative result keeps the dimension off the product.
            Request.LengthDimension baseDepth = new Request.LengthDimension();

            Request.LengthDimension baseWidth = new Request.LengthDimension();

            Request.LengthDimension seatBackInteriorHeight = new Request.LengthDimension();

            Request.LengthDimension seatInteriorWidth = new Request.LengthDimension();

            // Weight dimensions take their unit from GetWeightUnitOfMeasure. Unit text it does not
            // recognize becomes GR; the unit is not left unset.
            Request.WeightDimension rearFacingMinimumWeight = new Request.WeightDimension();

            Request.LengthDimension shoulderHarnessMinimumHeight = new Request.LengthDimension();

            Request.WeightDimension rearFacingMaximumWeight = new Request.WeightDimension();

            Request.LengthDimension shoulderHarnessMaximumHeight = new Request.LengthDimension();

            Request.WeightDimension maximumAnchoringWeightCapacity = new Request.WeightDimension();

            // These are string-valued dimensions. Text is stored only after it passes a positive
            // decimal test, and after the loop its presence is judged by a non-empty Value, not by
            // a numeric comparison.
            Request.StringLengthOptionalDimension userHipToKneeDistance = new Request.StringLengthOptionalDimension();

            Request.StringLengthOptionalDimension userKneeToFootDistance = new Request.StringLengthOptionalDimension();

            Request.WeightDimension carrierWeight = new Request.WeightDimension();

            Request.WeightDimension forwardFacingMaximumWeight = new Request.WeightDimension();

            Request.WeightDimension forwardFacingMinimumWeight = new Request.WeightDimension();

            Request.LengthDimension handleHeight = new Request.LengthDimension();

            Request.LengthDimension seatHeight = new Request.LengthDimension();

            // Seat length, seat width and tire diameter have their own types with string values.
            // They follow the same path as the user leg distances: a decimal check, then the text
            // is stored as is.
            Request.ToysBabySeatLength seatLength = new Request.ToysBabySeatLength();

            Request.ToysBabySeatWidth seatWidth = new Request.ToysBabySeatWidth();

            Request.LengthDimension totalTravel = new Request.LengthDimension();

            Request.ToysBabyTireDiameter tireDiameter = new Request.ToysBabyTireDiameter();

            Request.LengthDimension maximumItemWidth = new Request.LengthDimension();

            // The weight recommendation holds integer-checked minimum and maximum dimensions. Like
            // the age group, it is attached when either bound converts to a positive integer.
            Request.WeightRecommendation weightRecommendation = new Request.WeightRecommendation();

            Request.WeightIntegerDimension maximumWeightRecommended = new Request.WeightIntegerDimension();

            Request.WeightIntegerDimension minimumWeightRecommended = new Request.WeightIntegerDimension();

            // The height recommendation bounds are decimal-valued and compared as numbers after
            // the loop. The age and weight groups instead re-convert stored text.
            Request.HeightRecommendation heightRecommendation = new Request.HeightRecommendation();

            Request.LengthDimension minimumHeightRecommended = new Request.LengthDimension();

            Request.LengthDimension maximumHeightRecommended = new Request.LengthDimension();


            // If several VariationTheme rows exist, the last one read decides both this text and
            // the mapped enum.
            string variationTheme = null;
            // A null or empty dictionary skips the whole row scan. The product then has no
            // category attributes, no product type, no country of origin and no warnings. It can
            // gain only variation data and sell-property values from the block at the end.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // Only the entry whose key equals itemId is used. If there is no such entry, the
                // product type, country of origin and warnings are never set either, because they
                // sit inside this branch.
                foreach (int key in dicSpProperty.Keys)
                {
                    // The loop visits every key but acts on only one. Dictionary keys are unique,
                    // so this body runs at most once per call.
                    if (key == itemId)
                    {
                        // Rows are handled in list order. For a plain field, a later row with the
                        // same property key overwrites the earlier one: with two "MaterialType"
                        // rows, only the second value survives. List-valued keys add one entry per
                        // row instead. The list stored under itemId must not be null, because
                        // foreach cannot iterate a null list.
                        foreach (Entity item in dicSpProperty[key])
                        {
                            string spPropertyValue = item.GetString("value");
                            // Rows with an empty value or an empty property key are skipped. Every
                            // value reaching the switch is therefore non-null, which the unit
                            // lookups rely on when they call ToUpper or ToLower. Property keys not
                            // listed in the switch are ignored.
                            if (!string.IsNullOrEmpty(spPropertyValue) && !string.IsNullOrEmpty(item.GetString("propertyKeys")))
                            {
                                // Property keys are matched exactly and case-sensitively, as a C#
                                // string switch does. A key such as "materialtype" matches no case
                                // and the row has no effect.
                                switch (item.GetString("propertyKeys"))
                                {
                                    // Plain text properties are copied without trimming. Only the
                                    // two item-record fields set below are trimmed.
                                    case "SpecificUsesForProduct":
                                        product.SpecificUsesForProduct = spPropertyValue;
                                        break;
                                    case "PiecesIncludedInPurchase":
                                        // The integer check only gates the assignment. The product
                                        // receives the original text, not the converted number,
                                        // and a value that converts to zero or less leaves the
                                        // field unset.
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.PiecesIncludedInPurchase = spPropertyValue;
                                        }
                                        break;
                                    case "SpecificationMet":
                                        product.SpecificationMet = spPropertyValue;
                                        break;
                                    case "MinimumManufacturerAgeRecommended":
                                        // Values that do not convert to a positive integer are
                                        // dropped. The dimension then keeps a null Value, and the
                                        // check after the loop leaves the age group out.
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            minimumAgeRecommended.Value = spPropertyValue;
                                        }
                                        break;
                                    // Value and unit arrive as separate rows in any order, so both
                                    // are collected into the same dimension object. The object is
                                    // attached only after the loop, once its value is known.
                                    case "MinimumManufacturerAgeRecommendedUnitOfMeasure":
                                        // The unit is mapped even when no matching value row
                                        // exists. In that case the age dimension is still left out
                                        // after the loop, and this unit is lost with it.
                                        minimumAgeRecommended.unitOfMeasure = GetAgeRecommendedUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MaximumManufacturerAgeRecommended":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            maximumAgeRecommended.Value = spPropertyValue;
                                        }
                                        break;
                                    case "MaximumManufacturerAgeRecommendedUnitOfMeasure":
                                        maximumAgeRecommended.unitOfMeasure = GetAgeRecommendedUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MinimumHeightRecommended":
                                        // The decimal conversion is kept as is. The zero check
                                        // happens after the loop, so a zero or unparsable height
                                        // is left out there rather than here.
                                        minimumHeightRecommended.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "MinimumHeightRecommendedUnitOfMeasure":
                                        minimumHeightRecommended.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MaximumHeightRecommended":
                                        maximumHeightRecommended.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "MaximumHeightRecommendedUnitOfMeasure":
                                        maximumHeightRecommended.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MaterialType":
                                        product.MaterialType = spPropertyValue;
                                        break;
                                    case "MaterialComposition":
                                        product.MaterialComposition = spPropertyValue;
                                        break;
                                    case "EducationalValue":
                                        product.EducationalValue = spPropertyValue;
                                        break;
                                    case "CareInstructions":
                                        // Repeatable properties gather one entry per row, in row
                                        // order. Two rows with the same text give two identical
                                        // entries.
                                        careInstructions.Add(spPropertyValue);
                                        break;
                                    case "AssemblyInstructions":
                                        product.AssemblyInstructions = spPropertyValue;
                                        break;
                                    // ToBoolean's result is written and the Specified flag is set
                                    // on every IsAssemblyRequired row. A row whose text converts
                                    // to false therefore puts an explicit false into the feed
                                    // instead of leaving the field out.
                                    case "IsAssemblyRequired":
                                        product.IsAssemblyRequired = Renrafen.CommonUtil.DataConvert.ToBoolean(spPropertyValue);
                                        product.IsAssemblyRequiredSpecified = true;
                                        break;
                                    // The test here is an integer conversion, but the value stored
                                    // is the original text. Any text that converts to a positive
                                    // integer is kept exactly as it was written.
                                    case "AssemblyTime":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            assemblyTime.Value = spPropertyValue;
                                        }
                                        break;
                                    case "AssemblyTimeUnitOfMeasure":
                                        assemblyTime.unitOfMeasure = GetAssemblyTimeUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "TargetGender":
                                        product.TargetGender = GetToysBabyTargetGender(spPropertyValue);
                                        // The Specified flag makes the serializer write the enum.
                                        // Without it the gender would be omitted even after being
                                        // set.
                                        product.TargetGenderSpecified = true;
                                        break;
                                    // Special features, like care instructions, keep one entry for
                                    // each non-empty row, in row order.
                                    case "SpecialFeatures":
                                        specialFeatures.Add(spPropertyValue);
                                        break;
                                    case "Directions":
                                        product.Directions = spPropertyValue;
                                        break;
                                    case "Ingredients":
                                        product.Ingredients = spPropertyValue;
                                        break;
                                    case "AwardsWon":
                                        awardsWon.Add(spPropertyValue);
                                        break;
                                    case "Lifestyle":
                                        product.Lifestyle = spPropertyValue;
                                        break;
                                    case "RecommendedUse":
                                        product.RecommendedUse = spPropertyValue;
                                        break;
                                    case "MaterialTypeFree":
                                        materialTypeFree.Add(spPropertyValue);
                                        break;
                                    // Base depth and base width store the converted decimal, so
                                    // the original text form is not kept. For example, "30"
                                    // becomes the number 30 and is attached after the loop because
                                    // it is above zero.
                                    case "BaseDepth":
                                        baseDepth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "BaseDepthUnitOfMeasure":
                                        baseDepth.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    // Only a row keyed exactly "Basetype" sets BaseType. A row
                                    // keyed "BaseType" matches no case.
                                    case "Basetype":
                                        product.BaseType = spPropertyValue;
                                        break;
                                    case "BaseWidth":
                                        baseWidth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "BaseWidthUnitOfMeasure":
                                        baseWidth.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "HarnessType":
                                        product.HarnessType = spPropertyValue;
                                        break;
                                    // NumberOfPositions and the other counts in this switch are
                                    // stored as their original text after an integer check, so
                                    // they remain strings on the product.
                                    case "NumberOfPositions":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfPositions = spPropertyValue;
                                        }
                                        break;
                                    case "SeatBackInteriorHeight":
                                        seatBackInteriorHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "SeatBackInteriorHeightUnitOfMeasure":
                                        seatBackInteriorHeight.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "SeatInteriorWidth":
                                        seatInteriorWidth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "SeatInteriorWidthUnitOfMeasure":
                                        seatInteriorWidth.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    // Rear-facing min and max rows fill separate dimension
                                    // objects. Their order relative to each other, and relative to
                                    // their unit rows, does not affect the result.
                                    case "RearFacingMinimumWeight":
                                        rearFacingMinimumWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "RearFacingMinimumWeightUnitOfMeasure":
                                        rearFacingMinimumWeight.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    // The unit case is listed before its value case here. Case
                                    // order in a switch has no effect on how a row is handled.
                                    case "RearFacingMaximumWeightUnitOfMeasure":
                                        rearFacingMaximumWeight.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "RearFacingMaximumWeight":
                                        rearFacingMaximumWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "ShoulderHarnessMinimumHeight":
                                        shoulderHarnessMinimumHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "ShoulderHarnessMinimumHeightUnitOfMeasure":
                                        shoulderHarnessMinimumHeight.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "ShoulderHarnessMaximumHeight":
                                        shoulderHarnessMaximumHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "ShoulderHarnessMaximumHeightUnitOfMeasure":
                                        shoulderHarnessMaximumHeight.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    // Maximum anchoring weight stands alone and has no container.
                                    // It is attached if its decimal value is above zero.
                                    case "MaximumAnchoringWeightCapacity":
                                        maximumAnchoringWeightCapacity.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "MaximumAnchoringWeightCapacityUnitOfMeasure":
                                        maximumAnchoringWeightCapacity.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "UserHipToKneeDistance":
                                        // These string-valued dimensions are checked as decimals,
                                        // so fractional lengths such as "12.5" pass. The
                                        // integer-checked fields would reject such a value only if
                                        // the conversion reports it as not positive.
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue) > 0)
                                        {
                                            userHipToKneeDistance.Value = spPropertyValue;
                                        }
                                        break;
                                    case "UserHipToKneeDistanceUnitOfMeasure":
                                        userHipToKneeDistance.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "UserKneeToFootDistance":
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue) > 0)
                                        {
                                            userKneeToFootDistance.Value = spPropertyValue;
                                        }
                                        break;
                                    case "UserKneeToFootDistanceUnitOfMeasure":
                                        userKneeToFootDistance.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "CarrierWeight":
                                        carrierWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "CarrierWeightUnitOfMeasure":
                                        carrierWeight.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "Orientation":
                                        product.Orientation = spPropertyValue;
                                        break;
                                    // Forward-facing weight mirrors rear-facing weight: both
                                    // bounds are filled here and combined into one container after
                                    // the loop.
                                    case "ForwardFacingMaximumWeight":
                                        forwardFacingMaximumWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "ForwardFacingMaximumWeightUnitOfMeasure":
                                        forwardFacingMaximumWeight.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "ForwardFacingMinimumWeight":
                                        forwardFacingMinimumWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "ForwardFacingMinimumWeightUnitOfMeasure":
                                        forwardFacingMinimumWeight.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "HandleHeight":
                                        handleHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "HandleHeightUnitOfMeasure":
                                        handleHeight.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "SeatHeight":
                                        seatHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "SeatHeightUnitOfMeasure":
                                        seatHeight.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    // Seat length and seat width take the decimal test and keep
                                    // the text. For example, "12.5" passes and is stored as
                                    // "12.5", and its unit row maps through
                                    // GetLengthUnitOfMeasure.
                                    case "SeatLength":
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue) > 0)
                                        {
                                            seatLength.Value = spPropertyValue;
                                        }
                                        break;
                                    case "SeatLengthUnitOfMeasure":
                                        seatLength.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "SeatWidth":
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue) > 0)
                                        {
                                            seatWidth.Value = spPropertyValue;
                                        }
                                        break;
                                    case "SeatWidthUnitOfMeasure":
                                        seatWidth.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "InstallationType":
                                        product.InstallationType = spPropertyValue;
                                        break;
                                    case "BrakeStyle":
                                        product.BrakeStyle = spPropertyValue;
                                        break;
                                    // Tray type is repeatable. Each row adds an entry, and the
                                    // list becomes an array after the loop.
                                    case "TrayType":
                                        trayType.Add(spPropertyValue);
                                        break;
                                    case "TotalTravel":
                                        totalTravel.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "TotalTravelUnitOfMeasure":
                                        totalTravel.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "SuspensionType":
                                        product.SuspensionType = spPropertyValue;
                                        break;
                                    case "CompatibilityOptions":
                                        product.CompatibilityOptions = spPropertyValue;
                                        break;
                                    case "CompatibleDevices":
                                        product.CompatibleDevices = spPropertyValue;
                                        break;
                                    case "SeatingCapacity":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.SeatingCapacity = spPropertyValue;
                                        }
                                        break;
                                    case "FoldedSize":
                                        product.FoldedSize = spPropertyValue;
                                        break;
                                    case "Wheels":
                                        product.Wheels = spPropertyValue;
                                        break;
                                    case "TireMaterial":
                                        product.TireMaterial = spPropertyValue;
                                        break;
                                    // Tire diameter passes the same decimal test as seat length,
                                    // but after the loop it is attached without setting a
                                    // unit-specified flag.
                                    case "TireDiameter":
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue) > 0)
                                        {
                                            tireDiameter.Value = spPropertyValue;
                                        }
                                        break;
                                    case "TireDiameterUnitOfMeasure":
                                        tireDiameter.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MaximumItemWidth":
                                        maximumItemWidth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(spPropertyValue);
                                        break;
                                    case "MaximumItemWidthUnitOfMeasure":
                                        maximumItemWidth.unitOfMeasure = GetLengthUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "StyleName":
                                        product.StyleName = spPropertyValue;
                                        break;
                                    case "NumberOfHeightPositions":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfHeightPositions = spPropertyValue;
                                        }
                                        break;
                                    case "HardwareVisibility":
                                        product.HardwareVisibility = spPropertyValue;
                                        break;
                                    // IsPortable behaves like IsAssemblyRequired. The converted
                                    // boolean and its Specified flag are both set for every row,
                                    // so false is also written.
                                    case "IsPortable":
                                        product.IsPortable = Renrafen.CommonUtil.DataConvert.ToBoolean(spPropertyValue);
                                        product.IsPortableSpecified = true;
                                        break;
                                    case "FurnitureFinish":
                                        product.FurnitureFinish = spPropertyValue;
                                        break;
                                    case "RailType":
                                        product.RailType = spPropertyValue;
                                        break;
                                    // The weight recommendation bounds use the integer test and
                                    // store the original text. Their unit rows map through the
                                    // weight units, so "kg" becomes KG.
                                    case "MinimumManufacturerWeightRecommended":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            minimumWeightRecommended.Value = spPropertyValue;
                                        }
                                        break;
                                    case "MinimumManufacturerWeightRecommendedUnitOfMeasure":
                                        minimumWeightRecommended.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "MaximumManufacturerWeightRecommended":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            maximumWeightRecommended.Value = spPropertyValue;
                                        }
                                        break;
                                    case "MaximumManufacturerWeightRecommendedUnitOfMeasure":
                                        maximumWeightRecommended.unitOfMeasure = GetWeightUnitOfMeasure(spPropertyValue);
                                        break;
                                    case "NumberOfPieces":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfPieces = spPropertyValue;
                                        }
                                        break;
                                    case "NumberOfPlayers":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfPlayers = spPropertyValue;
                                        }
                                        break;
                                    case "RegionOfOrigin":
                                        product.RegionOfOrigin = spPropertyValue;
                                        break;
                                    // IncludesRemote follows the same boolean pattern: the flag is
                                    // set on every row, whatever the converted value.
                                    case "IncludesRemote":
                                        product.IncludesRemote = Renrafen.CommonUtil.DataConvert.ToBoolean(spPropertyValue);
                                        product.IncludesRemoteSpecified = true;
                                        break;
                                    case "NumberOfFrequencyChannels":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfFrequencyChannels = spPropertyValue;
                                        }
                                        break;
                                    case "FrequencyBandsSupported":
                                        product.FrequencyBandsSupported = spPropertyValue;
                                        break;
                                    case "EngineType":
                                        product.EngineType = spPropertyValue;
                                        break;
                                    // Every Language row sets Chinese, whatever its text, because
                                    // GetLanguageStringType has only that outcome.
                                    case "Language":
                                        product.Language = GetLanguageStringType(spPropertyValue);
                                        break;
                                    case "SubjectCharacter":
                                        product.SubjectCharacter = spPropertyValue;
                                        break;
                                    case "Subject":
                                        product.Subject = spPropertyValue;
                                        break;
                                    case "Scale":
                                        product.Scale = spPropertyValue;
                                        break;
                                    case "RailGauge":
                                        product.RailGauge = spPropertyValue;
                                        break;
                                    case "RemoteControlTechnology":
                                        product.RemoteControlTechnology = spPropertyValue;
                                        break;
                                    // The Specified flag is set for every package-type row. Text
                                    // outside the three known values therefore still writes bulk.
                                    case "IdentityPackageType":
                                        product.IdentityPackageType = GetToysBabyIdentityPackageType(spPropertyValue);
                                        product.IdentityPackageTypeSpecified = true;
                                        break;
                                    case "NumberOfControlChannels":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(spPropertyValue) > 0)
                                        {
                                            product.NumberOfControlChannels = spPropertyValue;
                                        }
                                        break;
                                    case "VariationTheme":
                                        // The raw theme text is kept separately. Later code
                                        // decides parent status from whether any theme was
                                        // supplied, not from the mapped enum, which falls back to
                                        // Color for unknown text.
                                        variationTheme = spPropertyValue;
                                        variationData.VariationTheme = GetToysBabyVariationDataVariationTheme(spPropertyValue);
                                        variationData.VariationThemeSpecified = true;
                                        break;
                                }
                            }
                        }
                        // keys selects the product type. Any non-empty value that is not
                        // "ToysAndGames" becomes BabyProducts.
                        if (!string.IsNullOrEmpty(keys))
                        {
                            // Only a non-empty keys value sets the product type. This runs inside
                            // the itemId branch, so keys has no effect when no rows are stored
                            // under itemId.
                            product.ProductType = GetToysBabyProductType(keys);
                        }
                        // These come from the item record rather than the property rows and are
                        // trimmed before output. The spItemDTO argument must not be null when the
                        // item has properties.
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            // CountryOfOrigion is read as named on the item record. Trim removes
                            // surrounding white space, so " China " becomes "China". A value made
                            // only of spaces passes the empty test and is written as an empty
                            // string.
                            product.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                        {
                            // Warnings follow the same trim rule. Both item-record fields are read
                            // only when the dictionary has an entry for itemId.
                            product.Warnings = spItemDTO.Warnings.Trim();
                        }
                    }
                }
            }

            // The height group is attached if either bound is positive, and each bound only if it
            // is positive itself. For example, min 0 and max 120 gives a group holding only the
            // maximum.
            if (minimumHeightRecommended.Value > 0 || maximumHeightRecommended.Value > 0)
            {
                if (minimumHeightRecommended.Value > 0)
                {
                    heightRecommendation.MinimumHeightRecommended = minimumHeightRecommended;
                }
                if (maximumHeightRecommended.Value > 0)
                {
                    heightRecommendation.MaximumHeightRecommended = maximumHeightRecommended;
                }
                product.HeightRecommendation = heightRecommendation;
            }
            // The age value is stored as text, so it is converted again here. The same positive
            // test decides both the inner field and the outer group.
            if (Renrafen.CommonUtil.DataConvert.ToInt(minimumAgeRecommended.Value) > 0)
            {
                ageRecommendation.MinimumManufacturerAgeRecommended = minimumAgeRecommended;
            }
            if (Renrafen.CommonUtil.DataConvert.ToInt(maximumAgeRecommended.Value) > 0)
            {
                ageRecommendation.MaximumManufacturerAgeRecommended = maximumAgeRecommended;
            }
            if (Renrafen.CommonUtil.DataConvert.ToInt(minimumAgeRecommended.Value) > 0 || Renrafen.CommonUtil.DataConvert.ToInt(maximumAgeRecommended.Value) > 0)
            {
                product.AgeRecommendation = ageRecommendation;
            }
            // The weight recommendation follows the age pattern. The stored text is converted
            // again, each bound is attached when it is positive, and the group is attached when
            // either bound is. For example, a minimum of "3" with a maximum that does not convert
            // to a positive integer yields a group holding only the minimum.
            if (Renrafen.CommonUtil.DataConvert.ToInt(minimumWeightRecommended.Value) > 0)
            {
                weightRecommendation.MinimumManufacturerWeightRecommended = minimumWeightRecommended;
            }
            if (Renrafen.CommonUtil.DataConvert.ToInt(maximumWeightRecommended.Value) > 0)
            {
                weightRecommendation.MaximumManufacturerWeightRecommended = maximumWeightRecommended;
            }
            if (Renrafen.CommonUtil.DataConvert.ToInt(minimumWeightRecommended.Value) > 0 || Renrafen.CommonUtil.DataConvert.ToInt(maximumWeightRecommended.Value) > 0)
            {
                product.WeightRecommendation = weightRecommendation;
            }

            if (careInstructions.Count > 0)
            {
                // The feed type takes arrays, so each collected list is copied into an array of
                // the same length and order.
                string[] values = new string[careInstructions.Count];
                careInstructions.CopyTo(values);
                product.CareInstructions = values;
            }
            // Special features, awards, material-type-free and tray type are copied the same way
            // as care instructions.
            if (specialFeatures.Count > 0)
            {
                string[] values = new string[specialFeatures.Count];
                specialFeatures.CopyTo(values);
                product.SpecialFeatures = values;
            }
            if (awardsWon.Count > 0)
            {
                string[] values = new string[awardsWon.Count];
                awardsWon.CopyTo(values);
                product.AwardsWon = values;
            }
            if (materialTypeFree.Count > 0)
            {
                string[] values = new string[materialTypeFree.Count];
                materialTypeFree.CopyTo(values);
                product.MaterialTypeFree = values;
            }
            // A decimal dimension reaches the product only if its Value is above zero. A value row
            // with no unit row still attaches, with the unit field as the object was created. A
            // unit row with no value row is dropped.
            if (baseDepth.Value > 0)
            {
                product.BaseDepth = baseDepth;
            }
            if (baseWidth.Value > 0)
            {
                product.BaseWidth = baseWidth;
            }
            if (seatBackInteriorHeight.Value > 0)
            {
                product.SeatBackInteriorHeight = seatBackInteriorHeight;
            }
            if (seatInteriorWidth.Value > 0)
            {
                product.SeatInteriorWidth = seatInteriorWidth;
            }
            // Rear-facing min and max share one container. Whichever bound is positive adds
            // itself, and the container is attached if at least one was added. The same pattern
            // holds for shoulder harness height and forward-facing weight.
            if (rearFacingMinimumWeight.Value > 0)
            {
                rearFacingWeight.RearFacingMinimumWeight = rearFacingMinimumWeight;
                product.RearFacingWeight = rearFacingWeight;
            }
            // When both bounds are positive, the same container object is assigned to the product
            // twice, and it ends up holding both bounds. For example, min 5 and max 18 give one
            // container with both.
            if (rearFacingMaximumWeight.Value > 0)
            {
                rearFacingWeight.RearFacingMaximumWeight = rearFacingMaximumWeight;
                product.RearFacingWeight = rearFacingWeight;
            }
            if (shoulderHarnessMinimumHeight.Value > 0)
            {
                shoulderHarnessHeight.ShoulderHarnessMinimumHeight = shoulderHarnessMinimumHeight;
                product.ShoulderHarnessHeight = shoulderHarnessHeight;
            }
            if (shoulderHarnessMaximumHeight.Value > 0)
            {
                shoulderHarnessHeight.ShoulderHarnessMaximumHeight = shoulderHarnessMaximumHeight;
                product.ShoulderHarnessHeight = shoulderHarnessHeight;
            }
            if (maximumAnchoringWeightCapacity.Value > 0)
            {
                product.MaximumAnchoringWeightCapacity = maximumAnchoringWeightCapacity;
            }
            // For string-valued dimensions, presence is a non-empty Value, already filtered to
            // positive numbers in the loop. The unit is flagged as specified so it is written. If
            // no unit row came, the enum's default member is written.
            if (!string.IsNullOrEmpty(userHipToKneeDistance.Value))
            {
                userHipToKneeDistance.unitOfMeasureSpecified = true;
                product.UserHipToKneeDistance = userHipToKneeDistance;
            }
            if (!string.IsNullOrEmpty(userKneeToFootDistance.Value))
            {
                userKneeToFootDistance.unitOfMeasureSpecified = true;
                product.UserKneeToFootDistance = userKneeToFootDistance;
            }
            // Carrier weight, handle height, seat height, total travel and maximum item width are
            // single decimal dimensions under the same positive rule.
            if (carrierWeight.Value > 0)
            {
                product.CarrierWeight = carrierWeight;
            }
            // Here the maximum is tested first, unlike rear-facing. Both branches write into one
            // container, so the order does not change the result.
            if (forwardFacingMaximumWeight.Value > 0)
            {
                forwardFacingWeight.ForwardFacingMaximumWeight = forwardFacingMaximumWeight;
                product.ForwardFacingWeight = forwardFacingWeight;
            }
            if (forwardFacingMinimumWeight.Value > 0)
            {
                forwardFacingWeight.ForwardFacingMinimumWeight = forwardFacingMinimumWeight;
                product.ForwardFacingWeight = forwardFacingWeight;
            }
            if (handleHeight.Value > 0)
            {
                product.HandleHeight = handleHeight;
            }
            if (seatHeight.Value > 0)
            {
                product.SeatHeight = seatHeight;
            }
            // Seat length and seat width use the same presence test and unit flag as the user leg
            // distances. Tire diameter below is handled differently.
            if (!string.IsNullOrEmpty(seatLength.Value))
            {
                seatLength.unitOfMeasureSpecified = true;
                product.SeatLength = seatLength;
            }
            if (!string.IsNullOrEmpty(seatWidth.Value))
            {
                seatWidth.unitOfMeasureSpecified = true;
                product.SeatWidth = seatWidth;
            }
            if (trayType.Count > 0)
            {
                string[] values = new string[trayType.Count];
                trayType.CopyTo(values);
                product.TrayType = values;
            }
            if (totalTravel.Value > 0)
            {
                product.TotalTravel = totalTravel;
            }
            // Unlike seat length and width, no unit-specified flag is set here. The tire diameter
            // unit is therefore written only as the type itself decides.
            if (!string.IsNullOrEmpty(tireDiameter.Value))
            {
                product.TireDiameter = tireDiameter;
            }
            if (maximumItemWidth.Value > 0)
            {
                product.MaximumItemWidth = maximumItemWidth;
            }
            // The assembly time is attached only when its stored text converts to a positive
            // integer. A unit row without a value leaves the element out.
            if (Renrafen.CommonUtil.DataConvert.ToInt(assemblyTime.Value) > 0)
            {
                product.AssemblyTime = assemblyTime;
            }
            // Parentage is set to parent only when a VariationTheme property was read. Without a
            // theme, no VariationData is attached unless the sell-property block below adds it.
            if (!string.IsNullOrEmpty(variationTheme))
            {
                // Setting the theme flag again here leaves it true. It was already set by the
                // VariationTheme case that filled variationTheme.
                variationData.Parentage = Request.ToysBabyVariationDataParentage.parent;
                variationData.VariationThemeSpecified = true;
                product.VariationData = variationData;
            }

            // Child variation values come from one serialized "sellProInfos" string on the
            // sell-property entity. When the parsed result is null, the product keeps whatever
            // parent or no-variation state it already has.
            if (entSpSellProperty != null)
            {
                PropertySetValueHelper helper = new PropertySetValueHelper();
                Dictionary<string, string> sellProperties = null;
                // The raw text is handed to GetSellProertyList from the base class. Only its
                // parsed result, not the text itself, decides what follows.
                string sellProInfos = entSpSellProperty.GetString("sellProInfos");
                sellProperties = GetSellProertyList(sellProInfos);
                if (sellProperties != null)
                {
                    // This runs after every attribute above is set, so values from the sell
                    // properties can overwrite those fields on the same product.
                    helper.SetValues(product, sellProperties);
                    // A non-null sell-property set marks this record as a child variation. It
                    // replaces any parent marking made above, because variationData is the same
                    // object, so a child never goes out as a parent.
                    variationData.Parentage = Request.ToysBabyVariationDataParentage.child;
                    // In the child case the theme flag is set even when no VariationTheme row was
                    // read. VariationTheme then holds the enum's default value, and that value is
                    // written.
                    variationData.VariationThemeSpecified = true;
                    product.VariationData = variationData;
                }
            }
            // Returned as object to match the overridden signature. Callers must cast the result
            // to Request.ToysBaby to reach its fields.
            return product;
        }

        /// <summary>
        /// Maps package type text with an exact, case-sensitive match. Any other text, including a
        /// different case, yields bulk.
        /// </summary>
        private ToysBabyIdentityPackageType GetToysBabyIdentityPackageType(string values)
        {
            // For example, "Frustration_Free" falls to the default and returns bulk, while
            // "traditional" returns traditional.
            switch (values)
            {
                case "bulk":
                    return ToysBabyIdentityPackageType.bulk;
                case "frustration_free":
                    return ToysBabyIdentityPackageType.frustration_free;
                case "traditional":
                    return ToysBabyIdentityPackageType.traditional;
                default:
                    return ToysBabyIdentityPackageType.bulk;
            }
        }
        /// <summary>
        /// Returns Chinese for every input. The single named case and the default give the same
        /// member, so the language text never changes the result. The switch uses the raw string
        /// with no case conversion, so a null value also reaches the default.
        /// </summary>
        private LanguageStringType GetLanguageStringType(string values)
        {
            switch (values)
            {
                case "Chinese": return LanguageStringType.Chinese;
                default:
                    return LanguageStringType.Chinese;
            }
        }
        /// <summary>
        /// Maps the category key to a product type. Unknown keys yield BabyProducts.
        /// </summary>
        private ToysBabyProductType GetToysBabyProductType(string keys)
        {
            // Exact match: "toysandgames" in lower case returns BabyProducts, as does any unlisted
            // category key.
            switch (keys)
            {
                case "BabyProducts":
                    return ToysBabyProductType.BabyProducts;
                case "ToysAndGames":
                    return ToysBabyProductType.ToysAndGames;
                default:
                    return ToysBabyProductType.BabyProducts;
            }
        }
        /// <summary>
        /// Matches the variation theme exactly and case-sensitively. Unknown themes yield Color.
        /// </summary>
        private ToysBabyVariationDataVariationTheme GetToysBabyVariationDataVariationTheme(string values)
        {
            // "sizecolor" and "ColorSize" both give Color. Only the three exact spellings select
            // their own member.
            switch (values)
            {
                case "Color":
                    return ToysBabyVariationDataVariationTheme.Color;
                case "Size":
                    return ToysBabyVariationDataVariationTheme.Size;
                case "SizeColor":
                    return ToysBabyVariationDataVariationTheme.SizeColor;
                default:
                    return ToysBabyVariationDataVariationTheme.Color;
            }
        }
        /// <summary>
        /// Matches weight units without regard to case, for example "kg" gives KG. Unrecognized
        /// units yield GR. values must not be null because of the ToUpper call.
        /// </summary>
        private WeightUnitOfMeasure GetWeightUnitOfMeasure(string values)
        {
            // "Lb" and "lb" both give LB after upper-casing. "lbs" or "g" are not listed and give
            // GR.
            switch (values.ToUpper())
            {
                case "GR": return WeightUnitOfMeasure.GR;
                case "KG": return WeightUnitOfMeasure.KG;
                case "LB": return WeightUnitOfMeasure.LB;
                case "MG": return WeightUnitOfMeasure.MG;
                case "OZ": return WeightUnitOfMeasure.OZ;
                default: return WeightUnitOfMeasure.GR;
            }
        }
        /// <summary>
        /// Matches length units without regard to case. Unrecognized units yield CM. values must
        /// not be null.
        /// </summary>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // "in" and "In" give IN, and "m" gives M. "meters" or "inch" are not listed and give
            // CM.
            switch (values.ToUpper())
            {
                case "CM": return LengthUnitOfMeasure.CM;
                case "FT": return LengthUnitOfMeasure.FT;
                case "IN": return LengthUnitOfMeasure.IN;
                case "M": return LengthUnitOfMeasure.M;
                case "MM": return LengthUnitOfMeasure.MM;
                default: return LengthUnitOfMeasure.CM;
            }
        }
        /// <summary>
        /// Matches gender without regard to case. Unrecognized text yields female.
        /// </summary>
        private ToysBabyTargetGender GetToysBabyTargetGender(string values)
        {
            // "Male" and "MALE" give male. Text such as "boys" or "men" is not listed and gives
            // female.
            switch (values.ToLower())
            {
                case "female":
                    return ToysBabyTargetGender.female;
                case "male":
                    return ToysBabyTargetGender.male;
                case "unisex":
                    return ToysBabyTargetGender.unisex;
                default:
                    return ToysBabyTargetGender.female;
            }
        }
        /// <summary>
        /// Matches assembly time units in lowercase. Unrecognized text yields days.
        /// </summary>
        private AssemblyTimeUnitOfMeasure GetAssemblyTimeUnitOfMeasure(string values)
        {
            // "Hours" gives hours. The singular "hour" is not listed and gives days, so an
            // assembly time of 2 with that unit is written as 2 days.
            switch (values.ToLower())
            {
                case "days":
                    return AssemblyTimeUnitOfMeasure.days;
                case "hours":
                    return AssemblyTimeUnitOfMeasure.hours;
                case "minutes":
                    return AssemblyTimeUnitOfMeasure.minutes;
                case "months":
                    return AssemblyTimeUnitOfMeasure.months;
                case "weeks":
                    return AssemblyTimeUnitOfMeasure.weeks;
                case "years":
                    return AssemblyTimeUnitOfMeasure.years;
                default:
                    return AssemblyTimeUnitOfMeasure.days;
            }
        }
        /// <summary>
        /// Matches age units in lowercase. Unrecognized text yields months.
        /// </summary>
        private AgeRecommendedUnitOfMeasure GetAgeRecommendedUnitOfMeasure(string values)
        {
            // "Years" gives years. "yrs" is not listed and gives months, so an age of 3 with that
            // unit is written as 3 months.
            switch (values.ToLower())
            {
                case "months":
                    return AgeRecommendedUnitOfMeasure.months;
                case "years":
                    return AgeRecommendedUnitOfMeasure.years;
                default:
                    return AgeRecommendedUnitOfMeasure.months;
            }
        }
    }
}
