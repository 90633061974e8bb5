using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态(bill_order.state)的值转换为 OrderStatusEnum
    /// </summary>
    public class OrderStatusGetter
    {
        public static OrderStatusEnum GetOrderStatus(int stateId)
        {
            Array array = Enum.GetValues(typeof(OrderStatusEnum));
            foreach (OrderStatusEnum orderStatus in array)
            {
                if (stateId == (int)orderStatus)
                {
                    return orderStatus;
                }
            }
            // 未定义的值为 None
            return OrderStatusEnum.None;
        }

        public static OrderStatusEnum GetOrderStatus(object stateId)
        {
            return GetOrderStatus(DataConvert.ToInt(stateId));
        }
    }
}
