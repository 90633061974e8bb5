namespace NetShop.Client
{
    partial class DescriptionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptionForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRemovePics = new NetShop.Controls.MyButton();
            this.htmlEditor1 = new NetShop.OperateUtil.HtmlEditor();
            this.btnDownLoadImage = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(646, 518);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(727, 518);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRemovePics
            // 
            this.btnRemovePics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemovePics.Location = new System.Drawing.Point(542, 518);
            this.btnRemovePics.Name = "btnRemovePics";
            this.btnRemovePics.Size = new System.Drawing.Size(98, 23);
            this.btnRemovePics.TabIndex = 8;
            this.btnRemovePics.Text = "清除无效图片";
            this.btnRemovePics.UseVisualStyleBackColor = true;
            this.btnRemovePics.Click += new System.EventHandler(this.btnRemovePics_Click);
            // 
            // htmlEditor1
            // 
            this.htmlEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlEditor1.BodyHtml = null;
            this.htmlEditor1.BodyText = null;
            this.htmlEditor1.EditorBackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.htmlEditor1.EditorForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.htmlEditor1.FontName = null;
            this.htmlEditor1.FontSize = NetShop.OperateUtil.FontSize.Seven;
            this.htmlEditor1.Location = new System.Drawing.Point(12, 11);
            this.htmlEditor1.LogSequence = null;
            this.htmlEditor1.Name = "htmlEditor1";
            this.htmlEditor1.PhotoSpaceUrl = null;
            this.htmlEditor1.Size = new System.Drawing.Size(792, 499);
            this.htmlEditor1.TabIndex = 3;
            // 
            // btnDownLoadImage
            // 
            this.btnDownLoadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoadImage.Location = new System.Drawing.Point(436, 518);
            this.btnDownLoadImage.Name = "btnDownLoadImage";
            this.btnDownLoadImage.Size = new System.Drawing.Size(100, 23);
            this.btnDownLoadImage.TabIndex = 9;
            this.btnDownLoadImage.Text = "下载图片至本地";
            this.btnDownLoadImage.UseVisualStyleBackColor = true;
            this.btnDownLoadImage.Click += new System.EventHandler(this.btnDownLoadImage_Click);
            // 
            // DescriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 550);
            this.Controls.Add(this.btnDownLoadImage);
            this.Controls.Add(this.btnRemovePics);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.htmlEditor1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DescriptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑描述";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DescriptionForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private NetShop.OperateUtil.HtmlEditor htmlEditor1;
        private NetShop.Controls.MyButton btnRemovePics;
        private NetShop.Controls.MyButton btnDownLoadImage;
    }
}
