/*
 * Builds the DataTables behind the category, product-status and recommendation lists for product
 * download, and the display text for a shop category key. GetShopCategoryByShopId turns a shop's
 * uploaded categories into a flat table where each child sits under its parent with an indented
 * name. It then puts a 全部 row and a 未分类 row on top, and the 未分类 row's KeyInShop depends on the
 * shop's sysId. GetShopCategoryText maps those same keys back to 未分类 and otherwise reads one
 * sys_shopSort row. The two enum-list methods each put a 全部 row first, and the status list also
 * drops rows by SysInfoEnum member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using System.Data;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{

    public class DownloadProductService : BaseService
    {

        /// <summary>
        /// 根据网店ID，返回当前网店的分类，并添加全部和未分类
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DataTable GetShopCategoryByShopId(int shopId)
        {
            // The shop counts only when it belongs to the logged-in user and is not deleted.
            // Quotes in the user name are doubled for the SQL literal. sysId decides the parent
            // suffix rule and the uncategorised key below.
            int sysId = DbUtil.GetIntBySql(string.Format("select sysId from sys_shop where Id = {0} and renrafenUserName = '{1}' and isDelete = 0", shopId, (OperateUtil.LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''")));

            // Ordering by parentId puts top-level rows with parentId 0 before any row with a
            // larger parentId, so those parents are in dt before their children are processed.
            DataTable dtAll = DbUtil.FindDtBySql(string.Format("select * from sys_shopSort where shopId = {0} and isUpload = 1 and isDelete = 0 order by parentId", shopId));

            // Clone copies only the schema; rows are then added one by one in tree order.
            DataTable dt = dtAll.Clone();

            //查找对应的子分类
            DataRow[] rows = null;

            int parentId = 0;

            DataRow newRow = null;

            int newRowIndex = 0;

            foreach (DataRow dr in dtAll.Rows)
            {
                parentId = Convert.ToInt32(dr["parentId"]);

                newRow = dt.NewRow();
                // A DataRow can belong to only one table, so the values are copied into a row of
                // dt instead of adding dr itself.
                newRow.ItemArray = dr.ItemArray;

                if (parentId == 0)
                {
                    //如果是父分类则直接添加
                    dt.Rows.Add(newRow);
                }
                else
                {
                    //如果是子分类则先改变名称，再添加到父分类的下一行
                    newRow["sortName"] = "     └ " + newRow["sortName"].ToString();
                    // A child whose parent is not yet in dt is dropped. For example, a row
                    // processed before its parent, because the parent has a larger parentId than
                    // this row, never appears.
                    rows = dt.Select("id = " + parentId);
                    if (rows.Length != 0)
                    {
                        newRowIndex = dt.Rows.IndexOf(rows[0]);
                        //判断当前父行是否已经改过名称
                        if (sysId != (int)SysInfoEnum.阿里巴巴 && !dt.Rows[newRowIndex]["sortName"].ToString().Contains("请选子分类"))
                        {
                            // The Contains check stops the suffix being appended again when a
                            // parent has several children. Parents of SysInfoEnum.阿里巴巴 shops never
                            // get it.
                            dt.Rows[newRowIndex]["sortName"] = dt.Rows[newRowIndex]["sortName"] + "（请选子分类）";
                        }

                        // Each child goes directly below its parent, so later children push
                        // earlier ones down: parent P with children A then B ends as P, B, A.
                        dt.Rows.InsertAt(newRow, newRowIndex + 1);
                    }
                }
            }

            //类别前添加 "全部"
            DataRow newRowAll = dt.NewRow();
            newRowAll["id"] = -1;
            newRowAll["parentId"] = -2;
            newRowAll["SortName"] = "全部";
            newRowAll["KeyInShop"] = "全部";
            // After the next insert at index 1, the table starts with 全部, then 未分类, then the
            // category tree.
            dt.Rows.InsertAt(newRowAll, 0);

            //类别前添加 "未分类"
            DataRow newRowUnknow = dt.NewRow();
            newRowUnknow["id"] = -3;
            newRowUnknow["parentId"] = -4;
            newRowUnknow["SortName"] = "未分类";
            // For any sysId not listed in these branches, KeyInShop stays at the column default.
            if (sysId == (int)SysInfoEnum.淘宝)
            {
                newRowUnknow["KeyInShop"] = "0";
            }
            else if (sysId == (int)SysInfoEnum.拍拍)
            {
                newRowUnknow["KeyInShop"] = "NONE";
            }
            else if (sysId == (int)SysInfoEnum.阿里巴巴)
            {
                newRowUnknow["KeyInShop"] = "-2";
            }
            else if (sysId == (int)SysInfoEnum.麦迪商城)
            {
                newRowUnknow["KeyInShop"] = "0";
            }
            dt.Rows.InsertAt(newRowUnknow, 1);

            return dt;
        }

        /// <summary>
        /// 根据分类获取分类全名
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetShopCategoryText(string key)
        {
            // These are the uncategorised keys that GetShopCategoryByShopId assigns, and they are
            // checked before any query.
            if (key == "0" || key == "NONE" || key == "-2")
            {
                return "未分类";
            }

            string sortFullName = string.Empty;
            string parentName = string.Empty;
            string sortName = string.Empty;
            // A null key is searched as an empty string, and only the first matching uploaded,
            // non-deleted row is used.
            Entity entity = new Entity("sys_shopSort").GetFirstByWhere(string.Format(" where (keyInShop='{0}' and isUpload = 1 and isDelete = 0)", (key ?? string.Empty).Replace("'", "''")));
            if (entity != null)
            {

                parentName = entity.GetString("parent");
                sortName = entity.GetString("sortName");
                if (!string.IsNullOrEmpty(parentName))
                {
                    // For parent "A" and sortName "B" the result is "A>>B". When no row matches,
                    // the empty string is returned.
                    sortFullName = parentName + ">>" + sortName;
                }
                else
                {
                    sortFullName = sortName;
                }
            }
            return sortFullName;
        }

        /// <summary>
        /// 根据不同的网店系统，返回商品状态
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetProductStatusBySysId(int sysId)
        {
            DataTable dt = DbUtil.FindDtBySql(string.Format("SELECT * from sys_enumItem where enumTypeCode = 'spzt' and del = 0"));

            //商品状态类型前添加 "全部"
            DataRow newRowAll = dt.NewRow();
            newRowAll["EnumItemName"] = "全部";
            newRowAll["Value"] = "全部";
            dt.Rows.InsertAt(newRowAll, 0);

            // For these four systems the 历史商品 row must exist, because an empty Select result makes
            // friendRow[0] throw.
            if (SysInfoEnum.淘宝 == SysInfoGetter.GetSysInfo(sysId) || SysInfoEnum.拍拍 == SysInfoGetter.GetSysInfo(sysId) || SysInfoEnum.阿里巴巴 == SysInfoGetter.GetSysInfo(sysId) || SysInfoEnum.麦迪商城 == SysInfoGetter.GetSysInfo(sysId))
            {
                DataRow[] friendRow = dt.Select("EnumItemName = '历史商品'");
                dt.Rows.Remove(friendRow[0]);

                if (SysInfoEnum.麦迪商城 == SysInfoGetter.GetSysInfo(sysId))
                {
                    // 麦迪商城 also drops the 待你处理的违规商品 row, which likewise must be present.
                    DataRow[] friendUntreatedItemsRow = dt.Select("EnumItemName = '待你处理的违规商品'");
                    dt.Rows.Remove(friendUntreatedItemsRow[0]);
                }
            }

            return dt;
        }

        /// <summary>
        /// 返回推荐属性状态
        /// </summary>
        /// <returns></returns>
        public DataTable GetRecommend()
        {
            // Same pattern as the status list, but for enum type 'cctj' and with no per-system
            // filtering.
            DataTable dt = DbUtil.FindDtBySql(string.Format("SELECT * from sys_EnumItem where enumTypeCode = 'cctj' and del = 0"));

            //推荐属性状态类型前添加 "全部"
            DataRow newRowAll = dt.NewRow();
            newRowAll["EnumItemName"] = "全部";
            newRowAll["Value"] = "全部";
            dt.Rows.InsertAt(newRowAll, 0);

            return dt;
        }
    }
}
