/*
 * A WinForms user control that collects order-download filters and packs them into a
 * DownloadTaskDTO. These filters are order code, buyer name, product name, three state combos and
 * a deal-time range. The constructor loads the three state tables from DownloadOrderController and
 * binds them with a "全部" row at index 0. It then sets per-sysId defaults for the date pickers.
 * Callers run ValidationCondiction before GetConditions, while DisplayCondition works the other
 * way, filling and enabling or disabling the controls from a saved DTO. The one-day end shift that
 * GetConditions adds for systems other than 3 is removed again by InitialDisplayCondition, so a
 * saved task shows the range the user picked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using System.Text.RegularExpressions;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 订单查询
    /// </summary>
    public class OrderConditionUCL : BaseConditionUCL
    {
        /// <summary>
        /// Rebuilt on every GetConditions call and attached to taskdto. It only holds the most
        /// recently built filter.
        /// </summary>
        private DownLoadOrderDTO dto = null;
        /// <summary>
        /// Supplies the state tables through onLoad. InitialCompletedTime replaces it with a new
        /// instance.
        /// </summary>
        private DownloadOrderController presenter = null;
        private DownloadTaskDTO taskdto = null;
        /// <summary>
        /// Chooses the per-system rules used throughout. For 3, both dates are required and sent
        /// unshifted. For 6, the time of day is sent. For 2, the order code is pattern-checked. For
        /// 1, the default range is 89 days back.
        /// </summary>
        private int sysId = 0;

        /// <summary>
        /// Filled by presenter.onLoad through out parameters. Initial reads their enumItemName and
        /// value columns as display and value members.
        /// </summary>
        DataTable dtOrderState = null;
        DataTable dtComplainState = null;
        DataTable dtSalesServiceState = null;
        /// <summary>
        /// Load error returned by onLoad. When it is non-null, Initial leaves the combos unbound.
        /// </summary>
        Exception ex = null;

        /// <summary>
        /// Order-code format checked only for sysId 2: five to ten digits, a dash, exactly eight
        /// digits, a dash, then one or more digits. Surrounding spaces are trimmed before matching.
        /// </summary>
        Regex regex = new Regex("^\\d{5,10}-\\d{8}-\\d+$"); //订单号验证
        /// <summary>
        /// 主构造
        /// </summary>
        public OrderConditionUCL(int sysId)
        {
            // Must run first so that the combos and pickers exist before Initial and
            // InitialCompletedTime use them.
            InitializeComponent();
            this.sysId = sysId;
            presenter = new DownloadOrderController();

            // The tables and the error come back as out values for this sysId and are handed
            // straight to Initial.
            presenter.onLoad(out dtOrderState, out dtComplainState,out dtSalesServiceState, out ex,sysId);
            Initial(dtOrderState, dtComplainState, dtSalesServiceState, ex);
            // Runs the load and binding again, then sets the picker defaults for this sysId.
            InitialCompletedTime();
        }

        /// <summary>
        /// 淘宝获得条件
        /// </summary>
        /// <returns></returns>
        public override DownloadTaskDTO GetConditions()
        {
            // Fresh objects on each call, so a task returned earlier is not changed by a later
            // call.
            taskdto = new DownloadTaskDTO();
            dto = new DownLoadOrderDTO();
            // Blank or whitespace-only text leaves the property at its default instead of sending
            // an empty filter.
            if (!string.IsNullOrEmpty(this.txtBuyName.Text.Trim()))
            {
                dto.BuyerName = this.txtBuyName.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtOrderCode.Text.Trim()))
            {
                dto.OrderCode = this.txtOrderCode.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();
            }
            // Index 0 is the "全部" row that Initial inserts, so only a real choice sets a filter.
            // If loading failed, the combo is unbound, SelectedIndex is -1, and no filter is set.
            if (this.cmbComplainState.SelectedIndex >0)
            {
                // SelectedValue is the row's "value" column turned into a string. The display text
                // is kept alongside it for showing the filter.
                dto.ComplainState = cmbComplainState.SelectedValue.ToString();
                dto.ComplainStateText = cmbComplainState.Text;
            }
            
            if (this.cmbOrderState.SelectedIndex >0)
            {
                dto.OrderState = cmbOrderState.SelectedValue.ToString();
                dto.OrderStateText = cmbOrderState.Text;
            }
            if(this.cmbSalesServiceState.SelectedIndex>0)
            {
                dto.SalesServiceState = cmbSalesServiceState.SelectedValue.ToString();
                dto.SalesServiceStateText = cmbSalesServiceState.Text;
            }

            // An unchecked picker yields an empty string rather than a date, which means no bound
            // on that side.
            if (sysId != 3) //亚马逊以外的系统
            {
                if (this.dtpTimeStar.Checked)
                {
                    //自动更新——成交时间开始的时间点特有的格式
                    if (sysId == 6)
                    {
                        // For example, a start picked at 09:15 on day D is sent as day D at
                        // 09:15:00. Other systems send only the date.
                        dto.StarTime = this.dtpTimeStar.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dto.StarTime = this.dtpTimeStar.Value.ToString("yyyy-MM-dd");
                    }
                }
                else
                {
                    dto.StarTime = "";
                }

                if (this.dtpTimeEnd.Checked)
                {
                    if (sysId == 6)
                    {
                        // Adds one day to the picked end, so an end of day D is sent as D+1. For
                        // sysId 6 the time of day is kept, so an end picked at 14:30 on day D is
                        // sent as 14:30 on day D+1.
                        dto.EndTime = this.dtpTimeEnd.Value.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");  //自动更新的结束时间比当前时间快至少一天的时间
                    }
                    else
                    {
                        // Same one-day shift, date only. The time of day is dropped, so an end on
                        // day D is sent as D+1.
                        dto.EndTime = this.dtpTimeEnd.Value.AddDays(1).ToString("yyyy-MM-dd");  //自动更新的结束时间比当前时间快至少一天的时间
                    }
                }
                else
                {
                    dto.EndTime = "";
                }
            }
            else  //亚马逊，开始时间和结束时间填了就取
            {
                if (this.dtpTimeStar.Checked)
                {
                    // System 3 sends both dates as picked, date only, with no added day.
                    dto.StarTime = this.dtpTimeStar.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    dto.StarTime = "";
                }

                if (this.dtpTimeEnd.Checked)
                {
                    dto.EndTime = this.dtpTimeEnd.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    dto.EndTime = "";
                }
            }
            // The filter is wrapped in a task tagged with the order-download content type, whose
            // enum member name is used as it stands.
            taskdto.DownloadOrderDTO = dto;
            taskdto.DownloadType = NetShopEngine.ContentTypeEnum.DownlaodOrder;

            return taskdto;
        }

        /// <summary>
        /// Runs before GetConditions. Any failure shows a message and returns false.
        /// </summary>
        public override bool ValidationCondiction()
        {
            // The checks run in order: range, then required dates for sysId 3, then the order
            // code. The first failure stops validation.
            if (this.dtpTimeStar.Checked && this.dtpTimeEnd.Checked)
            {
                // Compares full DateTime values, so the time of day counts as well as the date.
                // The check runs only when both ends are checked.
                if (this.dtpTimeEnd.Value < this.dtpTimeStar.Value)
                {
                    MessageBox.Show("成交结束时间应该比开始时间大");
                    return false;
                }
            }
            //亚马逊成交时间一定要填写
            if (sysId == 3)
            {
                // InitialCompletedTime checks both pickers for sysId 3, so this fires only after
                // the user unchecks one.
                if(!this.dtpTimeStar.Checked || !this.dtpTimeEnd.Checked)
                {
                    MessageBox.Show("请填写成交时间");
                    return false;
                }


            }
            //淘宝订单号验证，如果输入了，而且验证不正确
            if (sysId == 2 && !string.IsNullOrEmpty(this.txtOrderCode.Text.Trim()) && !regex.IsMatch(txtOrderCode.Text.Trim()))
            {
                // Only sysId 2 is blocked. For example, "12345-12345678-9" passes, while
                // "1234-12345678-9" fails because the first group needs at least five digits.
                // Other systems accept any text.
                MessageBox.Show("请输入正确格式的订单号");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 初始化成交时间
        /// </summary>
        private void InitialCompletedTime()
        {
            // A new controller reloads the tables, and Initial rebinds the combos before the date
            // defaults are applied.
            presenter = new DownloadOrderController();

            presenter.onLoad(out dtOrderState, out dtComplainState,out dtSalesServiceState, out ex,sysId);
            Initial(dtOrderState, dtComplainState, dtSalesServiceState, ex);

            if (this.sysId == 3)
            {
                // Both pickers are checked so that the sysId 3 requirement in ValidationCondiction
                // is met without user input.
                dtpTimeStar.Checked = true;
                dtpTimeEnd.Checked = true;
                dtpTimeEnd.Value = System.DateTime.Now;//结束时间默认为当天日期
                // Keeps the default range within one month counting both ends. If today is the
                // 15th, the range starts on the 16th of the previous month.
                dtpTimeStar.Value = System.DateTime.Now.AddMonths(-1).AddDays(1);//亚马逊只支持一个月内的，否则下载接口会报错
            }
            else if (this.sysId == 1)
            {
                // Both pickers are checked by default so that a range is always sent for this
                // system unless the user turns one off.
                dtpTimeStar.Checked = true;
                dtpTimeEnd.Checked = true;

                dtpTimeEnd.Value = System.DateTime.Now;//结束时间默认为当天日期
                // Eighty-nine days back keeps the default range, counting both ends, inside the
                // 90-day limit whatever the lengths of the preceding months.
                dtpTimeStar.Value = System.DateTime.Now.AddDays(-89); //buy.com时间最多支持90天
            }
            else
            {
                // Values are reset to today before unchecking, so turning a picker on later starts
                // from today.
                dtpTimeEnd.Value = System.DateTime.Now;
                dtpTimeStar.Value = System.DateTime.Now;
                // Unchecked pickers make GetConditions send empty start and end strings until the
                // user switches them on.
                dtpTimeStar.Checked = false;
                dtpTimeEnd.Checked = false;
            }
        }

        /// <summary>
        /// 显示查询条件
        /// </summary>
        /// <param name="taskDTO"></param>
        /// <param name="enabled"></param>
        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            // Only the order part of the task is shown. The download type is not read.
            InitialDisplayCondition(taskDTO.DownloadOrderDTO, enabled);

        }

        /// <summary>
        /// 清空条件
        /// </summary>
        public override void ClearConditon()
        {
            // The text boxes are emptied, and the combos go back to their "全部" row.
            txtOrderCode.Text = "";
            txtBuyName.Text = "";
            txtProductName.Text = "";
            // Index 0 is the "全部" row inserted by Initial. The date pickers are not reset here.
            cmbOrderState.SelectedIndex = 0;
            cmbComplainState.SelectedIndex = 0;
            cmbSalesServiceState.SelectedIndex = 0;
        }

        #region 初始化页面
        /// <summary>
        /// 加载初始化数据
        /// </summary>
        /// <param name="dtOrderState"></param>
        /// <param name="dtComplainState"></param>
        /// <param name="dtSalesServiceState"></param>
        /// <param name="ex"></param>
        public void Initial(DataTable dtOrderState, DataTable dtComplainState,DataTable dtSalesServiceState, Exception ex)
        {
            // On a load error the combos are left without a data source and only a message is
            // shown.
            if (ex == null)
            {   
                //订单状态
                DataRow dr = dtOrderState.NewRow();
                // The tables from onLoad must have enumItemName and value columns, or these
                // assignments throw.
                dr["enumItemName"] = "全部";
                // -1 marks "全部" here, and InitialDisplayCondition selects "-1" to restore it.
                dr["value"] = -1;
                // The "全部" row goes at index 0, which GetConditions and ClearConditon rely on as
                // "no filter". Calling this again on the same table inserts another row.
                dtOrderState.Rows.InsertAt(dr, 0);
                cmbOrderState.DataSource = dtOrderState;
                cmbOrderState.DisplayMember = "enumItemName";
                cmbOrderState.ValueMember = "value";


                //评价状态
                DataRow dr1 = dtComplainState.NewRow();
                dr1["enumItemName"] = "全部";
                dr1["value"] = -1;
                dtComplainState.Rows.InsertAt(dr1, 0);
                cmbComplainState.DataSource = dtComplainState;
                cmbComplainState.DisplayMember = "enumItemName";
                cmbComplainState.ValueMember = "value";

                //售后状态
                DataRow dr2 = dtSalesServiceState.NewRow();
                dr2["enumItemName"] = "全部";
                // This combo's "全部" row has value 0, while the other two use -1.
                dr2["value"] = 0;
                // Inserted at index 0 like the others, so index-based "no filter" checks still
                // hold for this combo.
                dtSalesServiceState.Rows.InsertAt(dr2, 0);
                cmbSalesServiceState.DataSource = dtSalesServiceState;
                cmbSalesServiceState.DisplayMember = "enumItemName";
                cmbSalesServiceState.ValueMember = "value";


            }
            else
            {
                // On error the tables are not touched and no row is inserted.
                MessageBox.Show("加载订单列表失败");

            } 
          
        }

        /// <summary>
        /// 加载自动更新中存储的数据
        /// </summary>
        /// <param name="dto"></param>
        public void InitialDisplayCondition(DownLoadOrderDTO dto, bool enabled)
        {
            // Enabled is applied to every child control before the null check, so a null dto still
            // locks or unlocks the panel.
            foreach (Control ctl in this.Controls)
            {
                // Only direct children are changed. The control's own Enabled property stays as it
                // is.
                ctl.Enabled = enabled;
            }
            if (dto == null)
                return;
            // An empty saved value clears the box, so nothing is left over from an earlier task.
            if (!string.IsNullOrEmpty(dto.OrderCode))
            {
                this.txtOrderCode.Text = dto.OrderCode;
            }
            else
            {
                // Each saved field is copied back, and a missing value resets the control, so a
                // reused panel shows only this task's values.
                this.txtOrderCode.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.BuyerName))
            {
                this.txtBuyName.Text = dto.BuyerName;
            }
            else
            {
                this.txtBuyName.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.ProductName))
            {
                this.txtProductName.Text = dto.ProductName;
            }
            else
            {
                this.txtProductName.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.OrderState))
            {

                // The saved string is the combo's "value" column as produced by GetConditions, so
                // it is matched against the same values.
                AppUtil.SelectCobItem(cmbOrderState, dto.OrderState);
            }
            else
            {
                // An empty saved state falls back to "-1", the "全部" value given to this combo and
                // the complain combo by Initial.
                AppUtil.SelectCobItem(cmbOrderState, "-1");
            }

            if (!string.IsNullOrEmpty(dto.SalesServiceState))
            {

                AppUtil.SelectCobItem(cmbSalesServiceState, dto.SalesServiceState);
            }
            else
            {
                // "0" matches the value Initial gives the sales-service "全部" row.
                AppUtil.SelectCobItem(cmbSalesServiceState, "0");
            }

            if (!string.IsNullOrEmpty(dto.ComplainState))
            {
                AppUtil.SelectCobItem(cmbComplainState, dto.ComplainState);
            }
            else
            {
                AppUtil.SelectCobItem(cmbComplainState, "-1");
            }

            if (!string.IsNullOrEmpty(dto.StarTime))
            {
                // The saved string is assigned through Text, so the picker parses it. Checked is
                // set after the value so that the picker shows it as on.
                this.dtpTimeStar.Text = dto.StarTime;

                dtpTimeStar.Checked = true;
            }
            else
            {
                // With no saved start, the picker shows today but stays unchecked, so
                // GetConditions sends an empty start.
                this.dtpTimeStar.Text = DateTime.Now.ToString("yyyy-MM-dd");

                dtpTimeStar.Checked = false;
            }
            if (!string.IsNullOrEmpty(dto.EndTime))
            {
                if (sysId != 3)
                {
                    // This removes the day GetConditions added. A saved end of D+1 shows as D, and
                    // for sysId 6 the time is kept, so D+1 14:30 shows as D 14:30. A string that
                    // DateTime.Parse cannot read throws a FormatException here.
                    this.dtpTimeEnd.Value = DateTime.Parse(dto.EndTime).AddDays(-1);
                }
                else
                {
                    // System 3 saved its end without a shift, so it is shown exactly as stored.
                    this.dtpTimeEnd.Text = dto.EndTime;
                }

                dtpTimeEnd.Checked = true;

            }
            else
            {
                // With no saved end, the picker shows today but stays unchecked, so GetConditions
                // sends an empty end.
                this.dtpTimeEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");

                dtpTimeEnd.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls that InitializeComponent added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the fields out in three rows. txtProductName and its label are created hidden, so
        /// the user cannot type a product name, yet GetConditions still reads that box and
        /// InitialDisplayCondition still fills it. Both pickers show a checkbox and start
        /// unchecked, and their yyyy-MM-dd format hides the time of day that sysId 6 sends.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new NetShop.Controls.MyLabel();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.label2 = new NetShop.Controls.MyLabel();
            this.cmbOrderState = new System.Windows.Forms.ComboBox();
            this.dtpTimeStar = new NetShop.Controls.MyDateTimePicker();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dtpTimeEnd = new NetShop.Controls.MyDateTimePicker();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtBuyName = new NetShop.Controls.MyTextBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.cmbComplainState = new System.Windows.Forms.ComboBox();
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.cmbSalesServiceState = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 12);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "订单编号";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(85, 7);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(150, 21);
            this.txtOrderCode.TabIndex = 1;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 10);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 2;
            this.label2.Text = "成交时间";
            // 
            // cmbOrderState
            // 
            this.cmbOrderState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderState.FormattingEnabled = true;
            this.cmbOrderState.Location = new System.Drawing.Point(322, 39);
            this.cmbOrderState.Name = "cmbOrderState";
            this.cmbOrderState.Size = new System.Drawing.Size(125, 20);
            this.cmbOrderState.TabIndex = 5;
            // 
            // dtpTimeStar
            // 
            this.dtpTimeStar.Checked = false;
            this.dtpTimeStar.CustomFormat = "yyyy-MM-dd";
            this.dtpTimeStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeStar.Location = new System.Drawing.Point(322, 6);
            this.dtpTimeStar.Name = "dtpTimeStar";
            this.dtpTimeStar.ShowCheckBox = true;
            this.dtpTimeStar.Size = new System.Drawing.Size(125, 21);
            this.dtpTimeStar.TabIndex = 2;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(480, 10);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 5;
            this.myLabel1.Text = "至";
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.Checked = false;
            this.dtpTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeEnd.Location = new System.Drawing.Point(525, 6);
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.ShowCheckBox = true;
            this.dtpTimeEnd.Size = new System.Drawing.Size(125, 21);
            this.dtpTimeEnd.TabIndex = 3;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(24, 44);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 7;
            this.myLabel2.Text = "买家昵称";
            // 
            // txtBuyName
            // 
            this.txtBuyName.Location = new System.Drawing.Point(85, 40);
            this.txtBuyName.Name = "txtBuyName";
            this.txtBuyName.ShowWaterMark = false;
            this.txtBuyName.Size = new System.Drawing.Size(150, 21);
            this.txtBuyName.TabIndex = 4;
            this.txtBuyName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyName.WaterMarkText = "";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(263, 44);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "订单状态";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(466, 43);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 11;
            this.myLabel4.Text = "评价状态";
            // 
            // cmbComplainState
            // 
            this.cmbComplainState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComplainState.FormattingEnabled = true;
            this.cmbComplainState.Location = new System.Drawing.Point(525, 39);
            this.cmbComplainState.Name = "cmbComplainState";
            this.cmbComplainState.Size = new System.Drawing.Size(125, 20);
            this.cmbComplainState.TabIndex = 6;
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(322, 70);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(150, 21);
            this.txtProductName.TabIndex = 7;
            this.txtProductName.Visible = false;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(262, 74);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 12;
            this.myLabel5.Text = "商品名称";
            this.myLabel5.Visible = false;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(26, 76);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 15;
            this.myLabel6.Text = "售后服务";
            // 
            // cmbSalesServiceState
            // 
            this.cmbSalesServiceState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalesServiceState.FormattingEnabled = true;
            this.cmbSalesServiceState.Location = new System.Drawing.Point(85, 71);
            this.cmbSalesServiceState.Name = "cmbSalesServiceState";
            this.cmbSalesServiceState.Size = new System.Drawing.Size(150, 20);
            this.cmbSalesServiceState.TabIndex = 8;
            // 
            // OrderConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.cmbSalesServiceState);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.cmbComplainState);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.txtBuyName);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.dtpTimeEnd);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dtpTimeStar);
            this.Controls.Add(this.cmbOrderState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.label1);
            this.Name = "OrderConditionUCL";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyTextBox txtOrderCode;
        private NetShop.Controls.MyLabel label2;
        private System.Windows.Forms.ComboBox cmbOrderState;
        /// <summary>
        /// The Checked state of this picker's checkbox decides whether a start bound is validated
        /// and sent at all.
        /// </summary>
        private NetShop.Controls.MyDateTimePicker dtpTimeStar;
        private NetShop.Controls.MyLabel myLabel1;
        /// <summary>
        /// When checked, this picker is the end bound, sent one day later for every system except
        /// 3.
        /// </summary>
        private NetShop.Controls.MyDateTimePicker dtpTimeEnd;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtBuyName;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private System.Windows.Forms.ComboBox cmbComplainState;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
        private System.Windows.Forms.ComboBox cmbSalesServiceState;
    }
}
