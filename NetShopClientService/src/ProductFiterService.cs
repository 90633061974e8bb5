/*
 * Loads, through the ref parameters, the current user's non-deleted shop categories and
 * non-deleted shops, using NetShopEngine.LoginUser.CurrentUser with quotes doubled and without
 * trimming the name.
 */
using System;
using System.Linq;
using System.Data;

namespace NetShop.Client.Service
{
    public class ProductFiterService
    {
        /// <summary>
        /// 默认加载商品分类及店铺
        /// </summary>
        /// <param name="dt_sort"></param>
        /// <param name="dt_shop"></param>
        public void getShopSort(ref DataTable dt_sort, ref DataTable dt_shop)
        {
            //加载分类
            string sql = @"select sys_shopSort.* from sys_shopSort inner join sys_shop
                            on sys_shop.id=sys_shopSort.shopId and sys_shop.renrafenUserName='{0}'
                            where sys_shopSort.isDelete=0 ";
            //加载店铺
            dt_sort = DataUtil.DbUtil.FindDtBySql(string.Format(sql, NetShopEngine.LoginUser.CurrentUser.UserName.Replace("'", "''")));
            // The category query above checks only the category's own isDelete and not the shop's;
            // this shop query does check isDelete for the shop.
            sql = "select * from sys_shop where renrafenUserName='{0}' and isDelete=0";
            dt_shop = DataUtil.DbUtil.FindDtBySql(string.Format(sql, NetShopEngine.LoginUser.CurrentUser.UserName.Replace("'", "''")));
        }
    }
}
