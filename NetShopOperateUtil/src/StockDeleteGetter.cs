/*
 * Converts stored integer stock-deduction codes to SubStockEnum values and converts those values
 * to their display names.
 */
using System;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 计算扣库存方式工具
    /// </summary>
    public class StockDeleteGetter
    {
        /// <summary>
        /// 根据当期方式代码获取对应类型
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static SubStockEnum GetSubStockType(int typeId)
        {
            // Scans the defined enum values in a loop. An integer that no member has, for example
            // 99, returns SubStockEnum.Default instead of an undefined enum value.
            Array subStockValues = Enum.GetValues(typeof(SubStockEnum));         
            foreach (SubStockEnum item in subStockValues)
            {
                if (typeId == (int)item)
                {
                    return item;
                }
            }
            return SubStockEnum.Default;
        }

        /// <summary>
        /// 根据计算方式类型获取对应的配置显示名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetSubStockName(SubStockEnum type)
        {

            // Any value not listed in the switch returns an empty string.
            string name = string.Empty;
            switch (type)
            {
                case SubStockEnum.Default:
                    {
                        name = "默认";
                        break;
                    }
                case SubStockEnum.SubStockOnPayment:
                    {
                        name = "付款减库存";
                        break;
                    }
                case SubStockEnum.SubStockOnGetOrder:
                    {
                        name = "拍下减库存";
                        break;
                    }

            }
            return name;
        }
    }
}
