/*
 * Groups a sort id with four tables: system properties, property values, default product values
 * and custom properties.
 */
using System.Data;

namespace NetShop.Client.Product.Bll
{
    public class SortRelatedInfo
    {
        public int SortId { get; set; }

        public DataTable dtSysProperty { get; set; }

        public DataTable dtSysPropertyValue { get; set; }

        public DataTable dtSysProductDefaultValue { get; set; }

        public DataTable dtSysCustomProperty { get; set; }

    }
}
