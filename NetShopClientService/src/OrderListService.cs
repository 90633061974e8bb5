/*
 * Reads, filters, updates and exports online-shop orders held in bill_order and its child tables
 * bill_orderProduct and bill_refundment, plus a few shop, grid-layout and shipping-company
 * lookups. The two large query builders, GetOrderByOrderListDTO and GetOrderByOrderListDTOCount,
 * grow one SQL string clause by clause from an OrderListDTO. The first returns rows and the second
 * a count, so a filter changed in one usually needs the same change in the other. Id lists that
 * are spliced into SQL text pass through SafeIdList first. GetExportExcelOrder flattens orders
 * into one row per product line with Chinese headers, then drops the columns the user's export
 * settings turn off. Updates go through Entity objects, one UpdateByKey per row, while DelOrders
 * runs its three deletes inside one transaction.
 */
#region
using System;
using System.Collections;
using System.Data;

using DataUtil;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShopEngine;
using System.Collections.Generic;

#endregion

namespace NetShop.Client.Service
{
    /// <summary>
    /// Service behind the order screens. Every query is limited to rows whose renrafenUserName equals
    /// the logged-in user's name. Platform behaviour is picked by the shop's sysId.
    /// </summary>
    public class OrderListService: BaseService
    {
        /// <summary>
        /// Created with the service and used only by newDownload, which hands download-task DTOs
        /// straight to it.
        /// </summary>
        private DownloadTaskService downloadTaskService = new DownloadTaskService();
        
        /// <summary>
        /// Fills two ref outputs from two key lookups: sysid gets the shop's sysId and dt gets the
        /// order's receiptTime. When the shop is not found, sysid keeps whatever the caller passed
        /// in. When the order is not found, dt becomes the current moment moved back one year, so a
        /// caller always gets a usable date.
        /// </summary>
        public void GetSysId(object shopid,object billId,ref DateTime dt, ref int sysid)
        {
            Entity shop = new Entity("sys_shop").FindByKey(shopid, true);
            if (shop != null)
            {
                sysid = shop.GetInt("sysId");
            }
            Entity bill = new Entity("bill_order").FindByKey(billId, true);
            if (bill != null)
            {
                dt = bill.GetDate("receiptTime");
            }
            else
            {
                // Fallback for an unknown billId: a point one year before now, not
                // DateTime.MinValue.
                dt = DateTime.Now.AddYears(-1);
            }
        }

        /// <summary>
        /// Same shop lookup as the four-argument overload, without touching any date. sysid is left
        /// as passed when shopid matches no sys_shop row.
        /// </summary>
        public void GetSysId(object shopid, ref int sysid)
        {
            Entity shop = new Entity("sys_shop").FindByKey(shopid, true);
            if (shop != null)
            {
                sysid = shop.GetInt("sysId");
            }
        }

        public DataTable GetShopList()
        {
            // Lists the non-deleted shops whose renrafenUserName equals the trimmed login name, so
            // trailing spaces in the session's user name do not stop a match.
            DataTable dt = new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='"+ LoginOnLine.CurLoginUser.UserName.Trim() +"'", true);
            return dt;
        }

