/*
 * Builds a LargeAppliances request object for one item from its category property rows, the item
 * DTO, its warranty row and its sell properties. TransData walks the rows for itemId once. It
 * writes plain fields directly, pairs value and unit rows into dimension objects, and, depending
 * on keys, fills a Dishwasher or MicrowaveOven sub-object. After the loop it attaches dimensions
 * whose value is positive and turns list attributes into arrays. keys then decides which
 * sub-object becomes the product type item; only the MicrowaveOven branch adds colour, size and
 * parent or child variation data. The product is always returned, never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetShop.Amazon.Request;
using DataUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 家用电器
    /// </summary>
    public class LargeAppliancesTrans : BaseTrans
    {
        /// <summary>
        /// keys must be exactly "Dishwasher" or "MicrowaveOven" for a sub-object to be attached;
        /// any other value leaves itemType.Item unset, and dicSpSellProperty is not read. When
        /// itemId is in dicSpProperty, spItemDTO must be non-null and dicAmazonSpItemWarranty must
        /// contain itemId. Both are read directly, and the dictionary indexer throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            //所有商品信息
            LargeAppliances itemProducts = new LargeAppliances();

            //商品信息类型
            LargeAppliancesProductType itemType = new LargeAppliancesProductType();

            //变体属性信息
            LargeAppliancesVariationData VariationData = new LargeAppliancesVariationData();

            //销售属性颜色
            ColorSpecification colors = new ColorSpecification();

            //洗碗机-Dishwasher
            Dishwasher Dishwasher = new Dishwasher();

            //微波炉：MicrowaveOven
            MicrowaveOven microwaveOven = new MicrowaveOven();


            //洗衣机-Washer
            LaundryAppliance Washer = new LaundryAppliance();

            // List attributes gather one entry per row in row order and are copied to arrays after
            // the loop.
            List<string> lstIncludedComponents = new List<string>();
            List<string> lstSpecialFeatures = new List<string>();

            //Capacity  容量
            VolumeDimension Capacity = new VolumeDimension();

            //EnergyConsumption  功耗
            EnergyConsumptionDimension EnergyConsumption = new EnergyConsumptionDimension();

            //CounterDepth 台面厚度
            LengthDimension CounterDepth = new LengthDimension();

            //NoiseLevel  噪音
            NoiseLevelDimension NoiseLevel = new NoiseLevelDimension();

            //Voltage  电压
            VoltageDecimalDimension Voltage = new VoltageDecimalDimension();

            //Wattage 功率
            WattageDimension Wattage = new WattageDimension();

            //ItemThickness 厚度
            LengthDimension ItemThickness = new LengthDimension();

            //是否天父变体家族父类SKU  值： none,Color,Size,SizeColor
            string VariationTheme = null;

            // Acts as a per-row switch rather than a result flag. Each accepted row resets it to
            // true, cases that write a top-level field clear it, and only rows still true reach
            // the keys-specific switch. Steps after the loop also clear it, and the method returns
            // itemProducts whatever it holds.
            Boolean hasProduct = true;
            if (dicSpProperty != null && dicSpProperty.Count() > 0)
            {
                foreach (int key in dicSpProperty.Keys)
                {
                    // Acts only on the entry equal to itemId, so at most once; if itemId is
                    // absent, no DTO, warranty, dimension or list field is set.
                    if (key == itemId)
                    {
                        // Clears any theme before this item's rows are read. After the loop, a
                        // non-empty theme other than none makes a microwave listing a variation parent.
                        VariationTheme = null;
                        foreach (Entity entPro in dicSpProperty[key])
                        {
                            //每一个类目属性 
                            string values = entPro.GetString("value");
                            if (!string.IsNullOrEmpty(values) && !string.IsNullOrEmpty(entPro.GetString("propertyKeys")))
                            {
                                hasProduct = true;
                                switch (entPro.GetString("propertyKeys"))
                                {
                                    // A dimension is built from two rows, a value and a unit,
                                    // which may come in either order because both write the same
                                    // object. It is attached after the loop only if its Value is
                                    // positive: Capacity 1.2 with unit "liter" is sent, while
                                    // Capacity 0 is dropped along with its unit.
                                    case "Capacity":
                                        Capacity.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    case "CapacityUnitOfMeasure":
                                        Capacity.unitOfMeasure = GetVolumeUnitOfMeasure(values);
                                        break;
                                    case "SidePanelColor":
                                        hasProduct = false;
                                        itemProducts.SidePanelColor = values;
                                        break;
                                    case "ProductGrade":
                                        hasProduct = false;
                                        itemProducts.ProductGrade = values;
                                        break;
                                    // Efficiency is set only when the text converts to a positive
                                    // decimal; otherwise the field keeps its default.
                                    case "Efficiency":
                                        hasProduct = false;
                                        if (Renrafen.CommonUtil.DataConvert.ToDecimal(values) > 0)
                                            itemProducts.Efficiency = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    case "SpecificationsMet":
                                        hasProduct = false;
                                        itemProducts.SpecificationsMet = values;
                                        break;
                                    case "EnergyConsumption":
                                        EnergyConsumption.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    // The energy, noise and wattage unit rows ignore their text:
                                    // any non-empty value sets the one fixed unit.
                                    case "EnergyConsumptionUnitOfMeasure":
                                        EnergyConsumption.unitOfMeasure = EnergyConsumptionUnitOfMeasure.kilowatt_hours;
                                        break;
                                    case "FormFactor":
                                        hasProduct = false;
                                        itemProducts.FormFactor = values;
                                        break;
                                    case "CompatibleDevice":
                                        hasProduct = false;
                                        Washer.CompatibleDevice = values;
                                        break;
                                    case "IncludedComponents":
                                        hasProduct = false;
                                        lstIncludedComponents.Add(values);
                                        break;
                                    case "InstallationType":
                                        hasProduct = false;
                                        itemProducts.InstallationType = values;
                                        break;
                                    case "NoiseLevel":
                                        NoiseLevel.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    case "NoiseLevelUnitOfMeasure":
                                        NoiseLevel.unitOfMeasure = NoiseLevelUnitOfMeasure.decibels;
                                        break;
                                    case "SpecialFeatures":
                                        hasProduct = false;
                                        lstSpecialFeatures.Add(values);
                                        break;
                                    // The unit is set together with the value, so a voltage row
                                    // without a unit row is still sent in volts; the
                                    // VoltageUnitOfMeasure row sets the same unit.
                                    case "Voltage":
                                        Voltage.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        Voltage.unitOfMeasure = VoltageUnitOfMeasure.volts;
                                        break;
                                    case "VoltageUnitOfMeasure":
                                        Voltage.unitOfMeasure = VoltageUnitOfMeasure.volts;
                                        break;
                                    case "Wattage":
                                        Wattage.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    case "WattageUnitOfMeasure":
                                        Wattage.unitOfMeasure = WattageUnitOfMeasure.watts;
                                        break;
                                    case "MaterialType":
                                        hasProduct = false;
                                        itemProducts.MaterialType = values;
                                        break;
                                    case "InnerMaterialType":
                                        hasProduct = false;
                                        itemProducts.InnerMaterialType = values;
                                        break;
                                    case "IsWhiteGloveRequired":
                                        hasProduct = false;
                                        itemProducts.IsWhiteGloveRequired = Renrafen.CommonUtil.DataConvert.ToBoolean(values);
                                        itemProducts.IsWhiteGloveRequiredSpecified = true;
                                        break;
                                    case "ItemThickness":
                                        ItemThickness.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                        break;
                                    case "ItemThicknessUnitOfMeasure":
                                        ItemThickness.unitOfMeasure = GetLengthUnitOfMeasure(values);
                                        break;
                                    // Lithium battery values are kept as strings and stored only
                                    // when they convert to a positive int. A row with "0" leaves
                                    // hasProduct true, so it also passes through the keys switch,
                                    // where it matches nothing.
                                    case "LithiumBatteryEnergyContent":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                        {
                                            hasProduct = false;
                                            itemProducts.LithiumBatteryEnergyContent = values;
                                        }
                                        break;
                                    case "LithiumBatteryPackaging":
                                        hasProduct = false;
                                        itemProducts.LithiumBatteryPackaging = GetLargeAppliancesLithiumBatteryPackaging(values);
                                        itemProducts.LithiumBatteryPackagingSpecified = true;
                                        break;
                                    case "LithiumBatteryVoltage":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                        {
                                            hasProduct = false;
                                            itemProducts.LithiumBatteryVoltage = values;
                                        }
                                        break;
                                    case "LithiumBatteryWeight":
                                        if( Renrafen.CommonUtil.DataConvert.ToInt(values) > 0 )
                                        {
                                            hasProduct = false;
                                            itemProducts.LithiumBatteryWeight = values;
                                        }
                                        break;
                                    // This case leaves hasProduct true. The theme string is kept
                                    // raw so the MicrowaveOven branch can test for empty or none,
                                    // while the enum falls back to Color for unmapped text.
                                    case "VariationTheme":
                                        VariationTheme = values;
                                        VariationData.VariationTheme = GetLargeAppliancesVariationDataVariationTheme(values);
                                        VariationData.VariationThemeSpecified = true;
                                        break;
                                    default:
                                        break;
                                }
                                
                                //根据不同的 keys 确认不同的类目, 属性
                                if (!string.IsNullOrEmpty(keys))
                                {
                                    if (hasProduct)
                                    {
                                        //洗碗机
                                        if (keys == "Dishwasher")
                                        {
                                            // Cycle counts are stored only when they convert to a
                                            // positive int; CounterDepth is collected here but
                                            // attached to the Dishwasher only in the final keys
                                            // step.
                                            switch (entPro.GetString("propertyKeys"))
                                            {
                                                case "StandardCycles":
                                                    hasProduct = false;
                                                    if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                                        Dishwasher.StandardCycles = values;
                                                    break;
                                                case "OptionCycles":
                                                    hasProduct = false;
                                                    if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                                        Dishwasher.OptionCycles = values;
                                                    break;
                                                case "IsPortable":
                                                    hasProduct = false;
                                                    Dishwasher.IsPortable = Renrafen.CommonUtil.DataConvert.ToBoolean(values);
                                                    Dishwasher.IsPortableSpecified = true;
                                                    break;
                                                case "CounterDepth":
                                                    CounterDepth.Value = Renrafen.CommonUtil.DataConvert.ToDecimal(values);
                                                    break;
                                                case "CounterDepthUnitOfMeasure":
                                                    CounterDepth.unitOfMeasure = GetLengthUnitOfMeasure(values);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }

                                        //微波炉
                                        if (keys == "MicrowaveOven")
                                        {
                                            // Racks is stored only when it converts to a positive
                                            // int, and it reaches the product only through the
                                            // MicrowaveOven assignment at the end.
                                            switch (entPro.GetString("propertyKeys"))
                                            {
                                                case "Racks":
                                                    if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                                        microwaveOven.Racks = values;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }// end foreach


                        //所有非必填
                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                            itemProducts.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();

                        // DTO text fields are trimmed before use, except ProductName, which is
                        // copied as is.
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                            itemProducts.Warnings = spItemDTO.Warnings.Trim();

                        if (!string.IsNullOrEmpty(spItemDTO.Manufacturer))
                            itemProducts.Manufacturer = spItemDTO.Manufacturer.Trim();

                        if (!string.IsNullOrEmpty(spItemDTO.ProductName))
                        {
                            itemProducts.ProductName = spItemDTO.ProductName;
                        }
                        // Indexes the warranty dictionary by itemId directly; each of the three
                        // warranty texts is copied only when non-empty.
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[itemId].GetString("sellerWarranty")))
                            itemProducts.SellerWarrantyDescription = dicAmazonSpItemWarranty[itemId].GetString("sellerWarranty");


                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[itemId].GetString("mfrWarrantyLabor")))
                            itemProducts.MfgWarrantyDescriptionLabor = dicAmazonSpItemWarranty[itemId].GetString("mfrWarrantyLabor");

                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarranty[itemId].GetString("mfrWarrantyParts")))
                            itemProducts.MfgWarrantyDescriptionParts = dicAmazonSpItemWarranty[itemId].GetString("mfrWarrantyParts");

                        // A unit row without its value row leaves Value at zero, so that dimension
                        // is not sent.
                        if (Capacity.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.Capacity = Capacity;
                        }

                        if (EnergyConsumption.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.EnergyConsumption = EnergyConsumption;
                        }


                        // Empty lists leave IncludedComponents and SpecialFeatures unset.
                        if (lstIncludedComponents.Count > 0)
                        {
                            string[] IncludedComponents = new string[lstIncludedComponents.Count];
                            lstIncludedComponents.CopyTo(IncludedComponents);
                            itemProducts.IncludedComponents = IncludedComponents;
                        }



                        if (NoiseLevel.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.NoiseLevel = NoiseLevel;
                        }
                        if (lstSpecialFeatures.Count > 0)
                        {
                            string[] SpecialFeatures = new string[lstSpecialFeatures.Count];
                            lstSpecialFeatures.CopyTo(SpecialFeatures);
                            itemProducts.SpecialFeatures = SpecialFeatures;
                        }



                        if (Voltage.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.Voltage = Voltage;
                        }

                        if (Wattage.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.Wattage = Wattage;
                        }

                        if (ItemThickness.Value > 0)
                        {
                            hasProduct = false;
                            itemProducts.ItemThickness = ItemThickness;
                        }
                    }
                }
            }

            //所有销售属性 start
            if (!string.IsNullOrEmpty(keys))
            {
                //洗碗机
                if (keys == "Dishwasher")
                {
                    // CounterDepth is gathered in the loop only for Dishwasher keys, so it is
                    // attached here under the same condition, and only when positive.
                    if (CounterDepth.Value > 0)
                        Dishwasher.CounterDepth = CounterDepth;

                    // The Dishwasher is attached even when no Dishwasher row was read; Dishwasher
                    // items never receive VariationData, colour or size.
                    itemType.Item = Dishwasher;
                }
                else if (keys == "MicrowaveOven")
                {
                    //设置父体变体
                    if (!string.IsNullOrEmpty(VariationTheme) && VariationTheme != "none")
                    {
                        // A theme other than none marks the item parent; the sell-value step below
                        // overrides this with child when parsing succeeds.
                        VariationData.Parentage = Amazon.Request.LargeAppliancesVariationDataParentage.parent;
                        VariationData.VariationThemeSpecified = true;
                        itemProducts.VariationData = VariationData;
                    }

                    #region 一个商品的多个sku
                    //一个商品的多个sku
                    if (entSpSellProperty != null)
                    {
                        Dictionary<string, string> dicSellValues = null;

                        string strValue = entSpSellProperty.GetString("sellProInfos");

                        dicSellValues = GetSellProertyList(strValue);

                        if (dicSellValues != null)
                        {
                            // Only keys spelled exactly Color or Size are used, and any other key
                            // is ignored. Color is wrapped in a ColorSpecification and Size is
                            // copied as text; for example, {Color: Red, Size: 20L} sets both.
                            foreach (string key in dicSellValues.Keys)
                            {
                                //颜色
                                if (key == "Color")
                                {
                                    colors.Color = dicSellValues[key];
                                    itemProducts.ColorSpecification = colors;
                                }

                                //尺寸  Size
                                else if (key == "Size")
                                {
                                    itemProducts.Size = dicSellValues[key];
                                }
                            }

                            //设置变体子体
                            VariationData.Parentage = Amazon.Request.LargeAppliancesVariationDataParentage.child;
                            // Runs whenever parsing returns a dictionary, even an empty one, so
                            // the child mark replaces a parent mark set above.
                            VariationData.VariationThemeSpecified = true;
                            itemProducts.VariationData = VariationData;
                        }
                    }
                    #endregion

                    itemType.Item = microwaveOven;
                }


            }
            //所有销售属性 end


            itemProducts.ProductType = itemType;

            // Returned even when no row matched itemId; the product then carries only what the
            // keys step added.
            return itemProducts;
        }

        /// <summary>
        /// 家用电器 锂电池的包装
        /// </summary>
        private LargeAppliancesLithiumBatteryPackaging GetLargeAppliancesLithiumBatteryPackaging(string values)
        {
            // Exact-case match; any other text falls back to batteries_contained_in_equipment.
            switch (values)
            {
                case "batteries_contained_in_equipment":
                    return LargeAppliancesLithiumBatteryPackaging.batteries_contained_in_equipment;
                case "batteries_only":
                    return LargeAppliancesLithiumBatteryPackaging.batteries_only;
                case "batteries_packed_with_equipment":
                    return LargeAppliancesLithiumBatteryPackaging.batteries_packed_with_equipment;
                default:
                    return LargeAppliancesLithiumBatteryPackaging.batteries_contained_in_equipment;
            }
        }

        /// <summary>
        /// 变体主题
        /// </summary>
        private LargeAppliancesVariationDataVariationTheme GetLargeAppliancesVariationDataVariationTheme(string values)
        {
            // Exact-case match; only Color, Size and SizeColor are known, and anything else,
            // including none, maps to Color.
            switch (values)
            {
                case "Color":
                    return LargeAppliancesVariationDataVariationTheme.Color;
                case "Size":
                    return LargeAppliancesVariationDataVariationTheme.Size;
                case "SizeColor":
                    return LargeAppliancesVariationDataVariationTheme.SizeColor;
                default:
                    return LargeAppliancesVariationDataVariationTheme.Color;
            }
        }

        /// <summary>
        /// 长度单位
        /// </summary>
        private LengthUnitOfMeasure GetLengthUnitOfMeasure(string values)
        {
            // Upper-casing makes "cm" and "Cm" map to CM; unknown units such as "km" default to
            // CM.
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
        /// 体积单位
        /// </summary>
        private VolumeUnitOfMeasure GetVolumeUnitOfMeasure(string values)
        {
            // Lower-casing accepts "Liter" or "LITER"; unknown units, including "l", default to
            // cubiccm.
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
                    return VolumeUnitOfMeasure.cubiccm;
            }
        }
    }
}
