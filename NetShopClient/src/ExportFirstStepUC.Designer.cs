namespace NetShop.Client
{
    partial class ExportFirstStepUC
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbExportType = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.picRalsavel = new System.Windows.Forms.PictureBox();
            this.picTaobao = new System.Windows.Forms.PictureBox();
            this.cobRalsavel = new System.Windows.Forms.ComboBox();
            this.cobTaobao = new System.Windows.Forms.ComboBox();
            this.lblExportType = new NetShop.Controls.MyLabel();
            this.btnBrowserFile = new NetShop.Controls.MyButton();
            this.txtFileAddress = new NetShop.Controls.MyTextBox();
            this.lblFileAddress = new NetShop.Controls.MyLabel();
            this.lblShops = new NetShop.Controls.MyLabel();
            this.tipExportAll = new NetShop.Controls.MyToolTip();
            this.tipExportCustom = new NetShop.Controls.MyToolTip();
            this.pannelShops = new NetShop.Controls.MyPanel();
            this.cobAmazon = new System.Windows.Forms.ComboBox();
            this.picAmazon = new System.Windows.Forms.PictureBox();
            this.cobPinju = new System.Windows.Forms.ComboBox();
            this.picPinju = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRalsavel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTaobao)).BeginInit();
            this.pannelShops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAmazon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPinju)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbExportType
            // 
            this.cmbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportType.FormattingEnabled = true;
            this.cmbExportType.Location = new System.Drawing.Point(158, 13);
            this.cmbExportType.Name = "cmbExportType";
            this.cmbExportType.Size = new System.Drawing.Size(181, 20);
            this.cmbExportType.TabIndex = 0;
            this.cmbExportType.SelectedIndexChanged += new System.EventHandler(this.cmbExportType_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoCustom);
            this.panel2.Controls.Add(this.rdoAll);
            this.panel2.Location = new System.Drawing.Point(158, 174);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(474, 31);
            this.panel2.TabIndex = 101;
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Location = new System.Drawing.Point(149, 3);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(71, 16);
            this.rdoCustom.TabIndex = 6;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "部分导出";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(1, 3);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(71, 16);
            this.rdoAll.TabIndex = 5;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部导出";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // picRalsavel
            // 
            this.picRalsavel.Image = global::NetShop.Client.Properties.Resources.ralsavel;
            this.picRalsavel.Location = new System.Drawing.Point(2, 37);
            this.picRalsavel.Name = "picRalsavel";
            this.picRalsavel.Size = new System.Drawing.Size(19, 17);
            this.picRalsavel.TabIndex = 5;
            this.picRalsavel.TabStop = false;
            // 
            // picTaobao
            // 
            this.picTaobao.Image = global::NetShop.Client.Properties.Resources.taobao;
            this.picTaobao.Location = new System.Drawing.Point(2, 8);
            this.picTaobao.Name = "picTaobao";
            this.picTaobao.Size = new System.Drawing.Size(19, 17);
            this.picTaobao.TabIndex = 5;
            this.picTaobao.TabStop = false;
            // 
            // cobRalsavel
            // 
            this.cobRalsavel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobRalsavel.FormattingEnabled = true;
            this.cobRalsavel.Location = new System.Drawing.Point(27, 35);
            this.cobRalsavel.Name = "cobRalsavel";
            this.cobRalsavel.Size = new System.Drawing.Size(121, 20);
            this.cobRalsavel.TabIndex = 4;
            this.cobRalsavel.SelectedIndexChanged += new System.EventHandler(this.cobRalsavel_SelectedIndexChanged);
            // 
            // cobTaobao
            // 
            this.cobTaobao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTaobao.FormattingEnabled = true;
            this.cobTaobao.Location = new System.Drawing.Point(27, 6);
            this.cobTaobao.Name = "cobTaobao";
            this.cobTaobao.Size = new System.Drawing.Size(121, 20);
            this.cobTaobao.TabIndex = 3;
            this.cobTaobao.SelectedIndexChanged += new System.EventHandler(this.cobTaobao_SelectedIndexChanged);
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = true;
            this.lblExportType.Location = new System.Drawing.Point(79, 16);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.ShowSuffix = true;
            this.lblExportType.Size = new System.Drawing.Size(59, 12);
            this.lblExportType.SuffixColor = System.Drawing.Color.Red;
            this.lblExportType.SuffixText = "*";
            this.lblExportType.TabIndex = 100;
            this.lblExportType.Text = "导出类型*";
            // 
            // btnBrowserFile
            // 
            this.btnBrowserFile.Location = new System.Drawing.Point(557, 48);
            this.btnBrowserFile.Name = "btnBrowserFile";
            this.btnBrowserFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserFile.TabIndex = 1;
            this.btnBrowserFile.Text = "浏览...";
            this.btnBrowserFile.UseVisualStyleBackColor = true;
            this.btnBrowserFile.Click += new System.EventHandler(this.btnBrowserFile_Click);
            // 
            // txtFileAddress
            // 
            this.txtFileAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileAddress.Location = new System.Drawing.Point(158, 49);
            this.txtFileAddress.Name = "txtFileAddress";
            this.txtFileAddress.ReadOnly = true;
            this.txtFileAddress.ShowWaterMark = false;
            this.txtFileAddress.Size = new System.Drawing.Size(384, 21);
            this.txtFileAddress.TabIndex = 16;
            this.txtFileAddress.TabStop = false;
            this.txtFileAddress.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFileAddress.WaterMarkText = "";
            // 
            // lblFileAddress
            // 
            this.lblFileAddress.AutoSize = true;
            this.lblFileAddress.Location = new System.Drawing.Point(55, 53);
            this.lblFileAddress.Name = "lblFileAddress";
            this.lblFileAddress.ShowSuffix = true;
            this.lblFileAddress.Size = new System.Drawing.Size(83, 12);
            this.lblFileAddress.SuffixColor = System.Drawing.Color.Red;
            this.lblFileAddress.SuffixText = "*";
            this.lblFileAddress.TabIndex = 101;
            this.lblFileAddress.Text = "文件保存位置*";
            // 
            // lblShops
            // 
            this.lblShops.AutoSize = true;
            this.lblShops.Location = new System.Drawing.Point(19, 89);
            this.lblShops.Name = "lblShops";
            this.lblShops.ShowSuffix = true;
            this.lblShops.Size = new System.Drawing.Size(119, 12);
            this.lblShops.SuffixColor = System.Drawing.Color.Red;
            this.lblShops.SuffixText = "*";
            this.lblShops.TabIndex = 102;
            this.lblShops.Text = "需要导出商品的网店*";
            // 
            // tipExportAll
            // 
            this.tipExportAll.AutomaticDelay = 200;
            this.tipExportAll.AutoPopDelay = 5000;
            this.tipExportAll.InitialDelay = 0;
            this.tipExportAll.IsBalloon = true;
            this.tipExportAll.ReshowDelay = 40;
            // 
            // tipExportCustom
            // 
            this.tipExportCustom.AutomaticDelay = 200;
            this.tipExportCustom.AutoPopDelay = 5000;
            this.tipExportCustom.InitialDelay = 0;
            this.tipExportCustom.IsBalloon = true;
            this.tipExportCustom.ReshowDelay = 40;
            // 
            // pannelShops
            // 
            this.pannelShops.Controls.Add(this.cobAmazon);
            this.pannelShops.Controls.Add(this.picAmazon);
            this.pannelShops.Controls.Add(this.cobPinju);
            this.pannelShops.Controls.Add(this.picPinju);
            this.pannelShops.Controls.Add(this.picTaobao);
            this.pannelShops.Controls.Add(this.cobRalsavel);
            this.pannelShops.Controls.Add(this.picRalsavel);
            this.pannelShops.Controls.Add(this.cobTaobao);
            this.pannelShops.Location = new System.Drawing.Point(157, 81);
            this.pannelShops.Name = "pannelShops";
            this.pannelShops.Size = new System.Drawing.Size(473, 90);
            this.pannelShops.TabIndex = 103;
            // 
            // cobAmazon
            // 
            this.cobAmazon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobAmazon.FormattingEnabled = true;
            this.cobAmazon.Location = new System.Drawing.Point(27, 61);
            this.cobAmazon.Name = "cobAmazon";
            this.cobAmazon.Size = new System.Drawing.Size(121, 20);
            this.cobAmazon.TabIndex = 8;
            this.cobAmazon.SelectedIndexChanged += new System.EventHandler(this.cobAmazon_SelectedIndexChanged);
            // 
            // picAmazon
            // 
            this.picAmazon.Image = global::NetShop.Client.Properties.Resources.amazon;
            this.picAmazon.Location = new System.Drawing.Point(2, 63);
            this.picAmazon.Name = "picAmazon";
            this.picAmazon.Size = new System.Drawing.Size(19, 17);
            this.picAmazon.TabIndex = 9;
            this.picAmazon.TabStop = false;
            // 
            // cobPinju
            // 
            this.cobPinju.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobPinju.FormattingEnabled = true;
            this.cobPinju.Location = new System.Drawing.Point(209, 8);
            this.cobPinju.Name = "cobPinju";
            this.cobPinju.Size = new System.Drawing.Size(121, 20);
            this.cobPinju.TabIndex = 6;
            this.cobPinju.Visible = false;
            this.cobPinju.SelectedIndexChanged += new System.EventHandler(this.cobPinju_SelectedIndexChanged);
            // 
            // picPinju
            // 
            this.picPinju.Image = global::NetShop.Client.Properties.Resources.品聚ICO;
            this.picPinju.Location = new System.Drawing.Point(184, 10);
            this.picPinju.Name = "picPinju";
            this.picPinju.Size = new System.Drawing.Size(19, 17);
            this.picPinju.TabIndex = 7;
            this.picPinju.TabStop = false;
            this.picPinju.Visible = false;
            // 
            // ExportFirstStepUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pannelShops);
            this.Controls.Add(this.lblShops);
            this.Controls.Add(this.lblFileAddress);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblExportType);
            this.Controls.Add(this.btnBrowserFile);
            this.Controls.Add(this.txtFileAddress);
            this.Controls.Add(this.cmbExportType);
            this.Name = "ExportFirstStepUC";
            this.Size = new System.Drawing.Size(730, 400);
            this.Load += new System.EventHandler(this.BakFirstStep_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRalsavel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTaobao)).EndInit();
            this.pannelShops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAmazon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPinju)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyButton btnBrowserFile;
        private NetShop.Controls.MyTextBox txtFileAddress;
        private NetShop.Controls.MyLabel lblExportType;
        private System.Windows.Forms.ComboBox cmbExportType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.PictureBox picRalsavel;
        private System.Windows.Forms.PictureBox picTaobao;
        private System.Windows.Forms.ComboBox cobRalsavel;
        private System.Windows.Forms.ComboBox cobTaobao;
        private NetShop.Controls.MyLabel lblFileAddress;
        private NetShop.Controls.MyLabel lblShops;
        private NetShop.Controls.MyToolTip tipExportAll;
        private NetShop.Controls.MyToolTip tipExportCustom;
        private NetShop.Controls.MyPanel pannelShops;
        private System.Windows.Forms.ComboBox cobPinju;
        private System.Windows.Forms.PictureBox picPinju;
        private System.Windows.Forms.ComboBox cobAmazon;
        private System.Windows.Forms.PictureBox picAmazon;
    }
}
