/*
 * Starts the client by initialising the application and applying database updates, then shows the
 * account login and the theme login dialogs one after the other. The main form opens only when
 * both dialogs return OK.
 */
using System;
using System.Windows.Forms;
using NetShop.Common;

namespace NetShop.Client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数：无（用户或 NetShopWatch 启动）；"relogon"（切换用户后重启）；
        /// "relogon|主题名"（切换主题后重启，主题登录窗体预选该主题）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppUtil.InitialApplication();
            // 登录窗体已读写数据库（sys_user、sys_role、sys_userConfig），新装的空数据库先建表
            DBUpdateUtil.ExcDbUpdateSql();

            string roleName = string.Empty;
            // Only the first argument is read. With no arguments it is empty, so no theme is
            // preselected.
            string arg = args.Length > 0 ? args[0] : string.Empty;
            if (arg.StartsWith("relogon|"))
            {
                // For example, "relogon|abc" gives roleName "abc", while a plain "relogon" leaves
                // it empty.
                roleName = arg.Substring("relogon|".Length);
            }

            // 主题登录窗体的构造会把当前用户置为空用户，所以先构造它，再登录甩手掌柜帐号
            LoginForm1 roleLoginForm = new LoginForm1(roleName);
            LoginForm loginForm = new LoginForm();
            if (loginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Cancelling either dialog leaves Main at once, so the main form never starts.
            if (roleLoginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            AppUtil.StartAppForm(MainForm.GetMainForm());
        }
    }
}
