/*
 * Starts the upload/download watch service: after application setup it exits if another process
 * with the same name is already running, then logs a user in, and only after a successful login
 * does it open the main form.
 */
using System;
using System.Diagnostics;
using NetShop.Common;

namespace NetShop.Watch
{
    static class Program
    {
        /// <summary>
        /// 上传下载监控服务的主入口点。
        /// </summary>
        /// <param name="args">工作平台启动时传入其登录用户名；开机启动等无参数时登录记住密码的最近登录用户</param>
        [STAThread]
        static void Main(string[] args)
        {
            AppUtil.InitialApplication();
            //同一时间只运行一个监控服务
            if (NetShopEngine.ProcessUtil.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // A count above one means this process plus at least one other, so the newer
                // instance returns without logging in.
                return;
            }
            //没有登录用户时不启动
            LoginService loginService = new LoginService();
            Boolean isLogin = args.Length > 0 ? loginService.Login(args[0]) : loginService.Login();
            if (!isLogin)
            {
                return;
            }
            AppUtil.StartAppForm(new MainForm());
        }
    }
}
