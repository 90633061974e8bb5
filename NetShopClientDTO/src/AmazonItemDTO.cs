/*
 * Holds a product's listing attributes as plain settable properties with no logic or validation:
 * identifiers, two browse-node value/name pairs, a dated sale price, dimensions and weights with
 * unit strings, and battery details. Every numeric and date property is nullable, so an unset
 * value stays null and is not read as zero.
 */
using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 亚马逊商品信息DTO
    /// </summary>
    public class AmazonItemDTO
    {
        /// <summary>
        /// Null means no item id has been set; nothing here assigns one.
        /// </summary>
        public int? ItemId { get; set; }

        public string Manufacturer { get; set; }

        public string ProductIdType { get; set; }

        public string StandardProductId { get; set; }

        public string BrowseNodeValue1 { get; set; }

        public string BrowseNodeName1 { get; set; }

        public string BrowseNodeValue2 { get; set; }

        public string BrowseNodeName2 { get; set; }

        /// <summary>
        /// The price and its begin and end dates are set independently, so nothing checks that the
        /// begin date precedes the end date.
        /// </summary>
        public decimal? SalePrice { get; set; }

        public DateTime? SalePriceBeginDate { get; set; }

        public DateTime? SalePriceEndDate { get; set; }

        public string CountryOfOrigin { get; set; }

        public string ConditionNote { get; set; }

        public string Fulfillment { get; set; }

        public DateTime? SellDate { get; set; }

        public DateTime? RestockDate { get; set; }

        public decimal? ItemLength { get; set; }

        public decimal? ItemWidth { get; set; }

        public decimal? ItemHeight { get; set; }

        /// <summary>
        /// This is the only unit property beside the three item dimensions, so length, width and
        /// height share it.
        /// </summary>
        public string ItemLengthUnit { get; set; }

        public decimal? ItemWeight { get; set; }

        public string ItemWeightUnit { get; set; }

        public decimal? ShippingWeight { get; set; }

        public string ShippingWeightUnit { get; set; }

        public decimal? PackageLength { get; set; }

        public decimal? PackageWidth { get; set; }

        public decimal? PackageHeight { get; set; }

        public string PackageLengthUnit { get; set; }

        public decimal? PackageWeight { get; set; }

        public string PackageWeightUnit { get; set; }

        public int? PackageQuantity { get; set; }

        /// <summary>
        /// Yes/no style attributes here and in IsDiscontinued are free strings, so any text is kept
        /// as given.
        /// </summary>
        public string BatteriesIncluded { get; set; }

        public string BatteriesRequired { get; set; }

        public string PowerSource { get; set; }

        public string BatteryType { get; set; }

        public int? BatteriesNumber { get; set; }

        public decimal? BatteryAverageLife { get; set; }

        public decimal? BatteryStandbyLife { get; set; }

        public decimal? BatteryChargeTime { get; set; }

        public string BatteryVoltage { get; set; }

        public decimal? BatteryEnergyContent { get; set; }

        public decimal? BatteryNumber { get; set; }

        public decimal? LithiumBatteryWeight { get; set; }

        public string BatteryPackaging { get; set; }

        public int? IonCellsNumer { get; set; }

        public string MetalCellsNumer { get; set; }

        public string IsDiscontinued { get; set; }
    }
}
