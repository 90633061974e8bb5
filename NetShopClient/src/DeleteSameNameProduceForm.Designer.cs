namespace  NetShop.Client
{
    partial class DeleteSameNameProduceForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.myPanel = new NetShop.Controls.MyPanel();
            this.myBtnCancel = new NetShop.Controls.MyButton();
            this.myBtnDelete = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // myPanel
            // 
            this.myPanel.Location = new System.Drawing.Point(4, 2);
            this.myPanel.Name = "myPanel";
            this.myPanel.Size = new System.Drawing.Size(387, 236);
            this.myPanel.TabIndex = 0;
            // 
            // myBtnCancel
            // 
            this.myBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myBtnCancel.Location = new System.Drawing.Point(305, 246);
            this.myBtnCancel.Name = "myBtnCancel";
            this.myBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.myBtnCancel.TabIndex = 7;
            this.myBtnCancel.Text = "取消";
            this.myBtnCancel.UseVisualStyleBackColor = true;
            this.myBtnCancel.Click += new System.EventHandler(this.myBtnCancel_Click);
            // 
            // myBtnDelete
            // 
            this.myBtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.myBtnDelete.Location = new System.Drawing.Point(215, 246);
            this.myBtnDelete.Name = "myBtnDelete";
            this.myBtnDelete.Size = new System.Drawing.Size(75, 23);
            this.myBtnDelete.TabIndex = 6;
            this.myBtnDelete.Text = "删除";
            this.myBtnDelete.UseVisualStyleBackColor = true;
            this.myBtnDelete.Click += new System.EventHandler(this.myBtnDelete_Click);
            // 
            // DeleteSameNameProduceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 279);
            this.Controls.Add(this.myBtnCancel);
            this.Controls.Add(this.myBtnDelete);
            this.Controls.Add(this.myPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteSameNameProduceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量删除";
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyPanel myPanel;
        private NetShop.Controls.MyButton myBtnCancel;
        private NetShop.Controls.MyButton myBtnDelete;
    }
}
