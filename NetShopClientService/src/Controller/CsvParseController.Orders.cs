/*
 * Imports orders from a CSV file whose header row names the columns. Rows are grouped by order
 * code into order DTOs that each hold their product lines, and the orders are then saved one at a
 * time through OrderDetailService. Order-level fields come only from the first row of each order,
 * while freight is summed and a product line is added for every row. Progress goes out through
 * SendMessage, which raises the class's MessageSend event with no item id list.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 导入CSV解析Controller：订单的导入
    /// </summary>
    public partial class CsvParseController
    {
        /// <summary>
        /// 从CSV文件导入订单到网店：第一行为列名(与导出订单的列名相同，须有“订单编号”和“商品名称”)，
        /// 每行一个订单商品，订单编号相同的行为同一订单；网店中已有的同编号订单被替换。返回导入的订单数
        /// </summary>
        public int ImportOrders(int sysId, int shopId, string fileName)
        {
            // orders finds an order by its code while rows are read; lstOrder keeps the orders in
            // the order their codes first appear, which is also the order they are saved and
            // counted in.
            Dictionary<string, OrderPropertyDTO> orders = new Dictionary<string, OrderPropertyDTO>();
            List<OrderPropertyDTO> lstOrder = new List<OrderPropertyDTO>();
            using (StreamReader reader = new StreamReader(fileName, new TxtFileEncoding().GetEncoding(fileName)))
            using (CsvReader csv = new CsvReader(reader, true, ','))
            {
                csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
                Dictionary<string, int> cols = new Dictionary<string, int>();
                string[] headers = csv.GetFieldHeaders();
                for (int i = 0; i < headers.Length; i++)
                {
                    // Header names are trimmed, and if two columns share a name the later index
                    // wins.
                    cols[headers[i].Trim()] = i;
                }
                // Without these two columns nothing is read or saved: one error message is sent
                // and 0 is returned.
                if (!cols.ContainsKey("订单编号") || !cols.ContainsKey("商品名称"))
                {
                    SendMessage("错误：订单文件缺少“订单编号”或“商品名称”列", 0, -1);
                    return 0;
                }
                while (csv.ReadNextRecord())
                {
                    // A column absent from the header reads as an empty string, so optional
                    // columns may be left out of the file; present values are trimmed.
                    Func<string, string> col = name => cols.ContainsKey(name) ? csv[cols[name]].Trim() : string.Empty;
                    string orderCode = col("订单编号");
                    // Rows with an empty order code are not imported at all, neither their product
                    // nor their freight.
                    if (string.IsNullOrEmpty(orderCode))
                    {
                        continue;
                    }
                    OrderPropertyDTO order;
                    if (!orders.TryGetValue(orderCode, out order))
                    {
                        order = new OrderPropertyDTO();
                        order.orderCode = orderCode;
                        order.shopId = shopId;
                        order.state = (int)GetOrderStatus(col("订单状态"));
                        DateTime tradeTime;
                        // An empty or unparsable order time falls back to the current time.
                        order.tradeTime = DateTime.TryParse(col("下单时间"), out tradeTime) ? tradeTime : DateTime.Now;
                        order.buyerNick = col("买家昵称");
                        order.buyerPhone = col("买家联系电话");
                        order.buyerEmail = col("买家电子邮箱");
                        order.buyerMessage = col("买家留言");
                        order.tradeCode = col("交易号");
                        order.payment = DataConvert.ToDecimal(col("订单实收价"));
                        order.receiverName = col("收货人姓名");
                        order.receiverDistrict = col("收货人所在地区");
                        order.receiverStreetAddress = col("收货人详细地址");
                        order.receiverZip = col("收货人邮政编码");
                        // 导出时电话和手机以逗号相连，只有一个时为手机
                        string[] tel = col("收货人手机，电话").Split(',');
                        order.receiverPhone = tel.Length > 1 ? tel[0] : string.Empty;
                        order.receiverMobile = tel[tel.Length - 1];
                        order.logisticsCompany = col("物流公司名称");
                        order.logisticsNo = col("运单号");
                        order.sellerMessage = col("卖家发货留言");
                        order.renrafenUserName = LoginOnLine.CurLoginUser.UserName.Trim();
                        order.orderProducts = new List<OrderProductPropertyDTO>();
                        orders.Add(orderCode, order);
                        lstOrder.Add(order);
                    }
                    // 导出时运费按商品行平分，导入时加回订单
                    order.postFee += DataConvert.ToDecimal(col("运费"));
                    OrderProductPropertyDTO product = new OrderProductPropertyDTO();
                    product.orderCode = orderCode;
                    product.productName = col("商品名称");
                    product.productSellProperty = col("商品属性");
                    product.skuOuterCode = col("商家编码");
                    product.nums = DataConvert.ToInt(col("数量"));
                    product.price = DataConvert.ToDecimal(col("单价"));
                    product.adjustFee = DataConvert.ToDecimal(col("调价"));
                    product.totalPrice = DataConvert.ToDecimal(col("商品金额"));
                    product.modifyTime = DateTime.Now;
                    order.orderProducts.Add(product);
                }
            }

            // The first message passes the order count as the progress maximum; the later ones
            // pass -1 with the running count.
            SendMessage("正在导入订单...", 0, lstOrder.Count);
            OrderDetailService orderDetailService = new OrderDetailService();
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int count = 0;
            foreach (OrderPropertyDTO order in lstOrder)
            {
                // One database helper is shared by all orders, but each call gets a single-order
                // list, so a false result only leaves count unchanged and the loop goes on to the
                // next order.
                if (orderDetailService.AddNewOrder(dbHelper, new List<OrderPropertyDTO> { order }))
                {
                    count++;
                }
                SendMessage("已导入订单" + count + "条", count, -1);
            }
            return count;
        }

        /// <summary>
        /// 订单状态的中文名取状态值，不认识的为等待卖家发货
        /// </summary>
        private static OrderStatusEnum GetOrderStatus(string stateName)
        {
            // The name is compared exactly with each entry of OrderStateDictionary.Instance,
            // skipping None, so an empty or unknown name yields WaitSendGoods.
            foreach (KeyValuePair<OrderStatusEnum, string> pair in OrderStateDictionary.Instance)
            {
                if (pair.Value == stateName && pair.Key != OrderStatusEnum.None)
                {
                    return pair.Key;
                }
            }
            return OrderStatusEnum.WaitSendGoods;
        }

        private void SendMessage(string message, int successCount, int maxProgress)
        {
            // A null item id list is passed, since order import produces no new item ids.
            OnMessageSend(message, successCount, maxProgress, null);
        }
    }
}
