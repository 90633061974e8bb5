/*
 * A dialog for deleting saved categories. It fills the platform combo from the controller, puts a
 * "全部" row with id 0 at the top, selects the caller's platform, and then loads the grid for that
 * platform and the typed name. Searching, either by the button or by Enter in the name box,
 * reloads the grid. The link labels change which rows are selected. Deleting joins the ids of the
 * selected rows, removes them from sp_sysSortLog and reloads the grid. The hasDel flag, set by a
 * delete that succeeds, is what the closing handler reads to decide the dialog result.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// Searches saved frequently-used categories by platform and name and deletes the selected
    /// ones. Closing returns OK only if something was deleted, so the caller knows to refresh.
    /// </summary>
    public class ClearHistoryCategorys : BaseForm
    {
        private bool hasDel;//用于确认引用端，是否需要刷新类目　

        private int sysId;//平台编号
        private bool isTmp;
        /// <summary>
        /// The constructor creates this controller before InitialCobomBox and BindGridview run,
        /// because both of them read their data from it.
        /// </summary>
        private ClearHistoryCategorysController clearHistoryCategorysController;

        private System.ComponentModel.IContainer components;
        private MyLabel lblPlatform;
        private MyLabel lblName;
        private MyTextBox txtSortName;
        private MyComboBox cobPlatform;
        private MyButton btnDelSelected;
        private MyButton btnClose;
        private LinkLabel linklblClearSelect;
        private LinkLabel linklblReverseSelect;
        private LinkLabel linklblSelectAll;
        private MyDataGridViewWithCheckBox dgvSortList;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn Platform;
        private DataGridViewTextBoxColumn SortName;
        private MyButton btnSearch;

        public ClearHistoryCategorys(int sysId)
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            dgvSortList.AddCheckBoxColumn();
            // With automatic columns turned off, only the designer's id, Platform and SortName
            // columns appear. They bind to the "id", "platform" and "name" fields, so any other
            // field the controller returns is not shown.
            this.dgvSortList.AutoGenerateColumns = false;
            clearHistoryCategorysController = new ClearHistoryCategorysController();

            // The combo must be bound before the item is selected and before the grid is bound,
            // because the grid filter reads the combo's selected value.
            this.sysId = sysId;
            InitialCobomBox();
            //选择平台
            FormUtil.SelectCobItem(cobPlatform, sysId.ToString());
            BindGridview();
        }

        /// <summary>
        /// 初始化COMBBOX
        /// </summary>
        private void InitialCobomBox()
        {
            try
            {
                //绑定平台
                DataTable dtSys = clearHistoryCategorysController.GetAllSysInfo();
                // Puts a "全部" row with id 0 first, unless the source already starts with one. An
                // empty table throws here and is reported by the catch, leaving the combo unbound.
                if (dtSys.Rows[0]["name"].ToString() != "全部")
                {
                    dtSys.Rows.InsertAt(dtSys.NewRow(), 0);
                    dtSys.Rows[0]["name"] = "全部";
                    // The id goes in as the string "0", so choosing this row makes BindGridview
                    // pass 0 as the platform filter.
                    dtSys.Rows[0]["id"] = "0";
                }
                // AcceptChanges marks the inserted row as Unchanged, so the bound table has no
                // rows left in the Added state.
                dtSys.AcceptChanges();
                cobPlatform.DataSource = dtSys;
                cobPlatform.DisplayMember = "name";
                cobPlatform.ValueMember = "id";
            }
            catch (Exception exp)
            {
                MessageBox.Show("绑定平台时失败" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExceptionLog.WriteLog(exp, "绑定平台时失败");
            }
        }

        /// <summary>
        /// 绑定类目等信息
        /// </summary>
        private void BindGridview()
        {
            try
            {
                // Filters by the platform chosen in the combo, not the constructor's sysId; this
                // local hides that field.
                int sysId = DataConvert.ToInt(this.cobPlatform.SelectedValue);
                // The text is passed exactly as typed, including an empty string. How it is
                // matched is up to the controller.
                string sortName = this.txtSortName.Text;
                this.dgvSortList.DataSource = this.clearHistoryCategorysController.GetSysSortInfo(sysId, sortName);
            }
            catch (Exception exp)
            {
                ExceptionLog.WriteLog(exp);
                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 删除常用类目
        /// </summary>
        private void DelSorts(string sortIds)
        {
            try
            {
                // sortIds is a comma-separated id list built by btnDelSelected_Click. hasDel is
                // set only if the delete does not throw.
                Entity entity = new Entity("sp_sysSortLog");
                // Only whole integers reach this clause, because btnDelSelected_Click converts
                // each id before joining the list. Its early return when nothing is selected also
                // keeps the list from being empty.
                entity.DeleteByWhere(string.Format("id in ({0})", sortIds));
                hasDel = true;
            }
            catch (Exception exp)
            {
                ExceptionLog.WriteLog(exp);

                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindGridview();
        }

        /// <summary>
        /// Enter in the name box runs the same query as the search button.
        /// </summary>
        private void txtSortName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.BindGridview();
            }
        }

        /// <summary>
        /// The three link labels act on the grid's selection, which is exactly the set of rows that
        /// btnDelSelected_Click reads from SelectedRows.
        /// </summary>
        private void linklblSelectAll_Click(object sender, EventArgs e)
        {
            this.dgvSortList.SelectAll();
        }

        private void linklblSelectReverse_Click(object sender, EventArgs e)
        {
            this.dgvSortList.ReverseSelect();
        }

        private void linklblUnSelectAll_Click(object sender, EventArgs e)
        {
            this.dgvSortList.ClearSelect();
        }

        private void btnDelSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // Because of this check, the id list passed to DelSorts always has at least one
                // entry.
                if (this.dgvSortList.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请勾选要删除的常用类目", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show("您确实要删除选中的常用类目吗", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Each id goes through DataConvert.ToInt and is read from the hidden "id" column;
                // rows 12 and 15 give "12,15" once the trailing comma is trimmed.
                string delIds = string.Empty;
                foreach (DataGridViewRow dr in this.dgvSortList.SelectedRows)
                {
                    delIds += DataConvert.ToInt(dr.Cells["id"].Value) + ",";
                }
                delIds = delIds.TrimEnd(new char[] { ',' });
                this.DelSorts(delIds);
                // Rebinds even after a failed delete, since DelSorts handles its own errors.
                this.BindGridview();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a delete that succeeded earlier still turns into
            // DialogResult.OK.
            this.Close();
        }

        private void ClearHistoryCategorys_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs however the form is closed, including the title bar. Otherwise DialogResult is
            // left unchanged.
            if (hasDel)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, if there are any, and is released only
            // when disposing managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearHistoryCategorys));
            this.lblPlatform = new NetShop.Controls.MyLabel();
            this.lblName = new NetShop.Controls.MyLabel();
            this.txtSortName = new NetShop.Controls.MyTextBox();
            this.cobPlatform = new NetShop.Controls.MyComboBox();
            this.btnDelSelected = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.linklblClearSelect = new System.Windows.Forms.LinkLabel();
            this.linklblReverseSelect = new System.Windows.Forms.LinkLabel();
            this.linklblSelectAll = new System.Windows.Forms.LinkLabel();
            this.dgvSortList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Platform = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearch = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSortList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlatform
            // 
            this.lblPlatform.AutoSize = true;
            this.lblPlatform.Location = new System.Drawing.Point(12, 21);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.ShowSuffix = false;
            this.lblPlatform.Size = new System.Drawing.Size(29, 12);
            this.lblPlatform.SuffixColor = System.Drawing.Color.Red;
            this.lblPlatform.SuffixText = "";
            this.lblPlatform.TabIndex = 1;
            this.lblPlatform.Text = "平台";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(233, 21);
            this.lblName.Name = "lblName";
            this.lblName.ShowSuffix = false;
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.SuffixColor = System.Drawing.Color.Red;
            this.lblName.SuffixText = "";
            this.lblName.TabIndex = 2;
            this.lblName.Text = "名称";
            // 
            // txtSortName
            // 
            this.txtSortName.Location = new System.Drawing.Point(268, 18);
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.ShowWaterMark = false;
            this.txtSortName.Size = new System.Drawing.Size(235, 21);
            this.txtSortName.TabIndex = 3;
            this.txtSortName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSortName.WaterMarkText = "";
            this.txtSortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSortName_KeyDown);
            // 
            // cobPlatform
            // 
            this.cobPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobPlatform.FormattingEnabled = true;
            this.cobPlatform.Location = new System.Drawing.Point(47, 18);
            this.cobPlatform.Name = "cobPlatform";
            this.cobPlatform.Size = new System.Drawing.Size(170, 20);
            this.cobPlatform.TabIndex = 4;
            // 
            // btnDelSelected
            // 
            this.btnDelSelected.Location = new System.Drawing.Point(413, 337);
            this.btnDelSelected.Name = "btnDelSelected";
            this.btnDelSelected.Size = new System.Drawing.Size(90, 25);
            this.btnDelSelected.TabIndex = 8;
            this.btnDelSelected.Text = "删除所选类目";
            this.btnDelSelected.UseVisualStyleBackColor = true;
            this.btnDelSelected.Click += new System.EventHandler(this.btnDelSelected_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(517, 337);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linklblClearSelect
            // 
            this.linklblClearSelect.AutoSize = true;
            this.linklblClearSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linklblClearSelect.Location = new System.Drawing.Point(111, 343);
            this.linklblClearSelect.Name = "linklblClearSelect";
            this.linklblClearSelect.Size = new System.Drawing.Size(41, 12);
            this.linklblClearSelect.TabIndex = 55;
            this.linklblClearSelect.TabStop = true;
            this.linklblClearSelect.Text = "全不选";
            this.linklblClearSelect.Click += new System.EventHandler(this.linklblUnSelectAll_Click);
            // 
            // linklblReverseSelect
            // 
            this.linklblReverseSelect.AutoSize = true;
            this.linklblReverseSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linklblReverseSelect.Location = new System.Drawing.Point(59, 343);
            this.linklblReverseSelect.Name = "linklblReverseSelect";
            this.linklblReverseSelect.Size = new System.Drawing.Size(29, 12);
            this.linklblReverseSelect.TabIndex = 54;
            this.linklblReverseSelect.TabStop = true;
            this.linklblReverseSelect.Text = "反选";
            this.linklblReverseSelect.Click += new System.EventHandler(this.linklblSelectReverse_Click);
            // 
            // linklblSelectAll
            // 
            this.linklblSelectAll.AutoSize = true;
            this.linklblSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linklblSelectAll.Location = new System.Drawing.Point(12, 343);
            this.linklblSelectAll.Name = "linklblSelectAll";
            this.linklblSelectAll.Size = new System.Drawing.Size(29, 12);
            this.linklblSelectAll.TabIndex = 53;
            this.linklblSelectAll.TabStop = true;
            this.linklblSelectAll.Text = "全选";
            this.linklblSelectAll.Click += new System.EventHandler(this.linklblSelectAll_Click);
            // 
            // dgvSortList
            // 
            this.dgvSortList.AllowUserToAddRows = false;
            this.dgvSortList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSortList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSortList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSortList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSortList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSortList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSortList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSortList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.Platform,
            this.SortName});
            this.dgvSortList.Location = new System.Drawing.Point(14, 52);
            this.dgvSortList.Name = "dgvSortList";
            this.dgvSortList.ReadOnly = true;
            this.dgvSortList.RowHeadersWidth = 65;
            this.dgvSortList.RowTemplate.Height = 18;
            this.dgvSortList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSortList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSortList.Size = new System.Drawing.Size(578, 279);
            this.dgvSortList.TabIndex = 56;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "编号";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // Platform
            // 
            this.Platform.DataPropertyName = "platform";
            this.Platform.HeaderText = "平台";
            this.Platform.Name = "Platform";
            this.Platform.ReadOnly = true;
            this.Platform.Width = 140;
            // 
            // SortName
            // 
            this.SortName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SortName.DataPropertyName = "name";
            this.SortName.HeaderText = "常用类目名称";
            this.SortName.Name = "SortName";
            this.SortName.ReadOnly = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(517, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 57;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ClearHistoryCategorys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 374);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvSortList);
            this.Controls.Add(this.linklblClearSelect);
            this.Controls.Add(this.linklblReverseSelect);
            this.Controls.Add(this.linklblSelectAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelSelected);
            this.Controls.Add(this.cobPlatform);
            this.Controls.Add(this.txtSortName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPlatform);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearHistoryCategorys";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除常用类目";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClearHistoryCategorys_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSortList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
