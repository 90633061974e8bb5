namespace NetShop.OrderCommon
{
    partial class OrderBatchRemarkForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBatchRemarkForm));
            this.txtContent = new NetShop.Controls.MyTextBox();
            this.lblContent = new NetShop.Controls.MyLabel();
            this.pictureBox5 = new NetShop.Controls.MyPictureBox();
            this.rdoPurple = new NetShop.Controls.MyRadioButton();
            this.pictureBox4 = new NetShop.Controls.MyPictureBox();
            this.rdoBlue = new NetShop.Controls.MyRadioButton();
            this.pictureBox3 = new NetShop.Controls.MyPictureBox();
            this.rdoGreen = new NetShop.Controls.MyRadioButton();
            this.pictureBox2 = new NetShop.Controls.MyPictureBox();
            this.rdoYellow = new NetShop.Controls.MyRadioButton();
            this.pictureBox1 = new NetShop.Controls.MyPictureBox();
            this.rdoRed = new NetShop.Controls.MyRadioButton();
            this.lblRemarkFlag = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnCommit = new NetShop.Controls.MyButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lb_message = new NetShop.Controls.MyLabel();
            this.dgBillList = new NetShop.Controls.MyDataGridView();
            this.remarkFlag = new System.Windows.Forms.DataGridViewImageColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCode = new System.Windows.Forms.DataGridViewLinkColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(75, 283);
            this.txtContent.MaxLength = 250;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.ShowWaterMark = false;
            this.txtContent.Size = new System.Drawing.Size(708, 106);
            this.txtContent.TabIndex = 5;
            this.txtContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtContent.WaterMarkText = "";
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(10, 283);
            this.lblContent.Name = "lblContent";
            this.lblContent.ShowSuffix = false;
            this.lblContent.Size = new System.Drawing.Size(53, 12);
            this.lblContent.SuffixColor = System.Drawing.Color.Red;
            this.lblContent.SuffixText = "";
            this.lblContent.TabIndex = 40;
            this.lblContent.Text = "备注内容";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::NetShop.OrderCommon.Properties.Resources.备注_5;
            this.pictureBox5.Location = new System.Drawing.Point(282, 258);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(15, 12);
            this.pictureBox5.TabIndex = 39;
            this.pictureBox5.TabStop = false;
            // 
            // rdoPurple
            // 
            this.rdoPurple.AutoSize = true;
            this.rdoPurple.Location = new System.Drawing.Point(264, 258);
            this.rdoPurple.Name = "rdoPurple";
            this.rdoPurple.Size = new System.Drawing.Size(14, 13);
            this.rdoPurple.TabIndex = 4;
            this.rdoPurple.TabStop = true;
            this.rdoPurple.UseVisualStyleBackColor = true;
            this.rdoPurple.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::NetShop.OrderCommon.Properties.Resources.备注_4;
            this.pictureBox4.Location = new System.Drawing.Point(234, 258);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 12);
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            // 
            // rdoBlue
            // 
            this.rdoBlue.AutoSize = true;
            this.rdoBlue.Location = new System.Drawing.Point(216, 258);
            this.rdoBlue.Name = "rdoBlue";
            this.rdoBlue.Size = new System.Drawing.Size(14, 13);
            this.rdoBlue.TabIndex = 3;
            this.rdoBlue.TabStop = true;
            this.rdoBlue.UseVisualStyleBackColor = true;
            this.rdoBlue.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NetShop.OrderCommon.Properties.Resources.备注_3;
            this.pictureBox3.Location = new System.Drawing.Point(188, 258);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 12);
            this.pictureBox3.TabIndex = 35;
            this.pictureBox3.TabStop = false;
            // 
            // rdoGreen
            // 
            this.rdoGreen.AutoSize = true;
            this.rdoGreen.Location = new System.Drawing.Point(170, 258);
            this.rdoGreen.Name = "rdoGreen";
            this.rdoGreen.Size = new System.Drawing.Size(14, 13);
            this.rdoGreen.TabIndex = 2;
            this.rdoGreen.TabStop = true;
            this.rdoGreen.UseVisualStyleBackColor = true;
            this.rdoGreen.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NetShop.OrderCommon.Properties.Resources.备注_2;
            this.pictureBox2.Location = new System.Drawing.Point(142, 258);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 12);
            this.pictureBox2.TabIndex = 33;
            this.pictureBox2.TabStop = false;
            // 
            // rdoYellow
            // 
            this.rdoYellow.AutoSize = true;
            this.rdoYellow.Location = new System.Drawing.Point(124, 258);
            this.rdoYellow.Name = "rdoYellow";
            this.rdoYellow.Size = new System.Drawing.Size(14, 13);
            this.rdoYellow.TabIndex = 1;
            this.rdoYellow.TabStop = true;
            this.rdoYellow.UseVisualStyleBackColor = true;
            this.rdoYellow.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NetShop.OrderCommon.Properties.Resources.备注_1;
            this.pictureBox1.Location = new System.Drawing.Point(97, 258);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 12);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // rdoRed
            // 
            this.rdoRed.AutoSize = true;
            this.rdoRed.Location = new System.Drawing.Point(79, 258);
            this.rdoRed.Name = "rdoRed";
            this.rdoRed.Size = new System.Drawing.Size(14, 13);
            this.rdoRed.TabIndex = 0;
            this.rdoRed.TabStop = true;
            this.rdoRed.UseVisualStyleBackColor = true;
            this.rdoRed.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // lblRemarkFlag
            // 
            this.lblRemarkFlag.AutoSize = true;
            this.lblRemarkFlag.Location = new System.Drawing.Point(10, 258);
            this.lblRemarkFlag.Name = "lblRemarkFlag";
            this.lblRemarkFlag.ShowSuffix = true;
            this.lblRemarkFlag.Size = new System.Drawing.Size(59, 12);
            this.lblRemarkFlag.SuffixColor = System.Drawing.Color.Red;
            this.lblRemarkFlag.SuffixText = "*";
            this.lblRemarkFlag.TabIndex = 29;
            this.lblRemarkFlag.Text = "备注标记*";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(707, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommit.Location = new System.Drawing.Point(626, 417);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 6;
            this.btnCommit.Text = "保存";
            this.toolTip1.SetToolTip(this.btnCommit, "保存到本地数据库");
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lb_message
            // 
            this.lb_message.AutoSize = true;
            this.lb_message.BackColor = System.Drawing.SystemColors.Control;
            this.lb_message.ForeColor = System.Drawing.Color.Blue;
            this.lb_message.Location = new System.Drawing.Point(73, 399);
            this.lb_message.Name = "lb_message";
            this.lb_message.ShowSuffix = false;
            this.lb_message.Size = new System.Drawing.Size(431, 12);
            this.lb_message.SuffixColor = System.Drawing.Color.Red;
            this.lb_message.SuffixText = "";
            this.lb_message.TabIndex = 44;
            this.lb_message.Text = "您已经输入了 0 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";
            // 
            // dgBillList
            // 
            this.dgBillList.AllowUserToAddRows = false;
            this.dgBillList.AllowUserToDeleteRows = false;
            this.dgBillList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgBillList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgBillList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBillList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBillList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.remarkFlag,
            this.ShopName,
            this.orderCode,
            this.product,
            this.payment,
            this.buyerNick,
            this.tradeTime,
            this.state});
            this.dgBillList.Location = new System.Drawing.Point(12, 12);
            this.dgBillList.Name = "dgBillList";
            this.dgBillList.RowHeadersVisible = false;
            this.dgBillList.RowHeadersWidth = 50;
            this.dgBillList.RowTemplate.Height = 23;
            this.dgBillList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBillList.Size = new System.Drawing.Size(772, 230);
            this.dgBillList.TabIndex = 47;
            this.dgBillList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgBillList_CellMouseClick);
            // 
            // remarkFlag
            // 
            this.remarkFlag.DataPropertyName = "orderRemarkFlag";
            this.remarkFlag.FillWeight = 50F;
            this.remarkFlag.HeaderText = "备注";
            this.remarkFlag.Name = "remarkFlag";
            this.remarkFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.remarkFlag.Width = 37;
            // 
            // ShopName
            // 
            this.ShopName.DataPropertyName = "ShopName";
            this.ShopName.HeaderText = "网店";
            this.ShopName.Name = "ShopName";
            this.ShopName.Visible = false;
            this.ShopName.Width = 55;
            // 
            // orderCode
            // 
            this.orderCode.DataPropertyName = "orderCode";
            this.orderCode.HeaderText = "订单编号";
            this.orderCode.Name = "orderCode";
            this.orderCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.orderCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.orderCode.Width = 120;
            // 
            // product
            // 
            this.product.DataPropertyName = "productName";
            this.product.FillWeight = 150F;
            this.product.HeaderText = "订单商品";
            this.product.Name = "product";
            this.product.Width = 224;
            // 
            // payment
            // 
            this.payment.DataPropertyName = "payment";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.payment.DefaultCellStyle = dataGridViewCellStyle2;
            this.payment.FillWeight = 123F;
            this.payment.HeaderText = "实付金额(元)";
            this.payment.Name = "payment";
            this.payment.Width = 85;
            // 
            // buyerNick
            // 
            this.buyerNick.DataPropertyName = "buyerNick";
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.Name = "buyerNick";
            // 
            // tradeTime
            // 
            this.tradeTime.DataPropertyName = "tradeTime";
            this.tradeTime.HeaderText = "下单时间";
            this.tradeTime.Name = "tradeTime";
            this.tradeTime.Width = 120;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            this.state.HeaderText = "交易状态";
            this.state.Name = "state";
            this.state.Width = 83;
            // 
            // OrderBatchRemarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 452);
            this.Controls.Add(this.dgBillList);
            this.Controls.Add(this.lb_message);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.rdoPurple);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.lblRemarkFlag);
            this.Controls.Add(this.rdoBlue);
            this.Controls.Add(this.rdoRed);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.rdoGreen);
            this.Controls.Add(this.rdoYellow);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBatchRemarkForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量备注订单";
            this.Load += new System.EventHandler(this.OrderBatchRemarkForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txtContent;
        private NetShop.Controls.MyLabel lblContent;
        private NetShop.Controls.MyPictureBox pictureBox5;
        private NetShop.Controls.MyRadioButton rdoPurple;
        private NetShop.Controls.MyPictureBox pictureBox4;
        private NetShop.Controls.MyRadioButton rdoBlue;
        private NetShop.Controls.MyPictureBox pictureBox3;
        private NetShop.Controls.MyRadioButton rdoGreen;
        private NetShop.Controls.MyPictureBox pictureBox2;
        private NetShop.Controls.MyRadioButton rdoYellow;
        private NetShop.Controls.MyPictureBox pictureBox1;
        private NetShop.Controls.MyRadioButton rdoRed;
        private NetShop.Controls.MyLabel lblRemarkFlag;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnCommit;
        private System.Windows.Forms.ToolTip toolTip1;
        private NetShop.Controls.MyLabel lb_message;
        private NetShop.Controls.MyDataGridView dgBillList;
        private System.Windows.Forms.DataGridViewImageColumn remarkFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewLinkColumn orderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn payment;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
    }
}
