namespace NetShop.OrderCommon
{
    partial class EditSalerCustom1UCL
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
            this.txtSalerCustom1 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtSalerCustom1
            // 
            this.txtSalerCustom1.Location = new System.Drawing.Point(91, 27);
            this.txtSalerCustom1.Name = "txtSalerCustom1";
            this.txtSalerCustom1.ShowWaterMark = false;
            this.txtSalerCustom1.Size = new System.Drawing.Size(449, 21);
            this.txtSalerCustom1.TabIndex = 3;
            this.txtSalerCustom1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSalerCustom1.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(71, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "卖家自定义1";
            // 
            // EditSalerCustom1UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSalerCustom1);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditSalerCustom1UCL";
            this.Size = new System.Drawing.Size(551, 166);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txtSalerCustom1;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
