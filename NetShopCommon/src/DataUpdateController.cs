/*
 * Runs one-off data migrations after an upgrade, chosen by the last installed version recorded in
 * updateConfig.xml. OnUpdate turns that version into an integer by removing the dots and compares
 * it with fixed thresholds. Each matching migration runs on DataUpdateService and is then marked
 * done in the user config, under a key built from the version number and a letter, so it is not
 * repeated for that version. Progress values passed by ref go straight through to the service.
 */
using System;
using Renrafen.CommonUtil;
using DataUtil;
using System.Xml;
using System.IO;
using UpdateUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 数据升级控制类
    /// </summary>
    public class DataUpdateController
    {
        /// <summary>
        /// Does the migration work itself, while this controller decides which steps run.
        /// </summary>
        private DataUpdateService service;
        public DataUpdateController()
        {
            service = new DataUpdateService();
        }

        /// <summary>
        /// Overload for callers that do not track progress; the ref values are thrown away.
        /// </summary>
        public void OnUpdate()
        {
            int progressBarValue = 0;
            string updateInfo = string.Empty;
            this.OnUpdate(ref progressBarValue, ref updateInfo);
        }

        public void OnUpdate(ref int progressBarValue, ref string updateInfo)
        {
            string lastVersionStr = LastVersion;
            if (String.IsNullOrEmpty(lastVersionStr))
            {
                return;
            }
            // For example, 1.5.104 becomes 15104. A missing file or node gives 0.00.00, which is
            // 0, and a read error gives null; both end the update here.
            lastVersionStr = lastVersionStr.Replace(".", "");
            int lastVersionInt = DataConvert.ToInt(lastVersionStr);
            if (lastVersionInt <= 0)
            {
                return;
            }

            //将15104以前，case  name 为空的数据以ENTRYID替换
            if (lastVersionInt <= 15104)
            {
                // The ranges of the first two steps do not overlap, so both can use the bare
                // version number as their done key.
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString(), "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData15104();
                    // The flag is written only after the migration returns, so a migration that
                    // throws runs again next time.
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString(), "true");
                }
            }

            //将15104以后，17000之前，billtype 为 26 的数据进行处理。
            if (lastVersionInt < 17000 && lastVersionInt >= 16000)
            {
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString(), "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData17000(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString(), "true");
                }
            }

            //将17000之后，18000之间的记录进行处理
            string tag = null;
            // Steps do not exclude each other: an older version runs every step whose range it
            // falls in, in this order. For 18050, steps b, c, d and e run. For exactly 18000,
            // steps a and b are skipped because of the strict < and >, and c, d and e run.
            if (lastVersionInt < 18000)
            {
                tag = lastVersionInt.ToString() + "a";
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", tag, "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData18000(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", tag, "true");
                }
            }

            //1.8.0到1.8.11退货入库单的状态调整
            if (lastVersionInt > 18000 && lastVersionInt < 18110)
            {
                tag = lastVersionInt.ToString() + "b";
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", tag, "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData18110(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", tag, "true");
                }
            }
            //1.8.X之前的台账历史数据修改
            if (lastVersionInt < 18110)
            {
                tag = lastVersionInt.ToString() + "c";
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", tag, "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData18200(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", tag, "true");
                }
            }

            //修改历史的销售单支付金额
            if (lastVersionInt < 32007)
            {
                // Later steps use the letters d and e so their done flags stay separate from the
                // earlier ones for the same version.
                string hasUpdate = UserConfig.GetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString() + "d", "false");
                if (hasUpdate == "false")
                {
                    service.UpdateData32007(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString() + "d", "true");
                }
            }

            //v3.2.032版本修改销售单商品金额
            if (lastVersionInt < 32203)
            {
                if (UserConfig.GetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString() + "e", "false") == "false")
                {
                    service.UpdateData32203(ref progressBarValue, ref updateInfo);
                    UserConfig.SetUserConfig("AppConfig", "DataUpdate", lastVersionInt.ToString() + "e", "true");
                }
            }
        }

        /// <summary>
        /// Reads lastVer from updateConfig.xml in the configured update folder under the
        /// application directory.
        /// </summary>
        private string LastVersion
        {
            get
            {
                string result = "0.00.00";
                try
                {
                    string path = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath");
                    // Adds the separator before the file name when the configured path lacks a
                    // trailing backslash.
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }
                    path += "updateConfig.xml";
                    if (!File.Exists(path))
                    {
                        return result;
                    }
                    XmlConfigUtil configHelper = new XmlConfigUtil(path);
                    XmlNode verNode = configHelper.GetSeletedNode("lastVer");
                    if (verNode != null)
                    {
                        result = verNode.InnerText;
                    }

                    return result;
                }
                catch (Exception exp)
                {
                    ExceptionLog.WriteLog(exp, "获取上一版本号失败");
                    // Null, unlike the 0.00.00 default, signals a read failure; OnUpdate treats
                    // both as nothing to do.
                    return null;
                }
            }
        }
    }
}
