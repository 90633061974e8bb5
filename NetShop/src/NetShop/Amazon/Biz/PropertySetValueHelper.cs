/*
 * Copies dictionary values onto an object through reflection. Each public property whose name is a
 * key in the dictionary and whose type is exactly string receives that key's value, and nothing
 * else on the object is touched. The generic subclass adds no members, so it assigns values
 * exactly as the base class does.
 */
namespace NetShop.Amazon.Biz {
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public class PropertySetValueHelper {

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="target">需要赋值的对象</param>
        /// <param name="dictValues">值字典集</param>
        public void SetValues(object target, Dictionary<string, string> dictValues) {
            if (target != null) {
                Type type = target.GetType();
                PropertyInfo[] propertyInfos = type.GetProperties();
                if (dictValues != null && propertyInfos != null && propertyInfos.Length > 0) {
                    for (int i = 0; i < propertyInfos.Length; i++) {
                        // Example: keys "ProductName" and "Qty" applied to an SpItemDTO set
                        // ProductName and skip Qty, because no property has that name. A null
                        // target or a null dictionary changes nothing.
                        if (dictValues.ContainsKey(propertyInfos[i].Name) && typeof(string) == propertyInfos[i].PropertyType) {
                            propertyInfos[i].SetValue(target, dictValues[propertyInfos[i].Name], null);
                        }
                    }
                }
            }
        }
    }
}

namespace NetShop.Amazon.Biz {
    /// <summary>
    /// HomeTrans 以目标类型为类型参数使用这个帮助类：赋值与 PropertySetValueHelper 相同。
    /// </summary>
    public class PropertySetValueHelper<T> : PropertySetValueHelper {
    }
}
