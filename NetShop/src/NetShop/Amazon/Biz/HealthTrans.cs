/*
 * Converts one shop item's stored property rows into a Health product object with a
 * category-specific payload, either a HealthMisc or a PersonalCareAppliances record chosen by the
 * keys string. TransData runs in two phases. First it scans the property rows that belong to
 * itemId and routes each (propertyKeys, value) pair into the chosen record, a set of list buffers
 * or dimension buffers. Then it copies the non-empty lists into arrays, attaches dimensions only
 * when they are positive, adds warnings from the item DTO and marks the variation data as parent
 * or child. The private helpers map text to enum values, falling back to a default when nothing
 * matches.
 */
using System;

using System.Collections.Generic;
using System.Text;
using NetShop.Amazon.Request;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Health-category converter. All of its work happens in TransData, plus four string-to-enum
    /// helpers that TransData calls while reading property rows.
    /// </summary>
    public class HealthTrans : BaseTrans
    {
        /// <summary>
        /// Returns a Health object whose ProductType.Item is the filled HealthMisc or
        /// PersonalCareAppliances record. With any other keys value, it returns a Health object
        /// whose ProductType has no Item. spItemDTO must be non-null: it is read for warnings in
        /// both branches, and for country of origin when rows for itemId exist.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, DataUtil.Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Both candidate category records are built up front, but a call only ever fills and
            // attaches the one that matches keys. The other is discarded.
            Health product = new Health();
            HealthProductType itemType = new HealthProductType();
            HealthMisc healthMisc = new HealthMisc();
            HealthMiscVariationData vDhealthMisc = new HealthMiscVariationData();
            PersonalCareAppliances personalCareAppliances = new PersonalCareAppliances();
            PersonalCareAppliancesVariationData vDpca = new PersonalCareAppliancesVariationData();

            // The buffers in this block are shared by both branches. Only one branch runs per
            // call, so the buffers never mix values from the two categories.
            List<string> ingredietnts = new List<string>();
            List<string> materialTypes = new List<string>();

            // Dimension buffers hold a value and a unit that come from separate rows. They are
            // attached to the record only after the loop, and only if the value turns out
            // positive.
            DateIntegerDimension lifeExpectancy = new DateIntegerDimension();
            LengthDimension itemDiameter = new LengthDimension();
            LengthDimension baseCurveRadius = new LengthDimension();

            List<string> ItemSpecialtys = new List<string>();
            List<string> SkinTypes = new List<string>();
            List<string> SkinTones = new List<string>();
            List<string> HairTypes = new List<string>();

            List<string> FinishTypes = new List<string>();

           

            // Keeps the raw VariationTheme text, separately from the mapped enum. Any non-empty
            // text, even text that maps to the default theme, later makes the record a variation
            // parent.
            string variationTheme = null;
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // Walks every key but acts only on the one equal to itemId, so rows stored for
                // other items never reach the record.
                foreach (int id in dicSpProperty.Keys)
                {
                    if (id == itemId)
                    {
                        foreach (Entity entProperty in dicSpProperty[id])
                        {
                            string value = entProperty.GetString("value");
                            // A row is skipped when its value or its propertyKeys is empty, or
                            // when keys is empty. This guarantees the unit helpers below never
                            // receive null or empty text.
                            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(entProperty.GetString("propertyKeys")) &&
                                !string.IsNullOrEmpty(keys))
                            {
                                // keys selects the mapping table. The row's propertyKeys picks the
                                // target field, and any propertyKeys without a case is silently
                                // ignored.
                                if (keys == "HealthMisc")
                                {
                                    switch (entProperty.GetString("propertyKeys"))
                                    {
                                        // The Specified flag is set together with the bool, so a
                                        // parsed false is still marked as supplied rather than
                                        // left in its unset state.
                                        case "IsAdultProduct":
                                            healthMisc.IsAdultProduct = DataConvert.ToBoolean(value);
                                            healthMisc.IsAdultProductSpecified = true;
                                            break;
                                        case "Ingredients":
                                            // Multi-valued properties are appended in row order.
                                            // Several rows with the same key each add one entry,
                                            // and duplicates are kept.
                                            ingredietnts.Add(value);
                                            break;
                                        case "MaterialType":
                                            materialTypes.Add(value);
                                            break;
                                        case "Indications":
                                            // Single-valued properties are overwritten, so if two
                                            // rows carry the same key, the later row wins.
                                            healthMisc.Indications = value;
                                            break;
                                        case "LensType":
                                            healthMisc.LensType = value;
                                            break;
                                        case "LifeExpectancy":
                                            // The text is stored only when it parses to a positive
                                            // integer. "12" is kept as "12", while "0" or "-3"
                                            // leave the buffer unset.
                                            if (DataConvert.ToInt(value) > 0)
                                            {
                                                lifeExpectancy.Value = value;
                                            }
                                            break;
                                        case "LifeExpectancyUnitOfMeasure":
                                            // The unit is recorded whether or not a value arrives.
                                            // A unit without a positive value is dropped when the
                                            // dimension is checked after the loop.
                                            lifeExpectancy.unitOfMeasure = GetDateUnitOfMeasure(value);
                                            break;
                                        case "ItemDiameter":
                                            // The value is parsed here. A result of 0 (the default
                                            // when no row supplies it) means the diameter is never
                                            // attached.
                                            itemDiameter.Value = DataConvert.ToDecimal(value);
                                            break;
                                        case "ItemDiameterUnitOfMeasure":
                                            itemDiameter.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                            break;
                                        case "BaseCurveRadius":
                                            baseCurveRadius.Value = DataConvert.ToDecimal(value);
                                            break;
                                        case "BaseCurveRadiusUnitOfMeasure":
                                            baseCurveRadius.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                            break;
                                        case "Directions":
                                            healthMisc.Directions = value;
                                            break;
                                        case "Pattern":
                                            healthMisc.Pattern = value;
                                            break;
                                        case "ItemSpecialty":
                                            ItemSpecialtys.Add(value);
                                            break;
                                        case "SkinType":
                                            SkinTypes.Add(value);
                                            break;
                                        case "SkinTone":
                                            SkinTones.Add(value);
                                            break;
                                        case "HairType":
                                            HairTypes.Add(value);
                                            break;
                                        case "ItemForm":
                                            healthMisc.ItemForm = value;
                                            break;
                                        case "Coverage":
                                            healthMisc.Coverage = value;
                                            break;
                                        case "OpticalPower":
                                            healthMisc.OpticalPower = value;
                                            break;
                                        case "FinishType":
                                            FinishTypes.Add(value);
                                            break;
                                        // Count and NumberOfItems follow the same positive-integer
                                        // rule as LifeExpectancy, but they stay as text on the
                                        // variation data.
                                        case "Count":
                                            if (DataConvert.ToInt(value) > 0)
                                            {
                                                vDhealthMisc.Count = value;
                                            }
                                            break;
                                        case "NumberOfItems":
                                            if (DataConvert.ToInt(value) > 0)
                                            {
                                                vDhealthMisc.NumberOfItems = value;
                                            }
                                            break;
                                        case "Flavor":
                                            vDhealthMisc.Flavor = value;
                                            break;
                                        case "VariationTheme":
                                            // The raw text feeds the parent check below, and its
                                            // mapped enum goes on the variation data. A theme not
                                            // listed in the mapper, such as "Scent2", is stored as
                                            // Color.
                                            variationTheme = value;//用于设置父子体判断
                                            vDhealthMisc.VariationTheme = GetHealthMiscVariationDataVariationTheme(value);
                                            vDhealthMisc.VariationThemeSpecified = true;
                                            break;
                                    }
                                }
                                else if (keys == "PersonalCareAppliances")
                                {
                                    // This table covers a subset of the HealthMisc keys. Keys such
                                    // as Ingredients, LensType, LifeExpectancy, OpticalPower and
                                    // Flavor fall through without effect in this branch.
                                    switch (entProperty.GetString("propertyKeys"))
                                    {
                                        case "IsAdultProduct":
                                            personalCareAppliances.IsAdultProduct = DataConvert.ToBoolean(value);
                                            personalCareAppliances.IsAdultProductSpecified = true;
                                            break;
                                        case "MaterialType":
                                            materialTypes.Add(value);
                                            break;
                                        case "Indications":
                                            personalCareAppliances.Indications = value;
                                            break;
                                        case "ItemDiameter":
                                            itemDiameter.Value = DataConvert.ToDecimal(value);
                                            break;
                                        case "ItemDiameterUnitOfMeasure":
                                            itemDiameter.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                            break;
                                        case "BaseCurveRadius":
                                            baseCurveRadius.Value = DataConvert.ToDecimal(value);
                                            break;
                                        case "BaseCurveRadiusUnitOfMeasure":
                                            baseCurveRadius.unitOfMeasure = GetLengthUnitOfMeasure(value);
                                            break;
                                        case "Directions":
                                            personalCareAppliances.Directions = value;
                                            break;
                                        case "Pattern":
                                            personalCareAppliances.Pattern = value;
                                            break;
                                        case "ItemSpecialty":
                                            ItemSpecialtys.Add(value);
                                            break;
                                        case "SkinType":
                                            SkinTypes.Add(value);
                                            break;
                                        case "SkinTone":
                                            SkinTones.Add(value);
                                            break;
                                        case "HairType":
                                            HairTypes.Add(value);
                                            break;
                                        case "ItemForm":
                                            personalCareAppliances.ItemForm = value;
                                            break;
                                        case "Coverage":
                                            personalCareAppliances.Coverage = value;
                                            break;
                                        case "FinishType":
                                            FinishTypes.Add(value);
                                            break;
                                        case "Count":
                                            if (DataConvert.ToInt(value) > 0)
                                            {
                                                vDpca.Count = value;
                                            }
                                            break;
                                        case "NumberOfItems":
                                            if (DataConvert.ToInt(value) > 0)
                                            {
                                                vDpca.NumberOfItems = value;
                                            }
                                            break;
                                        case "VariationTheme":
                                            // Same role as in the HealthMisc branch: a non-empty
                                            // variationTheme later marks the record as a variation parent.
                                            variationTheme = value;//用于设置父子体判断
                                            // The mapper only knows the appliance themes. Text
                                            // such as "Flavor", which is valid for HealthMisc, is
                                            // mapped to Color here.
                                            vDpca.VariationTheme = GetPersonalCareAppliancesVariationDataVariationTheme(value);
                                            vDpca.VariationThemeSpecified = true;
                                            break;
                                    }
                                }

                            }

                        }

                        //产地放在主表中
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            // Country of origin is set only inside the matching-item block. When
                            // dicSpProperty is null or empty, or has no entry for itemId, the
                            // product carries no country even if the DTO has one.
                            product.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }
                    }
                }
            }

            // Second phase: the buffered values are moved onto the record that keys selected. The
            // checks below leave any field with no data at its default.
            if (!string.IsNullOrEmpty(keys))
            {
                if (keys == "HealthMisc")
                {
                    if (ingredietnts.Count > 0)
                    {
                        // Lists are converted to arrays only when they hold entries, so a property
                        // with no rows stays unset instead of becoming an empty array.
                        string[] arrIngredietnts = new string[ingredietnts.Count];
                        ingredietnts.CopyTo(arrIngredietnts);
                        healthMisc.Ingredients = arrIngredietnts;
                    }

                    if (materialTypes.Count > 0)
                    {
                        string[] arrmaterialTypes = new string[materialTypes.Count];
                        materialTypes.CopyTo(arrmaterialTypes);
                        healthMisc.MaterialType = arrmaterialTypes;
                    }


                    if (ItemSpecialtys.Count > 0)
                    {
                        string[] arrItemSpecialtys = new string[ItemSpecialtys.Count];
                        ItemSpecialtys.CopyTo(arrItemSpecialtys);
                        healthMisc.ItemSpecialty = arrItemSpecialtys;
                    }

                    if (SkinTypes.Count > 0)
                    {
                        string[] arrSkinTypes = new string[SkinTypes.Count];
                        SkinTypes.CopyTo(arrSkinTypes);
                        healthMisc.SkinType = arrSkinTypes;
                    }

                    if (SkinTones.Count > 0)
                    {
                        string[] arrSkinTones = new string[SkinTones.Count];
                        SkinTones.CopyTo(arrSkinTones);
                        healthMisc.SkinTone = arrSkinTones;
                    }

                    if (HairTypes.Count > 0)
                    {
                        string[] arrHairTypes = new string[HairTypes.Count];
                        HairTypes.CopyTo(arrHairTypes);
                        healthMisc.HairType = arrHairTypes;
                    }

                    if (FinishTypes.Count > 0)
                    {
                        string[] arrFinishTypes = new string[FinishTypes.Count];
                        FinishTypes.CopyTo(arrFinishTypes);
                        healthMisc.FinishType = arrFinishTypes;
                    }

                    // The stored text is parsed again. If no positive LifeExpectancy row was seen,
                    // Value was never assigned and the whole dimension, including any unit, is
                    // left off.
                    if (DataConvert.ToInt(lifeExpectancy.Value) > 0)
                    {
                        healthMisc.LifeExpectancy = lifeExpectancy;
                    }


                    // Zero or negative diameters and curve radii are dropped together with their
                    // units. For example, a row "0.5" plus a row "mm" attaches 0.5 MM.
                    if (itemDiameter.Value > 0)
                    {
                        healthMisc.ItemDiameter = itemDiameter;
                    }

                    if (baseCurveRadius.Value > 0)
                    {
                        healthMisc.BaseCurveRadius = baseCurveRadius;
                    }

                    //警告词
                    if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                    {
                        // Warnings come from the item DTO, not from the property rows, and are
                        // trimmed before they are stored.
                        healthMisc.Warnings = spItemDTO.Warnings.Trim();
                    }

                    //父子关系
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        // A variation theme makes this record the parent. The same variation data
                        // object is reused, so Count, NumberOfItems and Flavor gathered above
                        // travel with it.
                        vDhealthMisc.Parentage = HealthMiscVariationDataParentage.parent;
                        vDhealthMisc.VariationThemeSpecified = true;
                        healthMisc.VariationData = vDhealthMisc;
                    }

                    // The child marking runs after the parent marking and overwrites Parentage. A
                    // record with both a theme and usable sell properties ends up as a child.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper helper = new PropertySetValueHelper();
                        Dictionary<string, string> dicSellValues = null;
                        string sellProInfos = entSpSellProperty.GetString("sellProInfos");
                        // The sell property text is parsed by the base class. A null result means
                        // the item is not treated as a variation child, and the record keeps
                        // whatever parent state it already has.
                        dicSellValues = GetSellProertyList(sellProInfos);
                        if (dicSellValues != null)
                        {
                            // The parsed sell values are applied to the variation data through the
                            // helper before Parentage is set to child.
                            helper.SetValues(vDhealthMisc, dicSellValues);
                            vDhealthMisc.Parentage = HealthMiscVariationDataParentage.child;
                            vDhealthMisc.VariationThemeSpecified = true;
                            healthMisc.VariationData = vDhealthMisc;
                        }
                    }

                    // Only the HealthMisc record is attached here. The PersonalCareAppliances
                    // object built at the start is left unused on this path.
                    itemType.Item = healthMisc;
                }
                else if (keys == "PersonalCareAppliances")
                {
                    // This branch repeats the HealthMisc array copying for the properties the
                    // appliance table collects. It has no Ingredients and no LifeExpectancy step.
                    if (materialTypes.Count > 0)
                    {
                        string[] arrMaterialTypes = new string[materialTypes.Count];
                        materialTypes.CopyTo(arrMaterialTypes);
                        personalCareAppliances.MaterialType = arrMaterialTypes;
                    }

                    if (ItemSpecialtys.Count > 0)
                    {
                        string[] arrItemSpecialtys = new string[ItemSpecialtys.Count];
                        ItemSpecialtys.CopyTo(arrItemSpecialtys);
                        personalCareAppliances.ItemSpecialty = arrItemSpecialtys;
                    }

                    if (SkinTypes.Count > 0)
                    {
                        string[] arrSkinTypes = new string[SkinTypes.Count];
                        SkinTypes.CopyTo(arrSkinTypes);
                        personalCareAppliances.SkinType = arrSkinTypes;
                    }

                    if (SkinTones.Count > 0)
                    {
                        string[] arrSkinTones = new string[SkinTones.Count];
                        SkinTones.CopyTo(arrSkinTones);
                        personalCareAppliances.SkinTone = arrSkinTones;
                    }

                    if (FinishTypes.Count > 0)
                    {
                        string[] arrFinishTypes = new string[FinishTypes.Count];
                        FinishTypes.CopyTo(arrFinishTypes);
                        personalCareAppliances.FinishType = arrFinishTypes;
                    }

                    if (HairTypes.Count > 0)
                    {
                        string[] arrHairTypes = new string[HairTypes.Count];
                        HairTypes.CopyTo(arrHairTypes);
                        personalCareAppliances.HairType = arrHairTypes;
                    }


                    // The diameter is attached only when positive, by the same rule as in the
                    // HealthMisc branch.
                    if (itemDiameter.Value > 0)
                    {
                        personalCareAppliances.ItemDiameter = itemDiameter;
                    }

                    //警告词
                    if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                    {
                        // Warnings for appliances also come from the DTO and are trimmed.
                        personalCareAppliances.Warnings = spItemDTO.Warnings.Trim();
                    }

                    //父子关系
                    if (!string.IsNullOrEmpty(variationTheme))
                    {
                        // The parent marking works as in HealthMisc, using the appliance-specific
                        // Parentage enum.
                        vDpca.Parentage = PersonalCareAppliancesVariationDataParentage.parent;
                        vDpca.VariationThemeSpecified = true;
                        personalCareAppliances.VariationData = vDpca;
                    }

                    // The child override works as in HealthMisc. If a theme and sell values are
                    // both present, the final Parentage is child.
                    if (entSpSellProperty != null)
                    {
                        PropertySetValueHelper helper = new PropertySetValueHelper();
                        Dictionary<string, string> dicSellValues = null;
                        string sellProInfos = entSpSellProperty.GetString("sellProInfos");
                        dicSellValues = GetSellProertyList(sellProInfos);
                        if (dicSellValues != null)
                        {
                            helper.SetValues(vDpca, dicSellValues);
                            vDpca.Parentage = PersonalCareAppliancesVariationDataParentage.child;
                            vDpca.VariationThemeSpecified = true;
                            // The variation data is reattached after the child marking, so the
                            // record points at the updated object.
                            personalCareAppliances.VariationData = vDpca;
                        }
                    }

                    // The appliance record becomes the single payload of the product type.
                    itemType.Item = personalCareAppliances;
                }
            }

            // ProductType is always assigned, even when keys is empty or unrecognised and
            // itemType.Item was never set.
            product.ProductType = itemType;
            return product;
        }



        /// <summary>
        /// Matches the appliance theme text exactly, so case must match: "Color" maps, but "color"
        /// falls through. Any unmatched text, including valid HealthMisc themes, returns Color.
        /// </summary>
        private PersonalCareAppliancesVariationDataVariationTheme GetPersonalCareAppliancesVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return PersonalCareAppliancesVariationDataVariationTheme.Color;
                case "Count":
                    return PersonalCareAppliancesVariationDataVariationTheme.Count;
                case "Size":
                    return PersonalCareAppliancesVariationDataVariationTheme.Size;
                case "SizeColor":
                    return PersonalCareAppliancesVariationDataVariationTheme.SizeColor;
                case "SizeUnitCount":
                    return PersonalCareAppliancesVariationDataVariationTheme.SizeUnitCount;
            }

            return PersonalCareAppliancesVariationDataVariationTheme.Color;
        }


        /// <summary>
        /// Maps the ten HealthMisc theme strings by exact, case-sensitive match. Anything else, for
        /// example "ScentCount", returns Color, while the raw text still triggers parent marking.
        /// </summary>
        private HealthMiscVariationDataVariationTheme GetHealthMiscVariationDataVariationTheme(string values)
        {
            switch (values)
            {
                case "Color":
                    return HealthMiscVariationDataVariationTheme.Color;
                case "Count":
                    return HealthMiscVariationDataVariationTheme.Count;
                case "Flavor":
                    return HealthMiscVariationDataVariationTheme.Flavor;
                case "FlavorCount":
                    return HealthMiscVariationDataVariationTheme.FlavorCount;
                case "FlavorSize":
                    return HealthMiscVariationDataVariationTheme.FlavorSize;
                case "Scent":
                    return HealthMiscVariationDataVariationTheme.Scent;
                case "Size":
                    return HealthMiscVariationDataVariationTheme.Size;
                case "SizeColor":
                    return HealthMiscVariationDataVariationTheme.SizeColor;
                case "SizeScent":
                    return HealthMiscVariationDataVariationTheme.SizeScent;
                case "SizeUnitCount":
                    return HealthMiscVariationDataVariationTheme.SizeUnitCount;
            }
            return HealthMiscVariationDataVariationTheme.Color;
        }

        /// <summary>
        /// Upper-cases the input first, so "mm" and "Mm" both give MM. An unknown unit such as "km"
        /// falls back to CM. The input must not be null, which the caller's non-empty check
        /// ensures.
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
            }

            return LengthUnitOfMeasure.CM;
        }

        /// <summary>
        /// Lower-cases the input first, so "Months" gives months. Singular or unknown text such as
        /// "day" or "hours" falls back to days.
        /// </summary>
        private DateUnitOfMeasure GetDateUnitOfMeasure(string values)
        {
            switch (values.ToLower())
            {
                case "days":
                    return DateUnitOfMeasure.days;
                case "months":
                    return DateUnitOfMeasure.months;
                case "weeks":
                    return DateUnitOfMeasure.weeks;
                case "years":
                    return DateUnitOfMeasure.years;

            }
            return DateUnitOfMeasure.days;
        }
    }
}
