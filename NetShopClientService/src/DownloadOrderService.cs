/*
 * Builds order, complaint and after-sales state lists as DataTables for a given system id, for use
 * as selectable states when downloading orders. One system id reads its 'ddzt' items directly from
 * sys_sysEnumItem filtered by that id, and the others use the shared GetEnumDt lookup.
 * GetAmazonOrderStateData reshapes the 'ddzt' items into a value/display-name table and appends an
 * extra state at the end.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataUtil;
using System.Collections;
using NetShopEngine;

namespace NetShop.Client.Service
{
    public class DownloadOrderService:BaseService
    {
        public DataTable GetOrderStateDate(int sysId)
        {
            // Only this system's order states are read straight from sys_sysEnumItem with a sysId
            // filter; every other system gets the 'ddzt' list that GetEnumDt returns.
            if (sysId == (int)SysInfoEnum.Pinju)
            {
                Entity en = new Entity(" sys_sysEnumItem");
                return en.FindDtByWhere("enumTypeCode= 'ddzt' and sysid = " + sysId);

            }
            else
            {
                return GetEnumDt("ddzt");

            }
        }

        public DataTable GetComplainStateDate(int sysId)
        {
            return GetEnumDt("pjzt");
        }

        public DataTable GetSalesServiceStateDate(int sysId)
        {
            return GetEnumDt("shfw");

        }


        /// <summary>
        /// Values are compared after trimming and lower-casing. The unshipped row gets a fixed
        /// label that also covers partial shipping, and partiallyshipped rows are dropped. For
        /// example, items Unshipped, PartiallyShipped and Shipped give the rows Unshipped (merged
        /// label), Shipped and then InvoiceUnconfirmed.
        /// </summary>
        public DataTable GetAmazonOrderStateData(int sysId)
        {
            Entity en = new Entity(" sys_sysEnumItem");
            IList<Entity> list = en.FindByWhere("enumTypeCode= 'ddzt' and sysid = "+sysId);
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("enumItemName");
            foreach (var entity in list)
            {
                if ( entity.GetString("value").Trim().ToLower()=="unshipped" )
                {
                    DataRow stateRow = dt.NewRow();
                    stateRow["value"] = entity.GetString("value").Trim();
                    stateRow["enumItemName"] = "未发货和部分发货";
                    dt.Rows.Add(stateRow);
                }
                else if(entity.GetString("value").Trim().ToLower()=="partiallyshipped" )
                   continue ;
                else
                {
                    DataRow stateRow = dt.NewRow();
                    stateRow["value"] = entity.GetString("value").Trim();
                    stateRow["enumItemName"] = entity.GetString("enumItemName").Trim();
                    dt.Rows.Add(stateRow);
                }
              
            }
            // The InvoiceUnconfirmed row is added last on every call, even when no enum items were
            // found.
            DataRow row = dt.NewRow();
            row["enumItemName"] = "已发货，需确认发票";
            row["value"] = "InvoiceUnconfirmed";
            dt.Rows.Add(row);
           return dt;
        }
    }
}
