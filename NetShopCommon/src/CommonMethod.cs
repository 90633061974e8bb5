/*
 * Static helpers that pass browser requests to the NetShopWatch process and open web pages. The
 * two browser-request methods look up the shop in sys_shop and build a SZGBROWER_CMD
 * ProcessSycnCmd with string parameters. They add the shop name to the caption and hand the
 * command to SendCmdToWatch. SendCmdToWatch finds NetShopWatch, starting NetShopWatch.exe from the
 * startup folder if it is not running, and sends the command to that process id.
 * OpenUrlUseDefaultBrowser reads the http open command from the registry and falls back in steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NetShopEngine;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using Renrafen.CommonUtil;
using DataUtil;
using Microsoft.Win32;

namespace NetShop.Common
{
    public class CommonMethod
    {
        /// <summary>
        /// 发送Socket命令给同步监控守护线程
        /// 如果NetShopWatch.exe线程还未启动，由此线程强行首先启动此同步监控守护线程
        /// 并且发送命令给此进程
        /// </summary>
        /// <param name="cmd">Socket命令</param>
        public static void SendCmdToWatch(ProcessSycnCmd cmd)
        {
            // pid stays 0 if no instance is found and the start returns null, and then the command
            // is silently dropped.
            int pid = 0;
            // Looked up by process name without the extension. If several instances run, the first
            // one returned is used.
            Process[] prss = ProcessUtil.GetProcessesByName("NetShopWatch");
            if (prss == null || prss.Length <= 0)//还未启动
            {
                Process prs = AppUtil.StartProcess(Application.StartupPath, "NetShopWatch.exe");
                if (prs != null)
                {
                    pid = prs.Id;
                }
            }
            else
            {
                pid = prss[0].Id;
            }
            if (pid > 0)
            {
                ProcessSycnCmdSender.SendCmdToProcess(pid, cmd);     
            }
           
        }
       
        public static void OpenFlowUseRenrafenBrowser(int shopId, ContentTypeEnum contentType, int dataOpeValue, string aimUrl, string title, Dictionary<string, string> otherParms)
        {
             // Returns without sending anything or raising an error when the content type is NONE
             // or the shop id is not positive.
             if (contentType == ContentTypeEnum.NONE || shopId <= 0)
             {
                  return;
             }
             // The shop must exist in sys_shop. A missing row means no command is sent.
             Entity shopEn = new Entity("sys_shop").FindByKey(shopId);
             if (shopEn == null)
             {
                  return;
             }
             //发送命令
             ProcessSycnCmd cmd = new ProcessSycnCmd();
             cmd.CmdEnum = ProcessSycnCmdEnum.SZGBROWER_CMD;
             // This empty-valued key marks the open mode, in contrast with OPEN_WITH_URL in
             // OpenUrlUseRenrafenBrowser.
             cmd.CmdParms.Add("OPEN_WITH_FLOW", "");
             cmd.CmdParms.Add("SHOPID", shopId.ToString());
             cmd.CmdParms.Add("CONTENTTYPE", ((int)contentType).ToString());
             cmd.CmdParms.Add("URL", aimUrl);
             // DATAOPEVALUE is only included when it is positive, so for 0 or a negative value the
             // receiver sees no such key.
             if(dataOpeValue>0)
             {
                  cmd.CmdParms.Add("DATAOPEVALUE", dataOpeValue.ToString());
             }

             string info = title;
             // 如果有网店名称
             string shopName = shopEn.GetString("name");
             if (!string.IsNullOrEmpty(shopName))
             {
                  // Example: title "Orders" and shop "Bob's" give "Orders【网店：Bobs】". Apostrophes
                  // are stripped from the whole caption, but only when a shop name exists.
                  info = info + "【网店：" + shopName + "】";
                  info = info.Replace("'", "");
             }

             cmd.CmdParms.Add("INFO", info);
             if (otherParms != null)
             {
                  // Extra pairs are added after the fixed keys, using the same Add calls.
                  foreach (KeyValuePair<string, string> kvp in otherParms)
                  {
                       cmd.CmdParms.Add(kvp.Key, kvp.Value);
                  }
             }
             CommonMethod.SendCmdToWatch(cmd);
        }

        public static void OpenFlowUseRenrafenBrowser(int shopId, ContentTypeEnum contentType, int dataOpeValue, string aimUrl, string title)
        {
             // Passes null for the extra parameters, which the loop in the full overload skips.
             CommonMethod.OpenFlowUseRenrafenBrowser(shopId, contentType, dataOpeValue, aimUrl, title, null);
        }

        public static void OpenUrlUseRenrafenBrowser(string url, string title, int shopId)
        {
             // Returns without sending when the URL is empty or the shop id is not positive.
             if (string.IsNullOrEmpty(url) || shopId <= 0)
             {
                  return;
             }
             Entity shopEn = new Entity("sys_shop").FindByKey(shopId);
             if (shopEn == null)
             {
                  return;
             }

             string shopName = shopEn.GetString("name");
             if (!string.IsNullOrEmpty(shopName))
             {
                  // Same caption rule as the flow variant, but the shop name goes in plain
                  // brackets with no prefix text.
                  title = title + "【" + shopName + "】";
                  title = title.Replace("'", "");
             }

             ProcessSycnCmd cmd = new ProcessSycnCmd();
             cmd.CmdEnum = ProcessSycnCmdEnum.SZGBROWER_CMD;
             cmd.CmdParms.Add("OPEN_WITH_URL", "");
             cmd.CmdParms.Add("SHOPID", shopId.ToString());
             cmd.CmdParms.Add("URL", url);
             cmd.CmdParms.Add("INFO", title);
             CommonMethod.SendCmdToWatch(cmd);
        }

        /// <summary>
        /// 使用默认浏览器打开网址
        /// </summary>
        /// <param name="url">网址</param>
        public static void OpenUrlUseDefaultBrowser(string url)
        {
            // Under HKEY_CLASSES_ROOT, the default value of this key holds the command line used
            // to open http links.
            string cls = @"http\shell\open\command";
            try
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(cls, false);
                if (key != null)
                {
                    object openCommand = key.GetValue(null, null);
                    if (openCommand != null)
                    {
                        string html = openCommand.ToString();                       
                        // For a value like "X.exe" -url "%1", splitting on quotes yields "",
                        // X.exe, ... so element 1 is the executable. The URL replaces the original
                        // argument template completely.
                        string[] strs = html.Split('"');
                        string filePath = string.Empty;
                        if (strs.Length >= 2)
                        {
                            filePath = strs[1];
                            Process.Start(filePath, url);
                            return;
                        }
                    }
                }
                // Reached when the key or its default value is missing, or the command has no
                // quoted path.
                Process.Start(new ProcessStartInfo("IEXPLORE.EXE", url));
            }
            catch (System.ComponentModel.Win32Exception)
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception)
                {
                }
            }
          
        }


        /// <summary>
        /// 操作数据同步，是非的选择由用户决定
        /// </summary>
        public static void OperateSynch()
        {
            //监护线程是否已经启动启动
            bool b = AppUtil.IsProcessExist("NetShopWatch");            
            // Only makes sure the watcher is running. No command is sent.
            if (!b)//监护线程未启动，则启动监护线程
            {
                AppUtil.StartProcess(Application.StartupPath, "NetShopWatch.exe");
            }
        }



        public static void OpenLinkToRenrafen()
        {
            try
            {
                // When the configured value is missing or empty, the built-in address below is
                // used instead.
                String url = AppConfig.GetConfig("AppConfig", "Url", "LinkToRenrafen");
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://www.shopclub.example";
                }
                UrlUtil.OpenUrlUseDefaultBrowser(url);
            }
            catch (Exception ex)
            {
                // Any failure is logged and then shown as an informational message box. Nothing is
                // rethrown.
                Log.WriteLog(ex);
                string message = "启动QQ失败，请确认您已经安装了QQ程序。";
                MessageBox.Show(message, "网店助手提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }        
    }
}
