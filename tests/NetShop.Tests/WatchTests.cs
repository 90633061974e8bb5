using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Watch;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// NetShopWatch's jobs, signed in as "watchtest": handing shops to workers, letting a limited number of tasks run.
    /// </summary>
    [Collection("Configured database")]
    public class WatchTests : IDisposable
    {
        private const string User = "watchtest";
        private readonly int self = Process.GetCurrentProcess().Id;

        public WatchTests()
        {
            // the database file where the settings name it (under mono the SQL CE stand-in opens that name with '/'
            // for '\'), empty as the install ships it when the test run has none there yet
            foreach (string file in new[] { new SqlCeConnection(AppConfig.SqlServerCe_Conn).DataSource, AppConfig.SqlServerCeDataSource })
            {
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, new byte[0]);
                }
            }
            DBUpdateUtil.ExcDbUpdateSql();
            LoginOnLine.CurLoginUser = new LoginUser(User, "", "", "", "");
        }

        public void Dispose()
        {
            new Entity("sys_shop").DeleteByWhere("renrafenUserName={0}", User);
            new Entity("sys_cmd").DeleteByWhere("acceptProcessId={0} or senderProcessId={0}", self);
            new Entity("sys_userConfig").DeleteByWhere("renrafenUserName={0}", User);
        }

        [Fact]
        public void TwoShopsOfOnePlatformEachGetTheirOwnWorkerAndItsDistributeCommand()
        {
            int[] shops = { NewShop("a"), NewShop("b") };
            // The controller starts "NetShopSynch.exe", looked up (under mono) in the current folder: a script of that
            // name, in a folder of its own made the current one, stands in for the worker; it goes on as a program of
            // the same name (a copy of sleep) a moment later, so that its process is named NetShopSynch, as the real
            // worker's is once it has started.
            string dir = Path.Combine(Path.GetTempPath(), "watchtest-" + self);
            Directory.CreateDirectory(Path.Combine(dir, "worker"));
            File.WriteAllText(Path.Combine(dir, "NetShopSynch.exe"), "#!/bin/sh\nsleep 1\nexec \"$(dirname \"$0\")/worker/NetShopSynch.exe\" 60\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "NetShopSynch.exe")).WaitForExit();
            File.Delete(Path.Combine(dir, "worker/NetShopSynch.exe"));
            File.Copy("/bin/sleep", Path.Combine(dir, "worker/NetShopSynch.exe"));
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            ShopDistributeController controller = ShopDistributeController.GetSingleInstance();
            try
            {
                controller.Start();
                for (int i = 0; i < 100 && new Entity("sys_shop").GetCountByWhere("renrafenUserName={0} and assignState=1", User) < 2; i++)
                {
                    Thread.Sleep(200);
                }
                // the next pass finds each shop's worker by the name stored for it and starts no other
                Thread.Sleep(8000);
            }
            finally
            {
                controller.Stop();
                Environment.CurrentDirectory = folder;
            }

            Entity first = new Entity("sys_shop").FindByKey(shops[0]);
            Entity second = new Entity("sys_shop").FindByKey(shops[1]);
            Assert.NotEqual(first.GetInt("processId"), second.GetInt("processId"));
            foreach (Entity shop in new[] { first, second })
            {
                Assert.Equal(1, shop.GetInt("assignState"));
                Assert.Equal("NetShopSynch", shop.GetString("processName"));
                string command = ProcessSycnCmdEnum.DistributeShopCmd + "(SHOPID:" + shop.GetInt("id") + ")";
                Assert.Equal(1, new Entity("sys_cmd").GetCountByWhere("commandText={0} and senderProcessId={1}", command, self));
                Assert.Equal(1, new Entity("sys_cmd").GetCountByWhere("acceptProcessId={0} and commandText={1} and excState=0 and senderProcessId={2}",
                    shop.GetInt("processId"), command, self));
                // The stand-in worker is ended.
                foreach (Process worker in Process.GetProcesses())
                {
                    if (worker.Id == shop.GetInt("processId") && !worker.HasExited)
                    {
                        worker.Kill();
                    }
                }
            }
        }

        [Fact]
        public void TasksAreAllowedUpToTheLimitAndTheNextOnceOneEnds()
        {
            // MaxDownloadAndUploadEngine keeps its default, 3; the CPU limit is lifted so that a busy machine
            // doesn't hold the answers back
            UserConfig.SetUserConfig("NetShopSynch", "Basic", "MaxCpuLimitedForSynch", "100", User);
            TaskDistributeController controller = TaskDistributeController.GetTaskDistributeController();
            controller.Start();
            try
            {
                for (int i = 1; i <= 4; i++)
                {
                    controller.ApplyExcTask(Send("APPLY_EXC_TASK", "U_99000" + i));
                }
                Assert.Equal(3, AllowedOnceSettled(3));

                controller.EndExcTask(Send("END_EXC_TASK", "U_990001"));
                Assert.Equal(4, AllowedOnceSettled(4));
            }
            finally
            {
                controller.Stop();
            }
        }

        private int NewShop(string name)
        {
            Entity shop = new Entity("sys_shop");
            shop["name"] = name;
            shop["sysId"] = 1;
            shop["isDelete"] = 0;
            shop["renrafenUserName"] = User;
            shop["assignState"] = 0;
            return shop.Insert().GetInt("id");
        }

        /// <summary>
        /// A worker's command to the Watch; this process plays both.
        /// </summary>
        private ProcessSycnCmd Send(string key, string taskKey)
        {
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = ProcessSycnCmdEnum.SimpleCmd;
            cmd.CmdParms[key] = taskKey;
            ProcessSycnCmdSender.SendCmdToProcess(self, cmd);
            return cmd;
        }

        /// <summary>
        /// The ALLOW_EXC_TASK answers sent here, once the count has reached the expected one and stayed a while.
        /// </summary>
        private int AllowedOnceSettled(int expected)
        {
            string where = "acceptProcessId={0} and commandText like {1}";
            for (int i = 0; i < 100 && new Entity("sys_cmd").GetCountByWhere(where, self, "%ALLOW_EXC_TASK%") < expected; i++)
            {
                Thread.Sleep(200);
            }
            Thread.Sleep(2000);
            return new Entity("sys_cmd").GetCountByWhere(where, self, "%ALLOW_EXC_TASK%");
        }

        [Fact]
        public void AnOpenCommandForAShopWithoutAWorkerGoesToTheWorkerStartedForIt()
        {
            int shop = NewShop("c");
            // the worker's stand-in, started from the current folder as in the test above
            string dir = Path.Combine(Path.GetTempPath(), "watchtest-open-" + self);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "NetShopSynch.exe"), "#!/bin/sh\nexec sleep 60\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "NetShopSynch.exe")).WaitForExit();
            // a page opened for the shop in the client (CommonMethod.OpenUrlUseRenrafenBrowser), as the Watch takes it
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = ProcessSycnCmdEnum.SZGBROWER_CMD;
            cmd.CmdParms.Add("OPEN_WITH_URL", "");
            cmd.CmdParms.Add("SHOPID", shop.ToString());
            cmd.CmdParms.Add("URL", "http://127.0.0.1/");
            cmd.CmdParms.Add("INFO", "page");
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                typeof(ProcessSycnCmdOperater).GetMethod("OperateFact", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(new ProcessSycnCmdOperater(null), new object[] { cmd });
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }

            int worker = new Entity("sys_shop").FindByKey(shop).GetInt("processId");
            try
            {
                Assert.NotEqual(0, worker);
                Assert.Equal(1, new Entity("sys_cmd").GetCountByWhere("acceptProcessId={0} and commandText like {1} and senderProcessId={2}",
                    worker, "%OPEN_WITH_URL%", self));
            }
            finally
            {
                if (worker > 0)
                {
                    Process.GetProcessById(worker).Kill();
                }
            }
        }
    }
}
