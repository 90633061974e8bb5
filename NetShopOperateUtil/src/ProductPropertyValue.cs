/*
 * Holds one product property value. The id, value type and sell-property flag are fixed by the
 * constructor, and only PropertyValue can be changed afterwards.
 */
using System;

namespace NetShop.OperateUtil
{
    public class ProductPropertyValue
    {
        private string propertyValue;
        private int valueType;
        private int propertyId;
        private bool isSellPro;

        /// <summary>
        /// The parameters run id, value, type, flag, which is not the field declaration order, so
        /// positional calls must follow this signature.
        /// </summary>
        public ProductPropertyValue(int propertyId,string  propertyValue, int valueType, bool isSellPro) {
            this.propertyValue = propertyValue;
            this.valueType = valueType;
            this.propertyId = propertyId;
            this.isSellPro = isSellPro;
        }
        public bool IsSellPro
        {
            get { return isSellPro; }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public string PropertyValue
        {
            get { return propertyValue; }
            set { propertyValue = value; }
        }
        /// <summary>
        /// 属性值类型
        /// </summary>
        public int ValueType
        {
            get { return valueType; }
        }
        /// <summary>
        /// 属性值Id
        /// </summary>
        public int PropertyId
        {
            get { return propertyId; }
        }
    }
}
