/*
 * Builds the auto-accessory product object for one item from loosely typed attribute rows.
 * TransData reads the property rows filed under the item's id and maps each known key onto one of
 * several targets: the accessory itself, its misc block, three measured dimensions,
 * part-interchange data, variation data or the colour specification. The optional pieces are
 * attached only after the loop, once they hold a usable value. Sell-property data, when present,
 * marks the variation as a child and spreads its pairs over the colour specification and misc
 * block, and a seller warranty is copied from the warranty dictionary. The private Get helpers
 * turn free text into enum values, each falling back to a fixed default for text it does not
 * recognise, and the result is null unless something set hasData.
 */
using DataUtil;
using System;
using System.Collections.Generic;
using System.Text;
using NetShop.Amazon.Request;
using System.Collections;
using System.Xml.Serialization;
using Renrafen.CommonUtil;
namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 汽配
    /// </summary>
    public class AutoAccessoryTrans : BaseTrans
    {
        /// <summary>
        /// 转换AutoAccessory类型的数据
        /// </summary>

        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Every sub-object is created up front so the switch below can fill any of them in any
            // row order, and the decision to attach each one is made only after all rows have been
            // read.
            AutoAccessory autoAccessory = new AutoAccessory();
            AutoAccessoryProductType productType = new AutoAccessoryProductType();
            AutoAccessoryMisc autoAccessoryMisc = new AutoAccessoryMisc();
            VolumeDimension volumeDimension = new VolumeDimension();
            AmperageDimension amperageDimension = new AmperageDimension();
            LengthDimension lengthDimension = new LengthDimension();
            AutoAccessoryMiscPartInterchangeData partInterchangeData = new AutoAccessoryMiscPartInterchangeData();
            AutoAccessoryMiscVariationData autoAccessoryMiscVariationData = new AutoAccessoryMiscVariationData();
            AutoAccessoryMiscColorSpecification autoAccessoryMiscColorSpecification = new AutoAccessoryMiscColorSpecification();

            // The raw theme text is kept beside the enum because the enum field always holds some
            // value, so only this string shows whether a theme row was actually seen.
            string variationTheme = null;

            // This flag decides between returning the built accessory and returning null at the
            // end; the cases below set it only when they store a usable value.
            bool hasData = false;

            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // The dictionary is keyed by item id, and only the rows listed under itemId are
                // read; rows for other ids are skipped.
                foreach (int spItemId in dicSpProperty.Keys)
                {
                    if (spItemId == itemId)
                    {
                        foreach (Entity entSp in dicSpProperty[spItemId])
                        {
                            string spValue = entSp.GetString("value");
                            // A row is used only when both its value and its propertyKeys are
                            // non-empty; keys match case-sensitively, and any key not listed falls
                            // to default and is ignored.
                            if (!string.IsNullOrEmpty(spValue) && !string.IsNullOrEmpty(entSp.GetString("propertyKeys")))
                            {
                                switch (entSp.GetString("propertyKeys"))
                                {
                                    case "Material":
                                        hasData = true;
                                        autoAccessoryMisc.Material = spValue;
                                        break;
                                    case "ItemShape":
                                        hasData = true;
                                        autoAccessoryMisc.ItemShape = spValue;
                                        break;
                                    case "Viscosity":
                                        hasData = true;
                                        autoAccessoryMisc.Viscosity = spValue;
                                        break;
                                    // The number and its unit arrive as separate rows in either
                                    // order, so both are kept in volumeDimension and attached
                                    // after the loop; a volume row by itself does not set hasData
                                    // here.
                                    case "Volume":
                                        if (string.IsNullOrEmpty(spValue))
                                        {
                                            // Inside the switch, continue moves on to the next
                                            // attribute row of the foreach.
                                            continue;
                                        }
                                        volumeDimension.Value = DataConvert.ToDecimal(spValue);
                                        break;
                                    // For example, "Liter" is lowered to "liter" and maps to
                                    // liter, while an unknown unit such as "drum" becomes
                                    // milliliter.
                                    case "VolumeUnitOfMeasure":
                                        volumeDimension.unitOfMeasure = GetVolumeUnitOfMeasure(spValue);
                                        break;
                                    case "NumberOfGrooves":
                                        // Counts and wattage must parse to a positive integer; a
                                        // value such as "0" or "abc" (ToInt is assumed to yield 0
                                        // or less) is dropped and does not set hasData.
                                        if (DataConvert.ToInt(spValue) <= 0)
                                        {
                                            continue;
                                        }
                                        hasData = true;
                                        autoAccessoryMisc.NumberOfGrooves = spValue;
                                        break;
                                    case "NumberOfHoles":
                                        if (DataConvert.ToInt(spValue) <= 0)
                                        {
                                            continue;
                                        }
                                        hasData = true;
                                        autoAccessoryMisc.NumberOfHoles = spValue;
                                        break;
                                    case "NumberOfItems":
                                        if (DataConvert.ToInt(spValue) <= 0)
                                        {
                                            continue;
                                        }
                                        hasData = true;
                                        autoAccessoryMisc.NumberOfItems = spValue;
                                        break;
                                    case "ManufacturerWarrantyDescription":
                                        hasData = true;
                                        autoAccessoryMisc.ManufacturerWarrantyDescription = spValue;
                                        break;
                                    // Amperage follows the same pattern as Volume: the value and
                                    // unit are stored here and attached after the loop only when
                                    // the value is positive.
                                    case "Amperage":
                                        if (string.IsNullOrEmpty(spValue))
                                        {
                                            continue;
                                        }
                                        amperageDimension.Value = DataConvert.ToDecimal(spValue);
                                        break;
                                    case "AmperageUnitOfMeasure":
                                        amperageDimension.unitOfMeasure = GetAmperageUnitOfMeasure(spValue);
                                        break;
                                    case "Wattage":
                                        if (DataConvert.ToInt(spValue) <= 0)
                                        {
                                            continue;
                                        }
                                        hasData = true;
                                        autoAccessoryMisc.Wattage = spValue;
                                        break;
                                    // Diameter uses a LengthDimension in the same way, and its
                                    // unit row maps through GetLengthUnitOfMeasure.
                                    case "Diameter":
                                        if (string.IsNullOrEmpty(spValue))
                                        {
                                            continue;
                                        }
                                        lengthDimension.Value = DataConvert.ToDecimal(spValue);
                                        break;
                                    case "DiameterUnitOfMeasure":
                                        lengthDimension.unitOfMeasure = GetLengthUnitOfMeasure(spValue);
                                        break;
                                    case "Voltage":
                                        hasData = true;
                                        autoAccessoryMisc.Voltage = spValue;
                                        break;
                                    // Both interchange fields go into one shared object that is
                                    // attached after the loop when either field holds text.
                                    case "PartInterchangeInfo":
                                        hasData = true;
                                        partInterchangeData.PartInterchangeInfo = spValue;
                                        break;
                                    case "OeManufacturer":
                                        hasData = true;
                                        partInterchangeData.OEManufacturer = spValue;
                                        break;
                                    // For example, "Male" maps to male, while any unrecognised
                                    // text becomes female; the Specified flag is set so that the
                                    // enum value counts as present.
                                    case "TargetGender":
                                        hasData = true;
                                        autoAccessory.TargetGender = GetAutoAccessoryTargetGender(spValue);
                                        autoAccessory.TargetGenderSpecified = true;
                                        break;
                                    // The theme enum is set now, but the variation block is
                                    // attached only after the loop, where its parentage is
                                    // decided.
                                    case "VariationTheme":
                                        hasData = true;
                                        variationTheme = spValue;
                                        autoAccessoryMiscVariationData.VariationTheme = GetAutoAccessoryMiscVariationDataVariationTheme(spValue);
                                        break;
                                    // ColorMap alone does not attach the colour specification;
                                    // that also needs a Color value, which can only come from the
                                    // sell properties below.
                                    case "ColorMap":
                                        hasData = true;
                                        autoAccessoryMiscColorSpecification.ColorMap = spValue;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // This check sits in the outer loop, so it runs once for every id key whenever
                    // the dictionary is non-empty, whether or not that key matches itemId; each
                    // run assigns the same trimmed text.
                    if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                    {
                        hasData = true;
                        autoAccessory.Warnings = spItemDTO.Warnings.Trim();
                    }

                }
            }

            // For example, Volume "2.5" with unit "cubicin" attaches a 2.5 cubicin volume and sets
            // hasData, while a value of "0", or text that DataConvert turns into 0, leaves the
            // volume off.
            if (volumeDimension.Value > 0)
            {
                hasData = true;
                autoAccessoryMisc.Volume = volumeDimension;
            }
                
            if (amperageDimension.Value > 0)
            {
                hasData = true;
                autoAccessoryMisc.Amperage = amperageDimension;
            }
            
            if (lengthDimension.Value > 0)
            {
                hasData = true;
                autoAccessoryMisc.Diameter = lengthDimension;
            }

            // Part-interchange data is attached only when at least one of its two fields has text,
            // so an empty block is never sent.
            if (partInterchangeData != null)
            {
                if (!string.IsNullOrEmpty(partInterchangeData.OEManufacturer) || !string.IsNullOrEmpty(partInterchangeData.PartInterchangeInfo))
                {
                    hasData = true;
                    autoAccessoryMisc.PartInterchangeData = partInterchangeData;
                }
            }

            // A theme given in the attribute rows marks the item as a parent; the sell-property
            // branch below overwrites this with child when sell data is present.
            if (!string.IsNullOrEmpty(variationTheme))
            {
                autoAccessoryMiscVariationData.Parentage = AutoAccessoryMiscVariationDataParentage.parent;
                autoAccessoryMiscVariationData.VariationThemeSpecified = true;
                autoAccessoryMisc.VariationData = autoAccessoryMiscVariationData;
            }


            PropertySetValueHelper propertySetValue;
            Dictionary<string, string> sellList;
            Dictionary<string, string> dicSell, sellListNoColor;
            string strSellValue;
            // Sell properties describe one variant of a parent item, so this branch fills the
            // variant's values and switches the variation to a child.
            if (entSpSellProperty != null)
            {
                propertySetValue = new PropertySetValueHelper();
                sellList = null;
                dicSell = new Dictionary<string, string>();
                sellListNoColor = new Dictionary<string, string>();
                strSellValue = entSpSellProperty.GetString("sellProInfos");
                // GetSellProertyList turns the sellProInfos text into key/value pairs, or returns
                // null, in which case the whole variant block below is skipped.
                sellList = GetSellProertyList(strSellValue);
                if (sellList != null)
                {
                    foreach (string propertyKey in sellList.Keys)
                    {
                        // Only the key "Color" goes to the colour specification; every other pair
                        // is applied to the misc block, so the two SetValues calls below get
                        // disjoint inputs.
                        if (propertyKey == "Color")
                        {
                            dicSell.Add(propertyKey, sellList[propertyKey]);
                        }
                        else
                        {
                            sellListNoColor.Add(propertyKey, sellList[propertyKey]);
                        }
                    }

                    if (dicSell != null && dicSell.Count > 0)
                    {
                        propertySetValue.SetValues(autoAccessoryMiscColorSpecification, dicSell);
                    }

                    if (sellListNoColor != null && sellListNoColor.Count > 0)
                    {
                        propertySetValue.SetValues(autoAccessoryMisc, sellListNoColor);
                    }
                    // Child is set even when no theme was given in the attribute rows; in that
                    // case VariationTheme keeps its default enum value but is still marked as
                    // specified.
                    autoAccessoryMiscVariationData.Parentage = AutoAccessoryMiscVariationDataParentage.child;
                    autoAccessoryMiscVariationData.VariationThemeSpecified = true;
                    autoAccessoryMisc.VariationData = autoAccessoryMiscVariationData;
                    // The specification is attached only when it has both a ColorMap from the
                    // attribute rows and a Color, and nothing in this method sets Color except
                    // through the sell pairs passed to SetValues.
                    if (!string.IsNullOrEmpty(autoAccessoryMiscColorSpecification.ColorMap) && !string.IsNullOrEmpty(autoAccessoryMiscColorSpecification.Color))
                    {
                        autoAccessoryMisc.ColorSpecification = autoAccessoryMiscColorSpecification;
                    }
                }
            }

            // The warranty dictionary is keyed by item id like the property dictionary, and only
            // the entry for itemId is read.
            if (dicAmazonSpItemWarranty != null && dicAmazonSpItemWarranty.Count > 0)
            {
                foreach (int spItemId in dicAmazonSpItemWarranty.Keys)
                {
                    if (spItemId == itemId)
                    {
                        // An empty sellerWarranty leaves SellerWarrantyDescription unset instead
                        // of writing an empty description.
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[spItemId].GetString("sellerWarranty")))
                        {
                            autoAccessory.SellerWarrantyDescription = dicAmazonSpItemWarranty[spItemId].GetString("sellerWarranty");
                        }
                    }
                }
            }
            // The misc block is wired into the product type on every path, including the one that
            // returns null.
            productType.Item = autoAccessoryMisc;
            autoAccessory.ProductType = productType;

            // Only the item's own attributes, warnings, dimensions and part-interchange data set
            // hasData; variation, colour and warranty data alone never make the result non-null.
            if (hasData)
            {
                return autoAccessory;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// The match is case-sensitive: "Size" maps to Size, but "size", an empty theme or any
        /// unknown text falls back to Color.
        /// </summary>
        private AutoAccessoryMiscVariationDataVariationTheme GetAutoAccessoryMiscVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return AutoAccessoryMiscVariationDataVariationTheme.Color;
                case "Size":
                    return AutoAccessoryMiscVariationDataVariationTheme.Size;
                case "SizeColor":
                    return AutoAccessoryMiscVariationDataVariationTheme.SizeColor;
                default:
                    return AutoAccessoryMiscVariationDataVariationTheme.Color;
            }
        }

        /// <summary>
        /// The input is lowered first, so "UNISEX" maps to unisex; values reach here non-empty
        /// because of the row filter in TransData, so ToLower is never called on null.
        /// </summary>
        private AutoAccessoryTargetGender GetAutoAccessoryTargetGender(string values)
        {
            switch (values.ToLower())
            {
                case "male":
                    return AutoAccessoryTargetGender.male;
                case "female":
                    return AutoAccessoryTargetGender.female;
                case "unisex":
                    return AutoAccessoryTargetGender.unisex;
                default:
                    return AutoAccessoryTargetGender.female;
            }
        }

        /// <summary>
        /// The input is uppercased before matching, so "mm" maps to MM and "Ft" to FT; an unlisted
        /// unit such as "yd" falls back to CM.
        /// </summary>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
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
        /// The match ignores case, so "MilliAmps" maps to milliamps, while an abbreviation such as
        /// "mA" is not listed and becomes amps.
        /// </summary>
        private AmperageUnitOfMeasure GetAmperageUnitOfMeasure(string values)
        {
            switch (values.ToLower())
            {
                case "amps":
                    return AmperageUnitOfMeasure.amps;
                case "kiloamps":
                    return AmperageUnitOfMeasure.kiloamps;
                case "microamps":
                    return AmperageUnitOfMeasure.microamps;
                case "milliamps":
                    return AmperageUnitOfMeasure.milliamps;
                case "nanoamps":
                    return AmperageUnitOfMeasure.nanoamps;
                case "picoamps":
                    return AmperageUnitOfMeasure.picoamps;
                default:
                    return AmperageUnitOfMeasure.amps;
            }
        }

        /// <summary>
        /// Units must be spelled exactly as listed, ignoring case: "Gallon" maps to gallon, but
        /// "litre" or "ml" fall back to milliliter.
        /// </summary>
        private VolumeUnitOfMeasure GetVolumeUnitOfMeasure(string values)
        {
            switch (values.ToLower())
            {
                case "cubiccm":
                    return VolumeUnitOfMeasure.cubiccm;
                case "cubicft":
                    return VolumeUnitOfMeasure.cubicft;
                case "cubicin":
                    return VolumeUnitOfMeasure.cubicin;
                case "cubicm":
                    return VolumeUnitOfMeasure.cubicm;
                case "cubicyd":
                    return VolumeUnitOfMeasure.cubicyd;
                case "cup":
                    return VolumeUnitOfMeasure.cup;
                case "fluidoz":
                    return VolumeUnitOfMeasure.fluidoz;
                case "gallon":
                    return VolumeUnitOfMeasure.gallon;
                case "liter":
                    return VolumeUnitOfMeasure.liter;
                case "milliliter":
                    return VolumeUnitOfMeasure.milliliter;
                case "ounce":
                    return VolumeUnitOfMeasure.ounce;
                case "pint":
                    return VolumeUnitOfMeasure.pint;
                case "quart":
                    return VolumeUnitOfMeasure.quart;
                default:
                    return VolumeUnitOfMeasure.milliliter;
            }
        }
    }
}
