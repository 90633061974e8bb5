/*
 * Loads and saves two backup-reminder settings, whether to remind and after how many days, in the
 * Backup section of NetShopBackupTool.exe.config beside the executable, rather than in the
 * database passed in. LoadSetting fills the check box and day counter, and the user's edits set
 * isNeedSave and raise OptionSettingNeedSave. SaveSetting writes both values only when something
 * changed, then clears the flag and tells the listener.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 数据备份设置：是否提醒备份数据、每隔几天提醒。设置保存在备份工具的配置文件
    /// （NetShopBackupTool.exe.config 的 Backup 节，MainForm 据此提醒备份）
    /// </summary>
    public class DataBakSettingUCL : BaseUC, IOptionSetting
    {
        private string bakupdbConfig = Application.StartupPath + "\\NetShopBackupTool.exe.config";

        /// <summary>
        /// 需要保存事件
        /// </summary>
        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;

        /// <summary>
        /// 是否需要保存
        /// </summary>
        public bool isNeedSave;

        public DataBakSettingUCL()
        {
            InitializeComponent();
        }

        public void LoadSetting(IDbHelper dbHelper)
        {
            // 未设置时提醒，间隔 3 天（同 MainForm）
            string isOpen = AppConfig.GetConfigInTime(bakupdbConfig, "AppConfig", "Backup", "IsOpen");
            // A missing or empty IsOpen counts as switched on, so the reminder is active until
            // someone turns it off.
            chkIsOpen.Checked = string.IsNullOrEmpty(isOpen) || DataConvert.ToBoolean(isOpen);
            int days = DataConvert.ToInt(AppConfig.GetConfigInTime(bakupdbConfig, "AppConfig", "Backup", "Days"));
            // A stored value of 0 or below falls back to 3 days, and a larger value is capped at
            // the counter's maximum: "500" is shown as 365.
            numDays.Value = days <= 0 ? 3 : Math.Min(days, (int)numDays.Maximum);
            numDays.Enabled = chkIsOpen.Checked;
            // Setting Checked and Value above fires Setting_Changed, which marks the page as
            // changed, so the flag is reset here to keep freshly loaded values from counting as an
            // edit.
            this.isNeedSave = false;
        }

        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
        }

        public string SaveSetting(IDbHelper dbHelper)
        {
            // Nothing is written unless the user changed something, and both paths return null,
            // meaning no error.
            if (!this.isNeedSave) return null;
            // The flag is stored as lowercase "true" or "false".
            AppConfig.SaveConfig(bakupdbConfig, "AppConfig", "Backup", "IsOpen", chkIsOpen.Checked.ToString().ToLower());
            AppConfig.SaveConfig(bakupdbConfig, "AppConfig", "Backup", "Days", numDays.Value.ToString());
            this.isNeedSave = false;
            if (this.OptionSettingNeedSave != null)
                this.OptionSettingNeedSave(false);
            return null;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            numDays.Enabled = chkIsOpen.Checked;
            this.isNeedSave = true;
            if (OptionSettingNeedSave != null)
                OptionSettingNeedSave(true);
        }

        #region 设计器生成的代码

        private NetShop.Controls.MyCheckBox chkIsOpen;
        private NetShop.Controls.MyLabel lblDays;
        private NumericUpDown numDays;
        private NetShop.Controls.MyLabel lblDaysUnit;

        private void InitializeComponent()
        {
            this.chkIsOpen = new NetShop.Controls.MyCheckBox();
            this.lblDays = new NetShop.Controls.MyLabel();
            this.numDays = new NumericUpDown();
            this.lblDaysUnit = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            this.SuspendLayout();
            // 
            // chkIsOpen
            // 
            this.chkIsOpen.AutoSize = true;
            this.chkIsOpen.Location = new System.Drawing.Point(20, 20);
            this.chkIsOpen.Name = "chkIsOpen";
            this.chkIsOpen.Text = "提醒备份数据";
            this.chkIsOpen.UseVisualStyleBackColor = true;
            this.chkIsOpen.CheckedChanged += new EventHandler(this.Setting_Changed);
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Location = new System.Drawing.Point(38, 52);
            this.lblDays.Name = "lblDays";
            this.lblDays.Text = "超过";
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(74, 48);
            this.numDays.Maximum = 365;
            this.numDays.Minimum = 1;
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(50, 21);
            this.numDays.Value = 3;
            this.numDays.ValueChanged += new EventHandler(this.Setting_Changed);
            // 
            // lblDaysUnit
            // 
            this.lblDaysUnit.AutoSize = true;
            this.lblDaysUnit.Location = new System.Drawing.Point(130, 52);
            this.lblDaysUnit.Name = "lblDaysUnit";
            this.lblDaysUnit.Text = "天未备份时提醒";
            // 
            // DataBakSettingUCL
            // 
            this.Controls.Add(this.chkIsOpen);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.numDays);
            this.Controls.Add(this.lblDaysUnit);
            this.Dock = DockStyle.Fill;
            this.Name = "DataBakSettingUCL";
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
