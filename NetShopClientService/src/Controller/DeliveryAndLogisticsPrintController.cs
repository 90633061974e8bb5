/*
 * Builds the DataTables bound to express-bill and delivery-bill printing from order entities. The
 * split methods make one bill per order and the combine methods one bill per dictionary group of
 * orders; both hand a list of orders to AddLogisticsRow or AddDeliveryRows. In a group the first
 * order supplies the receiver and buyer fields, while per-order fields such as ids, order codes
 * and messages are merged by JoinOrders. Product lines, template static texts, label flags and
 * short titles come from the DeliveryAndLogisticsPrintService created with the controller, and
 * each table comes from NewTable with a fixed column list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 发货单、快递单打印Controller
    /// </summary>
    public class DeliveryAndLogisticsPrintController : BaseController
    {
        private DeliveryAndLogisticsPrintService service;

        public DeliveryAndLogisticsPrintController()
        {
            this.service = new DeliveryAndLogisticsPrintService();
        }

        public DeliveryAddressDTO GetDeliveryAddressDto(int deliveryaddressId)
        {
            return service.GetDeliveryAddressDto(deliveryaddressId);
        }

        public int GetLogisticsCompanyIdBy(int sysShipCompanyId)
        {
            return service.GetLogisticsCompanyIdBy(sysShipCompanyId);
        }

        public DeliveryAddressDTO GetDefaultDeliveryAddressDto(int shopId)
        {
            return service.GetDefaultDeliveryAddressDto(shopId);
        }

        public Entity GetSysLogisticsCompanyBy(int shipCompanyId, int sysId)
        {
            return service.GetSysLogisticsCompanyBy(shipCompanyId, sysId);
        }
    

        /// <summary>
        /// 显示的快递单模板
        /// </summary>
        public List<LogisticsTemplateDTO> GetShowLogisticsTemplate()
        {
            // Passes true to GetLgstTmpDTO, and a new LogisticsTemplateService loads the list on
            // each call.
            return new LogisticsTemplateService().GetLgstTmpDTO(true);
        }

        #region 快递单打印数据
        /// <summary>
        /// Every key written in AddLogisticsRow and FillSender must be listed here, since setting
        /// an unknown column on a DataRow throws; the array order is the column order of the table.
        /// </summary>
        private static readonly string[] LogisticsColumns = {
            "receiverName", "receiverAddress", "receiverCompanyName", "receiverPhone", "receiverMobile", "receiverZip", "receiverCity",
            "buyerAccount", "buyerCustom1", "buyerCustom2", "buyerCustom3",
            "senderName", "senderPhone", "senderMobile", "senderCompanyName", "senderAddress", "senderZip", "startCity", "sendDate",
            "senderSingner", "salerCustom1", "salerCustom2", "salerCustom3", "staticInfo1", "staticInfo2", "staticInfo3",
            "salerMemo", "buyerMemo", "notepad", "billId", "billNo", "itemInfo" };

        /// <summary>
        /// 快递单打印数据：每个订单一张快递单
        /// </summary>
        public DataTable GetSplitLogisticsPrintDatatable(IList<Entity> orders, LogisticsTemplateDTO logisticsTemplateDTO, DeliveryAddressDTO deliveryAddressDto)
        {
            DataTable table = NewTable(LogisticsColumns);
            // An empty order list gives a table with the columns and no rows.
            foreach (Entity order in orders)
            {
                AddLogisticsRow(table, new List<Entity> { order }, logisticsTemplateDTO, deliveryAddressDto);
            }
            return table;
        }

        /// <summary>
        /// 快递单打印数据：同一收货人的订单合打一张快递单
        /// </summary>
        public DataTable GetCombimeLogisticsPrintDatatable(Dictionary<string, List<Entity>> receiverOrders, LogisticsTemplateDTO logisticsTemplateDTO, DeliveryAddressDTO deliveryAddressDto)
        {
            DataTable table = NewTable(LogisticsColumns);
            // The receiver keys are not read; groups are emitted in the dictionary's enumeration
            // order.
            foreach (List<Entity> orders in receiverOrders.Values)
            {
                // Empty groups are skipped because AddLogisticsRow reads orders[0] and would throw
                // on an empty list.
                if (orders.Count > 0)
                {
                    AddLogisticsRow(table, orders, logisticsTemplateDTO, deliveryAddressDto);
                }
            }
            return table;
        }

        private void AddLogisticsRow(DataTable table, List<Entity> orders, LogisticsTemplateDTO logisticsTemplateDTO, DeliveryAddressDTO deliveryAddressDto)
        {
            // Receiver and buyer account come from the first order only, so the other orders'
            // receivers never appear on the bill.
            Entity order = orders[0];
            DataRow row = table.NewRow();
            // Multi-order fields are comma-joined, e.g. order codes A1 and A2 give billNo "A1,A2",
            // and ids 5 and 9 give billId "5,9".
            row["billId"] = JoinOrders(orders, "id");
            row["billNo"] = JoinOrders(orders, "orderCode");
            row["receiverName"] = order.GetString("receiverName");
            // The street address goes to receiverAddress and the district to receiverCity.
            row["receiverAddress"] = order.GetString("receiverStreetAddress");
            row["receiverCompanyName"] = string.Empty;
            row["receiverPhone"] = order.GetString("receiverPhone");
            row["receiverMobile"] = order.GetString("receiverMobile");
            row["receiverZip"] = order.GetString("receiverZip");
            row["receiverCity"] = order.GetString("receiverDistrict");
            row["buyerAccount"] = order.GetString("buyerAccount");
            row["buyerCustom1"] = JoinOrders(orders, "buyerCustom1");
            row["buyerCustom2"] = JoinOrders(orders, "buyerCustom2");
            row["buyerCustom3"] = JoinOrders(orders, "buyerCustom3");
            // buyerMessage feeds buyerMemo and sellerMessage feeds salerMemo, while the order's
            // own buyerMemo field goes to notepad.
            row["buyerMemo"] = JoinOrders(orders, "buyerMessage");
            row["salerMemo"] = JoinOrders(orders, "sellerMessage");
            row["notepad"] = JoinOrders(orders, "buyerMemo");
            // With no delivery address the sender columns stay DBNull.
            FillSender(row, deliveryAddressDto);
            // sendDate is the local time at which this row is built, so rows of one table can
            // differ.
            row["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // With no template, id 0 is used for both the static-info and the label lookups.
            int shipTemplateId = logisticsTemplateDTO == null ? 0 : logisticsTemplateDTO.LogisticsId;
            foreach (DataRow info in service.GetTemplateStaticInfos(shipTemplateId).Rows)
            {
                string name = DataConvert.ToString(info["name"]);
                // Only these three names are copied. Each has five characters, so Substring(4)
                // yields its trailing digit and the target column becomes staticInfo1, staticInfo2
                // or staticInfo3. A repeated name overwrites the earlier value, and a missing one
                // leaves the column DBNull.
                if (name == "直接打印1" || name == "直接打印2" || name == "直接打印3")
                {
                    row["staticInfo" + name.Substring(4)] = info["remark"];
                }
            }

            // labelShow is read without a null check, so the service must return an object for any
            // template id, including 0.
            LoginsiticsLabelShowDTO labelShow = service.LableGetShow(shipTemplateId);
            StringBuilder itemInfo = new StringBuilder();
            int totalNums = 0;
            foreach (Entity order1 in orders)
            {
                foreach (Entity product in service.GetBillOrderProducts(order1.GetInt("id")))
                {
                    // Each product becomes one line of the enabled parts joined by "/", e.g. name
                    // and code on give "name/code"; with every part off an empty line is still
                    // added.
                    List<string> parts = new List<string>();
                    if (labelShow.proNameIsShow)
                    {
                        parts.Add(product.GetString("productName"));
                    }
                    if (labelShow.proShortNameIsShow)
                    {
                        parts.Add(GetShortTitle(product));
                    }
                    if (labelShow.proCodeIsShow)
                    {
                        parts.Add(product.GetString("productOnlineKey"));
                    }
                    if (labelShow.ProSellPropertyIsShow)
                    {
                        parts.Add(product.GetString("productSellProperty"));
                    }
                    // nums is summed for every product of every order in the group, whatever the
                    // flags are.
                    totalNums += product.GetInt("nums");
                    itemInfo.Append(string.Join("/", parts.ToArray())).Append(Environment.NewLine);
                }
            }
            // The total line is added only when quantities are shown and the sum is positive.
            if (labelShow.proNumsIsShow && totalNums > 0)
            {
                itemInfo.Append("总计：" + totalNums + "件");
            }
            row["itemInfo"] = itemInfo.ToString();
            table.Rows.Add(row);
        }
        #endregion

        #region 发货单打印数据
        /// <summary>
        /// memoBox is never set, and neither are the seller columns when no delivery address is
        /// given, so those stay DBNull.
        /// </summary>
        private static readonly string[] DeliveryColumns = {
            "saleCheckCode", "title", "createTime", "customer", "buyerPhone", "buyerAddress", "receiverName", "buyerMemo", "ordernos",
            "nums", "price", "itemName", "adjustFee", "saleName", "saleAccount", "shopName", "salePhone", "shipCompany", "logisticNo",
            "saleAddress", "saleMemo", "memo", "itemSkuCode", "amount", "copy", "memoBox", "orderId", "shortTitle" };

        /// <summary>
        /// 发货单打印数据：每个订单一张发货单，每个商品一行
        /// </summary>
        public DataTable GetSplitDeliveryPrintDatatable(IList<Entity> orders, Entity shop, DeliveryAddressDTO deliveryAddressDto)
        {
            DataTable table = NewTable(DeliveryColumns);
            foreach (Entity order in orders)
            {
                AddDeliveryRows(table, new List<Entity> { order }, shop, deliveryAddressDto);
            }
            return table;
        }

        /// <summary>
        /// 发货单打印数据：同一收货人的订单合打一张发货单
        /// </summary>
        public DataTable GetCombineDeliveryPrintDatatable(Dictionary<string, List<Entity>> receiverOrders, Entity shop, DeliveryAddressDTO deliveryAddressDto)
        {
            DataTable table = NewTable(DeliveryColumns);
            foreach (List<Entity> orders in receiverOrders.Values)
            {
                // As with express bills, empty groups are skipped because AddDeliveryRows reads
                // orders[0].
                if (orders.Count > 0)
                {
                    AddDeliveryRows(table, orders, shop, deliveryAddressDto);
                }
            }
            return table;
        }

        private void AddDeliveryRows(DataTable table, List<Entity> orders, Entity shop, DeliveryAddressDTO deliveryAddressDto)
        {
            // The first order supplies the header fields repeated on every product row of the
            // group.
            Entity order = orders[0];
            // Print settings are read once per group, so a combine call with three groups reads
            // them three times.
            LogisiticsBillPrintSettingDTO setting = new LogisiticsBillPrintService().ReadPrintCnt();
            foreach (Entity order1 in orders)
            {
                // One row is added per product of every order, so a group of two orders with two
                // products each yields four rows, all carrying the same joined order ids and
                // codes.
                foreach (Entity product in service.GetBillOrderProducts(order1.GetInt("id")))
                {
                    DataRow row = table.NewRow();
                    row["orderId"] = JoinOrders(orders, "id");
                    row["ordernos"] = JoinOrders(orders, "orderCode");
                    row["saleCheckCode"] = order.GetString("orderCode");
                    row["title"] = setting.titlecCntent;
                    row["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    row["customer"] = order.GetString("buyerAccount");
                    // Phone and mobile are joined and trimmed of commas, e.g. an empty phone and
                    // mobile 138 give "138" rather than ",138"; both empty give an empty string.
                    row["buyerPhone"] = (order.GetString("receiverPhone") + "," + order.GetString("receiverMobile")).Trim(',');
                    row["buyerAddress"] = order.GetString("receiverDistrict") + order.GetString("receiverStreetAddress");
                    row["receiverName"] = order.GetString("receiverName");
                    row["buyerMemo"] = JoinOrders(orders, "buyerMessage");
                    row["saleMemo"] = JoinOrders(orders, "sellerMessage");
                    row["shipCompany"] = order.GetString("logisticsCompany");
                    row["logisticNo"] = order.GetString("logisticsNo");
                    row["memo"] = setting.memo;
                    row["nums"] = product.GetString("nums");
                    row["price"] = product.GetString("price");
                    row["itemName"] = product.GetString("productName") + "(" + product.GetString("productSellProperty") + ")";
                    row["adjustFee"] = product.GetString("adjustFee");
                    row["itemSkuCode"] = product.GetString("productOnlineKey");
                    // amount is price times nums, e.g. 12.50 and 3 give 37.50; the column is
                    // string-typed, so the decimal is stored as its text.
                    row["amount"] = DataConvert.ToDecimal(product["price"]) * DataConvert.ToDecimal(product["nums"]);
                    row["shortTitle"] = GetShortTitle(product);
                    row["copy"] = 1;
                    // A null shop leaves shop name and account empty instead of throwing.
                    row["shopName"] = shop == null ? string.Empty : shop.GetString("name");
                    row["saleAccount"] = shop == null ? string.Empty : shop.GetString("username");
                    if (deliveryAddressDto != null)
                    {
                        row["saleName"] = deliveryAddressDto.Contact;
                        // The same comma trim applies, so a seller with only a mobile number shows
                        // just that number.
                        row["salePhone"] = (deliveryAddressDto.Telephone + "," + deliveryAddressDto.Mobile).Trim(',');
                        row["saleAddress"] = deliveryAddressDto.Address + deliveryAddressDto.StreetAddress;
                    }
                    table.Rows.Add(row);
                }
            }
        }
        #endregion

        /// <summary>
        /// Columns.Add with only a name creates string columns, so every value set on these tables
        /// is stored as text.
        /// </summary>
        private static DataTable NewTable(string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }

        /// <summary>
        /// Null or empty values are skipped so no blank slots appear, e.g. A, empty, B gives "A,B".
        /// Duplicates are kept, order follows the list, and an empty or all-blank list gives an
        /// empty string.
        /// </summary>
        private static string JoinOrders(List<Entity> orders, string field)
        {
            List<string> values = new List<string>();
            foreach (Entity order in orders)
            {
                string value = order.GetString(field);
                if (!string.IsNullOrEmpty(value))
                {
                    values.Add(value);
                }
            }
            return string.Join(",", values.ToArray());
        }

        private void FillSender(DataRow row, DeliveryAddressDTO deliveryAddressDto)
        {
            if (deliveryAddressDto == null)
            {
                return;
            }
            // senderAddress takes only StreetAddress, while delivery rows prefix it with Address.
            row["senderName"] = deliveryAddressDto.Contact;
            row["senderPhone"] = deliveryAddressDto.Telephone;
            row["senderMobile"] = deliveryAddressDto.Mobile;
            row["senderCompanyName"] = deliveryAddressDto.CompanyName;
            row["senderAddress"] = deliveryAddressDto.StreetAddress;
            row["senderZip"] = deliveryAddressDto.Zip;
            row["startCity"] = deliveryAddressDto.City;
            row["senderSingner"] = deliveryAddressDto.DeliveryName;
            row["salerCustom1"] = deliveryAddressDto.Custom1;
            row["salerCustom2"] = deliveryAddressDto.Custom2;
            row["salerCustom3"] = deliveryAddressDto.Custom3;
        }

        /// <summary>
        /// 商品简称：订单商品上的简称，没有时取商品简称设置
        /// </summary>
        private string GetShortTitle(Entity product)
        {
            string shortTitle = product.GetString("shortTitle");
            // The service lookup by productOnlineKey runs only when the product's own short title
            // is empty, and each such fallback is a separate call per product.
            return string.IsNullOrEmpty(shortTitle) ? service.GetShortTitleByOnlineKey(product.GetString("productOnlineKey")) : shortTitle;
        }
    }
}
