/*
 * Works with the updater executable and updateConfig.xml, both in a configured folder under the
 * application directory. ExecUpdate checks that the updater exists, loads the config and rewrites
 * its download URLs through TempUpdate. It then kills the companion processes of whichever
 * executable is running and launches the updater with this executable's path. NeedUpdate,
 * CurVersioin and LastVersion each get a fresh XmlConfigUtil through UpgradeConfigUtil, so every
 * call reads the file as it currently is on disk.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using UpdateUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Common
{
    public class UpdateHelper
    {
        public static void ExecUpdate()
        {
            // Errors leave only as UpdateException: one raised here passes through unchanged, and
            // any other exception is logged and replaced by a generic one, so callers need to
            // catch only that type.
            try
            {
                //判断升级程序是否存在
                string updatePath = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath");
                string updateAppPath = updatePath + @"\UpdateApp.exe";
                bool exsitsUpdateApp = File.Exists(updateAppPath);
                if (!exsitsUpdateApp)
                {
                    throw new UpdateException("未找到升级程序");
                }
                //升级服务器硬编码修改
                string fullPath = updatePath + @"\updateConfig.xml";
                UpdateConfig.LoadConfigXml(fullPath);
                // TempUpdate catches its own errors, so a failed rewrite shows a message while the
                // update still goes ahead.
                TempUpdate(fullPath);

                //关闭系统
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // The lower-cased file name decides what is killed: the client kills the first
                // NetShopWatch and every NetShopSynch, and the watcher kills the first
                // NetShopClient.
                string exeName = fi.Name.ToLower();
                if (exeName.Contains("netshopclient"))
                {
                    AppUtil.KillFirstProcessByName("NetShopWatch");
                    AppUtil.KillAllProcessByName("NetShopSynch");
                }
                else if (exeName.Contains("netshopwatch"))
                {
                    AppUtil.KillFirstProcessByName("NetShopClient");
                }

                //调用升级程序
                string arg = fi.FullName.Replace(" ", ",");
                string extraArguments = "";
                Process process = new Process();
                process.StartInfo.FileName = updateAppPath;
                process.StartInfo.Arguments = "/c " + arg + " " + extraArguments;
                process.StartInfo.UseShellExecute = true;
                // The updater is started, but this method neither waits for it nor ends the
                // current process.
                process.Start();
            }
            catch (UpdateException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "升级时出现意外错误");
                throw new UpdateException("升级时出现意外错误");
            }
        }

        /// <summary>
        /// 升级服务器硬编码修改
        /// </summary>
        /// <param name="fullPath"></param>
        private static void TempUpdate(string fullPath)
        {
            // Runs only when a download node exists and updatefileListUrl already contains a
            // specific domain marker; otherwise it returns without saving. When it proceeds, the
            // four list and file URLs, main and backup, are overwritten and the file is saved.
            // Failures are logged and shown, never rethrown.
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(fullPath);
                System.Xml.XmlNode downloadNode = doc.SelectSingleNode("//download");
                if (downloadNode != null)
                {
                    //updatefileListUrl
                    System.Xml.XmlNode urlNode = doc.SelectSingleNode("//updatefileListUrl");
                    if (urlNode == null)
                    {
                        // A newly created node has empty text, so the check below returns without
                        // saving and the new node is discarded.
                        urlNode = doc.CreateNode("element", "updatefileListUrl", "");
                        downloadNode.AppendChild(urlNode);
                    }

                    if (urlNode.InnerText == null || urlNode.InnerText.IndexOf("lantevex") < 0)
                    {//非甩手域名直接退出
                        return;
                    }

                    urlNode.InnerText = "http://update.lantevex.example/UpgradeService.aspx";

                    //updatefileListUrlBak
                    urlNode = doc.SelectSingleNode("//updatefileListUrlBak");
                    if (urlNode == null)
                    {
                        urlNode = doc.CreateNode("element", "updatefileListUrlBak", "");
                        downloadNode.AppendChild(urlNode);
                    }
                    urlNode.InnerText = "http://www.lantevex.example/update/UpgradeService.aspx";

                    //updatefileUrl
                    urlNode = doc.SelectSingleNode("//updatefileUrl");
                    if (urlNode == null)
                    {
                        urlNode = doc.CreateNode("element", "updatefileUrl", "");
                        downloadNode.AppendChild(urlNode);
                    }
                    urlNode.InnerText = "http://update.lantevex.example/DownloadFileService.aspx";

                    //updatefileUrlBak
                    urlNode = doc.SelectSingleNode("//updatefileUrlBak");
                    if (urlNode == null)
                    {
                        urlNode = doc.CreateNode("element", "updatefileUrlBak", "");
                        downloadNode.AppendChild(urlNode);
                    }
                    urlNode.InnerText = "http://www.lantevex.example/update/DownloadFileService.aspx";
                    // One save writes all four URL changes back to the same file.
                    doc.Save(fullPath);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("升级配置文件加载失败");
            }
        }

        public static bool NeedUpdate(out bool mustUpgrade)
        {
            // mustUpgrade is false on the early return and otherwise comes from the upgrade
            // service, which receives proCode, curVer and the executable path; the service's
            // response text is discarded.
            mustUpgrade = false;
            XmlConfigUtil config = UpgradeConfigUtil;
            if (config == null)
            {
                return false;
            }
            string curVer = config.GetXmlConfig("curVer");
            string proCode = config.GetXmlConfig("proCode");

            string response = string.Empty;
            return Renrafen.ApiClient.Upgrade.UpgradeService.NeedUpdate(proCode, curVer, Application.ExecutablePath, out mustUpgrade, out response);
        }

        private static XmlConfigUtil UpgradeConfigUtil
        {
            get
            {
                // Builds a new XmlConfigUtil on every access from the same path ExecUpdate uses,
                // so nothing is cached between calls.
                string updataPath = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath");
                string fullPath = updataPath + @"\updateConfig.xml";
                XmlConfigUtil config = new XmlConfigUtil(fullPath);
                return config;
            }
        }

        public static string CurVersioin
        {
            get
            {
                // Returns "0.00.00" only when the config object is null and null when reading
                // throws, so callers must handle both a default and a missing version.
                try
                {
                    XmlConfigUtil xmlConfig = UpgradeConfigUtil;
                    if (xmlConfig == null)
                    {
                        return "0.00.00";
                    }
                    return xmlConfig.GetXmlConfig("curVer");
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "获取当前版本号失败");
                    return null;
                }
            }
        }

        public static string LastVersion
        {
            get
            {
                // Defaults to "0.00.00" when the lastVer node is absent, but an exception yields
                // null, so callers see the two failures differently.
                string lastVer = "0.00.00";
                try
                {
                    XmlConfigUtil xmlConfig = UpgradeConfigUtil;
                    if (xmlConfig == null)
                    {
                        return lastVer;
                    }
                    System.Xml.XmlNode selectedNode = xmlConfig.GetSeletedNode("lastVer");
                    if (selectedNode != null)
                    {
                        lastVer = selectedNode.InnerText;
                    }
                    return lastVer;
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "获取上一版本号失败");
                    return null;
                }
            }
        }
    }
}
