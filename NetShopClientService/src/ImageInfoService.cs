/*
 * Loads the data behind the picture check for the logged-in user and hands each result back
 * through a ref parameter: the user's live shops, the checked products whose stored counts show at
 * least one missing, empty or absent picture (optionally narrowed to one shop), and a single
 * sp_item row by key.
 */
using System;
using System.Linq;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class ImageInfoService
    {
        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal; null becomes an
            // empty string, e.g. O'Neil becomes O''Neil.
            return (value ?? "").Replace("'", "''");
        }

        public void GetShop(ref DataTable dt)
        {
            string strSql = "select id,name,sysId from sys_shop where isDelete=0 and renrafenUserName='"+EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString())+"'";
            dt = DbUtil.FindDtBySql(strSql);
        }

        public void GetCheckPicInfo(string shopId,ref DataTable dt_data)
        {
            string strSql = null;
            strSql = @"SELECT   chk_shopProduct.id, chk_shopProduct.productId, chk_shopProduct.productName,
                      chk_shopProduct.validCount, chk_shopProduct.notExistCount, chk_shopProduct.empityCount, 
                      chk_shopProduct.noPictureCount,sp_item.shopId,sp_item.state,sp_item.showUrl
                     FROM chk_shopProduct inner join sp_item on sp_item.id=chk_shopProduct.productId
                     where chk_shopProduct.del=0 and chk_shopProduct.renrafenUserName='" + EscapeSqlText(LoginOnLine.CurLoginUser.UserName.ToString()) + "'";
            //-----------------哪个店铺
            if (Convert.ToInt32(shopId) != 0)
            {
                // A shop id of "0" means every shop; any other id is parsed to an int before it
                // enters the SQL.
                strSql = strSql + " and sp_item.shopid= "+Convert.ToInt32(shopId);
            }

            //有错检测过滤
            strSql += " and (chk_shopProduct.notExistCount>0 or chk_shopProduct.empityCount>0 or chk_shopProduct.noPictureCount>0)";
            dt_data = new EntityCustom().FindDtBySql(strSql);
           
        }

        public void GetProductInfo(string itemId,ref Entity sp_item )
        {
            sp_item = new Entity("sp_item").FindByKey(itemId);
        }
    }
}
