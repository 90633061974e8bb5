namespace NetShop.Client
{
    partial class DeleverBillPrintPreviewForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleverBillPrintPreviewForm));
            this.printPreDoc = new NetShop.Controls.MyPrintPreviewControl();
            this.pPrevDoc = new NetShop.Controls.MyPrintDocument();
            this.lbl2 = new NetShop.Controls.MyLabel();
            this.lbl1 = new NetShop.Controls.MyLabel();
            this.cobPic = new NetShop.Controls.MyComboBox();
            this.btnLastPic = new NetShop.Controls.MyButton();
            this.btnNextPic = new NetShop.Controls.MyButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnPrePic = new NetShop.Controls.MyButton();
            this.btnFirstPic = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreDoc
            // 
            this.printPreDoc.AutoZoom = false;
            this.printPreDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreDoc.Location = new System.Drawing.Point(0, 0);
            this.printPreDoc.Name = "printPreDoc";
            this.printPreDoc.Size = new System.Drawing.Size(844, 737);
            this.printPreDoc.TabIndex = 6;
            this.printPreDoc.Visible = false;
            this.printPreDoc.Zoom = 0.46877673224978617;
            // 
            // lbl2
            // 
            this.lbl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(724, 11);
            this.lbl2.Name = "lbl2";
            this.lbl2.ShowSuffix = false;
            this.lbl2.Size = new System.Drawing.Size(17, 12);
            this.lbl2.SuffixColor = System.Drawing.Color.Red;
            this.lbl2.SuffixText = "";
            this.lbl2.TabIndex = 9;
            this.lbl2.Text = "张";
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(639, 11);
            this.lbl1.Name = "lbl1";
            this.lbl1.ShowSuffix = false;
            this.lbl1.Size = new System.Drawing.Size(17, 12);
            this.lbl1.SuffixColor = System.Drawing.Color.Red;
            this.lbl1.SuffixText = "";
            this.lbl1.TabIndex = 8;
            this.lbl1.Text = "第";
            // 
            // cobPic
            // 
            this.cobPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cobPic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobPic.FormattingEnabled = true;
            this.cobPic.Location = new System.Drawing.Point(661, 7);
            this.cobPic.Name = "cobPic";
            this.cobPic.Size = new System.Drawing.Size(57, 20);
            this.cobPic.TabIndex = 5;
            this.cobPic.SelectedIndexChanged += new System.EventHandler(this.cobPic_SelectedIndexChanged);
            // 
            // btnLastPic
            // 
            this.btnLastPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastPic.Location = new System.Drawing.Point(552, 5);
            this.btnLastPic.Name = "btnLastPic";
            this.btnLastPic.Size = new System.Drawing.Size(75, 23);
            this.btnLastPic.TabIndex = 4;
            this.btnLastPic.Text = "最后张";
            this.btnLastPic.UseVisualStyleBackColor = true;
            this.btnLastPic.Click += new System.EventHandler(this.btnLastPic_Click);
            // 
            // btnNextPic
            // 
            this.btnNextPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPic.Location = new System.Drawing.Point(471, 5);
            this.btnNextPic.Name = "btnNextPic";
            this.btnNextPic.Size = new System.Drawing.Size(75, 23);
            this.btnNextPic.TabIndex = 3;
            this.btnNextPic.Text = "后一张";
            this.btnNextPic.UseVisualStyleBackColor = true;
            this.btnNextPic.Click += new System.EventHandler(this.btnNextPic_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lbl2);
            this.myPanel1.Controls.Add(this.lbl1);
            this.myPanel1.Controls.Add(this.cobPic);
            this.myPanel1.Controls.Add(this.btnLastPic);
            this.myPanel1.Controls.Add(this.btnNextPic);
            this.myPanel1.Controls.Add(this.btnPrePic);
            this.myPanel1.Controls.Add(this.btnFirstPic);
            this.myPanel1.Controls.Add(this.btnPrint);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 737);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(844, 35);
            this.myPanel1.TabIndex = 5;
            // 
            // btnPrePic
            // 
            this.btnPrePic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrePic.Location = new System.Drawing.Point(390, 5);
            this.btnPrePic.Name = "btnPrePic";
            this.btnPrePic.Size = new System.Drawing.Size(75, 23);
            this.btnPrePic.TabIndex = 2;
            this.btnPrePic.Text = "前一张";
            this.btnPrePic.UseVisualStyleBackColor = true;
            this.btnPrePic.Click += new System.EventHandler(this.btnPrePic_Click);
            // 
            // btnFirstPic
            // 
            this.btnFirstPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstPic.Location = new System.Drawing.Point(309, 6);
            this.btnFirstPic.Name = "btnFirstPic";
            this.btnFirstPic.Size = new System.Drawing.Size(75, 23);
            this.btnFirstPic.TabIndex = 1;
            this.btnFirstPic.Text = "第一张";
            this.btnFirstPic.UseVisualStyleBackColor = true;
            this.btnFirstPic.Click += new System.EventHandler(this.btnFirstPic_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(748, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // DeleverBillPrintPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 772);
            this.Controls.Add(this.printPreDoc);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(850, 800);
            this.Name = "DeleverBillPrintPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发货单打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LogisticsBillPrintPreviewForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.MyPrintPreviewControl printPreDoc;
        private Controls.MyPrintDocument pPrevDoc;
        private NetShop.Controls.MyLabel lbl2;
        private NetShop.Controls.MyLabel lbl1;
        private NetShop.Controls.MyComboBox cobPic;
        private NetShop.Controls.MyButton btnLastPic;
        private NetShop.Controls.MyButton btnNextPic;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyButton btnPrePic;
        private NetShop.Controls.MyButton btnFirstPic;
        private NetShop.Controls.MyButton btnPrint;
    }
}
