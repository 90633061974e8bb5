namespace NetShop.Client.ObdeVio.Trade.Form
{
    partial class QQOrderBatchRemarkForm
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.Client.ObdeVio.Trade.Form.QQOrderBatchRemarkForm));
            this.dgBillList = new NetShop.Controls.MyDataGridView();
            this.remarkFlag = new System.Windows.Forms.DataGridViewImageColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCode = new System.Windows.Forms.DataGridViewLinkColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lb_message = new NetShop.Controls.MyLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCommit = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.txtContent = new NetShop.Controls.MyTextBox();
            this.lblContent = new NetShop.Controls.MyLabel();
            this.pictureBox5 = new NetShop.Controls.MyPictureBox();
            this.rdoPurple = new NetShop.Controls.MyRadioButton();
            this.pictureBox4 = new NetShop.Controls.MyPictureBox();
            this.lblRemarkFlag = new NetShop.Controls.MyLabel();
            this.rdoBlue = new NetShop.Controls.MyRadioButton();
            this.rdoRed = new NetShop.Controls.MyRadioButton();
            this.pictureBox3 = new NetShop.Controls.MyPictureBox();
            this.pictureBox1 = new NetShop.Controls.MyPictureBox();
            this.rdoGreen = new NetShop.Controls.MyRadioButton();
            this.rdoYellow = new NetShop.Controls.MyRadioButton();
            this.pictureBox2 = new NetShop.Controls.MyPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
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
            this.dgBillList.Location = new System.Drawing.Point(11, 11);
            this.dgBillList.Name = "dgBillList";
            this.dgBillList.RowHeadersVisible = false;
            this.dgBillList.RowHeadersWidth = 50;
            this.dgBillList.RowTemplate.Height = 23;
            this.dgBillList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBillList.Size = new System.Drawing.Size(772, 230);
            this.dgBillList.TabIndex = 64;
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
            // lb_message
            // 
            this.lb_message.AutoSize = true;
            this.lb_message.BackColor = System.Drawing.SystemColors.Control;
            this.lb_message.ForeColor = System.Drawing.Color.Blue;
            this.lb_message.Location = new System.Drawing.Point(72, 398);
            this.lb_message.Name = "lb_message";
            this.lb_message.ShowSuffix = false;
            this.lb_message.Size = new System.Drawing.Size(431, 12);
            this.lb_message.SuffixColor = System.Drawing.Color.Red;
            this.lb_message.SuffixText = "";
            this.lb_message.TabIndex = 63;
            this.lb_message.Text = "您已经输入了 0 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommit.Location = new System.Drawing.Point(625, 416);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 54;
            this.btnCommit.Text = "保存";
            this.toolTip1.SetToolTip(this.btnCommit, "保存到本地数据库");
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(706, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 55;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(74, 282);
            this.txtContent.MaxLength = 250;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.ShowWaterMark = false;
            this.txtContent.Size = new System.Drawing.Size(708, 106);
            this.txtContent.TabIndex = 53;
            this.txtContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtContent.WaterMarkText = "";
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(9, 282);
            this.lblContent.Name = "lblContent";
            this.lblContent.ShowSuffix = false;
            this.lblContent.Size = new System.Drawing.Size(53, 12);
            this.lblContent.SuffixColor = System.Drawing.Color.Red;
            this.lblContent.SuffixText = "";
            this.lblContent.TabIndex = 62;
            this.lblContent.Text = "备注内容";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::NetShop.Client.Properties.Resources.备注_5;
            this.pictureBox5.Location = new System.Drawing.Point(281, 257);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(15, 12);
            this.pictureBox5.TabIndex = 61;
            this.pictureBox5.TabStop = false;
            // 
            // rdoPurple
            // 
            this.rdoPurple.AutoSize = true;
            this.rdoPurple.Location = new System.Drawing.Point(263, 257);
            this.rdoPurple.Name = "rdoPurple";
            this.rdoPurple.Size = new System.Drawing.Size(14, 13);
            this.rdoPurple.TabIndex = 52;
            this.rdoPurple.TabStop = true;
            this.rdoPurple.UseVisualStyleBackColor = true;
            this.rdoPurple.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::NetShop.Client.Properties.Resources.备注_4;
            this.pictureBox4.Location = new System.Drawing.Point(233, 257);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 12);
            this.pictureBox4.TabIndex = 60;
            this.pictureBox4.TabStop = false;
            // 
            // lblRemarkFlag
            // 
            this.lblRemarkFlag.AutoSize = true;
            this.lblRemarkFlag.Location = new System.Drawing.Point(9, 257);
            this.lblRemarkFlag.Name = "lblRemarkFlag";
            this.lblRemarkFlag.ShowSuffix = true;
            this.lblRemarkFlag.Size = new System.Drawing.Size(59, 12);
            this.lblRemarkFlag.SuffixColor = System.Drawing.Color.Red;
            this.lblRemarkFlag.SuffixText = "*";
            this.lblRemarkFlag.TabIndex = 56;
            this.lblRemarkFlag.Text = "备注标记*";
            // 
            // rdoBlue
            // 
            this.rdoBlue.AutoSize = true;
            this.rdoBlue.Location = new System.Drawing.Point(215, 257);
            this.rdoBlue.Name = "rdoBlue";
            this.rdoBlue.Size = new System.Drawing.Size(14, 13);
            this.rdoBlue.TabIndex = 51;
            this.rdoBlue.TabStop = true;
            this.rdoBlue.UseVisualStyleBackColor = true;
            this.rdoBlue.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // rdoRed
            // 
            this.rdoRed.AutoSize = true;
            this.rdoRed.Location = new System.Drawing.Point(78, 257);
            this.rdoRed.Name = "rdoRed";
            this.rdoRed.Size = new System.Drawing.Size(14, 13);
            this.rdoRed.TabIndex = 48;
            this.rdoRed.TabStop = true;
            this.rdoRed.UseVisualStyleBackColor = true;
            this.rdoRed.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NetShop.Client.Properties.Resources.备注_3;
            this.pictureBox3.Location = new System.Drawing.Point(187, 257);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 12);
            this.pictureBox3.TabIndex = 59;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NetShop.Client.Properties.Resources.备注_1;
            this.pictureBox1.InitialImage = global::NetShop.Client.Properties.Resources.备注_1;
            this.pictureBox1.Location = new System.Drawing.Point(96, 257);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 12);
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // rdoGreen
            // 
            this.rdoGreen.AutoSize = true;
            this.rdoGreen.Location = new System.Drawing.Point(169, 257);
            this.rdoGreen.Name = "rdoGreen";
            this.rdoGreen.Size = new System.Drawing.Size(14, 13);
            this.rdoGreen.TabIndex = 50;
            this.rdoGreen.TabStop = true;
            this.rdoGreen.UseVisualStyleBackColor = true;
            this.rdoGreen.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // rdoYellow
            // 
            this.rdoYellow.AutoSize = true;
            this.rdoYellow.Location = new System.Drawing.Point(123, 257);
            this.rdoYellow.Name = "rdoYellow";
            this.rdoYellow.Size = new System.Drawing.Size(14, 13);
            this.rdoYellow.TabIndex = 49;
            this.rdoYellow.TabStop = true;
            this.rdoYellow.UseVisualStyleBackColor = true;
            this.rdoYellow.CheckedChanged += new System.EventHandler(this.rdoFlag_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NetShop.Client.Properties.Resources.备注_2;
            this.pictureBox2.Location = new System.Drawing.Point(141, 257);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 12);
            this.pictureBox2.TabIndex = 58;
            this.pictureBox2.TabStop = false;
            // 
            // QQOrderBatchRemarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 450);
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
            this.Name = "QQOrderBatchRemarkForm";
            this.Text = "批量备注订单";
            this.Load += new System.EventHandler(this.QQOrderBatchRemarkForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyDataGridView dgBillList;
        private System.Windows.Forms.DataGridViewImageColumn remarkFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewLinkColumn orderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn payment;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private Controls.MyLabel lb_message;
        private System.Windows.Forms.ToolTip toolTip1;
        private Controls.MyButton btnCommit;
        private Controls.MyButton btnCancel;
        private Controls.MyTextBox txtContent;
        private Controls.MyLabel lblContent;
        private Controls.MyPictureBox pictureBox5;
        private Controls.MyRadioButton rdoPurple;
        private Controls.MyPictureBox pictureBox4;
        private Controls.MyLabel lblRemarkFlag;
        private Controls.MyRadioButton rdoBlue;
        private Controls.MyRadioButton rdoRed;
        private Controls.MyPictureBox pictureBox3;
        private Controls.MyPictureBox pictureBox1;
        private Controls.MyRadioButton rdoGreen;
        private Controls.MyRadioButton rdoYellow;
        private Controls.MyPictureBox pictureBox2;

    }
}
