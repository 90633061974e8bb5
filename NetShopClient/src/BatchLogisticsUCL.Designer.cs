namespace NetShop.Client
{
    partial class BatchLogisticsUCL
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

        private void InitializeComponent()
        {
            this.lblPos = new NetShop.Controls.MyLabel();
            this.btnModifyReceiverInfo = new NetShop.Controls.MyButton();
            this.txtLogisticsNo = new NetShop.Controls.MyTextBox();
            this.label4 = new NetShop.Controls.MyLabel();
            this.txtReceiverInfo = new NetShop.Controls.MyTextBox();
            this.label3 = new NetShop.Controls.MyLabel();
            this.label1 = new NetShop.Controls.MyLabel();
            this.label2 = new NetShop.Controls.MyLabel();
            this.cmbExpectedArriveTime = new System.Windows.Forms.ComboBox();
            this.label5 = new NetShop.Controls.MyLabel();
            this.cmbLogisticsType = new System.Windows.Forms.ComboBox();
            this.cmbLogisticsCompanyChd = new System.Windows.Forms.ComboBox();
            this.label6 = new NetShop.Controls.MyLabel();
            this.label7 = new NetShop.Controls.MyLabel();
            this.txtLogisticsCompany = new NetShop.Controls.MyTextBox();
            this.btnModifyDeliveryAddress = new NetShop.Controls.MyButton();
            this.txtDeliveryAddress = new NetShop.Controls.MyTextBox();
            this.label9 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lblPos
            // 
            this.lblPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPos.AutoSize = true;
            this.lblPos.Location = new System.Drawing.Point(676, 6);
            this.lblPos.Name = "lblPos";
            this.lblPos.ShowSuffix = false;
            this.lblPos.Size = new System.Drawing.Size(0, 12);
            this.lblPos.SuffixColor = System.Drawing.Color.Red;
            this.lblPos.SuffixText = "";
            this.lblPos.TabIndex = 15;
            // 
            // btnModifyReceiverInfo
            // 
            this.btnModifyReceiverInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyReceiverInfo.Location = new System.Drawing.Point(695, 55);
            this.btnModifyReceiverInfo.Name = "btnModifyReceiverInfo";
            this.btnModifyReceiverInfo.Size = new System.Drawing.Size(55, 23);
            this.btnModifyReceiverInfo.TabIndex = 9;
            this.btnModifyReceiverInfo.Text = "修改";
            this.btnModifyReceiverInfo.UseVisualStyleBackColor = true;
            this.btnModifyReceiverInfo.Click += new System.EventHandler(this.btnModifyReceiverInfo_Click);
            // 
            // txtLogisticsNo
            // 
            this.txtLogisticsNo.Location = new System.Drawing.Point(80, 29);
            this.txtLogisticsNo.Name = "txtLogisticsNo";
            this.txtLogisticsNo.Size = new System.Drawing.Size(484, 21);
            this.txtLogisticsNo.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 32);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = false;
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.SuffixColor = System.Drawing.Color.Red;
            this.label4.SuffixText = "";
            this.label4.TabIndex = 12;
            this.label4.Text = "运 单 号";
            // 
            // txtReceiverInfo
            // 
            this.txtReceiverInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiverInfo.Location = new System.Drawing.Point(80, 57);
            this.txtReceiverInfo.Name = "txtReceiverInfo";
            this.txtReceiverInfo.ReadOnly = true;
            this.txtReceiverInfo.Size = new System.Drawing.Size(609, 21);
            this.txtReceiverInfo.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 61);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 11;
            this.label3.Text = "收货信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(61, 33);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 16;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(585, 33);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 18;
            this.label2.Text = "预计送达";
            // 
            // cmbExpectedArriveTime
            // 
            this.cmbExpectedArriveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbExpectedArriveTime.DropDownHeight = 96;
            this.cmbExpectedArriveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpectedArriveTime.FormattingEnabled = true;
            this.cmbExpectedArriveTime.IntegralHeight = false;
            this.cmbExpectedArriveTime.Items.AddRange(new object[] {
            "1天",
            "2天",
            "3天",
            "4天",
            "5天",
            "6天",
            "7天"});
            this.cmbExpectedArriveTime.Location = new System.Drawing.Point(644, 29);
            this.cmbExpectedArriveTime.Name = "cmbExpectedArriveTime";
            this.cmbExpectedArriveTime.Size = new System.Drawing.Size(106, 20);
            this.cmbExpectedArriveTime.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(317, 7);
            this.label5.Name = "label5";
            this.label5.ShowSuffix = false;
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.SuffixColor = System.Drawing.Color.Red;
            this.label5.SuffixText = "";
            this.label5.TabIndex = 21;
            this.label5.Text = "*";
            // 
            // cmbLogisticsType
            // 
            this.cmbLogisticsType.DropDownHeight = 96;
            this.cmbLogisticsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogisticsType.FormattingEnabled = true;
            this.cmbLogisticsType.IntegralHeight = false;
            this.cmbLogisticsType.Items.AddRange(new object[] {
            "自己联系物流",
            "无需物流"});
            this.cmbLogisticsType.Location = new System.Drawing.Point(80, 3);
            this.cmbLogisticsType.Name = "cmbLogisticsType";
            this.cmbLogisticsType.Size = new System.Drawing.Size(180, 20);
            this.cmbLogisticsType.TabIndex = 3;
            this.cmbLogisticsType.SelectedValueChanged += new System.EventHandler(this.cmbLogisticsType_SelectedValueChanged);
            // 
            // cmbLogisticsCompanyChd
            // 
            this.cmbLogisticsCompanyChd.DropDownHeight = 96;
            this.cmbLogisticsCompanyChd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogisticsCompanyChd.FormattingEnabled = true;
            this.cmbLogisticsCompanyChd.IntegralHeight = false;
            this.cmbLogisticsCompanyChd.Location = new System.Drawing.Point(334, 3);
            this.cmbLogisticsCompanyChd.Name = "cmbLogisticsCompanyChd";
            this.cmbLogisticsCompanyChd.Size = new System.Drawing.Size(180, 20);
            this.cmbLogisticsCompanyChd.TabIndex = 4;
            this.cmbLogisticsCompanyChd.SelectedIndexChanged += new System.EventHandler(this.cmbLogisticsCompany_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(266, 7);
            this.label6.Name = "label6";
            this.label6.ShowSuffix = false;
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.SuffixColor = System.Drawing.Color.Red;
            this.label6.SuffixText = "";
            this.label6.TabIndex = 20;
            this.label6.Text = "物流公司";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(7, 6);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.SuffixColor = System.Drawing.Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 22;
            this.label7.Text = "物流类型";
            // 
            // txtLogisticsCompany
            // 
            this.txtLogisticsCompany.Location = new System.Drawing.Point(520, 3);
            this.txtLogisticsCompany.Name = "txtLogisticsCompany";
            this.txtLogisticsCompany.Size = new System.Drawing.Size(230, 21);
            this.txtLogisticsCompany.TabIndex = 5;
            this.txtLogisticsCompany.Visible = false;
            // 
            // btnModifyDeliveryAddress
            // 
            this.btnModifyDeliveryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyDeliveryAddress.Location = new System.Drawing.Point(695, 83);
            this.btnModifyDeliveryAddress.Name = "btnModifyDeliveryAddress";
            this.btnModifyDeliveryAddress.Size = new System.Drawing.Size(55, 23);
            this.btnModifyDeliveryAddress.TabIndex = 11;
            this.btnModifyDeliveryAddress.Text = "修改";
            this.btnModifyDeliveryAddress.UseVisualStyleBackColor = true;
            this.btnModifyDeliveryAddress.Click += new System.EventHandler(this.btnModifyDeliveryAddress_Click);
            // 
            // txtDeliveryAddress
            // 
            this.txtDeliveryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeliveryAddress.Location = new System.Drawing.Point(80, 85);
            this.txtDeliveryAddress.Name = "txtDeliveryAddress";
            this.txtDeliveryAddress.ReadOnly = true;
            this.txtDeliveryAddress.Size = new System.Drawing.Size(609, 21);
            this.txtDeliveryAddress.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 88);
            this.label9.Name = "label9";
            this.label9.ShowSuffix = false;
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.SuffixColor = System.Drawing.Color.Red;
            this.label9.SuffixText = "";
            this.label9.TabIndex = 28;
            this.label9.Text = "发货信息";
            // 
            // BatchLogisticsUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.btnModifyDeliveryAddress);
            this.Controls.Add(this.txtDeliveryAddress);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbLogisticsType);
            this.Controls.Add(this.cmbLogisticsCompanyChd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtLogisticsCompany);
            this.Controls.Add(this.cmbExpectedArriveTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.btnModifyReceiverInfo);
            this.Controls.Add(this.txtLogisticsNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtReceiverInfo);
            this.Controls.Add(this.label3);
            this.Name = "BatchLogisticsUCL";
            this.Size = new System.Drawing.Size(757, 110);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblPos;
        private NetShop.Controls.MyButton btnModifyReceiverInfo;
        private NetShop.Controls.MyTextBox txtLogisticsNo;
        private NetShop.Controls.MyLabel label4;
        private NetShop.Controls.MyTextBox txtReceiverInfo;
        private NetShop.Controls.MyLabel label3;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyLabel label2;
        private System.Windows.Forms.ComboBox cmbExpectedArriveTime;
        private NetShop.Controls.MyLabel label5;
        private System.Windows.Forms.ComboBox cmbLogisticsType;
        private System.Windows.Forms.ComboBox cmbLogisticsCompanyChd;
        private NetShop.Controls.MyLabel label6;
        private NetShop.Controls.MyLabel label7;
        private NetShop.Controls.MyTextBox txtLogisticsCompany;
        private NetShop.Controls.MyButton btnModifyDeliveryAddress;
        private NetShop.Controls.MyTextBox txtDeliveryAddress;
        private NetShop.Controls.MyLabel label9;
    }
}
