/*
 * Builds a Jewelry record for one shop item from its property entries and an optional
 * sell-property record. TransData first scans the entries filed under the item id. Stone, pearl,
 * certificate, warranty and total-weight keys go into shared objects, and other keys go into the
 * subtype named by keys. It then attaches the shared groups and the country of origin to that
 * subtype. A second pass sets the variation parentage, applies sell properties over what the scan
 * wrote, and puts the chosen subtype into the returned product type. The private helpers turn
 * theme text into each subtype's enum.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Amazon.Request;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// Maps one shop item onto a marketplace Jewelry record. The subtype is picked by the keys
    /// string, for example "FineRing" or "Watch". Each subtype gets its own stone, pearl,
    /// certificate, weight and variation fields.
    /// </summary>
    public class JewelryTrans : BaseTrans
    {
        /// <summary>
        /// Only properties filed under itemId in dicSpProperty are read. If keys is null, empty or
        /// not a known subtype name, the result still holds an empty JewelryProductType with no
        /// Item set. dicSpSellProperty and dicAmazonSpItemWarranty are not read here. spItemDTO is
        /// dereferenced only when keys names a subtype and the item has properties.
        /// </summary>
        public override object TransData(String keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty,
            Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Every subtype object is built up front, but only the one named by keys is attached
            // to the result at the end.
            Jewelry jewelry = new Jewelry();
            // Wrapper for the product type. Its Item is set only in the second pass, and only when
            // keys exactly matches one of the nine subtype names. The wrapper itself is assigned
            // to jewelry.ProductType on every path, so a caller gets a non-null ProductType even
            // when Item is null.
            JewelryProductType _jewelry = new JewelryProductType();
            // Eight jewelry subtype objects are created here, and the watch further down. Anything
            // the scan writes into a subtype other than the one named by keys goes nowhere and is
            // discarded when the method returns.
            FashionEarring fashionEarring = new FashionEarring();
            FashionNecklaceBraceletAnklet fashionNecklaceBraceletAnklet = new FashionNecklaceBraceletAnklet();
            FashionOther fashionOther = new FashionOther();
            FashionRing fashionRing = new FashionRing();
            FineEarring fineEarring = new FineEarring();
            FineNecklaceBraceletAnklet fineNecklaceBraceletAnklet = new FineNecklaceBraceletAnklet();
            FineOther fineOther = new FineOther();
            FineRing fineRing = new FineRing();
            // This stays null unless a certificate with both a number and a type is found. The
            // certificate steps below test for null for that reason.
            List<CertificateType> listCertificateType = null;
            // One certificate object gathers both certificate keys. Because it is a single
            // instance, a second CertificateNumber entry overwrites the first, and the record
            // carries at most one certificate.
            CertificateType certificateType = new CertificateType();
            // One stone object collects every stone key for the item, whatever the subtype. It is
            // wrapped in a one-element array when attached. The Watch branch of the attachment
            // step does not attach it, even when stone keys were seen.
            StoneType stoneType = new StoneType();
            // One pearl object gathers all pearl keys. It is attached by reference to the chosen
            // subtype when isPearl is set. The Watch branch leaves it out.
            Pearl pearl = new Pearl();
            // Each subtype has its own variation-data object. The scan may write MetalType,
            // RingSize, a theme or a diamond weight into it, but it reaches the record only in the
            // second pass, when a theme was read or sell properties parse. Otherwise those values
            // are dropped with it.
            FashionEarringVariationData fashionEarringVariationData = new FashionEarringVariationData();
            FashionNecklaceBraceletAnkletVariationData fashionNecklaceBraceletAnkletVariationData = new FashionNecklaceBraceletAnkletVariationData();
            FashionRingVariationData fashionRingVariationData = new FashionRingVariationData();

            // These weights are filled from property values and only attached when their value
            // ends up above zero. Unit and attachment happen after the property scan.
            JewelryWeightDimension totalDiamondWeight = new JewelryWeightDimension(), totalGemWeight = new JewelryWeightDimension(), totalMetalWeight = new JewelryWeightDimension(), weight = new JewelryWeightDimension();
            // The Fine variation-data objects also receive TotalDiamondWeight in the attachment
            // step. That is the only way a diamond total taken from the item properties reaches a
            // Fine listing.
            FineEarringVariationData fineEarringVariationData = new FineEarringVariationData();
            FashionOtherVariationData fashionOtherVariationData = new FashionOtherVariationData();
            FineNecklaceBraceletAnkletVariationData fineNecklaceBraceletAnkletVariationData = new FineNecklaceBraceletAnkletVariationData();
            FineOtherVariationData fineOtherVariationData = new FineOtherVariationData();
            FineRingVariationData fineRingVariationData = new FineRingVariationData();

            // The watch is also written by the shared GemType case, which sets watch.GemType for
            // any value of keys.
            Watch watch = new Watch();
            // The watch variation data receives nothing but a theme fixed to BandColor, its
            // Specified flag and a parentage. The band colour itself is stored on the watch
            // object.
            WatchVariationData watchVariationData = new WatchVariationData();

            // A watch dimension is attached only when its parsed value is above zero, so a zero or
            // unparsable entry leaves the field unset.
            LengthDimension bandWidth = new LengthDimension(), caseSizeDiameter = new LengthDimension(), caseSizeThickness = new LengthDimension(), waterResistantDepth = new LengthDimension();
            // Case materials build up across repeated CaseMaterialType properties. Each one adds
            // an entry instead of replacing the last.
            List<string> listCaseMaterial = new List<string>();

            // These flags decide whether the stone and pearl groups are attached at all. Without
            // them an item with no stone data would still carry an empty stone entry.
            bool isStoneType = false, isPearl = false;
            // A non-empty theme from any subtype branch marks the listing as a variation parent in
            // the second pass.
            string VariationTheme = null;
            // length and weightDimension are shared by all subtypes in the sell-property pass.
            // Only the branch for the current keys writes to them.
            LengthDimension length = new LengthDimension();
            // This is used only by the Fine subtypes' TotalDiamondWeight sell property. It is kept
            // apart from totalDiamondWeight, so the sell value replaces the reference held by the
            // variation data and leaves the object filled from the item properties unchanged.
            JewelryWeightDimension weightDimension = new JewelryWeightDimension();

            // When there are no properties, this whole block is skipped, but the variation and
            // sell-property pass below still runs.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                // A Dictionary holds each key once, so at most one key equals itemId and its list
                // is scanned once. When no key equals itemId, no field is filled from properties,
                // but the attachment step below still copies the country of origin and, for
                // watches, the warnings.
                foreach (int propertyItemId in dicSpProperty.Keys)
                {
                    // The loop visits every key in the dictionary. Only the entries filed under
                    // itemId feed the fields.
                    if (propertyItemId == itemId)
                    {
                        foreach (Entity eSpProperty in dicSpProperty[propertyItemId])
                        {
                            // Entries with an empty value or an empty property key are ignored. An
                            // empty value can never clear a field that an earlier entry set.
                            String value = eSpProperty.GetString("value");
                            if (!String.IsNullOrEmpty(value) && !String.IsNullOrEmpty(eSpProperty.GetString("propertyKeys")))
                            {
                                // This starts true and is cleared by every key the shared switch
                                // handles. Those keys then never reach the subtype switch below,
                                // even when a subtype case has the same name. When several entries
                                // share a key, the last one wins.
                                bool isSubtypeField = true;
                                // Matching is exact and case-sensitive. For example, a key written
                                // "gemtype" reaches the default case, keeps isSubtypeField true
                                // and is handed to the subtype switch, where it matches nothing
                                // either.
                                switch (eSpProperty.GetString("propertyKeys"))
                                {
                                    // GemType marks a stone as present even when keys is Watch.
                                    // The watch attachment step ignores the stone, so for a watch
                                    // only the copy in watch.GemType reaches the record.
                                    case "GemType":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.GemType = value;
                                        watch.GemType = value;
                                        break;

                                    // Inscription, like the other plain stone keys below, is
                                    // copied as text with no parsing, and sets the stone flag
                                    // whenever it appears with a value.
                                    case "Inscription":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.Inscription = value;
                                        break;
                                    
                                    case "LabCreated":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        // The Specified flag has to be set, or the converted
                                        // boolean is left out of the record.
                                        stoneType.LabCreated = DataConvert.ToBoolean(value);
                                        stoneType.LabCreatedSpecified = true;
                                        break;

                                    case "StoneClarity":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneClarity = value;
                                        break;

                                    case "StoneColor":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneColor = value;
                                        break;

                                    case "StoneCut":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneCut = value;
                                        break;

                                    case "StoneCulet":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneCulet = value;
                                        break;

                                    // A zero or unparsable percentage does not count as stone
                                    // data, so it neither sets the field nor marks a stone as
                                    // present.
                                    case "StoneDepthPercentage":
                                        isSubtypeField = false;
                                        
                                        // The same text is parsed twice, once for the test and
                                        // once for the value. For example, "58.5" gives 58.5 and
                                        // sets the Specified flag, while "0" leaves both the field
                                        // and the stone flag as they were.
                                        if (DataConvert.ToDecimal(value) > 0)
                                        {
                                            isStoneType = true;
                                            stoneType.StoneDepthPercentage = DataConvert.ToDecimal(value);
                                            stoneType.StoneDepthPercentageSpecified = true;
                                        }

                                        break;

                                    case "StoneFluorescence":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneFluorescence = value;
                                        break;

                                    case "StoneGirdle":
                                        isStoneType = true;
                                        isSubtypeField = false;
                                        stoneType.StoneGirdle = value;
                                        break;

                                    case "StonePolish":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StonePolish = value;
                                        break;

                                    case "StoneTablePercentage":
                                        isSubtypeField = false;
                                        
                                        // This follows the same rule as the depth percentage. For
                                        // example, "57" is stored as 57 with its Specified flag,
                                        // and "0" changes nothing.
                                        if (DataConvert.ToDecimal(value) > 0)
                                        {
                                            isStoneType = true;
                                            stoneType.StoneTablePercentage = DataConvert.ToDecimal(value);
                                            stoneType.StoneTablePercentageSpecified = true;
                                        }

                                        break;

                                    case "StoneShape":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneShape = value;
                                        break;

                                    case "StoneSymmetry":
                                        isSubtypeField = false;
                                        isStoneType = true;
                                        stoneType.StoneSymmetry = value;
                                        break;

                                    // This only records the number. The stone is marked present,
                                    // and the unit set to carats, after the scan, and only if the
                                    // value is above zero.
                                    case "StoneWeight":
                                        isSubtypeField = false;
                                        // Each StoneWeight entry overwrites Value. A lone "1.5"
                                        // ends up as 1.5 carats on the stone. If a later entry of
                                        // "0" follows an earlier "1.5", Value is 0 and no stone
                                        // weight is sent.
                                        weight.Value = DataConvert.ToDecimal(value);
                                        break;

                                    // Each of the eight pearl keys here sets isPearl. Any one of
                                    // them alone is enough to attach the pearl object to the
                                    // subtype.
                                    case "PearlLustre":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlLustre = value;
                                        break;

                                    case "PearlMinimumColor":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlMinimumColor = value;
                                        break;

                                    case "PearlShape":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlShape = value;
                                        break;

                                    // The stored key is PearlStringMethod, and its value goes into
                                    // the PearlStringingMethod field.
                                    case "PearlStringMethod":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlStringingMethod = value;
                                        break;

                                    case "PearlSurfaceMarkingsAndBlemishes":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlSurfaceMarkingsAndBlemishes = value;
                                        break;

                                    case "PearlType":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlType = value;
                                        break;

                                    case "PearlUniformity":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.PearlUniformity = value;
                                        break;

                                    // SizePerPearl is kept as text with no numeric check, unlike
                                    // the stone percentages and weights.
                                    case "SizePerPearl":
                                        isSubtypeField = false;
                                        isPearl = true;
                                        pearl.SizePerPearl = value;
                                        break;

                                    // This is written to the top-level Jewelry record, not to the
                                    // subtype, so it applies whatever keys is.
                                    case "WarrantyType":
                                        isSubtypeField = false;
                                        jewelry.WarrantyType = value;
                                        break;

                                    // A certificate is attached only when both this and
                                    // CertificateNumber are non-empty, and only for the Fine
                                    // subtypes.
                                    case "CertificateType":
                                        isSubtypeField = false;
                                        // The type text goes into CertificateType1. On its own it
                                        // attaches nothing, because the attachment step needs both
                                        // this and a number.
                                        certificateType.CertificateType1 = value;
                                        break;

                                    case "CertificateNumber":
                                        isSubtypeField = false;
                                        // For example, a number entry with no type entry leaves
                                        // the certificate out for every subtype.
                                        certificateType.CertificateNumber = value;
                                        break;

                                    // For the Fine subtypes this total goes into the variation
                                    // data, not the item. A TotalDiamondWeight sell property later
                                    // overwrites it there.
                                    case "TotalDiamondWeight":
                                        isSubtypeField = false;
                                        // Only the Fine subtypes read this total. For the Fashion
                                        // subtypes and the watch it is collected and then left
                                        // unattached.
                                        totalDiamondWeight.Value = DataConvert.ToDecimal(value);
                                        break;

                                    case "TotalGemWeight":
                                        isSubtypeField = false;
                                        // The gem total is attached to the item itself, in carats,
                                        // for the four Fine subtypes only.
                                        totalGemWeight.Value = DataConvert.ToDecimal(value);
                                        break;

                                    case "TotalMetalWeight":
                                        isSubtypeField = false;
                                        // The metal total is attached for FashionOther and the
                                        // four Fine subtypes. FashionEarring,
                                        // FashionNecklaceBraceletAnklet, FashionRing and Watch do
                                        // not use it.
                                        totalMetalWeight.Value = DataConvert.ToDecimal(value);
                                        break;

                                   // Any key not listed above keeps isSubtypeField true and is
                                   // passed on to the subtype switch.
                                   default:
                                        break;
                                }

                                // Keys handled above are excluded here, so this switch only sees
                                // subtype-specific fields.
                                if (!String.IsNullOrEmpty(keys))
                                {
                                    if (isSubtypeField)
                                    {
                                        // keys is also matched exactly and there is no default.
                                        // For example, "fineRing" matches no case here, so every
                                        // subtype field is dropped, and the later switches on keys
                                        // skip it in the same way.
                                        switch(keys)
                                        {
                                            case "FashionEarring":
                                               // The earring accepts BackFinding, EstatePeriod,
                                               // MetalStamp, the two counts and SettingType on the
                                               // item, and MetalType and the theme on its variation
                                               // data. Other keys end in the default case.
                                               switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "BackFinding":
                                                        fashionEarring.BackFinding = value;
                                                        break;

                                                    // Designer, MaterialType and TargetAudience are
                                                    // matched but left unused for this subtype. This
                                                    // keeps them away from the default branch.
                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fashionEarring.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fashionEarring.MetalStamp = value;
                                                        break;

                                                    // The count is stored as the original text. The
                                                    // parse only filters out zero, negative or
                                                    // unparsable counts. For example, "3" is stored as
                                                    // "3" and "0" is dropped.
                                                    case "NumberOfPearls":
                                                        // The positive test runs before the assignment, so a
                                                        // later "0" entry cannot clear an earlier positive
                                                        // count. With "2" followed by "0", the field keeps
                                                        // "2".
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionEarring.NumberOfPearls = value;
                                                        }
                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionEarring.NumberOfStones = value;
                                                        }
                                                        break;

                                                    case "SettingType":
                                                         fashionEarring.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // MetalType is stored on the variation data, so it
                                                         // reaches the record only when the second pass
                                                         // attaches that data, that is, when a theme was read
                                                         // or sell properties parse.
                                                         fashionEarringVariationData.MetalType = value;
                                                         break;

                                                    // The raw theme text is kept to signal a variation
                                                    // parent later. The mapped enum falls back to
                                                    // MetalType for any text it does not recognise.
                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "Color" maps to Color and "StyleName"
                                                         // to StyleName. "Length" is not a case for earrings,
                                                         // so it becomes MetalType, while the raw "Length"
                                                         // still makes the listing a parent.
                                                         fashionEarringVariationData.VariationTheme = GetFashionEarringVariationDataVariationTheme(value);
                                                         fashionEarringVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }
                                                break;

                                            case "FashionNecklaceBraceletAnklet":
                                                // ChainType is accepted only by the two necklace,
                                                // bracelet and anklet subtypes. ClaspType is
                                                // accepted by those two and by the watch. For other
                                                // subtypes both keys end in the default case.
                                                switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "ChainType":
                                                        fashionNecklaceBraceletAnklet.ChainType = value;
                                                        break;

                                                    case "ClaspType":
                                                        fashionNecklaceBraceletAnklet.ClaspType = value;
                                                        break;

                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fashionNecklaceBraceletAnklet.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fashionNecklaceBraceletAnklet.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionNecklaceBraceletAnklet.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    // Only a stone count that parses above zero is kept.
                                                    // The original text is stored, not the parsed
                                                    // number.
                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionNecklaceBraceletAnklet.NumberOfStones = value;
                                                        }

                                                        break;

                                                    case "SettingType":
                                                         fashionNecklaceBraceletAnklet.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // A MetalType sell property applied in the second
                                                         // pass replaces this value, because both write the
                                                         // same field of the same object.
                                                         fashionNecklaceBraceletAnkletVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "Length-MetalType" maps to
                                                         // LengthMetalType, while the reversed
                                                         // "MetalType-Length" has no case and becomes
                                                         // MetalType.
                                                         fashionNecklaceBraceletAnkletVariationData.VariationTheme = GetFashionNecklaceBraceletAnkletVariationDataVariationTheme(value);
                                                         fashionNecklaceBraceletAnkletVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }
                                                break;

                                            case "FashionOther":
                                                  // FashionOther has no BackFinding, ChainType,
                                                  // ClaspType, SettingType or MaterialType case. Such
                                                  // keys reach the default case and are dropped for
                                                  // this subtype.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fashionOther.EstatePeriod = value;
                                                         break;

                                                    case "MetalStamp":
                                                        fashionOther.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionOther.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionOther.NumberOfStones = value;
                                                        }

                                                        break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // As with the other Fashion subtypes, a MetalType
                                                         // sell property later replaces this value.
                                                         fashionOtherVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "Length" maps to Length. An unknown
                                                         // text such as "GemType" becomes MetalType, but it
                                                         // still marks the listing as a parent.
                                                         fashionOtherVariationData.VariationTheme = GetFashionOtherVariationDataVariationTheme(value);
                                                         fashionOtherVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }

                                                break;

                                            case "FashionRing":
                                                  // FashionRing is the only Fashion subtype with a
                                                  // RingSize case. It has no BackFinding, ChainType or
                                                  // ClaspType.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fashionRing.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fashionRing.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionRing.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fashionRing.NumberOfStones = value;
                                                        }

                                                        break;

                                                    // The ring size goes on the variation data, not on
                                                    // the ring itself.
                                                    case "RingSize":
                                                        // Because RingSize is stored on the variation data,
                                                        // it reaches the record only when the second pass
                                                        // attaches that data.
                                                        fashionRingVariationData.RingSize = value;
                                                        break;

                                                    case "SettingType":
                                                         fashionRing.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         fashionRingVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // Only the listed order matches. For example,
                                                         // "MetalType-RingSize" gives MetalTypeRingSize,
                                                         // while "RingSize-MetalType" becomes MetalType.
                                                         fashionRingVariationData.VariationTheme = GetFashionRingVariationDataVariationTheme(value);
                                                         fashionRingVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }

                                                break;

                                            case "FineEarring":
                                                  // FineEarring accepts the same item and variation
                                                  // keys as FashionEarring. The Fine-only data,
                                                  // certificate and totals, comes from the shared
                                                  // switch.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "BackFinding":
                                                        fineEarring.BackFinding = value;
                                                        break;

                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fineEarring.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fineEarring.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineEarring.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineEarring.NumberOfStones = value;
                                                        }
                                                        break;

                                                    case "SettingType":
                                                         fineEarring.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // A MetalType sell property for this subtype
                                                         // replaces this value in the second pass.
                                                         fineEarringVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "GemType-MetalType" maps to
                                                         // GemTypeMetalType, and "Length" has no case for
                                                         // earrings and becomes MetalType.
                                                         fineEarringVariationData.VariationTheme = GetFineEarringVariationDataVariationTheme(value);
                                                         fineEarringVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }
                                                break;

                                            case "FineNecklaceBraceletAnklet":
                                                // The Fine necklace accepts the same keys as its
                                                // Fashion counterpart.
                                                switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "ChainType":
                                                        fineNecklaceBraceletAnklet.ChainType = value;
                                                        break;

                                                    case "ClaspType":
                                                        fineNecklaceBraceletAnklet.ClaspType = value;
                                                        break;

                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fineNecklaceBraceletAnklet.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fineNecklaceBraceletAnklet.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineNecklaceBraceletAnklet.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineNecklaceBraceletAnklet.NumberOfStones = value;
                                                        }

                                                        break;

                                                    case "SettingType":
                                                         fineNecklaceBraceletAnklet.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // This is replaced by a MetalType sell property, if
                                                         // one is present.
                                                         fineNecklaceBraceletAnkletVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "GemType-Length" maps to
                                                         // GemTypeLength and "Length" maps to Length.
                                                         fineNecklaceBraceletAnkletVariationData.VariationTheme = GetFineNecklaceBraceletAnkletVariationDataVariationTheme(value);
                                                         fineNecklaceBraceletAnkletVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }
                                                break;

                                            case "FineOther":
                                                  // FineOther, unlike FashionOther, takes SettingType.
                                                  // It still has no MaterialType case, so that key
                                                  // ends in the default case.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fineOther.EstatePeriod = value;
                                                         break;

                                                    case "MetalStamp":
                                                        fineOther.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineOther.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineOther.NumberOfStones = value;
                                                        }

                                                        break;

                                                    case "SettingType":
                                                         fineOther.SettingType = value;
                                                         break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                         // A MetalType sell property replaces this value in
                                                         // the second pass.
                                                         fineOtherVariationData.MetalType = value;
                                                         break;

                                                    case "VariationTheme":
                                                         VariationTheme = value;
                                                         // For example, "Length-TotalDiamondWeight" maps to
                                                         // LengthTotalDiamondWeight, and "StyleName" becomes
                                                         // MetalType.
                                                         fineOtherVariationData.VariationTheme = GetFineOtherVariationDataVariationTheme(value);
                                                         fineOtherVariationData.VariationThemeSpecified = true;
                                                         break;

                                                    default:
                                                        break;
                                                }

                                                break;

                                            case "FineRing":
                                                  // FineRing is the only subtype that accepts
                                                  // Resizable, SizingLowerRange and SizingUpperRange.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "Designer":
                                                        break;

                                                    case "EstatePeriod":
                                                         fineRing.EstatePeriod = value;
                                                         break;

                                                    case "MaterialType":
                                                        break;

                                                    case "MetalStamp":
                                                        fineRing.MetalStamp = value;
                                                        break;

                                                    case "NumberOfPearls":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineRing.NumberOfPearls = value;
                                                        }

                                                        break;

                                                    case "NumberOfStones":
                                                        if (DataConvert.ToInt(value) > 0)
                                                        {
                                                            fineRing.NumberOfStones = value;
                                                        }

                                                        break;

                                                    // ToBoolean gives the value, and the Specified flag
                                                    // makes sure it is written out.
                                                    case "Resizable":
                                                        // The converted boolean is stored under the
                                                        // ReSizable field name.
                                                        fineRing.ReSizable = DataConvert.ToBoolean(value);
                                                        fineRing.ReSizableSpecified = true;
                                                        break;

                                                    case "RingSize":
                                                        // A RingSize sell property replaces this value in
                                                        // the second pass, because both write
                                                        // fineRingVariationData.RingSize.
                                                        fineRingVariationData.RingSize = value;
                                                        break;

                                                    case "SettingType":
                                                        fineRing.SettingType = value;
                                                        break;

                                                    case "SizingLowerRange":
                                                        // The two sizing bounds are copied as text with no
                                                        // parsing and no check that the lower bound is below
                                                        // the upper one.
                                                        fineRing.SizingLowerRange = value;
                                                        break;

                                                    case "SizingUpperRange":
                                                        fineRing.SizingUpperRange = value;
                                                        break;

                                                    case "TargetAudience":
                                                        break;

                                                    case "MetalType":
                                                        fineRingVariationData.MetalType = value;
                                                        break;

                                                    case "VariationTheme":
                                                        VariationTheme = value;
                                                        // For example, "StoneShape-RingSize" maps to
                                                        // StoneShapeRingSize and "TotalDiamondWeight" maps
                                                        // to TotalDiamondWeight.
                                                        fineRingVariationData.VariationTheme = GetFineRingVariationDataVariationTheme(value);
                                                        fineRingVariationData.VariationThemeSpecified = true;
                                                        break;

                                                    default:
                                                        break;
                                                }

                                                break;

                                            case "Watch":
                                                  // Several watch keys differ from the field they
                                                  // fill. BandMaterialType fills BandMaterial,
                                                  // CaseDiameter fills CaseSizeDiameter, CaseThickness
                                                  // fills CaseSizeThickness and WatchMovementType
                                                  // fills MovementType.
                                                  switch (eSpProperty.GetString("propertyKeys"))
                                                {
                                                    case "BandColor":
                                                        watch.BandColor = value;
                                                        break;

                                                    case "BandMaterialType":
                                                        watch.BandMaterial = value;
                                                        break;

                                                    // The BandSize property feeds the band length field.
                                                    case "BandSize":
                                                        watch.BandLength = value;
                                                        break;

                                                    // Band width is sent in centimetres. For example, a
                                                    // value of "2" becomes 2 CM.
                                                    case "BandWidth":
                                                        // The watch holds a reference to bandWidth itself,
                                                        // so a later positive BandWidth entry updates the
                                                        // same object and the last positive value is sent.
                                                        if (DataConvert.ToDecimal(value) > 0)
                                                        {
                                                            bandWidth.Value = DataConvert.ToDecimal(value);
                                                            bandWidth.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                            watch.BandWidth = bandWidth;
                                                        }

                                                        break;

                                                    case "BezelFunction":
                                                        watch.BezelFunction = value;
                                                        break;

                                                    case "BezelMaterialType":
                                                        watch.BezelMaterial = value;
                                                        break;

                                                    case "CalendarType":
                                                        watch.CalendarType = value;
                                                        break;

                                                    case "CaseDiameter":
                                                        // For example, "4.2" is attached as 4.2 CM. A value
                                                        // of "0" leaves CaseSizeDiameter unset, or keeps an
                                                        // earlier positive value.
                                                        if (DataConvert.ToDecimal(value) > 0)
                                                        {
                                                            caseSizeDiameter.Value = DataConvert.ToDecimal(value);
                                                            caseSizeDiameter.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                            watch.CaseSizeDiameter = caseSizeDiameter;
                                                        }

                                                        break;

                                                    // Each entry adds to the list, which becomes the
                                                    // CaseMaterial array when the watch is finished.
                                                    case "CaseMaterialType":
                                                        listCaseMaterial.Add(value);
                                                        break;

                                                    case "CaseThickness":
                                                        // For example, "1.1" is attached as 1.1 CM.
                                                        if (DataConvert.ToDecimal(value) > 0)
                                                        {
                                                            caseSizeThickness.Value = DataConvert.ToDecimal(value);
                                                            caseSizeThickness.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                            watch.CaseSizeThickness = caseSizeThickness;
                                                        }
                                                        break;

                                                    // The watch takes ClaspType directly onto the watch
                                                    // object.
                                                    case "ClaspType":
                                                        watch.ClaspType = value;
                                                        break;

                                                    case "Designer":
                                                        break;

                                                    case "DialColor":
                                                        watch.DialColor = value;
                                                        break;

                                                    // DialWindowMaterialType is matched and left unused,
                                                    // like Designer, so it does not reach the default
                                                    // case.
                                                    case "DialWindowMaterialType":
                                                        break;

                                                    case "DisplayType":
                                                        watch.DisplayType = value;
                                                        break;

                                                    case "GemType":
                                                        watch.GemType = value;
                                                        break;

                                                    case "ItemShape":
                                                        watch.ItemShape = value;
                                                        break;

                                                    case "MetalStamp":
                                                        watch.MetalStamp = value;
                                                        break;

                                                    case "WatchMovementType":
                                                        // WatchMovementType is stored as text in
                                                        // MovementType.
                                                        watch.MovementType = value;
                                                        break;

                                                    // Water depth is sent in metres, unlike the other
                                                    // watch lengths, which are in centimetres.
                                                    case "WaterResistanceDepth":
                                                        // For example, "100" is attached as 100 M.
                                                        if (DataConvert.ToDecimal(value) > 0)
                                                        {
                                                            waterResistantDepth.Value = DataConvert.ToDecimal(value);
                                                            waterResistantDepth.unitOfMeasure = LengthUnitOfMeasure.M;
                                                            watch.WaterResistantDepth = waterResistantDepth;
                                                        }

                                                        break;

                                                    // Whatever theme text arrives, the watch theme is
                                                    // always BandColor. The text itself only marks the
                                                    // listing as a parent.
                                                    case "VariationTheme":
                                                        VariationTheme = value;
                                                        watchVariationData.VariationTheme = WatchVariationDataVariationTheme.BandColor;
                                                        watchVariationData.VariationThemeSpecified = true;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // This runs after each key's entries are scanned, for every key in the
                    // dictionary. Each pass reassigns the same objects, so repeated passes give
                    // the same result. The stone weight alone is enough to attach a stone, in
                    // carats.
                    if (weight.Value > 0)
                    {
                        isStoneType = true;
                        weight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                        stoneType.StoneWeight = weight;
                    }

                    // This attaches the collected stone, pearl, origin, certificate and weight
                    // data to the subtype named by keys. Fields for other subtypes are built but
                    // dropped.
                    if (!String.IsNullOrEmpty(keys))
                    {
                        // Nothing is attached here when keys is empty or unknown. Because this
                        // step sits inside the property block, a null or empty dicSpProperty also
                        // means no origin, warnings, stone or certificate are attached.
                        switch (keys)
                        {
                            // The four Fashion branches share the same steps. Of the totals, only
                            // FashionOther attaches one, the metal weight. No Fashion branch
                            // attaches a certificate.
                            case "FashionEarring":
                                // isStoneType is set by any plain stone key, by a depth or table
                                // percentage above zero, or by a stone weight above zero.
                                if (isStoneType)
                                {
                                    // The listing takes an array of stones, and all stone
                                    // properties go into a single entry.
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fashionEarring.Stone = _stoneType;
                                }

                                // The pearl is attached as the same object the scan filled, so all
                                // pearl keys appear in one Pearl entry.
                                if (isPearl)
                                {
                                    fashionEarring.Pearl = pearl;
                                }

                                // The country of origin is trimmed before sending. If it is null
                                // or empty, the field is left unset.
                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    // Only outer whitespace is removed, so " Italy " becomes
                                    // "Italy". Because this happens inside the property block, an
                                    // item with no property dictionary gets no country of origin
                                    // even when spItemDTO has one.
                                    fashionEarring.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                break;

                            // The necklace branch repeats the earring steps. It attaches no weight
                            // totals.
                            case "FashionNecklaceBraceletAnklet":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fashionNecklaceBraceletAnklet.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fashionNecklaceBraceletAnklet.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fashionNecklaceBraceletAnklet.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                break;

                            // FashionOther adds the metal total after the shared steps.
                            case "FashionOther":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fashionOther.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fashionOther.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fashionOther.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                // Metal weight is sent in carats here, the same unit as the gem
                                // weights.
                                if (totalMetalWeight.Value > 0)
                                {
                                    totalMetalWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fashionOther.TotalMetalWeight = totalMetalWeight;
                                }

                                break;

                            // The ring branch repeats the earring steps. Its ring size travels on
                            // the variation data, which is handled in the second pass.
                            case "FashionRing":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fashionRing.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fashionRing.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fashionRing.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                break;

                            // The Fine branches add the certificate and the three totals to the
                            // Fashion steps. The gem and metal totals go on the item, and the
                            // diamond total goes on the variation data.
                            case "FineEarring":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fineEarring.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fineEarring.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fineEarring.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                // The list is rebuilt on each pass with exactly one certificate,
                                // so repeated passes never grow it.
                                if (!String.IsNullOrEmpty(certificateType.CertificateNumber) && !String.IsNullOrEmpty(certificateType.CertificateType1))
                                {
                                    // A fresh list replaces any earlier one, so the array built
                                    // below holds exactly one certificate.
                                    listCertificateType = new List<CertificateType>();
                                    listCertificateType.Add(certificateType);
                                }

                                // When either certificate part is missing, the list stays null and
                                // the Certificate field is left unset.
                                if (listCertificateType != null && listCertificateType.Count > 0)
                                {
                                    // CopyTo copies the reference, so the array's single element
                                    // is the same certificateType object the scan filled.
                                    CertificateType[] _listCertificateType = new CertificateType[listCertificateType.Count];
                                    listCertificateType.CopyTo(_listCertificateType);

                                    fineEarring.Certificate = _listCertificateType;
                                }

                                // For example, a TotalGemWeight of "0.75" is attached to the
                                // earring as 0.75 carats, and "0" leaves the field unset.
                                if (totalGemWeight.Value > 0)
                                {
                                    totalGemWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineEarring.TotalGemWeight = totalGemWeight;
                                }

                                if (totalMetalWeight.Value > 0)
                                {
                                    totalMetalWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineEarring.TotalMetalWeight = totalMetalWeight;
                                }

                                if (totalDiamondWeight.Value > 0)
                                {
                                    totalDiamondWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    // For Fine subtypes the diamond weight belongs to the
                                    // variation data, not the item.
                                    fineEarringVariationData.TotalDiamondWeight = totalDiamondWeight;
                                }

                                break;

                            // The Fine necklace branch follows the same steps as the Fine earring
                            // branch.
                            case "FineNecklaceBraceletAnklet":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fineNecklaceBraceletAnklet.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fineNecklaceBraceletAnklet.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fineNecklaceBraceletAnklet.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                // This uses the same certificate rule as the other Fine branches:
                                // both parts present, exactly one entry.
                                if (!String.IsNullOrEmpty(certificateType.CertificateNumber) && !String.IsNullOrEmpty(certificateType.CertificateType1))
                                {
                                    listCertificateType = new List<CertificateType>();
                                    listCertificateType.Add(certificateType);
                                }

                                if (listCertificateType != null && listCertificateType.Count > 0)
                                {
                                    CertificateType[] _listCertificateType = new CertificateType[listCertificateType.Count];
                                    listCertificateType.CopyTo(_listCertificateType);

                                    fineNecklaceBraceletAnklet.Certificate = _listCertificateType;
                                }

                                if (totalGemWeight.Value > 0)
                                {
                                    totalGemWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineNecklaceBraceletAnklet.TotalGemWeight = totalGemWeight;
                                }

                                if (totalMetalWeight.Value > 0)
                                {
                                    totalMetalWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineNecklaceBraceletAnklet.TotalMetalWeight = totalMetalWeight;
                                }

                                if (totalDiamondWeight.Value > 0)
                                {
                                    totalDiamondWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineNecklaceBraceletAnkletVariationData.TotalDiamondWeight = totalDiamondWeight;
                                }

                                break;

                            // The FineOther branch follows the same steps as the Fine earring
                            // branch.
                            case "FineOther":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fineOther.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fineOther.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fineOther.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                if (!String.IsNullOrEmpty(certificateType.CertificateNumber) && !String.IsNullOrEmpty(certificateType.CertificateType1))
                                {
                                    listCertificateType = new List<CertificateType>();
                                    listCertificateType.Add(certificateType);
                                }

                                if (listCertificateType != null && listCertificateType.Count > 0)
                                {
                                    CertificateType[] _listCertificateType = new CertificateType[listCertificateType.Count];
                                    listCertificateType.CopyTo(_listCertificateType);

                                    fineOther.Certificate = _listCertificateType;
                                }

                                if (totalGemWeight.Value > 0)
                                {
                                    totalGemWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineOther.TotalGemWeight = totalGemWeight;
                                }

                                if (totalMetalWeight.Value > 0)
                                {
                                    totalMetalWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineOther.TotalMetalWeight = totalMetalWeight;
                                }

                                if (totalDiamondWeight.Value > 0)
                                {
                                    totalDiamondWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineOtherVariationData.TotalDiamondWeight = totalDiamondWeight;
                                }

                                break;

                            // FineRing checks the diamond total before the gem and metal totals.
                            // Each check writes a different field, so the order does not change
                            // the result.
                            case "FineRing":
                                if (isStoneType)
                                {
                                    StoneType[] _stoneType = new StoneType[1];
                                    _stoneType[0] = stoneType;

                                    fineRing.Stone = _stoneType;
                                }

                                if (isPearl)
                                {
                                    fineRing.Pearl = pearl;
                                }

                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    fineRing.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                if (!String.IsNullOrEmpty(certificateType.CertificateNumber) && !String.IsNullOrEmpty(certificateType.CertificateType1))
                                {
                                    listCertificateType = new List<CertificateType>();
                                    listCertificateType.Add(certificateType);
                                }

                                if (listCertificateType != null && listCertificateType.Count > 0)
                                {
                                    CertificateType[] _listCertificateType = new CertificateType[listCertificateType.Count];
                                    listCertificateType.CopyTo(_listCertificateType);

                                    fineRing.Certificate = _listCertificateType;
                                }

                                if (totalDiamondWeight.Value > 0)
                                {
                                    totalDiamondWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineRingVariationData.TotalDiamondWeight = totalDiamondWeight;
                                }

                                if (totalGemWeight.Value > 0)
                                {
                                    totalGemWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineRing.TotalGemWeight = totalGemWeight;
                                }

                                if (totalMetalWeight.Value > 0)
                                {
                                    totalMetalWeight.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                    fineRing.TotalMetalWeight = totalMetalWeight;
                                }

                                break;

                            // The watch branch attaches the country of origin, warnings and case
                            // materials only. Stone, pearl, certificate and weight totals stay off
                            // the watch even when the scan filled them.
                            case "Watch":
                                if (!String.IsNullOrEmpty(spItemDTO.CountryOfOrigion))
                                {
                                    watch.CountryOfOrigin = spItemDTO.CountryOfOrigion.Trim();
                                }

                                // Only the watch subtype carries the warnings text from spItemDTO.
                                if (!String.IsNullOrEmpty(spItemDTO.Warnings))
                                {
                                    // Warnings are trimmed like the country of origin, and are
                                    // left unset when empty.
                                    watch.Warnings= spItemDTO.Warnings.Trim();
                                }

                                // The list is copied into an array because the record field is
                                // typed string[].
                                if (listCaseMaterial.Count > 0)
                                {
                                    // The array has exactly as many slots as entries were
                                    // collected. Repeated CaseMaterialType values, including
                                    // duplicates, all appear in entry order.
                                    string[] _listCaseMaterial = new string[listCaseMaterial.Count];
                                    listCaseMaterial.CopyTo(_listCaseMaterial);

                                    watch.CaseMaterial = _listCaseMaterial;
                                }

                                break;

                            // An unknown keys value attaches nothing.
                            default:
                                break;
                        }
                    }
                }
            }



            // Second pass: sets up the variation relationship and applies the sell properties. Any
            // theme makes the listing a parent. A sell-property record then turns the same
            // variation data into a child, so when both are present the child setting wins.
            if (!String.IsNullOrEmpty(keys))
            {
                // This pass runs even when dicSpProperty is null or empty. In that case a listing
                // can still become a child from its sell properties, but has no theme, stone or
                // origin.
                switch (keys)
                {
                    case "FashionEarring":
                        // If there is no theme and no sell property, no VariationData is attached
                        // and the listing stands alone.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            // A theme read from the properties makes the listing a parent first.
                            // The sell-property block below may then change it to a child.
                            fashionEarringVariationData.Parentage = FashionEarringVariationDataParentage.parent;
                            fashionEarring.VariationData = fashionEarringVariationData;
                        }

                        // The sell-property text is turned into a name-to-value dictionary. If
                        // that gives null, the parent state from above is left as it is.
                        if (entSpSellProperty != null)
                        {
                            // The helper fills the earring's variation data from the parsed
                            // sell-property dictionary.
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // For this subtype the variation fields are filled by a helper
                                // from the dictionary, not by the explicit switch the other
                                // subtypes use.
                                propertyHelper.SetValues(fashionEarringVariationData, dicSellpropertyInfo);

                                // VariationThemeSpecified is set even when no theme property was
                                // read, so the enum value at that point is written out.
                                fashionEarringVariationData.VariationThemeSpecified = true;
                                // The child marking applies whenever the dictionary is non-null,
                                // with or without a theme read earlier.
                                fashionEarringVariationData.Parentage = FashionEarringVariationDataParentage.child;
                                fashionEarring.VariationData = fashionEarringVariationData;



                                if (dicSellpropertyInfo != null)
                                {
                                    // Dictionary keys are unique, so each top-level field is set
                                    // at most once per call, from that key's value.
                                    foreach (String key in dicSellpropertyInfo.Keys)
                                    {
                                        switch (key)
                                        {
                                            // StyleName, Color, Size and SizeMap go on the
                                            // top-level Jewelry record for every subtype.
                                            case "StyleName":
                                                // StyleName, Color, Size and SizeMap are copied as
                                                // text with no checks.
                                                jewelry.StyleName = dicSellpropertyInfo[key];
                                                break;

                                            case "Color":
                                                jewelry.Color = dicSellpropertyInfo[key];
                                                break;

                                            case "Size":
                                                jewelry.Size = dicSellpropertyInfo[key];
                                                break;

                                            case "SizeMap":
                                                jewelry.SizeMap = dicSellpropertyInfo[key];
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        // The earring becomes the item whether or not any variation data was
                        // attached.
                        _jewelry.Item = fashionEarring;
                        break;

                    case "FashionNecklaceBraceletAnklet":
                       // The theme rule is the same as for the earring. Without a theme the
                       // variation data stays off the necklace unless sell properties parse.
                       if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fashionNecklaceBraceletAnkletVariationData.Parentage = FashionNecklaceBraceletAnkletVariationDataParentage.parent;
                            fashionNecklaceBraceletAnklet.VariationData = fashionNecklaceBraceletAnkletVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // This subtype fills its variation data with an explicit switch
                                // instead of the helper. Sell-property keys not listed in the
                                // switch are ignored.
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        // The length is attached in centimetres, and only when the
                                        // parsed value is above zero. For example, "45" becomes 45
                                        // CM.
                                        case "Length":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                length.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                length.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                // length is shared by all subtypes, but only this
                                                // branch writes it for this keys value, so no other
                                                // branch can overwrite it.
                                                fashionNecklaceBraceletAnkletVariationData.Length = length;
                                            }

                                            break;

                                        case "MetalType":
                                            // This replaces any MetalType written during the
                                            // property scan.
                                            fashionNecklaceBraceletAnkletVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The child marking comes after the loop, so a non-null but empty
                                // dictionary still turns the listing into a child. As for the
                                // earring, VariationThemeSpecified is set even when no theme was
                                // read.
                                fashionNecklaceBraceletAnkletVariationData.VariationThemeSpecified = true;
                                fashionNecklaceBraceletAnkletVariationData.Parentage = FashionNecklaceBraceletAnkletVariationDataParentage.child;
                                fashionNecklaceBraceletAnklet.VariationData = fashionNecklaceBraceletAnkletVariationData;
                            }
                        }

                        // The necklace becomes the item whether or not variation data was
                        // attached.
                        _jewelry.Item = fashionNecklaceBraceletAnklet;
                        break;

                    case "FashionOther":
                        // FashionOther follows the same parent-then-child order as the necklace
                        // branch.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fashionOtherVariationData.Parentage = FashionOtherVariationDataParentage.parent;
                            fashionOther.VariationData = fashionOtherVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // For FashionOther the accepted variation keys are Length and
                                // MetalType. The rest go to the top-level record or are ignored.
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        case "Length":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                length.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                length.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                // For example, a Length of "18" is attached as 18
                                                // CM. A value of "0" leaves Length unset.
                                                fashionOtherVariationData.Length = length;
                                            }

                                            break;

                                        case "MetalType":
                                            // This replaces any MetalType from the property scan.
                                            fashionOtherVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The child marking follows the loop, so an empty non-null
                                // dictionary still makes this listing a child.
                                fashionOtherVariationData.VariationThemeSpecified = true;
                                fashionOtherVariationData.Parentage = FashionOtherVariationDataParentage.child;
                                fashionOther.VariationData = fashionOtherVariationData;
                            }
                        }

                        // FashionOther becomes the item with or without variation data.
                        _jewelry.Item = fashionOther;
                        break;

                    case "FashionRing":
                        // The theme rule is the same for the ring.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fashionRingVariationData.Parentage = FashionRingVariationDataParentage.parent;
                            fashionRing.VariationData = fashionRingVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // This uses the same helper-based fill as FashionEarring, followed
                                // by the top-level fields.
                                propertyHelper.SetValues(fashionRingVariationData, dicSellpropertyInfo);

                                // As for the earring, the child marking and the Specified flag
                                // follow the helper call whenever the dictionary is non-null.
                                fashionRingVariationData.VariationThemeSpecified = true;
                                fashionRingVariationData.Parentage = FashionRingVariationDataParentage.child;
                                fashionRing.VariationData = fashionRingVariationData;



                                // This second null check repeats the one that guards the whole
                                // block, so the loop runs whenever the helper did.
                                if (dicSellpropertyInfo != null)
                                {
                                    foreach (String key in dicSellpropertyInfo.Keys)
                                    {
                                        switch (key)
                                        {
                                            case "StyleName":
                                                jewelry.StyleName = dicSellpropertyInfo[key];
                                                break;

                                            case "Color":
                                                jewelry.Color = dicSellpropertyInfo[key];
                                                break;

                                            case "Size":
                                                jewelry.Size = dicSellpropertyInfo[key];
                                                break;

                                            case "SizeMap":
                                                jewelry.SizeMap = dicSellpropertyInfo[key];
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        // The ring becomes the item with or without variation data.
                        _jewelry.Item = fashionRing;
                        break;

                    case "FineEarring":
                        // The theme rule is the same for the Fine earring.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fineEarringVariationData.Parentage = FineEarringVariationDataParentage.parent;
                            fineEarring.VariationData = fineEarringVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // For the Fine earring the accepted variation keys are
                                // TotalDiamondWeight and MetalType. It takes no Length.
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        // This value, set later, replaces any total diamond weight
                                        // taken from the item properties. It is in carats and only
                                        // used if above zero.
                                        case "TotalDiamondWeight":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                weightDimension.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                weightDimension.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                                fineEarringVariationData.TotalDiamondWeight = weightDimension;
                                            }

                                            break;

                                        case "MetalType":
                                            // This replaces any MetalType from the property scan.
                                            fineEarringVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The child marking follows the loop, as in the necklace branch.
                                fineEarringVariationData.VariationThemeSpecified = true;
                                fineEarringVariationData.Parentage = FineEarringVariationDataParentage.child;
                                fineEarring.VariationData = fineEarringVariationData;
                            }
                        }

                        // The Fine earring becomes the item with or without variation data.
                        _jewelry.Item = fineEarring;
                        break;

                    case "FineNecklaceBraceletAnklet":
                        // The theme rule is the same for the Fine necklace.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fineNecklaceBraceletAnkletVariationData.Parentage = FineNecklaceBraceletAnkletVariationDataParentage.parent;
                            fineNecklaceBraceletAnklet.VariationData = fineNecklaceBraceletAnkletVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        case "TotalDiamondWeight":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                weightDimension.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                weightDimension.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                                // For example, "0.5" is attached as 0.5 carats and
                                                // replaces any diamond total from the property scan.
                                                // A value of "0" keeps that earlier total.
                                                fineNecklaceBraceletAnkletVariationData.TotalDiamondWeight = weightDimension;
                                            }

                                            break;

                                        case "MetalType":
                                            fineNecklaceBraceletAnkletVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "Length":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                length.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                length.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                // length is written only on this branch for this
                                                // keys value. For example, "45" becomes 45 CM.
                                                fineNecklaceBraceletAnkletVariationData.Length = length;
                                            }

                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The child marking follows the loop, so an empty non-null
                                // dictionary still makes the listing a child.
                                fineNecklaceBraceletAnkletVariationData.VariationThemeSpecified = true;
                                fineNecklaceBraceletAnkletVariationData.Parentage = FineNecklaceBraceletAnkletVariationDataParentage.child;
                                fineNecklaceBraceletAnklet.VariationData = fineNecklaceBraceletAnkletVariationData;
                            }
                        }

                        // The Fine necklace becomes the item with or without variation data.
                        _jewelry.Item = fineNecklaceBraceletAnklet;
                        break;

                    case "FineOther":
                        // The theme rule is the same for FineOther.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fineOtherVariationData.Parentage = FineOtherVariationDataParentage.parent;
                            fineOther.VariationData = fineOtherVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // FineOther accepts TotalDiamondWeight, MetalType and Length as
                                // variation keys.
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        case "TotalDiamondWeight":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                // A positive sell value replaces the diamond total
                                                // taken from the properties. A zero keeps it.
                                                weightDimension.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                weightDimension.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                                fineOtherVariationData.TotalDiamondWeight = weightDimension;
                                            }

                                            break;

                                        case "MetalType":
                                            fineOtherVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "Length":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                length.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                length.unitOfMeasure = LengthUnitOfMeasure.CM;
                                                // For example, "40" is attached as 40 CM.
                                                fineOtherVariationData.Length = length;
                                            }

                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }

                                    // These three lines sit inside the loop, so an empty
                                    // sell-property dictionary leaves the parent marking in place.
                                    fineOtherVariationData.VariationThemeSpecified = true;
                                    fineOtherVariationData.Parentage = FineOtherVariationDataParentage.child;
                                    fineOther.VariationData = fineOtherVariationData;
                                }
                            }
                        }

                        // FineOther becomes the item with or without variation data.
                        _jewelry.Item = fineOther;
                        break;

                    case "FineRing":
                        // The theme rule is the same for the Fine ring.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            fineRingVariationData.Parentage = FineRingVariationDataParentage.parent;
                            fineRing.VariationData = fineRingVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        case "TotalDiamondWeight":
                                            if (DataConvert.ToDecimal(dicSellpropertyInfo[key]) > 0)
                                            {
                                                // weightDimension is written only in this branch for
                                                // this keys value. A positive value replaces the
                                                // diamond total taken from the properties.
                                                weightDimension.Value = DataConvert.ToDecimal(dicSellpropertyInfo[key]);
                                                weightDimension.unitOfMeasure = JewelryWeightUnitOfMeasure.CARATS;
                                                fineRingVariationData.TotalDiamondWeight = weightDimension;
                                            }

                                            break;

                                        case "MetalType":
                                            fineRingVariationData.MetalType = dicSellpropertyInfo[key];
                                            break;

                                        case "RingSize":
                                            // This replaces any RingSize from the property scan.
                                            fineRingVariationData.RingSize = dicSellpropertyInfo[key];
                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // The child marking follows the loop, as in the other
                                // explicit-switch branches.
                                fineRingVariationData.VariationThemeSpecified = true;
                                fineRingVariationData.Parentage = FineRingVariationDataParentage.child;
                                fineRing.VariationData = fineRingVariationData;
                            }
                        }

                        // The Fine ring becomes the item with or without variation data.
                        _jewelry.Item = fineRing;
                        break;

                    case "Watch":
                        // For a watch, any theme text makes it a parent. The theme enum was
                        // already fixed to BandColor during the scan.
                        if (!String.IsNullOrEmpty(VariationTheme))
                        {
                            watchVariationData.Parentage = WatchVariationDataParentage.parent;
                            watch.VariationData = watchVariationData;
                        }

                        if (entSpSellProperty != null)
                        {
                            PropertySetValueHelper propertyHelper = new PropertySetValueHelper();
                            Dictionary<String, String> dicSellpropertyInfo = null;
                            String sellProInfo = entSpSellProperty.GetString("sellProInfos");
                            dicSellpropertyInfo = GetSellProertyList(sellProInfo);

                            if (dicSellpropertyInfo != null)
                            {
                                // The watch accepts BandColor as its only subtype-specific sell
                                // key. The rest go to the top-level record or are ignored.
                                foreach (String key in dicSellpropertyInfo.Keys)
                                {
                                    switch (key)
                                    {
                                        // A band colour sell property overrides one taken from the
                                        // item properties.
                                        case "BandColor":
                                            watch.BandColor = dicSellpropertyInfo[key];
                                            break;

                                        case "StyleName":
                                            jewelry.StyleName = dicSellpropertyInfo[key];
                                            break;

                                        case "Color":
                                            jewelry.Color = dicSellpropertyInfo[key];
                                            break;

                                        case "Size":
                                            jewelry.Size = dicSellpropertyInfo[key];
                                            break;

                                        case "SizeMap":
                                            jewelry.SizeMap = dicSellpropertyInfo[key];
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                // The child marking follows the loop, so an empty non-null
                                // dictionary still makes the watch a child.
                                watchVariationData.VariationThemeSpecified = true;
                                watchVariationData.Parentage = WatchVariationDataParentage.child;
                                watch.VariationData = watchVariationData;
                            }
                        }

                        // The watch becomes the item with or without variation data.
                        _jewelry.Item = watch;
                        break;

                    // An unknown keys value leaves _jewelry.Item null, though the top-level
                    // WarrantyType and other fields may still have been set.
                    default:
                        break;

                }
            }



            // The chosen subtype, or nothing if keys did not match, is wrapped and returned as the
            // product type.
            jewelry.ProductType = _jewelry;
            // The Jewelry instance is returned typed as object.
            return jewelry;
        }
    

        /// <summary>
        /// Maps stored theme text to the earring theme enum. Any unknown, null or empty text falls
        /// back to MetalType.
        /// </summary>
        private FashionEarringVariationDataVariationTheme GetFashionEarringVariationDataVariationTheme(String values)
        {
            // The match is exact and case-sensitive, and a null value skips every case. For
            // example, "Color" gives Color and "metaltype" gives MetalType through the default.
            switch (values)
            {
                // MetalType is returned both for its own text and by the default case.
                case "MetalType":
                    return FashionEarringVariationDataVariationTheme.MetalType;
                case "Color":
                    return FashionEarringVariationDataVariationTheme.Color;
                case "StyleName":
                    return FashionEarringVariationDataVariationTheme.StyleName;
                    
                default:
                    return FashionEarringVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Stored text uses hyphens between parts, and the enum names join them. For example,
        /// "GemType-RingSize" maps to GemTypeRingSize. Unknown text falls back to MetalType.
        /// </summary>
        private FineRingVariationDataVariationTheme GetFineRingVariationDataVariationTheme(String values)
        {
            // Combined themes match only in the listed order. For example, "MetalType-RingSize"
            // gives MetalTypeRingSize, while "RingSize-MetalType" has no case and gives MetalType.
            switch (values)
            {
                case "GemType":
                    return FineRingVariationDataVariationTheme.GemType;

                case "GemType-MetalType":
                    return FineRingVariationDataVariationTheme.GemTypeMetalType;

                case "GemType-RingSize":
                    return FineRingVariationDataVariationTheme.GemTypeRingSize;

                case "MetalStamp":
                    return FineRingVariationDataVariationTheme.MetalStamp;

                case "MetalType":
                    return FineRingVariationDataVariationTheme.MetalType;

                case "MetalType-MetalStamp":
                    return FineRingVariationDataVariationTheme.MetalTypeMetalStamp;

                case "MetalType-RingSize":
                    return FineRingVariationDataVariationTheme.MetalTypeRingSize;

                case "MetalType-RingSize1":
                    return FineRingVariationDataVariationTheme.MetalTypeRingSize1;

                case "MetalType-SizePerPearl":
                    return FineRingVariationDataVariationTheme.MetalTypeSizePerPearl;

                case "MetalType-TotalDiamondWeight":
                    return FineRingVariationDataVariationTheme.MetalTypeTotalDiamondWeight;

                case "RingSize":
                    return FineRingVariationDataVariationTheme.RingSize;

                case "RingSize-SizePerPearl":
                    return FineRingVariationDataVariationTheme.RingSizeSizePerPearl;

                case "RingSize-TotalDiamondWeight":
                    return FineRingVariationDataVariationTheme.RingSizeTotalDiamondWeight;

                case "SizePerPearl":
                    return FineRingVariationDataVariationTheme.SizePerPearl;

                // StoneShape appears only as part of a combined theme here. A bare "StoneShape"
                // falls to the default.
                case "StoneShape-MetalType":
                    return FineRingVariationDataVariationTheme.StoneShapeMetalType;

                case "StoneShape-RingSize":
                    return FineRingVariationDataVariationTheme.StoneShapeRingSize;

                case "TotalDiamondWeight":
                    return FineRingVariationDataVariationTheme.TotalDiamondWeight;

                case "Color":
                    return FineRingVariationDataVariationTheme.Color;

                case "StyleName":
                    return FineRingVariationDataVariationTheme.StyleName;

                default:
                    return FineRingVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Unknown text falls back to MetalType.
        /// </summary>
        private FineOtherVariationDataVariationTheme GetFineOtherVariationDataVariationTheme(String values)
        {
            // For example, "Length-SizePerPearl" gives LengthSizePerPearl. "Length-MetalType" has
            // no case here and gives MetalType.
            switch (values)
            {
                case "Length":
                    return FineOtherVariationDataVariationTheme.Length;

                case "Length-SizePerPearl":
                    return FineOtherVariationDataVariationTheme.LengthSizePerPearl;

                case "Length-TotalDiamondWeight":
                    return FineOtherVariationDataVariationTheme.LengthTotalDiamondWeight;

                case "MetalType":
                // StyleName has no entry of its own here, so it maps to MetalType.
                case "StyleName":
                    return FineOtherVariationDataVariationTheme.MetalType;

                case "MetalType-SizePerPearl":
                    return FineOtherVariationDataVariationTheme.MetalTypeSizePerPearl;

                case "MetalType-TotalDiamondWeight":
                    return FineOtherVariationDataVariationTheme.MetalTypeTotalDiamondWeight;

                case "SizePerPearl":
                    return FineOtherVariationDataVariationTheme.SizePerPearl;

                case "TotalDiamondWeight":
                    return FineOtherVariationDataVariationTheme.TotalDiamondWeight;

                case "Color":
                    return FineOtherVariationDataVariationTheme.Color;

                default:
                    return FineOtherVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Hyphenated text maps to the joined enum name. For example, "MetalType-Length" maps to
        /// MetalTypeLength. Unknown text falls back to MetalType.
        /// </summary>
        private FineNecklaceBraceletAnkletVariationDataVariationTheme GetFineNecklaceBraceletAnkletVariationDataVariationTheme(String values)
        {
            // For example, "GemType-Length" gives GemTypeLength and "MetalType-TotalDiamondWeight"
            // gives MetalTypeTotalDiamondWeight.
            switch (values)
            {
                case "GemType":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.GemType;

                case "GemType-Length":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.GemTypeLength;

                case "GemType-MetalType":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.GemTypeMetalType;

                case "Length":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.Length;

                // This text has no hyphen, unlike the other combined themes, so
                // "Length-SizePerPearl" falls to the default MetalType.
                case "LengthSizePerPearl":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.LengthSizePerPearl;

                case "MetalStamp":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalStamp;

                case "MetalType":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalType;

                // The reversed "Length-MetalType" has no case and gives MetalType.
                case "MetalType-Length":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalTypeLength;

                case "MetalType-MetalStamp":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalTypeMetalStamp;

                case "MetalType-SizePerPearl":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalTypeSizePerPearl;

                case "MetalType-TotalDiamondWeight":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalTypeTotalDiamondWeight;

                case "SizePerPearl":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.SizePerPearl;

                case "StoneShape-MetalType":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.StoneShapeMetalType;

                case "TotalDiamondWeight":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.TotalDiamondWeight;

                case "Color":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.Color;
                
                case "StyleName":
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.StyleName;

                default:
                    return FineNecklaceBraceletAnkletVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Hyphenated text maps to the joined enum name. Unknown text falls back to MetalType.
        /// </summary>
        private FineEarringVariationDataVariationTheme GetFineEarringVariationDataVariationTheme(String values)
        {
            // The Fine earring has no Length themes, so "Length" or "GemType-Length" gives
            // MetalType.
            switch (values)
            {
                case "GemType":
                    return FineEarringVariationDataVariationTheme.GemType;

                case "GemType-MetalType":
                    return FineEarringVariationDataVariationTheme.GemTypeMetalType;

                case "MetalStamp":
                    return FineEarringVariationDataVariationTheme.MetalStamp;

                case "MetalType":
                    return FineEarringVariationDataVariationTheme.MetalType;

                case "MetalType-MetalStamp":
                    return FineEarringVariationDataVariationTheme.MetalTypeMetalStamp;

                case "MetalType-SizePerPearl":
                    return FineEarringVariationDataVariationTheme.MetalTypeSizePerPearl;

                case "MetalType-TotalDiamondWeight":
                    return FineEarringVariationDataVariationTheme.MetalTypeTotalDiamondWeight;

                case "SizePerPearl":
                    return FineEarringVariationDataVariationTheme.SizePerPearl;

                // A bare "StoneShape" has no case and falls to the default.
                case "StoneShape-MetalType":
                    return FineEarringVariationDataVariationTheme.StoneShapeMetalType;

                case "TotalDiamondWeight":
                    return FineEarringVariationDataVariationTheme.TotalDiamondWeight;

                case "Color":
                    return FineEarringVariationDataVariationTheme.Color;

                case "StyleName":
                    return FineEarringVariationDataVariationTheme.StyleName;

                default:
                    return FineEarringVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Unknown text falls back to MetalType.
        /// </summary>
        private FashionRingVariationDataVariationTheme GetFashionRingVariationDataVariationTheme(String values)
        {
            // Only five texts are recognised here. For example, "MetalType-RingSize" gives
            // MetalTypeRingSize and "RingSize-MetalType" gives MetalType.
            switch (values)
            {
                case "MetalType":
                    return FashionRingVariationDataVariationTheme.MetalType;

                case "MetalType-RingSize":
                    return FashionRingVariationDataVariationTheme.MetalTypeRingSize;

                case "RingSize":
                    return FashionRingVariationDataVariationTheme.RingSize;

                case "StyleName":
                    return FashionRingVariationDataVariationTheme.StyleName;

                case "Color":
                    return FashionRingVariationDataVariationTheme.Color;

                default:
                    return FashionRingVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Unknown text falls back to MetalType.
        /// </summary>
        private FashionOtherVariationDataVariationTheme GetFashionOtherVariationDataVariationTheme(String values)
        {
            // For example, "Length-MetalType" gives LengthMetalType, while "MetalType-Length" has
            // no case and gives MetalType.
            switch (values)
            {
                case "Length":
                    return FashionOtherVariationDataVariationTheme.Length;

                case "Length-MetalType":
                    return FashionOtherVariationDataVariationTheme.LengthMetalType;

                case "MetalType":
                    return FashionOtherVariationDataVariationTheme.MetalType;

                case "Color":
                    return FashionOtherVariationDataVariationTheme.Color;

                case "StyleName":
                    return FashionOtherVariationDataVariationTheme.StyleName;

                default:
                    return FashionOtherVariationDataVariationTheme.MetalType;
            }
        }

        /// <summary>
        /// Unknown text falls back to MetalType.
        /// </summary>
        private FashionNecklaceBraceletAnkletVariationDataVariationTheme GetFashionNecklaceBraceletAnkletVariationDataVariationTheme(String values)
        {
            // This recognises the same five texts as the FashionOther helper. For example,
            // "StyleName" gives StyleName and "GemType" gives MetalType.
            switch (values)
            {
                case "Length":
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.Length;

                case "Length-MetalType":
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.LengthMetalType;

                case "MetalType":
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.MetalType;

                case "StyleName":
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.StyleName;

                case "Color":
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.Color;

                default:
                    return FashionNecklaceBraceletAnkletVariationDataVariationTheme.MetalType;
            }
        }
    }
}
