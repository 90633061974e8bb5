namespace NetShop.Client
{
    partial class EditProductCode3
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
            this.txtPrefix = new NetShop.Controls.MyTextBox();
            this.txtSuffix = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.chkUpdateSell3 = new NetShop.Controls.MyCheckBox();
            this.SuspendLayout();
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(51, 12);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.ShowWaterMark = false;
            this.txtPrefix.Size = new System.Drawing.Size(132, 21);
            this.txtPrefix.TabIndex = 0;
            this.txtPrefix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrefix.WaterMarkText = "";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(302, 12);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ShowWaterMark = false;
            this.txtSuffix.Size = new System.Drawing.Size(132, 21);
            this.txtSuffix.TabIndex = 1;
            this.txtSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSuffix.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "前缀：";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(254, 16);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(41, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 3;
            this.myLabel2.Text = "后缀：";
            //
            // chkUpdateSell3
            //
            this.chkUpdateSell3.AutoSize = true;
            this.chkUpdateSell3.Location = new System.Drawing.Point(51, 50);
            this.chkUpdateSell3.Name = "chkUpdateSell3";
            this.chkUpdateSell3.Size = new System.Drawing.Size(168, 16);
            this.chkUpdateSell3.TabIndex = 4;
            this.chkUpdateSell3.Text = "同时修改销售属性商家编码";
            this.chkUpdateSell3.UseVisualStyleBackColor = true;
            // 
            // EditProductCode3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkUpdateSell3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Name = "EditProductCode3";
            this.Size = new System.Drawing.Size(571, 162);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txtPrefix;
        private NetShop.Controls.MyTextBox txtSuffix;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyCheckBox chkUpdateSell3;
    }
}
