namespace NetShop.Client
{
    partial class ProductOrPrdTmpUCL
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
            this.cmbShop = new NetShop.Controls.MyImageComboBox();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.lblPrdTmp = new NetShop.Controls.MyLabel();
            this.cmbPrdTmp = new NetShop.Controls.MyComboBox();
            this.productInfoUCL = new NetShop.Client.ProductInfoUCL();
            this.btnChooseTmp = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // cmbShop
            // 
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.ImageList = null;
            this.cmbShop.ItemHeight = 14;
            this.cmbShop.Location = new System.Drawing.Point(42, 9);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(204, 20);
            this.cmbShop.TabIndex = 48;
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(4, 12);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(29, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 47;
            this.lblShop.Text = "网店";
            // 
            // lblPrdTmp
            // 
            this.lblPrdTmp.AutoSize = true;
            this.lblPrdTmp.Location = new System.Drawing.Point(329, 12);
            this.lblPrdTmp.Name = "lblPrdTmp";
            this.lblPrdTmp.ShowSuffix = false;
            this.lblPrdTmp.Size = new System.Drawing.Size(53, 12);
            this.lblPrdTmp.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdTmp.SuffixText = "";
            this.lblPrdTmp.TabIndex = 47;
            this.lblPrdTmp.Text = "商品模板";
            // 
            // cmbPrdTmp
            // 
            this.cmbPrdTmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrdTmp.FormattingEnabled = true;
            this.cmbPrdTmp.Location = new System.Drawing.Point(390, 9);
            this.cmbPrdTmp.Name = "cmbPrdTmp";
            this.cmbPrdTmp.Size = new System.Drawing.Size(223, 20);
            this.cmbPrdTmp.TabIndex = 49;
            this.cmbPrdTmp.SelectedIndexChanged += new System.EventHandler(this.cmbPrdTmp_SelectedIndexChanged);
            // 
            // productInfoUCL
            // 
            this.productInfoUCL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productInfoUCL.AutoChangeProgerss = false;
            this.productInfoUCL.CurOpereateInfo = null;
            this.productInfoUCL.CurProgress = 0;
            this.productInfoUCL.ExcCode = null;
            this.productInfoUCL.ExcName = null;
            this.productInfoUCL.ExcText = null;
            this.productInfoUCL.IsTmp = false;
            this.productInfoUCL.ItemId = 0;
            this.productInfoUCL.Location = new System.Drawing.Point(5, 38);
            this.productInfoUCL.MaxProgress = 0;
            this.productInfoUCL.Name = "productInfoUCL";
            this.productInfoUCL.ShopId = 0;
            this.productInfoUCL.Size = new System.Drawing.Size(743, 330);
            this.productInfoUCL.TabIndex = 0;
            this.productInfoUCL.TimerInterval = 0;
            // 
            // btnChooseTmp
            // 
            this.btnChooseTmp.Location = new System.Drawing.Point(620, 7);
            this.btnChooseTmp.Name = "btnChooseTmp";
            this.btnChooseTmp.Size = new System.Drawing.Size(75, 23);
            this.btnChooseTmp.TabIndex = 50;
            this.btnChooseTmp.Text = "选择";
            this.btnChooseTmp.UseVisualStyleBackColor = true;
            this.btnChooseTmp.Click += new System.EventHandler(this.btnChooseTmp_Click);
            // 
            // ProductOrPrdTmpUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChooseTmp);
            this.Controls.Add(this.cmbPrdTmp);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.lblPrdTmp);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.productInfoUCL);
            this.Name = "ProductOrPrdTmpUCL";
            this.Size = new System.Drawing.Size(753, 375);
            this.Load += new System.EventHandler(this.NewProduct_GrideUCL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NetShop.Controls.MyImageComboBox cmbShop;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyLabel lblPrdTmp;
        private NetShop.Controls.MyComboBox cmbPrdTmp;
        private ProductInfoUCL productInfoUCL;
        private Controls.MyButton btnChooseTmp;
    }
}
