namespace NetShop.Client
{
    partial class AmazonProductConditionUCL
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
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.cmbProductStatus = new NetShop.Controls.MyComboBox();
            this.lblProductName = new NetShop.Controls.MyLabel();
            this.lblProductStatus = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dtpEndTime = new NetShop.Controls.MyDateTimePicker();
            this.dtpStartTime = new NetShop.Controls.MyDateTimePicker();
            this.lblDeList = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(89, 54);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(275, 21);
            this.txtProductName.TabIndex = 4;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cmbProductStatus
            // 
            this.cmbProductStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductStatus.FormattingEnabled = true;
            this.cmbProductStatus.Location = new System.Drawing.Point(477, 9);
            this.cmbProductStatus.Name = "cmbProductStatus";
            this.cmbProductStatus.Size = new System.Drawing.Size(169, 20);
            this.cmbProductStatus.TabIndex = 3;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(22, 57);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.ShowSuffix = false;
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.SuffixColor = System.Drawing.Color.Red;
            this.lblProductName.SuffixText = "";
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "商品名称";
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.AutoSize = true;
            this.lblProductStatus.Location = new System.Drawing.Point(407, 15);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.ShowSuffix = false;
            this.lblProductStatus.Size = new System.Drawing.Size(53, 12);
            this.lblProductStatus.SuffixColor = System.Drawing.Color.Red;
            this.lblProductStatus.SuffixText = "";
            this.lblProductStatus.TabIndex = 1;
            this.lblProductStatus.Text = "商品状态";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(221, 17);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(11, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 15;
            this.myLabel1.Text = "-";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(244, 11);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(120, 21);
            this.dtpEndTime.TabIndex = 14;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Checked = false;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd ";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(89, 11);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowCheckBox = true;
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.dtpStartTime.TabIndex = 13;
            // 
            // lblDeList
            // 
            this.lblDeList.AutoSize = true;
            this.lblDeList.Location = new System.Drawing.Point(22, 17);
            this.lblDeList.Name = "lblDeList";
            this.lblDeList.ShowSuffix = false;
            this.lblDeList.Size = new System.Drawing.Size(53, 12);
            this.lblDeList.SuffixColor = System.Drawing.Color.Red;
            this.lblDeList.SuffixText = "";
            this.lblDeList.TabIndex = 12;
            this.lblDeList.Text = "修改日期";
            // 
            // AmazonProductConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblDeList);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.cmbProductStatus);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblProductStatus);
            this.Name = "AmazonProductConditionUCL";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyLabel lblProductStatus;
        private NetShop.Controls.MyLabel lblProductName;
        private NetShop.Controls.MyComboBox cmbProductStatus;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDateTimePicker dtpEndTime;
        private NetShop.Controls.MyDateTimePicker dtpStartTime;
        private NetShop.Controls.MyLabel lblDeList;
    }
}
