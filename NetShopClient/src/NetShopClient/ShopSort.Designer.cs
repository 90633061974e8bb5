namespace NetShopClient
{
    partial class ShopSort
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
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.shopSortTree = new NetShop.Controls.MyTreeView();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.Brown;
            this.lblInfo.Location = new System.Drawing.Point(6, 16);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(186, 15);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "请选择该类目下的子类目";
            this.lblInfo.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.shopSortTree);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 258);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自定义分类";
            // 
            // shopSortTree
            // 
            this.shopSortTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shopSortTree.CheckBoxes = true;
            this.shopSortTree.Location = new System.Drawing.Point(3, 34);
            this.shopSortTree.Name = "shopSortTree";
            this.shopSortTree.Size = new System.Drawing.Size(199, 219);
            this.shopSortTree.TabIndex = 0;
            this.shopSortTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.shopSortTree_AfterCheck);
            // 
            // ShopSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ShopSort";
            this.Size = new System.Drawing.Size(211, 264);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyLabel lblInfo;
        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyTreeView shopSortTree;


    }
}
