namespace NetShop.Client {
    partial class AmazonOrderConditionUCL {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new NetShop.Controls.MyLabel();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.label2 = new NetShop.Controls.MyLabel();
            this.cmbOrderState = new System.Windows.Forms.ComboBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtUserName = new NetShop.Controls.MyTextBox();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.myTimer2 = new NetShop.Controls.MyTimer();
            this.cmbOrderTime = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(351, 53);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "订单编号";
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(408, 48);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ShowWaterMark = false;
            this.txtOrderCode.Size = new System.Drawing.Size(251, 21);
            this.txtOrderCode.TabIndex = 1;
            this.txtOrderCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOrderCode.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 22);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 2;
            this.label2.Text = "下单日期";
            // 
            // cmbOrderState
            // 
            this.cmbOrderState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderState.FormattingEnabled = true;
            this.cmbOrderState.Location = new System.Drawing.Point(407, 15);
            this.cmbOrderState.Name = "cmbOrderState";
            this.cmbOrderState.Size = new System.Drawing.Size(252, 20);
            this.cmbOrderState.TabIndex = 5;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(350, 20);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "订单状态";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(5, 57);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(59, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 10;
            this.myLabel2.Text = "买家Email";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(73, 50);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShowWaterMark = false;
            this.txtUserName.Size = new System.Drawing.Size(252, 21);
            this.txtUserName.TabIndex = 11;
            this.txtUserName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtUserName.WaterMarkText = "";
            // 
            // cmbOrderTime
            // 
            this.cmbOrderTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderTime.FormattingEnabled = true;
            this.cmbOrderTime.Location = new System.Drawing.Point(73, 16);
            this.cmbOrderTime.Name = "cmbOrderTime";
            this.cmbOrderTime.Size = new System.Drawing.Size(252, 20);
            this.cmbOrderTime.TabIndex = 12;
            // 
            // AmazonOrderConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbOrderTime);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.cmbOrderState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.label1);
            this.Name = "AmazonOrderConditionUCL";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyTextBox txtOrderCode;
        private NetShop.Controls.MyLabel label2;
        private System.Windows.Forms.ComboBox cmbOrderState;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtUserName;
        private NetShop.Controls.MyTimer myTimer1;
        private NetShop.Controls.MyTimer myTimer2;
        private System.Windows.Forms.ComboBox cmbOrderTime;
    }
}
