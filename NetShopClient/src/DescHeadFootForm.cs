/*
 * Lets the user edit an HTML fragment in a dialog and returns the edited fragment through a
 * callback. The constructor stores the starting fragment and shop id. Load configures the editor
 * from the current login and wraps the fragment in html and body tags. OK copies the editor's
 * BodyHtml back into content, and FormClosing passes that content to EditCompleteCallBack only
 * when the result is OK.
 */
using System;
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public class DescHeadFootForm : BaseDialog
    {
        private int shopId;
        private string content;
        /// <summary>
        /// Must be assigned before the user presses OK, because FormClosing invokes it directly.
        /// </summary>
        public Action<string> EditCompleteCallBack;

        public DescHeadFootForm()
        {
            InitializeComponent();            
            this.Icon = LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before content and shopId
        /// are stored; both are read only later, in Load.
        /// </summary>
        public DescHeadFootForm(string content, int shopId)
            : this()
        {
            this.content = content;
            this.shopId = shopId;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {            
            // Content is overwritten before Close because Close raises FormClosing, which reads
            // it.
            content = this.htmlEditor1.BodyHtml;
            this.DialogResult = DialogResult.OK;
            this.Close();               
        }

        private void DescHeadFootForm_Load(object sender, EventArgs e)
        {
            htmlEditor1.PhotoSpaceUrl = WebServiceFactory.PhotoSpaceUrl + "?loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
            htmlEditor1.LogSequence = LoginOnLine.CurLoginUser.Sequence;
            htmlEditor1.ShopId = shopId;
            this.htmlEditor1.BodyHtml ="<html><body>" + content + "</body></html>";
        }
        
        private void DescHeadFootForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                EditCompleteCallBack.Invoke(content);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescHeadFootForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.htmlEditor1 = new NetShop.OperateUtil.HtmlEditor();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(594, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(512, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // htmlEditor1
            // 
            this.htmlEditor1.BodyHtml = null;
            this.htmlEditor1.BodyText = null;
            this.htmlEditor1.EditorBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.htmlEditor1.EditorForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.htmlEditor1.FontSize = NetShop.OperateUtil.FontSize.Three;
            this.htmlEditor1.Location = new System.Drawing.Point(12, 11);
            this.htmlEditor1.LogSequence = null;
            this.htmlEditor1.Name = "htmlEditor1";
            this.htmlEditor1.PhotoSpaceUrl = null;
            this.htmlEditor1.Size = new System.Drawing.Size(657, 453);
            this.htmlEditor1.TabIndex = 1;
            // 
            // DescHeadFootForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 504);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.htmlEditor1);
            this.Name = "DescHeadFootForm";
            this.ShowInTaskbar = false;
            this.Text = "商品描述前后缀编辑";
            this.Load += new System.EventHandler(this.DescHeadFootForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DescHeadFootForm_FormClosing);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private NetShop.OperateUtil.HtmlEditor htmlEditor1;
    }
}
