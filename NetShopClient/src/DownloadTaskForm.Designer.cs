#pragma warning disable 1591

namespace NetShop.Client
{
    partial class DownloadTaskForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSaveClose = new NetShop.Controls.MyButton();
            this.btnStop = new NetShop.Controls.MyButton();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.gboxDownloadCondition = new NetShop.Controls.MyGroupBox();
            this.panelDownloadType = new NetShop.Controls.MyPanel();
            this.rdoAfterSale = new NetShop.Controls.MyRadioButton();
            this.rdoShipAddress = new NetShop.Controls.MyRadioButton();
            this.rdoProduct = new NetShop.Controls.MyRadioButton();
            this.rdoShipTemplate = new NetShop.Controls.MyRadioButton();
            this.rdoOrder = new NetShop.Controls.MyRadioButton();
            this.rdoCategory = new NetShop.Controls.MyRadioButton();
            this.label1 = new NetShop.Controls.MyLabel();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.dgv_data = new NetShop.Controls.MyDataGridView();
            this.dataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConditionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.panelDownloadShop = new NetShop.Controls.MyPanel();
            this.lb_set = new NetShop.Controls.MyLinkLabel();
            this.cb_autoDownloadOrder = new NetShop.Controls.MyCheckBox();
            this.coblDownloadShop = new NetShop.Controls.MyImageComboBox();
            this.myLblTips = new NetShop.Controls.MyLabel();
            this.panelDownloadType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data)).BeginInit();
            this.panelDownloadShop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveClose.Location = new System.Drawing.Point(539, 397);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(75, 23);
            this.btnSaveClose.TabIndex = 12;
            this.btnSaveClose.Text = "立即下载";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(627, 397);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "取消";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(627, 213);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gboxDownloadCondition
            // 
            this.gboxDownloadCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxDownloadCondition.Location = new System.Drawing.Point(11, 73);
            this.gboxDownloadCondition.Name = "gboxDownloadCondition";
            this.gboxDownloadCondition.Size = new System.Drawing.Size(691, 131);
            this.gboxDownloadCondition.TabIndex = 9;
            this.gboxDownloadCondition.TabStop = false;
            this.gboxDownloadCondition.Text = "下载条件：";
            // 
            // panelDownloadType
            // 
            this.panelDownloadType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDownloadType.Controls.Add(this.rdoAfterSale);
            this.panelDownloadType.Controls.Add(this.rdoShipAddress);
            this.panelDownloadType.Controls.Add(this.rdoProduct);
            this.panelDownloadType.Controls.Add(this.rdoShipTemplate);
            this.panelDownloadType.Controls.Add(this.rdoOrder);
            this.panelDownloadType.Controls.Add(this.rdoCategory);
            this.panelDownloadType.Location = new System.Drawing.Point(69, 43);
            this.panelDownloadType.Name = "panelDownloadType";
            this.panelDownloadType.Size = new System.Drawing.Size(632, 28);
            this.panelDownloadType.TabIndex = 33;
            // 
            // rdoAfterSale
            // 
            this.rdoAfterSale.AutoSize = true;
            this.rdoAfterSale.Location = new System.Drawing.Point(233, 6);
            this.rdoAfterSale.Name = "rdoAfterSale";
            this.rdoAfterSale.Size = new System.Drawing.Size(95, 16);
            this.rdoAfterSale.TabIndex = 6;
            this.rdoAfterSale.Text = "售后服务模板";
            this.rdoAfterSale.UseVisualStyleBackColor = true;
            this.rdoAfterSale.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // rdoShipAddress
            // 
            this.rdoShipAddress.AutoSize = true;
            this.rdoShipAddress.Location = new System.Drawing.Point(144, 6);
            this.rdoShipAddress.Name = "rdoShipAddress";
            this.rdoShipAddress.Size = new System.Drawing.Size(59, 16);
            this.rdoShipAddress.TabIndex = 5;
            this.rdoShipAddress.Text = "地址库";
            this.rdoShipAddress.UseVisualStyleBackColor = true;
            this.rdoShipAddress.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // rdoProduct
            // 
            this.rdoProduct.AutoSize = true;
            this.rdoProduct.Checked = true;
            this.rdoProduct.Location = new System.Drawing.Point(3, 6);
            this.rdoProduct.Name = "rdoProduct";
            this.rdoProduct.Size = new System.Drawing.Size(47, 16);
            this.rdoProduct.TabIndex = 1;
            this.rdoProduct.TabStop = true;
            this.rdoProduct.Text = "商品";
            this.rdoProduct.UseVisualStyleBackColor = true;
            this.rdoProduct.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // rdoShipTemplate
            // 
            this.rdoShipTemplate.AutoSize = true;
            this.rdoShipTemplate.Location = new System.Drawing.Point(356, 6);
            this.rdoShipTemplate.Name = "rdoShipTemplate";
            this.rdoShipTemplate.Size = new System.Drawing.Size(71, 16);
            this.rdoShipTemplate.TabIndex = 4;
            this.rdoShipTemplate.Text = "运费模板";
            this.rdoShipTemplate.UseVisualStyleBackColor = true;
            this.rdoShipTemplate.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // rdoOrder
            // 
            this.rdoOrder.AutoSize = true;
            this.rdoOrder.Location = new System.Drawing.Point(68, 6);
            this.rdoOrder.Name = "rdoOrder";
            this.rdoOrder.Size = new System.Drawing.Size(47, 16);
            this.rdoOrder.TabIndex = 2;
            this.rdoOrder.Text = "订单";
            this.rdoOrder.UseVisualStyleBackColor = true;
            this.rdoOrder.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // rdoCategory
            // 
            this.rdoCategory.AutoSize = true;
            this.rdoCategory.Location = new System.Drawing.Point(456, 6);
            this.rdoCategory.Name = "rdoCategory";
            this.rdoCategory.Size = new System.Drawing.Size(83, 16);
            this.rdoCategory.TabIndex = 3;
            this.rdoCategory.Text = "自定义分类";
            this.rdoCategory.UseVisualStyleBackColor = true;
            this.rdoCategory.CheckedChanged += new System.EventHandler(this.rdoDownloadType_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 51);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 32;
            this.label1.Text = "下载类型";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(9, 22);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(53, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 31;
            this.lblShop.Text = "所属网店";
            // 
            // dgv_data
            // 
            this.dgv_data.AllowUserToAddRows = false;
            this.dgv_data.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_data.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_data.BackgroundColor = System.Drawing.Color.White;
            this.dgv_data.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataType,
            this.shopType,
            this.ConditionType,
            this.del});
            this.dgv_data.Location = new System.Drawing.Point(10, 242);
            this.dgv_data.Name = "dgv_data";
            this.dgv_data.RowHeadersVisible = false;
            this.dgv_data.RowTemplate.Height = 18;
            this.dgv_data.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_data.Size = new System.Drawing.Size(692, 149);
            this.dgv_data.TabIndex = 11;
            this.dgv_data.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_data_CellClick);
            this.dgv_data.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_data_CellContentClick);
            // 
            // dataType
            // 
            this.dataType.HeaderText = "下载类型";
            this.dataType.Name = "dataType";
            this.dataType.ReadOnly = true;
            this.dataType.Width = 80;
            // 
            // shopType
            // 
            this.shopType.HeaderText = "网店名称";
            this.shopType.Name = "shopType";
            this.shopType.ReadOnly = true;
            this.shopType.Width = 120;
            // 
            // ConditionType
            // 
            this.ConditionType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ConditionType.HeaderText = "下载条件";
            this.ConditionType.Name = "ConditionType";
            this.ConditionType.ReadOnly = true;
            // 
            // del
            // 
            this.del.HeaderText = "操作";
            this.del.Name = "del";
            this.del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.del.Width = 55;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.myLabel1.Location = new System.Drawing.Point(10, 222);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 40;
            this.myLabel1.Text = "待下载任务列表";
            // 
            // panelDownloadShop
            // 
            this.panelDownloadShop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDownloadShop.Controls.Add(this.lb_set);
            this.panelDownloadShop.Controls.Add(this.cb_autoDownloadOrder);
            this.panelDownloadShop.Controls.Add(this.coblDownloadShop);
            this.panelDownloadShop.Location = new System.Drawing.Point(69, 12);
            this.panelDownloadShop.Name = "panelDownloadShop";
            this.panelDownloadShop.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panelDownloadShop.Size = new System.Drawing.Size(536, 28);
            this.panelDownloadShop.TabIndex = 35;
            // 
            // lb_set
            // 
            this.lb_set.AutoSize = true;
            this.lb_set.Location = new System.Drawing.Point(394, 8);
            this.lb_set.Name = "lb_set";
            this.lb_set.Size = new System.Drawing.Size(53, 12);
            this.lb_set.TabIndex = 8;
            this.lb_set.TabStop = true;
            this.lb_set.Text = "详细设置";
            this.lb_set.Visible = false;
            this.lb_set.Click += new System.EventHandler(this.lb_set_Click);
            // 
            // cb_autoDownloadOrder
            // 
            this.cb_autoDownloadOrder.AutoSize = true;
            this.cb_autoDownloadOrder.Location = new System.Drawing.Point(233, 6);
            this.cb_autoDownloadOrder.Name = "cb_autoDownloadOrder";
            this.cb_autoDownloadOrder.Size = new System.Drawing.Size(156, 16);
            this.cb_autoDownloadOrder.TabIndex = 7;
            this.cb_autoDownloadOrder.Text = "每隔10分钟自动下载订单";
            this.cb_autoDownloadOrder.UseVisualStyleBackColor = true;
            this.cb_autoDownloadOrder.Visible = false;
            this.cb_autoDownloadOrder.CheckedChanged += new System.EventHandler(this.cb_autoDownloadOrder_CheckedChanged);
            // 
            // coblDownloadShop
            // 
            this.coblDownloadShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.coblDownloadShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coblDownloadShop.FormattingEnabled = true;
            this.coblDownloadShop.ImageList = null;
            this.coblDownloadShop.ItemHeight = 15;
            this.coblDownloadShop.Location = new System.Drawing.Point(2, 4);
            this.coblDownloadShop.Name = "coblDownloadShop";
            this.coblDownloadShop.Size = new System.Drawing.Size(223, 21);
            this.coblDownloadShop.TabIndex = 6;
            // 
            // myLblTips
            // 
            this.myLblTips.AutoSize = true;
            this.myLblTips.ForeColor = System.Drawing.Color.Blue;
            this.myLblTips.Location = new System.Drawing.Point(10, 401);
            this.myLblTips.Name = "myLblTips";
            this.myLblTips.ShowSuffix = false;
            this.myLblTips.Size = new System.Drawing.Size(437, 12);
            this.myLblTips.SuffixColor = System.Drawing.Color.Red;
            this.myLblTips.SuffixText = "";
            this.myLblTips.TabIndex = 41;
            this.myLblTips.Text = "下载需消耗较多的CPU和网络资源，请在下载过程中尽量关闭占用资源较多的程序 ";
            // 
            // DownloadTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelDownloadType);
            this.Controls.Add(this.myLblTips);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dgv_data);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panelDownloadShop);
            this.Controls.Add(this.gboxDownloadCondition);
            this.Controls.Add(this.lblShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DownloadTaskForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建下载任务";
            this.Load += new System.EventHandler(this.DownloadTaskForm_Load);
            this.panelDownloadType.ResumeLayout(false);
            this.panelDownloadType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_data)).EndInit();
            this.panelDownloadShop.ResumeLayout(false);
            this.panelDownloadShop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Controls.MyGroupBox gboxDownloadCondition;
        private Controls.MyPanel panelDownloadType;
        private Controls.MyRadioButton rdoShipAddress;
        private Controls.MyRadioButton rdoProduct;
        private Controls.MyRadioButton rdoShipTemplate;
        private Controls.MyRadioButton rdoOrder;
        private Controls.MyRadioButton rdoCategory;
        private Controls.MyLabel label1;
        private Controls.MyLabel lblShop;
        private Controls.MyButton btnSaveClose;
        private Controls.MyButton btnStop;
        private Controls.MyButton btnAdd;
        private Controls.MyDataGridView dgv_data;
        private Controls.MyLabel myLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConditionType;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private Controls.MyPanel panelDownloadShop;
        private Controls.MyImageComboBox coblDownloadShop;
        private Controls.MyLabel myLblTips;
        private Controls.MyLinkLabel lb_set;
        private Controls.MyCheckBox cb_autoDownloadOrder;
        private Controls.MyRadioButton rdoAfterSale;

    }
}
#pragma warning restore 1591
