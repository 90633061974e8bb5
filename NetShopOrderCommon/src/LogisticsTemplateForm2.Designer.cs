namespace NetShop.OrderCommon
{
    partial class LogisticsTemplateForm2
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("系统-EMS");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("系统-中通速递");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("系统-华强物流");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("系统-圆通快递");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("系统-天天快递");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("系统-宅急送");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("系统-汇通快运");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("系统-特能配送");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("系统-申通快递1");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("系统-申通快递2");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("系统-联邦快递");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("系统-韵达快运");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("系统-顺丰速运");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogisticsTemplateForm2));
            this.tvTmp = new System.Windows.Forms.TreeView();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnSetPrintContent = new NetShop.Controls.MyButton();
            this.btnUpdate = new NetShop.Controls.MyButton();
            this.lbllogisticsName = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.lblSize = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.axGRDesigner1 = new AxgrdesLib.AxGRDesigner();
            this.btnDel = new NetShop.Controls.MyButton();
            this.btnNew = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnHideLessUsedTemplate = new NetShop.Controls.MyButton();
            this.btnModifyFont = new NetShop.Controls.MyButton();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.SuspendLayout();
            // 
            // tvTmp
            // 
            this.tvTmp.Location = new System.Drawing.Point(12, 12);
            this.tvTmp.Name = "tvTmp";
            treeNode1.Name = "系统-EMS";
            treeNode1.Text = "系统-EMS";
            treeNode2.Name = "系统-中通速递";
            treeNode2.Text = "系统-中通速递";
            treeNode3.Name = "系统-华强物流";
            treeNode3.Text = "系统-华强物流";
            treeNode4.Name = "系统-圆通快递";
            treeNode4.Text = "系统-圆通快递";
            treeNode5.Name = "系统-天天快递";
            treeNode5.Text = "系统-天天快递";
            treeNode6.Name = "系统-宅急送";
            treeNode6.Text = "系统-宅急送";
            treeNode7.Name = "系统-汇通快运";
            treeNode7.Text = "系统-汇通快运";
            treeNode8.Name = "系统-特能配送";
            treeNode8.Text = "系统-特能配送";
            treeNode9.Name = "系统-申通快递1";
            treeNode9.Text = "系统-申通快递1";
            treeNode10.Name = "系统-申通快递2";
            treeNode10.Text = "系统-申通快递2";
            treeNode11.Name = "系统-联邦快递";
            treeNode11.Text = "系统-联邦快递";
            treeNode12.Name = "系统-韵达快运";
            treeNode12.Text = "系统-韵达快运";
            treeNode13.Name = "系统-顺丰速运";
            treeNode13.Text = "系统-顺丰速运";
            this.tvTmp.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13});
            this.tvTmp.Size = new System.Drawing.Size(129, 587);
            this.tvTmp.TabIndex = 10;
            this.tvTmp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTmp_AfterSelect);
            this.tvTmp.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTmp_BeforeSelect);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(880, 639);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(784, 639);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "模板还原";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(688, 639);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSetPrintContent
            // 
            this.btnSetPrintContent.Enabled = false;
            this.btnSetPrintContent.Location = new System.Drawing.Point(592, 639);
            this.btnSetPrintContent.Name = "btnSetPrintContent";
            this.btnSetPrintContent.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrintContent.TabIndex = 1;
            this.btnSetPrintContent.Text = "设置打印内容";
            this.btnSetPrintContent.UseVisualStyleBackColor = true;
            this.btnSetPrintContent.Click += new System.EventHandler(this.btnSetPrintContent_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(494, 639);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "修改模板属性";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lbllogisticsName
            // 
            this.lbllogisticsName.AutoSize = true;
            this.lbllogisticsName.Location = new System.Drawing.Point(517, 615);
            this.lbllogisticsName.Name = "lbllogisticsName";
            this.lbllogisticsName.ShowSuffix = false;
            this.lbllogisticsName.Size = new System.Drawing.Size(47, 12);
            this.lbllogisticsName.SuffixColor = System.Drawing.Color.Red;
            this.lbllogisticsName.SuffixText = "";
            this.lbllogisticsName.TabIndex = 17;
            this.lbllogisticsName.Text = "230*128";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(452, 615);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(59, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 16;
            this.myLabel4.Text = "所属物流:";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(400, 615);
            this.lblSize.Name = "lblSize";
            this.lblSize.ShowSuffix = false;
            this.lblSize.Size = new System.Drawing.Size(47, 12);
            this.lblSize.SuffixColor = System.Drawing.Color.Red;
            this.lblSize.SuffixText = "";
            this.lblSize.TabIndex = 15;
            this.lblSize.Text = "230*128";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(289, 615);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(95, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 14;
            this.myLabel2.Text = "物理尺寸(毫米):";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.axGRDesigner1);
            this.myPanel2.Location = new System.Drawing.Point(157, 12);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(849, 587);
            this.myPanel2.TabIndex = 13;
            // 
            // axGRDesigner1
            // 
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 0);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDesigner1.OcxState")));
            this.axGRDesigner1.Size = new System.Drawing.Size(849, 587);
            this.axGRDesigner1.TabIndex = 2;
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(70, 639);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(4, 639);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(60, 23);
            this.btnNew.TabIndex = 11;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.myGroupBox1.Location = new System.Drawing.Point(157, 631);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(844, 1);
            this.myGroupBox1.TabIndex = 18;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "myGroupBox1";
            // 
            // btnHideLessUsedTemplate
            // 
            this.btnHideLessUsedTemplate.Enabled = false;
            this.btnHideLessUsedTemplate.Location = new System.Drawing.Point(136, 639);
            this.btnHideLessUsedTemplate.Name = "btnHideLessUsedTemplate";
            this.btnHideLessUsedTemplate.Size = new System.Drawing.Size(105, 23);
            this.btnHideLessUsedTemplate.TabIndex = 12;
            this.btnHideLessUsedTemplate.Text = "隐藏不常用模板";
            this.btnHideLessUsedTemplate.UseVisualStyleBackColor = true;
            this.btnHideLessUsedTemplate.Click += new System.EventHandler(this.btnHideLessUsedTemplate_Click);
            // 
            // btnModifyFont
            // 
            this.btnModifyFont.Location = new System.Drawing.Point(157, 605);
            this.btnModifyFont.Name = "btnModifyFont";
            this.btnModifyFont.Size = new System.Drawing.Size(105, 23);
            this.btnModifyFont.TabIndex = 12;
            this.btnModifyFont.Text = "修改字体";
            this.btnModifyFont.UseVisualStyleBackColor = true;
            this.btnModifyFont.Click += new System.EventHandler(this.btnModifyFont_Click);
            // 
            // LogisticsTemplateForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 669);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSetPrintContent);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lbllogisticsName);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.btnModifyFont);
            this.Controls.Add(this.btnHideLessUsedTemplate);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.tvTmp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "LogisticsTemplateForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快递单模板";
            this.Load += new System.EventHandler(this.LogisticsTemplateForm2_Load);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvTmp;
        private NetShop.Controls.MyButton btnNew;
        private NetShop.Controls.MyButton btnDel;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel lblSize;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel lbllogisticsName;
        private NetShop.Controls.MyButton btnUpdate;
        private NetShop.Controls.MyButton btnSetPrintContent;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnHideLessUsedTemplate;
        private AxgrdesLib.AxGRDesigner axGRDesigner1;
        private NetShop.Controls.MyButton btnModifyFont;
    }
}
