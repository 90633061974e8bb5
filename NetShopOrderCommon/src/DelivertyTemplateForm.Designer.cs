namespace NetShop.OrderCommon
{
    partial class DelivertyTemplateForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("发货单");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("亚马逊发货单");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("系统-华强物流");
            this.tvTmp = new System.Windows.Forms.TreeView();
            this.btnUpdate = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.axGRDesigner1 = new AxgrdesLib.AxGRDesigner();
            this.btnDel = new NetShop.Controls.MyButton();
            this.btnNew = new NetShop.Controls.MyButton();
            this.btnCntSetting = new NetShop.Controls.MyButton();
            this.lnkToTemp = new System.Windows.Forms.LinkLabel();
            this.btnImport = new NetShop.Controls.MyButton();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.SuspendLayout();
            // 
            // tvTmp
            // 
            this.tvTmp.Location = new System.Drawing.Point(18, 12);
            this.tvTmp.Name = "tvTmp";
            treeNode44.Name = "发货单";
            treeNode44.Text = "发货单";
            treeNode45.Name = "亚马逊发货单";
            treeNode45.Text = "亚马逊发货单";
            treeNode46.Name = "系统-华强物流";
            treeNode46.Text = "系统-华强物流";
            this.tvTmp.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode44,
            treeNode45,
            treeNode46});
            this.tvTmp.Size = new System.Drawing.Size(129, 587);
            this.tvTmp.TabIndex = 16;
            this.tvTmp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTmp_AfterSelect);
            this.tvTmp.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTmp_BeforeSelect);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(609, 615);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 23);
            this.btnUpdate.TabIndex = 20;
            this.btnUpdate.Text = "修改模板属性";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(951, 615);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(845, 615);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.axGRDesigner1);
            this.myPanel2.Location = new System.Drawing.Point(163, 12);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(878, 587);
            this.myPanel2.TabIndex = 19;
            // 
            // axGRDesigner1
            // 
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 0);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.Size = new System.Drawing.Size(878, 587);
            this.axGRDesigner1.TabIndex = 3;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(87, 615);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 18;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(21, 615);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(60, 23);
            this.btnNew.TabIndex = 17;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnCntSetting
            // 
            this.btnCntSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCntSetting.Location = new System.Drawing.Point(730, 615);
            this.btnCntSetting.Name = "btnCntSetting";
            this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
            this.btnCntSetting.TabIndex = 27;
            this.btnCntSetting.Text = "打印内容设置";
            this.btnCntSetting.UseVisualStyleBackColor = true;
            this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
            // 
            // lnkToTemp
            // 
            this.lnkToTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkToTemp.AutoSize = true;
            this.lnkToTemp.Location = new System.Drawing.Point(585, 623);
            this.lnkToTemp.Name = "lnkToTemp";
            this.lnkToTemp.Size = new System.Drawing.Size(125, 12);
            this.lnkToTemp.TabIndex = 29;
            this.lnkToTemp.TabStop = true;
            this.lnkToTemp.Text = "如何设置发货单模版？";
            this.lnkToTemp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToTemp_LinkClicked);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(195, 615);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(108, 23);
            this.btnImport.TabIndex = 30;
            this.btnImport.Text = "导入Access数据";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // DelivertyTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 657);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lnkToTemp);
            this.Controls.Add(this.btnCntSetting);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tvTmp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelivertyTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发货单模板";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyButton btnDel;
        private NetShop.Controls.MyButton btnNew;
        private System.Windows.Forms.TreeView tvTmp;
        private NetShop.Controls.MyButton btnUpdate;
        private AxgrdesLib.AxGRDesigner axGRDesigner1;
        private NetShop.Controls.MyButton btnCntSetting;
        private System.Windows.Forms.LinkLabel lnkToTemp;
        private NetShop.Controls.MyButton btnImport;

    }
}
