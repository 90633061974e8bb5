/*
 * Shows an upgrade reminder with a button that opens a download page in the default browser, and a
 * checkbox whose state is saved to the user config as "RemainIEUpgrade" when OK closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Controls;
using NetShop.Common;

namespace NetShop.Client
{
    public class IECheckForm : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkBox1;
        private Button btnOk;
        private MyLabel myLabel1;
        private Label label3;
        private Label label4;
        private Label label5;
        private MyButton btnDownloadIE8;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IECheckForm));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDownloadIE8 = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(14, 137);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 16);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "以后不再提醒";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(257, 154);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Firebrick;
            this.myLabel1.Location = new System.Drawing.Point(15, 79);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(299, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 5;
            this.myLabel1.Text = "为保证你更加顺畅的使用甩手掌柜，请将IE升级至IE8！";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(323, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "     您当前使用的IE版本较低，其在运行过程中会消耗大量";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "的概率增大。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(323, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "CPU、内存等系统资源，从而导致甩手掌柜上传下载数据失败";
            // 
            // btnDownloadIE8
            // 
            this.btnDownloadIE8.Location = new System.Drawing.Point(15, 102);
            this.btnDownloadIE8.Name = "btnDownloadIE8";
            this.btnDownloadIE8.Size = new System.Drawing.Size(94, 25);
            this.btnDownloadIE8.TabIndex = 9;
            this.btnDownloadIE8.Text = "下载IE8";
            this.btnDownloadIE8.UseVisualStyleBackColor = false;
            this.btnDownloadIE8.Click += new System.EventHandler(this.btnDownloadIE8_Click);
            // 
            // IECheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 188);
            this.Controls.Add(this.btnDownloadIE8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.checkBox1);
            this.Name = "IECheckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "升级IE提醒";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public IECheckForm()
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }
        private void btnDownloadIE8_Click(object sender, EventArgs e)
        {
            string url = AppUtil.GetIE8DownloadUrl();
            // When no URL comes back, the click does nothing visible.
            if (!string.IsNullOrEmpty(url))
            {
                CommonMethod.OpenUrlUseDefaultBrowser(url);                            
            }                        
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The stored value is the inverse of the checkbox: ticking it writes "false", so a
            // checked box means no further reminders and an unchecked one writes "true".
            if (checkBox1.Checked)
            {
                SetUserConfig("NetShopClient", "Basic", "RemainIEUpgrade", "false");
            }
            else
            {
                SetUserConfig("NetShopClient", "Basic", "RemainIEUpgrade", "true");
            }
            this.Close();
        }
    }
}
