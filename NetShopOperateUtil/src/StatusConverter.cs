/*
 * Maps an order's status to the status its products take. Five order states have a product
 * counterpart, and every other order state gives OrderProductStatusEnum.None.
 */
using NetShopEngine;

namespace NetShop.OperateUtil
{
    public class StatusConverter
    {
        /// <summary>
        /// 通过状态 to 订单商品状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static OrderProductStatusEnum OrderStateConvertToProductState(OrderStatusEnum state)
        {
            switch (state)
            {
                case OrderStatusEnum.WaitPayMoney:
                    return OrderProductStatusEnum.WaitPayMoney;
                case OrderStatusEnum.WaitReceiving:
                    // Waiting for the buyer to receive means the goods have shipped, so the
                    // products count as delivered.
                    return OrderProductStatusEnum.Delivered;
                case OrderStatusEnum.WaitSendGoods:
                    return OrderProductStatusEnum.WaitSendGoods;
                case OrderStatusEnum.Finished:
                    return OrderProductStatusEnum.Finished;
                case OrderStatusEnum.Canceled:
                    return OrderProductStatusEnum.Canceled;
                // Covers all order states not listed above, including any added to the enum later.
                default:
                    return OrderProductStatusEnum.None;
            }
        }
    }
}
