/*
 * Builds, on first access, a shared dictionary from OrderRemarkFlagEnum to its display name,
 * holding 全部 and None entries besides the five colours.
 */
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 卖家备注旗帜的名称字典-OrderRemarkFlagEnum（订单查询的旗帜下拉框，“全部”在前）
    /// </summary>
    public class OrderRemarkFlagDictionary
    {
        private static Dictionary<OrderRemarkFlagEnum, string> instance;

        public static Dictionary<OrderRemarkFlagEnum, string> Instance
        {
            get
            {
                // The dictionary is created and filled only on first access; later reads return
                // the same object, so any change a caller makes to it is seen everywhere.
                if (instance == null)
                {
                    instance = new Dictionary<OrderRemarkFlagEnum, string>();
                    BuildInstance();
                }
                return instance;
            }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        private static void BuildInstance()
        {
            // Assigning through the indexer instead of Add means a repeated key would not throw.
            instance[OrderRemarkFlagEnum.全部] = "全部";
            instance[OrderRemarkFlagEnum.None] = "无";
            instance[OrderRemarkFlagEnum.红色] = "红色";
            instance[OrderRemarkFlagEnum.黄色] = "黄色";
            instance[OrderRemarkFlagEnum.绿色] = "绿色";
            instance[OrderRemarkFlagEnum.蓝色] = "蓝色";
            instance[OrderRemarkFlagEnum.紫色] = "紫色";
        }
    }
}
