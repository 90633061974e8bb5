/*
 * Copies stock data from imported DataRows into two tables through the Entity data layer, and
 * answers stock queries for a product code. SaveBkInfo and SaveBkInfoWgqty each upsert one row: a
 * lookup by key columns decides between inserting a full record and updating only quantity and
 * timestamp fields, and any exception becomes a false result. DelBkInfo removes records for a
 * batch of product codes in one parameterized delete. GetBkInfoFromDt reads a shared in-memory
 * table held by OperateUtil.GetPellevoBkInfo and loads it on first use, while GetBkInfo and
 * GetWaitSendNums query the database directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    public class ImportPellevoBkInfoService : BaseService
    {
        /// <summary>
        ///  保存百科明细库存信息
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool SaveBkInfo(DataRow row)
        {
            try
            {
                Entity entity = new Entity("sys_Bkinfokcmx");
                // The lookup is keyed on product code plus department code, so there is one record
                // per product per department; a null result means no such row exists yet.
                entity = entity.GetFirstByWhere("spcode = {0} and bmcode = {1}", row["sp_code"].ToString(), row["bm_code"].ToString());
                if (entity == null)
                {
                    entity = new Entity("sys_Bkinfokcmx");
                    entity["spcode"] = DataConvert.ToString(row["sp_code"]);
                    entity["spname"] = DataConvert.ToString(row["sp_name"]);
                    entity["spsapril"] = DataConvert.ToInt(row["sp_sa_pri1"]);
                    entity["cbsname"] = DataConvert.ToString(row["cbs_name"]);
                    entity["skname"] = DataConvert.ToString(row["sk_name"]);
                    entity["spkname"] = DataConvert.ToString(row["sp_k_name"]);
                    entity["bmcode"] = DataConvert.ToString(row["bm_code"]);
                    entity["kcqty"] = DataConvert.ToInt(row["kc_qty"]);
                    entity["modifyDate"] = DateTime.Now;
                    entity.Insert();
                }
                else
                {
                    // An existing record only gets a new quantity and modifyDate; name, price and
                    // publisher columns keep the values written at insert.
                    entity["kcqty"] = DataConvert.ToInt(row["kc_qty"]);
                    entity["modifyDate"] = DateTime.Now;
                    entity.UpdateByKey();
                }
            }
            catch (Exception)
            {
                // Any failure, including a column missing from row, is reported as false rather
                // than thrown, so callers must check the result.
                return false;
            }
            return true;
        }

        public void DelBkInfo(DataTable dtDelBkInfo)
        {
            string sp_code = string.Empty;
            List<object> lstParam = new List<object>();
            foreach (DataRow row in dtDelBkInfo.Rows)
            {
                // Builds numbered placeholders that match list positions: three rows yield
                // "{0},{1},{2}," and the trailing comma is trimmed before the query is built.
                sp_code += "{" + lstParam.Count + "},";
                lstParam.Add(row["sp_code"]);
            }
            // Skips the delete for an empty table, which would otherwise produce the clause
            // "spcode in ()".
            if (lstParam.Count > 0)
            {
                new Entity("sys_Bkinfokcmx").DeleteByWhere("spcode in (" + sp_code.TrimEnd(',') + ")", lstParam.ToArray());
            }
        }

        /// <summary>
        /// 保存百科明细重量库存信息
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool SaveBkInfoWgqty(DataRow row)
        {
            try
            {
                Entity entity = new Entity("sys_Bkinfowgqty");
                // The lookup is keyed on product code alone, unlike the per-department stock
                // table.
                entity = entity.GetFirstByWhere("spcode = {0} ", row["sp_code"].ToString());
                if (entity == null)
                {
                    entity = new Entity("sys_Bkinfowgqty");
                    entity["spcode"] = DataConvert.ToString(row["sp_code"]);
                    entity["spname"] = DataConvert.ToString(row["sp_name"]);
                    entity["spsapril"] = DataConvert.ToInt(row["sp_sa_pri1"]);
                    entity["cbsname"] = DataConvert.ToString(row["cbs_name"]);
                    entity["skname"] = DataConvert.ToString(row["sk_name"]);
                    entity["spkname"] = DataConvert.ToString(row["sp_k_name"]);
                    entity["wgqty"] = DataConvert.ToInt(row["wg_qty"]);
                    entity["wgqtyold"] = DataConvert.ToInt(row["wgqty_old"]);
                    entity["istaobao"] = DataConvert.ToInt(row["taobao"]);
                    entity["isamazon"] = DataConvert.ToInt(row["amazon"]);
                    entity["isupdate"] = DataConvert.ToInt(row["update"]);
                    entity["date"] = DataConvert.ToDateTime(row["date"]);
                    entity["updatetime"] = DataConvert.ToDateTime(row["update_time"]);

                    entity["modifyDate"] = DateTime.Now;
                    entity.Insert();
                }
                else
                {
                    // Updates refresh the weight quantity and both dates; wgqtyold and the taobao,
                    // amazon and update flags are written only at insert.
                    entity["wgqty"] = DataConvert.ToInt(row["wg_qty"]);
                    entity["date"] = DataConvert.ToDateTime(row["date"]);
                    entity["updatetime"] = DataConvert.ToDateTime(row["update_time"]);
                    entity["modifyDate"] = DateTime.Now;
                    entity.UpdateByKey();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取百科明细库存信息
        /// </summary>
        /// <param name="spCode"></param>
        /// <returns></returns>
        public string GetBkInfo(string spCode)
        {
            string rslt = string.Empty;
            IList<Entity> lstentity = new Entity("sys_Bkinfokcmx").FindByWhere("spcode = {0} ", spCode);
            if (lstentity != null && lstentity.Count > 0)
            {
                foreach (Entity item in lstentity)
                {
                    // Department code and quantity are joined with no separator, one line per
                    // record; when nothing matches, an empty string is returned.
                    rslt += item.GetString("bmcode") + item.GetString("kcqty") + Environment.NewLine;
                }
            }
            return rslt;
        }

        /// <summary>
        /// 从内存table获取百科信息
        /// </summary>
        /// <param name="spCode"></param>
        /// <returns></returns>
        public string GetBkInfoFromDt(string spCode, ref string publish, ref string pricing)
        {
            string kcmx = string.Empty;
            // The first call loads the shared table; if loading fails, an empty string is returned
            // and publish and pricing are left unchanged.
            if (OperateUtil.GetPellevoBkInfo.dtBkInfoKcmx == null)
            {
                bool loaded = OperateUtil.GetPellevoBkInfo.SetPellevoBkInfo("");
                if (!loaded)
                {
                    return kcmx;
                }
            }
            // Single quotes in the code are doubled so the value stays one literal inside the
            // DataTable filter expression; a null code is treated as empty.
            DataRow[] rows = OperateUtil.GetPellevoBkInfo.dtBkInfoKcmx.Select("sp_code = '" + (spCode ?? string.Empty).Replace("'", "''") + "'");
            foreach (DataRow item in rows)
            {
                kcmx += DataConvert.ToString(item["bm_code"]) + "部门:" + DataConvert.ToString(item["kc_qty"]) + "册" + Environment.NewLine;
            }
            // Publisher and price come from the first matching row only; with no match, the ref
            // arguments keep the values the caller passed.
            if (rows.Length > 0)
            {
                publish = DataConvert.ToString(rows[0]["cbs_name"]);
                pricing = DataConvert.ToString(rows[0]["sp_sa_pri1"]);
            }
            return kcmx;
        }

        /// <summary>
        /// 获取待发商品综合信息本地统计
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetWaitSendNums(string code)
        {
            int rslt = 0;
            // Sums ordered quantities over order lines whose order is in the given state and whose
            // outer code or SKU outer code equals code; the same parameter fills both {1}
            // placeholders.
            string sql = @"SELECT SUM(p.nums) AS Waitnums FROM bill_orderProduct AS p INNER JOIN bill_order AS o ON p.bill_order_id = o.id and o.state={0} and (p.outerCode ={1} or  p.skuOuterCode={1})";
            // The state placeholder receives the numeric value of WAIT_SEND, and the scalar result
            // is passed through DataConvert.ToInt.
            rslt = DataConvert.ToInt(DbUtil.GetIntBySql(sql, (int)OperateUtil.OrderStateEnum.WAIT_SEND, code));
            return rslt;
        }
    }
}
