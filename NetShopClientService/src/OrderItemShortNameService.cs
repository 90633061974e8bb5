/*
 * Lists, deletes and renames item short names stored in bill_itemShortName. The list query keeps
 * only rows of the current login user and adds optional short-name, item-name and shop filters.
 * Save only edits the short name of a row that already exists.
 */
using System;
using NetShop.Client.DTO;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class OrderItemShortNameService : BaseService
    {
        /// <summary>
        /// 获取 商品简称信息 列表
        /// </summary>
        /// <param name="shortName"></param>
        /// <param name="itemName"></param>
        /// <param name="shopID"></param>
        /// <returns></returns>
        public DataTable GetItemShortNameList(string shortName, string itemName, int shopID)
        {
            // The left join keeps short-name rows whose shop is missing, with null shopId and
            // shopName. The user name has its single quotes doubled before being quoted.
            string sql = @"SELECT a.id, a.itemName, a.itemShortName, a.code, a.onlineKey,b.id as shopId,b.name as shopName FROM bill_itemShortName a left join sys_shop b on a.shopid=b.id where a.sszgusername='" + LoginOnLine.CurLoginUser.UserName.Replace("'", "''") + "'";

            if (!string.IsNullOrEmpty(shortName))
            {
                // Filter text passes through DbUtil.OerateSpecialChar and is placed between %
                // wildcards, so a match anywhere in the column qualifies.
                sql += " and a.itemshortname like '%" + DbUtil.OerateSpecialChar(shortName) + "%'";
            }

            if (!string.IsNullOrEmpty(itemName))
            {
                sql += " and a.itemName like '%" + DbUtil.OerateSpecialChar(itemName) + "%'";
            }

            // A shopID of 0 or less means no shop filter.
            if (shopID > 0)
            {
                sql += " and a.shopid=" + shopID;
            }

            return DbUtil.FindDtBySql(sql);

        }

        /// <summary>
        /// 删除 商品简称
        /// </summary>
        /// <param name="id"></param>
        public void DelItemShortName(int id)
        {
            new Entity("bill_itemShortName").DeleteByKey(id);
        }

        public void SaveOrUpdateItemShortName(OrderItemShortNameDTO dto)
        {
            // A null dto is ignored. If no row has dto.ID, nothing is inserted, and only
            // itemShortName and modifytime are changed on an existing row.
            if (dto == null)
            {
                return;
            }

            Entity etShort = new Entity("bill_itemShortName").FindByKey(dto.ID);

            if (etShort != null)
            {
                etShort["itemShortName"] = dto.ItemShortName;
                etShort["modifytime"] = DateTime.Now;
                etShort.UpdateByKey();
            }

        }
    }
}
