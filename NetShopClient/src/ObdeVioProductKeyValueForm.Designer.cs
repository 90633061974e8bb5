namespace NetShop.Client
{
    partial class ObdeVioProductKeyValueForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObdeVioProductKeyValueForm));
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.dgvSelectItem = new NetShop.Controls.MyDataGridView();
            this.myGroupBox4 = new NetShop.Controls.MyGroupBox();
            this.dgvDelItem = new NetShop.Controls.MyDataGridView();
            this.grpSellPro = new NetShop.Controls.MyGroupBox();
            this.flpSellPro = new NetShop.Controls.MyFlowLayoutPanel();
            this.grpItem = new NetShop.Controls.MyGroupBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.txtSortName = new NetShop.Controls.MyTextBox();
            this.btnSelectSort = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.pnlPro = new NetShop.Controls.MyPanel();
            this.flpKeyProperty = new NetShop.Controls.MyFlowLayoutPanel();
            this.pnlSellMsg = new NetShop.Controls.MyPanel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnSellPro = new NetShop.Controls.MyButton();
            this.btnKeyPro = new NetShop.Controls.MyButton();
            this.myPanel1.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItem)).BeginInit();
            this.myGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelItem)).BeginInit();
            this.grpSellPro.SuspendLayout();
            this.grpItem.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.pnlPro.SuspendLayout();
            this.flpKeyProperty.SuspendLayout();
            this.pnlSellMsg.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(622, 609);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(703, 609);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.AutoScroll = true;
            this.myPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myPanel1.Controls.Add(this.myGroupBox3);
            this.myPanel1.Controls.Add(this.myGroupBox4);
            this.myPanel1.Controls.Add(this.grpSellPro);
            this.myPanel1.Controls.Add(this.grpItem);
            this.myPanel1.Location = new System.Drawing.Point(12, 12);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(766, 582);
            this.myPanel1.TabIndex = 2;
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.dgvSelectItem);
            this.myGroupBox3.Location = new System.Drawing.Point(398, 10);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(341, 234);
            this.myGroupBox3.TabIndex = 5;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "已选商品列表";
            // 
            // dgvSelectItem
            // 
            this.dgvSelectItem.AllowUserToAddRows = false;
            this.dgvSelectItem.AllowUserToDeleteRows = false;
            this.dgvSelectItem.AllowUserToOrderColumns = true;
            this.dgvSelectItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelectItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSelectItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgvSelectItem.Location = new System.Drawing.Point(3, 17);
            this.dgvSelectItem.Name = "dgvSelectItem";
            this.dgvSelectItem.ReadOnly = true;
            this.dgvSelectItem.RowTemplate.Height = 23;
            this.dgvSelectItem.Size = new System.Drawing.Size(335, 214);
            this.dgvSelectItem.TabIndex = 0;
            this.dgvSelectItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectItem_CellClick);
            // 
            // myGroupBox4
            // 
            this.myGroupBox4.Controls.Add(this.dgvDelItem);
            this.myGroupBox4.Location = new System.Drawing.Point(398, 250);
            this.myGroupBox4.Name = "myGroupBox4";
            this.myGroupBox4.Size = new System.Drawing.Size(338, 232);
            this.myGroupBox4.TabIndex = 3;
            this.myGroupBox4.TabStop = false;
            this.myGroupBox4.Text = "已删除商品列表";
            // 
            // dgvDelItem
            // 
            this.dgvDelItem.AllowUserToAddRows = false;
            this.dgvDelItem.AllowUserToDeleteRows = false;
            this.dgvDelItem.AllowUserToOrderColumns = true;
            this.dgvDelItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvDelItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDelItem.Location = new System.Drawing.Point(3, 17);
            this.dgvDelItem.Name = "dgvDelItem";
            this.dgvDelItem.ReadOnly = true;
            this.dgvDelItem.RowTemplate.Height = 23;
            this.dgvDelItem.Size = new System.Drawing.Size(332, 212);
            this.dgvDelItem.TabIndex = 1;
            this.dgvDelItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDelItem_CellClick);
            // 
            // grpSellPro
            // 
            this.grpSellPro.AutoSize = true;
            this.grpSellPro.Controls.Add(this.flpSellPro);
            this.grpSellPro.Location = new System.Drawing.Point(6, 250);
            this.grpSellPro.Name = "grpSellPro";
            this.grpSellPro.Size = new System.Drawing.Size(370, 229);
            this.grpSellPro.TabIndex = 4;
            this.grpSellPro.TabStop = false;
            this.grpSellPro.Text = "选择销售属性";
            // 
            // flpSellPro
            // 
            this.flpSellPro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpSellPro.AutoSize = true;
            this.flpSellPro.Location = new System.Drawing.Point(3, 17);
            this.flpSellPro.Name = "flpSellPro";
            this.flpSellPro.Size = new System.Drawing.Size(361, 199);
            this.flpSellPro.TabIndex = 0;
            // 
            // grpItem
            // 
            this.grpItem.AutoSize = true;
            this.grpItem.Controls.Add(this.myPanel2);
            this.grpItem.Controls.Add(this.pnlPro);
            this.grpItem.Location = new System.Drawing.Point(6, 3);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(370, 241);
            this.grpItem.TabIndex = 2;
            this.grpItem.TabStop = false;
            this.grpItem.Text = "商品信息";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.txtSortName);
            this.myPanel2.Controls.Add(this.btnSelectSort);
            this.myPanel2.Controls.Add(this.myLabel1);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.Location = new System.Drawing.Point(3, 17);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(364, 38);
            this.myPanel2.TabIndex = 0;
            // 
            // txtSortName
            // 
            this.txtSortName.Location = new System.Drawing.Point(77, 7);
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.ReadOnly = true;
            this.txtSortName.ShowWaterMark = false;
            this.txtSortName.Size = new System.Drawing.Size(161, 21);
            this.txtSortName.TabIndex = 15;
            this.txtSortName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSortName.WaterMarkText = "";
            // 
            // btnSelectSort
            // 
            this.btnSelectSort.Location = new System.Drawing.Point(244, 5);
            this.btnSelectSort.Name = "btnSelectSort";
            this.btnSelectSort.Size = new System.Drawing.Size(75, 23);
            this.btnSelectSort.TabIndex = 14;
            this.btnSelectSort.Text = "选择类目";
            this.btnSelectSort.UseVisualStyleBackColor = true;
            this.btnSelectSort.Click += new System.EventHandler(this.btnSelectSort_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 10);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 6;
            this.myLabel1.Text = "商品类目：";
            // 
            // pnlPro
            // 
            this.pnlPro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPro.Controls.Add(this.flpKeyProperty);
            this.pnlPro.Location = new System.Drawing.Point(3, 56);
            this.pnlPro.Name = "pnlPro";
            this.pnlPro.Size = new System.Drawing.Size(364, 182);
            this.pnlPro.TabIndex = 17;
            // 
            // flpKeyProperty
            // 
            this.flpKeyProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpKeyProperty.AutoSize = true;
            this.flpKeyProperty.Controls.Add(this.pnlSellMsg);
            this.flpKeyProperty.Controls.Add(this.pnlBtn);
            this.flpKeyProperty.Location = new System.Drawing.Point(3, 3);
            this.flpKeyProperty.Name = "flpKeyProperty";
            this.flpKeyProperty.Size = new System.Drawing.Size(361, 168);
            this.flpKeyProperty.TabIndex = 20;
            // 
            // pnlSellMsg
            // 
            this.pnlSellMsg.Controls.Add(this.myLabel2);
            this.pnlSellMsg.Controls.Add(this.myLabel3);
            this.pnlSellMsg.Location = new System.Drawing.Point(3, 3);
            this.pnlSellMsg.Name = "pnlSellMsg";
            this.pnlSellMsg.Size = new System.Drawing.Size(319, 42);
            this.pnlSellMsg.TabIndex = 2;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(3, 9);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(101, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "设置销售属性项：";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.myLabel3.Location = new System.Drawing.Point(66, 26);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(245, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 1;
            this.myLabel3.Text = "请设置该商品的销售属性(例如：颜色，尺码)";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnSellPro);
            this.pnlBtn.Controls.Add(this.btnKeyPro);
            this.pnlBtn.Location = new System.Drawing.Point(3, 51);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(319, 30);
            this.pnlBtn.TabIndex = 20;
            // 
            // btnSellPro
            // 
            this.btnSellPro.Location = new System.Drawing.Point(185, 4);
            this.btnSellPro.Name = "btnSellPro";
            this.btnSellPro.Size = new System.Drawing.Size(75, 23);
            this.btnSellPro.TabIndex = 15;
            this.btnSellPro.Text = "确认提交";
            this.btnSellPro.UseVisualStyleBackColor = true;
            this.btnSellPro.Click += new System.EventHandler(this.btnSellPro_Click);
            // 
            // btnKeyPro
            // 
            this.btnKeyPro.Location = new System.Drawing.Point(104, 3);
            this.btnKeyPro.Name = "btnKeyPro";
            this.btnKeyPro.Size = new System.Drawing.Size(75, 23);
            this.btnKeyPro.TabIndex = 16;
            this.btnKeyPro.Text = "确定";
            this.btnKeyPro.UseVisualStyleBackColor = true;
            this.btnKeyPro.Click += new System.EventHandler(this.btnKeyPro_Click);
            // 
            // ObdeVioProductKeyValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 644);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObdeVioProductKeyValueForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择商品属性";
            this.Load += new System.EventHandler(this.ObdeVioProductKeyValueForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectItem)).EndInit();
            this.myGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDelItem)).EndInit();
            this.grpSellPro.ResumeLayout(false);
            this.grpSellPro.PerformLayout();
            this.grpItem.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.pnlPro.ResumeLayout(false);
            this.pnlPro.PerformLayout();
            this.flpKeyProperty.ResumeLayout(false);
            this.pnlSellMsg.ResumeLayout(false);
            this.pnlSellMsg.PerformLayout();
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyGroupBox myGroupBox4;
        private NetShop.Controls.MyGroupBox myGroupBox3;
        private NetShop.Controls.MyGroupBox grpSellPro;
        private NetShop.Controls.MyGroupBox grpItem;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtSortName;
        private NetShop.Controls.MyButton btnSelectSort;
        private NetShop.Controls.MyDataGridView dgvDelItem;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyPanel pnlPro;
        private System.Windows.Forms.Panel pnlBtn;
        private NetShop.Controls.MyButton btnSellPro;
        private NetShop.Controls.MyButton btnKeyPro;
        private NetShop.Controls.MyFlowLayoutPanel flpKeyProperty;
        private NetShop.Controls.MyFlowLayoutPanel flpSellPro;
        private NetShop.Controls.MyPanel pnlSellMsg;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyDataGridView dgvSelectItem;
    }
}
