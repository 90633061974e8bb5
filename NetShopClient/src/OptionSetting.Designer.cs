namespace NetShop.Client
{
    partial class OptionSetting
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("客户端设置");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("上传下载服务设置");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("淘宝");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("拍拍");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("亚马逊");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("自动化服务设置", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("数据备份");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("优化设置");
            this.tvOptions = new NetShop.Controls.MyTreeView();
            this.optionsPanel = new NetShop.Controls.MyPanel();
            this.panelOption = new NetShop.Controls.MyPanel();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnApply = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvOptions
            // 
            this.tvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOptions.ItemHeight = 20;
            this.tvOptions.Location = new System.Drawing.Point(0, 0);
            this.tvOptions.Name = "tvOptions";
            treeNode1.Name = "SystemSetting";
            treeNode1.Text = "客户端设置";
            treeNode2.Name = "BasicSetting";
            treeNode2.Text = "上传下载服务设置";
            treeNode3.Name = "taobao";
            treeNode3.Text = "淘宝";
            treeNode4.Name = "ralsavel";
            treeNode4.Text = "拍拍";
            treeNode5.Name = "amazon";
            treeNode5.Text = "亚马逊";
            treeNode6.Name = "AutoSynch";
            treeNode6.Text = "自动化服务设置";
            treeNode7.Name = "databak";
            treeNode7.Text = "数据备份";
            treeNode8.Name = "optimization";
            treeNode8.Text = "优化设置";
            this.tvOptions.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode6,
            treeNode7,
            treeNode8});
            this.tvOptions.Size = new System.Drawing.Size(196, 336);
            this.tvOptions.TabIndex = 3;
            this.tvOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptions_AfterSelect);
            this.tvOptions.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvOptions_BeforeSelect);
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.tvOptions);
            this.optionsPanel.Location = new System.Drawing.Point(12, 11);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(196, 336);
            this.optionsPanel.TabIndex = 4;
            // 
            // panelOption
            // 
            this.panelOption.Location = new System.Drawing.Point(220, 12);
            this.panelOption.Name = "panelOption";
            this.panelOption.Size = new System.Drawing.Size(344, 324);
            this.panelOption.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(327, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(408, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(489, 356);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "应用";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Location = new System.Drawing.Point(221, 345);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(344, 2);
            this.myGroupBox1.TabIndex = 9;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "myGroupBox1";
            // 
            // OptionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 391);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelOption);
            this.Controls.Add(this.optionsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项设置";
            this.optionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private NetShop.Controls.MyTreeView tvOptions;
        private NetShop.Controls.MyPanel panelOption;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnApply;
        private NetShop.Controls.MyPanel optionsPanel;
        private NetShop.Controls.MyGroupBox myGroupBox1;
    }
}
