/*
 * Converts one item's attribute rows into a sports-category feed object, or into null when nothing
 * is worth sending. TransData reads only the rows keyed by the item. It copies text fields onto
 * the Sports object or its variation data, and gathers each measurement's value and unit in a
 * local dimension object that is attached after the loop only when the value is positive. It then
 * adds product type, warnings, origin and warranty, and settles theme and parentage. Given sell
 * properties and a theme, a helper fills variation fields and the entry becomes a child. Private
 * helpers map text to feed enums with fixed fallbacks, and one isCommit flag decides the return.
 */
using NetShop.Amazon.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 体育类目
    /// </summary>
    public class SportsTrans : BaseTrans
    {
        /// <summary>
        /// Builds one sports feed entry for itemId from its stored attributes, the product-type
        /// keys, the item DTO and any seller warranty. Returns null when nothing usable was set, so
        /// callers must handle a null result as "send nothing for this item".
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<DataUtil.Entity>> dicSpProperty, DataUtil.Entity entSpSellProperty, Dictionary<int, IList<DataUtil.Entity>> dicSpSellProperty, Dictionary<int, DataUtil.Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Holds the raw VariationTheme text and stays null when the item has no such
            // attribute. The parentage and sell-property steps after the loop test this string
            // rather than the mapped enum.
            string variationTheme = null;
            // Outer feed object. Target gender, care text, directions, quality description,
            // product type, warnings, origin and warranty land here. Every other field goes on
            // variationData, which is attached to this object at the end.
            Sports sports = new Sports();
            // Collects the variation fields and every attached measurement, and later carries the
            // theme and parentage that decide whether the entry is a parent or a child.
            SportsVariationData variationData = new SportsVariationData();
            // Each measurement gets a fresh dimension object on every call. Value and unit rows
            // can fill it in either order, and nothing carries over from one item to the next.
            AmperageDimension itemAmperage = new AmperageDimension();
            LengthDimension itemBikeRimSize = new LengthDimension();
            VolumeDimension itemCapacity = new VolumeDimension();
            LengthDimension itemDiameter = new LengthDimension();
            LengthDimension itemDivingHoodThickness = new LengthDimension();
            DegreeDimension itemGolfLoft = new DegreeDimension();
            LengthDimension itemHeight = new LengthDimension();
            LengthDimension itemItemThickness = new LengthDimension();
            LengthDimension itemLength = new LengthDimension();
            LengthDimension itemShaftLength = new LengthDimension();
            TemperatureRatingDimension itemTemperatureRating = new TemperatureRatingDimension();
            WattageDimension itemWattage = new WattageDimension();
            WeightDimension itemWeight = new WeightDimension();
            WeightDimension itemWeightSupported = new WeightDimension();
            LengthDimension itemWheelSize = new LengthDimension();
            LengthDimension itemWidth = new LengthDimension();

            // Becomes true once any field worth sending is set. Measurements set it only later,
            // after their value proves positive, so a unit with no value never counts.
            bool isCommit = false;
            // A null or empty attribute dictionary skips this whole block. Product type, warnings
            // and origin are then never set, even when keys or the DTO carry them.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // Only the entry whose key equals itemId is read. Entries for other items in the
                // dictionary are skipped.
                foreach (int bsItemId in dicSpProperty.Keys)
                {
                    // When no key equals itemId, nothing in this block runs, including the product
                    // type and DTO steps that follow the inner loop.
                    if (bsItemId == itemId)
                    {
                        // Rows are applied in list order, so for a key listed twice the later
                        // usable row wins. An item whose list is empty still reaches the product
                        // type, warnings and origin steps after this loop.
                        foreach (DataUtil.Entity enProperty in dicSpProperty[bsItemId])
                        {
                            // The attribute text comes from the row's value column and its name
                            // from propertyKeys. The name is read again for the switch below.
                            string Proertyvalue = enProperty.GetString("value");
                            // Attributes with an empty value or an empty key are ignored, so a
                            // blank attribute never clears or overwrites a field set earlier.
                            if (!string.IsNullOrEmpty(Proertyvalue) && !string.IsNullOrEmpty(enProperty.GetString("propertyKeys")))
                            {
                                //与属性比较
                                switch (enProperty.GetString("propertyKeys"))
                                {
                                    #region 属性与可变属性值差异
                                    // The continue statements here skip to the next attribute.
                                    // These keys are read but never sent in this category.
                                    case "TargetAudience"://目标观众
                                        continue;
                                    case "Autographed"://签名
                                        continue;
                                    case "TargetGender"://目的性别
                                        // Mapping is by exact text, so "unisex" gives unisex while
                                        // "Unisex" falls to the helper's female default.
                                        sports.TargetGender = GetSportsTargetGender(Proertyvalue);
                                        // The Specified flag is raised together with the enum.
                                        // BootSize and Caliber below follow the same pairing of
                                        // value and flag.
                                        sports.TargetGenderSpecified = true;
                                        isCommit = true;
                                        break;

                                    case "CareInstructions"://使用说明
                                        // Care instructions are stored as given, with no trimming,
                                        // unlike Warnings and CountryOfOrigin further down.
                                        sports.CareInstructions = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Directions"://操作指南
                                        sports.Directions = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "AgeGenderCategory"://年龄性别分类
                                        // Although it is read alongside the general fields,
                                        // AgeGenderCategory belongs to the variation data, not to
                                        // the Sports object.
                                        variationData.AgeGenderCategory = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Amperage":
                                        // Measurement values and their units arrive as separate
                                        // attributes in any order. They are collected into the
                                        // local dimension objects first and attached only after
                                        // the loop, once the value is known to be positive.
                                        itemAmperage.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "AmperageUnitOfMeasure":
                                        // The unit is mapped even if no Amperage value ever
                                        // arrives, and is then dropped because attachment depends
                                        // only on the value. For example, "MilliAmps" lowercases
                                        // to "milliamps" and maps to milliamps.
                                        itemAmperage.unitOfMeasure = GetAmperageUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "BikeRimSize":
                                        // Bike rim size follows the same collect-then-attach
                                        // pattern as Amperage.
                                        itemBikeRimSize.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "BikeRimSizeUnitOfMeasure":
                                        // The unit goes through the length mapper, which ignores
                                        // case, so "mm" and "MM" give the same result.
                                        itemBikeRimSize.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "BootSize"://鞋子尺码
                                        // A zero, or text that converts to zero, is treated as
                                        // absent, and the Specified flag stays false.
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue) > 0)
                                        {
                                            // The text is converted a second time for storage. For
                                            // example, "9.5" stores 9.5, while "0" or "-1" leaves
                                            // BootSize unset.
                                            variationData.BootSize = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                            variationData.BootSizeSpecified = true;
                                            isCommit = true;
                                        }
                                        break;
                                    case "CalfSize"://小腿尺寸
                                        // CalfSize is free text and is stored without any numeric
                                        // check, unlike the numeric BootSize above.
                                        variationData.CalfSize = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Caliber"://口径
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue) > 0)
                                        {
                                            // Caliber uses the same positive-only rule as
                                            // BootSize: "0.22" stores 0.22, while "0" is skipped.
                                            variationData.Caliber = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                            variationData.CaliberSpecified = true;
                                            isCommit = true;
                                        }
                                        break;
                                    case "Capacity"://容量
                                        // Capacity collects into the volume dimension and is
                                        // attached later only if positive.
                                        itemCapacity.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "CapacityUnitOfMeasure":
                                        // The volume mapper matches case-sensitively, so "Liter"
                                        // does not reach liter and takes the quart fallback.
                                        itemCapacity.unitOfMeasure = GetVolumeUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "Curvature":
                                        // Curvature and Design are copied as text with no check
                                        // beyond the non-empty test above.
                                        variationData.Curvature = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Design":
                                        variationData.Design = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Diameter":
                                        // Diameter, DivingHoodThickness, Height, Length,
                                        // ShaftLength, WheelSize, Width and BikeRimSize all route
                                        // their units through the same length mapper.
                                        itemDiameter.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "DiameterUnitOfMeasure":
                                        itemDiameter.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "DivingHoodThickness":
                                        // The hood thickness value is collected here and judged
                                        // only after the loop.
                                        itemDivingHoodThickness.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "DivingHoodThicknessUnitOfMeasure":
                                        itemDivingHoodThickness.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "FencingPommelType":
                                        // FencingPommelType, Flavor and GolfFlex are plain text
                                        // variation fields and each raises isCommit on any
                                        // non-empty value.
                                        variationData.FencingPommelType = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Flavor":
                                        variationData.Flavor = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "GolfFlex":
                                        variationData.GolfFlex = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "GolfLoft":
                                        // The loft value is only collected here. Whether it is
                                        // sent is decided after the loop, where it must be
                                        // positive.
                                        itemGolfLoft.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "GolfLoftUnitOfMeasure":
                                        // The stored unit text is ignored because degrees is the
                                        // only unit written. The entry is still kept only when
                                        // GolfLoft has a positive value.
                                        itemGolfLoft.unitOfMeasure = DegreeUnitOfMeasure.degrees;
                                        break;
                                    case "GripSize":
                                        // GripSize and GripType are copied as text without
                                        // validation.
                                        variationData.GripSize = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "GripType":
                                        variationData.GripType = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Hand"://惯用手
                                        // Hand is stored exactly as given. No mapping or case
                                        // normalisation is applied here.
                                        variationData.Hand = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "HeadSize"://头宽
                                        variationData.HeadSize = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Height":
                                        // Height joins the other length dimensions that are
                                        // checked after the loop.
                                        itemHeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "HeightUnitOfMeasure":
                                        itemHeight.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "Thickness":
                                        // The "Thickness" key fills the dimension that is attached
                                        // as ItemThickness after the loop. No ItemThickness key is
                                        // handled.
                                        itemItemThickness.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "ThicknessUnitOfMeasure":
                                        itemItemThickness.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "Length":
                                        // Length is collected like the other dimensions, and its
                                        // unit follows from LengthUnitOfMeasure.
                                        itemLength.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "LengthUnitOfMeasure":
                                        itemLength.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "LensColor":
                                        // LensColor, LineCapacity and LineWeight are stored as
                                        // text. None of them is converted to a number.
                                        variationData.LensColor = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "LineCapacity":
                                        variationData.LineCapacity = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "LineWeight":
                                        variationData.LineWeight = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Material"://制造材料
                                        // Material is the item's material as free text, separate
                                        // from ShaftMaterial below.
                                        variationData.Material = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "memorabilia":
                                        // The key is matched exactly in lowercase, so a
                                        // "Memorabilia" row reaches no case and also changes
                                        // nothing.
                                        continue;
                                    case "ManufacturerDefinedQualityDescription"://制造者定义的质量描述
                                        // The quality description goes to the Sports object
                                        // itself, untrimmed.
                                        sports.ManufacturerDefinedQualityDescription = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "PackageQuantity":
                                        // PackageQuantity rows are skipped even when they hold a
                                        // number.
                                        continue;
                                    case "Rounds"://子弹
                                        // The count must convert to a positive integer, but the
                                        // original text is stored as it is. For example, "12"
                                        // stores "12", while "0" or non-numeric text is dropped.
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(Proertyvalue) > 0)
                                        {
                                            variationData.Rounds = Proertyvalue;
                                            isCommit = true;
                                        }
                                        break;
                                    case "ShaftLength":
                                        // Shaft length is collected and, like the other
                                        // dimensions, attached only when positive.
                                        itemShaftLength.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "ShaftLengthUnitOfMeasure":
                                        itemShaftLength.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "ShaftMaterial":
                                        // ShaftMaterial and ShaftType are stored as plain text
                                        // variation fields.
                                        variationData.ShaftMaterial = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "ShaftType":
                                        variationData.ShaftType = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Shape":
                                        // Shape and Size are copied verbatim onto the variation
                                        // data.
                                        variationData.Shape = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Size":
                                        // Size is plain text here. The Size theme that is used
                                        // when no theme is supplied does not check that this field
                                        // was set.
                                        variationData.Size = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "StyleName"://风格名称
                                        // The StyleName attribute feeds the Style field.
                                        variationData.Style = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "TemperatureRating":
                                        // A rating of zero or below, such as "-10", is later
                                        // dropped, because only positive values are attached.
                                        itemTemperatureRating.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "TemperatureRatingUnitOfMeasure":
                                        // The unit is mapped now but only matters if the rating
                                        // itself is attached after the loop.
                                        itemTemperatureRating.unitOfMeasure = GetTemperatureRatingUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "TensionLevel":
                                        // TensionLevel is stored as text. Its theme counterpart is
                                        // the separate TensionLevel theme name.
                                        variationData.TensionLevel = Proertyvalue;
                                        isCommit = true;
                                        break;
                                    case "Wattage":
                                        // The wattage value is gathered like the other
                                        // measurements and checked after the loop.
                                        itemWattage.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "WattageUnitOfMeasure":
                                        // Watts is always used here, whatever unit text was
                                        // stored.
                                        itemWattage.unitOfMeasure = WattageUnitOfMeasure.watts;
                                        break;
                                    // The key is lowercase "weight" and is matched
                                    // case-sensitively, so "Weight" would fall through unmatched.
                                    case "weight"://重量
                                        itemWeight.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "WeightUnitOfMeasure":
                                        // Weight and WeightSupported share the weight mapper,
                                        // which matches case-sensitively, unlike the length and
                                        // amperage mappers.
                                        itemWeight.unitOfMeasure = GetWeightUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "WeightSupported":
                                        // Weight supported has its own dimension object, so it
                                        // never mixes with the item's own weight.
                                        itemWeightSupported.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "WeightSupportedUnitOfMeasure":
                                        itemWeightSupported.unitOfMeasure = GetWeightUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "WheelSize":
                                        // WheelSize is collected for attachment after the loop.
                                        itemWheelSize.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "WheelSizeUnitOfMeasure":
                                        itemWheelSize.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "Width":
                                        // Width is the last of the length dimensions gathered in
                                        // this switch.
                                        itemWidth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(Proertyvalue);
                                        break;
                                    case "WidthUnitOfMeasure":
                                        itemWidth.unitOfMeasure = GetLengthUnitOfMeasure(Proertyvalue);
                                        break;
                                    case "SportsType":
                                        // SportsType rows are skipped. The product type comes from
                                        // the keys argument instead.
                                        continue;
                                    // The raw theme text is kept as well as the mapped enum. Later
                                    // decisions test the raw text, so an unrecognised name still
                                    // counts as a supplied theme even though it maps to Color.
                                    case "VariationTheme":
                                        // isCommit is raised as soon as any non-empty theme text
                                        // arrives, before it is known whether the text maps to a
                                        // listed theme.
                                        isCommit = true;
                                        variationTheme = Proertyvalue;
                                        // For example, "ColorSize" maps to ColorSize, while
                                        // "SizeColor", which is not listed, maps to Color.
                                        variationData.VariationTheme = GetSportsVariationDataVariationTheme(Proertyvalue);
                                        break;
                                    #endregion
                                }
                            }
                        }

                        // Product type, warnings and country of origin are set only when the item
                        // appears in dicSpProperty. An item that has a warranty but no attribute
                        // entry gets none of these.
                        if (!string.IsNullOrEmpty(keys))
                        {
                            // keys is the same for every row and is applied once per matching
                            // item, after all its rows are read.
                            isCommit = true;
                            // Unrecognised keys still produce a product type through the
                            // SportingGoods fallback, and still mark the entry as worth sending.
                            sports.ProductType = GetSportsProductType(keys);
                        }


                        // spItemDTO is dereferenced without a null check, so it must be non-null
                        // whenever the item has attributes.
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                        { isCommit = true; sports.Warnings = spItemDTO.Warnings.Trim(); }
                        // The DTO's CountryOfOrigion text is trimmed into CountryOfOrigin. As with
                        // Warnings, whitespace-only text passes the empty check, raises isCommit
                        // and becomes an empty string after Trim.
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        { isCommit = true; sports.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim(); }
                    }
                }
            }

            // The warranty is read independently of the attribute dictionary, so a warranty alone
            // is enough to produce an entry.
            if (dicAmazonSpItemWarranty != null && dicAmazonSpItemWarranty.Count > 0)
            {
                // Same scan as for the attribute dictionary: only the row keyed by itemId is read.
                foreach (int bsItemId in dicAmazonSpItemWarranty.Keys)
                {
                    if (bsItemId == itemId)
                    {
                        // The warranty entity's sellerWarranty column must be non-empty. If it is
                        // missing or empty, SellerWarrantyDescription stays unset.
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[bsItemId].GetString("sellerWarranty")))
                        {
                            isCommit = true;
                            // The warranty text is stored untrimmed, unlike Warnings and origin.
                            sports.SellerWarrantyDescription = dicAmazonSpItemWarranty[bsItemId].GetString("sellerWarranty");
                        }
                    }
                }
            }

            // Only a strictly positive value attaches a measurement. A unit given without a value,
            // or a zero value, leaves that field unset.
            if (itemAmperage.Value > 0)
            { isCommit = true; variationData.Amperage = itemAmperage; }
            // Each check reads only Value. A dimension whose unit row never arrived is still
            // attached, with whatever unit the fresh object holds.
            if (itemBikeRimSize.Value > 0)
            { isCommit = true; variationData.BikeRimSize = itemBikeRimSize; }
            if (itemCapacity.Value > 0)
            { isCommit = true; variationData.Capacity = itemCapacity; }
            if (itemDiameter.Value > 0)
            { isCommit = true; variationData.Diameter = itemDiameter; }
            if (itemDivingHoodThickness.Value > 0)
            { isCommit = true; variationData.DivingHoodThickness = itemDivingHoodThickness; }
            // GolfLoft gets degrees only if a GolfLoftUnitOfMeasure row was present, because the
            // unit is set only in that case.
            if (itemGolfLoft.Value > 0)
            { isCommit = true; variationData.GolfLoft = itemGolfLoft; }
            if (itemHeight.Value > 0)
            { isCommit = true; variationData.Height = itemHeight; }
            if (itemItemThickness.Value > 0)
            { isCommit = true; variationData.ItemThickness = itemItemThickness; }
            if (itemLength.Value > 0)
            { isCommit = true; variationData.Length = itemLength; }
            if (itemShaftLength.Value > 0)
            { isCommit = true; variationData.ShaftLength = itemShaftLength; }
            if (itemTemperatureRating.Value > 0)
            { isCommit = true; variationData.TemperatureRating = itemTemperatureRating; }
            // With a WattageUnitOfMeasure row present, a Wattage of "1500" attaches as 1500 watts,
            // whatever the unit text said.
            if (itemWattage.Value > 0)
            { isCommit = true; variationData.Wattage = itemWattage; }
            if (itemWeight.Value > 0)
            { isCommit = true; variationData.Weight = itemWeight; }
            if (itemWeightSupported.Value > 0)
            { isCommit = true; variationData.WeightSupported = itemWeightSupported; }
            if (itemWheelSize.Value > 0)
            { isCommit = true; variationData.WheelSize = itemWheelSize; }
            // Width is the last measurement checked. After this block, every positive measurement
            // is on variationData.
            if (itemWidth.Value > 0)
            { isCommit = true; variationData.Width = itemWidth; }
            // Parentage is always set to parent here, whether or not a theme was supplied. Without
            // a supplied theme the entry falls back to the Size theme, but that fallback alone
            // never sets isCommit.
            if (!string.IsNullOrEmpty(variationTheme))
            {
                // With a supplied theme, the enum mapped in the loop is kept and marked specified.
                // Parentage starts as parent and may become child below.
                variationData.Parentage = NetShop.Amazon.Request.SportsVariationDataParentage.parent;
                variationData.ParentageSpecified = true;
                variationData.VariationThemeSpecified = true;
            }
            else
            {
                variationData.Parentage = NetShop.Amazon.Request.SportsVariationDataParentage.parent;
                // Only this branch overwrites the theme, so the Size default never replaces a
                // theme supplied by the attributes.
                variationData.VariationTheme = SportsVariationDataVariationTheme.Size;
                variationData.ParentageSpecified = true;
                variationData.VariationThemeSpecified = true;
            }

            //销售属性
            if (entSpSellProperty != null && !string.IsNullOrEmpty(variationTheme))
            {
                // The helper is created per call and is used only if the sell-property text yields
                // a dictionary.
                PropertySetValueHelper setValueHelper = new PropertySetValueHelper();
                Dictionary<string, string> dicValueSets = null;
                // The sell-property entity's sellProInfos column is passed to GetSellProertyList,
                // and its result decides whether the entry ends as parent or child.
                string sellerProperty = entSpSellProperty.GetString("sellProInfos");
                dicValueSets = this.GetSellProertyList(sellerProperty);

                // A null result from GetSellProertyList leaves the entry as a parent. Any non-null
                // dictionary, even an empty one, turns it into a child.
                if (dicValueSets != null)
                {
                    // SetValues receives the variation data and the parsed pairs after all
                    // attribute fields are set. Any field it writes replaces the value taken from
                    // the attributes.
                    setValueHelper.SetValues(variationData, dicValueSets);
                    // Child is set after SetValues, so whatever SetValues writes to Parentage is
                    // overwritten here.
                    variationData.Parentage = NetShop.Amazon.Request.SportsVariationDataParentage.child;
                    // The child keeps the theme chosen earlier. The Specified flags are raised
                    // again, with the same values as before.
                    variationData.ParentageSpecified = true;
                    variationData.VariationThemeSpecified = true;
                }
            }

            // Variation data is attached whether or not anything in it was supplied, so a built
            // entry always carries a theme and parentage.
            sports.VariationData = variationData;
            // VariationData is attached before this check, but a null return discards it. An item
            // with only the default theme and no other fields yields nothing.
            if (isCommit)
            { return sports; }
            // For example, an item whose only row is TargetAudience, with empty keys and no
            // warnings, origin or warranty, keeps isCommit false and returns null.
            return null;
        }
        #region 辅助方法

        /// <summary>
        /// 获取可变类别主题
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private SportsVariationDataVariationTheme GetSportsVariationDataVariationTheme(string values)
        {
            // Matching is exact and case-sensitive. Any unknown name, including differently cased
            // text, maps to Color.
            switch (values)
            {
                // The default also returns Color, so an explicit "Color" and any unknown theme
                // give the same enum.
                case "Color":
                    return SportsVariationDataVariationTheme.Color;
                case "ColorLength":
                    return SportsVariationDataVariationTheme.ColorLength;
                case "ColorLensColor":
                    return SportsVariationDataVariationTheme.ColorLensColor;
                case "ColorSize":
                    return SportsVariationDataVariationTheme.ColorSize;
                case "Wattage":
                    return SportsVariationDataVariationTheme.Wattage;
                // "Size" gives the same enum as the no-theme default in TransData. On this path
                // the raw text is set, so sell properties can still make the entry a child.
                case "Size":
                    return SportsVariationDataVariationTheme.Size;
                case "SizeStyle":
                    return SportsVariationDataVariationTheme.SizeStyle;
                case "SizeTensionLevel":
                    return SportsVariationDataVariationTheme.SizeTensionLevel;
                case "SizeWattage":
                    return SportsVariationDataVariationTheme.SizeWattage;
                case "SizeWeight":
                    return SportsVariationDataVariationTheme.SizeWeight;
                case "SizeWeightSupported":
                    return SportsVariationDataVariationTheme.SizeWeightSupported;
                case "SizeWheelSize":
                    return SportsVariationDataVariationTheme.SizeWheelSize;
                case "SizeWidth":
                    return SportsVariationDataVariationTheme.SizeWidth;
                case "Style":
                    return SportsVariationDataVariationTheme.Style;
                case "WeightSupported":
                    return SportsVariationDataVariationTheme.WeightSupported;
                case "Width":
                    return SportsVariationDataVariationTheme.Width;
                case "StyleWheelSize":
                    return SportsVariationDataVariationTheme.StyleWheelSize;
                case "LensColor":
                    return SportsVariationDataVariationTheme.LensColor;
                case "GolfFlex":
                    return SportsVariationDataVariationTheme.GolfFlex;
                case "GolfFlexGolfLoft":
                    return SportsVariationDataVariationTheme.GolfFlexGolfLoft;
                case "GolfFlexMaterial":
                    return SportsVariationDataVariationTheme.GolfFlexMaterial;
                case "GolfFlexShaftMaterial":
                    return SportsVariationDataVariationTheme.GolfFlexShaftMaterial;
                case "GolfLoft":
                    return SportsVariationDataVariationTheme.GolfLoft;
                case "GolfLoftShaftMaterial":
                    return SportsVariationDataVariationTheme.GolfLoftShaftMaterial;
                case "GripSize":
                    return SportsVariationDataVariationTheme.GripSize;
                case "GripSizeGripType":
                    return SportsVariationDataVariationTheme.GripSizeGripType;
                case "GripSizeHeadSize":
                    return SportsVariationDataVariationTheme.GripSizeHeadSize;
                case "GripType":
                    return SportsVariationDataVariationTheme.GripType;
                case "Hand":
                    return SportsVariationDataVariationTheme.Hand;
                case "HandBounceGolfFlex":
                    return SportsVariationDataVariationTheme.HandBounceGolfFlex;
                case "HandBounceShaftTypeGolfFlex":
                    return SportsVariationDataVariationTheme.HandBounceShaftTypeGolfFlex;
                case "HandSize":
                    return SportsVariationDataVariationTheme.HandSize;
                case "Length":
                    return SportsVariationDataVariationTheme.Length;
                case "LengthSize":
                    return SportsVariationDataVariationTheme.LengthSize;
                case "LengthWidth":
                    return SportsVariationDataVariationTheme.LengthWidth;
                case "LineCapacityWeight":
                    return SportsVariationDataVariationTheme.LineCapacityWeight;
                case "ShapeSize":
                    return SportsVariationDataVariationTheme.ShapeSize;
                case "TensionLevel":
                    return SportsVariationDataVariationTheme.TensionLevel;
                case "Weight":
                    return SportsVariationDataVariationTheme.Weight;
                default:
                    // The fallback is Color, not the Size default that TransData applies when no
                    // theme text exists at all.
                    return SportsVariationDataVariationTheme.Color;
            }
        }

        /// <summary>
        /// 重量单位
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private WeightUnitOfMeasure GetWeightUnitOfMeasure(string values)
        {
            // Matching is exact and case-sensitive. Unknown or lowercase unit text falls back to
            // KG.
            switch (values)
            {
                // Only the five uppercase codes match. The default repeats KG, so "KG" and unknown
                // text cannot be told apart after mapping.
                case "GR":
                    return WeightUnitOfMeasure.GR;
                case "KG":
                    return WeightUnitOfMeasure.KG;
                case "LB":
                    return WeightUnitOfMeasure.LB;
                case "MG":
                    return WeightUnitOfMeasure.MG;
                case "OZ":
                    return WeightUnitOfMeasure.OZ;
                default:
                    return WeightUnitOfMeasure.KG;
            }
        }

        /// <summary>
        /// 温度
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private TemperatureRatingUnitOfMeasure GetTemperatureRatingUnitOfMeasure(string values)
        {
            // Matching is exact and case-sensitive. Unknown text falls back to degreesfahrenheit.
            switch (values)
            {
                // The three names are lowercase with no spaces, so "degrees celsius" with a space
                // takes the fallback.
                case "degreescelsius":
                    return TemperatureRatingUnitOfMeasure.degreescelsius;
                case "degreesfahrenheit":
                    return TemperatureRatingUnitOfMeasure.degreesfahrenheit;
                case "kelvin":
                    return TemperatureRatingUnitOfMeasure.kelvin;
                default:
                    return TemperatureRatingUnitOfMeasure.degreesfahrenheit;
            }
        }

        /// <summary>
        /// 体积单位
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private VolumeUnitOfMeasure GetVolumeUnitOfMeasure(string values)
        {
            // Matching is exact and case-sensitive. Unknown text falls back to quart.
            switch (values)
            {
                // Names are lowercase and joined, such as "cubiccm" or "fluidoz". An explicit
                // "quart" and any unknown text give the same result.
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
                    return VolumeUnitOfMeasure.quart;
            }
        }

        /// <summary>
        /// 长度单位
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // Matching ignores case, so "cm" and "CM" both map to CM. Unknown text falls back to
            // IN. A null value would throw, but callers pass only non-empty values.
            switch (values.ToUpper())
            {
                // ToUpper lets "mm" and "Mm" both reach MM. "inch" does not match "IN" and takes
                // the fallback, which is IN as well.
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
            }
            // Reached for unmatched units, since this switch has no default case.
            return LengthUnitOfMeasure.IN;
        }

        /// <summary>
        /// 电流强度单位
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private AmperageUnitOfMeasure GetAmperageUnitOfMeasure(string values)
        {
            // Matching ignores case. Unknown text falls back to kiloamps.
            switch (values.ToLower())
            {
                // ToLower lets "Amps" or "AMPS" reach amps. A stored "A" does not match and
                // becomes kiloamps.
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
                    return AmperageUnitOfMeasure.kiloamps;
            }
        }

        /// <summary>
        /// 目标性别
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private SportsTargetGender GetSportsTargetGender(string values)
        {
            // Matching is exact and case-sensitive. Unknown text, including "Male", maps to
            // female.
            switch (values)
            {
                // The default duplicates the female case, so an unrecognised value looks the same
                // as female afterwards.
                case "female":
                    return SportsTargetGender.female;
                case "male":
                    return SportsTargetGender.male;
                case "unisex":
                    return SportsTargetGender.unisex;
                default:
                    return SportsTargetGender.female;
            }
        }

        /// <summary>
        /// 产品类型
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private SportsProductType GetSportsProductType(string keys)
        {
            // Matching is exact and case-sensitive. Unknown keys fall back to SportingGoods.
            switch (keys)
            {
                // The default duplicates SportingGoods. "GolfClubIron" gives GolfClubIron, while a
                // near miss such as "GolfClubsIron" falls back.
                case "SportingGoods":
                    return SportsProductType.SportingGoods;
                case "GolfClubHybrid":
                    return SportsProductType.GolfClubHybrid;
                case "GolfClubIron":
                    return SportsProductType.GolfClubIron;
                case "GolfClubPutter":
                    return SportsProductType.GolfClubPutter;
                case "GolfClubs":
                    return SportsProductType.GolfClubs;
                case "GolfClubWedge":
                    return SportsProductType.GolfClubWedge;
                case "GolfClubWood":
                    return SportsProductType.GolfClubWood;
                default:
                    return SportsProductType.SportingGoods;
            }
        }
        #endregion
    }
}
