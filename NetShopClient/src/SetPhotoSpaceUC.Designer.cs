namespace NetShop.Client
{
    partial class SetPhotoSpaceUC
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
            this.cbAutoUpload = new System.Windows.Forms.CheckBox();
            this.cbCoerceUpload = new System.Windows.Forms.CheckBox();
            this.uploadImageSpaceUCL1 = new NetShop.OperateUtil.UploadImageSpaceUCL();
            this.SuspendLayout();
            // 
            // cbAutoUpload
            // 
            this.cbAutoUpload.AutoSize = true;
            this.cbAutoUpload.Checked = true;
            this.cbAutoUpload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoUpload.Location = new System.Drawing.Point(85, 4);
            this.cbAutoUpload.Name = "cbAutoUpload";
            this.cbAutoUpload.Size = new System.Drawing.Size(288, 16);
            this.cbAutoUpload.TabIndex = 136;
            this.cbAutoUpload.Text = "商品上传时将商品详情中本地图片上传到图片空间";
            this.cbAutoUpload.UseVisualStyleBackColor = true;
            this.cbAutoUpload.CheckedChanged += new System.EventHandler(this.cbAutoUpload_CheckedChanged);
            // 
            // cbCoerceUpload
            // 
            this.cbCoerceUpload.AutoSize = true;
            this.cbCoerceUpload.Location = new System.Drawing.Point(85, 88);
            this.cbCoerceUpload.Name = "cbCoerceUpload";
            this.cbCoerceUpload.Size = new System.Drawing.Size(192, 16);
            this.cbCoerceUpload.TabIndex = 139;
            this.cbCoerceUpload.Text = "图片上传出错时，强行上传商品";
            this.cbCoerceUpload.UseVisualStyleBackColor = true;
            // 
            // uploadImageSpaceUCL1
            // 
            this.uploadImageSpaceUCL1.Location = new System.Drawing.Point(6, 23);
            this.uploadImageSpaceUCL1.Name = "uploadImageSpaceUCL1";
            this.uploadImageSpaceUCL1.Size = new System.Drawing.Size(275, 59);
            this.uploadImageSpaceUCL1.TabIndex = 138;
            // 
            // SetPhotoSpaceUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbAutoUpload);
            this.Controls.Add(this.cbCoerceUpload);
            this.Controls.Add(this.uploadImageSpaceUCL1);
            this.Name = "SetPhotoSpaceUC";
            this.Size = new System.Drawing.Size(397, 139);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbAutoUpload;
        private System.Windows.Forms.CheckBox cbCoerceUpload;
        private NetShop.OperateUtil.UploadImageSpaceUCL uploadImageSpaceUCL1;
    }
}
