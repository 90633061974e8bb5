/*
 * Builds and shows the filter for downloading orders: an order code, an order state picked from a
 * fixed list, and an optional deal-time range. The constructor binds the state list once the
 * designer controls exist. GetConditions reads the controls into a new DownLoadOrderDTO wrapped in
 * a DownloadTaskDTO marked as order content. ValidationCondiction rejects a range whose end is
 * before its start. InitialDisplayCondition does the reverse, writing a stored DTO back into the
 * controls, and it undoes the extra day that GetConditions adds to the end date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Common;
namespace NetShop.Client
{
    public partial class QQOrderConditionUCL : BaseConditionUCL
    {
        #region 属性
        /// <summary>
        /// Both fields get fresh objects on every GetConditions call, so a task returned earlier is
        /// not changed by a later call.
        /// </summary>
        private DownLoadOrderDTO dto;
        private DownloadTaskDTO taskdto;
        private int sysId;
        private Exception ex;
        #endregion
        public QQOrderConditionUCL(int sysId)
        {
            // This runs before Initial because Initial binds the combo box that it creates.
            InitializeComponent();
            this.sysId = sysId;
            Initial();
        }
        #region  Initial

        public void Initial()
        {
            // Each Bean pairs the shown text (Name) with a state code (Value); "全部" has an empty
            // code and sits at index 0, which ClearConditon selects.
            IList<Bean> cobSource = new List<Bean>();

            cobSource.Add(new Bean("全部", ""));
            cobSource.Add(new Bean("等待买家付款","STATE_POL_WAIT_PAY"));
            cobSource.Add(new Bean("等待卖家发货", "STATE_WAIT_SHIPPING"));
            cobSource.Add(new Bean("等待买家收货", "STATE_WAIT_CONFIRM"));
            cobSource.Add(new Bean("退款中", "STATE_DEAL_REFUNDING"));
            cobSource.Add(new Bean("交易成功", "STATE_DEAL_SUCCESS"));
            cobSource.Add(new Bean("交易失败","STATE_DEAL_CLOSE"));
            this.cmbOrderState.DataSource = cobSource;
            cmbOrderState.DisplayMember = "Name";
            cmbOrderState.ValueMember = "Value";
           
        }
        #endregion
        public override NetShop.Client.DTO.DownloadTaskDTO GetConditions()
        {
            taskdto = new DownloadTaskDTO();
            dto = new DownLoadOrderDTO();

            //订单号
            if (!string.IsNullOrEmpty(this.txtOrderCode.Text.Trim()))
            {
                // The text is trimmed first, so input made only of whitespace leaves OrderCode
                // unset.
                dto.OrderCode = this.txtOrderCode.Text.Trim();
            }
            //订单状态
            if (this.cmbOrderState.SelectedValue != (object)"全部")
            {
                dto.OrderState = this.cmbOrderState.SelectedValue.ToString();
                dto.OrderStateText = this.cmbOrderState.Text;
            }
            //开始时间
            if (this.dtpTimeStar.Checked)
            {
                // Only the date part is kept; an unchecked picker stores an empty string, meaning
                // no lower bound.
                dto.StarTime = this.dtpTimeStar.Value.ToString("yyyy-MM-dd");
            }
            else
            {
                dto.StarTime = "";
            }
            //结束时间
            if (this.dtpTimeEnd.Checked)
            {
                // One day is added so the end bound takes in the whole picked day, e.g. picking
                // the 5th stores the 6th.
                dto.EndTime =this.dtpTimeEnd.Value.AddDays(1).ToString("yyyy-MM-dd");
            }
            else
            {
                dto.EndTime = "";
            }
            taskdto.DownloadOrderDTO = dto;
            taskdto.DownloadType = ContentTypeEnum.OrderContent;
            return taskdto;
        }
        public override bool ValidationCondiction()
        {
            if (this.dtpTimeStar.Checked && this.dtpTimeEnd.Checked)
            {
                // Full DateTime values are compared, time of day included, and only when both
                // bounds are checked.
                if (this.dtpTimeEnd.Value < this.dtpTimeStar.Value)
                {
                    System.Windows.Forms.MessageBox.Show("成交结束时间应该比开始时间大");
                    return false;
                }
            }

            return true;
        }

        #region IConditionaUCL 成员

        public override void DisplayCondition(NetShop.Client.DTO.DownloadTaskDTO taskDTO, bool enabled)
        {
            InitialDisplayCondition(taskDTO.DownloadOrderDTO,enabled);
        }

        #endregion
        #region IConditionaUCL 成员
        /// <summary>
        /// 清空查询条件
        /// </summary>
        public override void ClearConditon()
        {

            //订单号
            this.txtOrderCode.Text = "";
            //状态
            this.cmbOrderState.SelectedIndex = 0;

        }

        #endregion

       

        #region 显示查询条件
        /// <summary>
        /// 显示查询条件
        /// </summary>
        public void InitialDisplayCondition(DownLoadOrderDTO dto, bool enabled)
        {
            // The flag is set on every child control, labels included.
            foreach (Control item in this.Controls)
            {
                item.Enabled = enabled;
            }
            //订单编号
            if (!string.IsNullOrEmpty(dto.OrderCode))
            {
                this.txtOrderCode.Text = dto.OrderCode;
            }
            else
            {
                this.txtOrderCode.Text = string.Empty;
            }

            //订单状态
            if (!string.IsNullOrEmpty(dto.OrderState))
            {
                AppUtil.SelectCobItem(this.cmbOrderState, dto.OrderState);
            }
            else
            {
                AppUtil.SelectCobItem(this.cmbOrderState, "全部");
            }

            //开始时间
            if (!string.IsNullOrEmpty(dto.StarTime))
            {

                this.dtpTimeStar.Text = dto.StarTime;
                this.dtpTimeStar.Checked = true;
            }
            else
            {
                // An unchecked picker is reset to today so it does not keep an old date if the
                // user checks it later.
                this.dtpTimeStar.Text = DateTime.Now.ToString("yyyy-MM-dd");
                this.dtpTimeStar.Checked = false;
            }
            //结束时间 
            if (!string.IsNullOrEmpty(dto.EndTime))
            {
                // The stored end date is parsed and one day is taken off so the picker shows the
                // day the user chose, e.g. a stored 6th shows the 5th.
                this.dtpTimeEnd.Text = DateTime.Parse(dto.EndTime).AddDays(-1).ToString("yyyy-MM-dd");
                this.dtpTimeEnd.Checked = true;
            }
            else
            {
                this.dtpTimeEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
                this.dtpTimeEnd.Checked = false;
            }



        }
        #endregion
    }
}