        /// <summary>
        /// 获取各个店铺的订单信息（广告使用）
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DataTable GetOrderCountInfo(int shopId)
        {
            // Starts as an empty table, so callers get zero rows rather than null when the shop is
            // missing or the query throws.
            DataTable dt = new DataTable();
            string sql = null;
            Entity shop = new Entity("sys_shop").FindByKey(shopId, true);
            if (shop != null)
            {
                // The shop's platform id picks which of the three queries below runs.
                int sysId = DataConvert.ToInt(shop["sysId"]);
                try
                {
                    // The first two branches run the same query and return only state. Only the
                    // last branch adds appraiseState and receiptDays, so code that reads those
                    // columns gets them only for other platforms.
                    if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        sql = string.Format("select state from bill_order with(nolock) where shopId={0}", shopId);
                        dt = DbUtil.FindDtBySql(sql);
                    }
                    else if (sysId == 8)//如果是推酷拍拍则简单处理
                    {
                        sql = string.Format("select state from bill_order with(nolock) where shopId={0}", shopId);
                        dt = DbUtil.FindDtBySql(sql);
                    }
                    else
                    {
                        // receiptDays counts whole days from receiptTime, or from payTime when
                        // receiptTime is null, up to now. An order received on the 1st and read on
                        // the 11th of the same month gives 10.
                        sql = string.Format(
                            "select state,appraiseState,datediff(day,(case when receiptTime is null then payTime else receiptTime end),getdate()) as receiptDays from bill_order with(nolock) where shopId={0}",
                            shopId);
                        dt = DbUtil.FindDtBySql(sql);
                    }
                }
                catch
                {
                    // The exception is logged together with the SQL text and not rethrown, so dt
                    // stays the empty table created above.
                    ExceptionLog.WriteLog("绑定订单信息出现异常，" + sql);
                }
            }
            return dt;
        }
/// <summary>
/// 获取退货单订单
/// </summary>
/// <returns></returns>
        public DataTable GetOrderCountInfoByOrderState(int shopId,int state)
        {
            DataTable dt = new DataTable();
            string sql = null;
            Entity shop = new Entity("sys_shop").FindByKey(shopId, true);
            if (shop != null)
            {
                // DataConvert.ToInt reads the column value, so a missing or non-numeric sysId ends
                // up in the default branch unless it converts to one of the tested ids.
                int sysId = DataConvert.ToInt(shop["sysId"]);
                try
                {
                    if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        // SysInfoEnum.Amazon shops get the empty table at once, without any query.
                        return dt;
                    }
                    if (sysId == 8)//如果是推酷拍拍则简单处理
                    {
                        // For this platform the state argument filters the order rows directly.
                        sql = string.Format("select state from bill_order with(nolock) where shopId={0} and state={1}", shopId,state);
                        dt = DbUtil.FindDtBySql(sql);
                    }
                    else
                    {
                        // The inner join yields one row per refund record whose refundState is 0
                        // to 3, so an order with two such refunds appears twice.
                        sql = string.Format(
                            "select state from bill_order o with(nolock) inner join bill_refundment r with(nolock) on o.id=r.bill_order_id where o.shopId={0} and r.refundState in (0,1,2,3)",
                            shopId);
                        dt = DbUtil.FindDtBySql(sql);
                    }
                }
                catch
                {
                    ExceptionLog.WriteLog("绑定订单信息出现异常，" + sql);
                }

            }
            return dt;
        }
        /// <summary>
        /// 获得Com控件名字为controlName，filename 文件名的euploadtpye;
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public DataTable GetGridViewColumns(string controlName,string fileName, ref int gridViewId)
        {
            // Finds the first non-deleted grid definition for this control and file pair. Single
            // quotes are doubled so that names containing them still match literally, and a null
            // name is treated as empty.
            Entity gridView = new Entity("grd_gridView");
            gridView = gridView.GetFirstByWhere("del=0 and controlName='" + (controlName ?? string.Empty).Replace("'", "''") + "' and fileName='" + (fileName ?? string.Empty).Replace("'", "''") + "'", true);
            if (gridView != null)
            {
                // gridViewId is overwritten only on a match. Otherwise the caller's incoming value
                // drives the column query below.
                gridViewId = gridView.GetInt("id");
            }

            // Columns come back in their stored sequence order, leaving out ones flagged del.
            DataTable dt =
                new Entity("grd_gridViewColumns").FindDtByWhere(
                    "gridViewId =" + gridViewId + " and del=0 order by sequence", true);
            return dt;
        }

        public DataTable GetOrderByOrderListDTO(OrderListDTO orderlistdto)
        {
            // Defaults to the non-QQ path, which leaves out sysId 8 shops and, depending on the
            // chosen shop, sysId -1 shops.
            return GetOrderByOrderListDTO(orderlistdto, false);
        }
        public DataTable GetOrderByOrderListDTO(OrderListDTO orderlistdto,bool isQQShop)
        {
            string sql = string.Empty;
            // Looked up only to decide the sysId -1 exclusion below. A ShopId of 0 or an unknown
            // id gives null here.
            Entity shop = new Entity("sys_shop").FindByKey(orderlistdto.ShopId);
            // The QQ path keeps every platform, sysId 8 included, and never adds the sysId -1
            // exclusion.
            if (isQQShop) //添加一个查询全部QQ店铺的方式
            {
                // newPayment takes curPayment when it is set and payment otherwise, so readers
                // have one amount column whichever field holds the value.
                sql = @"select distinct case when o.curPayment is null then o.payment else o.curPayment end as newPayment,
                                     o.*,s.name as shopName from sys_shop as s with(nolock),bill_order o with(nolock) where o.shopId=s.id and s.isDelete=0 and 
                                     o.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim() +	"'";
            }
            else
            {
                sql = @"select distinct case when o.curPayment is null then o.payment else o.curPayment end as newPayment,
                                     o.*,s.name as shopName from sys_shop as s with(nolock),bill_order o with(nolock) where o.shopId=s.id and s.isDelete=0 and s.sysId<>8  and 
                                     o.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim() +	"'";
                // Worked case: ShopId points at a shop with sysId 3, so sysId -1 shops are hidden.
                // If ShopId points at a sysId -1 shop, or at no shop at all, those shops stay
                // visible.
                if (shop != null && shop.GetInt("sysId")!=-1)//淘宝分销不显示
                {
                    sql += " and s.sysId<> -1";
                }
            }
            // A positive ShopId narrows the list to that shop. Zero or a negative value keeps all
            // of the user's shops.
            if (orderlistdto.ShopId > 0)
                sql += " and o.shopId=" + orderlistdto.ShopId;
            // prms collects the date strings that fill the {0} and {1} placeholders appended
            // further down. It is handed to FindDtBySql at the end.
            ArrayList prms = new ArrayList();
            // Only the Online and Sort order types add filters here. Any other OrderType goes on
            // with only the shared filters after the switch.
            switch (orderlistdto.OrderType)
            {
                case OrderTypeEnum.Online:
                    // Stock mode ignores OnlineOrderType and takes every online bill that is
                    // either waiting to ship or already shipped.
                    if (orderlistdto.isStockOrderState)
                    {
                        sql += " and state in ("+(int)OnlineOrderState.WaitSendGoods+","+(int)OnlineOrderState.SendGoods+")";
                        sql += " and o.billType=" + (int)BillTypeEnum.OnLine;
                    }
                    else
                    {

                        // Each tab maps to one order state or, for OrderClose, to a join on refund
                        // records. A value with no case here, such as All, adds no state filter.
                        switch (orderlistdto.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.OrderDistribution:
                                sql += " and state = " + (int)OnlineOrderState.New;
                                break;
                            case OnlineOrderTypeEnum.OrderPay:
                                sql += " and state = " + (int)OnlineOrderState.WaitSendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderDeliver:
                                sql += " and state = " + (int)OnlineOrderState.SendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderClose:
                                // For QQ shops the close tab means the Refund order state, not a
                                // join to refund records.
                                if (isQQShop)
                                {
                                    sql += " and state = " + (int)OnlineOrderState.Refund;
                                }
                                else
                                {
                                    // An InRefundmentOpt outside these three cases adds neither
                                    // the join nor a filter, so the tab then shows every online
                                    // order of the user.
                                    switch (orderlistdto.InRefundmentOpt)
                                    {
                                        case InRefundmentOptEnum.All:
                                            // Replace turns the comma join into a three-table join
                                            // by putting bill_refundment r into the from list and
                                            // its join condition at the head of the where. At this
                                            // point the only where in the text is the base
                                            // query's.
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            // All open refunds: any refund record that is neither
                                            // RefundSuccess nor RefundFailed.
                                            sql +=
                                                " and (r.refundState<>" + (int)RefundState.RefundSuccess + " and r.refundState<>" +
                                                (int)RefundState.RefundFailed + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            // Approved side: refund records in Promise or
                                            // AssentRefund.
                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Promise + " or r.refundState=" +
                                                (int)RefundState.AssentRefund + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsNotApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            // Pending side: refund records in Arbitration or
                                            // Approve.
                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Arbitration + " or r.refundState=" +
                                                (int)RefundState.Approve + ")";
                                            break;
                                    }
                                }
                                break;
                            case OnlineOrderTypeEnum.OnlineFinsh:
                                sql += " and state = " + (int)OnlineOrderState.Finish;
                                break;
                            case OnlineOrderTypeEnum.OnlineClose:
                                sql += " and state = " + (int)OnlineOrderState.Cancel;
                                break;

                            // The window text is built from OnlineShopType values, so adding a
                            // platform with its own window means another when branch inside the
                            // SQL case.
                            case OnlineOrderTypeEnum.RecentOnlineFinsh:

                                // Finished orders not yet appraised, still inside the appraise
                                // window. The window is counted from receiptTime, or payTime when
                                // that is null. It is 15 days for RalsaVel, 30 for Dangdang and 90
                                // for the rest. A RalsaVel order received 16 days ago drops out.
                                sql += " and o.state = " + (int)OnlineOrderState.Finish + " and (o.appraiseState=" +
                                       (int)AppraiseStateEnum.NotAppraise + " or o.appraiseState=" +
                                       (int)AppraiseStateEnum.PlateTempletAppraise +
                                       ") and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId=" +
                                       (int)OnlineShopType.RalsaVel + " then 15 when s.sysId=" + (int)OnlineShopType.Dangdang +
                                       " then 30 else 90 end)";
                                break;
                            case OnlineOrderTypeEnum.LackOfGoods:
                                // Finished and cancelled orders are taken together for this tab.
                                sql += " and (state =" + (int)OnlineOrderState.Finish + " or state=" +
                                       (int)OnlineOrderState.Cancel + ")";
                                break;

                        }
                        // Every non-stock tab also gets the online billType, so the Online order
                        // type never returns other bill types.
                        sql += " and o.billType=" + (int)BillTypeEnum.OnLine;
                    }
                    break;

                case OrderTypeEnum.Sort:
                    // Sort mode serves the search form. It repeats the tab filter, then ANDs every
                    // OrderQueryDTO field that is not at its default. Without a query DTO there is
                    // nothing to search, and null comes back instead of a table.
                    OrderQueryDTO queryDto = orderlistdto.OrderQueryDTO;
                    if (queryDto == null)
                    {
                        return null;
                    }
                    if (orderlistdto.isStockOrderState)
                    {
                        // Unlike Online mode, Sort adds no billType filter here. It filters on
                        // billType only when queryDto.BillType is set.
                        sql += " and state in (" + (int)OnlineOrderState.WaitSendGoods + "," + (int)OnlineOrderState.SendGoods + ")";
                    }
                    else
                    {
                        // Same tab-to-state mapping as the Online branch; the two have to be kept
                        // in step when either changes.
                        switch (orderlistdto.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.OrderDistribution:
                                sql += " and state = " + (int)OnlineOrderState.New;
                                break;
                            case OnlineOrderTypeEnum.OrderPay:
                                sql += " and state = " + (int)OnlineOrderState.WaitSendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderDeliver:
                                sql += " and state = " + (int)OnlineOrderState.SendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderClose:
                                if (isQQShop)
                                {
                                    sql += " and state = " + (int) OnlineOrderState.Refund;
                                }
                                else
                                {
                                    switch (orderlistdto.InRefundmentOpt)
                                    {
                                        case InRefundmentOptEnum.All:
                                            // Same join rewrite as in the Online branch. The text
                                            // holds only the base query's where here, because the
                                            // shop and state filters added so far contain none.
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql += " and (r.refundState<>" + (int) RefundState.RefundSuccess +
                                                   " and r.refundState<>" + (int) RefundState.RefundFailed + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int) RefundState.Promise + " or r.refundState=" +
                                                (int) RefundState.AssentRefund + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsNotApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int) RefundState.Arbitration + " or r.refundState=" +
                                                (int) RefundState.Approve + ")";
                                            break;
                                    }
                                }
                                break;
                            case OnlineOrderTypeEnum.OnlineFinsh:
                                sql += " and state = " + (int) OnlineOrderState.Finish;
                                break;
                            case OnlineOrderTypeEnum.OnlineClose:
                                sql += " and state = " + (int) OnlineOrderState.Cancel;
                                break;

                            case OnlineOrderTypeEnum.RecentOnlineFinsh:
                                sql += " and o.state = " + (int) OnlineOrderState.Finish + " and (o.appraiseState=" +
                                       (int) AppraiseStateEnum.NotAppraise + " or o.appraiseState=" +
                                       (int) AppraiseStateEnum.PlateTempletAppraise +
                                       ") and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId=" +
                                       (int) OnlineShopType.RalsaVel + " then 15 when s.sysId=" + (int) OnlineShopType.Dangdang +
                                       " then 30 else 90 end)";
                                break;
                            case OnlineOrderTypeEnum.LackOfGoods:
                                sql += " and (state =" + (int) OnlineOrderState.Finish + " or state=" +
                                       (int) OnlineOrderState.Cancel + ")";
                                break;
                        }
                    }


                    // A RefundState of -1 means any refund state. Any other value requires one
                    // exact refund state, which needs bill_refundment r in the join.
                    if (queryDto.RefundState != -1)
                    {
                        // The Replace is skipped on the non-stock OrderClose tab, where the refund
                        // switch above is the one that adds bill_refundment r.
                        if (orderlistdto.isStockOrderState ||  orderlistdto.OnlineOrderType != OnlineOrderTypeEnum.OrderClose) //避免重复连接bill_refundment表
                        {
                            sql = sql.Replace("where", ",bill_refundment r where o.id=r.bill_order_id and ");
                        }

                        sql += " and r.refundState=" + queryDto.RefundState;
                    }
                    // A queryDto.ShopId of 0 means any shop. Every other value, negative included,
                    // is matched exactly.
                    if (queryDto.ShopId != 0)
                    {
                        sql += " and o.shopId=" + queryDto.ShopId;
                    }

                    // A BillType of -1 means any bill type.
                    if (queryDto.BillType != -1)
                    {
                        sql += " and o.billType=" + queryDto.BillType;
                    }

                    // Text fields are substring matches. Quotes are doubled, then
                    // OerateSpecialChar processes the value before it goes between the %
                    // wildcards. These comparisons with "" mean an empty field adds no filter.
                    if (queryDto.OrderCode != "")
                    {
                        sql += " and o.OrderCode like '%" + queryDto.OrderCode.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (queryDto.BuyerNick != "")
                    {
                        sql += " and o.BuyerNick like '%" + queryDto.BuyerNick.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    // District and street are joined with one space before matching, so a search
                    // text that runs from the end of the district into the start of the street
                    // still hits.
                    if (!string.IsNullOrEmpty(queryDto.ReceiverStreetAddress))
                    {
                        sql += " and CAST(o.receiverDistrict AS nvarchar(255))+' '+ CAST(o.ReceiverStreetAddress AS nvarchar(255)) like '%" + queryDto.ReceiverStreetAddress.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (!string.IsNullOrEmpty(queryDto.ReceiverPhone))
                    {
                        sql += " and o.receiverPhone like '%" + queryDto.ReceiverPhone.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (!string.IsNullOrEmpty(queryDto.ReceiverMobile))
                    {
                        sql += " and o.receiverMobile like '%" + queryDto.ReceiverMobile.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (!string.IsNullOrEmpty(queryDto.LogisticsNo))
                    {
                        // The logistics number is an exact match, not a substring.
                        sql += " and o.logisticsNo ='" + queryDto.LogisticsNo.Replace("'", "''") + "'";
                    }
                    if (queryDto.ReceiverName != "")
                    {
                        sql += " and o.ReceiverName like '%" + queryDto.ReceiverName.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    if (queryDto.ProductName != "")
                    {
                        // Product-name search looks at the order's product lines through a
                        // subquery, so an order matches when any one of its products does.
                        sql += " and o.id in (select p2.bill_order_id from bill_orderProduct as p2 where p2.ProductName like '%" + queryDto.ProductName.Replace("'", "''").OerateSpecialChar() + "%' and p2.bill_order_id=o.id)";
                    }
                    // -1 means any appraise state; other values must match exactly.
                    if (queryDto.AppraiseState != -1)
                    {
                        sql += " and o.AppraiseState=" + queryDto.AppraiseState;
                    }
                    // -1 means any remark flag; other values must match exactly.
                    if (queryDto.OrderRemarkFlag != -1)
                    {
                        sql += " and o.OrderRemarkFlag=" + queryDto.OrderRemarkFlag;
                    }
                    if (!string.IsNullOrEmpty(queryDto.ProductSku))
                    {
                        // The SKU text hits when it appears in either the SKU outer code or the
                        // product outer code of any product line.
                        sql += " and o.id in (select p2.bill_order_id from bill_orderProduct as p2 where( p2.skuOuterCode like '%" + queryDto.ProductSku.Replace("'", "''").OerateSpecialChar() + "%' or p2.outerCode like '%" + queryDto.ProductSku.Replace("'", "''").OerateSpecialChar() +"%') and p2.bill_order_id=o.id)";
                    }
                    // Either bound being set adds the range. An unset bound is sent as the
                    // formatted text of DateTime.MinValue.
                    if (queryDto.TradeTimeStart != DateTime.MinValue || queryDto.TradeTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.TradeTime between {0} and {1}";
                        // Dates travel as second-precision strings through prms instead of being
                        // spliced into the text.
                        prms.Add(queryDto.TradeTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.TradeTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    if (queryDto.PayTimeStart != DateTime.MinValue || queryDto.PayTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.PayTime between {0} and {1}";
                        prms.Add(queryDto.PayTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.PayTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    if (queryDto.DeliveryTimeStart != DateTime.MinValue || queryDto.DeliveryTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.DeliveryTime between {0} and {1}";
                        prms.Add(queryDto.DeliveryTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.DeliveryTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    break;
            }

            // A top-level OrderCode is a substring filter applied in every mode, on top of any
            // Sort-mode code search.
            if (orderlistdto.OrderCode != null && orderlistdto.OrderCode != "")
                sql += " and o.OrderCode like '%" + orderlistdto.OrderCode.Replace("'", "''").OerateSpecialChar() + "%' ";
            if (orderlistdto.ShopId != 0)
                sql += " and o.shopId=" + orderlistdto.ShopId;

            // KcSaleCheckState 1 asks for checked orders only. Otherwise, in stock mode, orders
            // whose check state is anything but 1, null included, are kept. Outside stock mode
            // with any other value, no check-state filter is added.
            if (orderlistdto.KcSaleCheckState == 1)
            {
                sql += " and o.KcSaleCheckState =1";
            }
            else if (orderlistdto.isStockOrderState)
            {
                sql += " and (o.KcSaleCheckState <>1 or o.KcSaleCheckState is null)";
            }

            // A TradeTimeDays of 7 adds a range from seven days before now up to now. A value of 0
            // turns the filter off.
            if (orderlistdto.TradeTimeDays != 0)
            {
                sql += " and o.TradeTime between {0} and {1}";
                prms.Add(DateTime.Now.AddDays(-orderlistdto.TradeTimeDays).ToString("yyyy-MM-dd HH:mm:ss"));
                prms.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (orderlistdto != null)
            {
                // The order by follows the tab: order code for All, trade time for
                // OrderDistribution, payment time for OrderPay, delivery time for OrderDeliver,
                // trade time for the rest. Each branch also adds isDelete=0.
                switch (orderlistdto.OnlineOrderType)
                {
                    case OnlineOrderTypeEnum.All:
                        sql += " and o.isDelete=0 order by o.OrderCode";
                        break;
                    case OnlineOrderTypeEnum.OrderDistribution:
                        sql += " and o.isDelete=0 order by o.tradeTime";
                        break;
                    case OnlineOrderTypeEnum.OrderPay:
                        sql += " and o.isDelete=0 order by o.payTime";
                        break;
                    case OnlineOrderTypeEnum.OrderDeliver:
                        sql += " and o.isDelete=0 order by o.deliveryTime";
                        break;
                    default:
                        sql += " and o.isDelete=0 order by o.tradeTime";

                        break;
                }
            }
            else
            {
                sql += " and o.isDelete=0 ";
            }
            // prms becomes an array so that its strings fill the placeholders in the order they
            // were added.
            DataTable order = new EntityCustom().FindDtBySql(sql, prms.ToArray());
            // Appends the product summary columns to every row. This loads all bill_orderProduct
            // rows once, whatever the size of the result.
            order = DataOrderAddColumn(order);//添加两列
            // The view re-sorts by the caller's ColunmSortSQl and ToTable copies the rows in that
            // order. A non-empty sort overrides the SQL order by, and an empty one keeps it.
            DataView view = order.DefaultView;
            view.Sort = orderlistdto.ColunmSortSQl;
            order = view.ToTable();
            return order;
        }

        public DataTable GetRefountmentOrder()
        {
            // Lists every refund record still open, meaning neither RefundSuccess nor
            // RefundFailed. The query has no user filter, so it covers the records of all users.
            string sql = "select * from bill_refundment where refundState<>" + (int)RefundState.RefundSuccess
                        +" and refundState<>" + (int)RefundState.RefundFailed;
            return DbUtil.FindDtBySql(sql);

        }
        /// <summary>
        /// Adds productName and invoiceRequirement to each order row from its product lines. One
        /// product gives its own name. Several give '[多件] ' followed by the names joined with ' +
        /// ', and none leaves both empty. Example: products A and B give '[多件] A + B', and
        /// invoiceRequirement takes B's value because it is the last line read.
        /// </summary>
        public DataTable DataOrderAddColumn(DataTable dtOrder)
        {
            // All product lines are read once, with bill_order_id aliased to id, so each order is
            // matched by an in-memory Select instead of one query per row.
            string sqlPros = "select bill_order_id as id,productname,invoiceRequirement from bill_orderProduct with(nolock)";
            DataTable dtOrderPros = new EntityCustom().FindDtBySql(sqlPros);
            DataColumn dcproductname = new DataColumn("productName");
            DataColumn dcinvoicereq = new DataColumn("invoiceRequirement");
            // Columns.Add throws if dtOrder already has a column of either name, so the method can
            // run only once on a given table.
            dtOrder.Columns.Add(dcproductname);
            dtOrder.Columns.Add(dcinvoicereq);
            foreach (DataRow row in dtOrder.Rows)
            {
                string orderID = row["id"].ToString();
                // The order id is spliced into the filter expression as a bare number, so the id
                // column has to hold numeric values.
                DataRow[] rows = dtOrderPros.Select("id=" + orderID);
                string productname = "";
                string ireq = "";
                if (rows.Length > 1)
                {
                    foreach (DataRow r in rows)
                    {
                        if (productname == "")
                        {
                            productname = "[多件] " + r["productName"].ToString();
                        }
                        else
                        {
                            productname = productname + " + " + r["productName"].ToString();
                        }
                        ireq = r["invoiceRequirement"].ToString();
                    }
                }
                else if (rows.Length == 1)
                {
                    productname = rows[0]["productName"].ToString();
                    ireq = rows[0]["invoiceRequirement"].ToString();
                }
                row[dcproductname] = productname;
                row[dcinvoicereq] = ireq;
            }
            return dtOrder;
        }
        public int GetOrderByOrderListDTOCount(OrderListDTO orderlistdto)
        {
            // Counts with the same non-QQ defaults as the two-argument row query.
            return GetOrderByOrderListDTOCount(orderlistdto, false);
        }

        /// <summary>
        /// Builds its where clause along the same path as GetOrderByOrderListDTO, but selects
        /// count(*) and skips sorting and the product columns. Filters changed in one method
        /// usually need the same edit in the other.
        /// </summary>
        public int GetOrderByOrderListDTOCount(OrderListDTO orderlistdto, bool isQQShop)
        {
            string sql = string.Empty;
            Entity shop = new Entity("sys_shop").FindByKey(orderlistdto.ShopId);
            if (isQQShop) //添加一个查询全部QQ店铺的方式
            {
                sql = @"select count(*) from sys_shop as s with(nolock),bill_order o with(nolock) where o.shopId=s.id and s.isDelete=0 and 
                                     o.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim() + "'";
            }
            else
            {
                sql = @"select count(*) from sys_shop as s with(nolock),bill_order o with(nolock) where o.shopId=s.id and s.isDelete=0 and s.sysId<>8 and 
                                     o.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim() + "'";
                if (shop != null && shop.GetInt("sysId") != -1)//淘宝分销默认不显示
                {
                    sql += " and s.sysId<> -1";
                }
            }
            if (orderlistdto.ShopId > 0)
                sql += " and o.shopId=" + orderlistdto.ShopId;
            ArrayList prms = new ArrayList();
            switch (orderlistdto.OrderType)
            {
                case OrderTypeEnum.Online:
                    if (orderlistdto.isStockOrderState)
                    {
                        sql += " and state in (" + (int)OnlineOrderState.WaitSendGoods + "," + (int)OnlineOrderState.SendGoods + ")";
                        sql += " and o.billType=" + (int)BillTypeEnum.OnLine;
                    }
                    else
                    {
                        switch (orderlistdto.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.OrderDistribution:
                                sql += " and state = " + (int)OnlineOrderState.New;
                                break;
                            case OnlineOrderTypeEnum.OrderPay:
                                sql += " and state = " + (int)OnlineOrderState.WaitSendGoods;
                                // For the OrderPay tab the count also leaves out orders whose
                                // orderCode appears on a refund record that is still open, meaning
                                // neither RefundSuccess nor RefundFailed.
                                sql += " and orderCode not in (select orderCode from bill_refundment where refundState<>" + (int)RefundState.RefundSuccess
                                       + " and refundState<>" + (int)RefundState.RefundFailed + ")";
                                break;
                            case OnlineOrderTypeEnum.OrderDeliver:
                                sql += " and state = " + (int)OnlineOrderState.SendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderClose:
                                if (isQQShop)
                                {
                                    sql += " and state = " + (int)OnlineOrderState.Refund;
                                }
                                else
                                {
                                    switch (orderlistdto.InRefundmentOpt)
                                    {
                                        case InRefundmentOptEnum.All:
                                            // The join rewrite sees only the base query's where
                                            // here, as the shop and state filters added so far
                                            // contain none.
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState<>" + (int)RefundState.RefundSuccess + " and r.refundState<>" +
                                                (int)RefundState.RefundFailed + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Promise + " or r.refundState=" +
                                                (int)RefundState.AssentRefund + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsNotApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Arbitration + " or r.refundState=" +
                                                (int)RefundState.Approve + ")";
                                            break;
                                    }
                                }
                                break;
                            case OnlineOrderTypeEnum.OnlineFinsh:
                                sql += " and state = " + (int)OnlineOrderState.Finish;
                                break;
                            case OnlineOrderTypeEnum.OnlineClose:
                                sql += " and state = " + (int)OnlineOrderState.Cancel;
                                break;

                            case OnlineOrderTypeEnum.RecentOnlineFinsh:

                                sql += " and o.state = " + (int)OnlineOrderState.Finish + " and (o.appraiseState=" +
                                       (int)AppraiseStateEnum.NotAppraise + " or o.appraiseState=" +
                                       (int)AppraiseStateEnum.PlateTempletAppraise +
                                       ") and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId=" +
                                       (int)OnlineShopType.RalsaVel + " then 15 when s.sysId=" + (int)OnlineShopType.Dangdang +
                                       " then 30 else 90 end)";
                                break;
                            case OnlineOrderTypeEnum.LackOfGoods:
                                sql += " and (state =" + (int)OnlineOrderState.Finish + " or state=" +
                                       (int)OnlineOrderState.Cancel + ")";
                                break;

                        }
                        sql += " and o.billType=" + (int)BillTypeEnum.OnLine;
                    }
                    break;

                case OrderTypeEnum.Sort:
                    OrderQueryDTO queryDto = orderlistdto.OrderQueryDTO;
                    if (queryDto == null)
                    {
                        // With no query DTO the count is 0, in step with the null the row query
                        // returns.
                        return 0;
                    }
                    if (orderlistdto.isStockOrderState)
                    {
                        sql += " and state in (" + (int)OnlineOrderState.WaitSendGoods + "," + (int)OnlineOrderState.SendGoods + ")";
                    }
                    else
                    {
                        switch (orderlistdto.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.OrderDistribution:
                                sql += " and state = " + (int)OnlineOrderState.New;
                                break;
                            case OnlineOrderTypeEnum.OrderPay:
                                sql += " and state = " + (int)OnlineOrderState.WaitSendGoods;

                                // Same open-refund exclusion as the Online OrderPay tab above.
                                sql += " and orderCode not in (select orderCode from bill_refundment where refundState<>" + (int)RefundState.RefundSuccess
                                       + " and refundState<>" + (int)RefundState.RefundFailed + ")";
                                break;
                            case OnlineOrderTypeEnum.OrderDeliver:
                                sql += " and state = " + (int)OnlineOrderState.SendGoods;
                                break;
                            case OnlineOrderTypeEnum.OrderClose:
                                if (isQQShop)
                                {
                                    sql += " and state = " + (int)OnlineOrderState.Refund;
                                }
                                else
                                {
                                    switch (orderlistdto.InRefundmentOpt)
                                    {
                                        case InRefundmentOptEnum.All:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql += " and (r.refundState<>" + (int)RefundState.RefundSuccess + " and r.refundState<>" + (int)RefundState.RefundFailed + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Promise + " or r.refundState=" +
                                                (int)RefundState.AssentRefund + ")";
                                            break;
                                        case InRefundmentOptEnum.RefundInIsNotApprove:
                                            sql = sql.Replace("where",
                                                              ",bill_refundment r where o.id=r.bill_order_id and ");

                                            sql +=
                                                " and (r.refundState=" + (int)RefundState.Arbitration + " or r.refundState=" +
                                                (int)RefundState.Approve + ")";
                                            break;
                                    }
                                }
                                break;
                            case OnlineOrderTypeEnum.OnlineFinsh:
                                sql += " and state = " + (int)OnlineOrderState.Finish;
                                break;
                            case OnlineOrderTypeEnum.OnlineClose:
                                sql += " and state = " + (int)OnlineOrderState.Cancel;
                                break;

                            case OnlineOrderTypeEnum.RecentOnlineFinsh:
                                sql += " and o.state = " + (int)OnlineOrderState.Finish + " and (o.appraiseState=" +
                                       (int)AppraiseStateEnum.NotAppraise + " or o.appraiseState=" +
                                       (int)AppraiseStateEnum.PlateTempletAppraise +
                                       ") and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId=" +
                                       (int)OnlineShopType.RalsaVel + " then 15 when s.sysId=" + (int)OnlineShopType.Dangdang +
                                       " then 30 else 90 end)";
                                break;
                            case OnlineOrderTypeEnum.LackOfGoods:
                                sql += " and (state =" + (int)OnlineOrderState.Finish + " or state=" +
                                       (int)OnlineOrderState.Cancel + ")";
                                break;
                        }
                    }

                    if (queryDto.RefundState != -1)
                    {
                        // Same guard as in the row query: the non-stock OrderClose tab gets
                        // bill_refundment r from its own refund switch.
                        if (orderlistdto.isStockOrderState ||  orderlistdto.OnlineOrderType != OnlineOrderTypeEnum.OrderClose) 
                        {
                            sql = sql.Replace("where", ",bill_refundment r where o.id=r.bill_order_id and ");
                        }

                        sql += " and r.refundState=" + queryDto.RefundState;
                    }
                    if (queryDto.ShopId != 0)
                    {
                        sql += " and o.shopId=" + queryDto.ShopId;
                    }

                    if (queryDto.BillType != -1)
                    {
                        sql += " and o.billType=" + queryDto.BillType;
                    }

                    if (queryDto.OrderCode != "")
                    {
                        sql += " and o.OrderCode like '%" + queryDto.OrderCode.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (queryDto.BuyerNick != "")
                    {
                        sql += " and o.BuyerNick like '%" + queryDto.BuyerNick.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    if (queryDto.ReceiverStreetAddress != "")
                    {
                        sql += " and CAST(o.receiverDistrict AS nvarchar(255))+' ' + CAST(o.ReceiverStreetAddress AS nvarchar(255)) like '%" + queryDto.ReceiverStreetAddress.Replace("'", "''").OerateSpecialChar() + "%' ";
                    }
                    if (queryDto.ReceiverPhone != "")
                    {
                        sql += " and o.receiverPhone like '%" + queryDto.ReceiverPhone.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    if (queryDto.ReceiverMobile != "")
                    {
                        sql += " and o.receiverMobile like '%" + queryDto.ReceiverMobile.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    if (queryDto.LogisticsNo != "")
                    {
                        sql += " and o.logisticsNo ='" + (queryDto.LogisticsNo ?? string.Empty).Replace("'", "''") + "'";
                    }
                    if (queryDto.ReceiverName != "")
                    {
                        sql += " and o.ReceiverName like '%" + queryDto.ReceiverName.Replace("'", "''").OerateSpecialChar() +
                               "%' ";
                    }
                    if (queryDto.ProductName != "")
                    {
                        sql += " and o.id in (select p2.bill_order_id from bill_orderProduct as p2 where p2.ProductName like '%" + queryDto.ProductName.Replace("'", "''").OerateSpecialChar() + "%' and p2.bill_order_id=o.id)";
                    }
                    if (queryDto.AppraiseState != -1)
                    {
                        sql += " and o.AppraiseState=" + queryDto.AppraiseState;
                    }
                    if (queryDto.OrderRemarkFlag != -1)
                    {
                        sql += " and o.OrderRemarkFlag=" + queryDto.OrderRemarkFlag;
                    }
                    if (!string.IsNullOrEmpty(queryDto.ProductSku))
                    {
                        sql += " and o.id in (select p2.bill_order_id from bill_orderProduct as p2 where( p2.skuOuterCode like '%" + queryDto.ProductSku.Replace("'", "''").OerateSpecialChar() + "%' or p2.outerCode like '%" + queryDto.ProductSku.Replace("'", "''").OerateSpecialChar() +"%') and p2.bill_order_id=o.id)";
                    }
                    if (queryDto.TradeTimeStart != DateTime.MinValue || queryDto.TradeTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.TradeTime between {0} and {1}";
                        prms.Add(queryDto.TradeTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.TradeTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    if (queryDto.PayTimeStart != DateTime.MinValue || queryDto.PayTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.PayTime between {0} and {1}";
                        prms.Add(queryDto.PayTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.PayTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    if (queryDto.DeliveryTimeStart != DateTime.MinValue || queryDto.DeliveryTimeEnd != DateTime.MinValue)
                    {
                        sql += " and o.DeliveryTime between {0} and {1}";
                        prms.Add(queryDto.DeliveryTimeStart.ToString("yyyy-MM-dd HH:mm:ss"));
                        prms.Add(queryDto.DeliveryTimeEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    break;
            }

            if (orderlistdto.OrderCode != null && orderlistdto.OrderCode != "")
                sql += " and o.OrderCode like '%" + orderlistdto.OrderCode.Replace("'", "''").OerateSpecialChar() + "%' ";
            if (orderlistdto.ShopId != 0)
                sql += " and o.shopId=" + orderlistdto.ShopId;

            if (orderlistdto.KcSaleCheckState == 1)
            {
                sql += " and o.KcSaleCheckState =1";
            }
            else if (orderlistdto.isStockOrderState)
            {
                sql += " and (o.KcSaleCheckState <>1 or o.KcSaleCheckState is null)";
            }



            // The same relative window as in the row query: TradeTimeDays days back from now up to
            // now.
            if (orderlistdto.TradeTimeDays != 0)
            {
                sql += " and o.TradeTime between {0} and {1}";
                prms.Add(DateTime.Now.AddDays(-orderlistdto.TradeTimeDays).ToString("yyyy-MM-dd HH:mm:ss"));
                prms.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }



            // No order by is needed for a count, so only the deleted filter closes the query.
            // GetIntBySql receives the same placeholder strings the row query would.
            sql += " and o.isDelete=0 ";
            return DbUtil.GetIntBySql(sql, prms.ToArray());
        }

        public void SaveGridColumns(string columnName, bool visible)
        {
            // Updates the first non-deleted grid column with this name, whichever grid view it
            // belongs to. An unknown name changes nothing.
            Entity gridViewCol = new Entity("grd_gridViewColumns").GetFirstByWhere("del =0 and columnName ='" + (columnName ?? string.Empty).Replace("'", "''") + "'", true);
            if (gridViewCol != null)
            {
                gridViewCol["visible"] = visible;
                gridViewCol["modifyTime"] = DateTime.Now;
                gridViewCol.UpdateByKey();
            }
        }
        public string GetUrl(DataRow row)
        {
            // Both lookups are used without a null check, so the row's shopid has to exist in
            // sys_shop and its sysId in sys_sysInfo.
            int sysid = new Entity("sys_shop").FindByKey(row["shopid"]).GetInt("sysId");
            string url = new Entity("sys_sysInfo").FindByKey(sysid).GetString("orderUrl");
            // Fills the platform's orderUrl template with the order code: a template
            // 'a{onlineKey}b' with order code 123 gives 'a123b'.
            string real = url.Replace("{onlineKey}", row["ordercode"].ToString());

            return real;
        }

        /// <summary>
        /// 做查询页面的WEBbrowser显示指定订单
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public DataTable GetSpecialOrders(string ids)
        {

            // Only the ids that parse as integers reach the IN list. The rows also have to be
            // undeleted and belong to the logged-in user, and newPayment falls back to payment
            // when curPayment is null.
            string sql = "select  case when bill_order.curPayment is null then bill_order.payment else bill_order.curPayment end as newPayment,bill_order.* from bill_order with(nolock)  where id in (" + SafeIdList(ids) + ") and bill_order.isDelete = 0 and renrafenUserName='"+ LoginOnLine.CurLoginUser.UserName.Trim() + "'";
            return new EntityCustom().FindDtBySql(sql);
        }

        public void ModifyIsPrint(string ids)
        {
            // Marks each listed order as printed, one UpdateByKey per id and no enclosing
            // transaction. Empty tokens, such as the one after the trailing comma in '3,5,', are
            // skipped, and unknown ids are ignored.
            string[] arrIds = ids.Split(',');
            foreach (string id in arrIds)
            {
                if (string.IsNullOrEmpty(id)) continue;

                Entity ent = new Entity("bill_order").FindByKey(id, true);
                if (ent != null)
                {
                    ent["isPrinted"] = 1;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
        }


        public void ModifyIsPrint(ArrayList orderCodes)
        {
            // The foreach casts each element to string, so the list has to hold strings. For each
            // code only the first bill_order row with that code is updated.
            foreach (string orderCode in orderCodes)
            {
                if (string.IsNullOrEmpty(orderCode)) continue;

                Entity ent = new Entity("bill_order").GetFirstByWhere("orderCode = {0}", new object[] { orderCode });
                if (ent != null)
                {
                    ent["isPrinted"] = 1;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
        }
        /// <summary>
        /// 批量导入派单更新下载记录数据
        /// </summary>
        /// <param name="IDownloadTaskDTO"></param>
        public void newDownload(IList<DownloadTaskDTO> IDownloadTaskDTO)
        {
            // Passes the DTO list on unchanged to DownloadTaskService.SaveDownLoadTask.
            downloadTaskService.SaveDownLoadTask(IDownloadTaskDTO);
        }

        public DataTable GetBillOrderPros(string ordercode)
        {
            // productOnlineKey comes back as code. ordercode fills the {0} placeholder instead of
            // being spliced into the text.
            string sql = @"select p.id,p.bill_order_id,p.productname,p.productsellproperty,p.price,p.nums,p.productOnlineKey as code,p.shorttitle from bill_orderproduct as p where p.orderCode={0}";

            return DbUtil.FindDtBySql(sql, ordercode);
        }

        public void ModifyIsDeliveryPrint(string ids)
        {
            // Sets isDeliveryPrinted the same way the string overload of ModifyIsPrint sets
            // isPrinted, skipping empty tokens and unknown ids.
            string[] arrIds = ids.Split(',');

            foreach (string id in arrIds)
            {
                if (string.IsNullOrEmpty(id)) continue;

                Entity ent = new Entity("bill_order").FindByKey(id);
                if (ent != null)
                {
                    ent["isDeliveryPrinted"] = 1;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
        }


        public void ModifyIsDeliveryPrint(ArrayList orderCodes)
        {
            // Delivery-print flag set by order code; only the first order with each code is
            // touched.
            foreach (string orderCode in orderCodes)
            {
                if (string.IsNullOrEmpty(orderCode)) continue;

                Entity ent = new Entity("bill_order").GetFirstByWhere("orderCode = {0}", new object[] { orderCode });
                if (ent != null)
                {
                    ent["isDeliveryPrinted"] = 1;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
        }

        public int GetDeliveryAddressIdById(int orderid)
        {
            int addressId = 0;
            // Matches on the order id and on the sszguserName column equal to the untrimmed login
            // name, both passed as parameters.
            addressId = DbUtil.GetIntBySql("select deliveryaddressid from bill_order where id={0} and sszguserName={1}", new object[] { orderid, LoginOnLine.CurLoginUser.UserName });
            return addressId;
        }

        public DataTable GetExportExcelOrder(string ids,int tabIndex)
        {
            // Builds the export table: one output row per product line of each selected order,
            // with the order's fields repeated on every line and Chinese headers. Columns are then
            // removed according to the user's SetExportOrders settings, and rows come out grouped
            // in the order the ids were given.
            string[] idList = ids.Split(',');
            DataTable dtOrders = null;
            // Under 100 ids, the IN-list query fetches exactly the user's selected orders. At 100
            // or more, the order rows are read once and each id is picked out in memory with
            // DataTable.Select.
            if (idList.Length < 100)
            {
                string sqlStr = string.Format(@"SELECT bill_order.id as ID,orderCode , state, TradeTime,buyerNick,buyerPhone ,buyerEmail,buyerMessage,buyerIMAccount,  
                                                 postFee, totalFee, payment, tradeCode,receiverName, receiverStreetAddress,receiverZip,receiverPhone, 
                                                 receiverMobile,logisticsCompany, logisticsNo,sysid,sellerMessage,shippingType,receiverDistrict,receiverDistrictID    
                                                 FROM bill_order,sys_shop 
                                                 WHERE bill_order.shopid=sys_shop.id and (bill_order.renrafenUserName = '{0}') AND (bill_order.id IN ({1}))", LoginOnLine.CurLoginUser.UserName, SafeIdList(ids));
                // tabIndex 1 sorts by payment time, 2 by delivery time, anything else by trade
                // time. The rows are later regrouped in id-list order at the end.
                switch (tabIndex)
                {
                    case 1:
                        sqlStr = sqlStr + " order by payTime";
                        break;
                    case 2:
                        sqlStr = sqlStr + " order by deliveryTime";
                        break;
                    case 4:
                    case 5:
                    case 0:
                        sqlStr = sqlStr + " order by TradeTime";
                        break;
                    default:
                        sqlStr = sqlStr + " order by TradeTime";
                        break;
                }

                dtOrders = new EntityCustom().FindDtBySql(sqlStr);
            }
            else
            {
                // This query has no user or id filter. The user name and the id are applied per id
                // by the Select further down, which is why renrafenUserName is selected here.
                string sqlstr = @"SELECT bill_order.id as ID,orderCode , state, TradeTime,buyerNick,buyerPhone ,buyerEmail,buyerMessage, postFee, totalFee,buyerIMAccount,                                              
                                                 receiverName, receiverStreetAddress, receiverZip,receiverPhone,receiverMobile,payment, tradeCode,    
                                                 logisticsCompany, logisticsNo,sysid,sellerMessage,shippingType,receiverDistrict,receiverDistrictID,bill_order.renrafenUserName 
                                                 FROM bill_order,sys_shop";
                switch (tabIndex)
                {
                    case 1:
                        sqlstr = sqlstr + " order by payTime";
                        break;
                    case 2:
                        sqlstr = sqlstr + " order by deliveryTime";
                        break;
                    case 4:
                    case 5:
                    case 0:
                        sqlstr = sqlstr + " order by TradeTime";
                        break;
                    default:
                        sqlstr = sqlstr + " order by TradeTime";
                        break;
                }
                DataTable orderDt = new EntityCustom().FindDtBySql(sqlstr);
                // Lists the columns copied into dtOrders in this branch. itemShortName has no
                // source column in orderDt, so the Contains check skips it and it stays empty.
                List<string> colNameList = new List<string>();
                colNameList.Add("ID");
                colNameList.Add("orderCode");
                colNameList.Add("state");
                colNameList.Add("TradeTime");
                colNameList.Add("buyerNick");
                colNameList.Add("buyerPhone");
                colNameList.Add("buyerEmail");
                colNameList.Add("buyerMessage");
                colNameList.Add("postFee");

                colNameList.Add("totalFee");
                colNameList.Add("payment");
                colNameList.Add("tradeCode");

                colNameList.Add("receiverName");
                colNameList.Add("receiverStreetAddress");
                colNameList.Add("receiverZip");

                colNameList.Add("receiverPhone");
                colNameList.Add("buyerIMAccount");
                colNameList.Add("receiverMobile");

                colNameList.Add("logisticsCompany");
                colNameList.Add("logisticsNo");
                colNameList.Add("sysid");

                colNameList.Add("sellerMessage"); //卖家发货留言
                colNameList.Add("shippingType"); //运输方式
                colNameList.Add("receiverDistrict"); //收货人地区中文

                colNameList.Add("receiverDistrictID"); //收货人地区ID

                colNameList.Add("itemShortName");

                // All columns of this table are untyped strings, since each value is copied with
                // ToString.
                dtOrders = new DataTable();
                foreach (string str in colNameList)
                {
                    dtOrders.Columns.Add(str);
                }

                for (int i = 0; i < idList.Length; i++)
                {
                    // Each id selects its row for the current user, with the login name's quotes
                    // doubled for the filter expression. Every id adds one row, copied from the
                    // first match.
                    DataRow[] drSelect = orderDt.Select("ID =" + idList[i] + " and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Replace("'", "''") + "'");
                    DataRow drInst = dtOrders.Rows.Add();
                    foreach (string str in colNameList)
                    {
                        if (drSelect[0].Table.Columns.Contains(str))
                        {
                            drInst[str] = drSelect[0][str].ToString();
                        }
                    }
                }
            }

            // All product lines are loaded once. skuOuterCode falls back to outerCode when the SKU
            // code is null.
            string sql = @"select bill_order_id,productOnlineKey,orderCode,productname,price,nums,adjustFee,totalPrice,
                                                   case when skuOuterCode is not null then skuOuterCode else outerCode end as skuOuterCode ,
                                                   invoiceRequirement,buyerSelectedInvoiceCategory,invoiceTitle,invoiceInformation,productSellProperty 
                                            from bill_orderProduct";
            DataTable dtProducts = new EntityCustom().FindDtBySql(sql);

            //需要输出的列的中英对照表
            Dictionary<string, string> columns = new Dictionary<string, string>();
            // Keys are the internal names used by the export settings. Values are the Chinese
            // headers that become the output column names, in this insertion order.
            columns.Add("orderId", "orderId");
            columns.Add("orderCode", "订单编号");
            columns.Add("skuOuterCode", "商家编码");
            columns.Add("productName", "商品名称");
            columns.Add("itemShortName", "商品简称");
            columns.Add("prdSellProperty", "商品属性");
            columns.Add("nums", "数量");
            columns.Add("price", "单价");
            columns.Add("adjustFee", "调价");
            columns.Add("totalPrice", "商品金额");

            columns.Add("payment", "订单实收价");
            columns.Add("tradeCode", "交易号");
            columns.Add("logisticsNo", "运单号");
            columns.Add("logisticsCompany", "物流公司名称");

            columns.Add("shippingType", "运输方式");
            columns.Add("shipingService", "配送服务");
            columns.Add("postFee", "运费");

            columns.Add("tradeTime", "下单时间");
            columns.Add("state", "订单状态");

            columns.Add("ivcRequirement", "发票要求");
            columns.Add("ivcCategory", "发票类型");
            columns.Add("ivcTitle", "发票抬头");
            columns.Add("ivcInformation", "发票信息");

            columns.Add("sellerMessage", "卖家发货留言");

            columns.Add("buyerNick", "买家昵称");
            columns.Add("buyerPhone", "买家联系电话");
            columns.Add("buyerEmail", "买家电子邮箱");
            columns.Add("buyerMessage", "买家留言");

            columns.Add("receiverName", "收货人姓名");
            columns.Add("Address", "收货人详细地址");
            columns.Add("receiverZip", "收货人邮政编码");
            columns.Add("receiverTel", "收货人手机，电话");
            columns.Add("rerDistrictID", "收货人所在地区ID");
            columns.Add("rerDistrict", "收货人所在地区");

            // dt is named by the headers, so the row assignments below use the Chinese names and
            // the keys serve only to look up settings.
            DataTable dt = new DataTable();
            foreach (string colName in columns.Values)
            {
                dt.Columns.Add(colName);
            }

            foreach (DataRow dr in dtOrders.Rows)
            {
                // shopType decides the shipping labels and the freight and adjust-fee values
                // written further down.
                int shopType = DataConvert.ToInt(dr["sysid"]);
                // The numeric state goes through OrderStatusGetter to a status key, and
                // OrderStateDictionary turns that key into its display label.
                string orderState = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(DataConvert.ToInt(DataConvert.ToString(dr["state"])))];
                // dr["id"] and dr["ID"] reach the same column, because DataRow lookup by name
                // falls back to a case-insensitive match.
                string orderId = DataConvert.ToString(dr["id"]);
                string receiverPhone;
                string receiverMobile;
                receiverPhone = DataConvert.ToString(dr["receiverPhone"]);
                receiverMobile = DataConvert.ToString(dr["receiverMobile"]);
                // Phone and mobile merge into one field. With no phone only the mobile is used, so
                // an empty phone and mobile 139 give '139'. With a phone both are joined by a
                // comma, so phone 021 and an empty mobile give '021,'.
                string receiverTel = string.IsNullOrEmpty(receiverPhone) ? receiverMobile : receiverPhone + "," + receiverMobile;
                // District and street are concatenated with no separator between them.
                string receiverAdderss = DataConvert.ToString(dr["receiverDistrict"]) + DataConvert.ToString(dr["receiverStreetAddress"]);

                string tradeTime = DataConvert.ToString(dr["TradeTime"]);
                string buyerNick = DataConvert.ToString(dr["buyerNick"]);
                string buyerPhone = DataConvert.ToString(dr["buyerPhone"]);
                string buyerEmail = DataConvert.ToString(dr["buyerEmail"]);
                string buyerMessage = DataConvert.ToString(dr["buyerMessage"]);
                string sellerMessage = DataConvert.ToString(dr["sellerMessage"]);

                string tradeCode = DataConvert.ToString(dr["tradeCode"]);
                string receiverName = DataConvert.ToString(dr["receiverName"]);
                string receiverZip = DataConvert.ToString(dr["receiverZip"]);
                string logisticsCompany = DataConvert.ToString(dr["logisticsCompany"]);
                string logisticsNo = DataConvert.ToString(dr["logisticsNo"]);
                string shippingType = DataConvert.ToString(dr["shippingType"]);


                string receiverDistrict = DataConvert.ToString(dr["receiverDistrict"]);

                string receiverDistrictID = DataConvert.ToString(dr["receiverDistrictID"]);
                string payment = DataConvert.ToString(dr["payment"]);

                string orderCode = dr["orderCode"].ToString();
                int id = DataConvert.ToInt(dr["ID"].ToString());


                // Product lines have to match both the order id and its order code. An order with
                // no product lines produces no output row at all.
                DataRow[] rows = dtProducts.Select("bill_order_id=" + id + " and orderCode='" + orderCode.Replace("'", "''") + "'");
                string postFee = string.Empty;
                if (rows != null && rows.Length > 0)
                {
                    // The order's freight is split evenly over its product lines and shown with
                    // two decimals: a postFee of 10 over 3 lines gives '3.33' on each.
                    double dpostfee = DataConvert.ToDouble(dr["postFee"]) / rows.Length;
                    postFee = dpostfee.ToString("f2");
                }

                string buyerIMAccount = DataConvert.ToString(dr["buyerIMAccount"]);


                DataRow newRow = null;
                // Every product line gets a fresh row that repeats all the order-level values
                // captured above.
                foreach (DataRow info in rows)
                {
                    newRow = dt.Rows.Add();

                    newRow["orderId"] = orderId;
                    newRow["订单编号"] = orderCode;
                    newRow["订单状态"] = orderState;
                    newRow["下单时间"] = tradeTime;
                    newRow["买家昵称"] = buyerNick;
                    newRow["买家联系电话"] = buyerPhone;
                    newRow["买家电子邮箱"] = buyerEmail;
                    newRow["买家留言"] = buyerMessage;
                    newRow["交易号"] = tradeCode;
                    newRow["收货人姓名"] = receiverName;
                    newRow["收货人详细地址"] = receiverAdderss;
                    newRow["收货人邮政编码"] = receiverZip;
                    newRow["物流公司名称"] = logisticsCompany;
                    newRow["运单号"] = logisticsNo;
                    newRow["收货人手机，电话"] = receiverTel;
                    newRow["卖家发货留言"] = sellerMessage;
                    newRow["收货人所在地区ID"] = receiverDistrictID;
                    newRow["收货人所在地区"] = receiverDistrict;

                    // OnlineShopType.Amazon rows: shipping type '0' gets the seller-delivery label
                    // and any other value the platform-delivery label, and the delivery-service
                    // column shows buyerIMAccount.
                    if (shopType == (int)OnlineShopType.Amazon)
                    {
                        if (shippingType == "0")
                        {
                            newRow["运输方式"] = "卖家配送";
                        }
                        else
                        {
                            newRow["运输方式"] = "亚马逊配送";
                        }
                        newRow["配送服务"] = buyerIMAccount;

                    }
                    else
                    {
                        // Other platforms map the codes '0' to '4' to five fixed labels. Any other
                        // value leaves the shipping column empty, and the delivery-service column
                        // is always blank.
                        if (shippingType == "0")
                        {
                            newRow["运输方式"] = "无需物流";
                        }
                        else if (shippingType == "1")
                        {
                            newRow["运输方式"] = "卖家包邮";
                        }
                        else if (shippingType == "2")
                        {
                            newRow["运输方式"] = "平邮";
                        }
                        else if (shippingType == "3")
                        {
                            newRow["运输方式"] = "快递";
                        }
                        else if (shippingType == "4")
                        {
                            newRow["运输方式"] = "EMS";
                        }
                        newRow["配送服务"] = string.Empty;

                    }

                    newRow["商品名称"] = DataConvert.ToString(info["productName"]);
                    // Short names cost one query per product line, looked up by the line's online
                    // key.
                    newRow["商品简称"] = GetItemShortName(DataConvert.ToString(info["productOnlineKey"]));
                    newRow["数量"] = DataConvert.ToString(info["nums"]);
                    newRow["单价"] = DataConvert.ToString(info["price"]);

                    newRow["商品金额"] = DataConvert.ToString(info["totalPrice"]);
                    newRow["订单实收价"] = payment;

                    newRow["商家编码"] = DataConvert.ToString(info["skuOuterCode"]);

                    newRow["发票类型"] = DataConvert.ToString(info["buyerSelectedInvoiceCategory"]);
                    newRow["发票抬头"] = DataConvert.ToString(info["invoiceTitle"]);
                    newRow["发票信息"] = DataConvert.ToString(info["invoiceInformation"]);
                    // An empty invoice requirement is shown as the no-invoice label rather than as
                    // a blank cell.
                    newRow["发票要求"] = string.IsNullOrEmpty(DataConvert.ToString(info["invoiceRequirement"])) ? "无需开发票" : DataConvert.ToString(info["invoiceRequirement"]);

                    newRow["商品属性"] = DataConvert.ToString(info["productSellProperty"]);

                    // OnlineShopType.Amazon rows put the line's adjustFee in the freight column
                    // and leave the adjustment blank. Other platforms show the split postFee as
                    // freight and adjustFee as the adjustment.
                    if (shopType == (int)OnlineShopType.Amazon)
                    {
                        newRow["运费"] = DataConvert.ToString(info["adjustFee"]);
                        newRow["调价"] = string.Empty;
                    }
                    else
                    {
                        if (!dt.Columns.Contains("调价"))
                        {
                            DataColumn dcnew = new DataColumn("调价");
                            dt.Columns.Add(dcnew);
                            dcnew.SetOrdinal(10);
                        }
                        newRow["运费"] = postFee;
                        newRow["调价"] = DataConvert.ToString(info["adjustFee"]);

                    }
                }
            }
            // Collects the dictionary keys whose export setting reads false. The columns are
            // removed only after the rows have been regrouped.
            List<string> ignoredKeysList = new List<string>();
            foreach (string key in columns.Keys)
            {
                // A column is kept only when the user config holds true for its key. With no
                // setting it is kept, as the export settings form shows it ticked.
                if (!DataConvert.ToBoolean(NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopClient", "SetExportOrders", key, "true")))
                {
                    ignoredKeysList.Add(key);
                }
            }

            // Clone copies the column layout but no rows.
            DataTable dtRet = dt.Clone();

            // Rows are regrouped by walking the id list and copying every dt row whose orderId
            // equals that token exactly. A token with spaces, like ' 5', matches nothing, and a
            // repeated id copies its rows twice.
            foreach (var id in idList)
            {
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    if (id == dt.Rows[i]["orderId"].ToString())
                    {
                        dtRet.ImportRow(dt.Rows[i]);
                    }
                }
            }

            // Each ignored key is mapped to its header and that column is removed from the result.
            // For example, a false setting for buyerEmail drops the 买家电子邮箱 column.
            foreach (string ignorekey in ignoredKeysList)
            {
                foreach (string realKey in columns.Keys)
                {
                    if (realKey == ignorekey)
                    {
                        dtRet.Columns.Remove(columns[ignorekey]);
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 根据onlinekey获取商品简称
        /// </summary>
        /// <param name="onlineKey"></param>
        /// <returns></returns>
        private string GetItemShortName(string onlineKey)
        {
            // Takes the first short-name row for the online key. With no row, an empty string
            // comes back.
            Entity ent = new Entity("bill_itemShortName").GetFirstByWhere("onlineKey = {0}", new object[] { onlineKey });

            if (ent != null)
            {
                return ent.GetString("itemShortName");
            }

            return string.Empty;
        }

        /// <summary>
        /// 返回是否近期有订单尚未评价给买家
        /// 返回true为有近期订单未评价，返回false为无近期订单未评价
        /// </summary>
        /// <returns>返回是否近期有订单尚未评价给买家</returns>
        public bool CanAppraise(string id)
        {
            // True when the order is finished, not yet appraised, and inside the appraise window:
            // 15 days for RalsaVel, 30 for Dangdang, 90 otherwise. The window runs from receiptTime,
            // or payTime when that is null.
            string sql = "select o.* from sys_shop as s,bill_order as o where o.shopId=s.id and s.isDelete=0 and o.id ={0} and o.state = " + (int)OnlineOrderState.Finish + " and (o.appraiseState=" +
                       (int)AppraiseStateEnum.NotAppraise + " or o.appraiseState=" +
                       (int)AppraiseStateEnum.PlateTempletAppraise +
                       ") and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId=" +
                       (int)OnlineShopType.RalsaVel + " then 15 when s.sysId=" + (int)OnlineShopType.Dangdang +
                       " then 30 else 90 end)";

            // id fills the {0} placeholder. The shop also has to be undeleted for the order to
            // count, and any returned row means true.
            DataTable dt = DbUtil.FindDtBySql(sql, id);
            if (dt.Rows.Count>0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="ids"></param>
        public void DelOrders(string ids)
        {
            // Deletes the orders, their product lines and their refund records inside one
            // transaction. All three statements use the same filtered id list.
            IDbHelper helper = DbHelperFactory.GetDbHelper();

            try
            {
                // Filtering happens before the transaction starts, so every statement sees
                // identical ids.
                string safeIds = SafeIdList(ids);
                helper.BeginTransaction();
                string orderdel = "Delete from bill_order where id in (" + safeIds + ")";
                helper.ExecuteNonQuery(orderdel);
                string orderProdel = "Delete from bill_orderProduct where bill_order_id in (" + safeIds + ")";
                helper.ExecuteNonQuery(orderProdel);
                string refUndel = "Delete from bill_refundment where bill_order_id in (" + safeIds + ")";
                helper.ExecuteNonQuery(refUndel);
                helper.Commit();
            }
            catch (Exception ex)
            {

                // On any failure the whole batch is rolled back and only the message is logged.
                // The exception does not reach the caller.
                helper.Rollback();
                Log.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Keeps only the comma-separated tokens that parse as an int after trimming, and rewrites
        /// each in canonical form. Example: '12, 007,abc,,-3' gives '12,7,-3'. A token beyond the
        /// int range is dropped.
        /// </summary>
        private static string SafeIdList(string ids)
        {
            List<string> safeIds = new List<string>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string id in ids.Split(','))
                {
                    int value;
                    // TryParse also accepts a leading minus sign, so negative ids pass through.
                    if (int.TryParse(id.Trim(), out value))
                    {
                        safeIds.Add(value.ToString());
                    }
                }
            }
            return string.Join(",", safeIds.ToArray());
        }

        /// <summary>
        /// 获取退货单状态
        /// </summary>
        /// <param name="orderid"></param>
        /// <returns></returns>
        public int GetBillReturnState(int orderid)
        {
            // -1 stands for no refund record. When the order has several, the first one found
            // decides.
            int state = -1;
            Entity ent = new Entity("bill_refundment").GetFirstByWhere("bill_order_id=" + orderid);
            if (ent != null)
            {
                state = ent.GetInt("refundState");
            }
            return state;
        }

       

        /// <summary>
        /// 保存物流单
        /// </summary>
        /// <param name="dto"></param>
        public void SaveLogisticsNo(OrderSaveMessageDTO dto)
        {
            // Overwrites the three logistics fields and stamps modifyTime. An unknown order id
            // changes nothing.
            Entity ent = new Entity("bill_order").FindByKey(dto.id);
            if (ent != null)
            {
                ent["logisticsNo"] = dto.logisticsNo;
                ent["logisticsCompany"] = dto.logisticsCompany;
                ent["logisticsCompanyId"] = dto.logisticsCompanyId;
                ent["modifyTime"] = DateTime.Now;
                ent.UpdateByKey();
            }
        }

        

        /// <summary>
        /// 获取物流运单号规则
        /// </summary>
        /// <param name="sysShipCompanyId"></param>
        /// <returns></returns>
        public string GetLogisticsNoRule(int sysShipCompanyId)
        {
            string regMailNo=string.Empty;

            // Resolves in two steps: the non-deleted sys_shipCompanyRel row for this id gives
            // shipCompanyId, and that sys_shipCompany row holds regMailNo. A miss at either step
            // returns the empty string set above.
            Entity relEnt = new Entity("sys_shipCompanyRel").GetFirstByWhere("sysShipCompanyId={0} and del=0",
                                                                                new object[] { sysShipCompanyId });
            if (relEnt != null)
            {
                int shipCompanyId = relEnt.GetInt("shipCompanyId");
                Entity ent = new Entity("sys_shipCompany").FindByKey(shipCompanyId);
                if (ent != null)
                {
                   regMailNo= ent.GetString("regMailNo");
                }
            }

            return regMailNo;
        }

        public Entity GetShipCompany(int sysShipCompanyId)
        {
            // Returns whatever FindByKey gives for this key, with no null handling.
            return new Entity("sys_shipCompany").FindByKey(sysShipCompanyId);
        }

        /// <summary>
        /// 获得与当前电商系统关联的物流公司名称
        /// </summary>
        /// <returns></returns>
        public string GetSysShipCompany(int id)
        {
            // The name comes from sys_sysShipCompany, with the id passed as a parameter.
            string sql = "select name from sys_sysShipCompany where id={0}";
            string name = DbUtil.GetStringBySql(sql, new object[] { id });
            return name;
        }

        /// <summary>
        /// 保存物流公司上次使用的运单号
        /// </summary>
        /// <param name="logistNum">作为保存的运单号</param>
        /// <param name="sysShipCompanyId">与当前电商关联的物流公司Id</param>
        public void SaveLastMailNo(string logistNum, int sysShipCompanyId)
        {
            // Same two-step resolution as GetLogisticsNoRule, writing lastMailNo instead of
            // reading regMailNo. A miss at either step saves nothing.
            Entity sysShipCompanyRelEnt = new Entity("sys_shipCompanyRel").GetFirstByWhere("sysShipCompanyId={0} and del=0",
                                                                                new object[] { sysShipCompanyId });
            if (sysShipCompanyRelEnt != null)
            {
                int shipCompanyId = sysShipCompanyRelEnt.GetInt("shipCompanyId");
                Entity ent = new Entity("sys_shipCompany").FindByKey(shipCompanyId);
                if (ent != null)
                {
                    ent["lastMailNo"] = logistNum;
                    ent["modifyTime"] = DateTime.Now;
                    ent.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// 更改订单发票状态
        /// </summary>
        /// <param name="ids"></param>
        public void UpdateInvoice(List<string> ids)
        {
            // Queues invoice-confirmation uploads: one sys_uploadTaskDetail header row per call,
            // then one sys_uploadTaskDetailList row per order id that points back to it through
            // uploadTaskId. ids[0] is read first, so an empty list throws
            // ArgumentOutOfRangeException.
            IDbHelper helper = DbHelperFactory.GetDbHelper();

            int batchUploadId = 0;
            Entity orderEnt = new Entity("bill_order").FindByKey(DataConvert.ToInt(ids[0]));
            // If the first order is missing, nothing at all is written, even when later ids exist.
            if (orderEnt == null)
            {
                return;
            }
            // Every row in the batch takes the first order's shop, so the ids are expected to
            // share one shop.
            int shopId = orderEnt.GetInt("shopid");
            Entity detailEnt = new Entity("sys_uploadTaskDetail", helper);

            Entity shopEnt = new Entity("sys_shop", helper).FindByKey(shopId);
            detailEnt["shopId"] = shopId;
            if (shopEnt != null)
            {
                detailEnt["shopName"] = shopEnt.GetString("name");
            }
            else
            {
                detailEnt["shopName"] = "";
            }
            // The header's uploadEntityId is the first order's id only. The full set of orders
            // lives in the list rows.
            detailEnt["contentType"] = 2;
            detailEnt["dataOperateCode"] = "order_invoice";
            detailEnt["dataName"] = "确认发票";
            detailEnt["operateName"] = "确认发票";
            detailEnt["uploadEntityId"] = orderEnt.GetInt("id");
            detailEnt["uploadState"] = UploadStateEnum.Waiting;
            detailEnt["priority"] = 3;
            detailEnt["uploadFailMsg"] = "";
            detailEnt["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            detailEnt["remark"] = "";
            detailEnt["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            detailEnt["del"] = 0;
            detailEnt["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            // Insert returns the stored entity, whose id becomes the batch id for the list rows.
            batchUploadId = detailEnt.Insert().GetInt("id");

            Entity orderCodeEnt;
            foreach (var id in ids)
            {
                // Only orderCode is read, to fill the row's dataName.
                orderCodeEnt = new Entity("bill_order").FindByKey(id, new[] { "orderCode" });
                Entity ent = new Entity("sys_uploadTaskDetailList", helper);
                ent["shopId"] = shopId;
                if (shopEnt != null)
                {
                    ent["shopName"] = shopEnt.GetString("name");
                }
                ent["contentType"] = 2;
                ent["uploadTaskId"] = batchUploadId;
                ent["dataOperateCode"] = "order_invoice";
                ent["dataName"] = orderCodeEnt.GetString("orderCode");
                ent["targetId"] = id;//这里传的是bill_order的Id
                // sysId is set to OnlineShopType.Amazon on every list row, whatever the shop's own
                // platform.
                ent["sysId"] = (int)OnlineShopType.Amazon;
                ent["uploadState"] = UploadStateEnum.Waiting;
                ent["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ent["del"] = 0;
                ent["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                ent.Insert().GetInt("id");
            }
        }

    }


    
}
