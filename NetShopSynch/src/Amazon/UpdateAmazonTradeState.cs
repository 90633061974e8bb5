/*
 * Pulls a shop's Amazon orders created after a start date and copies their status into the local
 * bill_Order rows and their bill_orderProduct lines. UpdateAmazonOrder builds the shop's token
 * from its sys_shop row, requests the first page and updates it. It then follows NextToken through
 * GetNextOrderList, which calls itself once for each further page. UpdateOrderState maps each
 * Amazon status through ChangeState, maps that local state to a product state, and commits or
 * rolls back per order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataUtil;
using MarketplaceWebServiceOrders.Model;
using NetShop.Amazon;
using Renrafen.CommonUtil;


namespace NetShop.Synch.Amazon
{
    public class UpdateAmazonTradeState
    {
        /// <summary>
        /// Amazon回传参数
        /// </summary>
        private ListOrdersResult listOrdersResult;
        /// <summary>
        /// 更新Amazon状态
        /// </summary>
        /// <param name="shopId">获取订单的店铺ID</param>
        /// <param name="startDate">获取订单的起始日期</param>
        public void UpdateAmazonOrder(int shopId,DateTime startDate,DateTime endDate)
        {
            Entity entityShop = new Entity("sys_shop").GetFirstByWhere("Id = {0}",shopId);
            AmazonToken token=AmazonTokenBuilderFactory.BuilderAmazonToken(entityShop);
            AmazonOrderClient orderClient = new AmazonOrderClient();


            ListOrdersRequest orderRequest = new ListOrdersRequest();
            // Only the shop's own marketplace id, taken from the token, is queried.
            orderRequest.MarketplaceId = new MarketplaceIdList()
            {
                Id = new List<string>(new string[] { token.MarketplaceId })
            };
            orderRequest.SellerId = token.MerchantId;
            // The request carries only a lower bound on creation time.
            orderRequest.CreatedAfter = startDate;
            try
            {
                listOrdersResult = orderClient.GetListOrders(orderRequest, token);
                UpdateOrderState(listOrdersResult.Orders, shopId);
                string nextToken = string.Empty;
                // A further page is fetched only when the token is both set and non-empty.
                if (listOrdersResult.IsSetNextToken() && !string.IsNullOrEmpty(listOrdersResult.NextToken))
                {
                    nextToken = listOrdersResult.NextToken;
                    GetNextOrderList(nextToken, token, shopId);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog( ex.Message);
                throw new Exception("获取订单信息失败。");
            }

        }
        /// <summary>
        /// 通过NextToken获取订单数据
        /// </summary>
        /// <param name="nextToken">nextToken值</param>
        /// <param name="token"></param>
        /// <param name="shopId"></param>
        private void GetNextOrderList(string nextToken, AmazonToken token, int shopId)
        {
            string tempNextToken = string.Empty;
            ListOrdersByNextTokenRequest request = new ListOrdersByNextTokenRequest();
            request.NextToken = nextToken;
            request.SellerId = token.MerchantId;
            AmazonOrderClient orderClient = new AmazonOrderClient();
            ListOrdersByNextTokenResult orderByNextTokenResult = null;
            orderByNextTokenResult = orderClient.GetListOrdersByNextToken(request, token);
            if (orderByNextTokenResult.IsSetNextToken())
            {
                tempNextToken = orderByNextTokenResult.NextToken;
            }
            // A page without orders still passes on its NextToken.
            if (orderByNextTokenResult.IsSetOrders())
            {
                UpdateOrderState(orderByNextTokenResult.Orders, shopId);
            }
            // Pages are followed recursively: each call updates its own orders and, while the
            // response carries a non-empty NextToken, calls itself with it, so the call depth
            // grows by one per page.
            if (!string.IsNullOrEmpty(tempNextToken))
            {
                GetNextOrderList(tempNextToken, token, shopId);
            }

        }
        /// <summary>
        /// 更新的订单状态
        /// </summary>
        /// <param name="orders">订单列表</param>
        private void UpdateOrderState(OrderList orders, int shopId)
        {
            Entity entityOrder;
            foreach (Order order in orders.Order)
            {
                // Each order gets its own helper, so a failure rolls back only that order's work
                // done through it; orders handled earlier stay committed.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                try
                {
                    entityOrder = new Entity("bill_Order",dbHelper).GetFirstByWhere("shopId = {0} and orderCode ={1}", shopId, order.AmazonOrderId);
                    // Orders not yet stored locally for this shop are skipped.
                    if (entityOrder == null)
                    {
                        continue;
                    }
                    // The Amazon status enum is cast to its numeric value before mapping; for
                    // example, value 6 becomes local state 3.
                    int state = ChangeState((int)order.OrderStatus);
                    entityOrder["state"] = state;
                    entityOrder.UpdateByKey();

                    int orderId = entityOrder.GetInt("id");
                    IList<Entity> entitySaleOrderProductList = new Entity("bill_orderProduct").FindByWhere("bill_order_id = '" + orderId + "'");
                    int productState = 0;
                    // Local state maps to product state as 0 to 0, 1 to 1, 2 to 4, 3 to 5 and 4 to
                    // 8. State -1 matches no branch, so productState stays at its initial 0. For
                    // example, Amazon value 3 gives state 2, and every product line of the order
                    // gets 4.
                    foreach (Entity entitySaleOrderProduct in entitySaleOrderProductList)
                    {
                        if (state == 0)
                        {
                            productState = 0;
                        }
                        else if (state == 1)
                        {
                            productState = 1;
                        }
                        else if (state == 2)
                        {
                            productState = 4;
                        }
                        else if (state == 3)
                        {
                            productState = 5;
                        }
                        else if (state == 4)
                        {
                            productState = 8;
                        }
                        entitySaleOrderProduct["productState"] = productState;
                        entitySaleOrderProduct.UpdateByKey();
                    }
                    dbHelper.Commit();
                }
                catch (Exception ex)
                {
                    // After the rollback, the exception stops the loop, so later orders in the
                    // list are not updated.
                    dbHelper.Rollback();
                    Log.WriteLog("更新订单状态失败"+ex);
                    throw new Exception("");
                }

            }
        }
        /// <summary>
        /// 状态改变
        /// </summary>
        /// <param name="amazonState"></param>
        /// <returns></returns>
        public int ChangeState(int amazonState)
        {
            // Amazon values 1 and 2 both map to 1, 6 maps to 3 and 4 maps to 4; any other value,
            // such as 5, returns -1. For example, value 3 returns 2.
            int tradeState = 0;
            switch (amazonState)
            {
                case 0:
                    tradeState = 0;
                    break;
                case 1:
                    tradeState = 1;
                    break;
                case 2:
                    tradeState = 1;
                    break;
                case 3:
                    tradeState = 2;
                    break;
                case 6:
                    tradeState = 3;
                    break;
                case 4:
                    tradeState = 4;
                    break;
                default:
                    tradeState = -1;
                    break;

            }
            return tradeState;
        }


    }
}
