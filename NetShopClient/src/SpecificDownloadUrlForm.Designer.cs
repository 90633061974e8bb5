namespace NetShop.Client
{
    partial class SpecificDownloadUrlForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificDownloadUrlForm));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTaoBao = new System.Windows.Forms.Button();
            this.btnRalsaVel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtAddressUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrlList = new NetShop.Controls.MyTextBox();
            this.btnClose = new NetShop.Controls.MyButton();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.linkBtnHelpPro = new NetShop.Controls.MyLinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.myPictureBox2 = new NetShop.Controls.MyPictureBox();
            this.myPictureBox3 = new NetShop.Controls.MyPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(62, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "您可以直接打开";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(37, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "系统可以抓取的商品链接地址的前缀如下：";
            // 
            // btnTaoBao
            // 
            this.btnTaoBao.Location = new System.Drawing.Point(157, 46);
            this.btnTaoBao.Name = "btnTaoBao";
            this.btnTaoBao.Size = new System.Drawing.Size(71, 23);
            this.btnTaoBao.TabIndex = 1;
            this.btnTaoBao.Text = "淘宝网";
            this.btnTaoBao.UseVisualStyleBackColor = true;
            this.btnTaoBao.Click += new System.EventHandler(this.btnTaoBao_Click);
            // 
            // btnRalsaVel
            // 
            this.btnRalsaVel.Location = new System.Drawing.Point(234, 46);
            this.btnRalsaVel.Name = "btnRalsaVel";
            this.btnRalsaVel.Size = new System.Drawing.Size(71, 23);
            this.btnRalsaVel.TabIndex = 2;
            this.btnRalsaVel.Text = "拍拍网";
            this.btnRalsaVel.UseVisualStyleBackColor = true;
            this.btnRalsaVel.Click += new System.EventHandler(this.btnRalsaVel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(516, 99);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(77, 34);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "抓取该商品";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtAddressUrl
            // 
            this.txtAddressUrl.Location = new System.Drawing.Point(37, 99);
            this.txtAddressUrl.Multiline = true;
            this.txtAddressUrl.Name = "txtAddressUrl";
            this.txtAddressUrl.Size = new System.Drawing.Size(473, 58);
            this.txtAddressUrl.TabIndex = 5;
            this.txtAddressUrl.Click += new System.EventHandler(this.txtAddressUrl_Click);
            this.txtAddressUrl.Leave += new System.EventHandler(this.txtAddressUrl_Leave);
            this.txtAddressUrl.Enter += new System.EventHandler(this.txtAddressUrl_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "也可以输入特定商品的链接地址，然后抓取该商品";
            // 
            // txtUrlList
            // 
            this.txtUrlList.Location = new System.Drawing.Point(39, 175);
            this.txtUrlList.Multiline = true;
            this.txtUrlList.Name = "txtUrlList";
            this.txtUrlList.ReadOnly = true;
            this.txtUrlList.ShowWaterMark = false;
            this.txtUrlList.Size = new System.Drawing.Size(471, 146);
            this.txtUrlList.TabIndex = 12;
            this.txtUrlList.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtUrlList.WaterMarkText = "";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(516, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(24, 10);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 14;
            this.myPictureBox1.TabStop = false;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Location = new System.Drawing.Point(49, 17);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(449, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 13;
            this.myLabel1.Text = "您可以将淘宝、拍拍上的任何商品抓取到本系统，修改后再上传到自己的网店销售。";
            // 
            // linkBtnHelpPro
            // 
            this.linkBtnHelpPro.AutoSize = true;
            this.linkBtnHelpPro.Location = new System.Drawing.Point(504, 17);
            this.linkBtnHelpPro.Name = "linkBtnHelpPro";
            this.linkBtnHelpPro.Size = new System.Drawing.Size(89, 12);
            this.linkBtnHelpPro.TabIndex = 15;
            this.linkBtnHelpPro.TabStop = true;
            this.linkBtnHelpPro.Text = "如何抓取商品？";
            this.linkBtnHelpPro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBtnHelpPro_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(311, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "查找并抓取任何您满意的商品";
            // 
            // myPictureBox2
            // 
            this.myPictureBox2.Image = global::NetShop.Client.Properties.Resources.num1;
            this.myPictureBox2.Location = new System.Drawing.Point(37, 49);
            this.myPictureBox2.Name = "myPictureBox2";
            this.myPictureBox2.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox2.TabIndex = 17;
            this.myPictureBox2.TabStop = false;
            // 
            // myPictureBox3
            // 
            this.myPictureBox3.Image = global::NetShop.Client.Properties.Resources.num2;
            this.myPictureBox3.Location = new System.Drawing.Point(37, 80);
            this.myPictureBox3.Name = "myPictureBox3";
            this.myPictureBox3.Size = new System.Drawing.Size(16, 16);
            this.myPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox3.TabIndex = 18;
            this.myPictureBox3.TabStop = false;
            // 
            // SpecificDownloadUrlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 333);
            this.Controls.Add(this.myPictureBox3);
            this.Controls.Add(this.myPictureBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.linkBtnHelpPro);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtUrlList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnTaoBao);
            this.Controls.Add(this.btnRalsaVel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtAddressUrl);
            this.Controls.Add(this.label1);
            this.Name = "SpecificDownloadUrlForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "抓取商品";
            this.Load += new System.EventHandler(this.SpecificDownloadUrlForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpecificDownloadUrlForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTaoBao;
        private System.Windows.Forms.Button btnRalsaVel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtAddressUrl;
        private System.Windows.Forms.Label label1;
        private NetShop.Controls.MyTextBox txtUrlList;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLinkLabel linkBtnHelpPro;
        private System.Windows.Forms.Label label4;
        private NetShop.Controls.MyPictureBox myPictureBox2;
        private NetShop.Controls.MyPictureBox myPictureBox3;
        private NetShop.Client.Controller.WebBrowserController webBrowserController;
    }
}
