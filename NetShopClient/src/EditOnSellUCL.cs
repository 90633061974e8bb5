/*
 * Lets the user pick one on-sell option for a batch of products and writes it into each product
 * entity, with a scheduled date and time when the option calls for one. Enabling is chained: the
 * option list turns the two date radios on or off, and each radio turns on or off the controls
 * held in its Tag. The time checkbox then drives the hour, minute and interval checkbox, and that
 * checkbox drives the interval inputs, so disabling any link disables everything below it. TrySave
 * reads the current control state, works out each product's date, hour and minute, runs the site's
 * ICheckProduct rules, and reports failing ids through its out parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 编辑上架信息
    /// </summary>
    public partial class EditOnSellUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// 上架和定时上架检查
        /// </summary>
        ICheckProduct checkProduct = null;
        /// <summary>
        /// 站点
        /// </summary>
        int sysId;

        /// <summary>
        /// 编辑上架信息
        /// </summary>
        public EditOnSellUCL(SysInfoEnum sysInfo)
        {
            // Controls must exist before their Tags are set, and the Tags must be in place before
            // either radio's Enabled or Checked changes, because the shared radio handlers
            // enumerate Tag directly.
            InitializeComponent();
            rdoExpression.Tag = new Control[] { cbxOperSign, txtDay, lblDay };
            rdoNewDate.Tag = new Control[] { dtPickerDate, chkTime };
            chkTime.Tag = new Control[] { cbxHour, cbxMin };
            // Starts the interval unit at 分钟 (minutes) and the expression sign at +, the first
            // items the designer adds to those lists.
            cbxTime.SelectedIndex = 0;
            cbxOperSign.SelectedIndex = 0;
            // sysId is assigned before InitComboBox because that method reads the field, not its
            // argument, for the table lookup and the Pinju test.
            sysId = (int)sysInfo;
            InitComboBox(sysInfo);
            // checkProduct supplies the per-site rules that TrySave runs on each product.
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        /// <summary>
        /// 初始化ComboBox
        /// </summary>
        /// <param name="sysInfo"></param>
        private void InitComboBox(SysInfoEnum sysInfo)
        {
            BaseController ctr = new BaseController();
            // One enum table feeds the on-sell, hour and minute lists, and each list is picked out
            // of it by its key.
            DataTable dt = ctr.GetEnumDt(sysId);
            BindEnumItem(cbxOnSell, dt, "sjsj");
            // For site 6, options whose name contains "定时" are dropped. The kept rows are copied
            // into a clone, because Clone copies the schema only and rows cannot be removed from
            // options while it is being enumerated.
            if (sysId == (int)SysInfoEnum.Pinju)
            {
                if (cbxOnSell.DataSource != null)
                {
                    DataTable options = (DataTable)cbxOnSell.DataSource;
                    DataTable keptOptions = options.Clone();
                    foreach (DataRow dr in options.Rows)
                    {
                        if (Renrafen.CommonUtil.DataConvert.ToString(dr["enumItemName"]).IndexOf("定时") < 0)
                        {
                            DataRow newDr = keptOptions.NewRow();
                            newDr.ItemArray = dr.ItemArray;
                            keptOptions.Rows.Add(newDr);
                        }
                    }
                    // Unbinding first, then setting DisplayMember and ValueMember again, makes the
                    // list show enumItemName and return value from the filtered copy.
                    cbxOnSell.DataSource = null;
                    cbxOnSell.DataSource = keptOptions;
                    cbxOnSell.DisplayMember = "enumItemName";
                    cbxOnSell.ValueMember = "value";
                }
            }
            BindEnumItem(cbxHour, dt, "xs");
            BindEnumItem(cbxMin, dt, "fz");
            // Only Ralsavel shows the note that scheduled listing is unavailable.
            if (sysInfo == SysInfoEnum.Ralsavel)
            {
                lb_msg.Visible = true;
            }
            else
            {
                lb_msg.Visible = false;
            }
        }

        private void chkEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            cbxOnSell.Enabled = chk.Checked;
        }

        /// <summary>
        /// 上架状态可用性
        /// </summary>
        private void cbxOnSell_EnabledChanged(object sender, EventArgs e)
        {
            ComboBox cbx = sender as ComboBox;

            // The radios follow the list's Enabled state only while the second option is selected;
            // for any other option they are left as they are.
            if (cbx.SelectedIndex == 1)
            {
                rdoExpression.Enabled = cbx.Enabled;
                rdoNewDate.Enabled = cbx.Enabled;
            }
        }

        private void cbxOnSell_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Both radios are switched off first, so an option containing 定 makes them raise
            // EnabledChanged again even if they were already on, and their Tag controls are
            // re-evaluated from Checked.
            rdoNewDate.Enabled = false;
            rdoExpression.Enabled = false;
            // Any option whose text contains 定 counts as scheduled, and TrySave uses the same
            // test.
            if (cbxOnSell.Text.IndexOf("定") >= 0)
            {
                rdoNewDate.Enabled = true;
                rdoExpression.Enabled = true;
            }
            else
            {
                rdoNewDate.Enabled = false;
                rdoExpression.Enabled = false;
            }
        }

        private void chkTime_CheckedChanged(object sender, EventArgs e)
        {
            // Changing chkWhen.Enabled passes the state on to the interval inputs through
            // chkWhen_EnabledChanged.
            cbxHour.Enabled = chkTime.Checked;
            cbxMin.Enabled = chkTime.Checked;
            chkWhen.Enabled = chkTime.Checked;
        }

        /// <summary>
        /// 时间是否可用
        /// </summary>
        private void chkTime_EnabledChanged(Object sender, EventArgs e)
        {
            // When enabled, the dependents follow Checked; when disabled, they are all disabled
            // whatever Checked holds. For example, an unchecked date radio disables chkTime, and
            // with it the hour and minute lists, even if chkTime stays ticked.
            if (chkTime.Enabled)
            {
                cbxHour.Enabled = chkTime.Checked;
                cbxMin.Enabled = chkTime.Checked;
                chkWhen.Enabled = chkTime.Checked;
            }
            else
            {
                cbxHour.Enabled = chkTime.Enabled;
                cbxMin.Enabled = chkTime.Enabled;
                chkWhen.Enabled = chkTime.Enabled;
            }
        }

        /// <summary>
        /// 每隔 是否可用
        /// </summary>
        private void chkWhen_EnabledChanged(Object sender, EventArgs e)
        {
            // Same rule one level down: the interval count, unit and label follow chkWhen.Checked
            // only while chkWhen is enabled.
            if (chkWhen.Enabled)
            {
                cbxTime.Enabled = chkWhen.Checked;
                txtTime.Enabled = chkWhen.Checked;
                lblFaBu.Enabled = chkWhen.Checked;

            }
            else
            {
                cbxTime.Enabled = chkWhen.Enabled;
                txtTime.Enabled = chkWhen.Enabled;
                lblFaBu.Enabled = chkWhen.Enabled;
            }
        }

        /// <summary>
        /// 新日期是否可用，选择新日期时 使用公式是否可用
        /// </summary>
        private void rdoNewDate_EnabledChanged(Object sender, EventArgs e)
        {
            // Shared by both radios; each one uses its own Tag array, set in the constructor.
            RadioButton rdo = (RadioButton)sender;
            Control[] ctrArray = rdo.Tag as Control[];
            foreach (Control ctr in ctrArray)
            {
                // For an enabled radio, its controls follow Checked; for a disabled radio, all of
                // them are disabled.
                if (rdo.Enabled)
                {
                    ctr.Enabled = rdo.Checked;
                }
                else if (!rdo.Enabled)
                {
                    ctr.Enabled = rdo.Enabled;
                }
            }
        }

        /// <summary>
        /// 新日期选择状态
        /// </summary>
        private void rdoNewDate_CheckedChanged(Object sender, EventArgs e)
        {
            // Switching radios raises this for both of them, so the newly checked one enables its
            // controls and the other disables its own.
            RadioButton rdo = (RadioButton)sender;
            Control[] ctrArray = rdo.Tag as Control[];
            foreach (Control ctr in ctrArray)
            {
                ctr.Enabled = rdo.Checked;
            }
        }

        private void chkWhen_CheckedChanged(Object sender, EventArgs e)
        {
            cbxTime.Enabled = chkWhen.Checked;
            txtTime.Enabled = chkWhen.Checked;
            lblFaBu.Enabled = chkWhen.Checked;
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // checkResult keeps only the last failure message, while lstCheckFailIds gathers every
            // failing id; the entities are changed in place.
            string strBatchEditInfo = string.Empty;
            checkResult = string.Empty;//返回信息
            lstCheckFailIds = new List<int>();//返回的id
            string onSell = cbxOnSell.SelectedValue.ToString();
            DateTime olddt;
            int oldhour, oldmin;
            // default(DateTime) marks that no scheduled time has been built yet; the first product
            // that reaches the time branch sets it.
            DateTime thisdt = default(DateTime);
            int time = 0;
            // The interval is validated once, before the loop, and only when it will be used. A
            // bad value shows a message and returns before any entity is touched, leaving both
            // outputs empty.
            if (cbxOnSell.Text.IndexOf("定") >= 0 && rdoNewDate.Checked && chkWhen.Checked)
            {
                time = 0;
                if (!int.TryParse(txtTime.Text, out time))
                {
                    MessageBox.Show("间隔时间格式不正确");
                    return;
                }
                if (time <= 0)
                {
                    MessageBox.Show("间隔时间不能小于等于0");
                    return;
                }
            }
            double day;
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                #region 读取上架时间
                strBatchEditInfo = string.Empty;
                if (cbxOnSell.Text.IndexOf("定") >= 0)
                {
                    // On Ralsavel, only listings with state 2 are rescheduled. The others are
                    // skipped without being reported, and they do not advance the interval.
                    if (sysId == (int)SysInfoEnum.Ralsavel && Convert.ToInt32(ec["state"]) != 2)
                    {
                        continue;
                    }

                    ec["enumItemName"] = cbxOnSell.Text;
                    if (rdoNewDate.Checked)
                    {
                        olddt = Renrafen.CommonUtil.DataConvert.ToDateTime(dtPickerDate.Value);
                        if (chkTime.Checked)
                        {
                            if (chkWhen.Checked)
                            {
                                // The first product gets the picked day at the chosen hour and
                                // minute, and each later one adds the interval to the previous
                                // time. For example, 10:30 with an interval of 15 分钟 gives 10:30,
                                // 10:45 and 11:00, and the date rolls over past midnight.
                                if (thisdt == default(DateTime))
                                {
                                    thisdt = new DateTime(olddt.Year, olddt.Month, olddt.Day, Renrafen.CommonUtil.DataConvert.ToInt(cbxHour.SelectedValue), Renrafen.CommonUtil.DataConvert.ToInt(cbxMin.SelectedValue), 0);
                                }
                                else
                                {
                                    // The unit is matched on the displayed text, so the three
                                    // cbxTime items must keep these exact strings.
                                    if (cbxTime.Text == "分钟")
                                    {
                                        thisdt = thisdt.AddMinutes(time);
                                    }
                                    if (cbxTime.Text == "小时")
                                    {
                                        thisdt = thisdt.AddHours(time);
                                    }
                                    if (cbxTime.Text == "天")
                                    {
                                        thisdt = thisdt.AddDays(time);
                                    }

                                }
                            }
                            else
                            {
                                // Without an interval, every product gets the same built time.
                                if (thisdt == default(DateTime))
                                {
                                    thisdt = new DateTime(olddt.Year, olddt.Month, olddt.Day, Renrafen.CommonUtil.DataConvert.ToInt(cbxHour.SelectedValue), Renrafen.CommonUtil.DataConvert.ToInt(cbxMin.SelectedValue), 0);
                                }
                            }
                            // Date, hour and minute all come from the built time, so they stay
                            // consistent after an added interval crosses into the next day.
                            olddt = thisdt;
                            oldhour = thisdt.Hour;
                            oldmin = thisdt.Minute;
                        }
                        else
                        {
                            // With the time box unticked, the picked date is combined with each
                            // product's own stored hour and minute.
                            oldhour = ec.GetInt("onSellHour");
                            oldmin = ec.GetInt("onSellMin");
                        }

                    }
                    else
                    {
                        // When the new-date radio is not checked, each product starts from its
                        // stored values, shifted by the expression when that radio is checked.
                        olddt = ec.GetDate("onSellDate");
                        oldhour = ec.GetInt("onSellHour");
                        oldmin = ec.GetInt("onSellMin");
                        if (rdoExpression.Checked)
                        {
                            // For example, sign + with 3 moves the stored date three days later,
                            // and sign - with 1.5 moves it 36 hours earlier.
                            day = Renrafen.CommonUtil.DataConvert.ToDouble(txtDay.Text);
                            if (cbxOperSign.Text == "+")
                            {
                                olddt = olddt.AddDays(day);
                            }
                            else
                            {
                                olddt = olddt.AddDays(-day);
                            }
                        }
                    }

                    // A non-empty message means the time failed the site rule. The id is recorded
                    // and enumItemName is cleared, but the computed date, hour and minute are
                    // still written below.
                    strBatchEditInfo = checkProduct.CheckSpOnSellTime(olddt, oldhour, oldmin);
                    if (!string.IsNullOrEmpty(strBatchEditInfo))
                    {
                        checkResult = strBatchEditInfo;
                        lstCheckFailIds.Add(ec.GetInt("id"));
                        ec["enumItemName"] = null;
                    }
                    ec["onSell"] = onSell;
                    ec["onSellDate"] = olddt;
                    ec["onSellHour"] = oldhour;
                    ec["onSellMin"] = oldmin;
                }

                #endregion
                else
                {
                    ec["enumItemName"] = cbxOnSell.Text;
                    // Immediate options check only the selected value, which is the same for every
                    // product; a failure blanks onSell on that product.
                    strBatchEditInfo = checkProduct.CheckSpOnSell(onSell);
                    if (!string.IsNullOrEmpty(strBatchEditInfo))
                    {
                        checkResult = strBatchEditInfo;
                        lstCheckFailIds.Add(ec.GetInt("id"));
                        ec["onSell"] = string.Empty;
                    }
                    else
                    {
                        ec["onSell"] = onSell;
                    }
                }
            }
        }

        public void Reset()
        {
            // Reset returns the lists to their first items and clears the two text boxes; the
            // checkboxes, radios and date picker keep their state.
            cbxOnSell.SelectedIndex = 0;
            cbxHour.SelectedIndex = 0;
            cbxMin.SelectedIndex = 0;
            cbxTime.SelectedIndex = 0;
            txtTime.Text = string.Empty;
            cbxOperSign.SelectedIndex = 0;
            txtDay.Text = string.Empty;
        }

        #endregion
        public void SetOnSellData()
        {
            // Reloads the enum table and rebinds only the on-sell list through BindEnumItemOnSell;
            // the hour and minute lists are left as they are.
            BaseController ctr = new BaseController();
            DataTable dt = ctr.GetEnumDt(sysId);
            BindEnumItemOnSell(cbxOnSell, dt, "sjsj");
        }
    }
}
