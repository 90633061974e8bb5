/*
 * Logs the local user into the online service with a password kept in sys_user as hex text. The
 * stored value is turned back into bytes with Base16 and read as UTF-8 before LoginOnLine.Login is
 * called.
 */
using System.Text;
using System.Data.OleDb;
using System.Data;
using NetShop.Common;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Watch
{
    public class LoginService:BaseService
    {
        public bool Login()
        {

            //获取当前用户列表，是否有默认登陆用户
            Entity user = new Entity("sys_user");
            // Picks the user whose latestLoginTime is nearest to the current time, measured in
            // seconds with SQL Server functions; with no user rows the call returns false.
            Entity userDefault = user.GetFirstByWhere("1=1 order by abs(datediff(ss, getdate(), latestLoginTime))");
            if (userDefault == null) return false;

            string userName = userDefault.GetString("username");
            string value = UserConfig.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", userName);
            // Only an exact "true" in that user's RememberPwd setting allows the login; a missing
            // setting defaults to "false".
            if (value == "true")
            {
                string password = System.Text.Encoding.UTF8.GetString(Base16.Hex2Byte(userDefault["password"].ToString()));
                return LoginOnLine.Login(userName, password, 0);
            }
            return false;
        }
        /// <summary>
        /// 以工作平台传来的登录用户名登录（工作平台登录时已把密码存入本地用户表）
        /// </summary>
        public bool Login(string userName)
        {
            Entity userEntity = new Entity("sys_user").GetFirstByWhere("username={0} order by latestLoginTime desc", userName);
            if (userEntity == null) return false;

            string password = System.Text.Encoding.UTF8.GetString(Base16.Hex2Byte(userEntity["password"].ToString()));
            return LoginOnLine.Login(userName, password, 0);
        }

    }
}
