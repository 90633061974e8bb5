using NetShop.Controls;

namespace NetShop.Client
{
    partial class DownLoadImageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myLabel1 = new MyLabel();
            this.btnSelect = new MyButton();
            this.txtFileAddr = new MyTextBox();
            this.cbLocalImage = new MyCheckBox();
            this.cbLoadLocalImage = new MyCheckBox();
            this.myGroupBox1 = new MyGroupBox();
            this.uploadImageSpaceUCL1 = new NetShop.OperateUtil.UploadImageSpaceUCL();
            this.cbUplaodError = new MyCheckBox();
            this.myLabel4 = new MyLabel();
            this.btnOk = new MyButton();
            this.btnCancel = new MyButton();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(13, 17);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "图片保存目录";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(366, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtFileAddr
            // 
            this.txtFileAddr.Location = new System.Drawing.Point(93, 13);
            this.txtFileAddr.Name = "txtFileAddr";
            this.txtFileAddr.ShowWaterMark = false;
            this.txtFileAddr.Size = new System.Drawing.Size(268, 21);
            this.txtFileAddr.TabIndex = 2;
            this.txtFileAddr.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFileAddr.WaterMarkText = "";
            // 
            // cbLocalImage
            // 
            this.cbLocalImage.AutoSize = true;
            this.cbLocalImage.Location = new System.Drawing.Point(93, 41);
            this.cbLocalImage.Name = "cbLocalImage";
            this.cbLocalImage.Size = new System.Drawing.Size(180, 16);
            this.cbLocalImage.TabIndex = 3;
            this.cbLocalImage.Text = "使用本地图片替换原图片地址";
            this.cbLocalImage.UseVisualStyleBackColor = true;
            // 
            // cbLoadLocalImage
            // 
            this.cbLoadLocalImage.AutoSize = true;
            this.cbLoadLocalImage.Location = new System.Drawing.Point(93, 72);
            this.cbLoadLocalImage.Name = "cbLoadLocalImage";
            this.cbLoadLocalImage.Size = new System.Drawing.Size(300, 16);
            this.cbLoadLocalImage.TabIndex = 4;
            this.cbLoadLocalImage.Text = "商品上传时自动将详情中的本地图片上传到图片空间";
            this.cbLoadLocalImage.UseVisualStyleBackColor = true;
            this.cbLoadLocalImage.Visible = false;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.uploadImageSpaceUCL1);
            this.myGroupBox1.Controls.Add(this.cbUplaodError);
            this.myGroupBox1.Location = new System.Drawing.Point(93, 90);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(286, 100);
            this.myGroupBox1.TabIndex = 5;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Visible = false;
            // 
            // uploadImageSpaceUCL1
            // 
            this.uploadImageSpaceUCL1.Location = new System.Drawing.Point(6, 13);
            this.uploadImageSpaceUCL1.Name = "uploadImageSpaceUCL1";
            this.uploadImageSpaceUCL1.Size = new System.Drawing.Size(275, 59);
            this.uploadImageSpaceUCL1.TabIndex = 6;
            // 
            // cbUplaodError
            // 
            this.cbUplaodError.AutoSize = true;
            this.cbUplaodError.Location = new System.Drawing.Point(16, 77);
            this.cbUplaodError.Name = "cbUplaodError";
            this.cbUplaodError.Size = new System.Drawing.Size(204, 16);
            this.cbUplaodError.TabIndex = 5;
            this.cbUplaodError.Text = "图片上传出错是时，强制上传商品";
            this.cbUplaodError.UseVisualStyleBackColor = true;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(91, 203);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(161, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 6;
            this.myLabel4.Text = "注：可在网店的默认值处修改";
            this.myLabel4.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(286, 65);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(367, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DownLoadImageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 108);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.cbLoadLocalImage);
            this.Controls.Add(this.cbLocalImage);
            this.Controls.Add(this.txtFileAddr);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownLoadImageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载商品描述图片到本地";
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyLabel myLabel1;
        private MyButton btnSelect;
        private MyTextBox txtFileAddr;
        private MyCheckBox cbLocalImage;
        private MyCheckBox cbLoadLocalImage;
        private MyGroupBox myGroupBox1;
        private MyCheckBox cbUplaodError;
        private MyLabel myLabel4;
        private MyButton btnOk;
        private MyButton btnCancel;
        private NetShop.OperateUtil.UploadImageSpaceUCL uploadImageSpaceUCL1;
    }
}
