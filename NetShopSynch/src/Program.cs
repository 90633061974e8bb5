/*
 * Entry point for the task runner. It initialises the application, records the watch process name
 * from the first argument, and logs in as the most recent local user. Only after that login
 * succeeds does it open SynchForm.
 */
using System;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    static class Program
    {
        /// <summary>
        /// 上传下载任务执行程序的主入口点，由监控服务启动
        /// </summary>
        /// <param name="args">监控服务的进程名</param>
        [STAThread]
        static void Main(string[] args)
        {
            AppUtil.InitialApplication();
            //监控服务的进程名，任务执行前向它申请
            if (args.Length > 0)
            {
                ProcessUtil.WatchProcessName = args[0];
            }
            //以本机最近登录的用户（监控服务登录的用户）登录，没有登录用户时不启动
            if (LoginOnLine.GetLoginUserAndLogin() == null)
            {
                return;
            }
            AppUtil.StartAppForm(new SynchForm());
        }
    }
}
