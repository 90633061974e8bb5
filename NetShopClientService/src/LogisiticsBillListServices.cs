/*
 * Reads and deletes the current user's logistics bills in bill_logistics, scoping list and count
 * queries by the logged-in user name with single quotes doubled. The list query builds a where
 * clause from an optional query DTO and fetches one page through Entity. It then adds an orderCode
 * column assembled from the bill_logisticsOrder links to bill_order. Deletion runs in one
 * transaction that removes link rows before the bill, then deletes the bill's file from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    public class LogisiticsBillListServices:BaseService
    {
        /// <summary>
        /// 获取快递单字段信息，动态展示结果集给前端页面
        /// </summary>
        /// <param name="fieldName">显示的字段</param>
        /// <returns>含有编码和描述的记录集</returns>
        public IList<Entity> GetLogisticsField(string[] fieldName)
        {

            IList<Entity> entity = null;
            
            // The fieldName array is passed to FindByWhere together with the owner filter, so only
            // the current user's bills are returned.
            entity = new Entity("bill_logistics").FindByWhere("renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''")+"'", fieldName);
            
            return entity;
        }

        /// <summary>
        /// 根据快递单主键获取快递单编码和描述，提供修改快递单的数据加载
        /// </summary>
        /// <param name="id">快递单主键</param>
        /// <returns>对应主键的快递单实体据</returns>
        public Entity GetSpecificRowFromLogistics(int id)
        {

            Entity entity = null;
            // Filters on id alone with no owner condition, so any bill id can be loaded.
            entity = new Entity("bill_logistics").GetFirstByWhere("id="+id);
            return entity;

        }

        /// <summary>
        /// 根据查询条件DTO获取快递单记录集
        /// </summary>
        /// <param name="billListDTO">快递单查询DTO</param>
        /// <returns>快递单记录集</returns>
        public DataTable GetLogisticsListByBillListDTO(LogisiticsBillListDTO billListDTO)
        {
            DataTable table = new DataTable();
            //生成查询条件
            string sql = "bill_logistics.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''")+"' ";
            LogisiticsBillQueryDTO billquerydto = billListDTO.BillQueryDTO;
            // With no query DTO the page is filtered by owner only. Otherwise each non-empty text
            // field adds a condition, with quotes doubled and LIKE values passed through
            // DbUtil.OerateSpecialChar.
            if (billquerydto == null)
            {
                table = new Entity("bill_logistics").FindDtByWhere(sql, billListDTO.Pageindex, billListDTO.PageSize);
            }
            else
            {
                if (!string.IsNullOrEmpty(billquerydto.ShopName))
                {
                    sql = sql + " and shopName='" + billquerydto.ShopName.Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(billquerydto.OrderNo))
                {
                    // An order number selects a bill when any order linked through
                    // bill_logisticsOrder has a code containing it.
                    sql = sql + " and  id in(select bill_logistics_id from bill_logisticsOrder where bill_order_id in (select id from bill_order where orderCode like '%" + DbUtil.OerateSpecialChar(billquerydto.OrderNo.Replace("'", "''")) + "%'))";
                }
                if (!string.IsNullOrEmpty(billquerydto.ReceiverName))
                {
                    sql = sql + " and receiverName like '%" + DbUtil.OerateSpecialChar(billquerydto.ReceiverName.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(billquerydto.LogisticsCompany))
                {
                    sql = sql + " and shipCompanyName like '%" + DbUtil.OerateSpecialChar(billquerydto.LogisticsCompany.Replace("'", "''")) + "%' ";
                }
                if (!string.IsNullOrEmpty(billquerydto.ProductName))
                {
                    sql = sql + " and  id in(select bill_logistics_id from bill_logisticsOrder where bill_order_id in (select bill_order_id from bill_orderProduct where productName like '%" + DbUtil.OerateSpecialChar(billquerydto.ProductName.Replace("'", "''")) + "%'))";
                }

                // DateTime.MinValue marks an unset bound. Both CreatedTime bounds are compared
                // against modifyTime, and the values are written with ToString in the current
                // culture's format.
                if (billquerydto.CreatedTimeStart != DateTime.MinValue || billquerydto.CreatedTimeEnd != DateTime.MinValue)
                {
                    if (billquerydto.CreatedTimeStart != DateTime.MinValue)
                    {
                        sql = sql + " and modifyTime >= '" + billquerydto.CreatedTimeStart.ToString() + "'";
                    }
                    if (billquerydto.CreatedTimeEnd != DateTime.MinValue)
                    {
                        sql = sql + " and modifyTime <= '" + billquerydto.CreatedTimeEnd.ToString() + "'";
                    }

                }
                if (!string.IsNullOrEmpty(billListDTO.BillQueryDTO.ColunmSortSQl))
                {
                    // The sort text is appended verbatim after the filters.
                    sql += billListDTO.BillQueryDTO.ColunmSortSQl;
                }

                table = new Entity("bill_logistics").FindDtByWhere(sql, billListDTO.Pageindex, billListDTO.PageSize);
            }
            // The link query reads all bill-order links without an owner filter; each page row is
            // then matched to them with a DataTable Select on id.
            string getOrderSql = "select b.bill_logistics_id as id,o.orderCode from bill_logisticsOrder b,bill_order o where  b.bill_order_id=o.id";
            DataTable orders = new EntityCustom().FindDtBySql(getOrderSql);
            DataColumn orderCodeColumn = new DataColumn("orderCode");
            table.Columns.Add(orderCodeColumn);
            foreach (DataRow row in table.Rows)
            {
                string id = row["id"].ToString();
                DataRow[] rows = orders.Select("id=" + id);
                string resultOrderCode = "";
                // Several linked orders are joined as "[多件] A + B + C", a single one gives just
                // its code, and none leaves an empty string.
                if (rows.Length > 1)
                {

                    foreach (DataRow orderCodeRow in rows)
                    {
                        if (resultOrderCode == "")
                        {
                            resultOrderCode = "[多件] " + orderCodeRow["orderCode"].ToString();

                        }
                        else
                        {
                            resultOrderCode = resultOrderCode + " + " + orderCodeRow["orderCode"].ToString();
                        }

                    }
                }
                else if (rows.Length == 1)
                {
                    resultOrderCode = rows[0]["orderCode"].ToString();
                }

                row["orderCode"] = resultOrderCode;

            }
            return table;
        }

        /// <summary>
        /// 获取当前用户的快递单数量
        /// </summary>
        /// <returns>快递单数量</returns>
        public int GetCountByBillListDTO()
        {
            int count = 0;
            //生成查询条件
            string sql = "select count(id) from bill_logistics where bill_logistics.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' ";
            count = DbUtil.GetIntBySql(sql);
            return count;
        }

        /// <summary>
        /// 根据批量的快递单主键删除掉记录集
        /// </summary>
        /// <param name="ids">快递单主键</param>
        public void DeleteBills(string[] ids)
        {
            // An empty array returns without opening a transaction.
            if (ids.Length < 1)
                return;
            IDbHelper tran = DbHelperFactory.GetDbHelper();
            try
            {
                tran.BeginTransaction();
                foreach (string id in ids)
                {
                    // A non-numeric id throws here, and the catch turns that into a rollback and
                    // rethrow.
                    int billId = int.Parse(id);
                    Entity logisticsBill = new Entity("bill_logistics",tran).FindByKey(id);
                    IList<int> orderlogidlist = new Entity("bill_logisticsOrder").FindIdsByWhere("bill_logistics_id="+billId);
                    // Link rows are deleted one by one inside the transaction before the bill
                    // itself is deleted.
                    foreach (int order in orderlogidlist)
                    {
                        Entity eorder = new Entity("bill_logisticsOrder",tran);
                        eorder.DeleteByWhere("id="+order);
                    }
                    logisticsBill.DeleteByKeyContainChild(id);
                    // The file path is the bill's logisticsUrl under
                    // AppConfig.CurrentDomainDirectory. The file is removed before Commit, so a
                    // rollback caused by a later id does not restore it.
                    string fileDir = AppConfig.CurrentDomainDirectory +"\\"+ logisticsBill.GetString("logisticsUrl");
                    if (System.IO.File.Exists(fileDir))
                    {
                        System.IO.File.Delete(fileDir);
                    }
                }
                tran.Commit();
               
            }
            catch (Exception ex)
            {
                // The transaction is rolled back and the error logged, and the bare throw passes
                // the original exception and stack to the caller.
                tran.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex, "删除快递单以及相应快递单订单失败，");
                throw;
            }

            
        }

    }
}
