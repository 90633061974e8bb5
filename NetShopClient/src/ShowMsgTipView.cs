/*
 * A modal dialog that tells the user how many items they selected for conversion and how many free
 * copies will remain today. It reports the user's choice through DialogResult: OK, Cancel, or No
 * when the link is clicked. The check box saves a per-user setting as soon as it is toggled.
 */
namespace NetShop.Client
{
    using NetShop.OperateUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ShowMsgTipView : BaseDialog
    {
        private Button btnCancel;
        private Button btnOK;
        private CheckBox ckTip;
        private IContainer components;
        private Label label1;
        private Label lbl1;
        private LinkLabel lnkPay;

        public ShowMsgTipView(int selectCount, int limitNow)
        {
            this.InitializeComponent();
            // Subtracts this selection from today's remaining allowance before display, e.g. 20
            // left with 5 selected shows 15.
            limitNow -= selectCount;
            this.ShowView(selectCount, limitNow);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void ckTip_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is written on every toggle, not on close, so it persists even if the
            // user then cancels.
            if (this.ckTip.Checked)
            {
                UserConfig.SetUserConfig("SnatchConfig", "ShowTipMsgView", LoginOnLine.CurLoginUser.UserName, "true");
            }
            else
            {
                UserConfig.SetUserConfig("SnatchConfig", "ShowTipMsgView", LoginOnLine.CurLoginUser.UserName, "false");
            }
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
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.ckTip = new CheckBox();
            this.lbl1 = new Label();
            this.lnkPay = new LinkLabel();
            this.label1 = new Label();
            base.SuspendLayout();
            this.btnOK.Location = new Point(0x6a, 0x6f);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x45, 0x17);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "【 确定】";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(0xbf, 0x6f);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x45, 0x17);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "【 取消】";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ckTip.Location = new Point(11, 0x8f);
            this.ckTip.Name = "ckTip";
            this.ckTip.Size = new Size(0x67, 0x13);
            this.ckTip.TabIndex = 10;
            this.ckTip.Text = "下次不再提示";
            this.ckTip.CheckedChanged += new EventHandler(this.ckTip_CheckedChanged);
            this.lbl1.Location = new Point(0x1a, 0x1a);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(0x13a, 0x21);
            this.lbl1.TabIndex = 11;
            this.lbl1.Text = "label1";
            this.lnkPay.AutoSize = true;
            this.lnkPay.Location = new Point(0x8b, 0x4a);
            this.lnkPay.Name = "lnkPay";
            this.lnkPay.Size = new Size(0x35, 12);
            this.lnkPay.TabIndex = 12;
            this.lnkPay.TabStop = true;
            this.lnkPay.Text = "订购服务";
            this.lnkPay.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPay_LinkClicked);
            this.label1.Location = new Point(0x1a, 0x3c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x13a, 0x22);
            this.label1.TabIndex = 13;
            this.label1.Text = "    2.您也可以选择订购【抓取商品服务】，以去除每天抓取商品数量限制。";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x178, 0xbb);
            base.ControlBox = false;
            base.Controls.Add(this.lnkPay);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lbl1);
            base.Controls.Add(this.ckTip);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.MaximumSize = new Size(0x17e, 0xd7);
            base.MinimumSize = new Size(0x17e, 0xd7);
            base.Name = "ShowMsgTipView";
            this.Text = "订购提示";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lnkPay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No is returned here so the caller can tell a click on the link apart from OK and
            // Cancel.
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        private void ShowView(int selectCount, int limitNow)
        {
            this.lbl1.Text = "    1.当前您选中了" + selectCount + "条商品进行转换，单击【确定】后，今日您剩余的免费复制条数为" + limitNow + "。";
        }
    }
}
