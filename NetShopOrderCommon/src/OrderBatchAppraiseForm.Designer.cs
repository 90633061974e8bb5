namespace NetShop.OrderCommon
{
    partial class OrderBatchAppraiseForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBatchAppraiseForm));
            this.dgBillList = new NetShop.Controls.MyDataGridView();
            this.remarkFlag = new System.Windows.Forms.DataGridViewImageColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnCommit = new NetShop.Controls.MyButton();
            this.lbl3 = new NetShop.Controls.MyLabel();
            this.lbl1 = new NetShop.Controls.MyLabel();
            this.txtTip = new NetShop.Controls.MyTextBox();
            this.txtContent = new NetShop.Controls.MyRichTextBox();
            this.cbxAppraise = new NetShop.Controls.MyLabel();
            this.rdoGood = new NetShop.Controls.MyRadioButton();
            this.rdoMiddle = new NetShop.Controls.MyRadioButton();
            this.rdoBad = new NetShop.Controls.MyRadioButton();
            this.palBadAppraiseReason = new NetShop.Controls.MyPanel();
            this.lblBadAppraiseReason = new NetShop.Controls.MyLabel();
            this.lbl2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).BeginInit();
            this.palBadAppraiseReason.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgBillList
            // 
            this.dgBillList.AllowUserToAddRows = false;
            this.dgBillList.AllowUserToDeleteRows = false;
            this.dgBillList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgBillList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgBillList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgBillList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBillList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBillList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgBillList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgBillList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.remarkFlag,
            this.shopName,
            this.product,
            this.payment,
            this.buyerNick,
            this.tradeTime,
            this.state});
            this.dgBillList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgBillList.Location = new System.Drawing.Point(12, 9);
            this.dgBillList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dgBillList.Name = "dgBillList";
            this.dgBillList.ReadOnly = true;
            this.dgBillList.RowHeadersWidth = 30;
            this.dgBillList.RowTemplate.Height = 18;
            this.dgBillList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBillList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBillList.Size = new System.Drawing.Size(835, 217);
            this.dgBillList.TabIndex = 21;
            this.dgBillList.TabStop = false;
            this.dgBillList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgBillList_CellMouseClick);
            // 
            // remarkFlag
            // 
            this.remarkFlag.DataPropertyName = "orderRemarkFlag";
            this.remarkFlag.HeaderText = "备注";
            this.remarkFlag.Name = "remarkFlag";
            this.remarkFlag.ReadOnly = true;
            this.remarkFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.remarkFlag.Width = 37;
            // 
            // shopName
            // 
            this.shopName.DataPropertyName = "shopName";
            this.shopName.HeaderText = "网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 55;
            // 
            // product
            // 
            this.product.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.product.DataPropertyName = "productName";
            this.product.HeaderText = "订单商品";
            this.product.Name = "product";
            this.product.ReadOnly = true;
            // 
            // payment
            // 
            this.payment.DataPropertyName = "payment";
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0.00";
            this.payment.DefaultCellStyle = dataGridViewCellStyle3;
            this.payment.HeaderText = "实付金额(元)";
            this.payment.Name = "payment";
            this.payment.ReadOnly = true;
            this.payment.Width = 85;
            // 
            // buyerNick
            // 
            this.buyerNick.DataPropertyName = "buyerNick";
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.Name = "buyerNick";
            this.buyerNick.ReadOnly = true;
            this.buyerNick.Width = 65;
            // 
            // tradeTime
            // 
            this.tradeTime.DataPropertyName = "tradeTime";
            this.tradeTime.HeaderText = "下单时间";
            this.tradeTime.Name = "tradeTime";
            this.tradeTime.ReadOnly = true;
            this.tradeTime.Width = 120;
            // 
            // state
            // 
            this.state.DataPropertyName = "state";
            this.state.HeaderText = "交易状态";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Width = 85;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(772, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommit.BackColor = System.Drawing.SystemColors.Control;
            this.btnCommit.Location = new System.Drawing.Point(691, 384);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 5;
            this.btnCommit.Text = "保存";
            this.toolTip1.SetToolTip(this.btnCommit, "保存到本地数据库");
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lbl3
            // 
            this.lbl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl3.AutoSize = true;
            this.lbl3.ForeColor = System.Drawing.Color.Red;
            this.lbl3.Location = new System.Drawing.Point(65, 297);
            this.lbl3.Name = "lbl3";
            this.lbl3.ShowSuffix = false;
            this.lbl3.Size = new System.Drawing.Size(11, 12);
            this.lbl3.SuffixColor = System.Drawing.Color.Red;
            this.lbl3.SuffixText = "";
            this.lbl3.TabIndex = 54;
            this.lbl3.Text = "*";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.ForeColor = System.Drawing.Color.Red;
            this.lbl1.Location = new System.Drawing.Point(65, 242);
            this.lbl1.Name = "lbl1";
            this.lbl1.ShowSuffix = false;
            this.lbl1.Size = new System.Drawing.Size(11, 12);
            this.lbl1.SuffixColor = System.Drawing.Color.Red;
            this.lbl1.SuffixText = "";
            this.lbl1.TabIndex = 56;
            this.lbl1.Text = "*";
            // 
            // txtTip
            // 
            this.txtTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTip.BackColor = System.Drawing.SystemColors.Control;
            this.txtTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTip.ForeColor = System.Drawing.Color.Blue;
            this.txtTip.Location = new System.Drawing.Point(367, 241);
            this.txtTip.Name = "txtTip";
            this.txtTip.ShowWaterMark = false;
            this.txtTip.Size = new System.Drawing.Size(480, 14);
            this.txtTip.TabIndex = 53;
            this.txtTip.Text = "请您在作出差评前，先与买家进行沟通。请认真选择真实的差评原因";
            this.txtTip.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTip.WaterMarkText = "";
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtContent.Location = new System.Drawing.Point(82, 295);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(765, 83);
            this.txtContent.TabIndex = 50;
            this.txtContent.Text = "";
            // 
            // cbxAppraise
            // 
            this.cbxAppraise.AutoSize = true;
            this.cbxAppraise.Location = new System.Drawing.Point(33, 242);
            this.cbxAppraise.Margin = new System.Windows.Forms.Padding(0);
            this.cbxAppraise.Name = "cbxAppraise";
            this.cbxAppraise.ShowSuffix = false;
            this.cbxAppraise.Size = new System.Drawing.Size(29, 12);
            this.cbxAppraise.SuffixColor = System.Drawing.Color.Red;
            this.cbxAppraise.SuffixText = "";
            this.cbxAppraise.TabIndex = 49;
            this.cbxAppraise.Text = "评价";
            // 
            // rdoGood
            // 
            this.rdoGood.Image = global::NetShop.OrderCommon.Properties.Resources.评价_好评;
            this.rdoGood.Location = new System.Drawing.Point(86, 236);
            this.rdoGood.Name = "rdoGood";
            this.rdoGood.Size = new System.Drawing.Size(95, 25);
            this.rdoGood.TabIndex = 45;
            this.rdoGood.Text = "好评";
            this.rdoGood.UseVisualStyleBackColor = true;
            this.rdoGood.CheckedChanged += new System.EventHandler(this.rdoAppraiseLevel_CheckedChanged);
            // 
            // rdoMiddle
            // 
            this.rdoMiddle.Image = global::NetShop.OrderCommon.Properties.Resources.评价_中评;
            this.rdoMiddle.Location = new System.Drawing.Point(184, 236);
            this.rdoMiddle.Name = "rdoMiddle";
            this.rdoMiddle.Size = new System.Drawing.Size(95, 25);
            this.rdoMiddle.TabIndex = 46;
            this.rdoMiddle.TabStop = true;
            this.rdoMiddle.Text = "中评";
            this.rdoMiddle.UseVisualStyleBackColor = true;
            this.rdoMiddle.CheckedChanged += new System.EventHandler(this.rdoAppraiseLevel_CheckedChanged);
            // 
            // rdoBad
            // 
            this.rdoBad.Image = global::NetShop.OrderCommon.Properties.Resources.评价_差评;
            this.rdoBad.Location = new System.Drawing.Point(283, 236);
            this.rdoBad.Name = "rdoBad";
            this.rdoBad.Size = new System.Drawing.Size(95, 25);
            this.rdoBad.TabIndex = 47;
            this.rdoBad.TabStop = true;
            this.rdoBad.Text = "差评";
            this.rdoBad.UseVisualStyleBackColor = true;
            this.rdoBad.CheckedChanged += new System.EventHandler(this.rdoAppraiseLevel_CheckedChanged);
            // 
            // palBadAppraiseReason
            // 
            this.palBadAppraiseReason.Controls.Add(this.lblBadAppraiseReason);
            this.palBadAppraiseReason.Controls.Add(this.lbl2);
            this.palBadAppraiseReason.Location = new System.Drawing.Point(5, 264);
            this.palBadAppraiseReason.Name = "palBadAppraiseReason";
            this.palBadAppraiseReason.Size = new System.Drawing.Size(842, 25);
            this.palBadAppraiseReason.TabIndex = 57;
            // 
            // lblBadAppraiseReason
            // 
            this.lblBadAppraiseReason.AutoSize = true;
            this.lblBadAppraiseReason.Location = new System.Drawing.Point(7, 5);
            this.lblBadAppraiseReason.Name = "lblBadAppraiseReason";
            this.lblBadAppraiseReason.ShowSuffix = false;
            this.lblBadAppraiseReason.Size = new System.Drawing.Size(53, 12);
            this.lblBadAppraiseReason.SuffixColor = System.Drawing.Color.Red;
            this.lblBadAppraiseReason.SuffixText = "";
            this.lblBadAppraiseReason.TabIndex = 51;
            this.lblBadAppraiseReason.Text = "差评原因";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.ForeColor = System.Drawing.Color.Red;
            this.lbl2.Location = new System.Drawing.Point(60, 5);
            this.lbl2.Name = "lbl2";
            this.lbl2.ShowSuffix = false;
            this.lbl2.Size = new System.Drawing.Size(11, 12);
            this.lbl2.SuffixColor = System.Drawing.Color.Red;
            this.lbl2.SuffixText = "";
            this.lbl2.TabIndex = 55;
            this.lbl2.Text = "*";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(10, 297);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 59;
            this.myLabel1.Text = "评价内容";
            // 
            // OrderBatchAppraiseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(859, 419);
            this.Controls.Add(this.palBadAppraiseReason);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.txtTip);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.cbxAppraise);
            this.Controls.Add(this.rdoGood);
            this.Controls.Add(this.rdoMiddle);
            this.Controls.Add(this.rdoBad);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgBillList);
            this.Controls.Add(this.btnCommit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBatchAppraiseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量评价";
            this.Load += new System.EventHandler(this.OrderBatchAppraiseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgBillList)).EndInit();
            this.palBadAppraiseReason.ResumeLayout(false);
            this.palBadAppraiseReason.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyDataGridView dgBillList;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnCommit;
        private System.Windows.Forms.ToolTip toolTip1;
        private NetShop.Controls.MyLabel lbl3;
        private NetShop.Controls.MyLabel lbl2;
        private NetShop.Controls.MyLabel lbl1;
        private NetShop.Controls.MyTextBox txtTip;
        private NetShop.Controls.MyRichTextBox txtContent;
        private NetShop.Controls.MyLabel lblBadAppraiseReason;
        private NetShop.Controls.MyLabel cbxAppraise;
        private NetShop.Controls.MyRadioButton rdoGood;
        private NetShop.Controls.MyRadioButton rdoMiddle;
        private NetShop.Controls.MyRadioButton rdoBad;
        private NetShop.Controls.MyPanel palBadAppraiseReason;
        private NetShop.Controls.MyLabel myLabel1;
        private System.Windows.Forms.DataGridViewImageColumn remarkFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn payment;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
    };
}
