/*
 * Shows the step of a batch product copy that maps each product's category into the target shop's
 * categories. When it becomes visible, it reads the source shop, the target shop and the product
 * grid handed over by the previous step. A controller, run behind a wait form, returns candidate
 * target categories per product. Products with exactly one candidate go to the auto tab, and the
 * rest go to the manual tab. The user can change picks there with ProductCatalogChoose, for one
 * row or for all selected rows. GetShopCopyInfo reads the picks back into the DTO dictionary
 * stored at show time, so the step must be shown before CurStepSetInfo is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 功能:批量复制商品第四步界面(分析商品类目)
    /// 创建时间:2010-11-27
    /// </summary>
    public class BatchCopyPrdStep4 : BaseBatchCopyPrdStep
    {
        private IContainer components;
        private MyLabel myLabel1;
        private MyTabControl myTabControl1;
        private TabPage tabNeedConversion;
        private TabPage tabcConversion;
        /// <summary>
        /// Manual tab grid, for products with no candidate or several. Its targetSort combo cell
        /// holds the chosen id.
        /// </summary>
        private MyDataGridViewWithCheckBox dgvNeedConversion;
        private DataGridViewTextBoxColumn prdName;
        private DataGridViewTextBoxColumn sourceSort;
        /// <summary>
        /// Combo column whose items come from a per-row DataTable: sortName is displayed and sortId
        /// is the stored value.
        /// </summary>
        private DataGridViewComboBoxColumn targetSort;
        private DataGridViewLinkColumn setSort;
        private DataGridViewLinkColumn itemid;
        private MyButton btnSetSort;
        private MyLabel lblSelectionInfo;
        private MyLinkLabel lblNotSelect;
        private MyLinkLabel lblReverseSelect;
        private MyLinkLabel lblSelectAll;
        private MyLabel lblSelectionInfo2;
        private MyLinkLabel lblNotSelect2;
        private MyLinkLabel lblReverseSelect2;
        private MyLinkLabel lblSelectAll2;
        /// <summary>
        /// Auto tab grid, for products with a single candidate. Name and id sit in two plain text
        /// columns, targetSort2 and targetSortId2.
        /// </summary>
        private MyDataGridViewWithCheckBox dgvConversion;
        private DataGridViewTextBoxColumn prdName2;
        private DataGridViewTextBoxColumn sourceSort2;
        private DataGridViewTextBoxColumn targetSort2;
        private DataGridViewLinkColumn setSort2;
        private DataGridViewTextBoxColumn itemid2;
        private MyButton btnSetSort2;
        /// <summary>
        /// Hidden column kept beside targetSort2. Both link and bulk edits write these two columns
        /// together.
        /// </summary>
        private DataGridViewTextBoxColumn targetSortId2;
        /// <summary>
        /// Set from the second item of LastStepSetInfo each time the step is shown.
        /// </summary>
        private int toShopId;
        /// <summary>
        /// Holds 0 until the step is first shown with a target shop row that is found.
        /// </summary>
        private int toSysId;
        /// <summary>
        /// Used again for the SetSortForm lookup of the source shop's sysId.
        /// </summary>
        private int fromShopId;
        /// <summary>
        /// Keyed by source product id.
        /// </summary>
        private Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control releases its own resources whether or not disposing is true.
            base.Dispose(disposing);
        }



        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            myLabel1 = new MyLabel();
            myTabControl1 = new MyTabControl();
            tabNeedConversion = new TabPage();
            lblSelectionInfo = new MyLabel();
            lblNotSelect = new MyLinkLabel();
            lblReverseSelect = new MyLinkLabel();
            lblSelectAll = new MyLinkLabel();
            dgvNeedConversion = new MyDataGridViewWithCheckBox();
            prdName = new DataGridViewTextBoxColumn();
            sourceSort = new DataGridViewTextBoxColumn();
            targetSort = new DataGridViewComboBoxColumn();
            setSort = new DataGridViewLinkColumn();
            itemid = new DataGridViewLinkColumn();
            btnSetSort = new MyButton();
            tabcConversion = new TabPage();
            lblSelectionInfo2 = new MyLabel();
            lblNotSelect2 = new MyLinkLabel();
            lblReverseSelect2 = new MyLinkLabel();
            lblSelectAll2 = new MyLinkLabel();
            dgvConversion = new MyDataGridViewWithCheckBox();
            prdName2 = new DataGridViewTextBoxColumn();
            sourceSort2 = new DataGridViewTextBoxColumn();
            targetSort2 = new DataGridViewTextBoxColumn();
            setSort2 = new DataGridViewLinkColumn();
            itemid2 = new DataGridViewTextBoxColumn();
            targetSortId2 = new DataGridViewTextBoxColumn();
            btnSetSort2 = new MyButton();
            myTabControl1.SuspendLayout();
            tabNeedConversion.SuspendLayout();
            ((ISupportInitialize)(dgvNeedConversion)).BeginInit();
            tabcConversion.SuspendLayout();
            ((ISupportInitialize)(dgvConversion)).BeginInit();
            SuspendLayout();
            // 
            // myLabel1
            // 
            myLabel1.AutoSize = true;
            myLabel1.Location = new Point(18, 10);
            myLabel1.Name = "myLabel1";
            myLabel1.ShowSuffix = false;
            myLabel1.Size = new Size(401, 12);
            myLabel1.SuffixColor = Color.Red;
            myLabel1.SuffixText = "";
            myLabel1.TabIndex = 1;
            myLabel1.Text = @"以下是您需要复制的数据，请设置需手动转换的类目，或返回上一步修改。";
            // 
            // myTabControl1
            // 
            myTabControl1.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            myTabControl1.Controls.Add(tabNeedConversion);
            myTabControl1.Controls.Add(tabcConversion);
            myTabControl1.Location = new Point(3, 41);
            myTabControl1.Name = "myTabControl1";
            myTabControl1.SelectedIndex = 0;
            myTabControl1.Size = new Size(600, 317);
            myTabControl1.TabIndex = 8;
            // 
            // tabNeedConversion
            // 
            tabNeedConversion.Controls.Add(lblSelectionInfo);
            tabNeedConversion.Controls.Add(lblNotSelect);
            tabNeedConversion.Controls.Add(lblReverseSelect);
            tabNeedConversion.Controls.Add(lblSelectAll);
            tabNeedConversion.Controls.Add(dgvNeedConversion);
            tabNeedConversion.Controls.Add(btnSetSort);
            tabNeedConversion.Location = new Point(4, 21);
            tabNeedConversion.Name = "tabNeedConversion";
            tabNeedConversion.Padding = new Padding(3);
            tabNeedConversion.Size = new Size(592, 292);
            tabNeedConversion.TabIndex = 0;
            tabNeedConversion.Text = "需手动转换";
            tabNeedConversion.UseVisualStyleBackColor = true;
            // 
            // lblSelectionInfo
            // 
            lblSelectionInfo.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblSelectionInfo.AutoSize = true;
            lblSelectionInfo.Location = new Point(6, 271);
            lblSelectionInfo.Name = "lblSelectionInfo";
            lblSelectionInfo.ShowSuffix = false;
            lblSelectionInfo.Size = new Size(221, 12);
            lblSelectionInfo.SuffixColor = Color.Red;
            lblSelectionInfo.SuffixText = "";
            lblSelectionInfo.TabIndex = 34;
            lblSelectionInfo.Text = @"提示：共0条商品，您当前勾选了0条商品";
            // 
            // lblNotSelect
            // 
            lblNotSelect.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblNotSelect.AutoSize = true;
            lblNotSelect.Location = new Point(76, 251);
            lblNotSelect.Name = "lblNotSelect";
            lblNotSelect.Size = new Size(41, 12);
            lblNotSelect.TabIndex = 12;
            lblNotSelect.TabStop = true;
            lblNotSelect.Text = "全不选";
            lblNotSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lblNotSelect_LinkClicked);
            // 
            // lblReverseSelect
            // 
            lblReverseSelect.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblReverseSelect.AutoSize = true;
            lblReverseSelect.Location = new Point(41, 251);
            lblReverseSelect.Name = "lblReverseSelect";
            lblReverseSelect.Size = new Size(29, 12);
            lblReverseSelect.TabIndex = 11;
            lblReverseSelect.TabStop = true;
            lblReverseSelect.Text = "反选";
            lblReverseSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lblReverseSelect_LinkClicked);
            // 
            // lblSelectAll
            // 
            lblSelectAll.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblSelectAll.AutoSize = true;
            lblSelectAll.Location = new Point(6, 251);
            lblSelectAll.Name = "lblSelectAll";
            lblSelectAll.Size = new Size(29, 12);
            lblSelectAll.TabIndex = 10;
            lblSelectAll.TabStop = true;
            lblSelectAll.Text = "全选";
            lblSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lblSelectAll_LinkClicked);
            // 
            // dgvNeedConversion
            // 
            dgvNeedConversion.AllowUserToAddRows = false;
            dgvNeedConversion.AllowUserToDeleteRows = false;
            dgvNeedConversion.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dgvNeedConversion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvNeedConversion.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            dgvNeedConversion.BackgroundColor = SystemColors.Window;
            dgvNeedConversion.BorderStyle = BorderStyle.Fixed3D;
            dgvNeedConversion.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvNeedConversion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvNeedConversion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvNeedConversion.Columns.AddRange(new DataGridViewColumn[] { prdName, sourceSort, targetSort, setSort, itemid });
            dgvNeedConversion.Location = new Point(6, 40);
            dgvNeedConversion.Name = "dgvNeedConversion";
            dgvNeedConversion.ReadOnly = true;
            dgvNeedConversion.RowHeadersWidth = 65;
            dgvNeedConversion.RowTemplate.Height = 18;
            dgvNeedConversion.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvNeedConversion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvNeedConversion.Size = new Size(583, 208);
            dgvNeedConversion.TabIndex = 1;
            dgvNeedConversion.SelectionChanged += new EventHandler(dgvNeedConversion_SelectionChanged);
            dgvNeedConversion.CellContentClick += new DataGridViewCellEventHandler(dgvNeedConversion_CellContentClick);
            // 
            // prdName
            // 
            prdName.HeaderText = "商品名称";
            prdName.Name = "prdName";
            prdName.ReadOnly = true;
            prdName.Width = 250;
            // 
            // sourceSort
            // 
            sourceSort.HeaderText = "转换前类目";
            sourceSort.Name = "sourceSort";
            sourceSort.ReadOnly = true;
            sourceSort.Width = 150;
            // 
            // targetSort
            // 
            targetSort.HeaderText = "转换后类目";
            targetSort.MinimumWidth = 150;
            targetSort.Name = "targetSort";
            targetSort.ReadOnly = true;
            targetSort.Width = 150;
            // 
            // setSort
            // 
            setSort.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            setSort.HeaderText = "设置类目";
            setSort.MinimumWidth = 100;
            setSort.Name = "setSort";
            setSort.ReadOnly = true;
            // 
            // itemid
            // 
            itemid.HeaderText = "商品编号";
            itemid.Name = "itemid";
            itemid.ReadOnly = true;
            itemid.Visible = false;
            // 
            // btnSetSort
            // 
            btnSetSort.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            btnSetSort.Location = new Point(469, 11);
            btnSetSort.Name = "btnSetSort";
            btnSetSort.Size = new Size(117, 23);
            btnSetSort.TabIndex = 0;
            btnSetSort.Text = "批量设置类目";
            btnSetSort.UseVisualStyleBackColor = true;
            btnSetSort.Click += new EventHandler(btnSetSort_Click);
            // 
            // tabcConversion
            // 
            tabcConversion.Controls.Add(lblSelectionInfo2);
            tabcConversion.Controls.Add(lblNotSelect2);
            tabcConversion.Controls.Add(lblReverseSelect2);
            tabcConversion.Controls.Add(lblSelectAll2);
            tabcConversion.Controls.Add(dgvConversion);
            tabcConversion.Controls.Add(btnSetSort2);
            tabcConversion.Location = new Point(4, 21);
            tabcConversion.Name = "tabcConversion";
            tabcConversion.Padding = new Padding(3);
            tabcConversion.Size = new Size(592, 292);
            tabcConversion.TabIndex = 1;
            tabcConversion.Text = "已自动转换";
            tabcConversion.UseVisualStyleBackColor = true;
            // 
            // lblSelectionInfo2
            // 
            lblSelectionInfo2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblSelectionInfo2.AutoSize = true;
            lblSelectionInfo2.Location = new Point(6, 271);
            lblSelectionInfo2.Name = "lblSelectionInfo2";
            lblSelectionInfo2.ShowSuffix = false;
            lblSelectionInfo2.Size = new Size(221, 12);
            lblSelectionInfo2.SuffixColor = Color.Red;
            lblSelectionInfo2.SuffixText = "";
            lblSelectionInfo2.TabIndex = 34;
            lblSelectionInfo2.Text = @"提示：共0条商品，您当前勾选了0条商品";
            // 
            // lblNotSelect2
            // 
            lblNotSelect2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblNotSelect2.AutoSize = true;
            lblNotSelect2.Location = new Point(76, 251);
            lblNotSelect2.Name = "lblNotSelect2";
            lblNotSelect2.Size = new Size(41, 12);
            lblNotSelect2.TabIndex = 18;
            lblNotSelect2.TabStop = true;
            lblNotSelect2.Text = "全不选";
            lblNotSelect2.LinkClicked += new LinkLabelLinkClickedEventHandler(lblNotSelect2_LinkClicked);
            // 
            // lblReverseSelect2
            // 
            lblReverseSelect2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblReverseSelect2.AutoSize = true;
            lblReverseSelect2.Location = new Point(41, 251);
            lblReverseSelect2.Name = "lblReverseSelect2";
            lblReverseSelect2.Size = new Size(29, 12);
            lblReverseSelect2.TabIndex = 17;
            lblReverseSelect2.TabStop = true;
            lblReverseSelect2.Text = "反选";
            lblReverseSelect2.LinkClicked += new LinkLabelLinkClickedEventHandler(lblReverseSelect2_LinkClicked);
            // 
            // lblSelectAll2
            // 
            lblSelectAll2.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            lblSelectAll2.AutoSize = true;
            lblSelectAll2.Location = new Point(6, 251);
            lblSelectAll2.Name = "lblSelectAll2";
            lblSelectAll2.Size = new Size(29, 12);
            lblSelectAll2.TabIndex = 16;
            lblSelectAll2.TabStop = true;
            lblSelectAll2.Text = "全选";
            lblSelectAll2.LinkClicked += new LinkLabelLinkClickedEventHandler(lblSelectAll2_LinkClicked);
            // 
            // dgvConversion
            // 
            dgvConversion.AllowUserToAddRows = false;
            dgvConversion.AllowUserToDeleteRows = false;
            dgvConversion.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = SystemColors.Info;
            dgvConversion.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvConversion.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            dgvConversion.BackgroundColor = SystemColors.Window;
            dgvConversion.BorderStyle = BorderStyle.Fixed3D;
            dgvConversion.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvConversion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvConversion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvConversion.Columns.AddRange(new DataGridViewColumn[] { prdName2, sourceSort2, targetSort2, setSort2, itemid2, targetSortId2 });
            dgvConversion.Location = new Point(6, 40);
            dgvConversion.Name = "dgvConversion";
            dgvConversion.ReadOnly = true;
            dgvConversion.RowHeadersWidth = 65;
            dgvConversion.RowTemplate.Height = 18;
            dgvConversion.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvConversion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvConversion.Size = new Size(580, 208);
            dgvConversion.TabIndex = 15;
            dgvConversion.SelectionChanged += new EventHandler(dgvConversion_SelectionChanged);
            dgvConversion.CellContentClick += new DataGridViewCellEventHandler(dgvConversion_CellContentClick);
            // 
            // prdName2
            // 
            prdName2.HeaderText = "商品名称";
            prdName2.Name = "prdName2";
            prdName2.ReadOnly = true;
            prdName2.Width = 300;
            // 
            // sourceSort2
            // 
            sourceSort2.HeaderText = "转换前类目";
            sourceSort2.Name = "sourceSort2";
            sourceSort2.ReadOnly = true;
            sourceSort2.Width = 150;
            // 
            // targetSort2
            // 
            targetSort2.HeaderText = "转换后的类目";
            targetSort2.Name = "targetSort2";
            targetSort2.ReadOnly = true;
            targetSort2.Width = 150;
            // 
            // setSort2
            // 
            setSort2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            setSort2.HeaderText = "设置类目";
            setSort2.MinimumWidth = 80;
            setSort2.Name = "setSort2";
            setSort2.ReadOnly = true;
            setSort2.Resizable = DataGridViewTriState.True;
            setSort2.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // itemid2
            // 
            itemid2.HeaderText = "itemid2";
            itemid2.Name = "itemid2";
            itemid2.ReadOnly = true;
            itemid2.Visible = false;
            // 
            // targetSortId2
            // 
            targetSortId2.HeaderText = "转换后的类目编号";
            targetSortId2.MinimumWidth = 100;
            targetSortId2.Name = "targetSortId2";
            targetSortId2.ReadOnly = true;
            targetSortId2.Visible = false;
            // 
            // btnSetSort2
            // 
            btnSetSort2.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            btnSetSort2.Location = new Point(469, 11);
            btnSetSort2.Name = "btnSetSort2";
            btnSetSort2.Size = new Size(117, 23);
            btnSetSort2.TabIndex = 14;
            btnSetSort2.Text = "批量设置类目";
            btnSetSort2.UseVisualStyleBackColor = true;
            btnSetSort2.Click += new EventHandler(btnSetSort2_Click);
            // 
            // BatchCopyPrdStep4
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(myTabControl1);
            Controls.Add(myLabel1);
            Name = "BatchCopyPrdStep4";
            Size = new Size(606, 382);
            VisibleChanged += new EventHandler(MovePrdStep5_VisibleChanged);
            myTabControl1.ResumeLayout(false);
            tabNeedConversion.ResumeLayout(false);
            tabNeedConversion.PerformLayout();
            ((ISupportInitialize)(dgvNeedConversion)).EndInit();
            tabcConversion.ResumeLayout(false);
            tabcConversion.PerformLayout();
            ((ISupportInitialize)(dgvConversion)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        /// <summary>
        /// Handed on as the fourth item of CurStepSetInfo.
        /// </summary>
        private Dictionary<int, string> dicPrdIdAndSortName = new Dictionary<int, string>();

        public BatchCopyPrdStep4()
        {
            InitializeComponent();
            // Check box columns are added after the designer columns. Only the manual grid is made
            // writable.
            dgvNeedConversion.AddCheckBoxColumn();
            // Only the manual grid gets the grid-level flag cleared. Columns the designer marked
            // read-only keep their own flag.
            dgvNeedConversion.ReadOnly = false;
            dgvNeedConversion.ShowEditingIcon = false;
            // dgvConversion keeps the grid-level ReadOnly from the designer, so its cells change
            // only through code in the link and bulk handlers.
            dgvConversion.AddCheckBoxColumn();
        }

        /// <summary>
        /// Rebuilds both grids each time the step is shown, so returning to it reruns the
        /// conversion. Hiding the step does nothing.
        /// </summary>
        private void MovePrdStep5_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            // Clearing here matters because the early returns below skip BindDataGrid, so no rows
            // from an earlier visit remain.
            dgvNeedConversion.Rows.Clear();
            dgvConversion.Rows.Clear();
            // LastStepSetInfo holds the source shop id at 0, the target shop id at 1 and the
            // previous step's product grid at 2.
            fromShopId = DataConvert.ToInt(LastStepSetInfo[0]);
            toShopId = DataConvert.ToInt(LastStepSetInfo[1]);
            // toSysId feeds every category chooser on this step. If the shop row is not found, it
            // keeps its earlier value.
            Entity entShop = new Entity("sys_shop").FindByKey(toShopId);
            if (entShop != null)
            {
                toSysId = entShop.GetInt("sysId");
            }
            DataGridView tmpDgv = LastStepSetInfo[2] as DataGridView;
            // A fresh dictionary is built on each show, so products dropped in the previous step
            // do not linger.
            dicSourcePrdIdAndShopCopyDTO = new Dictionary<int, ShopCopyDTO>();
            ShopCopyDTO shopCopyDTO = null;
            // Rows come from the previous step's grid. A product id listed twice keeps only its
            // last row.
            foreach (DataGridViewRow tmpDgvRow in tmpDgv.Rows)
            {
                // Cells are looked up by column name, so the previous step's grid must have the
                // MoveProductId, MoveProductName, MoveShopCategoryId and MoveShopCategory columns.
                shopCopyDTO = new ShopCopyDTO();
                shopCopyDTO.SourcePrdId = DataConvert.ToInt(tmpDgvRow.Cells["MoveProductId"].Value);
                shopCopyDTO.SourcePrdName = DataConvert.ToString(tmpDgvRow.Cells["MoveProductName"].Value);
                shopCopyDTO.SourceShopSortIds = DataConvert.ToString(tmpDgvRow.Cells["MoveShopCategoryId"].Value);
                shopCopyDTO.SourceShopSortNames = DataConvert.ToString(tmpDgvRow.Cells["MoveShopCategory"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(shopCopyDTO.SourcePrdId))
                {
                    dicSourcePrdIdAndShopCopyDTO[shopCopyDTO.SourcePrdId] = shopCopyDTO;
                }
                else
                {
                    dicSourcePrdIdAndShopCopyDTO.Add(shopCopyDTO.SourcePrdId, shopCopyDTO);
                }
            }
            // The controller is set up only through these properties. Its inputs travel in the
            // argument array passed to BeginExc.
            ShopCopyController controller = new ShopCopyController();
            controller.ExcCode = "TranseferPrdSort";
            controller.ExcText = "转换商品类目";
            controller.ExcName = "转换商品类目";
            controller.CurOpereateInfo = "正在转换商品类目，请稍候";
            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            // The wait form runs the controller with these three arguments and leaves its
            // ExcResult in Tag. A missing or empty result leaves both grids empty, since they were
            // cleared above.
            waitForm.BeginExc(controller, new object[] { fromShopId, toShopId, dicSourcePrdIdAndShopCopyDTO });
            ExcResult result = waitForm.Tag as ExcResult;
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            // The returned dictionary has candidate target categories filled in. GetShopCopyInfo
            // later looks products up in it.
            dicSourcePrdIdAndShopCopyDTO = result.ResultList[0] as Dictionary<int, ShopCopyDTO>;
            // If ResultList[0] is not a Dictionary<int, ShopCopyDTO>, the cast gives null and
            // BindDataGrid leaves both grids empty.
            BindDataGrid(dicSourcePrdIdAndShopCopyDTO);
            // The picking dialog opens only when some product lacks a single match.
            if (dgvNeedConversion.Rows.Count <= 0)
            {
                return;
            }
            // The source shop's sysId is needed only for the dialog. Without its row the dialog is
            // skipped and the first binding stands.
            Entity entFromShop = new Entity("sys_shop").FindByKey(fromShopId);
            if (entFromShop == null)
            {
                return;
            }
            // SetSortForm gets the source and target shops' sysId values. Only an OK result
            // rebinds the grids, from the form's dictionary.
            SetSortForm setForm = new SetSortForm(entFromShop.GetInt("sysId"), toSysId, dicSourcePrdIdAndShopCopyDTO);
            if (setForm.ShowDialog() == DialogResult.OK)
            {
                // On cancel the grids keep the first binding, and the user can still set
                // categories row by row or in bulk.
                BindDataGrid(setForm.DicSourcePrdIdAndShopCopyDTO);
            }
        }

        /// <summary>
        /// Passes the two shop ids through unchanged, then adds the per-product result and
        /// dicPrdIdAndSortName, in that order.
        /// </summary>
        public override IList<object> CurStepSetInfo()
        {
            IList<object> lstOs = new List<object>();
            lstOs.Add(LastStepSetInfo[0]);
            lstOs.Add(LastStepSetInfo[1]);
            // Called at this point, so every pick made in either grid up to now is written into
            // the DTOs.
            lstOs.Add(GetShopCopyInfo());
            lstOs.Add(dicPrdIdAndSortName);
            return lstOs;
        }

        public override bool ValidateStep()
        {
            foreach (DataGridViewRow row in dgvNeedConversion.Rows)
            {
                // The combo value is the chosen sortId, and a row that gives no positive id blocks
                // the step. The auto tab is not checked, since each of its rows was bound with one
                // category.
                if (DataConvert.ToInt(row.Cells["targetSort"].Value) <= 0)
                {
                    // The loop stops at the first unset row, so the message appears once however
                    // many rows are unset.
                    MessageBox.Show("您还有商品的转换后类目未设置，请进行设置");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把商品绑定到Grid上
        /// </summary>
        private void BindDataGrid(Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // Both grids are cleared first so rebinding after SetSortForm does not duplicate rows.
            // A null or empty dictionary leaves them empty, with counts of 0.
            dgvNeedConversion.Rows.Clear();
            dgvConversion.Rows.Clear();
            if (dicSourcePrdIdAndShopCopyDTO != null && dicSourcePrdIdAndShopCopyDTO.Count > 0)
            {
                IList<Entity> lstTargetSort = null;
                foreach (ShopCopyDTO shopCopyDTO in dicSourcePrdIdAndShopCopyDTO.Values)
                {
                    lstTargetSort = shopCopyDTO.LstEntTargetPrdSort;
                    // Exactly one candidate goes to the auto tab. None, many or a null list go to
                    // the manual tab, where ValidateStep demands a pick.
                    if (lstTargetSort != null && lstTargetSort.Count == 1)
                    {
                        //说明转换后的类目是唯一的,则不需要用户手动指定
                        AddRowForDgvConversion(shopCopyDTO);
                    }
                    else
                    {
                        //说明转换后类目太多
                        AddRowForDgvNeedConversion(shopCopyDTO);
                    }
                }
                dgvNeedConversion.SortRowHeaderIndex();
                dgvConversion.SortRowHeaderIndex();
                // Every row starts selected, so a bulk set done right away applies to all
                // products.
                dgvNeedConversion.SelectAll();
                dgvConversion.SelectAll();
            }
            // The counts are written after SelectAll. For example, 3 manual rows give
            // "共3条商品，您当前勾选了3条商品", and an empty grid gives 0 and 0.
            lblSelectionInfo.Text = "提示：共" + dgvNeedConversion.Rows.Count
                + "条商品，您当前勾选了" + (dgvNeedConversion.SelectedRows.Count) + "条商品";
            lblSelectionInfo2.Text = "提示：共" + dgvConversion.Rows.Count
                + "条商品，您当前勾选了" + (dgvConversion.SelectedRows.Count) + "条商品";
        }

        /// <summary>
        /// 增加一行需要手动转换的行到dgvNeedConversion中(转后后类目不唯一,需用户手动指定)
        /// </summary>
        private void AddRowForDgvNeedConversion(ShopCopyDTO shopCopyDTO)
        {
            // The row is added empty and then filled cell by cell by column name.
            int rowIndex = dgvNeedConversion.Rows.Add();
            DataGridViewRow row = dgvNeedConversion.Rows[rowIndex];
            DataGridViewComboBoxCell combCell = row.Cells["targetSort"] as DataGridViewComboBoxCell;
            // The data source is null when the product has no candidates.
            combCell.DataSource = GetDataSourceForTargetSort(shopCopyDTO.LstEntTargetPrdSort);
            // These names match the two columns built by GetDataSourceForTargetSort and by the
            // click handlers, so the cell shows the path text and stores the id.
            combCell.DisplayMember = "sortName";
            combCell.ValueMember = "sortId";
            combCell.DropDownWidth = 300;
            combCell.ToolTipText = combCell.EditedFormattedValue.ToString();
            row.Cells["prdName"].Value = shopCopyDTO.SourcePrdName;
            row.Cells["prdName"].ToolTipText = shopCopyDTO.SourcePrdName;
            // SourcePrdSortName is not set by the loop that builds the input dictionary, so the
            // value shown here is whatever the returned DTO carries.
            row.Cells["sourceSort"].Value = shopCopyDTO.SourcePrdSortName;
            row.Cells["setSort"].Value = "设置类目";
            // Hidden column holding the source product id. GetShopCopyInfo uses it to find the
            // DTO.
            row.Cells["itemid"].Value = shopCopyDTO.SourcePrdId;
        }

        /// <summary>
        /// 把shopCopyDTO.LstEntTargetPrdSort转换成DataTable,与combCellShowValue做实体产品类目的值
        /// </summary>
        private DataTable GetDataSourceForTargetSort(IList<Entity> lstEntTargetPrdSort)
        {
            // Null means no candidates. The combo stays empty until a category is chosen through
            // the link or the bulk button.
            if (lstEntTargetPrdSort == null || lstEntTargetPrdSort.Count <= 0)
            {
                return null;
            }
            // Both columns are created without a type, so they hold strings.
            DataTable dtSource = new DataTable();
            dtSource.Columns.AddRange(new DataColumn[]{
                new DataColumn("sortName"),new DataColumn("sortId")});
            string sortName = string.Empty;
            string path = string.Empty;
            string name = string.Empty;
            string id = string.Empty;
            DataRow row = null;
            foreach (Entity item in lstEntTargetPrdSort)
            {
                row = dtSource.NewRow();
                path = item.GetString("path");
                name = item.GetString("name");
                // Path and name are joined by ">". For example, path "Clothing>Men" and name
                // "Shirts" give "Clothing>Men>Shirts". An empty path gives the name alone.
                if (string.IsNullOrEmpty(path))
                {
                    sortName = name;
                }
                else
                {
                    sortName = path + ">" + name;
                }
                // The id is read as a string, so the ValueMember values are strings such as "123".
                id = item.GetString("id");
                row["sortName"] = sortName;
                row["sortId"] = id;
                dtSource.Rows.Add(row);
            }
            return dtSource;
        }

        /// <summary>
        /// 增加一行已转换的行到dgvConversion中(转后后类目唯一,无需用户手动指定)
        /// </summary>
        private void AddRowForDgvConversion(ShopCopyDTO shopCopyDTO)
        {
            int rowIndex = dgvConversion.Rows.Add();
            DataGridViewRow row = dgvConversion.Rows[rowIndex];
            row.Cells["prdName2"].Value = shopCopyDTO.SourcePrdName;
            row.Cells["prdName2"].ToolTipText = shopCopyDTO.SourcePrdName;
            row.Cells["sourceSort2"].Value = shopCopyDTO.SourcePrdSortName;
            // BindDataGrid calls this only when the list has exactly one entry, so index 0 is that
            // entry.
            Entity entTargetPrdSort = shopCopyDTO.LstEntTargetPrdSort[0];
            string sortName = string.Empty;
            string path = entTargetPrdSort.GetString("path");
            string name = entTargetPrdSort.GetString("name");
            // This is the same path-and-name join as in GetDataSourceForTargetSort. Changing one
            // without the other would show the two tabs' names differently.
            if (string.IsNullOrEmpty(path))
            {
                sortName = name;
            }
            else
            {
                sortName = path + ">" + name;
            }
            row.Cells["targetSort2"].Value = sortName;
            row.Cells["setSort2"].Value = "设置类目";
            // Same role as itemid on the manual tab: GetShopCopyInfo uses it as the key into the
            // DTO dictionary.
            row.Cells["itemid2"].Value = shopCopyDTO.SourcePrdId;
            // Keeps the id beside the shown name so GetShopCopyInfo does not have to parse the
            // text.
            row.Cells["targetSortId2"].Value = entTargetPrdSort["id"];
        }

        /// <summary>
        /// Refreshes the count label whenever the manual grid's selection changes. The count is of
        /// selected rows.
        /// </summary>
        private void dgvNeedConversion_SelectionChanged(object sender, EventArgs e)
        {
            lblSelectionInfo.Text = "提示：共" + dgvNeedConversion.Rows.Count
                + "条商品，您当前勾选了" + (dgvNeedConversion.SelectedRows.Count) + "条商品";
        }

        /// <summary>
        /// Same count refresh for the auto tab's label.
        /// </summary>
        private void dgvConversion_SelectionChanged(object sender, EventArgs e)
        {
            lblSelectionInfo2.Text = "提示：共" + dgvConversion.Rows.Count
                + "条商品，您当前勾选了" + (dgvConversion.SelectedRows.Count) + "条商品";
        }

        private void dgvNeedConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column-name check means clicks on any other cell content, such as the check box
            // column, do nothing here.
            if (dgvNeedConversion.Columns[e.ColumnIndex].Name.Equals("setSort"))
            {
                // The chooser is opened with the target shop's sysId. Cancel leaves the row
                // unchanged.
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
                if (productCatalogChoose.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                DataGridViewComboBoxCell combCell = dgvNeedConversion.Rows[e.RowIndex].Cells["targetSort"] as DataGridViewComboBoxCell;
                if (combCell == null)
                {
                    return;
                }
                // A row bound with no candidates has a null DataSource.
                DataTable showValue = combCell.DataSource as DataTable;
                if (showValue == null)
                {
                    showValue = new DataTable();
                    showValue.Columns.AddRange(new DataColumn[]{
                        new DataColumn("sortName"),new DataColumn("sortId")});
                }
                // A combo cell's value must be one of its items, or the grid raises DataError. So
                // the chosen category is first added to this row's list, and only when its id is
                // not already there.
                if (showValue.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId)).Length <= 0)
                {
                    // For example, a pick with SortId 57 adds a row holding its name and "57", and
                    // the cell value then becomes "57".
                    DataRow row = showValue.NewRow();
                    row["sortName"] = productCatalogChoose.SortName;
                    row["sortId"] = productCatalogChoose.SortId;
                    showValue.Rows.Add(row);
                    combCell.DataSource = showValue;
                }
                combCell.ToolTipText = combCell.EditedFormattedValue.ToString();
                // The sortId column was created without a type, so it holds strings. The value is
                // set as a string to match ValueMember.
                combCell.Value = productCatalogChoose.SortId.ToString();
            }
        }

        private void dgvConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvConversion.Columns[e.ColumnIndex].Name.Equals("setSort2"))
            {
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
                if (productCatalogChoose.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // No item list is needed on the auto tab. Name and id are overwritten together so
                // GetShopCopyInfo reads a matching pair.
                dgvConversion.Rows[e.RowIndex].Cells["targetSort2"].Value = productCatalogChoose.SortName;
                dgvConversion.Rows[e.RowIndex].Cells["targetSortId2"].Value = productCatalogChoose.SortId;
            }
        }

        /// <summary>
        /// The three links on each tab act only on that tab's grid and change the selection that
        /// the bulk button uses.
        /// </summary>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvNeedConversion.SelectAll();
        }

        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvNeedConversion.ReverseSelect();
        }

        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvNeedConversion.ClearSelect();
        }

        /// <summary>
        /// Same three links for the auto tab's grid.
        /// </summary>
        private void lblSelectAll2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.SelectAll();
        }

        private void lblReverseSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.ReverseSelect();
        }

        private void lblNotSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.ClearSelect();
        }

        private void btnSetSort_Click(object sender, EventArgs e)
        {
            // One chooser result is applied to every selected row on the manual tab. Cancel
            // changes no row.
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
            if (productCatalogChoose.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DataGridViewComboBoxCell combCell;
            DataTable showValue;
            foreach (DataGridViewRow row in dgvNeedConversion.SelectedRows)
            {
                // Each row has its own DataTable, so the chosen category is added to each selected
                // row's list separately.
                combCell = row.Cells["targetSort"] as DataGridViewComboBoxCell;
                if (combCell == null)
                {
                    return;
                }
                showValue = combCell.DataSource as DataTable;
                // A row with no candidates has no list yet, so one is built with the same two
                // columns.
                if (showValue == null)
                {
                    showValue = new DataTable();
                    showValue.Columns.AddRange(new DataColumn[]{
                        new DataColumn("sortName"),new DataColumn("sortId")});
                }
                // Same rule as the single-row link: the chosen category must be in this row's list
                // before it can become the value. The id is quoted because the column holds
                // strings.
                if (showValue.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId)).Length <= 0)
                {
                    DataRow dr = showValue.NewRow();
                    dr["sortName"] = productCatalogChoose.SortName;
                    dr["sortId"] = productCatalogChoose.SortId;
                    showValue.Rows.Add(dr);
                    // Reassigned so the cell rebinds to the table that now holds the new row.
                    combCell.DataSource = showValue;
                }
                combCell.ToolTipText = combCell.EditedFormattedValue.ToString();
                combCell.Value = productCatalogChoose.SortId.ToString();
            }
        }

        /// <summary>
        /// The auto tab has plain text cells, so the choice is written straight into every selected
        /// row's name and id.
        /// </summary>
        private void btnSetSort2_Click(object sender, EventArgs e)
        {
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
            if (productCatalogChoose.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Rows that are not selected keep their single automatic match or an earlier pick.
            foreach (DataGridViewRow row in dgvConversion.SelectedRows)
            {
                row.Cells["targetSort2"].Value = productCatalogChoose.SortName;
                row.Cells["targetSortId2"].Value = productCatalogChoose.SortId;
            }
        }

        /// <summary>
        /// Writes each row's chosen target id and name back into the DTOs held in
        /// dicSourcePrdIdAndShopCopyDTO, and returns them keyed by source product id. Only products
        /// shown in one of the grids are returned. A row whose hidden id is not a key is skipped.
        /// </summary>
        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo()
        {
            int sourcePrdId = 0;
            Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTOTemp = new Dictionary<int, ShopCopyDTO>();
            // The manual tab is read first. If an id appeared in both grids, the auto tab's write
            // would win because it runs second.
            foreach (DataGridViewRow row in dgvNeedConversion.Rows)
            {
                sourcePrdId = DataConvert.ToInt(row.Cells["itemid"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(sourcePrdId))
                {
                    // The combo's Value is the sortId string from the row's list, turned into an
                    // int here.
                    dicSourcePrdIdAndShopCopyDTO[sourcePrdId].TargetPrdSortId = DataConvert.ToInt(row.Cells["targetSort"].Value);
                    // FormattedValue gives the combo's display text (the sortName column), not the
                    // id.
                    dicSourcePrdIdAndShopCopyDTO[sourcePrdId].TargetPrdSortName = DataConvert.ToString(row.Cells["targetSort"].FormattedValue);
                    // ShopCopyDTO is a class, as the property writes through the indexer above
                    // show. So the returned dictionary holds the same objects as
                    // dicSourcePrdIdAndShopCopyDTO, not copies.
                    dicSourcePrdIdAndShopCopyDTOTemp[sourcePrdId] = dicSourcePrdIdAndShopCopyDTO[sourcePrdId];
                }
            }
            foreach (DataGridViewRow row in dgvConversion.Rows)
            {
                sourcePrdId = DataConvert.ToInt(row.Cells["itemid2"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(sourcePrdId))
                {
                    // The auto tab keeps the id in the hidden targetSortId2 column and the name as
                    // plain text.
                    dicSourcePrdIdAndShopCopyDTO[sourcePrdId].TargetPrdSortId = DataConvert.ToInt(row.Cells["targetSortId2"].Value);
                    dicSourcePrdIdAndShopCopyDTO[sourcePrdId].TargetPrdSortName = DataConvert.ToString(row.Cells["targetSort2"].Value);
                    dicSourcePrdIdAndShopCopyDTOTemp[sourcePrdId] = dicSourcePrdIdAndShopCopyDTO[sourcePrdId];
                }
            }
            // An empty dictionary comes back when both grids are empty, for example after the
            // conversion gave no result.
            return dicSourcePrdIdAndShopCopyDTOTemp;
        }
    }
}
