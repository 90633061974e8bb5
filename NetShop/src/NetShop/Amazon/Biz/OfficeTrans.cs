/*
 * Converts one item's stored property rows into an Office product object, building one of four
 * product shapes (office products, writing instruments, paper products or educational supplies)
 * chosen by the keys string. TransData works in two phases. First it walks the property rows for
 * the given item and fills the chosen shape's single-valued fields, plus shared length holders and
 * string lists. Then it attaches each holder with a positive value and each non-empty list, and
 * applies sell-property overrides that can replace fields and mark the item as a variation child.
 * Small private mappers turn stored strings into line sizes, unit enums and variation-theme enums,
 * and each falls back to a fixed default on unknown input.
 */
using System.Collections.Generic;
using System.Text;
using NetShop.Amazon.Request;
using DataUtil;
using System;
using Renrafen.CommonUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Translator for the Office category. TransData is its only public member; every other member
    /// is a private string-to-value mapper that TransData calls. The class declares no fields, so
    /// every call builds its objects from scratch and separate calls share no state.
    /// </summary>
    public class OfficeTrans : BaseTrans
    {
        #region BaseTrans 成员
        /// <summary>
        /// Returns an Office whose ProductType.Item is the shape named by keys. Data comes from the
        /// row group dicSpProperty[itemId], from the sellProInfos string on entSpSellProperty, and
        /// from spItemDTO's country and warnings. spItemDTO must be non-null whenever dicSpProperty
        /// contains itemId, because its CountryOfOrigion and Warnings are read at that point. The
        /// declared return type is object, so the result has to be cast to Office to reach its
        /// fields.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<DataUtil.Entity>> dicSpProperty,
           DataUtil.Entity entSpSellProperty, Dictionary<int, IList<DataUtil.Entity>> dicSpSellProperty,
           Dictionary<int, DataUtil.Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            Office office = new Office();
            OfficeProductType productType = new OfficeProductType();
            OfficeProducts officeProducts = new OfficeProducts();
            OfficeProductsVariationData officeVariationData = new OfficeProductsVariationData();
            WritingInstruments writingInstruments = new WritingInstruments();
            WritingInstrumentsVariationData writingVariationData = new WritingInstrumentsVariationData();
            PaperProducts paperProducts = new PaperProducts();
            PaperProductsVariationData paperVariationData = new PaperProductsVariationData();
            EducationalSupplies educationalSupplies = new EducationalSupplies();
            EducationalSuppliesVariationData educationalVariationData = new EducationalSuppliesVariationData();
            // Length holders like this one are created empty and filled piecewise. The number and
            // its unit arrive as separate property rows in either order. The holder is attached to
            // the product only after the loop, and only once its Value is above zero.
            LengthDimension maximumExpandableSize = new LengthDimension();

            // Multi-valued attributes collect one entry per matching row, in row order. For
            // example, three InkColor rows become a three-element array. Duplicate values are kept
            // as they arrive.
            List<string> inkColorList = new List<string> { };

            List<string> materialTypeList = new List<string> { };

            List<string> tipDescriptionList = new List<string> { };

            // These holders are shared by all four branches. Each branch's switch decides which
            // holders it fills, and the matching branch in the second phase decides which of them
            // it attaches.
            LengthDimension lineSize = new LengthDimension();

            LengthDimension coreDiameter = new LengthDimension();

            LengthDimension fastenerCapacity = new LengthDimension();

            LengthDimension diameter = new LengthDimension();

            // There is one color specification per product shape. Only the one that matches keys
            // is ever filled, and only from the sell properties, never from the ordinary property
            // rows.
            OfficeProductsColorSpecification officeProductsColorSpecification = new OfficeProductsColorSpecification();

            WritingInstrumentsColorSpecification wrColorSpecification = new WritingInstrumentsColorSpecification();

            PaperProductsColorSpecification paperColorSpecification = new PaperProductsColorSpecification();

            EducationalSuppliesColorSpecification educationalColorSpecification = new EducationalSuppliesColorSpecification();

            // This is the raw theme string as stored. Later, a non-empty value here marks the
            // product as a variation parent, separately from the mapped enum kept on the variation
            // data.
            string variationTheme = null;
            // With no property rows at all, the loop is skipped. CountryOfOrigin and Warnings then
            // stay unset, and only the sell-property phase can add data to the product.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                foreach (int pId in dicSpProperty.Keys)
                {
                    // Only the row group keyed by itemId is used, and groups for other ids are
                    // ignored. Dictionary keys are unique, so at most one group matches and its
                    // body runs at most once.
                    if (pId == itemId)//属于某个值类型的所有属性
                    {
                        foreach (DataUtil.Entity entSpProperty in dicSpProperty[pId])//某个值类型中的某个属性
                        {
                            string propvalue = entSpProperty.GetString("value");
                            // A row is skipped when its value, its propertyKeys or the keys
                            // argument is empty. A blank value therefore never clears a field that
                            // an earlier row already set.
                            if (!string.IsNullOrEmpty(propvalue) && !string.IsNullOrEmpty(entSpProperty.GetString("propertyKeys")) && !string.IsNullOrEmpty(keys))
                            {
                                // A propertyKeys value with no case in this branch falls to
                                // default and is ignored. For single-valued fields, a later row
                                // with the same key overwrites an earlier one, so the last row
                                // wins.
                                if (keys == "OfficeProducts")
                                {
                                    switch (entSpProperty.GetString("propertyKeys"))
                                    {
                                        // The value and the unit go into the same holder object.
                                        // MaximumExpandableSize 12 plus
                                        // MaximumExpandableSizeUnitOfMeasure cm therefore yields
                                        // 12 CM, whichever row comes first.
                                        case "MaximumExpandableSize": maximumExpandableSize.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "MaximumExpandableSizeUnitOfMeasure": maximumExpandableSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "InkColor": inkColorList.Add(propvalue); break;
                                        // GetLineSize maps the known size labels to numbers and
                                        // any other label to 0.3. An unrecognised label still
                                        // yields a positive value, so the holder gets attached.
                                        // The unit is set only by a LineSizeUnitOfMeasure row.
                                        case "LineSize": lineSize.Value = GetLineSize(propvalue); break;
                                        case "LineSizeUnitOfMeasure": lineSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        // Recycled-content numbers are stored only when the
                                        // converted value is above zero, and the matching
                                        // Specified flag is raised at the same time. A value of 0
                                        // or less leaves the flag false.
                                        case "RecycledContentPercentage": if (DataConvert.ToDecimal(propvalue) > 0) { officeProducts.RecycledContentPercentage = DataConvert.ToDecimal(propvalue); officeProducts.RecycledContentPercentageSpecified = true; } break;
                                        case "PreConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { officeProducts.PreConsumerRecycledContent = DataConvert.ToDecimal(propvalue); officeProducts.PreConsumerRecycledContentSpecified = true; } break;
                                        case "PostConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { officeProducts.PostConsumerRecycledContent = DataConvert.ToDecimal(propvalue); officeProducts.PostConsumerRecycledContentSpecified = true; } break;
                                        case "MediaStorageCapacity": officeProducts.MediaStorageCapacity = propvalue; break;
                                        case "CoreDiameter": coreDiameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "CoreDiameterUnitOfMeasure": coreDiameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        // The count is checked as an integer but stored as the
                                        // original string, so "4" is stored as "4" and "0" is
                                        // dropped. NumberOfHoles, BrightnessRating and
                                        // ItemPackageQuantity follow the same rule.
                                        case "NumberOfFasteners": if (DataConvert.ToInt(propvalue) > 0) { officeProducts.NumberOfFasteners = propvalue; } break;
                                        case "FastenerCapacity": fastenerCapacity.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "FastenerCapacityUnitOfMeasure": fastenerCapacity.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "SpecialFeatures": officeProducts.SpecialFeatures = propvalue; break;
                                        case "MaterialType": materialTypeList.Add(propvalue); break;
                                        case "ClosureType": officeProducts.ClosureType = propvalue; break;
                                        case "NumberOfHoles": if (DataConvert.ToInt(propvalue) > 0) { officeProducts.NumberOfHoles = propvalue; } break;
                                        case "CoverMaterial": officeProducts.CoverMaterial = propvalue; break;
                                        case "TabCutType": officeProducts.TabCutType = propvalue; break;
                                        case "TabPosition": officeProducts.TabPosition = propvalue; break;
                                        // IsPrePrinted has no range check. Its Specified flag is
                                        // set for every non-empty value, whatever
                                        // DataConvert.ToBoolean makes of the string.
                                        case "IsPrePrinted": officeProducts.IsPrePrinted = DataConvert.ToBoolean(propvalue); officeProducts.IsPrePrintedSpecified = true; break;
                                        case "CoatingDescription": officeProducts.CoatingDescription = propvalue; break;
                                        case "PaperFinish": officeProducts.PaperFinish = propvalue; break;
                                        case "PaperSize": officeProducts.PaperSize = propvalue; break;
                                        case "BrightnessRating": if (DataConvert.ToInt(propvalue) > 0) { officeProducts.BrightnessRating = propvalue; } break;
                                        case "BallpointPenType": officeProducts.BallpointPenType = propvalue; break;
                                        case "TipDescription": tipDescriptionList.Add(propvalue); break;
                                        case "Diameter": diameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "DiameterUnitOfMeasure": diameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "PencilLeadHardness": officeProducts.PencilLeadHardness = propvalue; break;
                                        case "PointType": officeProducts.PointType = propvalue; break;
                                        case "PaperCornerType": officeProducts.PaperCornerType = propvalue; break;
                                        case "ItemPackageQuantity": if (DataConvert.ToInt(propvalue) > 0) { officeProducts.ItemPackageQuantity = propvalue; } break;
                                        // The theme is kept twice: the raw string goes into
                                        // variationTheme and the mapped enum goes onto the
                                        // variation data. An unrecognised theme string maps to
                                        // Color.
                                        case "VariationTheme": variationTheme = propvalue; officeVariationData.VariationTheme = GetOfficeProductsVariationDataVariationTheme(propvalue); officeVariationData.VariationThemeSpecified = true; break;
                                        default: break;
                                    }
                                }
                                else if (keys == "WritingInstruments")
                                {
                                    // Writing instruments accept a narrower key set than office
                                    // products. Rows for expandable size, core diameter,
                                    // fasteners, holes or paper attributes fall to default here,
                                    // and the matching holders are not attached later either.
                                    switch (entSpProperty.GetString("propertyKeys"))
                                    {
                                        case "InkColor": inkColorList.Add(propvalue); break;
                                        case "LineSize": lineSize.Value = GetLineSize(propvalue); break;
                                        case "LineSizeUnitOfMeasure": lineSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "RecycledContentPercentage": if (DataConvert.ToDecimal(propvalue) > 0) { writingInstruments.RecycledContentPercentage = DataConvert.ToDecimal(propvalue); writingInstruments.RecycledContentPercentageSpecified = true; } break;
                                        case "PreConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { writingInstruments.PreConsumerRecycledContent = DataConvert.ToDecimal(propvalue); writingInstruments.PreConsumerRecycledContentSpecified = true; } break;
                                        case "PostConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { writingInstruments.PostConsumerRecycledContent = DataConvert.ToDecimal(propvalue); writingInstruments.PostConsumerRecycledContentSpecified = true; } break;
                                        case "SpecialFeatures": writingInstruments.SpecialFeatures = propvalue; break;
                                        case "MaterialType": materialTypeList.Add(propvalue); break;
                                        case "BallpointPenType": writingInstruments.BallpointPenType = propvalue; break;
                                        case "TipDescription": tipDescriptionList.Add(propvalue); break;
                                        case "Diameter": diameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "DiameterUnitOfMeasure": diameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "PencilLeadHardness": writingInstruments.PencilLeadHardness = propvalue; break;
                                        case "PointType": writingInstruments.PointType = propvalue; break;
                                        case "ItemPackageQuantity": if (DataConvert.ToInt(propvalue) > 0) { writingInstruments.ItemPackageQuantity = propvalue; } break;
                                        case "VariationTheme": variationTheme = propvalue; writingVariationData.VariationTheme = GetWritingInstrumentsVariationDataVariationTheme(propvalue); writingVariationData.VariationThemeSpecified = true; break;
                                        default: break;
                                    }
                                }
                                else if (keys == "PaperProducts")
                                {
                                    // Paper products have no cases for ink color, line size,
                                    // material type or tip description. The string lists and the
                                    // line-size holder therefore stay empty whenever keys is
                                    // PaperProducts.
                                    switch (entSpProperty.GetString("propertyKeys"))
                                    {
                                        case "MaximumExpandableSize": maximumExpandableSize.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "MaximumExpandableSizeUnitOfMeasure": maximumExpandableSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "RecycledContentPercentage": if (DataConvert.ToDecimal(propvalue) > 0) { paperProducts.RecycledContentPercentage = DataConvert.ToDecimal(propvalue); paperProducts.RecycledContentPercentageSpecified = true; } break;
                                        case "PreConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { paperProducts.PreConsumerRecycledContent = DataConvert.ToDecimal(propvalue); paperProducts.PreConsumerRecycledContentSpecified = true; } break;
                                        case "PostConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { paperProducts.PostConsumerRecycledContent = DataConvert.ToDecimal(propvalue); paperProducts.PostConsumerRecycledContentSpecified = true; } break;
                                        case "CoreDiameter": coreDiameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "CoreDiameterUnitOfMeasure": coreDiameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "NumberOfFasteners": if (DataConvert.ToInt(propvalue) > 0) { paperProducts.NumberOfFasteners = propvalue; } break;
                                        case "FastenerCapacity": fastenerCapacity.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "FastenerCapacityUnitOfMeasure": fastenerCapacity.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "SpecialFeatures": paperProducts.SpecialFeatures = propvalue; break;
                                        case "ClosureType": paperProducts.ClosureType = propvalue; break;
                                        case "NumberOfHoles": if (DataConvert.ToInt(propvalue) > 0) { paperProducts.NumberOfHoles = propvalue; } break;
                                        case "CoverMaterial": paperProducts.CoverMaterial = propvalue; break;
                                        case "TabCutType": paperProducts.TabCutType = propvalue; break;
                                        case "TabPosition": paperProducts.TabPosition = propvalue; break;
                                        case "IsPrePrinted": paperProducts.IsPrePrinted = DataConvert.ToBoolean(propvalue); paperProducts.IsPrePrintedSpecified = true; break;
                                        case "CoatingDescription": paperProducts.CoatingDescription = propvalue; break;
                                        case "PaperFinish": paperProducts.PaperFinish = propvalue; break;
                                        case "PaperSize": paperProducts.PaperSize = propvalue; break;
                                        case "BrightnessRating": if (DataConvert.ToInt(propvalue) > 0) { paperProducts.BrightnessRating = propvalue; } break;
                                        case "Diameter": diameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "DiameterUnitOfMeasure": diameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "PaperCornerType": paperProducts.PaperCornerType = propvalue; break;
                                        case "ItemPackageQuantity": if (DataConvert.ToInt(propvalue) > 0) { paperProducts.ItemPackageQuantity = propvalue; } break;
                                        case "VariationTheme": variationTheme = propvalue; paperVariationData.VariationTheme = GetPaperProductsVariationDataVariationTheme(propvalue); paperVariationData.VariationThemeSpecified = true; break;
                                        default: break;
                                    }
                                }
                                else if (keys == "EducationalSupplies")
                                {
                                    // This branch mirrors the office-products mapping onto the
                                    // EducationalSupplies object. It uses its own theme mapper,
                                    // which knows the same five theme names as the office one.
                                    switch (entSpProperty.GetString("propertyKeys"))
                                    {
                                        case "VariationTheme": variationTheme = propvalue; educationalVariationData.VariationTheme = GetEducationalSuppliesVariationDataVariationTheme(propvalue); educationalVariationData.VariationThemeSpecified = true; break;
                                        case "MaximumExpandableSize": maximumExpandableSize.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "MaximumExpandableSizeUnitOfMeasure": maximumExpandableSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "InkColor": inkColorList.Add(propvalue); break;
                                        case "LineSize": lineSize.Value = GetLineSize(propvalue); break;
                                        case "LineSizeUnitOfMeasure": lineSize.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "RecycledContentPercentage": if (DataConvert.ToDecimal(propvalue) > 0) { educationalSupplies.RecycledContentPercentage = DataConvert.ToDecimal(propvalue); educationalSupplies.RecycledContentPercentageSpecified = true; } break;
                                        case "PreConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { educationalSupplies.PreConsumerRecycledContent = DataConvert.ToDecimal(propvalue); educationalSupplies.PreConsumerRecycledContentSpecified = true; } break;
                                        case "PostConsumerRecycledContent": if (DataConvert.ToDecimal(propvalue) > 0) { educationalSupplies.PostConsumerRecycledContent = DataConvert.ToDecimal(propvalue); educationalSupplies.PostConsumerRecycledContentSpecified = true; } break;
                                        case "MediaStorageCapacity": educationalSupplies.MediaStorageCapacity = propvalue; break;
                                        case "CoreDiameter": coreDiameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "CoreDiameterUnitOfMeasure": coreDiameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "NumberOfFasteners": if (DataConvert.ToInt(propvalue) > 0) { educationalSupplies.NumberOfFasteners = propvalue; } break;
                                        case "FastenerCapacity": fastenerCapacity.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "FastenerCapacityUnitOfMeasure": fastenerCapacity.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "SpecialFeatures": educationalSupplies.SpecialFeatures = propvalue; break;
                                        case "ClosureType": educationalSupplies.ClosureType = propvalue; break;
                                        case "NumberOfHoles": if (DataConvert.ToInt(propvalue) > 0) { educationalSupplies.NumberOfHoles = propvalue; } break;
                                        case "CoverMaterial": educationalSupplies.CoverMaterial = propvalue; break;
                                        case "TabCutType": educationalSupplies.TabCutType = propvalue; break;
                                        case "TabPosition": educationalSupplies.TabPosition = propvalue; break;
                                        case "IsPrePrinted": educationalSupplies.IsPrePrinted = DataConvert.ToBoolean(propvalue); educationalSupplies.IsPrePrintedSpecified = true; break;
                                        case "CoatingDescription": educationalSupplies.CoatingDescription = propvalue; break;
                                        case "PaperFinish": educationalSupplies.PaperFinish = propvalue; break;
                                        case "PaperSize": educationalSupplies.PaperSize = propvalue; break;
                                        case "BrightnessRating": if (DataConvert.ToInt(propvalue) > 0) { educationalSupplies.BrightnessRating = propvalue; } break;
                                        case "BallpointPenType": educationalSupplies.BallpointPenType = propvalue; break;
                                        case "TipDescription": tipDescriptionList.Add(propvalue); break;
                                        case "Diameter": diameter.Value = DataConvert.ToDecimal(propvalue); break;
                                        case "DiameterUnitOfMeasure": diameter.unitOfMeasure = GetLengthUnitOfMeasure(propvalue); break;
                                        case "PencilLeadHardness": educationalSupplies.PencilLeadHardness = propvalue; break;
                                        case "PointType": educationalSupplies.PointType = propvalue; break;
                                        case "PaperCornerType": educationalSupplies.PaperCornerType = propvalue; break;
                                        case "ItemPackageQuantity": if (DataConvert.ToInt(propvalue) > 0) { educationalSupplies.ItemPackageQuantity = propvalue; } break;
                                        default: break;
                                    }
                                }

                            }
                        }
                        // Country and warnings are copied only when non-empty, with surrounding
                        // whitespace trimmed. They are copied only when itemId has a group in
                        // dicSpProperty, and this happens after that group's rows are processed.
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            office.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                        {
                            office.Warnings = spItemDTO.Warnings.Trim();
                        }
                    }
                }
            }
            // This is the second phase. It attaches what the loop gathered to the shape named by
            // keys, then layers the sell-property overrides on top. An empty or unknown keys
            // leaves productType.Item unset.
            if (!string.IsNullOrEmpty(keys))
            {
                if (keys == "OfficeProducts")
                {
                    // A holder whose Value is zero counts as absent, so a unit row without a
                    // matching value row contributes nothing to the output.
                    if (maximumExpandableSize.Value > 0) { officeProducts.MaximumExpandableSize = maximumExpandableSize; }
                    // Each list is copied into a new array of exactly its length, because the
                    // product exposes these attributes as string arrays rather than lists.
                    if (inkColorList.Count > 0) { string[] arr = new string[inkColorList.Count]; inkColorList.CopyTo(arr); officeProducts.InkColor = arr; }
                    if (materialTypeList.Count > 0) { string[] arr = new string[materialTypeList.Count]; materialTypeList.CopyTo(arr); officeProducts.MaterialType = arr; }
                    if (tipDescriptionList.Count > 0) { string[] arr = new string[tipDescriptionList.Count]; tipDescriptionList.CopyTo(arr); officeProducts.TipDescription = arr; }
                    if (lineSize.Value > 0) { officeProducts.LineSize = lineSize; }
                    if (coreDiameter.Value > 0) { officeProducts.CoreDiameter = coreDiameter; }
                    if (fastenerCapacity.Value > 0) { officeProducts.FastenerCapacity = fastenerCapacity; }
                    if (diameter.Value > 0) { officeProducts.Diameter = diameter; }

                    // A non-empty theme marks the item as a variation parent.
                    // VariationThemeSpecified was already raised in the loop, because the same row
                    // set both the theme string and the enum.
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        officeVariationData.Parentage = OfficeProductsVariationDataParentage.parent;
                        officeVariationData.VariationThemeSpecified = true;
                        officeProducts.VariationData = officeVariationData;
                    }
                    // When present, the sell properties describe this item as a concrete variant.
                    // They override selected fields and turn the variation data from parent into
                    // child.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper psHelper = new PropertySetValueHelper();
                        Dictionary<string, string> dic = null;
                        string sellinfor = entSpSellProperty.GetString("sellProInfos");
                        // GetSellProertyList, inherited from the base class, turns the
                        // sellProInfos string into key/value pairs. A null result skips the whole
                        // override block, and any parent marking set above stays in place.
                        dic = GetSellProertyList(sellinfor);
                        if (dic != null)
                        {
                            foreach (string propertyKey in dic.Keys)
                            {
                                // A Color sell property fills both Color and ColorMap with the
                                // same string, and attaches the specification to the product.
                                if (propertyKey == "Color")
                                {
                                    officeProductsColorSpecification.Color = dic[propertyKey];
                                    officeProductsColorSpecification.ColorMap = dic[propertyKey];
                                    officeProducts.ColorSpecification = officeProductsColorSpecification;
                                }
                                else if (propertyKey == "LineSize")
                                {
                                    // Here a recognised label sets both the value and the MM unit;
                                    // for example, "1.0-1.9mm" gives 1.0 MM. An unrecognised label
                                    // changes nothing, unlike GetLineSize, which would fall back
                                    // to 0.3.
                                    switch(dic[propertyKey])
                                    {
                                        case "0.3mm":lineSize.Value = 0.3m;lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case"0.5mm":lineSize.Value = 0.5m;lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.7mm": lineSize.Value = 0.7m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.9mm": lineSize.Value = 0.9m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "1.0-1.9mm": lineSize.Value = 1.0m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "2mm-and-above": lineSize.Value = 2m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        default:
                                            break;
                                    }
                                    // The holder is attached even when the label was unknown, and
                                    // then it carries whatever the first phase left in it. It is
                                    // the same object that may already be attached, so the
                                    // override edits it in place.
                                    officeProducts.LineSize = lineSize;
                                }
                                else if (propertyKey == "MaximumExpandableSize")
                                {
                                    // A positive number overrides both the value and the unit,
                                    // with the unit fixed to CM. For example, "15" becomes 15 CM
                                    // even if the first phase set inches. Zero or less leaves the
                                    // earlier value alone.
                                    if (DataConvert.ToDecimal(dic[propertyKey]) > 0)
                                    {
                                        maximumExpandableSize.Value = DataConvert.ToDecimal(dic[propertyKey]);
                                        maximumExpandableSize.unitOfMeasure = LengthUnitOfMeasure.CM;
                                        officeProducts.MaximumExpandableSize = maximumExpandableSize;
                                    }
                                }
                                else if (propertyKey == "PaperSize")
                                {
                                    // PaperSize replaces any first-phase value with the
                                    // sell-property string exactly as stored.
                                    officeProducts.PaperSize = dic[propertyKey];
                                }
                            }
                            // Child is set after the parent check. Whenever the dictionary is
                            // non-null, the item ends up as a child, even if a VariationTheme row
                            // made it a parent above.
                            officeVariationData.Parentage = OfficeProductsVariationDataParentage.child;
                            officeVariationData.VariationThemeSpecified = true;
                            officeProducts.VariationData = officeVariationData;
                        }
                    }
                    // Every branch ends by placing its product object here. This assignment is the
                    // only way Item gets a value.
                    productType.Item = officeProducts;
                }
                else if (keys == "WritingInstruments")
                {
                    // Only the lists and holders the writing-instruments loop can fill are
                    // attached here: ink color, material type, tip description, line size and
                    // diameter.
                    if (inkColorList.Count > 0) { string[] arr = new string[inkColorList.Count]; inkColorList.CopyTo(arr); writingInstruments.InkColor = arr; }
                    if (materialTypeList.Count > 0) { string[] arr = new string[materialTypeList.Count]; materialTypeList.CopyTo(arr); writingInstruments.MaterialType = arr; }
                    if (tipDescriptionList.Count > 0) { string[] arr = new string[tipDescriptionList.Count]; tipDescriptionList.CopyTo(arr); writingInstruments.TipDescription = arr; }
                    if (lineSize.Value > 0) { writingInstruments.LineSize = lineSize; }
                    if (diameter.Value > 0) { writingInstruments.Diameter = diameter; }
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        writingVariationData.Parentage = WritingInstrumentsVariationDataParentage.parent;
                        writingVariationData.VariationThemeSpecified = true;
                        writingInstruments.VariationData = writingVariationData;
                    }
                    // This follows the office-products override pattern, but only Color and
                    // LineSize have cases here. Other sell-property keys are ignored.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper psHelper = new PropertySetValueHelper();
                        Dictionary<string, string> dic = null;
                        string sellinfor = entSpSellProperty.GetString("sellProInfos");
                        dic = GetSellProertyList(sellinfor);
                        if (dic != null)
                        {
                            foreach (string propertyKey in dic.Keys)
                            {
                                if (propertyKey == "Color")
                                {
                                    wrColorSpecification.Color = dic[propertyKey];
                                    wrColorSpecification.ColorMap = dic[propertyKey];
                                    writingInstruments.ColorSpecification = wrColorSpecification;
                                }
                                else if (propertyKey == "LineSize")
                                {
                                    switch (dic[propertyKey])
                                    {
                                        case "0.3mm": lineSize.Value = 0.3m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.5mm": lineSize.Value = 0.5m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.7mm": lineSize.Value = 0.7m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.9mm": lineSize.Value = 0.9m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "1.0-1.9mm": lineSize.Value = 1.0m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "2mm-and-above": lineSize.Value = 2m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        default:
                                            break;
                                    }
                                    writingInstruments.LineSize = lineSize;
                                }
                            }
                            // As in the other branches, a parsed sell-property dictionary makes
                            // the item a child, whatever parent marking was set above.
                            writingVariationData.Parentage = WritingInstrumentsVariationDataParentage.child;
                            writingVariationData.VariationThemeSpecified = true;
                            writingInstruments.VariationData = writingVariationData;
                        }
                    }
                    // The writing-instruments object becomes the product type's item, complete
                    // with any variation data set above.
                    productType.Item = writingInstruments;
                }
                else if (keys == "PaperProducts")
                {
                    // Paper products attach expandable size, core diameter, fastener capacity and
                    // diameter. Ink color, material, tip and line-size data are not attached in
                    // this branch.
                    if (maximumExpandableSize.Value > 0) { paperProducts.MaximumExpandableSize = maximumExpandableSize; }
                    if (coreDiameter.Value > 0) { paperProducts.CoreDiameter = coreDiameter; }
                    if (fastenerCapacity.Value > 0) { paperProducts.FastenerCapacity = fastenerCapacity; }
                    if (diameter.Value > 0) { paperProducts.Diameter = diameter; }
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        paperVariationData.Parentage = PaperProductsVariationDataParentage.parent;
                        paperVariationData.VariationThemeSpecified = true;
                        paperProducts.VariationData = paperVariationData;
                    }
                    // Paper overrides cover Color, MaximumExpandableSize and PaperSize. A LineSize
                    // sell property has no case here and is ignored.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper psHelper = new PropertySetValueHelper();
                        Dictionary<string, string> dic = null;
                        string sellinfor = entSpSellProperty.GetString("sellProInfos");
                        dic = GetSellProertyList(sellinfor);
                        if (dic != null)
                        {
                            foreach (string propertyKey in dic.Keys)
                            {
                                if (propertyKey == "Color")
                                {
                                    paperColorSpecification.Color = dic[propertyKey];
                                    paperColorSpecification.ColorMap = dic[propertyKey];
                                    paperProducts.ColorSpecification = paperColorSpecification;
                                }
                                else if (propertyKey == "MaximumExpandableSize")
                                {
                                    if (DataConvert.ToDecimal(dic[propertyKey]) > 0)
                                    {
                                        maximumExpandableSize.Value = DataConvert.ToDecimal(dic[propertyKey]);
                                        maximumExpandableSize.unitOfMeasure = LengthUnitOfMeasure.CM;
                                        paperProducts.MaximumExpandableSize = maximumExpandableSize;
                                    }
                                }
                                else if (propertyKey == "PaperSize")
                                {
                                    paperProducts.PaperSize = dic[propertyKey];
                                }
                            }
                            // A parsed sell-property dictionary turns the paper item into a
                            // variation child, replacing any parent marking.
                            paperVariationData.Parentage = PaperProductsVariationDataParentage.child;
                            paperVariationData.VariationThemeSpecified = true;
                            paperProducts.VariationData = paperVariationData;
                        }
                    }
                    // The paper-products object becomes the product type's item.
                    productType.Item = paperProducts;
                }
                else if (keys == "EducationalSupplies")
                {
                    // Educational supplies attach expandable size, the ink-color and tip lists,
                    // and the line-size, core-diameter, fastener-capacity and diameter holders,
                    // each under the same positive-value or non-empty rule.
                    if (maximumExpandableSize.Value > 0) { educationalSupplies.MaximumExpandableSize = maximumExpandableSize; }
                    if (inkColorList.Count > 0) { string[] arr = new string[inkColorList.Count]; inkColorList.CopyTo(arr); educationalSupplies.InkColor = arr; }
                    if (tipDescriptionList.Count > 0) { string[] arr = new string[tipDescriptionList.Count]; tipDescriptionList.CopyTo(arr); educationalSupplies.TipDescription = arr; }
                    if (lineSize.Value > 0) { educationalSupplies.LineSize = lineSize; }
                    if (coreDiameter.Value > 0) { educationalSupplies.CoreDiameter = coreDiameter; }
                    if (fastenerCapacity.Value > 0) { educationalSupplies.FastenerCapacity = fastenerCapacity; }
                    if (diameter.Value > 0) { educationalSupplies.Diameter = diameter; }
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        educationalVariationData.Parentage = EducationalSuppliesVariationDataParentage.parent;
                        educationalVariationData.VariationThemeSpecified = true;
                        educationalSupplies.VariationData = educationalVariationData;
                    }
                    // This uses the same override set as office products: Color, LineSize (mapped
                    // to MM), MaximumExpandableSize (fixed to CM) and PaperSize.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper psHelper = new PropertySetValueHelper();
                        Dictionary<string, string> dic = null;
                        string sellinfor = entSpSellProperty.GetString("sellProInfos");
                        dic = GetSellProertyList(sellinfor);
                        if (dic != null)
                        {
                            foreach (string propertyKey in dic.Keys)
                            {
                                if (propertyKey == "Color")
                                {
                                    educationalColorSpecification.Color = dic[propertyKey];
                                    educationalColorSpecification.ColorMap = dic[propertyKey];
                                    educationalSupplies.ColorSpecification = educationalColorSpecification;
                                }
                                else if (propertyKey == "LineSize")
                                {
                                    switch (dic[propertyKey])
                                    {
                                        case "0.3mm": lineSize.Value = 0.3m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.5mm": lineSize.Value = 0.5m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.7mm": lineSize.Value = 0.7m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "0.9mm": lineSize.Value = 0.9m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "1.0-1.9mm": lineSize.Value = 1.0m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        case "2mm-and-above": lineSize.Value = 2m; lineSize.unitOfMeasure = LengthUnitOfMeasure.MM;
                                            break;
                                        default:
                                            break;
                                    }
                                    educationalSupplies.LineSize = lineSize;
                                }
                                else if (propertyKey == "MaximumExpandableSize")
                                {
                                    if (DataConvert.ToDecimal(dic[propertyKey]) > 0)
                                    {
                                        maximumExpandableSize.Value = DataConvert.ToDecimal(dic[propertyKey]);
                                        maximumExpandableSize.unitOfMeasure = LengthUnitOfMeasure.CM;
                                        educationalSupplies.MaximumExpandableSize = maximumExpandableSize;
                                    }
                                }
                                else if (propertyKey == "PaperSize")
                                {
                                    educationalSupplies.PaperSize = dic[propertyKey];
                                }
                            }
                            // A parsed sell-property dictionary makes the educational item a
                            // child, overriding the parent marking from the theme check.
                            educationalVariationData.Parentage = EducationalSuppliesVariationDataParentage.child;
                            educationalVariationData.VariationThemeSpecified = true;
                            educationalSupplies.VariationData = educationalVariationData;
                        }
                    }

                    // The educational-supplies object becomes the product type's item.
                    productType.Item = educationalSupplies;
                }
            }
            // ProductType is assigned even when keys matched nothing. The returned Office then
            // holds an empty ProductType rather than a null one.
            office.ProductType = productType;
            return office;
        }
        #endregion

        #region GetLineSize
        /// <summary>
        /// Maps a line-size label to its number, matching labels exactly and case-sensitively. A
        /// range label maps to its lower bound, so "1.0-1.9mm" gives 1.0 and "2mm-and-above" gives
        /// 2. No unit is returned; it must come from a separate row.
        /// </summary>
        private decimal GetLineSize(string values)
        {
            switch(values)
            {
                case "0.3mm":return 0.3m;
                case "0.5mm":return 0.5m;
                case "0.7mm":return 0.7m;
                case "0.9mm":return 0.9m;
                case "1.0-1.9mm":return 1.0m;
                case "2mm-and-above":return 2m;
                // Any other label, including a differently spelled one such as "0.5 mm" with a
                // space, yields 0.3.
                default:return 0.3m;
            }
        }
        #endregion

        #region GetEducationalSuppliesVariationDataVariationTheme
        /// <summary>
        /// Maps a stored theme string to the educational-supplies theme enum. Matching is exact and
        /// case-sensitive, so "color" does not match "Color".
        /// </summary>
        private EducationalSuppliesVariationDataVariationTheme GetEducationalSuppliesVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color": return EducationalSuppliesVariationDataVariationTheme.Color;
                case "ColorPaperSize": return EducationalSuppliesVariationDataVariationTheme.ColorPaperSize;
                case "LineSize": return EducationalSuppliesVariationDataVariationTheme.LineSize;
                case "MaximumExpandableSize": return EducationalSuppliesVariationDataVariationTheme.MaximumExpandableSize;
                case "PaperSize": return EducationalSuppliesVariationDataVariationTheme.PaperSize;
                // An unknown theme falls back to Color rather than failing, so a misspelled theme
                // still produces a Color variation.
                default: return EducationalSuppliesVariationDataVariationTheme.Color;
            }
        }
        #endregion

        #region GetPaperProductsVariationDataVariationTheme
        /// <summary>
        /// Paper products know four themes. "LineSize" is not among them and falls to the Color
        /// default.
        /// </summary>
        private PaperProductsVariationDataVariationTheme GetPaperProductsVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color": return PaperProductsVariationDataVariationTheme.Color;
                case "ColorPaperSize": return PaperProductsVariationDataVariationTheme.ColorPaperSize;
                case "MaximumExpandableSize": return PaperProductsVariationDataVariationTheme.MaximumExpandableSize;
                case "PaperSize": return PaperProductsVariationDataVariationTheme.PaperSize;
                default: return PaperProductsVariationDataVariationTheme.Color;
            }
        }
        #endregion

        #region GetWritingInstrumentsVariationDataVariationTheme
        /// <summary>
        /// Writing instruments know only the Color and LineSize themes. "PaperSize", or any other
        /// string, becomes Color.
        /// </summary>
        private WritingInstrumentsVariationDataVariationTheme GetWritingInstrumentsVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color": return WritingInstrumentsVariationDataVariationTheme.Color;
                case "LineSize": return WritingInstrumentsVariationDataVariationTheme.LineSize;
                default: return WritingInstrumentsVariationDataVariationTheme.Color;
            }
        }
        #endregion

        #region GetOfficeProductsVariationDataVariationTheme
        /// <summary>
        /// The office-products mapper knows the same five theme names as the educational one, and
        /// it also falls back to Color.
        /// </summary>
        private OfficeProductsVariationDataVariationTheme GetOfficeProductsVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color": return OfficeProductsVariationDataVariationTheme.Color;
                case "ColorPaperSize": return OfficeProductsVariationDataVariationTheme.ColorPaperSize;
                case "LineSize": return OfficeProductsVariationDataVariationTheme.LineSize;
                case "MaximumExpandableSize": return OfficeProductsVariationDataVariationTheme.MaximumExpandableSize;
                case "PaperSize": return OfficeProductsVariationDataVariationTheme.PaperSize;
                default: return OfficeProductsVariationDataVariationTheme.Color;
            }
        }
        #endregion


        #region GetLengthUnitOfMeasure
        /// <summary>
        /// Unit strings are upper-cased before matching, so "cm", "Cm" and "CM" all give CM. Empty
        /// values never reach this method, because empty rows are skipped before any switch runs.
        /// </summary>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            switch (values.ToUpper())
            {
                case "CM": return LengthUnitOfMeasure.CM;
                case "FT": return LengthUnitOfMeasure.FT;
                case "IN": return LengthUnitOfMeasure.IN;
                case "M": return LengthUnitOfMeasure.M;
                case "MM": return LengthUnitOfMeasure.MM;
                // Any unrecognised unit, such as "inch" or "mm.", falls back to IN.
                default: return LengthUnitOfMeasure.IN;
            }
        }
        #endregion
    }
}
