namespace NetShop.Client
{
    partial class SellSortUC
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
            this.shopSortTree = new NetShop.Controls.MyTreeView();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtKey = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // shopSortTree
            // 
            this.shopSortTree.CheckBoxes = true;
            this.shopSortTree.Location = new System.Drawing.Point(9, 50);
            this.shopSortTree.Name = "shopSortTree";
            this.shopSortTree.Size = new System.Drawing.Size(251, 139);
            this.shopSortTree.TabIndex = 0;
            this.shopSortTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.shopSortTree_AfterCheck);
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(7, 203);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(209, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 5;
            this.lblInfo.Text = "最多选中2个商品类目";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(7, 10);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 6;
            this.myLabel1.Text = "关键字";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(50, 6);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(209, 21);
            this.txtKey.TabIndex = 7;
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
            // 
            // SellSortUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.shopSortTree);
            this.Name = "SellSortUC";
            this.Size = new System.Drawing.Size(266, 222);
            this.SizeChanged += new System.EventHandler(this.SellSortUC_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyTreeView shopSortTree;
        private Controls.MyLabel lblInfo;
        private Controls.MyLabel myLabel1;
        private Controls.MyTextBox txtKey;

    }
}
