using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataUtil;
using NetShop.Controls;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 数据备份设置：是否提醒备份与提醒间隔天数。设置在数据备份工具自己的配置文件
    /// （NetShopBackupTool.exe.config 的 AppConfig/Backup），主窗体退出时按它提醒备份；
    /// 没有安装备份工具时不可设置
    /// </summary>
    public class DataBakSettingUCL : BaseUC, IOptionSetting
    {
        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;

        /// <summary>
        /// 配置是否有修改
        /// </summary>
        public bool isNeedSave = false;

        private string bakupdbConfig = Application.StartupPath + "\\NetShopBackupTool.exe.config";
        private MyGroupBox gbBackup;
        private MyCheckBox chkRemind;
        private MyLabel lblDays;
        private MyNumericUpDown numDays;
        private MyLabel lblNoTool;

        public DataBakSettingUCL()
        {
            this.InitializeComponent();
        }

        public void LoadSetting(IDbHelper dbHelper)
        {
            this.isNeedSave = false;
            bool hasTool = File.Exists(this.bakupdbConfig);
            this.lblNoTool.Visible = !hasTool;
            this.gbBackup.Enabled = hasTool;
            if (hasTool)
            {
                string isOpen = AppConfig.GetConfigInTime(this.bakupdbConfig, "AppConfig", "Backup", "IsOpen");
                this.chkRemind.Checked = string.IsNullOrEmpty(isOpen) || DataConvert.ToBoolean(isOpen);
                int days = DataConvert.ToInt(AppConfig.GetConfigInTime(this.bakupdbConfig, "AppConfig", "Backup", "Days"));
                this.numDays.Value = days <= 0 ? 3 : Math.Min(days, (int)this.numDays.Maximum);
            }
            this.chkRemind.CheckedChanged += new EventHandler(this.Setting_Changed);
            this.numDays.ValueChanged += new EventHandler(this.Setting_Changed);
        }

        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
        }

        public string SaveSetting(IDbHelper dbHelper)
        {
            if (!this.isNeedSave)
            {
                return null;
            }
            AppConfig.SaveConfig(this.bakupdbConfig, "AppConfig", "Backup", "IsOpen", this.chkRemind.Checked.ToString().ToLower());
            AppConfig.SaveConfig(this.bakupdbConfig, "AppConfig", "Backup", "Days", this.numDays.Value.ToString());
            this.isNeedSave = false;
            this.OptionSettingNeedSave(false);
            return null;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            this.OptionSettingNeedSave(true);
        }

        private void InitializeComponent()
        {
            this.gbBackup = new MyGroupBox();
            this.chkRemind = new MyCheckBox();
            this.lblDays = new MyLabel();
            this.numDays = new MyNumericUpDown();
            this.lblNoTool = new MyLabel();
            this.SuspendLayout();

            this.chkRemind.AutoSize = true;
            this.chkRemind.Location = new Point(13, 24);
            this.chkRemind.Text = "退出系统时提醒备份数据";

            this.lblDays.AutoSize = true;
            this.lblDays.Location = new Point(30, 54);
            this.lblDays.Text = "超过以下天数未备份时提醒：";
            this.numDays.Location = new Point(200, 50);
            this.numDays.Minimum = 1;
            this.numDays.Maximum = 365;
            this.numDays.Value = 3;
            this.numDays.Size = new Size(60, 21);

            this.gbBackup.Controls.AddRange(new Control[] { this.chkRemind, this.lblDays, this.numDays });
            this.gbBackup.Location = new Point(3, 3);
            this.gbBackup.Size = new Size(358, 90);
            this.gbBackup.Text = "数据备份";

            this.lblNoTool.AutoSize = true;
            this.lblNoTool.Location = new Point(13, 104);
            this.lblNoTool.Text = "没有安装数据备份工具（NetShopBackupTool.exe）";
            this.lblNoTool.Visible = false;

            this.Controls.Add(this.gbBackup);
            this.Controls.Add(this.lblNoTool);
            this.Name = "DataBakSettingUCL";
            this.Size = new Size(364, 339);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
