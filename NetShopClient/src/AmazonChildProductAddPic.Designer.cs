namespace NetShop.Client
{
    partial class AmazonChildProductAddPic
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonChildProductAddPic));
            this.btnEdit = new NetShop.Controls.MyButton();
            this.flpImg = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLargePhoto = new NetShop.Controls.MyButton();
            this.picImg = new NetShop.Controls.MyPictureBox();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDelete = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOK = new NetShop.Controls.MyButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(208, 72);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(43, 25);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "替换";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // flpImg
            // 
            this.flpImg.Location = new System.Drawing.Point(24, 135);
            this.flpImg.Name = "flpImg";
            this.flpImg.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flpImg.Size = new System.Drawing.Size(152, 20);
            this.flpImg.TabIndex = 11;
            // 
            // btnLargePhoto
            // 
            this.btnLargePhoto.Location = new System.Drawing.Point(208, 104);
            this.btnLargePhoto.Name = "btnLargePhoto";
            this.btnLargePhoto.Size = new System.Drawing.Size(43, 25);
            this.btnLargePhoto.TabIndex = 10;
            this.btnLargePhoto.Text = "查看";
            this.btnLargePhoto.UseVisualStyleBackColor = true;
            this.btnLargePhoto.Click += new System.EventHandler(this.btnLargePhoto_Click);
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(22, 3);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(127, 110);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 7;
            this.picImg.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(209, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(42, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(208, 43);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(43, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(208, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(43, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 175);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myPanel1.Controls.Add(this.picImg);
            this.myPanel1.Location = new System.Drawing.Point(12, 14);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(178, 146);
            this.myPanel1.TabIndex = 12;
            // 
            // AmazonChildProductAddPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 211);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.flpImg);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLargePhoto);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonChildProductAddPic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "子商品图片";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AmazonChildProductAddPic_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyButton btnEdit;
        private System.Windows.Forms.FlowLayoutPanel flpImg;
        private NetShop.Controls.MyButton btnLargePhoto;
        private NetShop.Controls.MyPictureBox picImg;
        private NetShop.Controls.MyButton btnAdd;
        private NetShop.Controls.MyButton btnDelete;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyPanel myPanel1;
    }
}
