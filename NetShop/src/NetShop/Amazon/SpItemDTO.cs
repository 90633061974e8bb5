/*
 * Plain holder of five string properties describing an item. Because every property is a string,
 * PropertySetValueHelper.SetValues can fill any of them by name.
 */
namespace NetShop.Amazon {
    using System.Xml.Serialization;

    public class SpItemDTO {

        public string CountryOfOrigion { get; set; }

        public string Warnings { get; set; }

        public string ItemPackageQuantity { get; set; }

        public string Manufacturer { get; set; }

        public string ProductName { get; set; }       
    }
}
