/*
 * A dialog that shows product validation messages as a numbered list and reports how many there
 * are. The array constructor first runs the parameterless one, which builds the controls. It then
 * fills the read-only text box and sets the count in the label. Vertical scrolling is turned on
 * either by the entry count in the constructor or by the line count at Load.
 */
using NetShop.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class PropSumValidateMessageForm : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private MyButton btnOk;
        private MyLabel myLabel1;
        private MyTextBox myTextBox1;
        private MyGroupBox myGroupBox1;

        public PropSumValidateMessageForm()
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
        }

        public PropSumValidateMessageForm(string[] arr)
            : this()
        {
            // Counts only the non-empty entries. That number is shown in the label and decides
            // scrolling.
            int effArrayCount = 0;

            for (int i = 0; i < arr.Length; i++)
            {
                if (!string.IsNullOrEmpty(arr[i]))
                {
                    effArrayCount++;
                    // Numbers follow each entry's position in the array, so skipped entries leave
                    // gaps. For example, {"a", "", "b"} gives "(1): a", a blank line, then "(3):
                    // b".
                    myTextBox1.Text += "(" + (i + 1) + "): " + arr[i] + Environment.NewLine;
                    // A blank line separates entries. It is left off only after the array's last
                    // element, so if that element is empty, the last shown entry still gets one.
                    if (i != arr.Length -1)
                    {
                        this.myTextBox1.Text += Environment.NewLine;
                    }
                }
            }

            this.myLabel1.Text = "您的商品有 " + effArrayCount + " 项信息没有填写正确：";

            // With more than seven entries, the text box may not fit them all at its fixed
            // 179-pixel height.
            if (effArrayCount > 7)
            {
                this.myTextBox1.ScrollBars = ScrollBars.Vertical;
            }

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.OK;

        }

        private void PropSumValidateMessageForm_Load(object sender, EventArgs e)
        {
            // Lines includes the blank separator lines, so four entries already give at least
            // seven lines and turn scrolling on.
            if (this.myTextBox1.Lines.Length >= 7)
            {
                this.myTextBox1.ScrollBars = ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropSumValidateMessageForm));
            this.btnOk = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myTextBox1 = new NetShop.Controls.MyTextBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(350, 229);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.Location = new System.Drawing.Point(12, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(213, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "您的商品有如下信息没有填写正确：";
            // 
            // myTextBox1
            // 
            this.myTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.myTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myTextBox1.Location = new System.Drawing.Point(14, 44);
            this.myTextBox1.Multiline = true;
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.ReadOnly = true;
            this.myTextBox1.Size = new System.Drawing.Size(411, 179);
            this.myTextBox1.TabIndex = 3;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Location = new System.Drawing.Point(14, 221);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(411, 2);
            this.myGroupBox1.TabIndex = 26;
            this.myGroupBox1.TabStop = false;
            // 
            // PropSumValidateMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(437, 264);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.myTextBox1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnOk);
            this.Name = "PropSumValidateMessageForm";
            this.ShowInTaskbar = false;
            this.Text = "商品信息填写不完整";
            this.Load += new System.EventHandler(this.PropSumValidateMessageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
