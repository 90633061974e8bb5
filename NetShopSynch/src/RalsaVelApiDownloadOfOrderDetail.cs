/*
 * Downloads the detail of one deal from the RalsaVel deal API and saves it locally as an order
 * with its products and refunds. Begin reads the deal code from the task detail entity and fetches
 * the deal. It then fills a BillOrder entity, working out province, city and district from the
 * receiver address only when the order is new, and fetches the deal's refund details. It saves the
 * order, then its products through GetOrderProduct, then its refunds through GetOrderRefund,
 * linking each refund to a product row by sub-code. The private converters turn API state strings
 * and codes into local integers or text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

//using NetShop.Business;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Synch.Presenter;

using Open.Ralsavel.Business;
using Deal = Open.Ralsavel.Business.Deal;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

using Renrafen.CommonUtil;
using DataUtil;

using System.Windows.Forms;
//using OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Handles one download task detail at a time. DownloadTaskDetail must be assigned before
    /// Begin, because Begin reads its ShopId, Shop and DownloadTaskDetailEntity with no null check.
    /// </summary>
    public class RalsaVelApiDownloadOfOrderDetail : IRalsaVelApiDownloadDetail, IApiDownloadDetail, ITask
    {
        #region IApiDownloadDetail 成员

        /// <summary>
        /// Supplies the shop, its token source and the entity whose dataName column holds the deal
        /// code to download.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }

        /// <summary>
        /// Runs the whole download for one deal. A null deal or refund response throws a
        /// network-disconnected message, and an error deal response throws the API's ErrMsg, so
        /// nothing is saved in those cases. On success, the saved order entity is passed to the
        /// customer and stock presenters at the end.
        /// </summary>
        public void Begin()
        {
            long taskId = DownloadTaskDetail.TaskId;

            // Only one order is built per call, but the code keeps the list-and-dictionary shape.
            // Each order goes into lstNewItemEnt, and its items and refund lists are stored under
            // a key equal to the list count after adding it, so the first order is key 1. The save
            // loop reads the key back as i + 1.
            List<Entity> lstNewItemEnt = new List<Entity>();
            List<Entity> lstDownloadFinishItemEnt = new List<Entity>();
            Dictionary<int, List<ItemDetail>> dictRalsaVelItem = new Dictionary<int, List<ItemDetail>>();
            Dictionary<int, List<List<RefundInfo>>> dictRalsaVelRefund = new Dictionary<int, List<List<RefundInfo>>>();

            Deal deal = new Deal();
            // Records the trade-download operation for the shop before any network call, using the
            // URL of the deal.getDealDetail method.
            OperateRecordOpt.AddOperateRecord(DownloadTaskDetail.ShopId, OperateRecordOpt.UserOperateEnum.交易下载, deal.GetUrl("deal.getDealDetail"));

            // The token's Uin identifies the seller in both the detail request and the refund
            // request.
            RalsaVelToken ralsavelToken = RalsaVelTokenFactory.GetRalsaVelToken(DownloadTaskDetail.Shop);
            DealDetailRequest request = null;
            DealDetailResponse response = null;

            GetDealRefundDetailInfoRequest requestRefund = null;
            GetDealRefundDetailInfoResponse responseRefund = null;

            Entity apiNewItemEnt = null;

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            int index = 0;  //用于dictionay的key

            Entity downloadTaskDetailEnt = DownloadTaskDetail.DownloadTaskDetailEntity;
            // The deal code serves three purposes: it is the request key, the orderCode used to
            // find an existing order, and the orderCode whose old refunds are deleted.
            String dealCodes = downloadTaskDetailEnt.GetString("dataName");
            request = new DealDetailRequest(ralsavelToken.Uin, dealCodes, 1);
            response = deal.GetDealDetail(request, ralsavelToken);
            // Only a non-null response without IsError continues. Both other outcomes throw at the
            // matching else branches further down.
            if (response != null)
            {
                if (!response.IsError)
                {
                    apiNewItemEnt = new Entity(BillOrder.tableName, dbHelper);
                    // Looks for an order already stored for this shop and deal code. When one is
                    // found, the receiver and region fields below are left as stored, while the
                    // fields set after this block are overwritten on every download.
                    apiNewItemEnt = apiNewItemEnt.GetFirstByWhere("shopId={0} and orderCode={1}", DownloadTaskDetail.ShopId, dealCodes);

                    if (apiNewItemEnt == null)
                    {
                        apiNewItemEnt = new Entity(BillOrder.tableName, dbHelper);

                        #region 添加订单
                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverName, response.ReceiverName);
                        DataTable dtDistrict = new DataTable();

                        String provinceName = null;
                        String districtName = null;
                        String cityName = null;

                        int parentId = 0;
                        int sysId = 2;
                        String streetAddress = string.Empty;

                        // Collapses every run of whitespace into a single space so that Split(' ')
                        // yields no empty tokens. For example, "A省  B市 C区 D路1号" becomes "A省 B市 C区
                        // D路1号", which gives four tokens. ReceiverAddress must be non-null here,
                        // since Trim is called on it directly.
                        Regex r = new Regex(@"\s{1,}", RegexOptions.IgnoreCase);
                        string newdeal = r.Replace(response.ReceiverAddress.Trim(), " ").Trim();

                        string[] addressParts = newdeal.Split(' ');
                        Entity ent = new Entity(SysDistrict.tableName);
                        // With three or more tokens, token 2 is tried first as a district whose
                        // parent name contains token 1. For "A省 B市 C区 D路", that means district
                        // like %C区% and parent like %B市%. Every lookup is restricted to sysId 2.
                        if (addressParts.Length > 2)
                        {
                            ent = ent.GetFirstByWhere("district like '%" + DbUtil.OerateSpecialChar(addressParts[2]) + "%' and parent like '%" + DbUtil.OerateSpecialChar(addressParts[1]) + "%' and sysId =" + sysId);
                            if (ent != null)
                            {
                                // On a match, the row's parent is the city and its district is the
                                // district. The row's parentId then loads the city row, whose own
                                // parent name becomes the province.
                                ent.GetString(SysDistrict.columnName.districtCode);
                                cityName = ent.GetString(SysDistrict.columnName.parent);
                                districtName = ent.GetString(SysDistrict.columnName.district);
                                parentId = ent.GetInt(SysDistrict.columnName.parentId);
                                ent = ent.FindByKey(parentId);
                                if (ent != null)
                                {
                                    ent.GetString(SysDistrict.columnName.districtCode);
                                    provinceName = ent.GetString(SysDistrict.columnName.parent);
                                }
                            }
                            else
                            {
                                // If no row matches, the fallback shifts left one token: token 1
                                // as a district under token 0. A match here is a city row, so its
                                // district column fills cityName, its parent fills provinceName,
                                // and districtName stays null.
                                ent = new Entity(SysDistrict.tableName);
                                ent = ent.GetFirstByWhere("district like '%" + DbUtil.OerateSpecialChar(addressParts[1]) + "%' and parent like '%" + DbUtil.OerateSpecialChar(addressParts[0]) + "%' and sysId =" + sysId);
                                if (ent != null)
                                {
                                    provinceName = ent.GetString(SysDistrict.columnName.parent);
                                    ent.GetString(SysDistrict.columnName.districtCode);
                                    cityName = ent.GetString(SysDistrict.columnName.district);
                                }
                            }
                        }
                        else if (addressParts.Length > 1)
                        {
                            // With exactly two tokens, token 0 is tried as a district name, then
                            // as a parent name. In both cases districtName stays null. With a
                            // single token no lookup runs, and all three names stay null.
                            ent = ent.GetFirstByWhere("district like '%" + DbUtil.OerateSpecialChar(addressParts[0]) + "%' and sysId =" + sysId);
                            if (ent == null)
                            {
                                ent = new Entity(SysDistrict.tableName);
                                ent = ent.GetFirstByWhere("parent like '%" + DbUtil.OerateSpecialChar(addressParts[0]) + "%' and sysId =" + sysId);
                            }
                            if (ent != null)
                            {
                                provinceName = ent.GetString(SysDistrict.columnName.parent);
                                ent.GetString(SysDistrict.columnName.districtCode);
                                cityName = ent.GetString(SysDistrict.columnName.district);
                            }
                        }

                        // The street address is the text after the deepest region name found in
                        // the address. For example, with newdeal "A省 B市 C区 D路1号" and districtName
                        // "C区", IndexOf gives 6 and Substring(8) gives " D路1号", including its
                        // leading space.
                        if (!String.IsNullOrEmpty(districtName))
                        {
                            if (newdeal.IndexOf(districtName) >= 0)
                            {
                                int nameIndex = newdeal.IndexOf(districtName);
                                streetAddress = newdeal.Substring(nameIndex + districtName.Length);
                            }
                        }
                        else if (!String.IsNullOrEmpty(cityName))
                        {
                            // When no district was found, the text after the city name is used
                            // instead, by the same IndexOf and Substring steps.
                            if (newdeal.IndexOf(cityName) >= 0)
                            {
                                int nameIndex = newdeal.IndexOf(cityName);
                                streetAddress = newdeal.Substring(nameIndex + cityName.Length);
                            }
                        }
                        // An empty result here means no matched name occurs in the address text.
                        // In that case the fallbacks below cut the address by characters or by
                        // tokens instead.
                        if (!String.IsNullOrEmpty(streetAddress))
                        {
                            apiNewItemEnt.SetValue(BillOrder.columnName.receiverStreetAddress, streetAddress);
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(newdeal))
                            {
                                int cutIndex = 0;
                                // The last token is removed before searching, so a 区 or 县 inside
                                // the final street part is not used as the cut point. A match at
                                // position 0 is also ignored. For example, "X市 Y区 Z路" reduces to
                                // "X市 Y区 ", where 区 is at index 4, so the street is
                                // newdeal.Substring(5), which is " Z路".
                                if (newdeal.Replace(addressParts[addressParts.Length - 1], "").IndexOf("区") > 0 || newdeal.Replace(addressParts[addressParts.Length - 1], "").IndexOf("县") > 0)
                                {
                                    // 区 is preferred over 县. The 县 index is searched only when 区
                                    // is absent, or appears only at the start, in the reduced
                                    // address.
                                    cutIndex = newdeal.Replace(addressParts[addressParts.Length - 1], "").IndexOf("区");
                                    if (cutIndex > 0)
                                    {
                                        streetAddress = newdeal.Substring(cutIndex + 1);
                                    }
                                    else
                                    {
                                        cutIndex = newdeal.Replace(addressParts[addressParts.Length - 1], "").IndexOf("县");
                                        streetAddress = newdeal.Substring(cutIndex + 1);
                                    }
                                    apiNewItemEnt.SetValue(BillOrder.columnName.receiverStreetAddress, streetAddress);
                                }
                                else if (addressParts != null && addressParts.Length > 0)
                                {
                                    // With four or more tokens, the street is everything after
                                    // token 2. For example, "P Q R S T" gives "S T". With one to
                                    // three tokens, the last token alone is stored.
                                    if (addressParts.Length > 3)
                                    {
                                        int tokenIndex = newdeal.IndexOf(addressParts[2]);
                                        if (tokenIndex > 0)
                                        {
                                            // The + 1 skips the space that follows token 2. The
                                            // check tokenIndex > 0 means a match at the very start of
                                            // the address is not used.
                                            streetAddress = newdeal.Substring(tokenIndex + addressParts[2].Length + 1);
                                            apiNewItemEnt.SetValue(BillOrder.columnName.receiverStreetAddress, streetAddress);
                                        }
                                    }
                                    else
                                    {
                                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverStreetAddress, addressParts[addressParts.Length - 1]);
                                    }
                                }
                                else
                                {
                                    apiNewItemEnt.SetValue(BillOrder.columnName.receiverStreetAddress, response.ReceiverAddress);
                                }
                            }
                        }
                        // Null names concatenate as empty strings, so a lookup that found only
                        // province and city stores, for example, "A省B市".
                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverDistrict, provinceName + cityName + districtName);

                        // Resolves a district id by parameterised query, first by district name
                        // under the city.
                        String strSqlCustle = "select * from sys_sysdistrict where sysId=2 and district={0} and parent={1}";
                        dtDistrict = DbUtil.FindDtBySql(strSqlCustle, districtName, cityName);
                        // The city-under-province retry runs only when FindDtBySql returns null. A
                        // table with zero rows goes to the loop below, which then sets no id.
                        if (dtDistrict == null)
                        {
                            // This second query is the one that matches the rows produced by the
                            // shifted or two-token lookups, where districtName is null.
                            dtDistrict = DbUtil.FindDtBySql(strSqlCustle, cityName, provinceName);
                            if (dtDistrict != null && dtDistrict.Rows.Count == 1)
                            {
                                apiNewItemEnt.SetValue(BillOrder.columnName.receiverDistrictId, dtDistrict.Rows[0]["id"]);
                            }
                        }
                        else if (dtDistrict.Rows.Count == 1)
                        {
                            // A single matching row is taken directly, with no check against the
                            // province.
                            apiNewItemEnt.SetValue(BillOrder.columnName.receiverDistrictId, dtDistrict.Rows[0]["id"]);
                        }
                        else
                        {
                            // When several districts share a name and a city, a row is taken only
                            // if its parent's parent name equals the province. The id written is
                            // the one from the matching row.
                            foreach (DataRow row in dtDistrict.Rows)
                            {
                                // Each candidate row's parentId is used to read the parent row's
                                // own parent name, which is then compared with the province name
                                // found earlier.
                                int sysParentId = DataConvert.ToInt(row["parentId"]);
                                strSqlCustle = "select parent from sys_sysdistrict where id=" + sysParentId;
                                string districtPare = DbUtil.GetStringBySql(strSqlCustle);
                                if (districtPare == provinceName)
                                {
                                    apiNewItemEnt.SetValue(BillOrder.columnName.receiverDistrictId, row["id"]);
                                    break;
                                }
                            }
                        }
                        // Postcode, phone and mobile are written only when the order is new,
                        // together with the other receiver fields above.
                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverZip, response.ReceiverPostcode);
                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverPhone, response.ReceiverPhone);
                        apiNewItemEnt.SetValue(BillOrder.columnName.receiverMobile, response.ReceiverMobile);
                        #endregion
                    }
                    // billType 订单类型：0线上订单，1线下订单
                    apiNewItemEnt.SetValue(BillOrder.columnName.logisticsType, (response.TransportType == "0" ? true : false));
                    // From here on, every field is written for both new and existing orders, so
                    // downloading a deal again refreshes its state, times, money and remarks.
                    apiNewItemEnt.SetValue(BillOrder.columnName.billType, 0);
                    apiNewItemEnt.SetValue(BillOrder.columnName.shopId, DownloadTaskDetail.ShopId);
                    apiNewItemEnt.SetValue(BillOrder.columnName.orderCode, response.DealCode);
                    // OrderStateConvert maps the API deal state to a local order state. Unknown
                    // strings become the waiting-for-payment state.
                    apiNewItemEnt.SetValue(BillOrder.columnName.state, OrderStateConvert(response.DealState));
                    // The creation time is stored as text in yyyy-MM-dd HH:mm:ss format, and only
                    // when the API sent a value.
                    if (!string.IsNullOrEmpty(response.CreateTime))
                        apiNewItemEnt.SetValue(BillOrder.columnName.tradeTime, DataConvert.ToDateTime(response.CreateTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerAccount, response.BuyerUin);
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerName, response.ReceiverName);
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerNick, response.BuyerName);
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerAddress, response.ReceiverAddress);

                    // Falls back to the mobile number when the receiver phone is empty.
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerPhone, string.IsNullOrEmpty(response.ReceiverPhone) ? response.ReceiverMobile : response.ReceiverPhone);
                    
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerIMAccount, response.BuyerUin);
                    apiNewItemEnt.SetValue(BillOrder.columnName.buyerMessage, response.BuyerRemark);
                    // OrderShipWayConvert maps the transport type to 0–4, with 0 for unknown or
                    // unlisted values.
                    apiNewItemEnt.SetValue(BillOrder.columnName.shippingType, OrderShipWayConvert(response.TransportType));
                    // Money fields from the API are divided by 100 before storing. For example, a
                    // Freight of 1250 is stored as 12.50. The payment total below follows the same
                    // rule.
                    apiNewItemEnt.SetValue(BillOrder.columnName.postFee, DataConvert.ToDecimal(response.Freight) / 100);

                    apiNewItemEnt.SetValue(BillOrder.columnName.payment, DataConvert.ToDecimal(response.DealPayFeeTotal) / 100);//订单总额

                    // Payment account type starts as 1. The save loop may later replace it with
                    // "3" when an item's trade property mask carries the 16384 token.
                    apiNewItemEnt.SetValue(BillOrder.columnName.payAcountType, 1);
                    apiNewItemEnt.SetValue(BillOrder.columnName.payAcount, response.BuyerUin);
                    apiNewItemEnt.SetValue(BillOrder.columnName.tradeCode, response.TenpayCode);//TenpayCode财付通交易号

                    // The pay time is written only when it is later than the creation time.
                    // receiptTime is nested inside this block, so it needs both a later pay time
                    // and a later deal end time.
                    if (DataConvert.ToDateTime(response.PayTime).CompareTo(DataConvert.ToDateTime(response.CreateTime)) > 0)
                    {
                        if (!string.IsNullOrEmpty(response.PayTime))
                            apiNewItemEnt.SetValue(BillOrder.columnName.payTime, DataConvert.ToDateTime(response.PayTime).ToString("yyyy-MM-dd HH:mm:ss"));
                        if (DataConvert.ToDateTime(response.DealEndTime).CompareTo(DataConvert.ToDateTime(response.CreateTime)) > 0 && !string.IsNullOrEmpty(response.DealEndTime))
                            apiNewItemEnt.SetValue(BillOrder.columnName.receiptTime, DataConvert.ToDateTime(response.DealEndTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // The delivery time is written only when the seller's consignment time is
                    // non-empty and later than the creation time.
                    if (DataConvert.ToDateTime(response.SellerConsignmentTime).CompareTo(DataConvert.ToDateTime(response.CreateTime)) > 0 && !string.IsNullOrEmpty(response.SellerConsignmentTime))
                    {

                        apiNewItemEnt.SetValue(BillOrder.columnName.deliveryTime, DataConvert.ToDateTime(response.SellerConsignmentTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    apiNewItemEnt.SetValue(BillOrder.columnName.appraiseState, AppraiseStateConvert(response.DealRateState));//RateState评价状态
                    apiNewItemEnt.SetValue(BillOrder.columnName.detailUrl, response.DealDetailLink);
                    apiNewItemEnt.SetValue(BillOrder.columnName.orderRemark, response.DealNote);//订单备注信息
                    // The same deal note fills both the order remark and the seller message.
                    apiNewItemEnt.SetValue(BillOrder.columnName.sellerMessage, response.DealNote);
                    apiNewItemEnt.SetValue(BillOrder.columnName.orderRemarkFlag, OrderFlagConvert(response.DealNoteType));
                    // Stamps the order with the currently logged-in user's name, so a logged-in
                    // user must exist when Begin runs.
                    apiNewItemEnt.SetValue(BillOrder.columnName.renrafenUserName, LoginOnLine.CurLoginUser.UserName);
                    apiNewItemEnt.SetValue(BillOrder.columnName.isDelete, 0);

                    // Optional diagnostic logging of the deal code and transport type. It is
                    // switched on by the ReminderWriteLog user setting, which defaults to "false".
                    if (DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient", "Basic", "ReminderWriteLog", "false")))
                    {
                        Log.WriteLog(response.DealCode + ":" + response.TransportType);
                    }
                    #region 计算订单总金额
                    // The item list is kept as-is for the save loop below, where GetOrderProduct
                    // turns it into product rows.
                    var lstItem = response.ItemList;
                    decimal totalFee = 0;

                    foreach (var p in lstItem)
                    {
                        // Only items with both a price and a count are added. For example, items
                        // priced 1500 × 2 and 800 × 1 sum to 3800, which is stored as 38.00.
                        // Adjustment prices are not part of this total.
                        if (p.ItemDealPrice.HasValue && p.ItemDealCount != null)
                        {
                            totalFee += p.ItemDealPrice.Value * p.ItemDealCount.Value;
                        }
                    }
                    apiNewItemEnt.SetValue(BillOrder.columnName.totalFee, totalFee / 100);
                    #endregion
                    #region 计算退款信息
                    List<List<RefundInfo>> lstRefund = new List<List<RefundInfo>>();

                    // Requests the refund details for the same deal code, passing null as the
                    // third argument.
                    requestRefund = new GetDealRefundDetailInfoRequest(ralsavelToken.Uin, dealCodes, null);
                    responseRefund = deal.GetDealRefundDetailInfo(requestRefund, ralsavelToken);
                    // A null refund response throws the same disconnection message as the deal
                    // call. A response with IsError set is passed over, leaving the refund list
                    // empty while the order is still saved.
                    if (responseRefund != null)
                    {
                        if (!responseRefund.IsError)
                        {
                            var lstOldItem = responseRefund.ItemList;
                            if (lstOldItem == null)
                            {
                                // When the refund call succeeds but returns no item list, the
                                // refund list stays empty and the order is still saved.
                            }
                            else
                            foreach (ItemDetail lst in lstOldItem)
                            {
                                if (lstOldItem.Count > 0)
                                {
                                    // Each item's RefundInfo list becomes one inner list.
                                    // GetOrderRefund flattens them all into refund rows.
                                    lstRefund.Add(lst.RefundInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("网络连接已断开，请检测网络");
                    }
                    #endregion

                    // For an order already stored, all refund rows with this deal code are
                    // deleted, including their child rows, and fresh ones are inserted in the save
                    // loop. This runs after the refund request, so an exception from that call
                    // leaves the old refunds in place.
                    if (apiNewItemEnt.GetInt(BillOrder.columnName.id) != 0)
                    {
                        //如果不为零，证明他是存在的订单
                        Entity refundEnt = new Entity(BillRefund.tableName, dbHelper);
                        refundEnt.DeleteByWhereContainChild("orderCode={0}", dealCodes);
                    }

                    lstNewItemEnt.Add(apiNewItemEnt);

                    // The key equals the list's count after adding, so this single order is stored
                    // under key 1. The save loop looks that key up as i + 1.
                    index = lstNewItemEnt.Count;
                    dictRalsaVelItem.Add(index, lstItem);
                    dictRalsaVelRefund.Add(index, lstRefund);
                }
                else
                {
                    throw new Exception(response.ErrMsg);
                }
            }
            else
            {
                throw new Exception("网络连接已断开，请检测网络");
            }

            // Saves each order, then its products, then its refunds. The order has to be saved
            // first, because the product and refund rows take its id from the saved entity.
            for (int i = 0; i < lstNewItemEnt.Count; i++)
            {
                string payAcountType = string.Empty;

                string shippingType = string.Empty;
                // The modification time is set just before saving, on both insert and update.
                lstNewItemEnt[i]["modifyTime"] = DateTime.Now;

                Entity entOrderFinish = null;

                // A positive id means the order was loaded from the table, so it is updated.
                // Otherwise it is inserted. The returned entity supplies the order id and
                // orderCode to the product and refund rows.
                if (lstNewItemEnt[i].GetInt("id") > 0)
                {
                    entOrderFinish = lstNewItemEnt[i].UpdateByKey();
                }
                else
                {
                    entOrderFinish = lstNewItemEnt[i].Insert();
                }
                // Maps each item's DealSubCode to its saved BillOrderProduct id, so refunds
                // inserted below can be linked to their product.
                Dictionary<string, int> dicOrderProduct = new Dictionary<string, int>();
                if (dictRalsaVelItem.ContainsKey(i + 1))
                {
                    List<ItemDetail> lstOldItem = dictRalsaVelItem[i + 1];

                    Dictionary<string, Entity> entOrderItemList;
                    // Builds product entities keyed by DealSubCode and reconciles them with rows
                    // already stored for the order. It also returns the payment and shipping flags
                    // found in the items' trade property masks.
                    GetOrderProduct(dbHelper, lstOldItem, entOrderFinish, out entOrderItemList, dealCodes, out payAcountType, out shippingType);

                    if (entOrderItemList.Count > 0)
                    {
                        foreach (string key in entOrderItemList.Keys)
                        {
                            entOrderItemList[key].DbHelper = dbHelper;
                            int itemId = entOrderItemList[key].GetInt(BillOrderProduct.columnName.id);
                            // An id of zero or less marks a new product, which is inserted here.
                            // Products matched to stored rows already received their id and were
                            // updated inside GetOrderProduct.
                            if (itemId <= 0)
                            {
                                itemId = entOrderItemList[key].Insert().GetInt(BillOrderProduct.columnName.id);
                            }
                            if (!dicOrderProduct.ContainsKey(key))
                            {
                                dicOrderProduct.Add(key, itemId);
                            }
                        }
                    }
                }

                if (dictRalsaVelRefund.ContainsKey(i + 1))
                {
                    Dictionary<string, Entity> entOrderRefundItemList;
                    var lstOldRefund = dictRalsaVelRefund[i + 1];

                    // The deal response is passed so each refund can take the deal's
                    // LastUpdateTime, which is written only when it is later than CreateTime.
                    GetOrderRefund(dbHelper, lstOldRefund, entOrderFinish, response, out entOrderRefundItemList);
                    Entity et = null;
                    if (entOrderRefundItemList.Count > 0)
                    {
                        foreach (string key in entOrderRefundItemList.Keys)
                        {
                            entOrderRefundItemList[key].DbHelper = dbHelper;
                            // Every refund entity is inserted as a new row. For an existing order,
                            // the earlier rows were deleted before this loop.
                            int refundId = entOrderRefundItemList[key].Insert().GetInt(BillRefund.columnName.id);

                            // Duplicate refund keys carry a suffix of a line break and a number.
                            // Keeping only the part before the break recovers the sub-code. For
                            // example, "S1\n3" gives "S1".
                            string productKey = key.Split('\n')[0];
                            if (dicOrderProduct.ContainsKey(productKey))
                            {
                                // A refund-product link row is written only when the sub-code
                                // matches a saved product. Refunds with no matching product get no
                                // link.
                                int orderProductId = dicOrderProduct[productKey];
                                et = new Entity(BillRefundProduct.tableName, dbHelper);
                                et.SetValue(BillRefundProduct.columnName.bill_refundment_id, refundId);
                                et.SetValue(BillRefundProduct.columnName.bill_orderProduct_id, orderProductId);
                                et.Insert();
                            }
                        }
                    }
                }
                // Runs only when some item carried the 16384 or 64 token, and the order is then
                // saved a second time.
                if (!string.IsNullOrEmpty(payAcountType) || !string.IsNullOrEmpty(shippingType))
                {
                    // Payment type "3" is applied only when no shipping flag was found and the
                    // transport type maps to 0, meaning unknown or unlisted.
                    if (!string.IsNullOrEmpty(payAcountType) && OrderShipWayConvert(response.TransportType) == 0 && string.IsNullOrEmpty(shippingType))
                    {
                        lstNewItemEnt[i]["payAcountType"] = payAcountType;
                    }

                    if (!string.IsNullOrEmpty(shippingType))
                    {
                        // The 64 token sets shipping type "0" and logistics type "1", replacing
                        // the values written earlier from TransportType.
                        lstNewItemEnt[i]["shippingType"] = shippingType;
                        lstNewItemEnt[i]["logisticsType"] = "1";
                    }

                    lstNewItemEnt[i].UpdateByKey();
                }

            }

            // Both presenters receive the order entity built above, after its products and refunds
            // have been saved.
            AddKcCustomerPresenter.AddKcCustomer(apiNewItemEnt);
            CheckStockPresenter.CheckStockAvailabeNums(apiNewItemEnt);
        }

        /// <summary>
        /// Builds one BillOrderProduct entity per API item, keyed by DealSubCode. A repeated
        /// sub-code makes Dictionary.Add throw. It then matches the built entities against rows
        /// already stored for orderCode, updating matched rows in place and deleting unmatched
        /// ones. The flags are collected across all items: once set by any item, they stay set.
        /// </summary>
        private void GetOrderProduct(IDbHelper dbhelper, List<ItemDetail> lstItemDetail, Entity newItemEnt,
            out Dictionary<string, Entity> entOrderItemList,
            string orderCode, out string payAcountType, out string shippingType)
        {
            payAcountType = string.Empty;
            shippingType = string.Empty;
            NetShop.OperateUtil.Top.ImageOperator imageOperator = new global::NetShop.OperateUtil.Top.ImageOperator();

            entOrderItemList = new Dictionary<string, Entity>();
            // Stored rows are loaded before any new entity is built, so the reconciliation below
            // sees only rows from earlier downloads.
            IList<Entity> entOrderOldItemList = new Entity(BillOrderProduct.tableName, dbhelper).FindByWhere("orderCode={0}", orderCode);
            Entity entNewItemList = null;
            foreach (var item in lstItemDetail)
            {
                // The mask is split on underscores with empty parts dropped. Only the exact tokens
                // "16384" and "64" are acted on. For example, "2_64" sets shippingType to "0".
                string[] tradeProperty = item.TradePropertymask.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                if (tradeProperty.Length > 0)
                {
                    foreach (var pro in tradeProperty)
                    {
                        if (pro == "16384")
                            payAcountType = "3";
                        else if (pro == "64")
                            shippingType = "0";
                    }
                }
                entNewItemList = new Entity(BillOrderProduct.tableName, dbhelper);

                // Product rows are tied to the saved order by its id and orderCode, so the order
                // must be inserted or updated before this call.
                entNewItemList.SetValue(BillOrderProduct.columnName.bill_order_id, newItemEnt.GetInt(BillOrder.columnName.id));
                entNewItemList.SetValue(BillOrderProduct.columnName.orderCode, newItemEnt.GetString(BillOrder.columnName.orderCode));

                // productId holds DealSubCode, which the reconciliation below uses to pair stored
                // rows with new entities.
                entNewItemList.SetValue(BillOrderProduct.columnName.productId, item.DealSubCode);
                entNewItemList.SetValue(BillOrderProduct.columnName.productName, item.ItemName);
                entNewItemList.SetValue(BillOrderProduct.columnName.productGUID, item.ItemCodeHistory);

                entNewItemList.SetValue(BillOrderProduct.columnName.productOnlineKey, item.ItemCode);
                entNewItemList.SetValue(BillOrderProduct.columnName.productSellProperty, item.StockAttr);
                entNewItemList.SetValue(BillOrderProduct.columnName.productState, OrderProductStateConvert(item.ItemDealState));
                if (!string.IsNullOrEmpty(item.ItemCode))
                {
                    string shortTitle = string.Empty;
                    // Copies the short title from the first stored product row with the same
                    // online item code whose short title is non-empty. If there is none, an empty
                    // string is stored.
                    string sql = "select shortTitle from " + BillOrderProduct.tableName + " where " + BillOrderProduct.columnName.productOnlineKey + "={0}";
                    IList<EntityCustom> lstEntOrderProduct = DbUtil.FindBySql(sql, item.ItemCode);
                    foreach (var product in lstEntOrderProduct)
                    {
                        if (!string.IsNullOrEmpty(product.GetString("shorttitle")))
                        {
                            shortTitle = product.GetString("shorttitle");
                            break;
                        }
                    }
                    entNewItemList.SetValue(BillOrderProduct.columnName.shortTitle, shortTitle);
                }

                if (!string.IsNullOrEmpty(item.ItemPic80))
                {
                    // Downloads the item picture with 60000 ms limits, then converts it into an
                    // order-product screenshot and stores the resulting path.
                    var imagePath = imageOperator.DownLoadPicture(item.ItemPic80, "", 60 * 1000, 60 * 1000);
                    string photoPath = imageOperator.TransPicture(imagePath,
                       OperateUtil.Top.TransPictureType.订单产品截图);
                    entNewItemList.SetValue(BillOrderProduct.columnName.photo, photoPath);
                }
                // A null price or adjustment is stored as 0. Otherwise the value is divided by
                // 100, like the order's money fields.
                entNewItemList.SetValue(BillOrderProduct.columnName.price, item.ItemDealPrice == null ? 0 : item.ItemDealPrice / 100);
                entNewItemList.SetValue(BillOrderProduct.columnName.nums, item.ItemDealCount);
                entNewItemList.SetValue(BillOrderProduct.columnName.adjustFee, item.ItemAdjustPrice == null ? 0 : item.ItemAdjustPrice / 100);

                decimal totalPrice = 0;
                // The line total is price × count plus the adjustment. For example, 1000 × 3 − 500
                // = 2500, which is stored as 25.00. When price or count is missing, the adjustment
                // is ignored, and a zero total leaves the column unset.
                if (item.ItemDealPrice.HasValue && item.ItemDealCount != null)
                {
                    totalPrice = item.ItemDealPrice.Value * item.ItemDealCount.Value;
                    if (item.ItemAdjustPrice != null)
                    {
                        totalPrice += item.ItemAdjustPrice.Value;
                    }
                }
                if (totalPrice != 0)
                {
                    entNewItemList.SetValue(BillOrderProduct.columnName.totalPrice, totalPrice / 100);
                }

                entNewItemList.SetValue(BillOrderProduct.columnName.modifyTime, DateTime.Now);

                entNewItemList.SetValue(BillOrderProduct.columnName.outerCode, item.ItemLocalCode);
                entNewItemList.SetValue(BillOrderProduct.columnName.skuOuterCode, item.StockLocalCode);
                entOrderItemList.Add(item.DealSubCode, entNewItemList);
            }

            #region 计算已经存在的订单商品
            // Each stored row whose productId matches a new entity passes its id to that entity,
            // which is then updated by key. Stored rows with no match are deleted, as is any
            // further stored row with a productId already matched. Unmatched new entities keep id
            // 0 and are inserted by Begin.
            if (entOrderOldItemList.Count > 0)
            {
                string productId = null;
                Dictionary<string, string> dictionaryProId = new Dictionary<string, string>();
                foreach (var item in entOrderOldItemList)
                {
                    bool isexit = false;
                    productId = item.GetString(BillOrderProduct.columnName.productId);
                    if (!dictionaryProId.ContainsKey(productId))
                    {
                        foreach (var oldItem in entOrderItemList.Keys)
                        {
                            if (entOrderItemList[oldItem] != null && productId == entOrderItemList[oldItem].GetString(BillOrderProduct.columnName.productId))
                            {
                                entOrderItemList[oldItem][BillOrderProduct.columnName.id] = item.GetInt(BillOrderProduct.columnName.id);
                                entOrderItemList[oldItem].UpdateByKey();
                                dictionaryProId[productId] = productId;
                                isexit = true;
                                break;
                            }
                        }
                    }
                    if (!isexit)
                    {
                        item.DeleteByKey();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns every RefundInfo in every inner list into one BillRefund entity for the saved
        /// order. Nothing is inserted here: Begin inserts the entities and links them to products
        /// using the returned keys.
        /// </summary>
        private void GetOrderRefund(IDbHelper dbhelper, List<List<RefundInfo>> lstRefund, Entity newItemEnt,

            DealDetailResponse response, out Dictionary<string, Entity> entOrderRefundItemList)
        {
            entOrderRefundItemList = new Dictionary<string, Entity>();
            Entity entOrderRefundNewItemList = null;
            foreach (List<RefundInfo> item in lstRefund)
            {
                entOrderRefundNewItemList = null;
                foreach (RefundInfo ritem in item)
                {
                    entOrderRefundNewItemList = new Entity(BillRefund.tableName, dbhelper);

                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.bill_order_id, newItemEnt.GetInt(BillOrder.columnName.id));
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.orderCode, newItemEnt.GetString(BillOrder.columnName.orderCode));
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.buyerNick, newItemEnt.GetString(BillOrder.columnName.buyerNick));
                    // A RefundId of 0 leaves refundCode unset.
                    if (ritem.RefundId != 0)
                    {
                        entOrderRefundNewItemList.SetValue(BillRefund.columnName.refundCode, ritem.RefundId.ToString());
                    }
                    if (!string.IsNullOrEmpty(ritem.RefundReqTime))
                    {
                        // The refund request time is stored in the same yyyy-MM-dd HH:mm:ss format
                        // as the order times, when present.
                        entOrderRefundNewItemList.SetValue(BillRefund.columnName.applyTime, DataConvert.ToDateTime(ritem.RefundReqTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    if (DataConvert.ToDateTime(response.LastUpdateTime).CompareTo(DataConvert.ToDateTime(response.CreateTime)) > 0 && !string.IsNullOrEmpty(response.LastUpdateTime))
                    {
                        entOrderRefundNewItemList.SetValue(BillRefund.columnName.updateTime, DataConvert.ToDateTime(response.LastUpdateTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    // The refund state, goods status and reason go through the converters below.
                    // Unknown codes become 0, 0 and an empty string respectively.
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.refundState, RefundStateConvert(ritem.RefundState));
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.goodsStatus, this.RefundItemStateConvert(ritem.RefundItemState));
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.needRefundGoods, ritem.RefundReqitemFlag);
                    // Amounts refunded to the buyer and paid to the seller are divided by 100,
                    // like the order's money fields.
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.refundValue, ritem.RefundToBuyer / 100);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.paySellerValue, ritem.RefundToSeller / 100);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.reason, RefundReasonTypeConvert(ritem.RefundReasonType));
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.refundDesc, ritem.RefundReasonDesc);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.sellerAddress, ritem.SellerRefundAddr);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.sellerMessage, ritem.SellerAgreeMsg);

                    // A buyer consignment time that converts to 1900-01-01 00:00:00 is treated as
                    // no value, and the column is left unset.
                    if (DataConvert.ToDateTime(ritem.BuyerConsignmentTime) != new DateTime(1900, 1, 1, 0, 0, 0))
                    {
                        entOrderRefundNewItemList.SetValue(BillRefund.columnName.sendRefundGoodsTime, DataConvert.ToDateTime(ritem.BuyerConsignmentTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.logisticsCompany, ritem.BuyerConsignmentWuliu);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.logisticsNo, ritem.BuyerConsignmentWuliu);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.refundMessage, ritem.RefundReasonDesc);
                    entOrderRefundNewItemList.SetValue(BillRefund.columnName.modifyTime, DateTime.Now);
                    // Refunds are keyed by DealSubCode across all items. A further refund record
                    // with the same sub-code gets the sub-code plus a line break and a number.
                    string refundKey = ritem.DealSubCode;
                    if (entOrderRefundItemList.ContainsKey(refundKey))
                        refundKey = ritem.DealSubCode + "\n" + entOrderRefundItemList.Count;
                    entOrderRefundItemList.Add(refundKey, entOrderRefundNewItemList);
                }
            }
        }

        /// <summary>
        /// 转化拍拍订单的标记
        /// </summary>
        /// <param name="apiOrderFlag"></param>
        /// <returns></returns>
        private int OrderFlagConvert(string apiOrderFlag)
        {

            // Maps the note colour names to 1–5. UN_LABEL and any other value give 0.
            switch (apiOrderFlag)
            {
                case "RED": return 1;
                case "YELLOW": return 2;
                case "GREEN": return 3;
                case "BLUE": return 4;
                case "PINK": return 5;
                case "UN_LABEL": return 0;
                default: return 0;
            }
        }

        /// <summary>
        /// 拍拍客户订单状态转化
        /// </summary>
        /// <param name="apiOrderState"></param>
        /// <returns></returns>
        private int OrderStateConvert(string apiOrderState)
        {
            // Collapses the API deal states into the local order states. Refunds in progress and
            // the listed timeouts count as waiting for receipt, while completed refunds and closed
            // deals count as cancelled.
            switch (apiOrderState)
            {
                case "DS_WAIT_BUYER_PAY": return (int)NetShop.Server.Contract.BillOrderState.等待付款;
                case "DS_WAIT_SELLER_DELIVERY": return (int)NetShop.Server.Contract.BillOrderState.卖家已付款;
                case "DS_BUYER_PAID_CFT": return (int)NetShop.Server.Contract.BillOrderState.卖家已付款;
                case "DS_WAIT_BUYER_RECEIVE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_DEAL_CANCELLED": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_DEAL_REFUNDING": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_DEAL_SHIPPING_PREPARE": return (int)NetShop.Server.Contract.BillOrderState.卖家已付款;
                case "DS_DEAL_END_REFUND": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_DEAL_END_NORMAL": return (int)NetShop.Server.Contract.BillOrderState.交易成功;
                case "DS_BUYER_EVALUATED": return (int)NetShop.Server.Contract.BillOrderState.交易成功;
                case "DS_REFUND_START": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_WAIT_BUYER_DELIVERY": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_WAIT_SELLER_RECEIVE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_WAIT_SELLER_AGREE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_OK": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_REFUND_CANCEL": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_REFUND_ALL_WAIT_SELLER_AGREE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_WAIT_MODIFY": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_REFUND_ALL_CANCEL": return (int)NetShop.Server.Contract.BillOrderState.等待收货;

                case "DS_REFUND_ALL_OK": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_TIMEOUT_BUYER_RECEIVE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_TIMEOUT_SELLER_RECEIVE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_TIMEOUT_SELLER_PASS_RETURN": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_TIMEOUT_SELLER_PASS_REFUND_ALL": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "DS_CLOSED": return (int)NetShop.Server.Contract.BillOrderState.取消;
                case "DS_UNKNOWN": return (int)NetShop.Server.Contract.BillOrderState.等待付款;

                //以下是货到付款需要添加的状态转换

                case "STATE_COD_START": return (int)NetShop.Server.Contract.BillOrderState.等待付款;
                case "STATE_COD_WAIT_SHIP": return (int)NetShop.Server.Contract.BillOrderState.卖家已付款;
                case "STATE_COD_SHIP_OK": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "STATE_COD_SIGN": return (int)NetShop.Server.Contract.BillOrderState.交易成功;
                case "STATE_COD_REFUSE": return (int)NetShop.Server.Contract.BillOrderState.等待收货;
                case "STATE_COD_SUCESS": return (int)NetShop.Server.Contract.BillOrderState.交易成功;
                case "STATE_COD_CANCEL": return (int)NetShop.Server.Contract.BillOrderState.取消;
                // DS_UNKNOWN and any unlisted state, including null, fall back to the
                // waiting-for-payment state.
                default: return (int)NetShop.Server.Contract.BillOrderState.等待付款;
            }
        }

        /// <summary>
        /// 拍拍订单明细状态转化
        /// </summary>
        /// <param name="apiOrderState"></param>
        /// <returns></returns>
        private int OrderProductStateConvert(string apiOrderState)
        {
            // Only five item states are mapped. Any other item state stores -1 as the product
            // state.
            switch (apiOrderState)
            {
                case "DS_WAIT_BUYER_PAY": return (int)NetShop.Server.Contract.ProductStateDefine.等待买家付款;
                case "DS_WAIT_SELLER_DELIVERY": return (int)NetShop.Server.Contract.ProductStateDefine.卖家已付款;
                case "DS_WAIT_BUYER_RECEIVE": return (int)NetShop.Server.Contract.ProductStateDefine.卖家已发货;
                case "DS_DEAL_CANCELLED": return (int)NetShop.Server.Contract.ProductStateDefine.取消或退款;
                case "DS_DEAL_END_NORMAL": return (int)NetShop.Server.Contract.ProductStateDefine.交易完成;
                default: return -1;
            }
        }

        /// <summary>
        /// 转化拍拍快递方式状态矾
        /// </summary>
        /// <param name="apiShipWay"></param>
        /// <returns></returns>
        private int OrderShipWayConvert(string apiShipWay)
        {
            // The 1–4 values are stored as shippingType. A result of 0 also allows Begin to apply
            // payment type "3".
            switch (apiShipWay)
            {
                case "TRANSPORT_NONE": return 1;
                case "TRANSPORT_MAIL": return 2;
                case "TRANSPORT_EXPRESS": return 3;
                case "TRANSPORT_EMS": return 4;
                case "TRANSPORT_UNKNOWN": return 0;
                default: return 0;
            }
        }

        private int RefundStateConvert(string apiRefundState)
        {
            switch (apiRefundState)
            {
                // DS_REFUND_START is the only state that gives -1. The wait-for-seller-agreement
                // states, UNKNOW and unlisted values all give 0.
                case "DS_REFUND_START": return -1;
                case "DS_REFUND_WAIT_BUYER_DELIVERY": return (int)RefundStateEnum.等待买家退货;
                case "DS_REFUND_WAIT_MODIFY_AFTER_SHIP": return 6;
                case "DS_REFUND_WAIT_MODIFY": return 1;
                case "DS_REFUND_WAIT_SELLER_RECEIVE": return (int)RefundStateEnum.等待卖家收货;
                case "DS_REFUND_WAIT_SELLER_AGREE": return 0;
                case "DS_REFUND_OK": return (int)RefundStateEnum.退款成功;
                case "DS_REFUND_CANCEL": return (int)RefundStateEnum.取消退款;
                case "DS_FULL_REFUND_WAIT_SELLER_AGREE": return 0;
                case "DS_FULL_REFUND_CANCEL": return (int)RefundStateEnum.取消退款;
                case "DS_REFUND_ALL_CANCEL": return (int)RefundStateEnum.取消退款;
                case "DS_FULL_REFUND_OK": return (int)RefundStateEnum.退款成功;
                case "DS_REFUND_ALL_OK": return (int)RefundStateEnum.退款成功;

                case "UNKNOW": return 0;
                default: return 0;
            }
        }

        private int RefundItemStateConvert(long apiRefundItemState)
        {
            // Codes 1 and 3 give 1. Codes 0 and 2, and any other value, give 0. The result is
            // stored as the refund's goods status.
            switch (apiRefundItemState)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 0;
                case 3: return 1;
                default: return 0;
            }
        }

        private string RefundReasonTypeConvert(long type)
        {
            // Reason codes 0–8 map to fixed description strings, and any other code gives an empty
            // string. Code 0 is the catch-all reason.
            switch (type)
            {
                case 1: return "卖家发错了商品（如：尺码、颜色有误等）";
                case 2: return "商品质量有缺陷（如：损坏、褪色、仿货等）";
                case 3: return "折扣、赠品、发票等问题（如：买100返10元）";
                case 4: return "多付了运费，需要退回（请在收到货再退运费）";
                case 5: return "与卖家协商一致退款";
                case 6: return "卖家虚假标记发货";
                case 7: return "商品缺货无法发货";
                case 8: return "物流公司运送问题";
                case 0: return "其他退款原因（可在退款附言中补充说明）";
                default: return "";
            }
        }

        private int AppraiseStateConvert(string appraiseState)
        {
            // Each of the four combinations of buyer and seller rating maps to its local rating
            // state. Anything else gives -1.
            switch (appraiseState)
            {
                case "DEAL_RATE_BUYER_NO_SELLER_NO": return (int)RateStatusDefiner.买卖双方都未评价;
                case "DEAL_RATE_BUYER_DONE_SELLER_NO": return (int)RateStatusDefiner.买方评价;
                case "DEAL_RATE_BUYER_NO_SELLER_DONE": return (int)RateStatusDefiner.卖方评价;
                case "DEAL_RATE_BUYER_DONE_SELLER_DONE": return (int)RateStatusDefiner.买卖双方都进行了评价;
                default: return -1;
            }
        }

        #endregion
    }
}
