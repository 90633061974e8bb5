/*
 * Reads logistics bills together with their orders and products for display, building SQL text and
 * running it through the DbUtil, Entity and EntityCustom helpers. Text values pass through
 * EscapeSql, which doubles single quotes, before they are placed inside quoted SQL literals.
 * GetBillDetail combines the single bill row and its orders into one DataSet. GetOrderssByBillId
 * finds orders either through the bill_logisticsOrder link table or by order code, keeps only
 * non-deleted orders of the logged-in user, and appends a merged productName column. The product
 * queries by order code change their column set depending on whether sysId equals the Amazon value
 * of SysInfoEnum.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;

#endregion

namespace NetShop.Client.Service
{
    public class LogisiticsBillDetailService : BaseService
    {
        /// <summary>
        ///     获取指定ID的物流单信息
        /// </summary>
        /// <param name="id">物流单id</param>
        /// <returns></returns>
        public DataTable GetSingleRowBillTableById(int id)
        {
            var table = new DataTable();
            // Returns every column of the bill_logistics rows whose id matches. GetBillDetail
            // renames this table to "bills".
            table = DbUtil.FindDtBySql("select * from bill_logistics where id=" + id);
            return table;
        }

        public Entity GetSingleRowBillEntityById(int id)
        {
            Entity user = null;
            // GetFirstByWhere yields the first bill_logistics entity that matches the id
            // condition.
            user = new Entity("bill_logistics").GetFirstByWhere("id=" + id);
            return user;
        }

        /// <summary>
        ///     根据物流单ID获取相应的订单信息
        /// </summary>
        /// <param name="billId">物流单ID</param>
        /// <returns></returns>
        public DataTable GetOrderssByBillId(int billId, string orderCode)
        {
            DataTable table = new DataTable();
            string orderIds = string.Empty;
            // A null orderCode means the orders are found through the link table by billId. A
            // non-null orderCode skips the link table and filters by that code instead, so billId
            // is not used on that path.
            if (orderCode == null)
            {
                DataTable dt_ids = new Entity("bill_logisticsOrder").FindDtByWhere("bill_logistics_id=" + billId,
                    new[] {"bill_order_id"});
                // Joins the linked order ids into a comma list for the IN clause. For example,
                // link rows 5 and 9 give "5,9".
                for (int i = 0; i < dt_ids.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(orderIds))
                    {
                        orderIds = dt_ids.Rows[i]["bill_order_id"].ToString();
                    }
                    else
                    {
                        orderIds = orderIds + "," + dt_ids.Rows[i]["bill_order_id"].ToString();
                    }
                }
            }
            else
            {
                orderIds = orderCode.ToString();
            }

            // newPayment takes curPayment and falls back to payment when curPayment is NULL. The
            // LEFT joins keep orders that have no address, shop or district row. Only orders with
            // isDelete = 0 that belong to the trimmed, quote-escaped login user name are returned.
            string sql = @"SELECT 
                CASE WHEN o.curPayment IS NULL THEN o.payment ELSE o.curPayment END AS newPayment,o.*,
                a.city, a.contact, a.streetAddress, a.telephone, a.mobile, a.zip, a.companyName, 
                s.name AS ShopName, d.district AS deliveryCity
                FROM bill_order AS o LEFT OUTER JOIN
                bill_deliveryAddress AS a ON o.deliveryAddressId = a.id LEFT OUTER JOIN
                sys_shop AS s ON o.shopId = s.id LEFT OUTER JOIN
                sys_sysDistrict AS d ON a.city = d.id
               WHERE (o.isDelete = 0 and o.renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName.Trim()) + @"')";

            var arry = new ArrayList();
            object[] parameters = new object[arry.Count];
            for (int i = 0; i < arry.Count; i++)
            {
                parameters[i] = arry[i];
            }
            if (orderCode == null)
            {
                // A bill with no linked orders returns null before any order query runs.
                // GetBillDetail turns that null into an empty table.
                if (string.IsNullOrEmpty(orderIds))
                {
                    return null;
                }
                // Only the link-table path sorts its results, newest trade time first.
                sql = sql + @" and o.id in(" + orderIds + @") order by o.tradeTime desc";
            }
            else
            {
                sql = sql + @" and o.orderCode='" + EscapeSql(orderCode) + "'";
            }

            table = new EntityCustom().FindDtBySql(sql, parameters);
            //解决问题 订单多商品展示问题，编辑订单以后多商品不展示出来
            Dictionary<string, int> keyValue = new Dictionary<string, int>();
            string strids = "";
            for (int i = 0; i < table.Rows.Count; i++)
            {
                keyValue.Add(table.Rows[i]["id"].ToString(), i);
                if (i == 0)
                {
                    strids += table.Rows[i]["id"].ToString();
                }
                else
                {
                    strids += "," + table.Rows[i]["id"].ToString();
                }
            }
            // When no order matches the user and the filter, the method returns null instead of an
            // empty table.
            if (strids == "")
            {
                return null;
            }
            // Produces one row per order and product pair. The loop below merges names only across
            // consecutive rows that carry the same order id.
            string strSql =
                @"select o2.id,p2.productname from bill_order o2,bill_orderProduct as p2 
            where o2.id=p2.bill_order_id and o2.id in (" + strids + ")";
            DataTable dtNew = new EntityCustom().FindDtBySql(strSql, parameters);
            var dataColumProName = new DataColumn("productName"); //添加商品名称
            // Rows that existing orders already have get DBNull in the new column. Orders with no
            // product rows keep that DBNull value.
            table.Columns.Add(dataColumProName);
            string productName = "";
            DataRow dr = null;
            bool newOrderStarted = false;
            bool singleProduct = true;
            // Builds one name per order. For example, the rows (7,A), (7,B), (7,C), (8,D) give
            // order 7 the name "[多件] A + B + C" and give order 8 the name "D".
            foreach (DataRow item in dtNew.Rows)
            {
                if (dr == null)
                {
                    dr = item;
                    productName = item["productName"].ToString();
                }
                else
                {
                    // A second product for the same order adds the "[多件]" prefix once. Each
                    // further product only appends " + name".
                    if (dr["id"].ToString() == item["id"].ToString())
                    {
                        newOrderStarted = false;
                        if (newOrderStarted == false && singleProduct != false)
                        {
                            productName = "[多件] " + productName + " + " + item["productName"];
                            singleProduct = false;
                        }
                        else if (newOrderStarted == false && singleProduct == false)
                        {
                            productName = productName + " + " + item["productName"];
                        }
                    }
                    // When the order id changes, the text gathered so far is written to the
                    // previous order's row. The state then restarts with the new row's product.
                    if (dr["id"].ToString() != item["id"].ToString())
                    {
                        table.Rows[keyValue[dr["id"].ToString()]]["productName"] = productName;
                        dr = item;
                        productName = item["productName"].ToString();
                        newOrderStarted = true;
                        singleProduct = true;
                    }
                }
                // The last row has no following row to trigger a flush, so its order is written
                // here. IndexOf does a linear search for every row.
                if (dtNew.Rows.IndexOf(item) == dtNew.Rows.Count - 1)
                {
                    table.Rows[keyValue[item["id"].ToString()]]["productName"] = productName;
                }
            }

            return table;
        }

        /// <summary>
        ///     根据订单ID获取相应的商品信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetGoodsByBillId(int id)
        {
            var table = new DataTable();
            // The product columns get Chinese display aliases. The query covers the products of
            // every order linked to logistics bill id.
            string sql = @"select op.productName as 商品名称,op.productSellProperty as 商品属性, op.nums as 数量, 
            op.totalPrice as 价格 from bill_orderProduct op where op.bill_order_id in
            (select bill_order_id from bill_logisticsOrder bl where bl.bill_logistics_id =" + id + ")";
            table.Columns.Add("序号");
            table = new EntityCustom().FindDtBySql(sql);
            return table;
        }

        /// <summary>
        ///     根据订单号
        /// </summary>
        /// <returns></returns>
        public DataTable GetGoodsByBillId(string orderCode, int sysId)
        {
            // The Amazon branch leaves out productSellProperty (商品属性). Apart from that, the two
            // queries are the same.
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                var table = new DataTable();
                string sql = @"select op.productName as 商品名称,  op.nums as 数量,
            op.totalPrice as 价格 from bill_orderProduct op where
            op.bill_order_id in (select id from bill_order o where o.orderCode ='" + EscapeSql(orderCode) + "')";
                table.Columns.Add("序号");
                table = new EntityCustom().FindDtBySql(sql);
                return table;
            }
            else
            {
                var table = new DataTable();
                string sql = @"select op.productName as 商品名称,op.productSellProperty as 商品属性,  op.nums as 数量,
            op.totalPrice as 价格 from bill_orderProduct op where
            op.bill_order_id in (select id from bill_order o where o.orderCode ='" + EscapeSql(orderCode) + "')";
                table.Columns.Add("序号");
                table = new EntityCustom().FindDtBySql(sql);
                return table;
            }
        }

        /// <summary>
        /// Turns each product row of the orders with the given code into a LoginsiticsBillProDTO.
        /// The Amazon query selects no productSellProperty column.
        /// </summary>
        public List<LoginsiticsBillProDTO> GetGoodsByBillCode(string orderCode, int sysId)
        {
            IList<EntityCustom> list = new List<EntityCustom>();
            var loginsiticsBillProDtol = new List<LoginsiticsBillProDTO>();
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                string sql = @"select op.productName,op.nums ,op.adjustFee,op.price,op.outerCode,op.skuOuterCode,
            op.totalPrice  from bill_orderProduct op where
            op.bill_order_id in (select id from bill_order o where o.orderCode ='" + EscapeSql(orderCode) + "')";
                list = new EntityCustom().FindBySql(sql);
            }
            else
            {
                string sql = @"select op.productName ,op.productSellProperty ,op.nums ,op.adjustFee,op.price,op.outerCode,op.skuOuterCode,
            op.totalPrice  from bill_orderProduct op where
            op.bill_order_id in (select id from bill_order o where o.orderCode ='" + EscapeSql(orderCode) + "')";
                list = new EntityCustom().FindBySql(sql);
            }


            // When no product is found, the method returns an empty list and never null.
            if (list.Count > 0)
            {
                foreach (var item in list)
                {
                    var dto = new LoginsiticsBillProDTO();
                    dto.adjustFee = DataConvert.ToDecimal(item["adjustFee"]);

                    dto.priPrice = DataConvert.ToDecimal(item["price"]);
                    dto.totalPrice = DataConvert.ToDecimal(item["totalPrice"]);
                    // proCode uses the SKU-level outer code and falls back to the product's outer
                    // code when that value is null or empty.
                    if (!string.IsNullOrEmpty(item.GetString("skuOuterCode")))
                    {
                        dto.proCode = item.GetString("skuOuterCode");
                    }
                    else
                    {
                        dto.proCode = item.GetString("outerCode");
                    }
                    dto.proName = item.GetString("productName");
                    dto.proSellProperty = item.GetString("productSellProperty");
                    // The quantity is kept as a string, not converted to a number.
                    dto.proNums = item.GetString("nums");

                    loginsiticsBillProDtol.Add(dto);
                }
            }
            return loginsiticsBillProDtol;
        }

        /// <summary>
        ///     获取订单相关信息=订单信息+物流单信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetBillDetail(int billId)
        {
            // The returned DataSet holds the table "bills" first and then the table "orders", so
            // consumers can read either table by name.
            var tables = new DataSet("dsBillDetail");
            DataTable table = GetSingleRowBillTableById(billId);
            table.TableName = "bills";
            tables.Tables.Add(table);

            // Passing null makes the orders come from the bill's link rows. The ?? operator
            // ensures an "orders" table always exists, even when the bill has no orders.
            DataTable order = GetOrderssByBillId(billId, null) ?? new DataTable(); //未传入订单ID
            order.TableName = "orders";
            tables.Tables.Add(order);
            return tables;
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal. For example,
            // it's becomes it''s. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
