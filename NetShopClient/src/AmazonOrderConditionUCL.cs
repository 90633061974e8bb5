/*
 * Gathers and validates the search conditions for downloading Amazon orders, and can show a saved
 * set of them again. The constructor fills the time list, loads the order-state table through
 * DownloadOrderController for the given sysId, and binds it with Initial. GetConditions turns the
 * current control values into a DownloadTaskDTO. ValidationCondiction is meant to run first to
 * reject bad input, and DisplayCondition maps a stored DownLoadOrderDTO back onto the controls.
 * The time list and the "全部" row added by Initial set the values that GetConditions and
 * InitialDisplayCondition read and write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShopEngine;
using System.Text.RegularExpressions;

namespace NetShop.Client {
    public partial class AmazonOrderConditionUCL : BaseConditionUCL {
        /// <summary>
        /// Replaced by a new instance on each GetConditions call, so an earlier returned task keeps
        /// its own object.
        /// </summary>
        private DownLoadOrderDTO dto;//下载订单类
        private DownloadOrderController presenter;//下载订单控制器
        private DownloadTaskDTO taskdto;//任务查询类

        /// <summary>
        /// Passed to onLoadAmazon to choose which platform's order states are loaded.
        /// </summary>
        private int sysId;//平台ID
        private DataTable dtOrderState;//订单状态集合
        /// <summary>
        /// Receives the load error from onLoadAmazon; Initial reads it to choose between binding
        /// the combo and showing an error.
        /// </summary>
        private Exception ex;

        private Regex regex =
            new Regex("^\\d{5,10}-\\d{8}-\\d+$");  //判断订单是否为亚马逊系统的订单号
      

        //实例化
        public AmazonOrderConditionUCL(int sysId) {
            InitializeComponent();
            this.sysId = sysId;
            // Must run before InitialCompletedTime, which selects the "7" item from this list.
            BindContentType(); //填充时间下拉框
            presenter = new DownloadOrderController();


            presenter.onLoadAmazon(out dtOrderState, out ex, sysId);

            Initial(dtOrderState, ex);
            // Loads and binds the order states a second time, then sets the default time range to
            // the past seven days.
            InitialCompletedTime();
        }
        

        //下拉框的时间绑定
        private void BindContentType() {
            

            // Each Bean's Value is the day count that the switch in GetConditions reads, and "0"
            // means no limit.
            IList<Bean> lst = new List<Bean>();
            lst.Add(new Bean("没有时间限制", "0"));
            lst.Add(new Bean("最后 1 天", "1"));
            lst.Add(new Bean("过去 3 天", "3"));
            lst.Add(new Bean("过去 7 天", "7"));
            lst.Add(new Bean("过去 14 天", "14"));
            lst.Add(new Bean("过去 1 个月", "30"));
            lst.Add(new Bean("过去 3 个月", "90"));
            lst.Add(new Bean("过去 6 个月", "180"));
            lst.Add(new Bean("过去 1 年", "365"));
            cmbOrderTime.DataSource = lst;
            cmbOrderTime.DisplayMember = "Name";
            cmbOrderTime.ValueMember = "Value";
        }

        //返回查询条件
        public override DownloadTaskDTO GetConditions() {
            taskdto = new DownloadTaskDTO();
            dto = new DownLoadOrderDTO();
            if (!string.IsNullOrEmpty(txtOrderCode.Text.Trim()))
                dto.OrderCode = txtOrderCode.Text.Trim();
            if (!string.IsNullOrEmpty(txtUserName.Text.Trim()))
                dto.BuyerName = txtUserName.Text.Trim();
            // Index 0 is the "全部" row inserted by Initial, so only a specific state is sent, and
            // "全部" leaves OrderState unset.
            if (cmbOrderState.SelectedIndex > 0) {
                dto.OrderState = cmbOrderState.SelectedValue.ToString();
                dto.OrderStateText = cmbOrderState.Text;
            }
            dto.TimeText = AppUtil.GetCobSelectedItemName(cmbOrderTime);
            switch (AppUtil.GetCobSelectedItemValue(cmbOrderTime)) {
                // With no limit the start is ten years back; the default branch does the same when
                // the value is not in the list.
                case "0": dto.StarTime = DateTime.Now.AddYears(-10).ToString("yyyy-MM-dd");

                    // Every branch ends two minutes before now, with minute precision, while the
                    // start keeps only the date. For example, "7" starts at midnight seven
                    // calendar days before today.
                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "1": dto.StarTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "3": dto.StarTime = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "7": dto.StarTime = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "14": dto.StarTime = DateTime.Now.AddDays(-14).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                // From "30" on, the range uses AddMonths and AddYears rather than a count of days,
                // so the length follows the calendar.
                case "30": dto.StarTime = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "90": dto.StarTime = DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "180": dto.StarTime = DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                case "365": dto.StarTime = DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd"); ;

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
                default: dto.StarTime = DateTime.Now.AddYears(-10).ToString("yyyy-MM-dd");

                    dto.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm");
                    break;
            }
            taskdto.DownloadOrderDTO = dto;
            taskdto.DownloadType = ContentTypeEnum.AmazonOrder;

            return taskdto;
        }

        //查询条件验证
        public override bool ValidationCondiction() {
            // An empty Email is allowed and skips both checks, and the method then returns true.
            if (!string.IsNullOrEmpty(txtUserName.Text.Trim())) {
                if (!Validator.Email(txtUserName.Text.Trim())) {
                    MessageBox.Show("买家Email格式不正确",
                        "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // A buyer Email can only be used with the state left at index 0, the "全部" row.
                if (cmbOrderState.SelectedIndex != 0) {
                    MessageBox.Show("当填写了买家Email，订单状态请选择“全部”");
                    return false;
                }

            }
            return true;

        }

        //最后取消时间控件初始化
        private void InitialCompletedTime() {
            // Loads and binds the state table again through a new controller before choosing the
            // default time item.
            presenter = new DownloadOrderController();

            presenter.onLoadAmazon(out dtOrderState, out ex, sysId);
            Initial(dtOrderState, ex);
            AppUtil.SelectCobItem(cmbOrderTime, "7");
        }

        //根据查询条件显示
        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled) {
            InitialDisplayCondition(taskDTO.DownloadOrderDTO, enabled);
        }

        //清空返回默认值
        public override void ClearConditon() {
            // The time combo is left as it is; only the text fields and the state are reset.
            txtOrderCode.Text = "";
            txtUserName.Text = "";
            cmbOrderState.SelectedIndex = 0;
        }
        //订单状态下拉框加载
        public void Initial(DataTable dtOrderState, Exception ex) {
            // On success the table must have enumItemName and value columns. If ex is not null,
            // the combo stays unbound and only a message is shown.
            if (ex == null) {
                DataRow dr = dtOrderState.NewRow();
                dr["enumItemName"] = "全部";
                // The value -1 marks the "全部" row, and InitialDisplayCondition selects it when a
                // stored DTO has no state.
                dr["value"] = -1;
                // The row goes in at position 0, which is why GetConditions and
                // ValidationCondiction treat SelectedIndex 0 as no state filter.
                dtOrderState.Rows.InsertAt(dr, 0);
                cmbOrderState.DataSource = dtOrderState;
                cmbOrderState.DisplayMember = "enumItemName";
                cmbOrderState.ValueMember = "value";
            }
            else {
                MessageBox.Show("加载订单列表失败");
            }
        }

        //根据查询条件显示
        public void InitialDisplayCondition(DownLoadOrderDTO dto, bool enabled) {
            // Enables or disables only the direct child controls, so a saved condition can be
            // shown read-only.
            foreach (Control ctr in this.Controls) {
                ctr.Enabled = enabled;
            }
            if (!string.IsNullOrEmpty(dto.OrderCode)) {
                txtOrderCode.Text = dto.OrderCode;
            }
            else {
                txtOrderCode.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.BuyerName)) {
                txtUserName.Text = dto.BuyerName;
            }
            else {
                txtUserName.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(dto.OrderState)) {
                AppUtil.SelectCobItem(cmbOrderState, dto.OrderState);
            }
            else {
                AppUtil.SelectCobItem(cmbOrderState, "-1");
            }

            //最后取消时间选择
            if (!string.IsNullOrEmpty(dto.StarTime) && !string.IsNullOrEmpty(dto.EndTime)) {
                DateTime StarTime = DataConvert.ToDateTime(dto.StarTime);
                DateTime EndTime = DataConvert.ToDateTime(dto.EndTime);
                // Works out the time item by checking whether start plus each range length falls
                // on the same date as the end. The checks run from shortest to longest, and the
                // first match wins.
                if (StarTime.AddDays(1).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "1"); //最后1天
                }
                else if (StarTime.AddDays(3).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "3"); //过去3天
                }
                else if (StarTime.AddDays(7).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "7"); ;//过去7天
                }
                else if (StarTime.AddDays(14).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "14");
                }
                else if (StarTime.AddMonths(1).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "30");
                }

                else if (StarTime.AddMonths(3).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "90");
                }

                else if (StarTime.AddMonths(6).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "180");
                }

                else if (StarTime.AddYears(1).Date == EndTime.Date) {
                    AppUtil.SelectCobItem(cmbOrderTime, "365");
                }

                else {
                    // A ten-year "0" range from GetConditions matches none of the checks above, so
                    // it lands here and "没有时间限制" is selected again.
                    AppUtil.SelectCobItem(cmbOrderTime, "0"); //没限制
                }

            }
        }
    }
}
