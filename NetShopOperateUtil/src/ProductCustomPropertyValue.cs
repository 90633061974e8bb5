/*
 * Holds a custom property's name and its value text, both fixed at construction and readable only
 * through the two properties.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品的自定义属性（名称及以逗号分隔的值）
    /// </summary>
    public class ProductCustomPropertyValue
    {
        private string customProperyName;
        private string customProperyValue;

        /// <summary>
        /// Nothing is checked here, so either argument may be null or empty.
        /// </summary>
        public ProductCustomPropertyValue(string customProperyName, string customProperyValue)
        {
            this.customProperyName = customProperyName;
            this.customProperyValue = customProperyValue;
        }

        public string CustomProperyName
        {
            get { return customProperyName; }
        }

        public string CustomProperyValue
        {
            get { return customProperyValue; }
        }
    }
}
