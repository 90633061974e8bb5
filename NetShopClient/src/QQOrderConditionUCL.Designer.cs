namespace NetShop.Client
{
    partial class QQOrderConditionUCL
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
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.dtpTimeEnd = new NetShop.Controls.MyDateTimePicker();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dtpTimeStar = new NetShop.Controls.MyDateTimePicker();
            this.cmbOrderState = new System.Windows.Forms.ComboBox();
            this.label2 = new NetShop.Controls.MyLabel();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.label1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(345, 16);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 28;
            this.myLabel3.Text = "订单状态";
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.Checked = false;
            this.dtpTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeEnd.Location = new System.Drawing.Point(224, 51);
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.ShowCheckBox = true;
            this.dtpTimeEnd.Size = new System.Drawing.Size(103, 21);
            this.dtpTimeEnd.TabIndex = 20;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(200, 55);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 23;
            this.myLabel1.Text = "至";
            // 
            // dtpTimeStar
            // 
            this.dtpTimeStar.Checked = false;
            this.dtpTimeStar.CustomFormat = "yyyy-MM-dd";
            this.dtpTimeStar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeStar.Location = new System.Drawing.Point(83, 51);
            this.dtpTimeStar.Name = "dtpTimeStar";
            this.dtpTimeStar.ShowCheckBox = true;
            this.dtpTimeStar.Size = new System.Drawing.Size(112, 21);
            this.dtpTimeStar.TabIndex = 18;
            // 
            // cmbOrderState
            // 
            this.cmbOrderState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderState.FormattingEnabled = true;
            this.cmbOrderState.Location = new System.Drawing.Point(403, 11);
            this.cmbOrderState.Name = "cmbOrderState";
            this.cmbOrderState.Size = new System.Drawing.Size(225, 20);
            this.cmbOrderState.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 55);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 19;
            this.label2.Text = "成交时间";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(83, 11);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(244, 21);
            this.txtOrderCode.TabIndex = 17;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 16;
            this.label1.Text = "订单编号";
            // 
            // QQOrderConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.dtpTimeEnd);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dtpTimeStar);
            this.Controls.Add(this.cmbOrderState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.label1);
            this.Name = "QQOrderConditionUCL";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyLabel myLabel3;
        private Controls.MyDateTimePicker dtpTimeEnd;
        private Controls.MyLabel myLabel1;
        private Controls.MyDateTimePicker dtpTimeStar;
        private System.Windows.Forms.ComboBox cmbOrderState;
        private Controls.MyLabel label2;
        private Controls.MyTextBox txtOrderCode;
        private Controls.MyLabel label1;

    }
}
