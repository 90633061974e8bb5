/*
 * Reads and maintains product check records in chk_productValid for the logged-in user, and reads
 * items and shop categories. GetCheckCompleteInfo builds one of several SQL shapes from the shop
 * and category ids and returns the failing checks through its ref argument. DelCompleteById
 * deletes one check row. Every caller-supplied id passes through ToId before it is put into SQL,
 * so a bad id throws before any query runs.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace NetShop.Client.Service
{
    public class CompleteService
    {
        /// <summary>
        /// 获取商品检测信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="sortId">分类Id</param>
        /// <param name="CheckType">检测类型（0：产品未检测;1：产品检测）</param>
        /// <param name="dt_data">商品检测信息</param>
        public void GetCheckCompleteInfo(string shopId, string sortId, int CheckType, ref IList<EntityCustom> dt_data)
        {
            string strSql = null;

            // A missing shop or category picks the query without the sp_item join. For example,
            // shopId "5" with sortId "-1" gives this branch plus a sysId=5 filter. shopId "0" with
            // sortId "3" also lands here, with no shop filter at all.
            if (string.IsNullOrEmpty(sortId) || sortId == "-1" || string.IsNullOrEmpty(shopId) || shopId == "0")
            {
                // Only rows with valid=0 are returned, and del must equal CheckType. The user name
                // has its single quotes doubled so it stays inside the string literal.
                strSql = @"SELECT chk_productValid.id as chk_id, chk_productValid.productId as id, chk_productValid.sysId as shopId,
                       chk_productValid.productName as name, chk_productValid.valid, 
                       chk_productValid.invalidReason FROM  chk_productValid  where  chk_productValid.valid=0 
                       and chk_productValid.del=" + CheckType.ToString() + " and  chk_productValid.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.ToString().Replace("'", "''") + "'";
                if (!string.IsNullOrEmpty(shopId) && shopId != "0")
                {
                    // ToId throws a FormatException for a non-numeric shop id.
                    strSql = strSql + " and sysId=" + ToId(shopId);
                }
            }
            else if (!string.IsNullOrEmpty(shopId))
            {
                string strWhere = null;
                // Category "0" matches items with no category, whose category list is null or
                // empty.
                if (sortId == "0")
                {
                    strWhere = "sp_item.shopSortIds is null or sp_item.shopSortIds=''";
                }
                else
                {
                    // Matches the category and its direct children only. Category lists are stored
                    // as ",a,b," so "%,id,%" matches a whole id.
                    IList<Entity> dt_desc = new Entity("sys_shopSort").FindByWhere("shopId=" + ToId(shopId) + " and (id=" + ToId(sortId) + " or parentId=" + ToId(sortId) + ") and isDelete=0");
                    if (dt_desc.Count > 0)
                    {
                        foreach (Entity item in dt_desc)
                        {

                            if (string.IsNullOrEmpty(strWhere))
                            {
                                // The first matching category starts the OR chain and each later
                                // one is appended. For category 4 with child 9 this gives "like
                                // '%,4,%' or like '%,9,%'". The chain is later wrapped in
                                // parentheses so it does not merge with the AND conditions.
                                strWhere = "sp_item.shopSortIds like '%," + item.GetString("id") + ",%'";
                            }
                            else
                            {
                                strWhere = strWhere + " or sp_item.shopSortIds like '%," + item.GetString("id") + ",%'";
                            }
                        }
                    }
                    else
                    {
                        // If the category no longer exists, the category filter is dropped instead
                        // of returning nothing.
                        strWhere = "1=1";
                    }
                }
                strSql = @"SELECT chk_productValid.id as chk_id, chk_productValid.productId as id, chk_productValid.sysId as shopId,
                       chk_productValid.productName as name, chk_productValid.valid, 
                       chk_productValid.invalidReason
                       FROM  chk_productValid inner join sp_item on sp_item.id=chk_productValid.productId
                       where  chk_productValid.valid=0 and ({0}) and chk_productValid.sysId={1}
                       and  chk_productValid.renrafenUserName='{2}'  and chk_productValid.del={3}";
                // The placeholders are filled in order: the category filter, the parsed shop id,
                // the quote-escaped user name, and CheckType.
                strSql = string.Format(strSql, strWhere, ToId(shopId), LoginOnLine.CurLoginUser.UserName.ToString().Replace("'", "''"), CheckType.ToString());
            }
            else
            {
                strSql = @"SELECT chk_productValid.id as chk_id, chk_productValid.productId as id, chk_productValid.sysId as shopId,
                       chk_productValid.productName as name, chk_productValid.valid, 
                       chk_productValid.invalidReason
                       FROM  chk_productValid  where  chk_productValid.valid=0 
                       and chk_productValid.del=" + CheckType.ToString() + "  and  chk_productValid.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.ToString().Replace("'", "''") + "'";
            }

            //查询商品检测信息
            dt_data = new EntityCustom().FindBySql(strSql);
        }
        /// <summary>
        /// 获取单个商品信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public Entity GetProductEntity(string productId)
        {
            // The FindByKey result is returned without a null check.
            Entity item = new Entity("sp_item").FindByKey(productId);
            return item;
        }
        /// <summary>
        /// 删除商品检测信息
        /// </summary>
        /// <param name="data_id">待检测商品Id</param>
        /// <returns>检测结果</returns>
        public bool DelCompleteById(string data_id)
        {
            bool isSuccess = false;
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            // The delete below runs on its own Entity, while Commit and Rollback act on this
            // helper.
            helper.BeginTransaction();
            try
            {
                // This entity is not given the transaction helper.
                Entity entity = new Entity("chk_productValid");
                // A non-numeric data_id throws from ToId before the delete is attempted.
                entity.DeleteByWhere("id=" + ToId(data_id));
                helper.Commit();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown after rollback, so a normal return always
                // yields true.
                helper.Rollback();
                ExceptionLog.WriteLog(ex, "删除商品检测图片失败");
                throw ex;
            }

            return isSuccess;
        }
        /// <summary>
        /// 获取店铺类别
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns>店铺类别表</returns>
        public DataTable GetShopSort(string shopId)
        {
            // All columns of every category row for the shop are returned, including rows marked
            // deleted, since isDelete is not filtered.
            string strSql = "select * from sys_shopSort where shopId=" + ToId(shopId);
            return DbUtil.FindDtBySql(strSql); ;
        }
        /// <summary>
        /// Parses a single id, after removing surrounding spaces and quotes, as an invariant long,
        /// so a non-numeric value throws a FormatException before any SQL is built.
        /// </summary>
        private static string ToId(string id)
        {
            // Surrounding spaces and then single quotes are removed before parsing. For example, "
            // '012' " becomes "012" and is returned as "12". A value beyond the long range throws
            // an OverflowException.
            return long.Parse(id.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
