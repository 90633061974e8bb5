/*
 * Downloads one order's full details from the Pinju API and stores them as a bill_order row plus
 * bill_orderProduct rows. Begin reads the order id from the download task and calls the API with
 * the shop's token. It then builds the order entity through GetBillOrderInfo and one product
 * entity per order item through GetOderProductInfo. The order is saved first, so that every
 * product row can be given the order's saved id and orderCode. Rows already stored are matched
 * (the order by shop and code, products by online key and sell property) and updated rather than
 * inserted. The private converters map the API's numeric codes onto local enum values, falling
 * back to 空.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShopEngine;
//using NetShop.Synch.Top;
using Open.Pinju.Response;
using Open.Pinju.Request;
using Open.Pinju;
using Open.Pinju.Biz;
using Renrafen.CommonUtil;
using NetShop.OperateUtil.Pinju;
using System.Windows.Forms;
using NetShop.OperateUtil.Top;

namespace NetShop.Synch.Pinju
{
    public class PinjuApiDownloadOfOrderDetail:IPinjuApiDownloadDetail
    {
        /// <summary>
        /// Image host taken from the API response in Begin and read by GetOderProductInfo. It is
        /// only overwritten when a response carries a non-empty value, so otherwise it keeps its
        /// previous value. While it is null or empty, item pictures are skipped.
        /// </summary>
        private string imageServer;
        #region IApiDownloadDetail 成员
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }

        public void Begin()
        {
            TradeFullInfoGetRequest req = new TradeFullInfoGetRequest();
            // The task detail's dataName holds the order id. An empty value stops the download
            // before any request is sent.
            string tid = DownloadTaskDetail.DownloadTaskDetailEntity.GetString("dataName");

            if (string.IsNullOrEmpty(tid))
            {
                throw new Exception("未采集到订单编号");
            }

            req.OrderId = DataConvert.ToLong(tid);
            // The client is authorised with the token stored for the shop's username. A null
            // response is logged and raised as a failure.
            TradeFullInfoGetResponse resp = PinjuClientFactory.GetPinjuClient().Execute(req, PinjuClientFactory.GetShopToken(DownloadTaskDetail.Shop.GetString("username")));
            if (resp == null)
            {
                NetShopEngine.ExceptionLog.WriteLog("TradeFullInfoGetResponse请求失败");
                throw new Exception("请求失败");
            }
            if (!resp.IsError)
            {
                // Only the success branch builds and saves entities. An error response is logged
                // with its message and rethrown.
                OrderRespDatas tradeResult = resp.orderRespDatas;
                Order order = tradeResult.order;

                if (!string.IsNullOrEmpty(resp.ImageServer))
                {
                    imageServer = resp.ImageServer;
                }

                
                int sysId = (int)DownloadTaskDetail.SysInfo;

                //开启保存
                int billOrderId = 0;
                
                // Maps each product entity to its item id, which is later used to build the
                // item-id-to-saved-row-id map once the rows are written.
                Dictionary<Entity, long> DictOrderProductsAndOId = new Dictionary<Entity, long>();

                IDbHelper helper = DbHelperFactory.GetDbHelper();
                //订单主信息
                Entity billOrderEntity = GetBillOrderInfo(helper, sysId, order);
                // A nonzero id means GetBillOrderInfo found an existing row for this shop and
                // order code. A newly created entity yields 0, which selects Insert later on.
                billOrderId = billOrderEntity.GetInt("id");
                if (billOrderId != 0)
                {
                    Entity billRefundmentEntity = new Entity("bill_refundment", helper);
                    // For an order that was already stored, refund rows with the same orderCode
                    // (and their children) are deleted before the order is saved again.
                    billRefundmentEntity.DeleteByWhereContainChild("orderCode={0}", new object[] { order.OrderId.ToString() });

                }
                if (order != null)
                {
                    #region 获取更新主订单
                    //订单商品信息
                    foreach (OrderItem orderItem in order.orderItemlist)
                    {
                        long oId = 0;
                        // Each product entity is built against the current billOrderId, so on a
                        // re-import its id is filled from the matching stored row. For a new
                        // order, 0 finds no stored rows, and the product is inserted.
                        Entity orderProduct = GetOderProductInfo(helper, orderItem, out oId, billOrderId);
                        DictOrderProductsAndOId.Add(orderProduct, oId);
                    }
                    #endregion
                }
                try
                {
                    int orderProductId = 0;
                    string orderCode = null;
                    Dictionary<long, int> oids_BOrderProductId = new Dictionary<long, int>();
                    if (billOrderEntity != null)
                    {

                        // The order is written before its products because the products need the
                        // id that comes back from UpdateByKey or Insert.
                        if (billOrderId > 0)
                        {
                            billOrderId = billOrderEntity.UpdateByKey().GetInt("id");
                        }
                        else
                        {
                            billOrderId = billOrderEntity.Insert().GetInt("id");
                        }
                        // orderCode is read back from the saved entity and copied onto every
                        // product row.
                        orderCode = billOrderEntity.GetString("orderCode");
                    }
                    foreach (Entity orderProductEntity in DictOrderProductsAndOId.Keys)
                    {
                        if (orderProductEntity != null)
                        {
                            // Every product row is re-pointed at the saved order id. This covers
                            // new orders, whose id only exists after the Insert above.
                            orderProductEntity.SetValue("bill_order_id", billOrderId);
                            orderProductEntity.SetValue("orderCode", orderCode);
                            // A positive id, set when GetOderProductInfo matched a stored row,
                            // updates that row. Otherwise a new row is inserted.
                            if (orderProductEntity.GetInt("id") > 0)
                            {
                                orderProductId = orderProductEntity.UpdateByKey().GetInt("id");
                            }
                            else
                            {
                                orderProductId = orderProductEntity.Insert().GetInt("id");
                            }
                            // This dictionary is keyed by item id, so two line items with the same
                            // ItemId keep the id of the later row.
                            oids_BOrderProductId[DictOrderProductsAndOId[orderProductEntity]] = orderProductId;

                        }

                    }

                }
                catch (Exception ex)
                {
                    // Any save failure propagates to the caller. Rows written before the failure
                    // are not rolled back here.
                    throw ex;
                }
            }
            else
            {
                string message = resp.Message;
                NetShopEngine.ExceptionLog.WriteLog(message);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Fills a bill_orderProduct entity from one order item and returns the item id through
        /// oId. A null item yields an empty entity and oId 0.
        /// </summary>
        private Entity GetOderProductInfo(IDbHelper dbhelper, OrderItem orderItem, out long oId, int billOrderId)
        {
            Entity orderProduct = new Entity("bill_orderProduct", dbhelper);
            oId = 0;
            if (orderItem != null)
            {
                orderProduct.SetValue("productId", orderItem.ItemId);
                orderProduct.SetValue("productName", orderItem.ItemTitle);
                orderProduct.SetValue("productGUID", orderItem.SnapId);
                orderProduct.SetValue("productOnlineKey", orderItem.ItemId);
                orderProduct.SetValue("productSellProperty", orderItem.ItemSkuAttributes);
                // The item state code is converted through OrderProductStateConvert, so unknown
                // codes become 空.
                orderProduct.SetValue("productState", OrderProductStateConvert(DataConvert.ToInt(orderItem.OrderItemState)));

                ImageOperator action = new ImageOperator();
                // The picture is downloaded from imageServer joined with the item's picture path,
                // using 60000 for both numeric arguments. The local file is then passed to
                // TransPicture, and the returned URL is stored as photo.
                if (!string.IsNullOrEmpty(orderItem.ItemPicUrl)&&!string.IsNullOrEmpty(imageServer))
                {
                    string savePath = action.DownLoadPicture(imageServer + orderItem.ItemPicUrl, "", 60000, 60000);
                    string imgUrl = action.TransPicture(savePath, TransPictureType.AudioUrl);
                    orderProduct.SetValue("photo", imgUrl);
                }


                orderProduct.SetValue("price", orderItem.OriginalPriceByYuan);
                orderProduct.SetValue("nums", orderItem.BuyNum);
                // Adjustment is original price times quantity minus the item total. For example,
                // price 10 × 3 − total 25 gives 5.
                string adjustFee = DataConvert.ToString(DataConvert.ToDecimal( orderItem.OriginalPriceByYuan) * DataConvert.ToInt( orderItem.BuyNum) - DataConvert.ToDecimal(orderItem.TotalAmountByYuan));
                // The sign is flipped in both branches, so the stored value is the item total
                // minus the original sum. A difference of 5 is stored as "-5" (a discount), while
                // a difference of −2 (total 32) is stored as "2". A zero difference stays "0".
                if (DataConvert.ToDouble(adjustFee) > 0)
                {
                    adjustFee = "-" + adjustFee;
                }
                else
                {
                    adjustFee = DataConvert.ToString(-DataConvert.ToDecimal(adjustFee));
                }
                orderProduct.SetValue("adjustFee", adjustFee);
                orderProduct.SetValue("totalPrice", orderItem.TotalAmountByYuan);
                orderProduct.SetValue("modifyTime", DateTime.Now);
                // The item id is kept as a long, matching oId.
                oId = DataConvert.ToLong(orderItem.ItemId);

                //判断是否拉下来的数据（订单）里自带orderProduct的id.
                Entity orderProductEntity = new Entity("bill_orderProduct", dbhelper);

                // An existing product row is reused when its productOnlineKey (the item id) and
                // its sell property match, so re-imports update rows instead of duplicating them.
                IList<Entity> orderProductList = orderProductEntity.FindByWhere("bill_order_id={0}", new object[] { billOrderId});
                // Only the first stored row whose key and sell property match (after trimming)
                // donates its id. Any later duplicates are ignored.
                if (orderProductList.Count > 0)
                {
                    foreach (Entity orderPro in orderProductList)
                    {
                        if (orderPro != null && orderPro.GetString("productOnlineKey").Trim() == orderProduct.GetString("productOnlineKey").Trim()
                            && orderPro.GetString("productSellProperty").Trim() == orderProduct.GetString("productSellProperty").Trim())
                        {
                            orderProduct.SetValue("id", orderPro.GetInt("id"));
                            break;
                        }
                    }
                }
            }
            return orderProduct;
        }

        /// <summary>
        /// Returns the stored order for this shop and order code, or a new entity if there is none.
        /// The main fields below are overwritten on every import.
        /// </summary>
        private Entity GetBillOrderInfo(IDbHelper dbhelper, int sysId, Order trade)
        {
            Entity trade_order = new Entity("bill_order", dbhelper);
            Entity trade_id = trade_order.GetFirstByWhere("shopId = {0} and orderCode = {1}", new object[] { DownloadTaskDetail.ShopId, trade.OrderId.ToString() });
            // The receiver fields are set only when the order is first created. On re-import, the
            // stored receiver details are kept as they are.
            if (trade_id == null)
            {
                trade_id = new Entity("bill_order", dbhelper);
                if (trade != null)
                {
                    Logistics logistics = trade.logistics;
                    if (logistics != null)
                    {
                        // The address is province, city, area and street joined with single
                        // spaces. Any missing part leaves an empty slot between the spaces.
                        string receiverStreetAddress = logistics.Prov + " " + logistics.City + " " + logistics.Area + " " + logistics.Address;
                        trade_id.SetValue("receiverStreetAddress", receiverStreetAddress);
                        trade_id.SetValue("realPostFee", logistics.postPriceByYuan);
                        trade_id.SetValue("sellerMessage", string.Empty);
                        trade_id.SetValue("receiverName", logistics.FullName);
                        trade_id.SetValue("receiverZip", logistics.Post);
                        trade_id.SetValue("receiverPhone", logistics.Phone);
                        trade_id.SetValue("receiverMobile", logistics.MobilePhone);
                    }
                }
            }
            //主数据
            if (trade != null)
            {
                Logistics logistics = trade.logistics;
                trade_id.SetValue("billType", 0);
                trade_id.SetValue("shopId", DownloadTaskDetail.ShopId);
                trade_id.SetValue("orderCode", trade.OrderId.ToString());
                trade_id.SetValue("state", OrderStateConvert(DataConvert.ToInt(trade.OrderState)));
                if (!string.IsNullOrEmpty(trade.Created))
                {
                    trade_id.SetValue("tradeTime", DataConvert.ToDateTime(trade.Created).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                trade_id.SetValue("buyerAccount", trade.BuyerNick);
                double waybillFee = 0;
                if (logistics != null)
                {
                    trade_id.SetValue("buyerName", logistics.FullName);
                    string buyerAddress = logistics.Prov + " " + logistics.City + " " + logistics.Area + " " + logistics.Address;
                    trade_id.SetValue("buyerAddress", buyerAddress);
                    // The buyer phone falls back to the mobile number when the landline is empty.
                    trade_id.SetValue("buyerPhone", string.IsNullOrEmpty(logistics.Phone) ? logistics.MobilePhone : logistics.Phone);
                    trade_id.SetValue("shippingType", OrderShipWayConvert(DataConvert.ToInt(logistics.ConsignmentMode)));
                    trade_id.SetValue("postFee", logistics.postPriceByYuan);
                    // The post fee is remembered so that totalFee can be computed without postage
                    // below. Without logistics, it stays 0.
                    waybillFee = DataConvert.ToDouble(logistics.postPriceByYuan);
                    string logisticsCompanyId = logistics.LogisticsType;
                    IList<Entity> entities = new Entity("sys_sysshipcompany").FindByWhere("sysid={0} and del=0 and value={1}", new object[] { (int)SysInfoEnum.Taobao, logisticsCompanyId });
                    // The logistics company name and id are set only when an undeleted
                    // sys_sysshipcompany row's value equals the logistics type. Otherwise those
                    // fields keep what the entity already held.
                    if (entities != null && entities.Count > 0)
                    {
                        trade_id.SetValue("logisticsCompany", entities[0].GetString("name"));
                        trade_id.SetValue("logisticsCompanyId", entities[0].GetString("id"));
                    }
                    trade_id.SetValue("logisticsNo", logistics.OutLogisticsId);
                }
                trade_id.SetValue("buyerNick", trade.BuyerNick);
                trade_id.SetValue("buyerEmail", string.Empty);
                trade_id.SetValue("buyerIMAccount", trade.BuyerNick);
                trade_id.SetValue("buyerMessage", trade.BuyerMeMo);
                // The goods total is the payment minus postage. For example, a payment of 105 with
                // a post fee of 5 stores 100.
                trade_id.SetValue("totalFee", DataConvert.ToDouble(trade.PriceAmountByYuan) - waybillFee);
                trade_id.SetValue("payment", trade.PriceAmountByYuan);
                if (logistics != null && !string.IsNullOrEmpty(logistics.ConsingTime))
                {
                    trade_id.SetValue("deliveryTime", DataConvert.ToDateTime(logistics.ConsingTime).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                trade_id.SetValue("appraiseState", AppraiseStateConvert(DataConvert.ToInt(trade.IsBuyerRate), DataConvert.ToInt(trade.IsSellerRate)));
                trade_id.SetValue("detailUrl", "http://www.pinju.com/orderSeller/orderinfoSell.htm?oid=" + trade.OrderId);
                // The record is stamped with the user currently logged in.
                trade_id.SetValue("renrafenUserName", OperateUtil.LoginOnLine.CurLoginUser.UserName);
                trade_id.SetValue("isDelete", 0);
            }
            return trade_id;
        }


        #region 转换数据类型

        /// <summary>
        /// Maps API consignment modes 1–4 onto local shipping types. Any other code, including 0,
        /// becomes 空.
        /// </summary>
        private int OrderShipWayConvert(int apiShipWay)
        {
            switch (apiShipWay)
            {
                case 1:
                    return (int)Order.ShippingTypeEnum.EMS快递;
                case 2:
                    return (int)Order.ShippingTypeEnum.快递;
                case 3:
                    return (int)Order.ShippingTypeEnum.平邮;
                case 4:
                    return (int)Order.ShippingTypeEnum.自提;
                default:
                    return (int)Order.ShippingTypeEnum.空;
            }
        }

        /// <summary>
        /// Only API states 1, 2, 3, 5 and 6 are mapped. State 4 and any unknown state become 空.
        /// </summary>
        private int OrderStateConvert(int apiOrderState)
        {
            switch (apiOrderState)
            {
                case 1:
                    return (int)Order.OrderStateEnum.待付款;
                case 2:
                    return (int)Order.OrderStateEnum.买家已付款;
                case 3:
                    return (int)Order.OrderStateEnum.已发货;
                case 5:
                    return (int)Order.OrderStateEnum.关闭订单退款成功;
                case 6:
                    return (int)Order.OrderStateEnum.交易完成;
                default:
                    return (int)Order.OrderStateEnum.空;
            }
        }

        /// <summary>
        /// Only the values 0 and 1 are recognised. Any other combination, for example buyer 1 with
        /// seller 2, falls through to 未评价.
        /// </summary>
        private int AppraiseStateConvert(int buyerRate, int sellerRate)
        {
            if (sellerRate == 1 && buyerRate == 1)
            {
                return (int)Order.AppraiseStateEnum.双方已评价;
            }
            if (sellerRate == 1 && buyerRate == 0)
            {
                return (int)Order.AppraiseStateEnum.卖家已评价;
            }
            if (sellerRate == 0 && buyerRate == 1)
            {
                return (int)Order.AppraiseStateEnum.买家已评价;
            }

            return (int)Order.AppraiseStateEnum.未评价;
        }

        /// <summary>
        /// Uses the same code set as OrderStateConvert but maps to per-item states. Code 4 and
        /// unknown codes become 空.
        /// </summary>
        private int OrderProductStateConvert(int apiOrderState)
        {
            switch (apiOrderState)
            {
                case 1:
                    return (int)OrderProduct.OrderProductStateEnum.全部未发货;
                case 2:
                    return (int)OrderProduct.OrderProductStateEnum.未发货;
                case 3:
                    return (int)OrderProduct.OrderProductStateEnum.全部已发货;
                case 5:
                    return (int)OrderProduct.OrderProductStateEnum.成功退款;
                case 6:
                    return (int)OrderProduct.OrderProductStateEnum.交易完成;
                default:
                    return (int)OrderProduct.OrderProductStateEnum.空;
            }
        }
        #endregion
        #endregion

    }
}
