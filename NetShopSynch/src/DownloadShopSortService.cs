/*
 * Removes a set of shop sorts from the database and strips them out of the item and stock rows
 * that reference them. The public method joins the sort ids into a comma list and asks the private
 * helper to rebuild shopSortIds and shopSortNames for the sp_item and mb_item rows of one shop. It
 * then deletes the sorts from sp_shopSort and mb_shopSort and writes each rebuilt row back by key.
 * Both tables share one result list, so the caller gets the entities of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载店铺分类相关服务
    /// </summary>
    public class DownloadShopSortService
    {
        /// <summary>
        /// 批理更新商品 或 库存的 shopSortIds，shopSortNames 字段
        /// </summary>
        /// <param name="dbHelper">数据库操作助手</param>
        /// <param name="lstEntSysShopSort">淘宝、天猫...数据接口下载的店铺分类中，需要删除的店铺分类实体列表</param>
        /// <param name="shopId">当前店铺ID</param>
        /// <param name="lstEntItemNeedUpdate">返回需要更新的商品或库存实体列表</param>
        /// <param name="needDeleteSysShopSortIds">返回需要删除的系统店铺分类ID列表，这些ID之间用逗号分隔</param>
        public void UpdateSpItemAndMbItemBySysShopSortIds(IDbHelper dbHelper, IList<DataUtil.Entity> lstEntSysShopSort, int shopId, ref List<Entity> lstEntItemNeedUpdate, ref string needDeleteSysShopSortIds)
        {
            // On null or empty input both ref arguments are left as the caller passed them and
            // nothing is deleted.
            if (lstEntSysShopSort == null || lstEntSysShopSort.Count <= 0)
            {
                return;
            }

            // The joined list feeds the IN clauses of both deletes below and is also handed back
            // to the caller.
            needDeleteSysShopSortIds = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "id", ',', WrapCharType.None, true);

            // Any list the caller passed in is replaced; the two calls below append the sp_item
            // entities first, then the mb_item ones.
            lstEntItemNeedUpdate = new List<Entity>();
            UpdateTableBySysShopSortIds(dbHelper, "sp_item", shopId, lstEntSysShopSort, ref lstEntItemNeedUpdate);//更新宝贝的shopSortIds和shopSortNames
            UpdateTableBySysShopSortIds(dbHelper, "mb_item", shopId, lstEntSysShopSort, ref lstEntItemNeedUpdate);//更新库存的shopSortIds和shopSortNames
            
            //现删除旧的数据，再保存新的
            DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_shopSort where shopSortId in ({0})", needDeleteSysShopSortIds), null);
            DbUtil.GetObjectBySql(dbHelper, string.Format("delete from mb_shopSort where shopSortId in ({0})", needDeleteSysShopSortIds), null);

            // Each entity carries only id and the rebuilt shopSortIds and shopSortNames, and
            // UpdateByKey writes it back to the row with that id.
            foreach (Entity entNeedUpdate in lstEntItemNeedUpdate)
            {
                entNeedUpdate.UpdateByKey();
            }
        }

        /// <summary>
        /// 更新宝贝或库存的店铺分类shopSortIds和shopSortNames字段
        /// </summary>
        /// <param name="dbHelper">数据库操作助手</param>
        /// <param name="tableName">表名</param>
        /// <param name="shopId">店铺ID</param>
        /// <param name="lstSysShopSort">系统店铺分类列表</param>
        /// <param name="lstEntItemNeedUpdate">需要更新的实体列表</param>
        private void UpdateTableBySysShopSortIds(IDbHelper dbHelper, string tableName, int shopId, IList<Entity> lstSysShopSort, ref List<Entity> lstEntItemNeedUpdate)
        {
            if (string.IsNullOrEmpty(tableName) || lstSysShopSort == null || lstSysShopSort.Count <= 0)
            {
                return;
            }

            Entity entItem = new Entity(tableName, dbHelper);
            string where = "shopId={0}";
            // Loads id and both sort columns of every row of this shop once; the per-sort matching
            // below runs on this table in memory.
            DataTable dt = entItem.FindDtByWhere(where, new object[] { shopId }, new string[] { "id", "shopSortIds", "shopSortNames" });

            if (dt == null || dt.Rows.Count <= 0)
            {
                return;
            }

            DataRow[] drs = null;
            int tempId = 0;
            string tempItemSysShopSortId = string.Empty;
            string tempItemNewShopSortIds = string.Empty;
            string tempItemNewShopSortNames = string.Empty;
            // Keyed by row id, these hold the rewritten values, so a row that holds several
            // removed sorts loses each one from the result of the previous removal rather than
            // from the stored value.
            Dictionary<int, string> dicNewShopSortIds = new Dictionary<int, string>();
            Dictionary<int, string> dicNewShopSortNames = new Dictionary<int, string>();

            foreach (Entity entSS in lstSysShopSort)
            {
                tempItemSysShopSortId = string.Concat(",", entSS.GetInt("id"), ",");//此处前后应用","把id括住，以免出现20和201查找的是一样的数据
                string sortName = string.Concat(",", entSS.GetString("sortName"), ",");

                // Example: with shopSortIds ',20,201,' and removed id 20, the pattern '%,20,%'
                // matches and the Replace below leaves ',201,'.
                drs = dt.Select(string.Format("shopSortIds like '%{0}%'", tempItemSysShopSortId));

                foreach (DataRow dr in drs)
                {
                    tempId = DataConvert.ToInt(dr["id"]);

                    if (dicNewShopSortIds.ContainsKey(tempId))
                    {
                        tempItemNewShopSortIds = dicNewShopSortIds[tempId];
                    }
                    else
                    {
                        tempItemNewShopSortIds = DataConvert.ToString(dr["shopSortIds"]);
                    }

                    if (dicNewShopSortNames.ContainsKey(tempId))
                    {
                        tempItemNewShopSortNames = dicNewShopSortNames[tempId];
                    }
                    else
                    {
                        // Stored names are not wrapped, so commas are added here to let ',name,'
                        // match the first and last names too; e.g. 'A,B' becomes ',A,B,' and
                        // removing A leaves ',B,'.
                        tempItemNewShopSortNames = string.Concat(",",DataConvert.ToString(dr["shopSortNames"]),",");
                    }

                    dicNewShopSortIds[tempId] = tempItemNewShopSortIds.Replace(tempItemSysShopSortId, ",");
                    dicNewShopSortNames[tempId] = tempItemNewShopSortNames.Replace(sortName, ",");
                }
            }

            Entity entNew = null;
            if (lstEntItemNeedUpdate == null)
            {
                lstEntItemNeedUpdate = new List<Entity>();
            }

            Dictionary<int, Entity> dicSaveEnt = new Dictionary<int, Entity>();
            foreach (KeyValuePair<int, string> kvp in dicNewShopSortIds)
            {
                entNew = new Entity(tableName, dbHelper);
                entNew["id"] = kvp.Key;
                // Trimming the outer commas shows whether any id is left: ',' after the last
                // removal trims to empty and is stored as an empty string, otherwise the value is
                // rewrapped, as in ',201,'.
                tempItemNewShopSortIds = kvp.Value.Trim(new char[]{','});

                if (string.IsNullOrEmpty(tempItemNewShopSortIds))
                {
                    entNew["shopSortIds"] = string.Empty;
                }
                else
                {
                    entNew["shopSortIds"] = string.Concat(",", tempItemNewShopSortIds, ",");
                }

                dicSaveEnt[kvp.Key] = entNew;
            }

            // The name pass reuses the entity already built for the same id, so one entity per row
            // carries both columns; names are stored without outer commas.
            foreach (KeyValuePair<int, string> kvp in dicNewShopSortNames)
            {
                if (dicSaveEnt.ContainsKey(kvp.Key))
                {
                    entNew = dicSaveEnt[kvp.Key];
                }
                else
                {
                    entNew = new Entity(tableName, dbHelper);
                }

                entNew["id"] = kvp.Key;
                entNew["shopSortNames"] = dicNewShopSortNames[kvp.Key].Trim(new char[] { ','});
                dicSaveEnt[kvp.Key] = entNew;
            }

            foreach (KeyValuePair<int, Entity> kvp in dicSaveEnt)
            {
                entNew = kvp.Value;
                entNew["id"] = kvp.Key;
                lstEntItemNeedUpdate.Add(entNew);
            }
        }
    }
}
