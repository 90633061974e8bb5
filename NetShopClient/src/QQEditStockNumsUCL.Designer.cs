using Renrafen.CommonUtil;
namespace NetShop.Client
{
    partial class QQEditStockNumsUCL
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
            this.txtNums = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(35, 33);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "库存数量";
            // 
            // txtNums
            // 
            this.txtNums.Location = new System.Drawing.Point(94, 30);
            this.txtNums.Name = "txtNums";
            this.txtNums.ShowWaterMark = false;
            this.txtNums.Size = new System.Drawing.Size(100, 21);
            this.txtNums.TabIndex = 1;
            this.txtNums.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNums.WaterMarkText = "";
            // 
            // QQEditStockNumsUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNums);
            this.Controls.Add(this.myLabel1);
            this.Name = "QQEditStockNumsUCL";
            this.Size = new System.Drawing.Size(439, 325);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtNums;
    }
}
