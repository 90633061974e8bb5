/*
 * Shows a fixed-size dialog with step-by-step instructions for changing virtual memory, in one
 * group box for XP and one for Windows 7, and closes when its single button is clicked.
 */
using NetShop.Controls;
using NetShop.OperateUtil;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class ShowEditMemoryForm : Form
    {
        private IContainer components;
        private MyButton btnClose;
        private MyGroupBox myGroupBox1;
        private MyGroupBox myGroupBox2;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private MyLabel myLabel3;
        private MyLabel myLabel4;

        public ShowEditMemoryForm()
        {
            this.InitializeComponent();
            // The icon comes from LoginOnLine after the designer setup, so it replaces any icon
            // set by InitializeComponent.
            this.Icon = LoginOnLine.GetIcon();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowEditMemoryForm));
            this.myLabel1 = new MyLabel();
            this.myLabel2 = new MyLabel();
            this.myGroupBox1 = new MyGroupBox();
            this.myGroupBox2 = new MyGroupBox();
            this.myLabel3 = new MyLabel();
            this.myLabel4 = new MyLabel();
            this.btnClose = new MyButton();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new Point(0x11, 0x1b);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(0x1d9, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "桌面右键单击我的电脑“属性”-在选项卡系统属性里选中“高级”-进入第一项“性能”";
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new Point(0x11, 0x34);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new Size(0x185, 12);
            this.myLabel2.SuffixColor = Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "按“设置”再选择“高级”“更改”，现在就进入了虚拟内存设置页面。";
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Location = new Point(10, 7);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new Size(0x21d, 0x56);
            this.myGroupBox1.TabIndex = 2;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "XP系统设置方法";
            this.myGroupBox2.Controls.Add(this.myLabel3);
            this.myGroupBox2.Controls.Add(this.myLabel4);
            this.myGroupBox2.Location = new Point(10, 0x71);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new Size(0x21d, 0x56);
            this.myGroupBox2.TabIndex = 3;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "WIN7系统设置方法";
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new Point(0x11, 0x1b);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new Size(0x1df, 12);
            this.myLabel3.SuffixColor = Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 0;
            this.myLabel3.Text = "桌面我的电脑右键，属性，单击左边“高级系统设置”，性能>设置...，高级，虚拟内存>";
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new Point(0x11, 0x34);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new Size(0x14f, 12);
            this.myLabel4.SuffixColor = Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 1;
            this.myLabel4.Text = "更改...，自动管理取消，自定义大小，设置，确定，退出重启";
            this.btnClose.Location = new Point(0x1dc, 0xd5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x17);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 0xf8);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.myGroupBox2);
            base.Controls.Add(this.myGroupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MaximumSize = new Size(0x236, 0x114);
            base.MinimizeBox = false;
            base.MinimumSize = new Size(0x236, 0x114);
            base.Name = "ShowEditMemoryForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改虚拟内存方法";
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
