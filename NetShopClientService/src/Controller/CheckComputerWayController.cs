/*
 * Runs five fixed computer checks on a BackgroundWorker thread, in CheckNames order. Each result
 * is reported through MessageSend and the summary through MessageCompletedSend. CheckItem returns
 * null for a pass, or else a reason string. CheckComputer collects index, reason and pass lists
 * along with a running error count. Stop(true) ends the loop before the next item, and the
 * completion event still fires with whatever was gathered. A run does not reset errorCount, so
 * callers set it through setNumCount before starting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 电脑性能检测Controller：依次检测 IE 版本、IE 连接数、IE 缓存、上传下载最大并发任务数、虚拟内存，
    /// 每项通过 MessageSend 报告进度，结束时通过 MessageCompletedSend 报告结果
    /// </summary>
    public class CheckComputerWayController : BaseController
    {
        public delegate void MessageEventHandler(object sender, NewEventArgs e);

        public event MessageEventHandler MessageSend;
        public event MessageEventHandler MessageCompletedSend;

        private static readonly string[] CheckNames = { "检测IE浏览器的版本", "测试IE浏览器的速度", "检测IE浏览器的缓存", "检测甩手掌柜上传下载最大并发任务数", "检测虚拟内存" };

        /// <summary>
        /// Written through Stop and read by the worker loop on another thread, hence volatile.
        /// </summary>
        private volatile bool isStop;
        private int errorCount;

        public void Stop(bool isStop)
        {
            this.isStop = isStop;
        }

        public void setNumCount(int num)
        {
            this.errorCount = num;
        }

        /// <summary>
        /// 在后台线程中执行检测
        /// </summary>
        public void MyComputerCheck(BackgroundWorker worker)
        {
            // Each call adds another DoWork handler to the given worker, so a worker used twice
            // would run the check once per handler.
            worker.DoWork += delegate { CheckComputer(); };
            worker.RunWorkerAsync();
        }

        private void CheckComputer()
        {
            IList<int> indexs = new List<int>();
            IList<string> strs = new List<string>();
            IList<bool> oks = new List<bool>();
            for (int i = 0; i < CheckNames.Length && !isStop; i++)
            {
                string reason = null;
                try
                {
                    reason = CheckItem(i);
                }
                catch (Exception ex)
                {
                    WriteLog(ex, CheckNames[i] + "失败");
                    reason = ex.Message;
                }
                if (reason != null)
                {
                    errorCount++;
                }
                indexs.Add(i);
                strs.Add(reason ?? string.Empty);
                oks.Add(reason == null);

                NewEventArgs args = new NewEventArgs();
                args.ComputerCheckIndex = i + 1;
                args.ComputerCheckError = errorCount;
                args.ComputerCheckName = CheckNames[i];
                // The fraction of items done, for example 3/5 = 0.6 after the third check.
                args.ComputerCheckProgressNum = (double)(i + 1) / CheckNames.Length;
                // Each progress event gets new list copies, so later appends on the worker thread
                // do not change what a listener already received. The completion event passes the
                // lists themselves.
                args.ComputerCheckIndexs = new List<int>(indexs);
                args.ComputerCheckStr = new List<string>(strs);
                args.ComputerCheckOk = new List<bool>(oks);
                if (MessageSend != null)
                {
                    MessageSend(this, args);
                }
            }

            NewEventArgs over = new NewEventArgs();
            over.ComputerCheckIndex = indexs.Count;
            over.ComputerCheckError = errorCount;
            over.ComputerCheckName = isStop ? "性能检测已停止" : "性能检测已完成";
            over.ComputerCheckProgressNum = 1;
            over.ComputerCheckOver = true;
            over.ComputerCheckIndexs = indexs;
            over.ComputerCheckStr = strs;
            over.ComputerCheckOk = oks;
            if (MessageCompletedSend != null)
            {
                MessageCompletedSend(this, over);
            }
        }

        /// <summary>
        /// 检测一项，正常返回null，否则返回需要优化的原因
        /// </summary>
        private string CheckItem(int index)
        {
            switch (index)
            {
                case 0:
                    return AppUtil.GetIEVersion() < 8 ? "IE浏览器版本过低，建议升级到IE8或以上" : null;
                case 1:
                    return AppUtil.NeedSpeedupIE(10) ? "IE浏览器同时连接数过少，影响上传下载速度" : null;
                case 2:
                    long size = 0;
                    DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
                    if (di.Exists)
                    {
                        foreach (FileInfo fi in di.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            size += fi.Length;
                        }
                    }
                    // Sums every file under the cache folder, where 100 MB is 104857600 bytes. The
                    // size is reported in whole megabytes, for example 157286400 bytes shows as
                    // 150M.
                    return size > 100L * 1024 * 1024 ? "IE浏览器缓存过多（" + (size / 1024 / 1024) + "M）" : null;
                case 3:
                    int maxEngine = DataConvert.ToInt(GetUserConfig("NetShopSynch", "Basic", "MaxDownloadAndUploadEngine", "3"));
                    // The setting defaults to "3" when absent, so only a configured value above 3
                    // is flagged.
                    return maxEngine > 3 ? "最大并发任务数为" + maxEngine + "，建议设置为3" : null;
                default:
                    ulong totalVirtual = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalVirtualMemory;
                    // The threshold is 1 GiB of total virtual memory, which is 1073741824 bytes.
                    return totalVirtual < 1024UL * 1024 * 1024 ? "虚拟内存过小，建议设置到1G以上" : null;
            }
        }
    }
}
