/*
 * Turns the Amazon product download filters into a download task DTO. The filters are a product
 * name, a status choice and an optional modification-date range. The constructor builds the
 * designer controls, fills the status combo with one item, then stores the shop and system ids,
 * which ShopSelectedChange overwrites later. ValidationCondiction checks only the two date
 * pickers, and GetConditions runs no checks of its own, reading the controls into new DTOs on
 * every call. InitialDisplayCondition works the other way: it loads a saved product DTO back into
 * the controls and sets the enabled state of every non-label control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Common;
using NetShopEngine;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class AmazonProductConditionUCL : BaseConditionUCL
    {
        #region 全局变量

        /// <summary>
        /// 变量：下载商品Presenter
        /// </summary>
        private DownloadProductController presenter;
        /// <summary>
        /// 变量：下载任务DTO
        /// </summary>
        private NetShop.Client.DTO.DownloadTaskDTO taskdto;
        /// <summary>
        /// 变量：下载商品DTO
        /// </summary>
        private NetShop.Client.DTO.DownloadProductDTO dto;
        /// <summary>
        /// 变量：系统编号(供订单查询使用)
        /// </summary>
        private int sysId;
        /// <summary>
        /// 变量：店铺编号(供订单查询使用)
        /// </summary>
        private int shopId;
        /// <summary>
        /// 变量：下载的数据源
        /// </summary>
        private DataTable dt;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AmazonProductConditionUCL(int shopId, int sysId)
        {
            // The designer controls must exist before BindContentType sets the combo's data
            // source.
            InitializeComponent();
            presenter = new DownloadProductController();

            BindContentType();
            Initial(shopId, sysId);
        }

        private void Initial(int shopId, int sysId)
        {
            // Both ids are only stored here; the methods below do not read them.
            this.shopId = shopId;
            this.sysId = sysId;
        }

        private void BindContentType()
        {
            // The default list has one entry whose value is "0". InitialProductStatus can later
            // swap in a DataTable that binds a different display column.
            IList<Bean> items = new List<Bean>();
            items.Add(new Bean("在售商品", "0"));
            this.cmbProductStatus.DataSource = items;
            this.cmbProductStatus.DisplayMember = "Name";
            this.cmbProductStatus.ValueMember = "Value";
        }

        #endregion

        #region - 未完成下载的历史任务显示
        /// <summary>
        /// 设置下载条件
        /// </summary>
        /// <returns></returns>
        public override NetShop.Client.DTO.DownloadTaskDTO GetConditions()
        {
            taskdto = new NetShop.Client.DTO.DownloadTaskDTO();
            dto = new NetShop.Client.DTO.DownloadProductDTO();

            // A name made only of whitespace trims to empty, so ProductName is left unset rather
            // than set to blanks.
            if (!String.IsNullOrEmpty(this.txtProductName.Text.Trim()))
            {
                dto.ProductName = this.txtProductName.Text.Trim();
            }

            // This needs the combo to have a selected item, because SelectedValue is converted to
            // a string without a check.
            dto.ProductStatus = this.cmbProductStatus.SelectedValue.ToString();
            dto.ProductStatusText = this.cmbProductStatus.Text;

            if (this.dtpStartTime.Checked)
            {
                // The start date keeps only the day, with no time part.
                dto.StartTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd");
            }
            if (this.dtpEndTime.Checked)
            {
                DateTime end = this.dtpEndTime.Value;
                // For today, the end keeps the picker's own time, such as 15:30 giving "…
                // 15:30:00". Any other day is stretched to " 23:59" of that day.
                if (end.Date == DateTime.Now.Date)
                {
                    dto.EndTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dto.EndTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59";
                }
            }

            taskdto.DownloadType = ContentTypeEnum.Product;
            taskdto.DownloadProductDTO = dto;
            return taskdto;
        }

        /// <summary>
        /// Shop下拉框Shop切换
        /// </summary>
        /// <param name="shopId"></param>
        public override void ShopSelectedChange(Int32 shopId, Int32 sysId)
        {
            Initial(shopId, sysId);
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public override bool ValidationCondiction()
        {
            // Only the dates are compared, so a range that starts and ends on the same day passes.
            if (this.dtpStartTime.Checked && this.dtpEndTime.Checked)
            {
                DateTime start = dtpStartTime.Value;
                DateTime end = dtpEndTime.Value;

                if (start.Date > end.Date)
                {
                    MessageBox.Show("[修改日期] 的结束日期应该大于起始日期！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                // A range with only one end checked is rejected, so a one-sided date filter never
                // reaches GetConditions.
                if (this.dtpStartTime.Checked && !dtpEndTime.Checked)
                {
                    MessageBox.Show("请填写 [修改日期] 的结束日期！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (!dtpStartTime.Checked && dtpEndTime.Checked)
                {
                    MessageBox.Show("请填写 [修改日期] 的起始日期！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            // These two checks read the picker values whether or not the pickers are checked. An
            // unchecked picker that was reset to now in InitialDisplayCondition still passes.
            if (this.dtpStartTime.Value > DateTime.Now)
            {
                MessageBox.Show("起始日期不能大于当前日期", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (this.dtpEndTime.Value > DateTime.Now)
            {
                MessageBox.Show("结束日期不能大于当前日期", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 显示下载条件
        /// </summary>
        /// <param name="taskDTO"></param>
        public override void DisplayCondition(NetShop.Client.DTO.DownloadTaskDTO taskDTO, Boolean enabled)
        {
            // Only the nested product DTO is used; the task's other fields are ignored here.
            InitialDisplayCondition(taskDTO.DownloadProductDTO, enabled);
        }
        /// <summary>
        /// 初始化是否已经下载历史
        /// </summary>
        public void InitialIsDownHistroy()
        {
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitialProductStatus(DataTable dtProductStatus)
        {
            // Rebinding replaces the single default item, and the display text now comes from the
            // EnumItemName column.
            this.cmbProductStatus.DataSource = dtProductStatus;
            this.cmbProductStatus.DisplayMember = "EnumItemName";
            this.cmbProductStatus.ValueMember = "Value";
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitialDisplayCondition(NetShop.Client.DTO.DownloadProductDTO dto, Boolean enabled)
        {
            if (!String.IsNullOrEmpty(dto.ProductName))
            {
                this.txtProductName.Text = dto.ProductName;
            }
            else
            {
                this.txtProductName.Text = String.Empty;
            }

            // An empty stored status selects the item matched by "全部".
            if (!String.IsNullOrEmpty(dto.ProductStatus))
            {
                AppUtil.SelectCobItem(this.cmbProductStatus, dto.ProductStatus);
            }
            else
            {
                AppUtil.SelectCobItem(this.cmbProductStatus, "全部");
            }

            if (!String.IsNullOrEmpty(dto.StartTime))
            {
                // The stored text is parsed back into a date. Text in GetConditions' formats, such
                // as "yyyy-MM-dd" or "yyyy-MM-dd 23:59", is read this way.
                this.dtpStartTime.Value = Convert.ToDateTime(dto.StartTime);
                this.dtpStartTime.Checked = true;
            }
            else
            {
                // A missing date resets the picker to the current time and unchecks it, so it adds
                // no filter.
                this.dtpStartTime.Value = DateTime.Now;
                this.dtpStartTime.Checked = false;
            }
            if (!String.IsNullOrEmpty(dto.EndTime))
            {
                this.dtpEndTime.Value = Convert.ToDateTime(dto.EndTime);
                this.dtpEndTime.Checked = true;
            }
            else
            {
                this.dtpEndTime.Value = DateTime.Now;
                this.dtpEndTime.Checked = false;
            }
            
            // Only the direct child controls are visited, and labels are skipped, so their enabled
            // state is never changed here.
            foreach (Control control in this.Controls)
            {
                if (!(control is NetShop.Controls.MyLabel))
                    control.Enabled = enabled;
            }
        }
        #endregion
    }
}
