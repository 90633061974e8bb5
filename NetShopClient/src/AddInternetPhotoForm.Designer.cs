namespace NetShop.Client
{
    partial class AddInternetPhotoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddInternetPhotoForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.ricTxtUrl = new NetShop.Controls.MyRichTextBox();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.ForeColor = System.Drawing.Color.DarkRed;
            this.myLabel1.Location = new System.Drawing.Point(12, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(413, 28);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "为了能够正确上传，请确保添加的图片尺寸不能小于400*400，大小不能大于900K，类型为JPG、GIF和BMP!";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel2.Location = new System.Drawing.Point(12, 50);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(90, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "网络图片地址:";
            // 
            // ricTxtUrl
            // 
            this.ricTxtUrl.Location = new System.Drawing.Point(14, 78);
            this.ricTxtUrl.Name = "ricTxtUrl";
            this.ricTxtUrl.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Horizontal;
            this.ricTxtUrl.Size = new System.Drawing.Size(401, 124);
            this.ricTxtUrl.TabIndex = 2;
            this.ricTxtUrl.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(259, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddInternetPhotoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 260);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.ricTxtUrl);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddInternetPhotoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加网络图片";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyRichTextBox ricTxtUrl;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnCancel;
    }
}
