using System;
using DataUtil;
using Renrafen.CommonUtil;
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
            //以监控服务登录的用户（本机最近登录的用户）登录，没有登录用户时不启动
            Entity userEntity = new Entity("sys_user").GetFirstByWhere("1=1 order by latestLoginTime desc");
            if (userEntity == null)
            {
                return;
            }
            string password = System.Text.Encoding.UTF8.GetString(Base16.Hex2Byte(userEntity["password"].ToString()));
            if (!LoginOnLine.Login(userEntity.GetString("username"), password, 0))
            {
                return;
            }
            AppUtil.StartAppForm(new SynchForm());
        }
    }
}
