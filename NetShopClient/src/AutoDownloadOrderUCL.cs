/*
 * Lets the user edit one platform's automatic order download settings: whether it is on, the
 * interval, the order time range, which order states and which shops are included, and whether to
 * remind on changes. LoadSetting(dbHelper, sysId) maps sysId to a platform name, reads each value
 * from the "AutoDownloadOrder" user config section under that name, builds one checkbox per shop
 * from the sys_shop table, and only then attaches the change handlers. Each handler sets
 * isNeedSave and raises OptionSettingNeedSave(true). SaveSetting validates, writes every key back
 * under the same platform name and clears the flag, so it depends on LoadSetting having run first
 * to set sysName and lstChkShops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Controls;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using System.Data;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class AutoDownloadOrderUCL : BaseUC, IOptionSetting
    {
        public AutoDownloadOrderUCL()
        {
            // Builds the designer controls first; the controller created next is what every config
            // read and write in this class goes through.
            InitializeComponent();
            this.baseController = new BaseController();
        }

        /// <summary>
        /// Fills the time-range combo with display names paired with day counts, stored as strings
        /// so that SelectedValue can be set straight from the saved config string. For example, the
        /// default "7" selects the one-week entry, and "0" is the all-time entry.
        /// </summary>
        private void BindTradeTime()
        {
            IList<Bean> lstBeans = new List<Bean>();
            lstBeans.Add(new Bean("所有时间", "0"));
            lstBeans.Add(new Bean("最近一天内", "1"));
            lstBeans.Add(new Bean("最近三天内", "3"));
            lstBeans.Add(new Bean("最近一周内", "7"));
            lstBeans.Add(new Bean("最近半个月内", "15"));
            lstBeans.Add(new Bean("最近一个月内", "30"));
            lstBeans.Add(new Bean("最近三个月内", "90"));

            this.cmbTradeTime.DataSource = lstBeans;
            this.cmbTradeTime.DisplayMember = "Name";
            this.cmbTradeTime.ValueMember = "Value";
        }

        #region IOptionSetting 成员
        /// <summary>
        /// This overload leaves the controls untouched; the settings are loaded only by the
        /// overload that also takes a platform id.
        /// </summary>
        public void LoadSetting(IDbHelper dbHelper)
        {

        }
        /// <summary>
        /// Platform name used as the config scope. LoadSetting assigns it and SaveSetting writes
        /// under it, so both must see the same value.
        /// </summary>
        private string sysName = string.Empty;
        private BaseController baseController = null;
        /// <summary>
        /// Shop checkboxes created at run time, each tagged with its shop id as a string. It stays
        /// null until LoadSetting runs, and SaveSetting reads its Count.
        /// </summary>
        private List<MyCheckBox> lstChkShops;
        private List<MyCheckBox> lstChkState;
        public void LoadSetting(IDbHelper dbHelper, int sysId)
        {
            // Clears the pending-save flag before the controls are refilled from storage.
            this.isNeedSave = false;
            BindTradeTime();
            // This local shadows the field. It stays empty for a sysId that none of the five
            // branches match, and it is copied into the field after the chain.
            string sysName = "";
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                sysName = "taobao";
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                sysName = "ralsavel";
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                sysName = "amazon";
            }
            else if (sysId == (int)SysInfoEnum.Pinju)
            {
                sysName = "pinju";
            }
            else if (sysId == (int)SysInfoEnum.ObdeVio)
            {
                sysName = "obdevio";
            }
            this.sysName = sysName;
            this.sysId = sysId;
            // Defaults used when a key is absent: auto download on, interval "30", range "7",
            // remind on. The boolean values go through Convert.ToBoolean, so a stored string other
            // than "true" or "false" (case-insensitive) throws FormatException.
            bool autoDownloadOrder = Convert.ToBoolean(baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "AutoDownload", "true"));
            string autoDownloadInterval = baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "NextTime", "30");

            string tradeTimeRange = baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "TradeTimeRange", "7");

            bool needRemind = Convert.ToBoolean(baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "NeedRemind", "true"));

            #region 订单状态

            // Amazon gets its own wording for the three open states, and the other four platforms
            // take theirs from OrderStateDictionary. Whatever the text, each Tag holds the
            // OrderStatusEnum integer, and that integer is what gets saved.
            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.Pinju || sysId == (int)SysInfoEnum.ObdeVio)
            {
                this.chkState_WaitPayMoney.Text = OrderStateDictionary.Instance[OrderStatusEnum.WaitPayMoney];
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                this.chkState_WaitPayMoney.Text = "等待中";
            }
            this.chkState_WaitPayMoney.Tag = (int)OrderStatusEnum.WaitPayMoney;

            this.chkState_Finished.Text = OrderStateDictionary.Instance[OrderStatusEnum.Finished];
            this.chkState_Finished.Tag = (int)OrderStatusEnum.Finished;
            // The Finished box is shown only for Taobao, Ralsavel and Pinju. When it is hidden its
            // Checked value is still set from config, still counts in SaveSetting's validation and
            // is still written to the state list.
            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.Pinju)
            {
                this.chkState_Finished.Visible = true;
            }
            else
            {
                this.chkState_Finished.Visible = false;
            }

            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.Pinju || sysId == (int)SysInfoEnum.ObdeVio)
            {
                this.chkState_WaitSendGoods.Text = OrderStateDictionary.Instance[OrderStatusEnum.WaitSendGoods];
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                this.chkState_WaitSendGoods.Text = "未发货";
            }
            this.chkState_WaitSendGoods.Tag = (int)OrderStatusEnum.WaitSendGoods;

            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.Pinju || sysId == (int)SysInfoEnum.ObdeVio)
            {
                this.chkState_WaitReceiving.Text = OrderStateDictionary.Instance[OrderStatusEnum.WaitReceiving];
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                this.chkState_WaitReceiving.Text = "已发货";
            }
            this.chkState_WaitReceiving.Tag = (int)OrderStatusEnum.WaitReceiving;
            this.chkState_Canceled.Text = OrderStateDictionary.Instance[OrderStatusEnum.Canceled];
            this.chkState_Canceled.Tag = (int)OrderStatusEnum.Canceled;

            // States is stored as a comma list of status integers, "-1" meaning all. Each token is
            // compared as an exact string with the five tags, and tokens that match no tag are
            // ignored. For example, a list holding only the WaitPayMoney and Canceled tag values
            // checks those two boxes and clears the other three.
            string states = baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "States", "0,1,2,3,4");
            if (states == "-1")
            {
                this.chkState_WaitPayMoney.Checked = true;
                this.chkState_Finished.Checked = true;
                this.chkState_WaitSendGoods.Checked = true;
                this.chkState_Canceled.Checked = true;
                this.chkState_WaitReceiving.Checked = true;
            }
            else
            {
                string[] states_array = states.Split(new char[] { ',' });
                bool waitpaymoney_state = false;
                bool finished_state = false;
                bool waitsendgoods_state = false;
                bool canceled_state = false;
                bool waitreceiving_state = false;
                foreach (string ss in states_array)
                {
                    if (this.chkState_WaitPayMoney.Tag.ToString() == ss)
                        waitpaymoney_state = true;
                    else if (this.chkState_WaitSendGoods.Tag.ToString() == ss)
                        waitsendgoods_state = true;
                    else if (this.chkState_Finished.Tag.ToString() == ss)
                        finished_state = true;
                    else if (this.chkState_Canceled.Tag.ToString() == ss)
                        canceled_state = true;
                    else if (this.chkState_WaitReceiving.Tag.ToString() == ss)
                        waitreceiving_state = true;
                }
                if (waitpaymoney_state)
                {
                    this.chkState_WaitPayMoney.Checked = true;
                }
                else
                {
                    this.chkState_WaitPayMoney.Checked = false;
                }
                if (waitsendgoods_state)
                {
                    this.chkState_WaitSendGoods.Checked = true;
                }
                else
                {
                    this.chkState_WaitSendGoods.Checked = false;
                }
                if (canceled_state)
                {
                    this.chkState_Canceled.Checked = true;
                }
                else
                {
                    this.chkState_Canceled.Checked = false;
                }
                if (waitreceiving_state)
                {
                    this.chkState_WaitReceiving.Checked = true;
                }
                else
                {
                    this.chkState_WaitReceiving.Checked = false;
                }
                if (finished_state)
                {
                    this.chkState_Finished.Checked = true;
                }
                else
                {
                    this.chkState_Finished.Checked = false;
                }
            }


            #endregion

            // Removes the shop checkboxes of any earlier load before the panel is rebuilt.
            this.panelShops.Controls.Clear();
            // No default is passed here; the branch below treats an empty value the same as "-1".
            String shops = baseController.GetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "Shops");
            // Selects the shops of this platform that are not marked deleted and belong to the
            // logged-in user. Single quotes in the user name are doubled so that it fits inside
            // the SQL string literal.
            DataTable dtShop = new Entity("sys_shop", dbHelper).FindDtByWhere("isDelete=0 and sysId=" + sysId + " and renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'");
            lstChkShops = new List<MyCheckBox>();
            int myY = 0;
            int index = 0;
            // With no saved selection, every shop box is created unchecked. This branch uses a
            // 12-pixel font, takes X from chkNeedRemind and uses margins of 5, while the other
            // branch uses 9-point text at X 0 with margins of 6.
            if (shops == "-1" || string.IsNullOrEmpty(shops))
            {
                foreach (DataRow row in dtShop.Rows)
                {
                    MyCheckBox chkShop = new MyCheckBox();
                    System.Drawing.Font font = new System.Drawing.Font("宋体", 12.0f, System.Drawing.GraphicsUnit.Pixel);
                    chkShop.Font = font;
                    chkShop.Text = row["name"].ToString();
                    chkShop.Tag = row["id"].ToString();
                    chkShop.Height = 26;
                    // Stacks the boxes 24 pixels apart, since Height is 26: index 0 is at Y 0,
                    // index 1 at 24 and index 2 at 48.
                    myY = (chkShop.Height - 2) * index;
                    chkShop.Location = new System.Drawing.Point(this.chkNeedRemind.Location.X, myY);

                    // The icon follows the platform of the shop row itself, not the sysId
                    // argument.
                    SysInfoEnum sysIn = SysInfoGetter.GetSysInfo(row["sysid"]);
                    switch (sysIn)
                    {
                        case SysInfoEnum.Ralsavel:
                            chkShop.Image = NetShop.Client.Properties.Resources.ralsavel;
                            break;
                        case SysInfoEnum.Taobao:
                            chkShop.Image = NetShop.Client.Properties.Resources.taobao;
                            break;
                        case SysInfoEnum.Amazon:
                            chkShop.Image = NetShop.Client.Properties.Resources.amazon;
                            break;
                        case SysInfoEnum.Pinju:
                            chkShop.Image = NetShop.Client.Properties.Resources.品聚ICO;
                            break;
                        case SysInfoEnum.ObdeVio:
                            chkShop.Image = NetShop.Client.Properties.Resources.ObdeVio;
                            break;
                    }
                    // Width is the icon width plus the rounded-up text width plus the margins
                    // current at this point plus 22. Margin is read here, before it is replaced
                    // two lines later. For example, a 16-pixel icon, text measuring 40.3 and
                    // margins of 3 on each side give 16+41+3+3+22=85.
                    System.Drawing.Graphics g = chkShop.CreateGraphics();
                    float textWidth = g.MeasureString(chkShop.Text, font).Width;
                    chkShop.Width = chkShop.Image.Width + Convert.ToInt32(Math.Ceiling(textWidth)) + chkShop.Margin.Left + chkShop.Margin.Right + 22;
                    g.Dispose();
                    chkShop.Margin = new Padding(0, 5, 0, 5);
                    chkShop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    chkShop.TextImageRelation = TextImageRelation.ImageBeforeText;
                    chkShop.Checked = false;
                    index++;
                    this.panelShops.Controls.Add(chkShop);
                    this.lstChkShops.Add(chkShop);
                    chkShop.CheckedChanged += new EventHandler(chkShop_CheckedChanged);
                }
            }
            else
            {
                // Empty entries are dropped, so a trailing comma is harmless. A shop is checked
                // only when its id string equals an entry exactly, and saved ids of shops no
                // longer returned by the query have no effect.
                string[] strArr = shops.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (DataRow row in dtShop.Rows)
                {
                    MyCheckBox chkShop = new MyCheckBox();
                    System.Drawing.Font font = new System.Drawing.Font("宋体", 9);
                    chkShop.Font = font;
                    chkShop.Text = row["name"].ToString();
                    chkShop.Tag = row["id"].ToString();
                    chkShop.Height = 26;
                    myY = (chkShop.Height - 2) * index;
                    chkShop.Location = new System.Drawing.Point(0, myY);

                    SysInfoEnum sysIn = SysInfoGetter.GetSysInfo(row["sysid"]);
                    switch (sysIn)
                    {
                        case SysInfoEnum.Ralsavel:
                            chkShop.Image = NetShop.Client.Properties.Resources.ralsavel;
                            break;
                        case SysInfoEnum.Taobao:
                            chkShop.Image = NetShop.Client.Properties.Resources.taobao;
                            break;
                        case SysInfoEnum.Amazon:
                            chkShop.Image = NetShop.Client.Properties.Resources.amazon;
                            break;
                        case SysInfoEnum.Pinju:
                            chkShop.Image = NetShop.Client.Properties.Resources.品聚ICO;
                            break;
                        case SysInfoEnum.ObdeVio:
                            chkShop.Image = NetShop.Client.Properties.Resources.ObdeVio;
                            break;
                    }
                    foreach (string s in strArr)
                    {
                        if (s == row["id"].ToString())
                        {
                            chkShop.Checked = true;
                            break;
                        }
                    }
                    System.Drawing.Graphics g = chkShop.CreateGraphics();
                    float textWidth = g.MeasureString(chkShop.Text, font).Width;
                    // This branch sizes the box as icon width plus rounded-up text width plus 20,
                    // without adding margins.
                    chkShop.Width = chkShop.Image.Width + Convert.ToInt32(Math.Ceiling(textWidth)) + 20;
                    g.Dispose();
                    chkShop.Margin = new Padding(0, 6, 0, 6);
                    chkShop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    chkShop.TextImageRelation = TextImageRelation.ImageBeforeText;
                    index++;
                    this.panelShops.Controls.Add(chkShop);
                    this.lstChkShops.Add(chkShop);
                    chkShop.CheckedChanged += new EventHandler(chkShop_CheckedChanged);
                }
            }
           

            // Loaded values are applied only after the shop boxes exist. The group box is enabled
            // only while auto download is on.
            this.txtAutoDownloadInterval.Text = autoDownloadInterval;
            this.chkAutoDownloadOrder.Checked = autoDownloadOrder;
            this.cmbTradeTime.SelectedValue = tradeTimeRange;
            this.chkNeedRemind.Checked = needRemind;
            this.grpMainSetting.Enabled = this.chkAutoDownloadOrder.Checked;

            // The handlers are attached only after every value has been assigned, so loading does
            // not raise OptionSettingNeedSave or set isNeedSave.
            this.chkAutoDownloadOrder.CheckedChanged += new EventHandler(chkAutoDownloadOrder_CheckedChanged);
            this.txtAutoDownloadInterval.TextChanged += new EventHandler(txtAutoDownloadInterval_TextChanged);
            this.cmbTradeTime.SelectedIndexChanged += new EventHandler(cmbTradeTime_SelectedIndexChanged);

            this.chkState_WaitPayMoney.CheckedChanged += new EventHandler(chkState_CheckedChanged);
            this.chkState_WaitSendGoods.CheckedChanged += new EventHandler(chkState_CheckedChanged);
            this.chkState_Canceled.CheckedChanged += new EventHandler(chkState_CheckedChanged);
            this.chkState_WaitReceiving.CheckedChanged += new EventHandler(chkState_CheckedChanged);
            this.chkState_Finished.CheckedChanged += new EventHandler(chkState_CheckedChanged);
            
            this.chkNeedRemind.CheckedChanged += new EventHandler(chkNeedRemind_CheckedChanged);
        }

        /// <summary>
        /// Returns null on success, or a message for the caller to show. Validation runs only while
        /// auto download is checked; once a check fails, nothing is written.
        /// </summary>
        public string SaveSetting(IDbHelper dbHelper)
        {
            
            int iAutoDownloadInterval = 0;
            if (this.chkAutoDownloadOrder.Checked)
            {
                // The checks run in order: the value must parse, must be nonzero, and must be
                // within 10–60. For example, "abc" gets the format message, "0" gets the zero
                // message and "5" gets the range message.
                if (!int.TryParse(this.txtAutoDownloadInterval.Text, out iAutoDownloadInterval))
                {
                    this.txtAutoDownloadInterval.Focus();
                    this.txtAutoDownloadInterval.SelectAll();
                    return "自动下载时间间隔格式不正确";
                }
                if (iAutoDownloadInterval == 0)
                {
                    this.txtAutoDownloadInterval.Focus();
                    this.txtAutoDownloadInterval.SelectAll();
                    return "自动下载时间间隔不能为0";
                }
                if (iAutoDownloadInterval < 10 || iAutoDownloadInterval > 60)
                {
                    this.txtAutoDownloadInterval.Focus();
                    this.txtAutoDownloadInterval.SelectAll();
                    return "自动下载时间不符合指定范围";
                }
                // Having no state checked is rejected only while at least one shop exists; with no
                // shops the save continues with an empty state list.
                if (!this.chkState_WaitPayMoney.Checked && !this.chkState_WaitSendGoods.Checked && !this.chkState_WaitReceiving.Checked && !this.chkState_Canceled.Checked && !this.chkState_Finished.Checked)
                {
                    if (lstChkShops.Count > 0)
                    {
                        return "请选择订单状态";
                    }//删除网店后 不必选择订单状态
                }
                // When shops exist, at least one must be ticked.
                if (lstChkShops.Count > 0)
                {
                    bool isChecked = false;
                    foreach (MyCheckBox chk in lstChkShops)
                    {
                        if (chk.Checked == true)
                        {
                            isChecked = true;
                        }
                    }
                    if (!isChecked)
                    {
                        return "请勾选网店";
                    }
                }
            }
            
            // When auto download is off, validation is skipped and the interval is still 0 here,
            // so "0" is stored as NextTime in place of the previous value.
            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "NextTime", iAutoDownloadInterval.ToString());
            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "AutoDownload", this.chkAutoDownloadOrder.Checked.ToString().ToLower());

            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "TradeTimeRange", this.cmbTradeTime.SelectedValue.ToString());

            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "NeedRemind", this.chkNeedRemind.Checked.ToString().ToLower());

            // Collects the tags of the checked boxes in the order WaitPayMoney, WaitSendGoods,
            // WaitReceiving, Finished, Canceled and drops the trailing comma. If all five are
            // checked, the fixed string "0,1,2,3,4" replaces the list; if none are checked, an
            // empty string is stored.
            string states = string.Empty;
            bool all_state = true;
            string strstates = string.Empty;
            if (this.chkState_WaitPayMoney.Checked)
            {
                strstates += this.chkState_WaitPayMoney.Tag.ToString() + ",";
            }else
                all_state = false;
            if (this.chkState_WaitSendGoods.Checked)
            {
                strstates += this.chkState_WaitSendGoods.Tag.ToString() + ",";
            }
            else
                all_state = false;
            if (this.chkState_WaitReceiving.Checked)
            {
                strstates += this.chkState_WaitReceiving.Tag.ToString() + ",";
            }
            else
                all_state = false;
            if (this.chkState_Finished.Checked)
            {
                strstates += this.chkState_Finished.Tag.ToString() + ",";
            }
            else
                all_state = false;
            if (this.chkState_Canceled.Checked)
            {
                strstates += this.chkState_Canceled.Tag.ToString() + ",";
            }
            else
                all_state = false;
            if (!string.IsNullOrEmpty(strstates))
                states = strstates.TrimEnd(new char[] { ',' });
            if (all_state)
                states = "0,1,2,3,4";

            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "States", states);

            // Joins the ids of the ticked shops with commas. If none are ticked, an empty string
            // is stored, which LoadSetting treats as no saved selection.
            string shops = "";
            foreach (MyCheckBox chk in lstChkShops)
            {
                if (chk.Checked==true)
                {
                    if (string.IsNullOrEmpty(shops))
                    {
                        shops = chk.Tag.ToString();
                    }
                    else
                    {
                        shops = shops +","+ chk.Tag.ToString();
                    }
                }
            }
            baseController.SetUserConfig(dbHelper, sysName, "AutoDownloadOrder", "Shops", shops);
            
            // Clears the pending flag and tells listeners that nothing is left unsaved.
            isNeedSave = false;
            OptionSettingNeedSave(false);
            return null;
        }

        public event OptionSettingNeedSaveEventHandler OptionSettingNeedSave;

        #endregion

        /// <summary>
        /// Set to true by every change handler and back to false by LoadSetting and SaveSetting.
        /// </summary>
        public bool isNeedSave = false;
        private int sysId = 0;
        bool isAutoChanged = false;
        private void chkState_None_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        /// <summary>
        /// Besides flagging a pending save, this handler also sets isAutoChanged. It is shared by
        /// all five state checkboxes.
        /// </summary>
        private void chkState_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
            this.isAutoChanged = true;
        }

        /// <summary>
        /// Keeps the settings group enabled exactly when the sending checkbox is checked, the same
        /// rule LoadSetting applies once after loading.
        /// </summary>
        void chkAutoDownloadOrder_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
            MyCheckBox chk = sender as MyCheckBox;
            this.grpMainSetting.Enabled = chk.Checked;
        }

        void txtAutoDownloadInterval_TextChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        void cmbTradeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        private void chkNeedRemind_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }

        /// <summary>
        /// Attached to each shop checkbox as it is created in LoadSetting, after its initial
        /// Checked value has been set.
        /// </summary>
        private void chkShop_CheckedChanged(object sender, EventArgs e)
        {
            isNeedSave = true;
            OptionSettingNeedSave(true);
        }
    }
}
