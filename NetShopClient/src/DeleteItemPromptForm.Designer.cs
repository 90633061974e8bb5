namespace NetShop.Client
{
    partial class DeleteItemPromptForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteItemPromptForm));
            this.btnOk = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cbDelete = new NetShop.Controls.MyCheckBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Location = new System.Drawing.Point(126, 69);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(39, 12);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(245, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 1;
            this.myLabel1.Text = "商品将被永久删除，此操作不可恢复。您确定";
            // 
            // cbDelete
            // 
            this.cbDelete.AutoSize = true;
            this.cbDelete.Location = new System.Drawing.Point(12, 61);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(216, 16);
            this.cbDelete.TabIndex = 2;
            this.cbDelete.Text = "同时删除店易通图片空间中的图片";
            this.cbDelete.UseVisualStyleBackColor = true;
            this.cbDelete.Visible = false;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(13, 35);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(101, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 3;
            this.myLabel2.Text = "删除选中商品吗？";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(10, 93);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(269, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 4;
            this.myLabel3.Text = "特别提醒：图片空间的图片删除后30天内可从历史";
            this.myLabel3.Visible = false;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(12, 119);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(77, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 5;
            this.myLabel4.Text = "图片中还原。";
            this.myLabel4.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(207, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DeleteItemPromptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 101);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteItemPromptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除提示";
            this.Load += new System.EventHandler(this.DeleteItemPromptForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyButton btnOk;
        private Controls.MyLabel myLabel1;
        private Controls.MyCheckBox cbDelete;
        private Controls.MyLabel myLabel2;
        private Controls.MyLabel myLabel3;
        private Controls.MyLabel myLabel4;
        private Controls.MyButton btnCancel;

    }
}
