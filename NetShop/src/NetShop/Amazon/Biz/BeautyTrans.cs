/*
 * Converts one item's stored category rows, sell-property string and warranty row into a Beauty
 * request object. TransData reads the rows for itemId and handles each property key in one of two
 * ways: some keys go straight onto a BeautyMisc, and multi-valued keys go into lists that become
 * arrays after the loop. It then adds warranty text and variation data. Variation data is marked
 * parent when a theme other than none is set, and marked child when the sell-property string
 * parses to a dictionary. The method returns null when no field was set, so callers must handle a
 * missing product.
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
    /// 美容
    /// </summary>
    public class BeautyTrans : BaseTrans
    {
        /// <summary>
        /// keys and dicSpSellProperty are not read here. itemId selects rows in dicSpProperty and
        /// dicAmazonSpItemWarranty. spItemDTO must be non-null whenever dicSpProperty holds itemId,
        /// because its Warnings and CountryOfOrigion are read in that case.
        /// </summary>
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {

            //所有商品信息
            Beauty itemProducts = new Beauty();

            //商品信息类型
            BeautyProductType itemType = new BeautyProductType();

            //缺省属性
            BeautyMisc BeautyMisc = new BeautyMisc();

            //变体属性信息
            BeautyMiscVariationData VariationData = new BeautyMiscVariationData();

            // Multi-valued attributes collect one entry per matching row, in row order, and become
            // arrays on BeautyMisc only after the loop; for example, two SkinType rows "dry" and
            // "oily" give SkinType = {"dry", "oily"}.
            List<string> lstMaterialType = new List<string>();
            List<string> lstFinishType = new List<string>();
            List<string> lstItemSpecialty = new List<string>();
            List<string> lstSkinType = new List<string>();
            List<string> lstSkinTone = new List<string>();
            List<string> lstHairType = new List<string>();

            //是否天父变体家族父类SKU  值： none,Color,Size,Scent,SizeColor,SizeScent,SizeUnitCount,PatternName
            string VariationTheme = null;

            // Set by every branch that writes a field onto BeautyMisc or VariationData; if it is
            // still false at the end, the method returns null instead of an empty product.
            Boolean hasProduct = false;
            if (dicSpProperty != null && dicSpProperty.Count() > 0)
            {
                // Scans every key but acts only on the one equal to itemId; dictionary keys are
                // unique, so the body runs at most once. If itemId is absent, no category field,
                // warning or origin is set.
                foreach (int key in dicSpProperty.Keys)
                {
                    if (key == itemId)
                    {
                        foreach (Entity entPro in dicSpProperty[key])
                        {
                            //每一个类目属性 
                            string values = entPro.GetString("value");
                            // Rows with an empty value or empty propertyKeys are skipped, so the
                            // enum helpers always receive a non-empty string.
                            if (!string.IsNullOrEmpty(values) && !string.IsNullOrEmpty(entPro.GetString("propertyKeys")))
                            {
                                switch (entPro.GetString("propertyKeys"))
                                {
                                    case "IsAdultProduct":
                                        hasProduct = true;
                                        BeautyMisc.IsAdultProduct = Renrafen.CommonUtil.DataConvert.ToBoolean(values);
                                        BeautyMisc.IsAdultProductSpecified = true;
                                        break;
                                    case "TargetGender":
                                        hasProduct = true;
                                        BeautyMisc.TargetGender = GetBeautyMiscTargetGender(values);
                                        BeautyMisc.TargetGenderSpecified = true;
                                        break;
                                    case "Ingredients":
                                        hasProduct = true;
                                        BeautyMisc.Ingredients = values;
                                        break;
                                    // List-bound keys do not set hasProduct here; the array step
                                    // after the loop sets it when the list is non-empty.
                                    case "MaterialType":
                                        lstMaterialType.Add(values);
                                        break;
                                    case "Indications":
                                        hasProduct = true;
                                        BeautyMisc.Indications = values;
                                        break;
                                    case "Directions":
                                        hasProduct = true;
                                        BeautyMisc.Directions = values;
                                        break;
                                    case "Flavor":
                                        hasProduct = true;
                                        BeautyMisc.Flavor = values;
                                        break;
                                    case "Coverage":
                                        hasProduct = true;
                                        BeautyMisc.Coverage = values;
                                        break;
                                    case "FinishType":
                                        lstFinishType.Add(values);
                                        break;
                                    // Count and NumberOfItems keep the original text but are
                                    // stored only when it converts to a positive int; a value of
                                    // "0" is dropped and leaves hasProduct unchanged.
                                    case "Count":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                        {
                                            hasProduct = true;
                                            BeautyMisc.Count = values;
                                        }
                                        break;
                                    case "NumberOfItems":
                                        if (Renrafen.CommonUtil.DataConvert.ToInt(values) > 0)
                                        {
                                            hasProduct = true;
                                            BeautyMisc.NumberOfItems = values;
                                        }
                                        break;
                                    case "ItemSpecialty":
                                        lstItemSpecialty.Add(values);
                                        break;
                                    case "ItemForm":
                                        hasProduct = true;
                                        BeautyMisc.ItemForm = values;
                                        break;
                                    case "SkinType":
                                        lstSkinType.Add(values);
                                        break;
                                    case "SkinTone":
                                        lstSkinTone.Add(values);
                                        break;
                                    case "HairType":
                                        lstHairType.Add(values);
                                        break;
                                    case "IncludedComponents":
                                        hasProduct = true;
                                        BeautyMisc.IncludedComponents = values;
                                        break;
                                    // The raw string is kept apart from the enum because unmapped
                                    // text still triggers the parent step: "Pattern" maps to Color
                                    // in the enum, yet because it is neither empty nor none, it
                                    // still makes the item a parent.
                                    case "VariationTheme":
                                        hasProduct = true;
                                        VariationTheme = values;
                                        VariationData.VariationTheme = GetBeautyMiscVariationDataVariationTheme(values);
                                        break;
                                    // ColorMap lands on VariationData, which reaches BeautyMisc
                                    // only through the parent or child step below; without a theme
                                    // or sell values it is never attached.
                                    case "ColorMap":
                                        hasProduct = true;
                                        VariationData.ColorMap = values;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }// end foreach


                        // Warnings and CountryOfOrigion come from spItemDTO rather than the
                        // property rows, are trimmed, and are applied only when itemId was found
                        // in dicSpProperty.
                        if (!string.IsNullOrEmpty(spItemDTO.Warnings))
                        {
                            hasProduct = true;
                            BeautyMisc.Warnings = spItemDTO.Warnings.Trim();
                        }

                        if (!string.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                        {
                            hasProduct = true;
                            BeautyMisc.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                        }
                    }
                }
            }

            // The null checks always pass because the lists are created above; only the Count test
            // decides.
            if (lstMaterialType != null && lstMaterialType.Count > 0)
            {
                hasProduct = true;
                string[] MaterialType = new string[lstMaterialType.Count];
                lstMaterialType.CopyTo(MaterialType);
                BeautyMisc.MaterialType = MaterialType;
            }


            if (lstFinishType != null && lstFinishType.Count > 0)
            {
                hasProduct = true;
                string[] FinishType = new string[lstFinishType.Count];
                lstFinishType.CopyTo(FinishType);
                BeautyMisc.FinishType = FinishType;
            }

            if (lstItemSpecialty != null && lstItemSpecialty.Count > 0)
            {
                hasProduct = true;
                string[] ItemSpecialty = new string[lstItemSpecialty.Count];
                lstItemSpecialty.CopyTo(ItemSpecialty);
                BeautyMisc.ItemSpecialty = ItemSpecialty;
            }

            if (lstSkinType != null && lstSkinType.Count > 0)
            {
                hasProduct = true;
                string[] SkinType = new string[lstSkinType.Count];
                lstSkinType.CopyTo(SkinType);
                BeautyMisc.SkinType = SkinType;
            }

            if (lstSkinTone != null && lstSkinTone.Count > 0)
            {
                hasProduct = true;
                string[] SkinTone = new string[lstSkinTone.Count];
                lstSkinTone.CopyTo(SkinTone);
                BeautyMisc.SkinTone = SkinTone;
            }

            if (lstHairType != null && lstHairType.Count > 0)
            {
                hasProduct = true;
                string[] HairType = new string[lstHairType.Count];
                lstHairType.CopyTo(HairType);
                BeautyMisc.HairType = HairType;
            }


            //卖家保修
            if (dicAmazonSpItemWarranty != null && dicAmazonSpItemWarranty.Count() > 0)
            {
                // Same single-key lookup as above: only the entry for itemId with a non-empty
                // sellerWarranty is copied.
                foreach (int key in dicAmazonSpItemWarranty.Keys)
                {
                    if (key == itemId && !string.IsNullOrEmpty(dicAmazonSpItemWarranty[key].GetString("sellerWarranty")))
                    {
                        hasProduct = true;
                        BeautyMisc.SellerWarrantyDescription = dicAmazonSpItemWarranty[key].GetString("sellerWarranty");


                    }
                }
            }

             //设置父体变体
            if (!string.IsNullOrEmpty(VariationTheme) && VariationTheme != "none")
            {
                // Without a theme, or with the theme none, VariationData is not attached here.
                VariationData.Parentage = Amazon.Request.BeautyMiscVariationDataParentage.parent;
                VariationData.VariationThemeSpecified = true;
                BeautyMisc.VariationData = VariationData;
            }

            #region 一个商品的多个sku

            //一个商品的多个sku
            if (entSpSellProperty != null)
            {
                PropertySetValueHelper setValueHelper = new PropertySetValueHelper();

                // A non-null entSpSellProperty is not enough on its own: the child step runs only
                // when sellProInfos parses to a non-null dictionary.
                Dictionary<string, string> dicSellValues = null;

                string strValue = entSpSellProperty.GetString("sellProInfos");

                dicSellValues = GetSellProertyList(strValue);

                // When parsing yields a dictionary, the pairs are handed to
                // PropertySetValueHelper.SetValues with VariationData as target, and the item is
                // marked child. This overrides a parent mark set above. The branch does not set
                // hasProduct, so an item whose only data is its sell values still returns null.
                if (dicSellValues != null)
                {
                    #region
                    //多个sku

                    setValueHelper.SetValues(VariationData, dicSellValues);

                    //设置变体子体
                    VariationData.Parentage = Amazon.Request.BeautyMiscVariationDataParentage.child;
                    VariationData.VariationThemeSpecified = true;
                    BeautyMisc.VariationData = VariationData;

                    #endregion
                }
            }
            #endregion

            // BeautyMisc is wrapped into the product type and product whatever hasProduct holds;
            // the flag only decides whether that object is returned.
            itemType.Item = BeautyMisc;

            itemProducts.ProductType = itemType;

            


            if (hasProduct)
                    return itemProducts;
            else
                return null;
        }

        /// <summary>
        /// 得到一个SpItem.SellProInfos的值，注意，此值中销售属性英文都是小写
        /// </summary>
        protected override Dictionary<string, string> GetSellProertyList(string strValue)
        {
            // Parsing is left to BaseTrans unchanged.
            return base.GetSellProertyList(strValue);
        }

        /// <summary>
        /// 美容缺省的主题变体
        /// </summary>
        private BeautyMiscVariationDataVariationTheme GetBeautyMiscVariationDataVariationTheme(string values)
        {
            // Matching is case-sensitive and unknown text falls back to Color: "scent" and "none"
            // both return Color.
            switch (values)
            {
                case "Color":
                    return BeautyMiscVariationDataVariationTheme.Color;
                case "Size":
                    return BeautyMiscVariationDataVariationTheme.Size;
                case "Scent":
                    return BeautyMiscVariationDataVariationTheme.Scent;
                case "SizeColor":
                    return BeautyMiscVariationDataVariationTheme.SizeColor;
                case "SizeScent":
                    return BeautyMiscVariationDataVariationTheme.SizeScent;
                case "SizeUnitCount":
                    return BeautyMiscVariationDataVariationTheme.SizeUnitCount;
                case "PatternName":
                    return BeautyMiscVariationDataVariationTheme.PatternName;
                default:
                    return BeautyMiscVariationDataVariationTheme.Color;
            }
        }

        /// <summary>
        /// 美容缺省性别
        /// </summary>
        private BeautyMiscTargetGender GetBeautyMiscTargetGender(string values)
        {
            // Lower-casing makes "Male" and "MALE" map to male; any other text, such as "men",
            // defaults to female.
            switch (values.ToLower())
            {
                case "male":
                    return BeautyMiscTargetGender.male;
                case "female":
                    return BeautyMiscTargetGender.female;
                case "unisex":
                    return BeautyMiscTargetGender.unisex;
                default:
                    return BeautyMiscTargetGender.female;
            }
        }
    }
}
