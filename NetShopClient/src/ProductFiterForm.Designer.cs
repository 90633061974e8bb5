namespace NetShop.Client
{
    partial class ProductFiterForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductFiterForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.myStateTreeView1 = new NetShop.Controls.MyStateTreeView();
            this.btn_not = new NetShop.Controls.MyButton();
            this.btn_ok = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // myStateTreeView1
            // 
            this.myStateTreeView1.CheckBoxes = true;
            this.myStateTreeView1.CheckedImageIndex = 2;
            this.myStateTreeView1.ImageIndex = 0;
            this.myStateTreeView1.ImageList = this.imageList1;
            this.myStateTreeView1.IndeterminateImageIndex = 3;
            this.myStateTreeView1.Location = new System.Drawing.Point(13, 13);
            this.myStateTreeView1.Name = "myStateTreeView1";
            this.myStateTreeView1.SelectedImageIndex = 1;
            this.myStateTreeView1.Size = new System.Drawing.Size(419, 340);
            this.myStateTreeView1.StateImageList = this.imageList1;
            this.myStateTreeView1.TabIndex = 6;
            this.myStateTreeView1.UncheckedImageIndex = 4;
            this.myStateTreeView1.UseCustomImages = true;
            // 
            // btn_not
            // 
            this.btn_not.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_not.Location = new System.Drawing.Point(357, 359);
            this.btn_not.Name = "btn_not";
            this.btn_not.Size = new System.Drawing.Size(75, 23);
            this.btn_not.TabIndex = 5;
            this.btn_not.Text = "取消";
            this.btn_not.UseVisualStyleBackColor = true;
            this.btn_not.Click += new System.EventHandler(this.btn_not_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ok.Location = new System.Drawing.Point(271, 359);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "开始检测";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // ProductFiterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 393);
            this.Controls.Add(this.myStateTreeView1);
            this.Controls.Add(this.btn_not);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductFiterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检测范围设置";
            this.Load += new System.EventHandler(this.ProductFiter_Load);
            this.ResumeLayout(false);
        }

        private NetShop.Controls.MyButton btn_ok;
        private NetShop.Controls.MyButton btn_not;
        private NetShop.Controls.MyStateTreeView myStateTreeView1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
