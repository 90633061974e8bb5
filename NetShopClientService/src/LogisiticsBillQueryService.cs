/*
 * Supplies the shop and shipping-company lists for query drop-downs and runs the paged order
 * search. The search starts from a fixed SELECT over bill_order joined to address, shop and ship
 * company, scoped to the current user's non-deleted orders. It then appends conditions either from
 * the simple OrderListDTO fields or, when an OrderQueryDTO is present, from that DTO's full set.
 * Date bounds travel as positional {n} placeholders with a matching parameter array for
 * EntityCustom.FindDtBySql. After the page is fetched, product names are merged into a new
 * productName column and the rows are reordered so that state 1 comes first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataUtil;
using System.Data;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class LogisiticsBillQueryService : BaseService
    {

        /// <summary>
        /// 获取销售的店铺列表，提供查询的下拉列表中使用
        /// </summary>
        /// <returns></returns>
       
        public DataTable GetShopList()
        {
            DataTable table = new DataTable("shopLst");
            // Lists only the current user's shops with isDelete=0.
            table = new Entity("sys_shop").FindDtByWhere("isDelete=0 and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''")+"'");
            return table;
        }

        /// <summary>
        /// 获取快递公司列表，提供查询的下拉列表中使用
        /// </summary>
        /// <returns></returns>
        public DataTable GetLogisticsCompanyList()
        {
            DataTable table = new DataTable("LgCpmyList");
            // Ship companies are not scoped by user; only rows with del=0 are returned.
            table = new Entity("sys_shipCompany").FindDtByWhere("del=0");
            return table;
        }

        /// <summary>
        /// 根据查询条件DTO获取记录集
        /// </summary>
        /// <param name="orderListDTO">订单查询DTO</param>
        /// <returns>返回订单记录集</returns>
        public DataTable GetOrderByOrderListDTO(NetShop.Client.DTO.OrderListDTO orderListDTO,string strWhere)
        {

            DataTable table = new DataTable();
            // newPayment falls back to payment when curPayment is NULL. The single uppercase WHERE
            // in this text is what the refund branch rewrites.
            string sql = @"SELECT DISTINCT 
                CASE WHEN o.curPayment IS NULL THEN o.payment ELSE o.curPayment END AS newPayment, o.*,
                a.contact, a.district, a.streetAddress, a.zip, a.telephone, a.mobile, a.companyName, 
                s.name AS ShopName, c.url
                FROM      bill_order AS o LEFT OUTER JOIN
                bill_deliveryAddress AS a ON o.deliveryAddressId = a.id LEFT OUTER JOIN
                sys_shop AS s ON o.shopId = s.id LEFT OUTER JOIN
                sys_shipCompany AS c ON o.logisticsCompanyId = c.id
                WHERE   (o.isDelete = 0 and o.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''")+"')";
            //生成查询条件
            OrderQueryDTO orderquerydto = orderListDTO.OrderQueryDTO;
            ArrayList parames = new ArrayList();
            // Without an OrderQueryDTO, only the code, shop and recent-days fields of OrderListDTO
            // are used; a ShopId of 0 and a TradeTimeDays of 0 each mean no filter.
            if (orderquerydto == null)//or 条件
            {
                if (orderListDTO.OrderCode != null && orderListDTO.OrderCode != "")
                {
                    sql = sql + " and o.OrderCode like '%" + DbUtil.OerateSpecialChar(orderListDTO.OrderCode.Replace("'", "''")) + "%' ";
                }
                if (orderListDTO.ShopId != 0)
                {
                    sql = sql + " and o.shopId=" + orderListDTO.ShopId;
                }
                if (orderListDTO.TradeTimeDays != 0)
                {

                    // TradeTimeDays N covers today minus N days up to tomorrow, as date-only
                    // strings; with N=7 on day D the range is D-7 to D+1. These are the first
                    // parameters, so {0} and {1} line up.
                    sql = sql + " and o.TradeTime between {0} and {1}";
                    parames.Add(DateTime.Today.AddDays(-(double)orderListDTO.TradeTimeDays).ToShortDateString());
                    parames.Add(DateTime.Today.AddDays(1).ToShortDateString());

                }
            }
            else//and 条件
            {
                //订单查询参数赋值
                //是否需要关联退款单
                if (orderquerydto.RefundState != -1)
                {
                    // The refund filter turns WHERE into a comma join with bill_refundment, so the
                    // existing owner condition follows the added o.id=r.bill_order_id after an
                    // and. Replace is case-sensitive, and only the base text contains an uppercase
                    // WHERE.
                    sql = sql.Replace("WHERE", ",bill_refundment r where o.id=r.bill_order_id and ");
                    sql = sql + " and r.refundState=" + orderquerydto.RefundState;

                }
                // A value of -1 means any value for RefundState, State, BillType, AppraiseState
                // and OrderRemarkFlag, and 0 means any shop.
                if (orderquerydto.ShopId != 0)
                {
                    sql = sql + " and o.shopId=" + orderquerydto.ShopId;
                }
                if (orderquerydto.State != -1)
                {
                    sql = sql + " and o.state=" + orderquerydto.State;
                }
                if (orderquerydto.BillType != -1)
                {
                    sql = sql + " and o.billType=" + orderquerydto.BillType;
                }
                if (!string.IsNullOrEmpty(orderquerydto.OrderCode))
                {
                    sql = sql + " and o.OrderCode like '%" + DbUtil.OerateSpecialChar(orderquerydto.OrderCode.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.BuyerNick))
                {
                    sql = sql + " and o.BuyerNick like '%" + DbUtil.OerateSpecialChar(orderquerydto.BuyerNick.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.ReceiverStreetAddress))
                {
                    sql = sql + " and o.receiverStreetAddress like '%" + DbUtil.OerateSpecialChar(orderquerydto.ReceiverStreetAddress.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.ReceiverPhone))
                {
                    sql = sql + " and o.receiverPhone like '%" + DbUtil.OerateSpecialChar(orderquerydto.ReceiverPhone.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.ReceiverMobile))
                {
                    sql = sql + " and o.receiverMobile like '%" + DbUtil.OerateSpecialChar(orderquerydto.ReceiverMobile.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.LogisticsNo))
                {
                    // The logistics number must match exactly, unlike the LIKE filters around it.
                    sql = sql + " and o.logisticsNo = '" + orderquerydto.LogisticsNo.Replace("'", "''") + "' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.ReceiverName))
                {
                    sql = sql + " and o.ReceiverName like '%" + DbUtil.OerateSpecialChar(orderquerydto.ReceiverName.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(orderquerydto.ProductName))
                {
                    // The product name matches when any of the order's product rows contains it.
                    sql = sql + " and o.id in (select p2.bill_order_id from bill_orderProduct as p2 where p2.ProductName like '%" + DbUtil.OerateSpecialChar(orderquerydto.ProductName.Replace("'", "''")) + "%' and p2.bill_order_id=o.id)";
                }
                if (orderquerydto.AppraiseState != -1)
                {
                    sql = sql + " and o.AppraiseState=" + orderquerydto.AppraiseState;
                }
                if (orderquerydto.OrderRemarkFlag != -1)
                {
                    sql = sql + " and o.OrderRemarkFlag=" + orderquerydto.OrderRemarkFlag;
                }

                // Trade time always takes {0} and {1}, because it is the first in this branch to
                // add parameters. A missing start is passed as DateTime.MinValue and a missing end
                // as DateTime.MaxValue.
                if (orderquerydto.TradeTimeStart != DateTime.MinValue || orderquerydto.TradeTimeEnd != DateTime.MinValue)
                {
                    sql = sql + " and o.TradeTime between {0} and {1}";
                    parames.Add(orderquerydto.TradeTimeStart.ToShortDateString());
                    parames.Add((orderquerydto.TradeTimeEnd == DateTime.MinValue ? DateTime.MaxValue : orderquerydto.TradeTimeEnd).ToShortDateString());
                    
                }
                if (orderquerydto.PayTimeStart != DateTime.MinValue || orderquerydto.PayTimeEnd != DateTime.MinValue)
                {

                    // Placeholder numbers come from parames.Count before the adds, which keeps
                    // them aligned with the array: with trade and pay ranges set, pay uses {2} and
                    // {3}. Here a missing bound of either kind is passed as DateTime.MinValue.
                    sql = sql + " and o.PayTime  between {" + parames.Count + "} and {" + (parames.Count + 1) + "}";
                    parames.Add(orderquerydto.PayTimeStart.ToShortDateString());
                    parames.Add(orderquerydto.PayTimeEnd.ToShortDateString());

                }
                if (orderquerydto.DeliveryTimeStart != DateTime.MinValue || orderquerydto.DeliveryTimeEnd != DateTime.MinValue)
                {

                    sql = sql + " and o.DeliveryTime between {" + parames.Count + "} and {" + (parames.Count + 1) + "}";
                    parames.Add(orderquerydto.DeliveryTimeStart.ToShortDateString());
                    parames.Add(orderquerydto.DeliveryTimeEnd.ToShortDateString());

                }
            }
            //累加可以符合其他的查询条件如退款单退款状态
            object[] oparames = new object[parames.Count];
            for (int i = 0; i < parames.Count; i++)
            {
                oparames[i] = parames[i];
            }

            // strWhere is appended verbatim after the built conditions and before order by
            // o.state, so any connector it needs must come with it.
            sql = sql + strWhere+ " order by o.state ";
            //use custom sql
            table = new EntityCustom().FindDtBySql(sql, oparames, orderListDTO.Pageindex, orderListDTO.PageSize);

            // keyId maps each order id on the page to its row index for the product merge; Add
            // throws if an id repeats.
            Dictionary<string, int> keyId = new Dictionary<string, int>();
       
            string ids = "";
            for (int i = 0; i < table.Rows.Count; i++)
            {
                keyId.Add(table.Rows[i]["id"].ToString(),i);
                if (i == 0)
                {
                    ids = ids +table.Rows[i]["id"].ToString();
                }
                else
                {
                    ids = ids+ "," + table.Rows[i]["id"].ToString();
                }        
            }
            // An empty page returns at once, without the productName column and without the state
            // reordering.
            if (ids == "")
                return table;
            // The product query is limited to the ids on this page.
            string productsql = "select o2.id,p2.productname from bill_order o2,bill_orderProduct as p2 where o2.id=p2.bill_order_id and o2.id in ("+ids+")";

            DataTable productNames = new EntityCustom().FindDtBySql(productsql);
            // Orders with no product rows keep a null productName.
            DataColumn productColume = new DataColumn("productName");
            table.Columns.Add(productColume);

            string tempColumnValue = "";
            DataRow tempRow = null;
            bool isSetValue = false;
            bool isMuchMore = true;
            // Consecutive product rows with the same order id are merged: the second name produces
            // "[多件] A + B" and further names append " + C". When the id changes, the finished text
            // goes to the previous order's row, and the last row writes its own group. For rows
            // (1,A),(1,B),(1,C),(2,D), order 1 gets "[多件] A + B + C" and order 2 gets "D".
            foreach (DataRow nameRow in productNames.Rows)
            {
                if (tempRow == null)
                {
                    tempRow = nameRow;
                    tempColumnValue = nameRow["productName"].ToString();
                }
                else
                {
                    if (tempRow["id"].ToString() == nameRow["id"].ToString())
                    {
                        // isSetValue is set to false just before the test, so only isMuchMore
                        // decides between adding the [多件] prefix and appending.
                        isSetValue = false;
                        if (isSetValue == false && isMuchMore != false)
                        {
                            tempColumnValue = "[多件] " + tempColumnValue + " + " + nameRow["productName"].ToString();
                            isMuchMore = false;
                        }
                        else if ((isSetValue == false && isMuchMore == false))
                        {
                            tempColumnValue = tempColumnValue + " + " + nameRow["productName"].ToString();
                        }
                    }
                    if (tempRow["id"].ToString() != nameRow["id"].ToString())
                    {
                        table.Rows[keyId[tempRow["id"].ToString()]]["productName"] = tempColumnValue;
                        tempRow = nameRow;
                        tempColumnValue = nameRow["productName"].ToString();
                        isSetValue = true;
                        isMuchMore = true;
                    }
                }
                if (productNames.Rows.IndexOf(nameRow) == productNames.Rows.Count - 1)
                {
                    table.Rows[keyId[nameRow["id"].ToString()]]["productName"] = tempColumnValue;
                }
            }

            // Clone copies only the schema. Rows with state 1 are imported first and all others
            // after them, and each group keeps the order the query returned.
            DataTable newTable = table.Clone();
            DataRow[] sendRows = table.Select("state=1");
            foreach (DataRow row in sendRows)
            {

                newTable.ImportRow(row);
            }
            DataRow[] elseRows = table.Select("state<>1");
            foreach (DataRow row in elseRows)
            {
                newTable.ImportRow(row);
            }
            return newTable;
                
        }
    }
}
