using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Property names and values are held as two separate lists. Callers that pair them by index
    /// must keep the orders matched.
    /// </summary>
    public class EditSortPropertyDTO
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public int PropertyId { get; set; }

        /// <summary>
        /// 商城平台ID
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 属性名称集
        /// </summary>
        public IList<string> PropertyNames { get; set; }

        /// <summary>
        /// 属性值集
        /// </summary>
        public IList<string> PropertyValues { get; set; }
    }
}
