namespace NetShop.OrderCommon
{
    partial class EditExpectedArriveTimeUCL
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cmbArriveTime = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 14);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "预计到达时间";
            // 
            // cmbArriveTime
            // 
            this.cmbArriveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArriveTime.FormattingEnabled = true;
            this.cmbArriveTime.Items.AddRange(new object[] {
            "1天",
            "2天",
            "3天",
            "4天",
            "5天",
            "6天",
            "7天",
            "10天",
            "15天",
            "20天",
            "30天"});
            this.cmbArriveTime.Location = new System.Drawing.Point(97, 11);
            this.cmbArriveTime.Name = "cmbArriveTime";
            this.cmbArriveTime.Size = new System.Drawing.Size(133, 20);
            this.cmbArriveTime.TabIndex = 1;
            // 
            // EditExpectedArriveTimeUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbArriveTime);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditExpectedArriveTimeUCL";
            this.Size = new System.Drawing.Size(494, 170);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyComboBox cmbArriveTime;
    }
}
