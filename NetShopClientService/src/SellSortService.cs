/*
 * Reads top-level system categories and a shop's chosen seller categories. It also synchronizes
 * the shop's rows in sys_shopSellSort with a selection of at most two categories. SaveSellSort
 * inserts each selected category that is missing and then deletes every other row for the shop.
 * All of its writes go through the caller's dbHelper, so the caller decides when they are
 * committed.
 */
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;
using DataUtil;
using System;

namespace NetShop.Client.Service
{
    public class SellSortService
    {
        /// <summary>
        /// 取得卖家商品的系统类目
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetSellSortBySysId(int sysId)
        {
            // Only root categories (parentId=0) are returned, ordered by name.
            string strSql = "select id,name from sys_sysSort where sysid=" + sysId + " and parentId=0 order by name asc";
            return DbUtil.FindDtBySql(strSql);
        }
        public DataTable GetSellSortByShopId(int shopId)
        {
            Entity ent = new Entity("sys_shopSellSort"); 
            return ent.FindDtByWhere("shopId=" + shopId);
        }
        #region 保存商家卖家类目
        /// <summary>
        /// 保存商家卖家类目
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="shopId"></param>
        /// <param name="lstDrSelectedSorts"></param>
        public void SaveSellSort(IDbHelper dbHelper, int shopId, List<DataRow> lstDrSelectedSorts)
        {
            // More than two selected rows throw before any database write happens.
            if (lstDrSelectedSorts.Count > 2)
            {
                throw new Exception("最多只能选择2个商品类目");
            }
            int sysSortId = 0;//系统类目Id
            string sortIds = null;//店铺类目Id，以“，”间隔
            Entity ent = null; //商家卖家类目
            // Each row must have "id" and "name" columns, and an existing shop/category pair is
            // left unchanged rather than updated.
            foreach (DataRow dr in lstDrSelectedSorts)
            {
                sysSortId = DataConvert.ToInt(dr["id"]);
                ent = new Entity("sys_shopSellSort", dbHelper).GetFirstByWhere("shopId=" + shopId + " and sortId=" + sysSortId);
                if (null == ent)//不存在，则插入
                {
                    ent = new Entity("sys_shopSellSort", dbHelper);
                    ent["sortId"] = sysSortId;
                    ent["sortName"] = DataConvert.ToString(dr["name"]);
                    ent["shopId"] = shopId;
                    ent["modifyTime"] = DateTime.Now;
                    ent.Insert();
                }
                // The IDs are joined with commas in list order, so selected IDs 3 and 8 give
                // "3,8".
                if (null == sortIds)
                {
                    sortIds = sysSortId.ToString();
                }
                else
                {
                    sortIds += "," + sysSortId.ToString();
                }
            }
            ent = new Entity("sys_shopSellSort", dbHelper);
            // With "3,8", every row for this shop whose sortId is not 3 or 8 is deleted; an empty
            // selection deletes all of the shop's rows.
            if (null != sortIds)
            {
                ent.DeleteByWhere("shopId="+ shopId + " and sortId not in("+sortIds+")");
            }
            else
            {
                ent.DeleteByWhere("shopId=" + shopId);
            }

        }
        #endregion
    }
}
