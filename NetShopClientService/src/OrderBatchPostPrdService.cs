/*
 * Reads orders, split orders, delivery addresses and ship companies from the database, and writes
 * consignment data for a batch of orders. The first SaveDelivery overload writes, per order, a
 * bill_sendGoodsOperation row, the bill_order row and a bill_sendGoodsRelOrder link through one
 * shared IDbHelper transaction. GetOrderBillsByids loads orders in chunks and merges orders that
 * share a deliveryPrintNo into one display row. The second SaveDelivery overload updates orders
 * and returns upload items, which GetOrderTask splits into items that still need an upload task
 * and states of tasks already recorded. Several queries are limited to the current user from
 * LoginOnLine.CurLoginUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Has no fields. Every method builds its own Entity objects or SQL text, so calls share
    /// nothing but the database and the logged-in user.
    /// </summary>
    public class OrderBatchPostPrdService
    {
        /// <summary>
        /// 根据订单号获取订单信息
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public Entity GetOrderInfo(string orderCode)
        {
            // Matches on both order code and the current user's trimmed user name. Both values are
            // concatenated into the where text, so both go through EscapeSqlLiteral.
            Entity dr = new Entity("bill_order").GetFirstByWhere("ordercode = '" + EscapeSqlLiteral(orderCode) + "' and renrafenUserName='" + EscapeSqlLiteral(LoginOnLine.CurLoginUser.UserName.Trim()) + "'");
            return dr;
        }

        /// <summary>
        /// Prepares a value for use inside a '...' SQL literal that is built by string
        /// concatenation.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. A null value becomes an empty
            // string, and any other object is converted with ToString first.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        public DataTable GetOrderProduct(string orderCode)
        {
            //获取订单商品
            string sql = "select * from bill_orderProduct where orderCode = {0}";
            // The {0} in the SQL is not quoted here. The order code is passed to
            // DbUtil.FindDtBySql as a separate argument instead of being concatenated.
            return DbUtil.FindDtBySql(sql, orderCode);
        }
        /// <summary>
        /// 获取拆分后的其他单
        /// </summary>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public DataTable GetSendGoodsRelOrder(string orderCode)
        {
            // Finds the operation ids that orderCode is linked to. It then returns the other order
            // codes on those operations that are not yet uploaded (isUpload<=0), leaving out
            // orderCode itself. The single argument fills both {0} places.
            string sql = "select orderCode from  bill_sendGoodsRelOrder where isUpload<=0 and bill_sendGoodsOperation_id in (select bill_sendGoodsOperation_id from bill_sendGoodsRelOrder  where orderCode = {0}) and orderCode <> {0}";
            return DbUtil.FindDtBySql(sql, orderCode);
        }

        /// <summary>
        /// 获取详细地址
        /// </summary>
        /// <param name="deliveryAddressId"></param>
        /// <returns></returns>
        public string GetDetailAddressInfo(int deliveryAddressId)
        {
            // Returns null when the address row does not exist. Otherwise the text is built in the
            // form "province city district street，zip，name，phone，mobile".
            Entity entity = new Entity("bill_deliveryAddress").FindByKey(deliveryAddressId);
            if (entity == null) return null;
            string address=string.Empty;
            //获取省市区信息
            Entity districtEntity = new Entity("sys_sysDistrict");
            Entity provinceDistrict = districtEntity.FindByKey(entity["province"]);
            if (provinceDistrict != null)
            {
                address += provinceDistrict.GetString("district") + " ";
            }
            Entity cityDistrict = districtEntity.FindByKey(entity["city"]);
            if (cityDistrict != null)
            {
                address += cityDistrict.GetString("district") + " ";
            }
            Entity districtDistrict = districtEntity.FindByKey(entity["district"]);
            if(districtDistrict!=null)
            {
                address += districtDistrict.GetString("district") + " ";
            }
            // Region names are separated by spaces, while the later parts use full-width commas. A
            // result can look like "P C D No.1 Road，100000，Li，010-1，139…".
            address += entity.GetString("streetAddress") + "，" + entity.GetString("zip") + "，";
            address += entity.GetString("deliveryName") + "，";
            address += entity.GetString("telephone") + "，";
            address += entity.GetString("mobile");
            return address;
        }

        /// <summary>
        /// 获取地址信息
        /// </summary>
        /// <param name="districtId">地区Id</param>
        /// <returns>地址信息</returns>
        public bool GetAddressInfo(int districtId, ref string addressStr)
        {
            // Returns false when either the district row or its parent row is missing, and
            // addressStr is not assigned in that case. Exceptions are logged and then thrown again
            // to the caller.
            bool result = true;
            try
            {
                Entity districtEntity = new Entity("sys_sysDistrict").FindByKey(districtId);
                if (districtEntity == null) { result = false; return result; }
                // Three values come from the district row: parentId is used for the second lookup,
                // district is the row's own name, and parent is the row's parent column.
                int parentId = districtEntity.GetInt("parentId");
                string district = districtEntity.GetString("district");
                string parent = districtEntity.GetString("parent");

                Entity parantEntity = new Entity("sys_sysDistrict").FindByKey(parentId);
                if (parantEntity == null) { result = false; return result; }

                // The first segment of the result is the parent row's "parent" column. The output
                // is therefore "parentRow.parent thisRow.parent thisRow.district", joined by
                // spaces.
                string parantName = parantEntity.GetString("parent");

                addressStr = parantName + " " + parent+ " " + district;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "获取地址信息失败");
                throw ex;
            }

            return result;

        }
        /// <summary>
        /// 根据平台获取物流公司
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns></returns>
        public DataTable GetShipCompany(int sysid)
        {
            // Rows marked as soft-deleted (del other than 0) are left out. The sysid is passed as
            // the {0} argument.
            string sql = "select * from sys_sysshipCompany where sysid={0} and del=0 ";
            return DbUtil.FindDtBySql(sql,sysid);
        }

        /// <summary>
        /// 获取QQ物流公司
        /// </summary>
        /// <returns></returns>
        public DataTable GetQQShipCompany()
        {
            // Returns the active ship companies for sysId 8 except the four listed value codes.
            // GetSelfCreateLogistics below returns only those four codes, so the two lists never
            // overlap.
            string sql = "SELECT id, name, sysId, modifyTime, value, del FROM sys_sysShipCompany WHERE (value NOT IN ('zj002yihaodian', 'zj003taiyang', 'zj004icson3rd', 'zj005vijia')) AND (sysId = 8) AND (del = 0)";
            return DbUtil.FindDtBySql(sql);
        }
        /// <summary>
        /// 获取易拍全购物流公司
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelfCreateLogistics()
        {
            // Uses the same column list and filters as GetQQShipCompany, with IN in place of NOT
            // IN.
            string sql = "SELECT id, name, sysId, modifyTime, value, del FROM sys_sysShipCompany WHERE (value  IN ('zj002yihaodian', 'zj003taiyang', 'zj004icson3rd', 'zj005vijia')) AND (sysId = 8) AND (del = 0)";
            return DbUtil.FindDtBySql(sql);
        }

        public Entity GetOrderRel(int orderState ,string orderCodeRel)
        {
            // orderState is an int joined straight into the format string. Only the order code
            // goes through {0} and escaping.
            string wstr = string.Format("OrderCode = '{0}' and state="+orderState, EscapeSqlLiteral(orderCodeRel));
            Entity dr = new Entity("bill_order").GetFirstByWhere(wstr);
            return dr;
        }

        public int GetShopIdByOrderCode(string orderCode)
        {
            // Looks up the shop by order code alone, with no filter on the current user.
            return DbUtil.GetIntBySql(string.Format("select shopId from bill_order where orderCode = '{0}'", EscapeSqlLiteral(orderCode)));
        }
        public Entity GetBillSendGoodsRelOrder(string orderCode)
        {
            // Returns only a link row that is still pending upload (isUpload<=0).
            string wstr = string.Format("orderCode='{0}' and isUpload<=0", EscapeSqlLiteral(orderCode));
            Entity dr = new Entity("bill_sendGoodsRelOrder").GetFirstByWhere(wstr);
            return dr;
        }

        public Entity GetBillSendGoodsOperation(int bill_sendGoodsOperation_id)
        {
            Entity dr = new Entity("bill_sendGoodsOperation").FindByKey(bill_sendGoodsOperation_id);

            return dr;
        }

        public Entity GetBillDeliveryAddress(int shopId)
        {
            // Takes the first non-deleted address of the shop. No ordering is given, so which row
            // comes first when a shop has several is left to the query.
            Entity dr = new Entity("bill_deliveryAddress").GetFirstByWhere(string.Format("del = 0 and shopId = {0}", shopId));

            return dr;
        }

        /// <summary>
        /// 保存发货信息
        /// </summary>
        /// <param name="orderCodeList"></param>
        /// <param name="logisticsDTO"></param>
        /// <returns></returns>
        public bool SaveDelivery(IList<string> orderCodeList, IList<string> sellerMessageList, BatchLogisticsUclDTO logisticsDTO, ref string orderIds)
        {
            IDbHelper dbhepler = null;
            int dataOpeValue = 0;
            DataOpeType dataOpeType = null;
            if (dataOpeType == null)
            {
                // Fetches the "order_consign" operation type. Its Value is the token written into
                // each order's operateTypes below.
                dataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_consign");
                dataOpeValue = dataOpeType.Value;
            }

            try
            {
                // The same helper is passed to every Entity in the loop, so all three tables are
                // written inside the transaction begun on the next line.
                dbhepler = DbHelperFactory.GetDbHelper();
                dbhepler.BeginTransaction();
                for (int i = 0; i < orderCodeList.Count; i++)
                {
                    DateTime deliveryTime = DateTime.Now;
                    deliveryTime.AddDays(logisticsDTO.ExpectedArriveTime);
                    string sellerMessage = sellerMessageList[i];
                    string orderCode = orderCodeList[i];

                    //订单发货表
                    int sendId = 0;
                    //查询该订单是否已整发货 不管成功失败
                    sendId = DbUtil.GetIntBySql(string.Format("select bill_sendGoodsOperation_id from bill_sendGoodsRelOrder where isUpload<=0 and orderCode = '{0}'", EscapeSqlLiteral(orderCode)));

                    // sendId comes from a pending link row for this order. When no operation row
                    // is found for that id, a fresh entity is created, so an order without a
                    // pending link gets a new operation row.
                    Entity sendGoodsOperationEntity = new Entity("bill_sendGoodsOperation", dbhepler).GetFirstByWhere(string.Format("id = {0}", sendId));
                    sendGoodsOperationEntity = sendGoodsOperationEntity == null ? new Entity("bill_sendGoodsOperation", dbhepler) : sendGoodsOperationEntity;
                    // IsLogistics true is stored as logisticsType 0, and false as 1.
                    if (logisticsDTO.IsLogistics)   //同城配送
                        sendGoodsOperationEntity["logisticsType"] = 0;
                    else  //物流
                        sendGoodsOperationEntity["logisticsType"] = 1;
                    sendGoodsOperationEntity["logisticsCompany"] = logisticsDTO.LogisticsCompany;
                    sendGoodsOperationEntity["logisticsCompanyId"] = logisticsDTO.ShipCompanyId;
                    sendGoodsOperationEntity["logisticsNo"] = logisticsDTO.LogisticsNumber;
                    sendGoodsOperationEntity["deliveryAddress"] = logisticsDTO.DeliveryAddress;
                    sendGoodsOperationEntity["deliveryAddressId"] = logisticsDTO.DeliveryAddressId;
                    sendGoodsOperationEntity["deliveryTime"] = deliveryTime;
                    sendGoodsOperationEntity["expectedArriveTime"] = logisticsDTO.ExpectedArriveTime;
                    sendGoodsOperationEntity["receiverName"] = logisticsDTO.dto.receiverName;
                    string districtStr = null;
                    // The boolean result of GetAddressInfo is not checked. If the district or its
                    // parent is missing, districtStr stays null and receiverDistrict is saved as
                    // null.
                    this.GetAddressInfo(logisticsDTO.dto.receiverDistrictID, ref districtStr);
                    sendGoodsOperationEntity["receiverDistrict"] = districtStr;
                    sendGoodsOperationEntity["receiverDistrictID"] = logisticsDTO.dto.receiverDistrictID;
                    sendGoodsOperationEntity["receiverStreetAddress"] = logisticsDTO.dto.receiverAddress;
                    sendGoodsOperationEntity["receiverZip"] = logisticsDTO.dto.receiverZip;
                    sendGoodsOperationEntity["receiverPhone"] = logisticsDTO.dto.receiverPhone;
                    sendGoodsOperationEntity["receiverMobile"] = logisticsDTO.dto.receiverMobile;
                    // An id of 0 means the row has not been saved yet, so it is inserted;
                    // otherwise it is updated. Either way, sendId becomes the saved row's id, and
                    // the link row below uses that id.
                    sendId = (sendGoodsOperationEntity.GetInt("id") == 0) ? sendGoodsOperationEntity.Insert().GetInt("id") : sendGoodsOperationEntity.UpdateByKey().GetInt("id");

                    //订单表
                    Entity orderEntity = new Entity("bill_order", dbhepler).GetFirstByWhere(string.Format("ordercode='{0}'", EscapeSqlLiteral(orderCode)));
                    string detailUrl = orderEntity.GetString("detailUrl");
                    // operateTypes holds operation values separated by "|". With a value of 5, an
                    // empty field becomes "5", "3" becomes "3|5", and "3|5" is left as it is.
                    if (orderEntity["operateTypes"] == null || orderEntity["operateTypes"].ToString().Trim() == "")
                    {
                        orderEntity["operateTypes"] = dataOpeValue.ToString();
                    }
                    if (!orderEntity["operateTypes"].ToString().Contains(dataOpeValue.ToString()))
                    {
                        orderEntity["operateTypes"] = orderEntity["operateTypes"].ToString() + "|" + dataOpeValue.ToString();
                    }
                    orderEntity["logisticsNo"] = logisticsDTO.LogisticsNumber;
                    orderEntity["deliveryAddress"] = logisticsDTO.DeliveryAddress;
                    orderEntity["deliveryTime"] = deliveryTime;
                    orderEntity["logisticsCompany"] = logisticsDTO.LogisticsCompany;
                    orderEntity["logisticsCompanyId"] = logisticsDTO.ShipCompanyId;
                    orderEntity["deliveryAddressId"] = logisticsDTO.DeliveryAddressId;
                    orderEntity["sellerMessage"] = sellerMessage;

                    // The id of the updated order row is what gets added to orderIds.
                    int orderId = orderEntity.UpdateByKey().GetInt("id");
                    // Starting from string.Empty, ids 12 and then 15 give "12" and then "12,15".
                    if (orderIds == string.Empty)
                    {
                        orderIds = orderId.ToString();
                    }
                    else
                    {
                        orderIds = orderIds + "," + orderId.ToString();
                    }

                    //发货订单关系表
                    Entity sendGoodsRelOrder = new Entity("bill_sendGoodsRelOrder", dbhepler).GetFirstByWhere(string.Format("isUpload<=0 and ordercode='{0}' and bill_sendGoodsOperation_id = {1}", EscapeSqlLiteral(orderCode), sendId));
                    // Reuses the pending link row for this order and operation, or inserts a new
                    // one. Both branches write the same fields. isUpload is set back to 0 and
                    // uploadFailMsg is cleared, so the order is queued for upload again.
                    if (sendGoodsRelOrder == null)
                    {
                        sendGoodsRelOrder = new Entity("bill_sendGoodsRelOrder", dbhepler);

                        sendGoodsRelOrder["bill_sendGoodsOperation_id"] = sendId;
                        sendGoodsRelOrder["bill_order_id"] = orderId;
                        sendGoodsRelOrder["orderCode"] = orderCode;
                        sendGoodsRelOrder["sellerMessage"] = sellerMessage;
                        sendGoodsRelOrder["isUpload"] = 0;
                        sendGoodsRelOrder["modifyTime"] = DateTime.Now;
                        sendGoodsRelOrder["uploadFailMsg"] = "";
                        sendGoodsRelOrder.Insert().GetInt("id");
                    }
                    else
                    {
                        sendGoodsRelOrder["bill_sendGoodsOperation_id"] = sendId;
                        sendGoodsRelOrder["bill_order_id"] = orderId;
                        sendGoodsRelOrder["orderCode"] = orderCode;
                        sendGoodsRelOrder["sellerMessage"] = sellerMessage;
                        sendGoodsRelOrder["isUpload"] = 0;
                        sendGoodsRelOrder["modifyTime"] = DateTime.Now;
                        sendGoodsRelOrder["uploadFailMsg"] = "";
                        sendGoodsRelOrder.UpdateByKey().GetInt("id");
                    }

                    // Commit is called once per order inside the loop. Orders committed before a
                    // later failure are not covered by the Rollback in the catch block.
                    dbhepler.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                // dbhepler is still null only if GetDbHelper itself threw. Failures are logged and
                // reported as false instead of being thrown.
                if (dbhepler != null)
                    dbhepler.Rollback();
                ExceptionLog.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        ///  根据订单号获取订单信息
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        public List<DataRow> GetOrderBillsByCodes(System.Collections.ArrayList codes)
        {
            // Turns the codes into comma lists of escaped, quoted literals, each holding at most
            // 100 codes. It runs one IN query per list and appends all rows. A null input returns
            // null, and an empty input returns an empty list.
            IList<string> listCodes = new List<string>();
            if (codes == null)
            {
                return null;
            }
            // Only counts above 100 are chunked. Exactly 100 codes take the single-list branch
            // below.
            if (codes.Count > 100)
            {
                int avage = 100;
                int count = codes.Count;
                // The chunk count is rounded up. For 250 codes it is 3: indexes 0–99, 100–199 and
                // 200–249.
                int forCount = count % avage == 0 ? count / avage : count / avage + 1;
                for (int j = 1; j <= forCount; j++)
                {
                    string codestr = null;
                    int fuci = 0;
                    // fuci is the exclusive end index of chunk j. It is capped at count for the
                    // last, shorter chunk.
                    if (count > j * avage)
                    {

                        fuci = j * avage;
                    }
                    else
                    {
                        fuci = count;
                    }

                    for (int k = (j - 1) * avage; k < fuci; k++)
                    {
                        codestr += ",'" + EscapeSqlLiteral(codes[k]) + "'";
                        // The trim runs after every append, but it only has an effect after the
                        // first one, when the list still starts with a comma.
                        codestr = codestr.TrimStart(char.Parse(","));

                    }
                    listCodes.Add(codestr);
                }
            }
            else
            {
                string codestr = null;
                for (int i = 0; i < codes.Count; i++)
                {
                    // Here ToString is called on the item before escaping, so a null item throws.
                    // In the chunked branch, EscapeSqlLiteral receives the object and turns null
                    // into ''.
                    codestr += ",'" + EscapeSqlLiteral(codes[i].ToString()) + "'";

                }
                if (codestr != null)
                {
                    codestr = codestr.TrimStart(char.Parse(","));
                }
                // With no codes, codestr stays null and is still added. The IsNullOrEmpty check
                // below skips it.
                listCodes.Add(codestr);
            }
            List<DataRow> dts = new List<DataRow>();
            foreach (string quotedCodes in listCodes)
            {
                if (!string.IsNullOrEmpty(quotedCodes))
                {
                    // Rows are sorted by order code within each chunk only. The overall result
                    // follows chunk order.
                    string sql = string.Format(@"SELECT id, shopId, orderCode, deliveryAddressId, deliveryTime, receiverName,buyerAccount, receiverPhone, receiverMobile, receiverStreetAddress, receiverZip, receiverDistrict FROM bill_order WHERE (orderCode IN ({0})) order by ordercode", quotedCodes);
                    DataTable dt = DbUtil.FindDtBySql(sql);
                    foreach (DataRow dr in dt.Rows)
                    {
                        dts.Add(dr);
                    }
                }
            }
            return dts;
        }
        /// <summary>
        ///  根据订单主键id号获取订单关联信息
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns>datarow表</returns>
        public List<DataRow> GetOrderBillsByids(System.Collections.ArrayList orderIds)
        {
            // The values are matched against bill_order.orderCode in the query below. They are
            // chunked into quoted lists of at most 100, as in GetOrderBillsByCodes. A null input
            // returns null.
            IList<string> listOrderIds = new List<string>();
            if (orderIds == null)
            {
                return null;
            }
            if (orderIds.Count > 100)
            {
                int avage = 100;
                int count = orderIds.Count;
                int forCount = count % avage == 0 ? count / avage : count / avage + 1;
                for (int j = 1; j <= forCount; j++)
                {
                    string idsStr = null;
                    int fuci = 0;
                    if (count > j * avage)
                    {

                        fuci = j * avage;
                    }
                    else
                    {
                        fuci = count;
                    }

                    for (int k = (j - 1) * avage; k < fuci; k++)
                    {
                        idsStr += ",'" + EscapeSqlLiteral(orderIds[k]) + "'";
                        idsStr = idsStr.TrimStart(char.Parse(","));

                    }
                    listOrderIds.Add(idsStr);
                }
            }
            else
            {
                string idsStr = null;
                for (int i = 0; i < orderIds.Count; i++)
                {
                    if (idsStr == null)
                    {
                        // The first literal is written without a leading comma, so no trim is
                        // needed in this branch.
                        idsStr = "'" + EscapeSqlLiteral(orderIds[i].ToString()) + "'";
                    }
                    else
                    {
                        idsStr += ",'" + EscapeSqlLiteral(orderIds[i].ToString()) + "'";
                    }

                }
                listOrderIds.Add(idsStr);
            }
            // Rows that share a deliveryPrintNo are grouped here across all chunks. Rows without
            // one go straight to resultRows.
            Dictionary<string, List<DataRow>> dictionary = new Dictionary<string, List<DataRow>>();
            List<DataRow> resultRows = new List<DataRow>();
            foreach (string quotedCodes in listOrderIds)
            {
                if (!string.IsNullOrEmpty(quotedCodes))
                {
                    // Strips the quotes to get "B,A" from "'B','A'". CHARINDEX then finds B at 1
                    // and A at 3, so rows come back in the order the codes were given.
                    string plainCodes = quotedCodes.Replace("'", "");


                    // Besides the code list, the query limits rows to orders of the current user.
                    string sql = string.Format(@"SELECT id, orderCode,buyerNick, logisticstype, deliveryAddressId, postFee, logisticsCompany, logisticsCompanyId, logisticsNo, realPostFee,payAcountType,deliveryPrintNo FROM bill_order WHERE orderCode IN ({0}) AND renrafenUserName ='{1}' ORDER BY CHARINDEX(RTRIM(orderCode),{2})", quotedCodes, EscapeSqlLiteral(LoginOnLine.CurLoginUser.UserName), "'" + plainCodes + "'");
                    DataTable dt = DbUtil.FindDtBySql(sql);
                    // Adds two empty columns to hold the product summary and the comma list of
                    // order ids, which are filled in below.
                    DataColumn check = new DataColumn("productName");
                    dt.Columns.Add(check);
                    DataColumn reid = new DataColumn("ids");
                    dt.Columns.Add(reid);
                    foreach (DataRow dr in dt.Rows)
                    {
                        string deliveryprintno = DataConvert.ToString(dr["deliveryPrintNo"]);
                        if (!string.IsNullOrEmpty(deliveryprintno))
                        {
                            if (dictionary.ContainsKey(deliveryprintno))
                            {
                                dictionary[deliveryprintno].Add(dr);
                            }
                            else
                            {
                                List<DataRow> dre = new List<DataRow>();
                                dre.Add(dr);
                                dictionary.Add(deliveryprintno, dre);
                            }
                        }
                        else
                        {
                            resultRows.Add(dr);
                        }
                    }
                }
            }

            #region 获取订单商品
            {
                // Loads id and product name for every order that has products, with no filter.
                // dse.Select then picks each order's rows from memory by id.
                string se = "select o2.id,p2.productname from bill_order o2,bill_orderProduct as p2 where o2.id=p2.bill_order_id ";
                DataTable dse = new EntityCustom().FindDtBySql(se);
                if (resultRows.Count > 0)
                {
                    foreach (DataRow dr in resultRows)
                    {
                        int id = DataConvert.ToInt(dr["id"]);
                        DataRow[] dre = dse.Select("id=" + id);
                        string existproduct = "";
                        // For several products the text is "[多件] a , b". For one product it is
                        // just the name, and for none it is an empty string. Ungrouped rows get
                        // their own id as ids.
                        if (dre.Length > 1)
                        {

                            foreach (DataRow row in dre)
                            {
                                if (existproduct == "")
                                {
                                    existproduct = "[多件] " + row["productName"].ToString();
                                }
                                else
                                {
                                    existproduct = existproduct + " , " + row["productName"].ToString();
                                }
                            }

                        }
                        else if (dre.Length == 1)
                        {
                            existproduct = dre[0]["productName"].ToString();
                        }
                        dr["productName"] = existproduct;
                        dr["ids"] = DataConvert.ToString(dr["id"]);
                    }
                }
                // For each print-number group, the first row becomes the merged row. orderCode and
                // ids become comma lists in group order, and postFee is summed, so fees of 5 and 8
                // give 13.
                if (dictionary.Count > 0)
                {
                    foreach (string addkey in dictionary.Keys)
                    {
                        if (dictionary[addkey].Count > 0)
                        {
                            List<DataRow> constines = dictionary[addkey];
                            DataRow dr = constines[0];
                            string names = string.Empty;
                            string codes = string.Empty;
                            decimal postfee = 0;
                            string ids = string.Empty;
                            // A group of more than one order starts its name text with "[多件]".
                            // Each product name is then followed by "+", and the trailing "+" is
                            // trimmed at the end. For products X and Y the result is "[多件]X+Y".
                            if (constines.Count > 1)
                            {
                                names += "[多件]";
                            }
                            for (int k = 0; k < constines.Count; k++)
                            {
                                DataRow row = constines[k];
                                int constinesId = DataConvert.ToInt(row["id"]);
                                if (string.IsNullOrEmpty(codes))
                                {
                                    codes += DataConvert.ToString(row["orderCode"]);
                                }
                                else
                                {
                                    codes = codes + "," + DataConvert.ToString(row["orderCode"]);
                                }
                                if (string.IsNullOrEmpty(ids))
                                {
                                    ids += DataConvert.ToString(row["id"]);
                                }
                                else
                                {
                                    ids = ids + "," + DataConvert.ToString(row["id"]);
                                }
                                postfee = postfee + DataConvert.ToDecimal(row["postFee"]);

                                DataRow[] dre = dse.Select("id=" + constinesId);
                                if (dre.Length > 1)
                                {

                                    foreach (DataRow rows in dre)
                                    {
                                        if (names == "")
                                        {
                                            names = "[多件] " + rows["productName"].ToString();
                                        }
                                        else
                                        {
                                            names = names + rows["productName"].ToString() + "+";
                                        }
                                    }

                                }
                                else if (dre.Length == 1)
                                {
                                    names = names + dre[0]["productName"].ToString() + "+";
                                }
                            }
                            dr["productName"] = names.TrimEnd(char.Parse("+"));
                            dr["orderCode"] = codes;
                            dr["postFee"] = postfee;
                            dr["ids"] = ids;

                            // Merged rows are added after all ungrouped rows. The other rows of a
                            // group appear only through the lists in the merged row.
                            resultRows.Add(dr);
                        }
                    }
                }
                #endregion
                return resultRows;
            }
        }
        /// <summary>
        /// 保存发货信息
        /// </summary>
        /// <param name="orderList"></param>
        /// <returns></returns>
        public List<WaitUploadDataDTO> SaveDelivery(List<OrderSaveMessageDTO> orderList, string shopName)
        {
            // A null list returns null. An empty list returns an empty result.
            List<WaitUploadDataDTO> waitDtoList = new List<WaitUploadDataDTO>();

            DataOpeType dataOpeType = null;
            if (orderList == null)
            {
                return null;
            }
            // Searches the ORDER/OPE operation types for "order_consign". If it is not found,
            // orders are still updated, but no upload items are returned.
            IList<DataOpeType> list = DataOpeTypeGetter.GetList(ContentTypeEnum.ORDER, OpeTypeEnum.OPE);
            foreach (DataOpeType opeType in list)
            {
                if (opeType.Code == "order_consign")
                {
                    dataOpeType = opeType;
                    break;
                }
            }


            foreach (OrderSaveMessageDTO dto in orderList)
            {
                // These entities get no db helper, unlike those in the first overload. Each order
                // is saved by its own UpdateByKey call.
                Entity orderEntity = new Entity("bill_order");
                orderEntity = orderEntity.FindByKey(dto.id);
                orderEntity["logisticscompany"] = dto.logisticsCompany;
                orderEntity["logisticscompanyid"] = dto.logisticsCompanyId;
                orderEntity["logisticsno"] = dto.logisticsNo;
                orderEntity["deliveryAddressId"] = dto.deliveryAddressId;
                orderEntity["deliveryAddress"] = dto.deliveryAddress;
                orderEntity["realPostFee"] = dto.realPostFee;
                orderEntity["modifyTime"] = DateTime.Now;
                orderEntity["logisticsType"] = dto.logisticsType;

                orderEntity = orderEntity.UpdateByKey(dto.id);

                if (dataOpeType != null)
                {
                    // Builds one upload item per updated order. The order id is the entity id and
                    // the order code is the DataName. OperateId is 0 and DetailUrl is empty.
                    WaitUploadDataDTO addMessage = new WaitUploadDataDTO();
                    addMessage.ShopId = orderEntity.GetInt("shopId");
                    addMessage.ShopName = shopName;
                    addMessage.ContentType = (int)ContentTypeEnum.ORDER;
                    addMessage.ContentName = "订单";
                    addMessage.DataOperateCode = dataOpeType.Code;
                    addMessage.DataOperateValue = dataOpeType.Value;
                    addMessage.UploadEntityId = orderEntity.GetInt("id");
                    addMessage.OperateId = 0;
                    addMessage.DetailUrl = "";
                    addMessage.DataName = orderEntity.GetString("orderCode");
                    addMessage.OperateName = dataOpeType.Name;
                    waitDtoList.Add(addMessage);
                }            

            }

            return waitDtoList;
        }




        /// <summary>
        /// 获取上传任务
        /// </summary>
        /// <param name="waitDtoList"></param>
        /// <param name="newWaitDtoList"></param>
        /// <returns></returns>
        public Dictionary<int, UploadStateEnum> GetOrderTask(List<WaitUploadDataDTO> waitDtoList, out List<WaitUploadDataDTO> newWaitDtoList, int sysid)
        {
            // For each item, looks for a non-deleted upload record for this user with the same
            // operation code and data name. Items with no record go to newWaitDtoList. Items with
            // a record add an entry to the result, mapping a task key to its converted upload
            // state.
            newWaitDtoList = new List<WaitUploadDataDTO>();
            Dictionary<int, UploadStateEnum> dic = new Dictionary<int, UploadStateEnum>();
            // For the one sysid checked here, records come from sys_uploadTaskDetailList and are
            // keyed by uploadtaskid. Any other sysid uses sys_uploadTaskDetail, keyed by that
            // row's own id.
            if (sysid == (int)SysInfoEnum.Amazon)
            {
                foreach (WaitUploadDataDTO dto in waitDtoList)
                {
                    Entity detailEntity = new Entity("sys_uploadTaskDetailList");
                    Entity detailList = detailEntity.GetFirstByWhere("dataOperateCode = {0} AND dataName = {1} and del=0 and sszgusername={2}",
                                        new object[] { dto.DataOperateCode, dto.DataName, LoginOnLine.CurLoginUser.UserName },
                                        new string[] { "uploadtaskid", "uploadState" });

                    if (detailList == null)
                    {
                        newWaitDtoList.Add(dto);
                    }
                    else
                    {
                        // When several items map to the same task key, the state from the later
                        // item replaces the earlier one.
                        if (!dic.ContainsKey(detailList.GetInt("uploadtaskid")))
                        {
                            dic.Add(detailList.GetInt("uploadtaskid"), UploadStateGetter.GetUploadState(detailList.GetInt("uploadState")));
                        }
                        else
                        {
                            dic[detailList.GetInt("uploadtaskid")] = UploadStateGetter.GetUploadState(detailList.GetInt("uploadState"));
                        }
                    }
                }
            }
            else
            {
                foreach (WaitUploadDataDTO dto in waitDtoList)
                {
                    Entity detailEntity = new Entity("sys_uploadTaskDetail");
                    Entity detail = detailEntity.GetFirstByWhere("dataOperateCode = {0} AND dataName = {1} and del=0 and sszgusername={2}",
                                        new object[] { dto.DataOperateCode, dto.DataName, LoginOnLine.CurLoginUser.UserName },
                                        new string[] { "id", "uploadState" });
                    if (detail == null)
                    {
                        newWaitDtoList.Add(dto);
                    }

                    else
                    {
                        // As in the branch above, a repeated key keeps the state of the last item
                        // that matched it.
                        if (!dic.ContainsKey(detail.GetInt("id")))
                        {
                            dic.Add(detail.GetInt("id"), UploadStateGetter.GetUploadState(detail.GetInt("uploadState")));
                        }
                        else
                        {
                            dic[detail.GetInt("id")] = UploadStateGetter.GetUploadState(detail.GetInt("uploadState"));
                        }
                    }
                }
            }


            return dic;
        }
    }
}
