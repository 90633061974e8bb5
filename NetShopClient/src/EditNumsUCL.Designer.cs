namespace NetShop.Client
{
    partial class EditNumsUCL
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

        /// 设计器支持所需的方法 - 不要修改

        /// 使用代码编辑器修改此方法的内容。

        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtNewNums = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "商品数量";
            // 
            // txtNewNums
            // 
            this.txtNewNums.Location = new System.Drawing.Point(77, 12);
            this.txtNewNums.Name = "txtNewNums";
            this.txtNewNums.ShowWaterMark = false;
            this.txtNewNums.Size = new System.Drawing.Size(100, 21);
            this.txtNewNums.TabIndex = 2;
            this.txtNewNums.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewNums.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Blue;
            this.myLabel2.Location = new System.Drawing.Point(18, 102);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(365, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 4;
            this.myLabel2.Text = "注：如果商品有销售属性，则每个销售属性的数量都为您所设置的值";
            // 
            // EditNumsUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtNewNums);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditNumsUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtNewNums;
        private NetShop.Controls.MyLabel myLabel2;
    }
}
