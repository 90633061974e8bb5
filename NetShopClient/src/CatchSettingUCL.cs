/*
 * Options panel holding two user config values under NetShopSynch/Basic: which source to catch
 * from, and whether the choice dialog is shown. LoadSetting copies the stored strings into the
 * radio buttons and checkbox and clears isNeedSave. Any control change sets isNeedSave and raises
 * OptionSettingNeedSave(true). SaveSetting writes the values back only while isNeedSave is set,
 * then clears it and raises the event with false.
 */
using System;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShopEngine;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 抓取方式设置界面。
    /// </summary>
    public partial class CatchSettingUCL : BaseUC, IOptionSetting
    {

        public CatchSettingUCL()
        {
            InitializeComponent();
            this.baseController = new BaseController();
        }

        #region IOptionSetting 成员
        /// <summary>
        /// 需要保存事件
        /// </summary>
        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;
        #region 私有属性
        /// <summary>
        /// 是否需要保存
        /// </summary>
        public bool isNeedSave;

        BaseController baseController;

        #endregion
        /// <summary>
        /// 加载数据库设置
        /// </summary>
        /// <param name="dbHelper">数据库</param>
        public void LoadSetting(IDbHelper dbHelper)
        {
            string catchType = baseController.GetUserConfig("NetShopSynch", "Basic", "IsCatchFromRenrafen", "true");
            string isDialog = baseController.GetUserConfig("NetShopSynch", "Basic", "RenrafenCatchDialog", "true");
            // An empty or null stored value counts as not catching from Renrafen.
            if (catchType == null || catchType.Length <= 0)
            {
                catchType = "false";
            }
            // The checkbox is the inverse of the stored flag: RenrafenCatchDialog "true" leaves it
            // unchecked.
            chkShow.Checked = !isDialog.Equals("true");
            // Only the exact lowercase string "true" selects the first radio button; any other
            // value selects the toolbox button.
            rbFromRenrafen.Checked = catchType.Equals("true");
            rbFromToolbox.Checked = !rbFromRenrafen.Checked;
            // Setting Checked above can fire the CheckedChanged handlers, which mark the panel
            // dirty; resetting here keeps a plain load from counting as a user change.
            this.isNeedSave = false;
        }

        /// <summary>
        /// Leaves the controls untouched; only the single-argument overload reads stored values.
        /// </summary>
        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {

        }
        /// <summary>
        /// 保存数据到数据库
        /// </summary>
        /// <param name="dbHelper">数据库</param>
        public string SaveSetting(IDbHelper dbHelper)
        {
            // Returns null in both paths, so callers get no message either way.
            if (!this.isNeedSave) return null;
            // Lowercasing bool.ToString() yields "true"/"false", matching the Equals("true") test
            // in LoadSetting; the dialog flag is stored inverted from the checkbox again.
            baseController.SetUserConfig("NetShopSynch", "Basic", "IsCatchFromRenrafen", this.rbFromRenrafen.Checked.ToString().ToLower());
            baseController.SetUserConfig("NetShopSynch", "Basic", "RenrafenCatchDialog", (!chkShow.Checked).ToString().ToLower());
            this.isNeedSave = false;
            if (this.OptionSettingNeedSave != null)
                this.OptionSettingNeedSave(false);
            return null;
        }
        #endregion
        /// <summary>
        /// All three handlers do the same thing: mark the panel dirty and announce it.
        /// </summary>
        private void chkShow_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            if (OptionSettingNeedSave != null)
                OptionSettingNeedSave(true);
        }

        private void rbFromToolbox_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            if (OptionSettingNeedSave != null)
                OptionSettingNeedSave(true);
        }

        private void rbFromRenrafen_CheckedChanged(object sender, EventArgs e)
        {
            this.isNeedSave = true;
            if (OptionSettingNeedSave != null)
                OptionSettingNeedSave(true);
        }
    }
}
