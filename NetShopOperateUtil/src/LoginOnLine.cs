/*
 * Holds the signed-in user and the platform app settings as static state. Login calls the user
 * service, and on success stores a new LoginUser as the current user; on failure it leaves the
 * reason in AlertInfo. GetLoginUserAndLogin reuses the current user or signs in again with the
 * most recent row of the local sys_user table, whose password column holds hex text. On exit,
 * DeleteOrUpdateLoginInfo keeps that row with a new login time or blanks its password.
 * DeleteLoginInfo removes the row entirely.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 在线登录：到用户服务登录，保存当前登录用户；本机最近登录的用户在 sys_user
    /// （username, password（Base16）, latestLoginTime）
    /// </summary>
    public class LoginOnLine
    {
        private static string tbAppKey;
        private static string tbAppSecret;

        /// <summary>
        /// 当前登录用户，未登录时为 null
        /// </summary>
        public static LoginUser CurLoginUser
        {
            get { return LoginUser.CurrentUser; }
            set { LoginUser.CurrentUser = value; }
        }

        /// <summary>
        /// 最近一次登录失败的原因
        /// </summary>
        public static string AlertInfo { get; private set; }

        #region 平台应用的设置（AppConfig/LoginOnLine）

        public static string QQAppOAuthID { get; set; }
        public static string QQSecretOAuthKey { get; set; }
        public static string AppOAuthID { get; set; }
        public static string PpSpid { get; set; }
        public static string PpSecretKey { get; set; }
        public static string PpAppId { get; set; }
        public static string PinjuAppKey { get; set; }
        public static string PinjuAppSecret { get; set; }

        public static string TbAppKey
        {
            // The setting is read from SysConfig on first use and cached; if SysConfig returns
            // null it is read again on the next access.
            get { return tbAppKey ?? (tbAppKey = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey")); }
            set { tbAppKey = value; }
        }

        public static string TbAppSecret
        {
            get { return tbAppSecret ?? (tbAppSecret = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppSecret")); }
            set { tbAppSecret = value; }
        }

        #endregion

        /// <summary>
        /// 到用户服务登录
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="softType">登录的程序（0 为本客户端）</param>
        /// <returns>登录成功为 true，否则原因在 AlertInfo</returns>
        public static bool Login(string userName, string password, int softType)
        {
            try
            {
                UserLoginResponse response = UserService.UserLogin(userName, password);
                // A null response and an error response both count as failure; AlertInfo receives
                // a fixed message or the service's own message.
                if (response == null || response.IsError)
                {
                    AlertInfo = response == null ? "登录失败，用户服务没有回应" : response.ErrorMessage;
                    return false;
                }
                LoginUser user = new LoginUser();
                user.UserName = response.UserName;
                user.Sequence = response.Sequence;
                // Only the user name and sequence are kept; the current user is replaced only on
                // success, so a failed attempt keeps any earlier login.
                LoginUser.CurrentUser = user;
                AlertInfo = null;
                return true;
            }
            catch (Exception ex)
            {
                // Network and service exceptions are logged and turned into a false result, so
                // callers only need to check the return value and AlertInfo.
                ExceptionLog.WriteLog(ex, "登录用户服务失败");
                AlertInfo = "无法连接用户服务，请检查网络：" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 返回当前登录的用户名；未登录时用本机最近登录的用户（sys_user）登录，不成功时返回 null
        /// </summary>
        public static string GetLoginUserAndLogin()
        {
            if (CurLoginUser != null)
            {
                return CurLoginUser.UserName;
            }
            // The ordering picks the row with the latest latestLoginTime; a missing row or an
            // empty password, which DeleteOrUpdateLoginInfo writes, means no automatic login.
            Entity user = new Entity("sys_user").GetFirstByWhere("1=1 order by latestLoginTime desc");
            if (user == null || string.IsNullOrEmpty(user.GetString("password")))
            {
                return null;
            }
            // The column holds hex pairs that are turned into bytes and read as UTF-8; for
            // example, 616263 gives abc.
            string password = Encoding.UTF8.GetString(Base16.Hex2Byte(user.GetString("password")));
            return Login(user.GetString("username"), password, 0) ? CurLoginUser.UserName : null;
        }

        /// <summary>
        /// 退出程序时：记住密码的用户更新最近登录时间，否则删除本机保存的密码
        /// </summary>
        public static void DeleteOrUpdateLoginInfo()
        {
            if (CurLoginUser == null)
            {
                return;
            }
            Entity user = new Entity("sys_user").GetFirstByWhere("username={0}", CurLoginUser.UserName);
            if (user == null)
            {
                return;
            }
            // Any setting value other than exactly "true", including the default "false", takes
            // the else branch and clears the stored password.
            if (UserConfig.GetUserConfig("AppConfig", "Login", "RememberPwd", "false", CurLoginUser.UserName) == "true")
            {
                user["latestLoginTime"] = DateTime.Now;
            }
            else
            {
                user["password"] = string.Empty;
            }
            // The update is written back by primary key, so only the row found for this user name
            // changes.
            user.UpdateByKey();
        }

        /// <summary>
        /// 切换用户时：删除本机保存的当前用户的登录信息
        /// </summary>
        public static void DeleteLoginInfo()
        {
            if (CurLoginUser != null)
            {
                // Deletes every sys_user row with this user name, so GetLoginUserAndLogin can no
                // longer pick it.
                new Entity("sys_user").DeleteByWhere("username={0}", CurLoginUser.UserName);
            }
        }

        /// <summary>
        /// 程序窗体的图标（程序文件的图标）
        /// </summary>
        public static Icon GetIcon()
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                if (icon != null)
                {
                    return icon;
                }
            }
            catch (Exception)
            {
                // 取不到程序图标时用系统的程序图标
            }
            // Reached when extraction throws or returns null.
            return SystemIcons.Application;
        }
    }
}
