namespace NetShop.Client
{
    partial class EditProductCode2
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
            this.txtSearchContent = new NetShop.Controls.MyTextBox();
            this.txtReplaceContent = new NetShop.Controls.MyTextBox();
            this.chxUpperLower = new NetShop.Controls.MyCheckBox();
            this.chkUpdateSell2 = new NetShop.Controls.MyCheckBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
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
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "查找：";
            // 
            // txtSearchContent
            // 
            this.txtSearchContent.Location = new System.Drawing.Point(51, 12);
            this.txtSearchContent.Name = "txtSearchContent";
            this.txtSearchContent.ShowWaterMark = false;
            this.txtSearchContent.Size = new System.Drawing.Size(132, 21);
            this.txtSearchContent.TabIndex = 1;
            this.txtSearchContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchContent.WaterMarkText = "";
            // 
            // txtReplaceContent
            // 
            this.txtReplaceContent.Location = new System.Drawing.Point(307, 12);
            this.txtReplaceContent.Name = "txtReplaceContent";
            this.txtReplaceContent.ShowWaterMark = false;
            this.txtReplaceContent.Size = new System.Drawing.Size(132, 21);
            this.txtReplaceContent.TabIndex = 2;
            this.txtReplaceContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplaceContent.WaterMarkText = "";
            // 
            // chxUpperLower
            // 
            this.chxUpperLower.AutoSize = true;
            this.chxUpperLower.Location = new System.Drawing.Point(51, 50);
            this.chxUpperLower.Name = "chxUpperLower";
            this.chxUpperLower.Size = new System.Drawing.Size(84, 16);
            this.chxUpperLower.TabIndex = 3;
            this.chxUpperLower.Text = "忽略大小写";
            this.chxUpperLower.UseVisualStyleBackColor = true;
            // 
            // chkUpdateSell2
            // 
            this.chkUpdateSell2.AutoSize = true;
            this.chkUpdateSell2.Location = new System.Drawing.Point(51, 80);
            this.chkUpdateSell2.Name = "chkUpdateSell2";
            this.chkUpdateSell2.Size = new System.Drawing.Size(168, 16);
            this.chkUpdateSell2.TabIndex = 4;
            this.chkUpdateSell2.Text = "同时修改销售属性商家编码";
            this.chkUpdateSell2.UseVisualStyleBackColor = true;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(250, 16);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 5;
            this.myLabel2.Text = "替换为：";
            // 
            // EditProductCode2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.chkUpdateSell2);
            this.Controls.Add(this.chxUpperLower);
            this.Controls.Add(this.txtReplaceContent);
            this.Controls.Add(this.txtSearchContent);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditProductCode2";
            this.Size = new System.Drawing.Size(571, 162);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyLabel myLabel1;
        private Controls.MyTextBox txtSearchContent;
        private Controls.MyTextBox txtReplaceContent;
        private Controls.MyCheckBox chxUpperLower;
        private Controls.MyCheckBox chkUpdateSell2;
        private Controls.MyLabel myLabel2;
    }
}
