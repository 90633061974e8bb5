/*
 * Settings panel for automatic IE cache cleanup. LoadSetting fills the day-interval combo with 1,
 * 2, 3 and 7, reads the AutoDeleteCache and Interval user-config values, and then clears
 * isNeedSave so that loading does not count as an edit. Changing the checkbox or the combo sets
 * isNeedSave and raises OptionSettingNeedSave(true). SaveSetting writes both values only when that
 * flag is set, then resets it and raises the event with false. The button deletes the cache at
 * once and records the time under LatestDeleteTime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShop.Client.Controller;
using System.Web;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class OptimizationSettingUCL : BaseUC,IOptionSetting
    {
        private BaseController baseController;

        //是否有保存操作
        public bool isNeedSave = false;
        #region 定义事件
        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;
        #endregion

        #region 构造函数
        public OptimizationSettingUCL()
        {
            InitializeComponent();
            baseController = new BaseController();
        }
        #endregion

        #region 下拉框绑定
        private void BinCob()
        {
            IList<Bean> dataSource = new List<Bean>();
            dataSource.Add(new Bean("1", "1"));
            dataSource.Add(new Bean("2", "2"));
            dataSource.Add(new Bean("3", "3"));
            dataSource.Add(new Bean("7", "7"));
            cobDays.DataSource = dataSource;
            cobDays.DisplayMember = "Name";
            cobDays.ValueMember = "Value";
        }
        #endregion


        #region 系统设置事件

        public void LoadSetting(IDbHelper dbHelper)
        {
            this.BinCob();
            // If the stored value comes back null or empty, auto-clear counts as enabled; any
            // other value except "true" (case and surrounding spaces ignored) unchecks the box.
            string IeAutoClear = baseController.GetUserConfig("NetShopSynch", "Optimization", "AutoDeleteCache", "false");
            if (null == IeAutoClear || IeAutoClear.Length <= 0)
            {
                IeAutoClear = "true";
            }
            if (IeAutoClear.ToLower().Trim() == "true")
            {
                chkClearIECache.Checked = true;
            }
            else
            {
                chkClearIECache.Checked = false;
            }

            // An empty interval falls back to "3", and that string is handed to
            // FormUtil.SelectCobItem to choose the combo entry.
            string interval = baseController.GetUserConfig("NetShopSynch", "Optimization", "Interval", "3");
            if (null == interval || interval.Length <= 0)
            {
                interval = "3";
            }
            FormUtil.SelectCobItem(cobDays, interval);

            cobDays.Enabled = chkClearIECache.Checked;
            // Setting Checked and selecting a combo item above can fire the change handlers, which
            // set isNeedSave; resetting it here keeps a fresh load from looking like an unsaved
            // edit.
            isNeedSave = false;
        }

        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
        }

        public string SaveSetting(IDbHelper dbHelper)
        {
            // Returns null both when nothing changed and after a successful write. The checkbox is
            // stored as lowercase "true"/"false", the form LoadSetting compares against.
            if (!isNeedSave)
            {
                return null;
            }
            baseController.SetUserConfig("NetShopSynch", "Optimization", "AutoDeleteCache", chkClearIECache.Checked.ToString().ToLower());

            string interval = FormUtil.GetCobSelectedItemValue(cobDays);
            baseController.SetUserConfig("NetShopSynch", "Optimization", "Interval", interval);
            isNeedSave = false;

            OptionSettingNeedSave(false);
            return null;
        }
        #endregion

        #region
        private void chkClearIECache_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
            try
            {
                if (chkClearIECache.Checked)
                {
                    cobDays.Enabled = true;
                    // Re-checking the box re-selects the stored interval, so an unsaved combo
                    // choice made before unchecking is discarded.
                    string interval = baseController.GetUserConfig("NetShopSynch", "Optimization", "Interval", "3");
                    if (null == interval || interval.Length <= 0)
                    {
                        interval = "3";
                    }
                    FormUtil.SelectCobItem(cobDays, interval);
                }
                else
                {
                    cobDays.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                ExceptionLog.WriteLog(ee, "变更数据库备份提醒信息时出现异常");
            }
        }
        #endregion

        #region
        private void btnClearIECache_Click(object sender, EventArgs e)
        {
            try
            {
                ClearIECache.DeleteIECache();
                // The timestamp is local time in "yyyy-MM-dd HH:mm:ss" form. If deletion throws,
                // the error is only logged and no message is shown.
                baseController.SetUserConfig("NetShopSynch", "Optimization", "LatestDeleteTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                MessageBox.Show("IE缓存清除成功!");
            }
            catch (Exception ee)
            {
                ExceptionLog.WriteLog(ee);
            }
        }

        #endregion


        private void cobDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change marks the panel dirty, including changes made by data binding
            // or SelectCobItem.
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }


    }
}
