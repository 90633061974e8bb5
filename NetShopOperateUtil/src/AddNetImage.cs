/*
 * Dialog that collects a network image URL from the user. The test button only checks the trimmed
 * text with DataDetect.IsValidUrl and reports the result in a message box. The insert button
 * passes the trimmed, non-empty text to the AddNetPhoto callback and closes the form. The form
 * keeps no result of its own, so the owner must assign AddNetPhoto before the user can press
 * insert.
 */
using System;
using System.Windows.Forms;
using NetShop.Controls;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public class AddNetImage : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer components are released only on explicit disposal; the base Form then releases
        /// its own resources in both cases.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNetImage));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtPicUrl = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnTestPic = new NetShop.Controls.MyButton();
            this.btnInsert = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(10, 8);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(113, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "请输入网络图片地址";
            // 
            // txtPicUrl
            // 
            this.txtPicUrl.Location = new System.Drawing.Point(12, 24);
            this.txtPicUrl.Multiline = true;
            this.txtPicUrl.Name = "txtPicUrl";
            this.txtPicUrl.Size = new System.Drawing.Size(379, 52);
            this.txtPicUrl.TabIndex = 1;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(8, 79);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(275, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "(示例：http://img.shoptool.example/pics/test.jpg)";
            // 
            // btnTestPic
            // 
            this.btnTestPic.Location = new System.Drawing.Point(124, 100);
            this.btnTestPic.Name = "btnTestPic";
            this.btnTestPic.Size = new System.Drawing.Size(90, 23);
            this.btnTestPic.TabIndex = 3;
            this.btnTestPic.Text = "测试图片可用性";
            this.btnTestPic.UseVisualStyleBackColor = true;
            this.btnTestPic.Click += new System.EventHandler(this.btnTestPic_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(227, 100);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "插入";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(315, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddNetImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 135);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnTestPic);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtPicUrl);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(409, 167);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(409, 167);
            this.Name = "AddNetImage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加网络图片";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private MyLabel myLabel1;
        private MyTextBox txtPicUrl;
        private MyLabel myLabel2;
        private MyButton btnTestPic;
        private MyButton btnInsert;
        private MyButton btnClose;
        /// <summary>
        /// 添加网络图片时传递的委托
        /// </summary>
        public Action<string> AddNetPhoto;
        /// <summary>
        /// 添加网络图片
        /// </summary>
        public AddNetImage()
        {
            this.InitializeComponent();
            // Replaces the designer defaults with the shared application icon from
            // LoginOnLine.GetIcon.
            this.Icon = LoginOnLine.GetIcon();
        }
        /// <summary>
        /// 测试图片是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestPic_Click(object sender, EventArgs e)
        {
            // Trimming first means input made only of spaces counts as empty and gets the
            // enter-URL prompt instead of a validity check.
            string url = this.txtPicUrl.Text.Trim();
            if (!string.IsNullOrEmpty(url))
            {
                if (!DataDetect.IsValidUrl(url, true))
                {
                    MessageBox.Show("该图片地址无效，请重新输入URL地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("该图片地址有效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("请输入图片的URL地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
             // Insert only requires non-empty text and does not call IsValidUrl, so an address
             // that was never tested is passed on as typed.
             string url = this.txtPicUrl.Text.Trim();
            if (!string.IsNullOrEmpty(url))
            {
                // The callback runs before Close, so the receiver gets the URL while this form is
                // still open.
                AddNetPhoto(url);
                this.Close();
            }
            else
            {
                MessageBox.Show("请输入图片的URL地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
