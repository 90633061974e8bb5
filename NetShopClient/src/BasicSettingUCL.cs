/*
 * Links the basic options page to stored user config. LoadSetting reads values through
 * BaseController into the check boxes and spinners, then hooks the change handlers. From then on,
 * any change sets isNeedSave and raises OptionSettingNeedSave(true). SaveSetting writes the values
 * back only while that flag is set, adds or removes a shortcut in the user's Startup folder, and
 * then clears the flag.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 基础设置页面
    /// </summary>
    public partial class BasicSettingUCL : BaseUC, IOptionSetting
    {
        /// <summary>
        /// The designer controls must exist before LoadSetting fills them. The one controller made
        /// here serves both loading and saving.
        /// </summary>
        public BasicSettingUCL()
        {
            InitializeComponent();
            baseController = new BaseController();
        }

        #region IOptionSetting 成员
        private BaseController baseController = null;
        /// <summary>
        /// Dirty flag: every hooked change handler sets it, and LoadSetting and a completed save
        /// clear it. While it is false, SaveSetting writes nothing.
        /// </summary>
        public bool isNeedSave = false;
        public void LoadSetting(IDbHelper dbHelper)
        {
            isNeedSave = false;
            // This value is read from the app config without dbHelper. If it is missing it falls
            // back to "false", which leaves the startup option disabled.
            bool RememberPwd = DataConvert.ToBoolean(baseController.GetUserConfig("AppConfig", "Login", "RememberPwd", "false"));
            if (RememberPwd)
            {
                chkStartupAsOS.Enabled = true;
                chkStartupAsOS.Checked = DataConvert.ToBoolean(baseController.GetUserConfig(dbHelper, "NetShopSynch", "Basic", "StartupAsOS", "false"));
            }
            else
            {
                // In this branch Checked is not loaded, so the box keeps whatever state it already
                // had.
                chkStartupAsOS.Enabled = false;
            }

            chkAutoExecuteTask.Checked = DataConvert.ToBoolean(baseController.GetUserConfig(dbHelper, "NetShopSynch", "Basic", "AutoExecuteTask", "true"));
            // The value is stored as text and assigned through Text. The default 3 matches the
            // designer value, inside the spinner's 1-6 range.
            this.NudDownloadAndUploadEngine.Text = baseController.GetUserConfig(dbHelper, "NetShopSynch", "Basic", "MaxDownloadAndUploadEngine", (3).ToString());
            this.NudMaxCpuLimitedForSynch.Text = baseController.GetUserConfig(dbHelper, "NetShopSynch", "Basic", "MaxCpuLimitedForSynch", (40).ToString());
            // The handlers are attached only after every value is filled in, so the loading itself
            // does not mark the page as changed.
            this.chkStartupAsOS.CheckedChanged += new EventHandler(chkStartupAsOS_CheckedChanged);
            this.chkAutoExecuteTask.CheckedChanged += new EventHandler(chkAutoExecuteTask_CheckedChanged);
            this.NudDownloadAndUploadEngine.TextChanged += new EventHandler(NudDownloadAndUploadEngine_TextChanged);
            this.NudMaxCpuLimitedForSynch.TextChanged += new EventHandler(NudMaxCpuLimitedForSynch_TextChanged);
        }

        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
            
        }

        public string SaveSetting(IDbHelper dbHelper)
        {
            // Null is returned here and at the end, so callers get the same result whether or not
            // anything was written.
            if (!isNeedSave)
            {
                return null;
            }
            baseController.SetUserConfig(dbHelper, "NetShopSynch", "Basic", "StartupAsOS", this.chkStartupAsOS.Checked.ToString().ToLower());
            // The Startup folder path is read from the current user's Explorer Shell Folders
            // registry key.
            string targetDir = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Startup").ToString();//启动项路径
            string filePath = targetDir + @"\NetShopClient.lnk";//启动项文件完整路径
            // The shortcut is made to match the check box on every save that gets past the flag,
            // even if only another option changed.
            RunWhenStart(this.chkStartupAsOS.Checked, filePath, AppConfig.CurrentDomainDirectory, "NetShopWatch.exe");

            baseController.SetUserConfig(dbHelper, "NetShopSynch", "Basic", "AutoExecuteTask", this.chkAutoExecuteTask.Checked.ToString().ToLower());
            // Value is a decimal, so a setting of 3 is written as "3" and reads back through Text
            // on the next load.
            baseController.SetUserConfig(dbHelper, "NetShopSynch", "Basic", "MaxDownloadAndUploadEngine", this.NudDownloadAndUploadEngine.Value.ToString().ToLower());
            baseController.SetUserConfig(dbHelper, "NetShopSynch", "Basic", "MaxCpuLimitedForSynch", this.NudMaxCpuLimitedForSynch.Value.ToString().ToLower());
            this.isNeedSave = false;
            // Tells the container that this page has no unsaved changes left.
            OptionSettingNeedSave(false);
            return null;
        }

        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;
        #endregion


        void chkStartupAsOS_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        void chkStartupAsClient_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        void chkAutoExecuteTask_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        void NudDownloadAndUploadEngine_TextChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        void NudMaxCpuLimitedForSynch_TextChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        /// <summary>
        /// 设置开机启动:为true则创建启动项快捷方式,为false则删除启动项快捷方式
        /// </summary>
        /// <param name="started">是否开机启动</param>
        /// <param name="filePath">启动项快捷方式的完整路径</param>
        /// <param name="realPath">应用程序所在的目录</param>
        /// <param name="realName">要启动的应用程序文件名</param>
        private void RunWhenStart(bool started, string filePath, string realPath, string realName)
        {
            // Existence is checked once. If enabling finds a shortcut already there, that file is
            // left as it is and its target is not rewritten.
            bool IsExit = File.Exists(filePath);
            if (started)
            {
                if (!IsExit)
                {
                    WshShell shell = new WshShellClass();
                    IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(filePath);
                    // The path and file name are joined with no separator added, so realPath must
                    // already end with one.
                    shortcut.TargetPath = realPath + realName;
                    shortcut.WorkingDirectory = realPath;//目标文件夹
                    shortcut.IconLocation = realPath + realName;//图标路径
                    shortcut.Save();//必须保存,否则不会生成快捷方式
                }
            }
            else
            {
                if (IsExit)
                {
                    File.Delete(filePath);
                }
            }
        }
    }
}
