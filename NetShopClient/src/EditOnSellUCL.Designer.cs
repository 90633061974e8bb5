namespace NetShop.Client
{
    partial class EditOnSellUCL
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
            this.cbxOnSell = new NetShop.Controls.MyComboBox();
            this.rdoNewDate = new NetShop.Controls.MyRadioButton();
            this.rdoExpression = new NetShop.Controls.MyRadioButton();
            this.cbxOperSign = new NetShop.Controls.MyComboBox();
            this.chkTime = new NetShop.Controls.MyCheckBox();
            this.cbxHour = new NetShop.Controls.MyComboBox();
            this.cbxMin = new NetShop.Controls.MyComboBox();
            this.dtPickerDate = new NetShop.Controls.MyDateTimePicker();
            this.txtDay = new NetShop.Controls.MyTextBox();
            this.lblDay = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblFaBu = new NetShop.Controls.MyLabel();
            this.cbxTime = new NetShop.Controls.MyComboBox();
            this.txtTime = new NetShop.Controls.MyTextBox();
            this.chkWhen = new NetShop.Controls.MyCheckBox();
            this.lb_msg = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxOnSell
            // 
            this.cbxOnSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOnSell.FormattingEnabled = true;
            this.cbxOnSell.Location = new System.Drawing.Point(18, 15);
            this.cbxOnSell.Name = "cbxOnSell";
            this.cbxOnSell.Size = new System.Drawing.Size(121, 20);
            this.cbxOnSell.TabIndex = 0;
            this.cbxOnSell.EnabledChanged += new System.EventHandler(this.cbxOnSell_EnabledChanged);
            this.cbxOnSell.SelectedIndexChanged += new System.EventHandler(this.cbxOnSell_SelectedIndexChanged);
            // 
            // rdoNewDate
            // 
            this.rdoNewDate.AutoSize = true;
            this.rdoNewDate.Checked = true;
            this.rdoNewDate.Location = new System.Drawing.Point(18, 50);
            this.rdoNewDate.Name = "rdoNewDate";
            this.rdoNewDate.Size = new System.Drawing.Size(59, 16);
            this.rdoNewDate.TabIndex = 1;
            this.rdoNewDate.TabStop = true;
            this.rdoNewDate.Text = "新日期";
            this.rdoNewDate.UseVisualStyleBackColor = true;
            this.rdoNewDate.CheckedChanged += new System.EventHandler(this.rdoNewDate_CheckedChanged);
            this.rdoNewDate.EnabledChanged += new System.EventHandler(this.rdoNewDate_EnabledChanged);
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 115);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 2;
            this.rdoExpression.Text = "使用公式";
            this.rdoExpression.UseVisualStyleBackColor = true;
            this.rdoExpression.Visible = false;
            this.rdoExpression.CheckedChanged += new System.EventHandler(this.rdoNewDate_CheckedChanged);
            this.rdoExpression.EnabledChanged += new System.EventHandler(this.rdoNewDate_EnabledChanged);
            // 
            // cbxOperSign
            // 
            this.cbxOperSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperSign.FormattingEnabled = true;
            this.cbxOperSign.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cbxOperSign.Location = new System.Drawing.Point(103, 113);
            this.cbxOperSign.Name = "cbxOperSign";
            this.cbxOperSign.Size = new System.Drawing.Size(44, 20);
            this.cbxOperSign.TabIndex = 4;
            this.cbxOperSign.Visible = false;
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Location = new System.Drawing.Point(224, 46);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(54, 16);
            this.chkTime.TabIndex = 5;
            this.chkTime.Text = "时间:";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.CheckedChanged += new System.EventHandler(this.chkTime_CheckedChanged);
            this.chkTime.EnabledChanged += new System.EventHandler(this.chkTime_EnabledChanged);
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(290, 42);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(61, 20);
            this.cbxHour.TabIndex = 6;
            // 
            // cbxMin
            // 
            this.cbxMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMin.FormattingEnabled = true;
            this.cbxMin.Location = new System.Drawing.Point(374, 42);
            this.cbxMin.Name = "cbxMin";
            this.cbxMin.Size = new System.Drawing.Size(59, 20);
            this.cbxMin.TabIndex = 7;
            // 
            // dtPickerDate
            // 
            this.dtPickerDate.CustomFormat = "yyyy-MM-dd";
            this.dtPickerDate.Enabled = false;
            this.dtPickerDate.Location = new System.Drawing.Point(83, 46);
            this.dtPickerDate.Name = "dtPickerDate";
            this.dtPickerDate.Size = new System.Drawing.Size(110, 21);
            this.dtPickerDate.TabIndex = 8;
            // 
            // txtDay
            // 
            this.txtDay.Location = new System.Drawing.Point(153, 112);
            this.txtDay.Name = "txtDay";
            this.txtDay.ShowWaterMark = false;
            this.txtDay.Size = new System.Drawing.Size(60, 21);
            this.txtDay.TabIndex = 9;
            this.txtDay.Visible = false;
            this.txtDay.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDay.WaterMarkText = "";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(219, 117);
            this.lblDay.Name = "lblDay";
            this.lblDay.ShowSuffix = false;
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.SuffixColor = System.Drawing.Color.Red;
            this.lblDay.SuffixText = "";
            this.lblDay.TabIndex = 10;
            this.lblDay.Text = "天";
            this.lblDay.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lb_msg);
            this.myPanel1.Controls.Add(this.lblFaBu);
            this.myPanel1.Controls.Add(this.cbxTime);
            this.myPanel1.Controls.Add(this.txtTime);
            this.myPanel1.Controls.Add(this.chkWhen);
            this.myPanel1.Controls.Add(this.cbxOnSell);
            this.myPanel1.Controls.Add(this.lblDay);
            this.myPanel1.Controls.Add(this.rdoExpression);
            this.myPanel1.Controls.Add(this.chkTime);
            this.myPanel1.Controls.Add(this.cbxMin);
            this.myPanel1.Controls.Add(this.dtPickerDate);
            this.myPanel1.Controls.Add(this.cbxHour);
            this.myPanel1.Controls.Add(this.txtDay);
            this.myPanel1.Controls.Add(this.rdoNewDate);
            this.myPanel1.Controls.Add(this.cbxOperSign);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(565, 183);
            this.myPanel1.TabIndex = 11;
            // 
            // lblFaBu
            // 
            this.lblFaBu.AutoSize = true;
            this.lblFaBu.Location = new System.Drawing.Point(441, 79);
            this.lblFaBu.Name = "lblFaBu";
            this.lblFaBu.ShowSuffix = false;
            this.lblFaBu.Size = new System.Drawing.Size(53, 12);
            this.lblFaBu.SuffixColor = System.Drawing.Color.Red;
            this.lblFaBu.SuffixText = "";
            this.lblFaBu.TabIndex = 14;
            this.lblFaBu.Text = "逐个发布";
            // 
            // cbxTime
            // 
            this.cbxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTime.Enabled = false;
            this.cbxTime.FormattingEnabled = true;
            this.cbxTime.Items.AddRange(new object[] {
            "分钟",
            "小时",
            "天"});
            this.cbxTime.Location = new System.Drawing.Point(374, 74);
            this.cbxTime.Name = "cbxTime";
            this.cbxTime.Size = new System.Drawing.Size(61, 20);
            this.cbxTime.TabIndex = 13;
            // 
            // txtTime
            // 
            this.txtTime.Enabled = false;
            this.txtTime.Location = new System.Drawing.Point(290, 74);
            this.txtTime.Name = "txtTime";
            this.txtTime.ShowWaterMark = false;
            this.txtTime.Size = new System.Drawing.Size(61, 21);
            this.txtTime.TabIndex = 12;
            this.txtTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTime.WaterMarkText = "";
            // 
            // chkWhen
            // 
            this.chkWhen.AutoSize = true;
            this.chkWhen.Enabled = false;
            this.chkWhen.Location = new System.Drawing.Point(224, 78);
            this.chkWhen.Name = "chkWhen";
            this.chkWhen.Size = new System.Drawing.Size(54, 16);
            this.chkWhen.TabIndex = 11;
            this.chkWhen.Text = "每隔:";
            this.chkWhen.UseVisualStyleBackColor = true;
            this.chkWhen.CheckedChanged += new System.EventHandler(this.chkWhen_CheckedChanged);
            this.chkWhen.EnabledChanged += new System.EventHandler(this.chkWhen_EnabledChanged);
            // 
            // lb_msg
            // 
            this.lb_msg.AutoSize = true;
            this.lb_msg.ForeColor = System.Drawing.Color.Blue;
            this.lb_msg.Location = new System.Drawing.Point(153, 19);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.ShowSuffix = false;
            this.lb_msg.Size = new System.Drawing.Size(173, 12);
            this.lb_msg.SuffixColor = System.Drawing.Color.Red;
            this.lb_msg.SuffixText = "";
            this.lb_msg.TabIndex = 15;
            this.lb_msg.Text = "拍拍线上商品暂不支持定时上架";
            // 
            // EditOnSellUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditOnSellUCL";
            this.Size = new System.Drawing.Size(571, 186);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyComboBox cbxOnSell;
        private NetShop.Controls.MyRadioButton rdoNewDate;
        private NetShop.Controls.MyRadioButton rdoExpression;
        private NetShop.Controls.MyComboBox cbxOperSign;
        private NetShop.Controls.MyCheckBox chkTime;
        private NetShop.Controls.MyComboBox cbxHour;
        private NetShop.Controls.MyComboBox cbxMin;
        private NetShop.Controls.MyDateTimePicker dtPickerDate;
        private NetShop.Controls.MyTextBox txtDay;
        private NetShop.Controls.MyLabel lblDay;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyCheckBox chkWhen;
        private NetShop.Controls.MyTextBox txtTime;
        private NetShop.Controls.MyComboBox cbxTime;
        private NetShop.Controls.MyLabel lblFaBu;
        private NetShop.Controls.MyLabel lb_msg;
    }
}
