using System;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    public partial class CheckTaobaoAuthCodeForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lkLoginSub = new System.Windows.Forms.LinkLabel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnManualGetToken = new System.Windows.Forms.Button();
            this.lnkManualGetAuthCodeHelp = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.lkLoginSub);
            this.splitContainer1.Panel2.Controls.Add(this.btnPaste);
            this.splitContainer1.Panel2.Controls.Add(this.btnManualGetToken);
            this.splitContainer1.Panel2.Controls.Add(this.lnkManualGetAuthCodeHelp);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.txtToken);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(995, 675);
            this.splitContainer1.SplitterDistance = 582;
            this.splitContainer1.TabIndex = 0;
            // 
            // lkLoginSub
            // 
            this.lkLoginSub.AutoSize = true;
            this.lkLoginSub.Location = new System.Drawing.Point(614, 65);
            this.lkLoginSub.Name = "lkLoginSub";
            this.lkLoginSub.Size = new System.Drawing.Size(125, 12);
            this.lkLoginSub.TabIndex = 16;
            this.lkLoginSub.TabStop = true;
            this.lkLoginSub.Text = "子帐号如何登录授权？";
            this.lkLoginSub.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkLoginSub_LinkClicked);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(12, 58);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(147, 23);
            this.btnPaste.TabIndex = 15;
            this.btnPaste.Text = "从剪切板粘贴";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnManualGetToken
            // 
            this.btnManualGetToken.Location = new System.Drawing.Point(747, 5);
            this.btnManualGetToken.Name = "btnManualGetToken";
            this.btnManualGetToken.Size = new System.Drawing.Size(108, 23);
            this.btnManualGetToken.TabIndex = 14;
            this.btnManualGetToken.Text = "手动获取授权码";
            this.btnManualGetToken.UseVisualStyleBackColor = true;
            this.btnManualGetToken.Click += new System.EventHandler(this.btnManualGetToken_Click);
            // 
            // lnkManualGetAuthCodeHelp
            // 
            this.lnkManualGetAuthCodeHelp.AutoSize = true;
            this.lnkManualGetAuthCodeHelp.Location = new System.Drawing.Point(861, 10);
            this.lnkManualGetAuthCodeHelp.Name = "lnkManualGetAuthCodeHelp";
            this.lnkManualGetAuthCodeHelp.Size = new System.Drawing.Size(125, 12);
            this.lnkManualGetAuthCodeHelp.TabIndex = 13;
            this.lnkManualGetAuthCodeHelp.TabStop = true;
            this.lnkManualGetAuthCodeHelp.Text = "如何手动获取授权码？";
            this.lnkManualGetAuthCodeHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkManualGetAuthCodeHelp_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(865, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(751, 58);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(12, 31);
            this.txtToken.Multiline = true;
            this.txtToken.Name = "txtToken";
            this.txtToken.ScrollBars = ScrollBars.Vertical;
            this.txtToken.Size = new System.Drawing.Size(971, 21);
            this.txtToken.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入上面网页中的授权码并单击右边的【确定】按钮";
            // 
            // CheckTaobaoAuthCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 675);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckTaobaoAuthCodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请在以下页面中登录淘宝，以完成授权。授权完成后，请单击左下方的【确定】按钮";
            this.Load += new System.EventHandler(this.CheckTokenForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckTokenForm_FormClosing);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnManualGetToken;
        private System.Windows.Forms.LinkLabel lnkManualGetAuthCodeHelp;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.LinkLabel lkLoginSub;

        private Entity _shop;
        private MyWebBrowser _wb;
    }
}
