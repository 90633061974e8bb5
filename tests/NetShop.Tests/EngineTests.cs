using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// NetShopEngine: the lookups of the stored ids (a name, another spelling of it, an id nobody knows), the text of
    /// the commands between the programs, and a command going from a sender to an accepter through sys_cmd on the
    /// configured database (every table made by DBUpdateUtil, as at a start).
    /// </summary>
    [Collection("Configured database")]
    public class EngineTests : IDisposable
    {
        private readonly int self = Process.GetCurrentProcess().Id;

        public EngineTests()
        {
            foreach (string file in new[] { new SqlCeConnection(AppConfig.SqlServerCe_Conn).DataSource, AppConfig.SqlServerCeDataSource })
            {
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, new byte[0]);
                }
            }
            DBUpdateUtil.ExcDbUpdateSql();
        }

        public void Dispose()
        {
            new Entity("sys_cmd").DeleteByWhere("acceptProcessId={0}", self);
        }

        [Fact]
        public void StoredIdsAreLookedUpUnderEverySpellingAndUnknownIdsGiveNone()
        {
            Assert.Equal(SysInfoEnum.Ralsavel, SysInfoGetter.GetSysInfo(2));
            Assert.Equal(SysInfoEnum.拍拍, SysInfoGetter.GetSysInfo("2"));
            Assert.Equal("拍拍", SysInfoGetter.GetSysNameByEnum(SysInfoEnum.RalsaVel));
            Assert.Equal(SysInfoEnum.无, SysInfoGetter.GetSysInfo(99));
            Assert.Equal(SysInfoEnum.无, SysInfoGetter.GetSysInfo(DBNull.Value));

            Assert.Equal(ContentTypeEnum.Trade, ContentTypeGetter.GetContentType(2));
            Assert.Equal("订单", ContentTypeEnum.TaobaoOrder.GetContentNameByEnum());
            Assert.Equal(ContentTypeEnum.NONE, ContentTypeGetter.GetContentType(999));

            Assert.Equal(DownloadStateEnum.DownloadSuccess, DownloadStateGetter.GetDownloadState(4));
            Assert.Equal(DownloadStateEnum.已完成, DownloadStateGetter.GetDownloadState((object)"4"));
            Assert.Equal(DownloadStateEnum.None, DownloadStateGetter.GetDownloadState(42));
        }

        [Fact]
        public void ACommandIsItsNameAloneOrItsNameWithItsParametersAndReadsBack()
        {
            Assert.Equal("ViewLoginFlow", new ProcessSycnCmd { CmdEnum = ProcessSycnCmdEnum.ViewLoginFlow }.ToCommondText());
            Assert.Equal(ProcessSycnCmdEnum.Stop, ProcessSycnCmd.Parse("Stop").CmdEnum);

            ProcessSycnCmd cmd = new ProcessSycnCmd { CmdEnum = ProcessSycnCmdEnum.DistributeShopCmd };
            cmd.CmdParms["SHOPID"] = "7";
            cmd.CmdParms["URL"] = "http://localhost:80/a,b(c)%d";
            ProcessSycnCmd read = ProcessSycnCmd.Parse(cmd.ToCommondText());
            Assert.Equal(ProcessSycnCmdEnum.DistributeShop, read.CmdEnum);
            Assert.Equal(cmd.CmdParms, read.CmdParms);
            Assert.Null(ProcessSycnCmd.Parse("NoSuchCommand(A:1)"));
        }

        [Fact]
        public void ACommandWaitingBeforeTheAccepterStartsIsTakenAndKeptAsDone()
        {
            ProcessSycnCmd sent = new ProcessSycnCmd { CmdEnum = ProcessSycnCmdEnum.DistributeShopCmd };
            sent.CmdParms["SHOPID"] = "7";
            Assert.True(ProcessSycnCmdSender.SendCmdToProcess(self, sent));

            Recorder recorder = new Recorder();
            ProcessSycnCmdAccepter accepter = ProcessSycnCmdAccepter.GetAccepter("EngineTests");
            accepter.Start(recorder, Process.GetCurrentProcess().ProcessName);
            try
            {
                for (int i = 0; i < 100 && new Entity("sys_cmd").FindByKey(sent.Id).GetInt("excState") == 0; i++)
                {
                    Thread.Sleep(100);
                }
            }
            finally
            {
                accepter.Stop();
            }

            ProcessSycnCmd taken = Assert.Single(recorder.Taken);
            Assert.Equal(ProcessSycnCmdEnum.DistributeShop, taken.CmdEnum);
            Assert.Equal("7", taken.CmdParms["SHOPID"]);
            Assert.Equal((int)ProcessSycnCmdExcuteState.已执行, new Entity("sys_cmd").FindByKey(sent.Id).GetInt("excState"));
        }

        private class Recorder : BaseProcessSycnCmdOperater
        {
            public readonly List<ProcessSycnCmd> Taken = new List<ProcessSycnCmd>();

            protected override bool OperateFact(ProcessSycnCmd processSycnCmd)
            {
                this.Taken.Add(processSycnCmd);
                return base.OperateFact(processSycnCmd);
            }
        }
    }
}
