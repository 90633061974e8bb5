namespace NetShop.Client
{
    partial class QQProductBatchEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QQProductBatchEditForm));
            this.palBatchEdit = new NetShop.Controls.MyPanel();
            this.lblGridInfo = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnReSet = new NetShop.Controls.MyButton();
            this.btnPreview = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // palBatchEdit
            // 
            this.palBatchEdit.Location = new System.Drawing.Point(11, 10);
            this.palBatchEdit.Name = "palBatchEdit";
            this.palBatchEdit.Size = new System.Drawing.Size(601, 440);
            this.palBatchEdit.TabIndex = 11;
            // 
            // lblGridInfo
            // 
            this.lblGridInfo.AutoSize = true;
            this.lblGridInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblGridInfo.Location = new System.Drawing.Point(14, 148);
            this.lblGridInfo.Name = "lblGridInfo";
            this.lblGridInfo.ShowSuffix = false;
            this.lblGridInfo.Size = new System.Drawing.Size(0, 12);
            this.lblGridInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblGridInfo.SuffixText = "";
            this.lblGridInfo.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(537, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(447, 459);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReSet
            // 
            this.btnReSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReSet.Location = new System.Drawing.Point(359, 459);
            this.btnReSet.Name = "btnReSet";
            this.btnReSet.Size = new System.Drawing.Size(75, 23);
            this.btnReSet.TabIndex = 8;
            this.btnReSet.Text = "重来";
            this.btnReSet.UseVisualStyleBackColor = true;
            this.btnReSet.Click += new System.EventHandler(this.btnReSet_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(271, 459);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // QQProductBatchEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 492);
            this.Controls.Add(this.palBatchEdit);
            this.Controls.Add(this.lblGridInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReSet);
            this.Controls.Add(this.btnPreview);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QQProductBatchEditForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProductBatchEdit_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyPanel palBatchEdit;
        private NetShop.Controls.MyLabel lblGridInfo;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnReSet;
        public NetShop.Controls.MyButton btnPreview;
    }
}
