/*
 * Downloads marketplace orders for one shop task and saves each one as a bill_order row. Begin
 * reads the task's stored filter, sends a ListOrders request for the shop's marketplace and
 * seller, and passes the first page to SaveOrder. It then follows NextToken through
 * GetNextOrderList, which calls itself once per page. Each page's OrderList ends up in
 * SaveOrderData, which inserts or updates one bill_order row per order, keyed on shopId and
 * orderCode. It then writes one detail row per saved order in a single batch. The listOrdersResult
 * field holds the first response between the request and the NextToken check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NetShopEngine;
using MarketplaceWebServiceOrders;
using MarketplaceWebServiceOrders.Model;
using NetShop.Synch;
using NetShop.Common;
using Renrafen.CommonUtil;
using DataUtil;
using System.Web;
//using NetShop.OperateUtil.Amazon;
using NetShop.Amazon;
namespace NetShop.Synch
{
    public class AmazonApiDownloadOfOrder : IAmazonApiDownload
    {
        /// <summary>
        /// Must be set before Begin. TaskId selects the stored filter and Shop builds the API
        /// token. ShopId, ContentType, TaskId and Priority are copied onto every detail row.
        /// </summary>
        public IDownloadTask DownloadTask { get; set; }
        public void Begin()
        {
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            // Begin uses four fields of the stored order filter: BuyerName, StarTime, OrderState
            // and OrderCode.
            DownloadTaskDTO downloadTaskDTO = downloadTaskService.GetConditionByTaskId(this.DownloadTask.TaskId, ContentTypeEnum.Order);
            DownLoadOrderDTO downloadOrderDTO = downloadTaskDTO.DownloadOrderDTO;

            // The token supplies the marketplace and merchant ids. The same token is passed to the
            // first call and to every paging call.
            AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(DownloadTask.Shop);
            AmazonOrderClient client = new AmazonOrderClient();
            ListOrdersRequest request = new ListOrdersRequest();
            request.MarketplaceId=new MarketplaceIdList();

            // Only the single marketplace taken from the token is queried.
            request.MarketplaceId.Id = new List<string>(new string[] { amazonToken.MarketplaceId });
            request.SellerId = amazonToken.MerchantId;
            // The task's BuyerName value is assigned to the buyer-email filter on every request,
            // including when it is empty.
            request.BuyerEmail = downloadOrderDTO.BuyerName;
            // CreatedAfter is set only when a start time is given; otherwise the request carries
            // no creation-date bound.
            if (!string.IsNullOrEmpty(downloadOrderDTO.StarTime))
            {
                request.CreatedAfter = DataConvert.ToDateTime(downloadOrderDTO.StarTime);
            }
            if (!string.IsNullOrEmpty(downloadOrderDTO.OrderState))
            {
                OrderStatusList status = new OrderStatusList();
                // Unrecognised status text maps to an empty list. In that case OrderStatus stays
                // unset and orders of every status are requested. For example, "Shipped" sends
                // both Shipped and InvoiceUnconfirmed.
                IList<OrderStatusEnum> lstOrderStatusEnum = GetStatuEnum(downloadOrderDTO.OrderState);
                if (lstOrderStatusEnum.Count > 0)
                {
                    foreach (OrderStatusEnum temp in lstOrderStatusEnum)
                    {
                        status.Status.Add(temp);
                    }
                    request.OrderStatus = status;
                }
            }
            listOrdersResult = client.GetListOrders(request, amazonToken);
            // OrderCode is not sent to the API. It is applied in SaveOrderData as a substring test
            // on each returned order id.
            SaveOrder(listOrdersResult, downloadOrderDTO.OrderCode);
            string nextToken = string.Empty;
            // 第一次采集结果
            if (listOrdersResult.IsSetNextToken()&&!string.IsNullOrEmpty(listOrdersResult.NextToken))
            {
                // The first page is saved before the follow-up pages, so it persists even if a
                // later page call throws.
                nextToken = listOrdersResult.NextToken;
                GetNextOrderList(nextToken, amazonToken, downloadOrderDTO.OrderCode);
            }
            // The record is written only after every page has been saved; an exception on any page
            // skips it.
            OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, OperateRecordOpt.UserOperateEnum.task_Follow, "ListOrdersRequest");
        }
        /// <summary>
        /// 转换订单状态
        /// </summary>
        /// <param name="OrderState"></param>
        /// <returns></returns>
        private IList<OrderStatusEnum> GetStatuEnum(string OrderState)
        {
            // Matching is case-insensitive because the input is lower-cased. The caller only
            // passes non-empty text, since ToLower on null would throw. "unshipped" and
            // "partiallyshipped" both yield the same pair of statuses.
            IList<OrderStatusEnum> statuEnum = new List<OrderStatusEnum>();
            switch (OrderState.ToLower())
            { 
                case "pending":
                    statuEnum.Add(OrderStatusEnum.Pending);
                    break;
                case "unshipped":
                    statuEnum.Add(OrderStatusEnum.Unshipped);
                    statuEnum.Add(OrderStatusEnum.PartiallyShipped);
                    break;
                case "partiallyshipped":
                    statuEnum.Add(OrderStatusEnum.Unshipped);
                    statuEnum.Add(OrderStatusEnum.PartiallyShipped);
                    break;
                case "shipped":
                    statuEnum.Add(OrderStatusEnum.Shipped);
                    statuEnum.Add(OrderStatusEnum.InvoiceUnconfirmed);
                    break;
                case "canceled":
                    statuEnum.Add(OrderStatusEnum.Canceled);
                    break;
                case "unfulfillable":
                    statuEnum.Add(OrderStatusEnum.Unfulfillable);
                    break;
                case "invoiceunconfirmed": //我们系统里面不显示这种状态，亚马逊显示
                    statuEnum.Add(OrderStatusEnum.InvoiceUnconfirmed);
                    break;       
            }
            return statuEnum;
        }
        // 保存NextToken下载到的订单
        public void GetNextOrderList(string nextToken, AmazonToken token, string fiterOrderCode)
        {
            // This stays empty when the response has no token, and an empty value ends the
            // recursion.
            string nextNextToken = string.Empty;
            // 再完成对NextToken下载的结果进行保存
            ListOrdersByNextTokenRequest requestByNextToken = new ListOrdersByNextTokenRequest();
            requestByNextToken.NextToken = nextToken;
            // A follow-up request carries only the seller and the token; the filters from Begin
            // are not repeated, because the token continues the original query.
            requestByNextToken.SellerId = token.MerchantId;
            ListOrdersByNextTokenResult listOrdersByNextTokenResult = null;
            AmazonOrderClient client = new AmazonOrderClient();
            listOrdersByNextTokenResult = client.GetListOrdersByNextToken(requestByNextToken, token);
            if (listOrdersByNextTokenResult.IsSetNextToken())
            {
                nextNextToken = listOrdersByNextTokenResult.NextToken;
            }
            // Each page is saved before the next one is requested, so earlier pages stay stored if
            // a later call fails.
            SaveOrderByNextTokenResult(listOrdersByNextTokenResult, fiterOrderCode);
            if (!string.IsNullOrEmpty(nextNextToken))
            {
                // Each further page adds one level of recursion with the same token and filter.
                GetNextOrderList(nextNextToken, token, fiterOrderCode);
            }
        }

        // 保存订单列表
        public void SaveOrder(ListOrdersResult listOrdersResult, string fiterOrderCode)
        {
            IList<DownloadTaskDetailDTO> downloadTaskDetailDTOs = new List<DownloadTaskDetailDTO>();
            // A response with no Orders saves nothing and adds no detail rows.
            if (listOrdersResult.IsSetOrders())
            {
                OrderList orders = listOrdersResult.Orders;
                SaveOrderData(orders, fiterOrderCode);
            }
        }

        /// <summary>
        /// 转换配送类型
        /// </summary>
        /// <param name="shippingType"></param>
        /// <returns></returns>
        private string ChangeShippingType(string shippingType) 
        {
            // Tests for substrings of ShipServiceLevel in a fixed order, and the first match wins.
            // For example, a level containing "Std CN Postal" gives "平邮". Any other level gives an
            // empty string.
            if (shippingType.IndexOf("Std CN D2D") >= 0)
            {
                return "快递";
            }
            else if (shippingType.IndexOf("Std CN Postal") >= 0)
            { 
                return "平邮";
            }
            else if (shippingType.IndexOf("Exp CN EMS") >= 0)
            { 
                return "EMS";
            }
            return "";
        }


        // 这是对用 NextTound 下载下来的订单列表进行保存
        public void SaveOrderByNextTokenResult(ListOrdersByNextTokenResult listOrdersByNextTokenResult, string fiterOrderCode)
        {
            // Same handling as SaveOrder, but for pages fetched by NextToken.
            if (listOrdersByNextTokenResult.IsSetOrders())
            {
                OrderList orders = listOrdersByNextTokenResult.Orders;
                SaveOrderData(orders, fiterOrderCode);
            }
        }
        // 保存订单数据
        private void SaveOrderData(OrderList orders, string fiterOrderCode)
        {
            // Collects one detail row per saved order on this page. All of them are written in one
            // call at the end.
            IList<DownloadTaskDetailDTO> downloadTaskDetailDTOs = new List<DownloadTaskDetailDTO>();
            var lstAmazonOrder = orders.Order;
            DataUtil.Entity billOrderEntity = null;
            // One helper is shared by the bill_order lookups, the upserts and the final detail
            // save.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            foreach (Order order in lstAmazonOrder)
            {
                // The id stays empty when it is not set. An empty id never contains a non-empty
                // filter, so such orders are saved only when no filter is given.
                string amazonOrderId = string.Empty;
                if (order.IsSetAmazonOrderId())
                {
                    amazonOrderId = order.AmazonOrderId;
                }
                // With no filter every order is kept. With filter "123", only ids containing "123"
                // are kept.
                if (string.IsNullOrEmpty(fiterOrderCode) || amazonOrderId.Contains(fiterOrderCode))
                {
                    // Reusing an existing row with the same shop and order code means a repeat
                    // download updates that row instead of adding a duplicate.
                    billOrderEntity = new Entity("bill_order", dbHelper).GetFirstByWhere("shopId={0} and orderCode={1}", this.DownloadTask.ShopId, amazonOrderId);
                    if (billOrderEntity == null)
                    {
                        billOrderEntity = new Entity("bill_order", dbHelper);
                        // Address fields are copied here only for a new row. The block further
                        // down fills just the blank fields of an existing row.
                        if (order.IsSetShippingAddress())
                        {
                            Address shippingAddress = order.ShippingAddress;
                            billOrderEntity.SetValue("receiverName", shippingAddress.Name);
                            billOrderEntity.SetValue("buyerNick", shippingAddress.Name);
                            billOrderEntity.SetValue("receiverName", shippingAddress.Name);
                            // The three address lines are joined with no separator; a null line
                            // adds nothing to the result.
                            billOrderEntity.SetValue("buyerAddress", shippingAddress.AddressLine1 + shippingAddress.AddressLine2 + shippingAddress.AddressLine3);
                            billOrderEntity.SetValue("receiverStreetAddress", shippingAddress.AddressLine1 + shippingAddress.AddressLine2 + shippingAddress.AddressLine3);
                            billOrderEntity.SetValue("receiverDistrict", shippingAddress.StateOrRegion + shippingAddress.City + shippingAddress.County);
                            // Looks up the district by county name under the city name with
                            // sysId=5. The district id is stored only when a row matches.
                            Entity district = new Entity("sys_sysDistrict").GetFirstByWhere(" sysId=5 and district={0} and parent={1}", shippingAddress.County, shippingAddress.City);
                            if (district != null)
                            {
                                billOrderEntity.SetValue("receiverDistrictID", district.GetInt("id"));
                            }
                            billOrderEntity.SetValue("buyerPhone", shippingAddress.Phone);
                            billOrderEntity.SetValue("receiverPhone", shippingAddress.Phone);
                            billOrderEntity.SetValue("receiverZip", shippingAddress.PostalCode);
                        }
                    }
                    // PaymentMethod's enum name is mapped by ChangePayAcountType, so "COD" is
                    // stored as "3".
                    billOrderEntity.SetValue("payAcountType", ChangePayAcountType(order.PaymentMethod.ToString()));      // 支付方式
                    billOrderEntity.SetValue("billType", 0);            // 让专卖管理的订单类型图片显示为商城图片
                    billOrderEntity.SetValue("shopId", this.DownloadTask.ShopId);
                    billOrderEntity.SetValue("orderCode", amazonOrderId); // 订单号
                    billOrderEntity.SetValue("buyerEmail", order.BuyerEmail);   // 买家邮箱
                    billOrderEntity.SetValue("buyerName", order.BuyerName);     // 买家名称
                    if (order.IsSetPurchaseDate())
                    {
                        // The purchase date is stored shifted eight hours forward from the API
                        // value. The same shift is applied to payTime and deliveryTime below.
                        billOrderEntity.SetValue("TradeTime", order.PurchaseDate.AddHours(8));
                    }
                    // When the order has no status, state stays 0 and is not written. Neither
                    // payTime nor deliveryTime is then recorded.
                    int state = 0;
                    if (order.IsSetOrderStatus())
                    {
                        // Statuses with no mapping, such as Unfulfillable, are stored as -1.
                        state = ChangeState((int)order.OrderStatus);
                        billOrderEntity.SetValue("state", state);          // 订单状态
                    }
                    if (order.IsSetLastUpdateDate())
                    {
                        // LastUpdateDate becomes payTime when the mapped state is 1, and
                        // deliveryTime when it is 2 or 3. Any other state records neither.
                        if (state == 1)
                        {
                            billOrderEntity.SetValue("payTime", order.LastUpdateDate.AddHours(8));
                        }
                        else if (state == 3 || state == 2)
                        {
                            billOrderEntity.SetValue("deliveryTime", order.LastUpdateDate.AddHours(8));
                        }
                    }
                    if (order.IsSetFulfillmentChannel())
                    {
                        // The fulfillment channel is stored as its enum's integer value.
                        billOrderEntity.SetValue("shippingType", (int)order.FulfillmentChannel);    // 发货方式
                    }
                    if (order.IsSetShipServiceLevel())       
                    {
                        // The mapped label goes into the buyerIMAccount column; unrecognised
                        // service levels store an empty string.
                        billOrderEntity.SetValue("buyerIMAccount", ChangeShippingType(order.ShipServiceLevel));      // 发货类型
                    }
                    // Fields already holding a value are kept, except buyerPhone, which is
                    // overwritten on every download.
                    if (order.IsSetShippingAddress())
                    {
                        Address shippingAddress = order.ShippingAddress;
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverName")))
                        {
                            billOrderEntity.SetValue("receiverName", shippingAddress.Name);             // 买家名称
                        }
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("buyerNick")))
                        {
                            billOrderEntity.SetValue("buyerNick", shippingAddress.Name);                // 买家昵称
                        }
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("buyerAddress")))
                        {
                            billOrderEntity.SetValue("buyerAddress", shippingAddress.AddressLine1 + shippingAddress.AddressLine2 + shippingAddress.AddressLine3);            // 买家收货地址
                        }
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverStreetAddress")))
                        {
                            billOrderEntity.SetValue("receiverStreetAddress", shippingAddress.AddressLine1 + shippingAddress.AddressLine2 + shippingAddress.AddressLine3);   // 收件人详细地址
                        }
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverDistrict")))
                        {
                            billOrderEntity.SetValue("receiverDistrict", shippingAddress.StateOrRegion + shippingAddress.City + shippingAddress.County);               // 收件人区域名称
                        }
                        // The district id is read back as a string, and the lookup runs again only
                        // when it is blank.
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverDistrictID")))
                        {
                            Entity district = new Entity("sys_sysDistrict").GetFirstByWhere(" sysId=5 and district={0} and parent={1}", shippingAddress.County, shippingAddress.City);
                            if (district != null)
                            {
                                billOrderEntity.SetValue("receiverDistrictID", district.GetInt("id"));	// 收件人区域ID
                            }
                        }
                        billOrderEntity.SetValue("buyerPhone", shippingAddress.Phone);                  // 买家电话（手机、固定电话）
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverPhone")))
                        {
                            billOrderEntity.SetValue("receiverPhone", shippingAddress.Phone);           // 收件人电话
                        }
                        if (string.IsNullOrEmpty(billOrderEntity.GetString("receiverZip")))
                        {
                            billOrderEntity.SetValue("receiverZip", shippingAddress.PostalCode);        // 收件人邮编
                        }
                    }
                    if (order.IsSetOrderTotal() && order.OrderTotal.IsSetAmount())
                    {
                        billOrderEntity.SetValue("payment", order.OrderTotal.Amount);                   // 订单应收款
                    }
                    // The stored user name comes from the current login.
                    billOrderEntity.SetValue("renrafenUserName", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName);
                    // isDelete is reset to 0, so an order row previously flagged as deleted
                    // becomes active again when it is downloaded again.
                    billOrderEntity.SetValue("isDelete", 0);
                    // The id returned from the upsert links the detail row to the bill_order row
                    // through TargetId.
                    int id = billOrderEntity.InsertOrUpdateByKey().GetInt("id");
                    var downloadTaskDetailDTO = new DownloadTaskDetailDTO();
                    downloadTaskDetailDTO.ShopId = this.DownloadTask.ShopId;
                    downloadTaskDetailDTO.ContentType = this.DownloadTask.ContentType;
                    downloadTaskDetailDTO.TaskId = this.DownloadTask.TaskId;
                    downloadTaskDetailDTO.Priority = this.DownloadTask.Priority;
                    downloadTaskDetailDTO.DataName = amazonOrderId;
                    downloadTaskDetailDTO.TargetId = id;
                    // A configured URL is used as a format string, with {0} replaced by the order
                    // id. When no URL is configured, a built-in pattern is used.
                    string amazonSellingUrl = OperateUtil.SysConfig.GetSysConfig("Url", "Amazon", "OrderUrl");
                    if (string.IsNullOrEmpty(amazonSellingUrl))
                    {
                        downloadTaskDetailDTO.DetailUrl = string.Format("https://mai.amazon.cn/gp/orders-v2/details?ie=UTF8&orderID={0}", amazonOrderId);
                    }
                    else
                    {
                        downloadTaskDetailDTO.DetailUrl = string.Format(amazonSellingUrl, amazonOrderId);
                    }
                    downloadTaskDetailDTOs.Add(downloadTaskDetailDTO);
                }
            }
            DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
            // Detail rows are saved as already downloaded. The call is made even when no order on
            // the page passed the filter.
            downloadTaskDetailService.SaveDownloadTaskDetail(dbHelper, downloadTaskDetailDTOs, OperateUtil.DownloadStateEnum.Downloaded);
        }

        /// <summary>
        /// 转换支付方式
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public string ChangePayAcountType(string code)
        {
            // "Other", an empty code and any code not listed all map to "4". "COD" maps to "3" and
            // "CVS" maps to "5".
            switch (code)
            {
                case "Other"://其他
                    return "4";
                case "COD":         //POD
                    return "3";
                case "CVS":
                    return "5";
            }
            return "4";
        }

        /// <summary>
        /// amazon订单状态转换为bill状态
        /// </summary>
        /// <param name="amazonState"></param>
        /// <returns></returns>
        public int ChangeState(int amazonState)
        {
            // Unshipped and PartiallyShipped both map to WaitDeliver. Any status not listed, such
            // as Unfulfillable, returns -1.
            int billState = 0;
            switch (amazonState)
            {
                case (int)OrderStatusEnum.Pending:
                    billState = (int)SynBillOrderState.WaitOrder;
                    break;
                case (int)OrderStatusEnum.Unshipped:
                    billState = (int)SynBillOrderState.WaitDeliver;
                    break;
                case (int)OrderStatusEnum.PartiallyShipped:
                    billState = (int)SynBillOrderState.WaitDeliver;
                    break;
                case (int)OrderStatusEnum.Shipped:
                    billState = (int)SynBillOrderState.Confirmed;
                    break;
                case (int)OrderStatusEnum.InvoiceUnconfirmed:
                    billState = (int)SynBillOrderState.HasDeliver;
                    break;
                case (int)OrderStatusEnum.Canceled:
                    billState = (int)SynBillOrderState.Closed;
                    break;
                default:
                    billState = -1;
                    break;
            }
            return billState;
        }
        /// <summary>
        /// Set by Begin to the first ListOrders page; Begin then reads its NextToken.
        /// </summary>
        private ListOrdersResult listOrdersResult = null;
        private IList<ListOrderItemsResult> listOrderItemsResult = new List<ListOrderItemsResult>();
    }
}
