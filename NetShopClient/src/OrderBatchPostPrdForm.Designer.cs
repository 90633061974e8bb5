namespace NetShop.Client
{
    partial class OrderBatchPostPrdForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBatchPostPrdForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSendGoods = new NetShop.Controls.MyButton();
            this.pnlOrderInfo = new NetShop.Controls.MyPanel();
            this.btnPrintExpressList = new NetShop.Controls.MyButton();
            this.btnPrintSendList = new NetShop.Controls.MyButton();
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.label2 = new NetShop.Controls.MyLabel();
            this.cmbLogisticsType = new System.Windows.Forms.ComboBox();
            this.cmbLogisticsCompany = new System.Windows.Forms.ComboBox();
            this.label1 = new NetShop.Controls.MyLabel();
            this.txtLogisticsCompany = new NetShop.Controls.MyTextBox();
            this.txtInfo = new NetShop.Controls.MyLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(727, 524);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSendGoods
            // 
            this.btnSendGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendGoods.Location = new System.Drawing.Point(646, 524);
            this.btnSendGoods.Name = "btnSendGoods";
            this.btnSendGoods.Size = new System.Drawing.Size(75, 23);
            this.btnSendGoods.TabIndex = 19;
            this.btnSendGoods.Text = "保存";
            this.toolTip1.SetToolTip(this.btnSendGoods, "保存到本地数据库");
            this.btnSendGoods.UseVisualStyleBackColor = true;
            this.btnSendGoods.Click += new System.EventHandler(this.btnSendGoods_Click);
            // 
            // pnlOrderInfo
            // 
            this.pnlOrderInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOrderInfo.AutoScroll = true;
            this.pnlOrderInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOrderInfo.Location = new System.Drawing.Point(12, 55);
            this.pnlOrderInfo.Name = "pnlOrderInfo";
            this.pnlOrderInfo.Size = new System.Drawing.Size(790, 464);
            this.pnlOrderInfo.TabIndex = 17;
            // 
            // btnPrintExpressList
            // 
            this.btnPrintExpressList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintExpressList.Location = new System.Drawing.Point(454, 525);
            this.btnPrintExpressList.Name = "btnPrintExpressList";
            this.btnPrintExpressList.Size = new System.Drawing.Size(90, 23);
            this.btnPrintExpressList.TabIndex = 17;
            this.btnPrintExpressList.Text = "打印快递单";
            this.btnPrintExpressList.UseVisualStyleBackColor = true;
            this.btnPrintExpressList.Click += new System.EventHandler(this.btnPrintExpressList_Click);
            // 
            // btnPrintSendList
            // 
            this.btnPrintSendList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintSendList.Location = new System.Drawing.Point(550, 525);
            this.btnPrintSendList.Name = "btnPrintSendList";
            this.btnPrintSendList.Size = new System.Drawing.Size(90, 23);
            this.btnPrintSendList.TabIndex = 18;
            this.btnPrintSendList.Text = "打印发货单";
            this.btnPrintSendList.UseVisualStyleBackColor = true;
            this.btnPrintSendList.Click += new System.EventHandler(this.btnPrintSendList_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbLogisticsType);
            this.groupBox1.Controls.Add(this.cmbLogisticsCompany);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtLogisticsCompany);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(787, 45);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "批量修改";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 19);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 1;
            this.label2.Text = "物流类型";
            // 
            // cmbLogisticsType
            // 
            this.cmbLogisticsType.Enabled = false;
            this.cmbLogisticsType.FormattingEnabled = true;
            this.cmbLogisticsType.Items.AddRange(new object[] {
            "自己联系物流"});
            this.cmbLogisticsType.Location = new System.Drawing.Point(92, 16);
            this.cmbLogisticsType.Name = "cmbLogisticsType";
            this.cmbLogisticsType.Size = new System.Drawing.Size(180, 20);
            this.cmbLogisticsType.TabIndex = 0;
            this.cmbLogisticsType.SelectedIndexChanged += new System.EventHandler(this.cmbLogisticsType_SelectedIndexChanged);
            // 
            // cmbLogisticsCompany
            // 
            this.cmbLogisticsCompany.DropDownHeight = 96;
            this.cmbLogisticsCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogisticsCompany.FormattingEnabled = true;
            this.cmbLogisticsCompany.IntegralHeight = false;
            this.cmbLogisticsCompany.Location = new System.Drawing.Point(349, 16);
            this.cmbLogisticsCompany.Name = "cmbLogisticsCompany";
            this.cmbLogisticsCompany.Size = new System.Drawing.Size(180, 20);
            this.cmbLogisticsCompany.TabIndex = 1;
            this.cmbLogisticsCompany.TabStop = false;
            this.cmbLogisticsCompany.SelectedIndexChanged += new System.EventHandler(this.cmbLogisticsCompany_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(278, 19);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "物流公司";
            // 
            // txtLogisticsCompany
            // 
            this.txtLogisticsCompany.Location = new System.Drawing.Point(535, 16);
            this.txtLogisticsCompany.Name = "txtLogisticsCompany";
            this.txtLogisticsCompany.ShowWaterMark = false;
            this.txtLogisticsCompany.Size = new System.Drawing.Size(246, 21);
            this.txtLogisticsCompany.TabIndex = 2;
            this.txtLogisticsCompany.Visible = false;
            this.txtLogisticsCompany.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLogisticsCompany.WaterMarkText = "";
            this.txtLogisticsCompany.TextChanged += new System.EventHandler(this.txtLogisticsCompany_TextChanged);
            // 
            // txtInfo
            // 
            this.txtInfo.AutoSize = true;
            this.txtInfo.ForeColor = System.Drawing.Color.Red;
            this.txtInfo.Location = new System.Drawing.Point(62, 530);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ShowSuffix = false;
            this.txtInfo.Size = new System.Drawing.Size(0, 12);
            this.txtInfo.SuffixColor = System.Drawing.Color.Red;
            this.txtInfo.SuffixText = "";
            this.txtInfo.TabIndex = 21;
            // 
            // OrderBatchPostPrdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(814, 553);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.pnlOrderInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSendGoods);
            this.Controls.Add(this.btnPrintExpressList);
            this.Controls.Add(this.btnPrintSendList);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBatchPostPrdForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发货";
            this.Load += new System.EventHandler(this.OrderBatchPostPrdForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyLabel label1;
        private System.Windows.Forms.ComboBox cmbLogisticsType;
        private NetShop.Controls.MyTextBox txtLogisticsCompany;
        private NetShop.Controls.MyButton btnPrintSendList;
        private NetShop.Controls.MyButton btnPrintExpressList;
        private NetShop.Controls.MyButton btnSendGoods;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyPanel pnlOrderInfo;
        private System.Windows.Forms.ComboBox cmbLogisticsCompany;
        private System.Windows.Forms.ToolTip toolTip1;
        private NetShop.Controls.MyLabel txtInfo;
    }
}
