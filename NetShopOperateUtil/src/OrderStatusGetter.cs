/*
 * Maps an order's state value, given as an int or as an object, to OrderStatusEnum, falling back
 * to None for empty input or for a value that no member has.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 由订单的 state 得订单状态
    /// </summary>
    public class OrderStatusGetter
    {
        /// <summary>
        /// 值等于 stateId 的状态，没有时为 None
        /// </summary>
        public static OrderStatusEnum GetOrderStatus(int stateId)
        {
            // A linear scan over the members, so an unmatched stateId returns None instead of an
            // undefined enum value.
            foreach (OrderStatusEnum state in Enum.GetValues(typeof(OrderStatusEnum)))
            {
                if (stateId == (int)state)
                {
                    return state;
                }
            }
            return OrderStatusEnum.None;
        }

        /// <summary>
        /// 空值为 None
        /// </summary>
        public static OrderStatusEnum GetOrderStatus(object stateId)
        {
            // DBNull.ToString is empty too, so a null column also gives None.
            if (stateId == null || stateId.ToString() == "")
            {
                return OrderStatusEnum.None;
            }
            return GetOrderStatus(DataConvert.ToInt(stateId));
        }
    }
}
