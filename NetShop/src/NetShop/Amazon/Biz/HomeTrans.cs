/*
 * Turns a seller item's stored property entities into a Home object from the
 * NetShop.Amazon.Request namespace. It fills home-level fields and one product-type subtype (bed
 * and bath, furniture and decor, kitchen, outdoor living, or seeds and plants), chosen by the keys
 * string. TransData first reads the property list for the requested item and routes each
 * recognised property key either onto Home or onto the chosen subtype and its variation data,
 * using the private mappers below to turn text into enum values. It then sets parentage from the
 * variation theme and the sell-property entity, attaches the subtype only if something was written
 * to it, and returns null when nothing was set at all.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using COM = NetShop.Amazon.Request;

#endregion 

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Derives from BaseTrans, which supplies the GetSellProertyList helper used in the parentage
    /// step. TransData overrides a base member and returns the built Home as object, or null.
    /// </summary>
    public class HomeTrans : BaseTrans
    {
        #region TransData
        /// <summary>
        /// keys must exactly match one of five subtype names, and the match is case-sensitive; any
        /// other value leaves ProductType unset and only home-level data is kept. itemId selects
        /// which entity list in dicSpProperty is read. spItemDTO is dereferenced whenever itemId is
        /// found, so it must be non-null in that case. When entSpSellProperty is non-null, it
        /// drives the sell-property variation step.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            #region 实例化对象
            // All five subtypes and their variation data objects are created up front, whatever
            // keys holds. Only the one matching keys is ever attached to the result; the others
            // are simply discarded when the method returns.
            COM.Home home = new COM.Home();
            COM.HomeProductType homeProductType = new COM.HomeProductType();

            COM.BedAndBath bedAndBath = new COM.BedAndBath();
            COM.FurnitureAndDecor furnitureAndDecoe = new COM.FurnitureAndDecor();
            COM.Kitchen kitchen = new COM.Kitchen();
            COM.OutdoorLiving outdoorLiving = new COM.OutdoorLiving();
            COM.SeedsAndPlants seedsAndPlants = new COM.SeedsAndPlants();

            COM.BedAndBathVariationData bedAndBathVarivationData = new COM.BedAndBathVariationData();
            COM.FurnitureAndDecorVariationData furnitureAndDecorVarivationData = new COM.FurnitureAndDecorVariationData();
            COM.KitchenVariationData kitchenVariationData = new COM.KitchenVariationData();
            COM.OutdoorLivingVariationData outdoorLivingVariationData = new COM.OutdoorLivingVariationData();
            COM.SeedsAndPlantsVariationData seedsAndPlantsVariationData = new COM.SeedsAndPlantsVariationData();

            // A spread is built from two separate entries, a value and a unit, which may arrive in
            // either order. This one shared LengthDimension collects both before it is attached to
            // the seeds and plants subtype.
            COM.LengthDimension spread = new COM.LengthDimension();
            #endregion

            #region 属性映射及赋值
            // Holds the raw VariationTheme text for the current item. After the loop, a non-empty
            // value is what attaches the variation data and marks Home as a variation parent.
            string variationValues = null;
            // Declared outside the loops so that zones from several SunsetClimateZone entries
            // accumulate into one list. Duplicate zones are kept as they come.
            List<string> sunsetClimateZoneLists = new List<string>();
            // isSet records that some field on Home or its subtype was written, and it decides
            // whether the method returns Home or null.
            bool isSet = false;
            // isProductTypeSet records that the chosen subtype received data, and it decides
            // whether ProductType is attached to Home. It can only become true inside one of the
            // five subtype blocks.
            bool isProductTypeSet = false;
            // With a null or empty dictionary the loop is skipped, isSet stays false, and the
            // method returns null even if the parentage step later runs.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
                foreach (int key in dicSpProperty.Keys)
                {
                    // Comparing every key with itemId works as a single lookup. Dictionary keys
                    // are unique, so at most one entity list is processed.
                    if (key == itemId)
                    {
                        // Reset for the matched item, so the theme reflects only this item's
                        // entries.
                        variationValues = null;
                        foreach (Entity item in dicSpProperty[key])
                        {
                            string value = item.GetString("value");
                            // Entries with an empty value or an empty property key are skipped
                            // entirely, so a blank entry never clears a field set by an earlier
                            // one. When the same property key appears more than once, the later
                            // entry overwrites the earlier value, except for climate zones, which
                            // accumulate.
                            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(item.GetString("propertyKeys")))
                            {
                                // Starts true and is cleared only by the three home-level keys
                                // below. Those entries therefore never reach the subtype switches,
                                // and every other key is offered to the subtype chosen by keys.
                                bool isVariationData = true;
                                switch (item.GetString("propertyKeys"))
                                {
                                    // A non-positive quantity is dropped but still counts as
                                    // home-level, so it is not passed on to the subtype. The
                                    // spItemDTO quantity, applied after the loop, replaces this
                                    // value when it is positive.
                                    case "ItemPackageQuantity":
                                        isVariationData = false;
                                        if (DataConvert.ToInt(value) > 0)
                                        {
                                            isSet = true;
                                            home.ItemPackageQuantity = value;
                                        }
                                        break;
                                    // Region and size map are copied as given, with no parsing or
                                    // trimming.
                                    case "RegionOfOrigin":
                                        isVariationData = false;
                                        isSet = true;
                                        home.RegionOfOrigin = value;
                                        break;
                                    case "SizeMap":
                                        isVariationData = false;
                                        isSet = true;
                                        home.SizeMap = value;
                                        break;
                                    default:
                                        break;
                                }
                                // Without keys no subtype is chosen, so only the home-level keys
                                // and the spItemDTO fields can take effect.
                                if (!string.IsNullOrEmpty(keys))
                                {
                                    if (isVariationData)
                                    {
                                        // The five blocks below follow one pattern. Plain text
                                        // properties are copied as is. Count-like properties are
                                        // stored as text, but only when they parse to a positive
                                        // integer. Wattage is stored as a decimal only when it is
                                        // positive. Color, Size, StyleName and Scent go to the
                                        // separate variation data object. Property keys without a
                                        // case are ignored.
                                        if (keys == "BedAndBath" )
                                        {
                                            switch (item.GetString("propertyKeys"))
                                            {
                                                case "Material":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBath.Material = value;
                                                    break;
                                                // For example, "60" stores 60, while "0" or text
                                                // that does not parse above zero leaves Wattage
                                                // untouched and sets neither flag.
                                                case "Wattage":
                                                    if (DataConvert.ToDecimal(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        bedAndBath.Wattage = DataConvert.ToDecimal(value);
                                                    }
                                                    break;
                                                // The Specified flag is set to true whatever the
                                                // parsed result, so a false value is still marked as
                                                // present.
                                                case "IsStainResistant":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBath.IsStainResistant = DataConvert.ToBoolean(value);
                                                    bedAndBath.IsStainResistantSpecified = true;
                                                    break;
                                                // The check parses the text, but the original string
                                                // is what gets stored; "4" is written as "4" and is
                                                // not reformatted.
                                                case "NumberOfSets":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        bedAndBath.NumberOfSets = value;
                                                    }
                                                    break;
                                                case "NumberOfItems":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        bedAndBath.NumberOfItems = value;
                                                    }
                                                    break;
                                                case "ThreadCount":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        bedAndBath.ThreadCount = value;
                                                    }
                                                    break;
                                                // Only the bed and bath block has a Scent case; the
                                                // other subtypes ignore Scent entries.
                                                case "Scent":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBathVarivationData.Scent = value;
                                                    break;
                                                case "Color":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBathVarivationData.Color = value;
                                                    break;
                                                case "Size":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBathVarivationData.Size = value;
                                                    break;
                                                case "StyleName":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    bedAndBathVarivationData.StyleName = value;
                                                    break;
                                                // Keeps the raw theme text for the parentage step
                                                // after the loop and stores its enum form.
                                                // Unrecognised theme text is not rejected; the
                                                // mapper's default is used instead.
                                                case "VariationTheme":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    variationValues = value;
                                                    bedAndBathVarivationData.VariationTheme = GetBedAndBathVariationDataVariationTheme(value);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        // Handled the same way as bed and bath, but with no Scent
                                        // case, so a Scent entry is ignored for this subtype.
                                        if (keys == "FurnitureAndDecor")
                                        {
                                            switch (item.GetString("propertyKeys"))
                                            {
                                                case "Material":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    furnitureAndDecoe.Material = value;
                                                    break;
                                                case "Wattage":
                                                    if (DataConvert.ToDecimal(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        furnitureAndDecoe.Wattage = DataConvert.ToDecimal(value);
                                                    }
                                                    break;
                                                case "IsStainResistant":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    furnitureAndDecoe.IsStainResistant = DataConvert.ToBoolean(value);
                                                    furnitureAndDecoe.IsStainResistantSpecified = true;
                                                    break;
                                                case "NumberOfSets":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        furnitureAndDecoe.NumberOfSets = value;
                                                    }
                                                    break;
                                                case "NumberOfItems":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        furnitureAndDecoe.NumberOfItems = value;
                                                    }
                                                    break;
                                                case "ThreadCount":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        furnitureAndDecoe.ThreadCount = value;
                                                    }
                                                    break;
                                                case "Color":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    furnitureAndDecorVarivationData.Color = value;
                                                    break;
                                                case "Size":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    furnitureAndDecorVarivationData.Size = value;
                                                    break;
                                                case "StyleName":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    furnitureAndDecorVarivationData.StyleName = value;
                                                    break;
                                                case "VariationTheme":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    variationValues = value;
                                                    furnitureAndDecorVarivationData.VariationTheme = GetFurnitureAndDecorVariationDataVariationTheme(value);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        // The kitchen block has no IsStainResistant or Scent case,
                                        // so such entries are ignored for this subtype.
                                        if (keys == "Kitchen")
                                        {
                                            switch (item.GetString("propertyKeys"))
                                            {
                                                case "Material":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    kitchen.Material = value;
                                                    break;
                                                case "Wattage":
                                                    if (DataConvert.ToDecimal(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        kitchen.Wattage = DataConvert.ToDecimal(value);
                                                    }
                                                    break;
                                                case "NumberOfSets":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        kitchen.NumberOfSets = value;
                                                    }
                                                    break;
                                                case "NumberOfItems":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        kitchen.NumberOfItems = value;
                                                    }
                                                    break;
                                                case "ThreadCount":
                                                    if (DataConvert.ToInt(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        kitchen.ThreadCount = value;
                                                    }
                                                    break;
                                                case "Color":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    kitchenVariationData.Color = value;
                                                    break;
                                                case "Size":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    kitchenVariationData.Size = value;
                                                    break;
                                                case "StyleName":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    kitchenVariationData.StyleName = value;
                                                    break;
                                                case "VariationTheme":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    variationValues = value;
                                                    kitchenVariationData.VariationTheme = GetKitchenVariationDataVariationTheme(value);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        // Outdoor living takes no count-like properties, so
                                        // NumberOfSets, NumberOfItems and ThreadCount entries are
                                        // ignored here.
                                        if (keys == "OutdoorLiving")
                                        {
                                            switch (item.GetString("propertyKeys"))
                                            {
                                                case "Material":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    outdoorLiving.Material = value;
                                                    break;
                                                case "Wattage":
                                                    if (DataConvert.ToDecimal(value) > 0)
                                                    {
                                                        isSet = true;
                                                        isProductTypeSet = true;
                                                        outdoorLiving.Wattage = DataConvert.ToDecimal(value);
                                                    }
                                                    break;
                                                case "IsStainResistant":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    outdoorLiving.IsStainResistant = DataConvert.ToBoolean(value);
                                                    outdoorLiving.IsStainResistantSpecified = true;
                                                    break;
                                                case "Color":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    outdoorLivingVariationData.Color = value;
                                                    break;
                                                case "Size":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    outdoorLivingVariationData.Size = value;
                                                    break;
                                                case "StyleName":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    outdoorLivingVariationData.StyleName = value;
                                                    break;
                                                case "VariationTheme":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    variationValues = value;
                                                    outdoorLivingVariationData.VariationTheme = GetOutdoorLivingVariationDataVariationTheme(value);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        // Seeds and plants has its own property set. Spread, its
                                        // unit and the climate zones are gathered first and then
                                        // attached by the checks after the switch; those checks
                                        // run once after every entry of the item, not once at the
                                        // end.
                                        if (keys == "SeedsAndPlants")
                                        {
                                            switch (item.GetString("propertyKeys"))
                                            {
                                                case "SunlightExposure":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    // SunlightExposure and MoistureNeeds go through enum
                                                    // mappers whose defaults absorb unknown text. Their
                                                    // Specified flags are always set, so an unknown
                                                    // value is still written, as the default member.
                                                    seedsAndPlants.SunlightExposure = GetSeedsAndPlantsSunlightExposure(value);
                                                    seedsAndPlants.SunlightExposureSpecified = true;
                                                    break;
                                                case "MoistureNeeds":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    seedsAndPlants.MoistureNeeds = GetSeedsAndPlantsMoistureNeeds(value);
                                                    seedsAndPlants.MoistureNeedsSpecified = true;
                                                    break;
                                                // Spread and its unit set neither flag themselves;
                                                // the Value check after the switch decides whether
                                                // Spread counts.
                                                case "Spread":
                                                    spread.Value = DataConvert.ToDecimal(value);
                                                    break;
                                                case "SpreadUnitOfMeasure":
                                                    spread.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                                    break;
                                                // Only zones that parse to 1 through 23 are kept;
                                                // "5" is added, while "0" and "24" are dropped. The
                                                // original text is stored, and these entries set no
                                                // flag until the list check below.
                                                case "SunsetClimateZone":
                                                    if (DataConvert.ToInt(value) > 0 && DataConvert.ToInt(value) < 24)
                                                        sunsetClimateZoneLists.Add(value);
                                                    break;
                                                case "Color":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    seedsAndPlantsVariationData.Color = value;
                                                    break;
                                                case "Size":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    seedsAndPlantsVariationData.Size = value;
                                                    break;
                                                case "StyleName":
                                                    isSet = true;
                                                    isProductTypeSet = true;
                                                    seedsAndPlantsVariationData.StyleName = value;
                                                    break;
                                                case "VariationTheme":
                                                    isProductTypeSet = true;
                                                    isSet = true;
                                                    variationValues = value;
                                                    seedsAndPlantsVariationData.VariationTheme = GetSeedsAndPlantsVariationDataVariationTheme(value);
                                                    break;

                                            }
                                            // Runs after each entry, so the same LengthDimension
                                            // is attached again and again. Because it is always
                                            // the same object, a unit read from a later entry
                                            // still ends up on the attached Spread. If no positive
                                            // spread value ever appears, Spread stays unset even
                                            // when a unit was given.
                                            if (spread.Value > 0)
                                            {
                                                isSet = true;
                                                isProductTypeSet = true;
                                                seedsAndPlants.Spread = spread;
                                            }
                                            // The array is rebuilt from the whole list after each
                                            // entry, so the final array holds every accepted zone
                                            // in entry order, duplicates included.
                                            if (sunsetClimateZoneLists != null && sunsetClimateZoneLists.Count > 0)
                                            {
                                                isSet = true;
                                                isProductTypeSet = true;
                                                string[] sunsetClimateZone = new string[sunsetClimateZoneLists.Count];
                                                sunsetClimateZoneLists.CopyTo(sunsetClimateZone);
                                                seedsAndPlants.SunsetClimateZone = sunsetClimateZone;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        // The DTO values are applied after all property entries, and both are
                        // trimmed before being stored on Home.
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            isSet = true;
                            home.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }
                        // A positive DTO quantity such as "3" replaces one supplied by the
                        // entries; "0" or an empty value leaves whatever the entries set.
                        if (!string.IsNullOrEmpty(spItemDTO.ItemPackageQuantity) && DataConvert.ToInt(spItemDTO.ItemPackageQuantity) > 0)
                        {
                            isSet = true;
                            home.ItemPackageQuantity = spItemDTO.ItemPackageQuantity.Trim();
                        }
                        // Once the item is found, Home defaults to base product.
                        // ParentageSpecified is not changed here; only the parentage step below
                        // sets it to true.
                        home.Parentage = COM.HomeParentage.baseproduct;

                    }
                }

            #endregion

            #region 颜色尺寸配置

            #region  bedAndBathVarivationData
            // This parentage step also runs when itemId was not found. In that case isSet is still
            // false, so the method returns null no matter what happens here.
            if (!string.IsNullOrEmpty(keys))
            {
                switch (keys)
                {
                    case "BedAndBath":  //bedAndBathVarivationData
                        // A VariationTheme entry for this item attaches the variation data and
                        // makes Home a variation parent.
                        if (!string.IsNullOrEmpty(variationValues))
                        {
                            bedAndBathVarivationData.VariationThemeSpecified = true;
                            bedAndBath.VariationData = bedAndBathVarivationData;
                            //父母关系赋值
                            home.Parentage = COM.HomeParentage.variationparent;
                            home.ParentageSpecified = true;
                        }
                        // If a sell-property entity is given and its sellProInfos text parses to a
                        // dictionary, the variation data object and that dictionary are passed to
                        // SetValues, the data is attached, and Parentage is set to base product.
                        // Because this block runs second, it overrides the variation parent set
                        // just above when both conditions hold.
                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper<COM.BedAndBathVariationData> bedAndBathPSVHDate = new PropertySetValueHelper<COM.BedAndBathVariationData>();
                            Dictionary<string, string> dicBedAndBathProperty = null;
                            // GetSellProertyList is inherited from BaseTrans. A null result skips
                            // this block and leaves any parentage set above.
                            string sellProStringBedAndBath = entSpSellProperty.GetString("sellProInfos");
                            dicBedAndBathProperty = GetSellProertyList(sellProStringBedAndBath);
                            if (dicBedAndBathProperty != null )
                            {
                                bedAndBathPSVHDate.SetValues(bedAndBathVarivationData, dicBedAndBathProperty);
                                bedAndBathVarivationData.VariationThemeSpecified = true;
                                bedAndBath.VariationData = bedAndBathVarivationData;
                                //父母关系赋值
                                home.Parentage = COM.HomeParentage.baseproduct;
                                home.ParentageSpecified = true;
                            }
                        }
                        break;
                    // Same two-step parentage handling as bed and bath, applied to the furniture
                    // and decor variation data.
                    case "FurnitureAndDecor":  //furnitureAndDecorVarivationData
                        if (!string.IsNullOrEmpty(variationValues))
                        {
                            furnitureAndDecorVarivationData.VariationThemeSpecified = true;
                            furnitureAndDecoe.VariationData = furnitureAndDecorVarivationData;
                            //父母关系赋值
                            home.Parentage = COM.HomeParentage.variationparent;
                            home.ParentageSpecified = true;
                        }
                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper<COM.FurnitureAndDecorVariationData> furnitureAndDecorPSVHDate = new PropertySetValueHelper<COM.FurnitureAndDecorVariationData>();
                            Dictionary<string, string> dicFurnitureAndDecorProperty = null;
                            string sellProStringFurnitureAndDecor = entSpSellProperty.GetString("sellProInfos");
                            dicFurnitureAndDecorProperty = GetSellProertyList(sellProStringFurnitureAndDecor);
                            if (dicFurnitureAndDecorProperty != null)
                            {
                                furnitureAndDecorPSVHDate.SetValues(furnitureAndDecorVarivationData, dicFurnitureAndDecorProperty);
                                furnitureAndDecorVarivationData.VariationThemeSpecified = true;
                                furnitureAndDecoe.VariationData = furnitureAndDecorVarivationData;
                                //父母关系赋值
                                home.Parentage = COM.HomeParentage.baseproduct;
                                home.ParentageSpecified = true;
                            }
                        }
                        break;
                    // Same two-step parentage handling as bed and bath, applied to the kitchen
                    // variation data.
                    case "Kitchen"://kitchenVariationData
                        if (!string.IsNullOrEmpty(variationValues))
                        {
                            kitchenVariationData.VariationThemeSpecified = true;
                            kitchen.VariationData = kitchenVariationData;
                            //父母关系赋值
                            home.Parentage = COM.HomeParentage.variationparent;
                            home.ParentageSpecified = true;
                        }
                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper<COM.KitchenVariationData> kitchenPSVHDate = new PropertySetValueHelper<COM.KitchenVariationData>();
                            Dictionary<string, string> dicKitchenProperty = null;
                            string sellProStringKitchen = entSpSellProperty.GetString("sellProInfos");
                            dicKitchenProperty = GetSellProertyList(sellProStringKitchen);
                            if (dicKitchenProperty != null)
                            {
                                kitchenPSVHDate.SetValues(kitchenVariationData, dicKitchenProperty);
                                kitchenVariationData.VariationThemeSpecified = true;
                                kitchen.VariationData = kitchenVariationData;
                                //父母关系赋值
                                home.Parentage = COM.HomeParentage.baseproduct;
                                home.ParentageSpecified = true;
                            }
                        }
                        break;
                    // Same two-step parentage handling as bed and bath, applied to the outdoor
                    // living variation data.
                    case "OutdoorLiving"://outdoorLivingVariationData
                        if (!string.IsNullOrEmpty(variationValues))
                        {
                            outdoorLivingVariationData.VariationThemeSpecified = true;
                            outdoorLiving.VariationData = outdoorLivingVariationData;
                            //父母关系赋值
                            home.Parentage = COM.HomeParentage.variationparent;
                            home.ParentageSpecified = true;
                        }
                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper<COM.OutdoorLivingVariationData> outdoorLivingPSVHDate = new PropertySetValueHelper<COM.OutdoorLivingVariationData>();
                            Dictionary<string, string> dicOutdoorLivingProperty = null;
                            string sellProStringOutdoorLiving = entSpSellProperty.GetString("sellProInfos");
                            dicOutdoorLivingProperty = GetSellProertyList(sellProStringOutdoorLiving);
                            if (dicOutdoorLivingProperty != null)
                            {
                                outdoorLivingPSVHDate.SetValues(outdoorLivingVariationData, dicOutdoorLivingProperty);
                                outdoorLivingVariationData.VariationThemeSpecified = true;
                                outdoorLiving.VariationData = outdoorLivingVariationData;
                                //父母关系赋值
                                home.Parentage = COM.HomeParentage.baseproduct;
                                home.ParentageSpecified = true;
                            }
                        }
                        break;
                    // Same two-step parentage handling as bed and bath, applied to the seeds and
                    // plants variation data.
                    case "SeedsAndPlants": //seedsAndPlantsVariationData
                        if (!string.IsNullOrEmpty(variationValues))
                        {
                            seedsAndPlantsVariationData.VariationThemeSpecified = true;
                            seedsAndPlants.VariationData = seedsAndPlantsVariationData;
                            //父母关系赋值
                            home.Parentage = COM.HomeParentage.variationparent;
                            home.ParentageSpecified = true;
                        }
                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper<COM.SeedsAndPlantsVariationData> seedsAndPlantsPSVHDate = new PropertySetValueHelper<COM.SeedsAndPlantsVariationData>();
                            Dictionary<string, string> dicseedsAndPlantProperty = null;
                            string sellProStringseedsAndPlant = entSpSellProperty.GetString("sellProInfos");
                            dicseedsAndPlantProperty = GetSellProertyList(sellProStringseedsAndPlant);
                            if (dicseedsAndPlantProperty != null)
                            {
                                seedsAndPlantsPSVHDate.SetValues(seedsAndPlantsVariationData, dicseedsAndPlantProperty);
                                seedsAndPlantsVariationData.VariationThemeSpecified = true;
                                seedsAndPlants.VariationData = seedsAndPlantsVariationData;
                                //父母关系赋值
                                home.Parentage = COM.HomeParentage.baseproduct;
                                home.ParentageSpecified = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #endregion

            #region 赋值productType
            // Only the subtype that matches keys is placed in the product type; any other keys
            // value leaves Item unset.
            if (!string.IsNullOrEmpty(keys))
            {
                switch (keys)
                {
                    case "BedAndBath":
                        homeProductType.Item = bedAndBath;
                        break;
                    case "FurnitureAndDecor":
                        homeProductType.Item = furnitureAndDecoe;
                        break;
                    case "Kitchen":
                        homeProductType.Item = kitchen;
                        break;
                    case "OutdoorLiving":
                        homeProductType.Item = outdoorLiving;
                        break;
                    case "SeedsAndPlants":
                        homeProductType.Item = seedsAndPlants;
                        break;
                    default:
                        break;
                }
                // ProductType is attached only if some subtype field was written, so an empty
                // subtype is not added. Variation data attached by the sell-property step does not
                // set this flag, so on its own it does not bring in ProductType.
                if (isProductTypeSet)
                {
                    home.ProductType = homeProductType;
                }
            }
            #endregion  
            #region 返回数据
            // Null signals that no field reached Home or its subtype. The parentage step never
            // sets isSet, so it cannot by itself make this return a Home.
            if (isSet)
                return home;
            else
                return null;
            #endregion
        }

        #region 返回枚举值

        /// <summary>
        /// Matches the theme text exactly and case-sensitively. Anything else, including
        /// "ColorSize", falls back to Color.
        /// </summary>
        private COM.SeedsAndPlantsVariationDataVariationTheme GetSeedsAndPlantsVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return COM.SeedsAndPlantsVariationDataVariationTheme.Color;
                case "Size":
                    return COM.SeedsAndPlantsVariationDataVariationTheme.Size;
                case "SizeColor":
                    return COM.SeedsAndPlantsVariationDataVariationTheme.SizeColor;
                default:
                    return COM.SeedsAndPlantsVariationDataVariationTheme.Color;
            }
        }
        /// <summary>
        /// Works like the seeds and plants mapper: "SizeColor" is accepted, and "ColorSize" falls
        /// back to Color.
        /// </summary>
        private COM.OutdoorLivingVariationDataVariationTheme GetOutdoorLivingVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return COM.OutdoorLivingVariationDataVariationTheme.Color;
                case "Size":
                    return COM.OutdoorLivingVariationDataVariationTheme.Size;
                case "SizeColor":
                    return COM.OutdoorLivingVariationDataVariationTheme.SizeColor;
                default:
                    return COM.OutdoorLivingVariationDataVariationTheme.Color;
            }
        }
        /// <summary>
        /// Kitchen accepts "ColorSize" rather than "SizeColor"; for example, "SizeColor" maps to
        /// the Color default.
        /// </summary>
        private COM.KitchenVariationDataVariationTheme GetKitchenVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return COM.KitchenVariationDataVariationTheme.Color;
                case "Size":
                    return COM.KitchenVariationDataVariationTheme.Size;
                case "ColorSize":
                    return COM.KitchenVariationDataVariationTheme.ColorSize;
                default:
                    return COM.KitchenVariationDataVariationTheme.Color;
            }
        }
        /// <summary>
        /// Accepts five themes, including the two scent themes; unmatched text maps to Color.
        /// </summary>
        private COM.FurnitureAndDecorVariationDataVariationTheme GetFurnitureAndDecorVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return COM.FurnitureAndDecorVariationDataVariationTheme.Color;
                case "Size":
                    return COM.FurnitureAndDecorVariationDataVariationTheme.Size;
                case "ColorSize":
                    return COM.FurnitureAndDecorVariationDataVariationTheme.ColorSize;
                case "SizeScent":
                    return COM.FurnitureAndDecorVariationDataVariationTheme.SizeScent;
                case "Scent":
                    return COM.FurnitureAndDecorVariationDataVariationTheme.Scent;
                default:
                    return COM.FurnitureAndDecorVariationDataVariationTheme.Color;
            }
        }
        /// <summary>
        /// Unlike the other theme mappers, unmatched text here falls back to ColorSize, not Color.
        /// Both "ColorSize" and "SizeColor" are accepted as distinct themes.
        /// </summary>
        private COM.BedAndBathVariationDataVariationTheme GetBedAndBathVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return COM.BedAndBathVariationDataVariationTheme.Color;
                case "Scent":
                    return COM.BedAndBathVariationDataVariationTheme.Scent;
                case "Size":
                    return COM.BedAndBathVariationDataVariationTheme.Size;
                case "ColorSize":
                    return COM.BedAndBathVariationDataVariationTheme.ColorSize;
                case "SizeColor":
                    return COM.BedAndBathVariationDataVariationTheme.SizeColor;
                case "SizeScent":
                    return COM.BedAndBathVariationDataVariationTheme.SizeScent;
                default:
                    return COM.BedAndBathVariationDataVariationTheme.ColorSize;
            }
        }
        /// <summary>
        /// Its only caller passes non-empty text, which the upper-casing below needs, since it
        /// calls ToUpper on the value.
        /// </summary>
        private COM.LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // Upper-casing first lets "cm" and "Cm" both map to CM; an unknown unit such as "km"
            // falls back to CM.
            switch (values.ToUpper())
            {
                case "CM":
                    return COM.LengthUnitOfMeasure.CM;
                case "FT":
                    return COM.LengthUnitOfMeasure.FT;
                case "IN":
                    return COM.LengthUnitOfMeasure.IN;
                case "M":
                    return COM.LengthUnitOfMeasure.M;
                case "MM":
                    return COM.LengthUnitOfMeasure.MM;
                default:
                    return COM.LengthUnitOfMeasure.CM;
            }
        }
        /// <summary>
        /// Maps hyphenated text to enum members without the hyphen. Matching is exact and
        /// case-sensitive, and anything else becomes constantwatering.
        /// </summary>
        private COM.SeedsAndPlantsMoistureNeeds GetSeedsAndPlantsMoistureNeeds(string values)
        {
            switch (values)
            {
                case "constant-watering":
                    return COM.SeedsAndPlantsMoistureNeeds.constantwatering;
                case "littletono-watering":
                    return COM.SeedsAndPlantsMoistureNeeds.littletonowatering;
                case "moderate-watering":
                    return COM.SeedsAndPlantsMoistureNeeds.moderatewatering;
                case "regular-watering":
                    return COM.SeedsAndPlantsMoistureNeeds.regularwatering;
                default:
                    return COM.SeedsAndPlantsMoistureNeeds.constantwatering;
            }
        }
        /// <summary>
        /// Follows the same pattern as the moisture mapper. Unknown text, including capitalised
        /// forms such as "Full-Sun", becomes fullsun through the default.
        /// </summary>
        private COM.SeedsAndPlantsSunlightExposure GetSeedsAndPlantsSunlightExposure(string values)
        {
            switch (values)
            {
                case "full-sun":
                    return COM.SeedsAndPlantsSunlightExposure.fullsun;
                case "partial-shade":
                    return COM.SeedsAndPlantsSunlightExposure.partialshade;
                case "partial-sun":
                    return COM.SeedsAndPlantsSunlightExposure.partialsun;
                case "shade":
                    return COM.SeedsAndPlantsSunlightExposure.shade;
                default:
                    return COM.SeedsAndPlantsSunlightExposure.fullsun;
            }
        }

        #endregion

        #endregion
    }
}
