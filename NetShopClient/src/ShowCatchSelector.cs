/*
 * A choice dialog for how goods are fetched: with the online tool from the shop, which is
 * preselected, or by item link in the built-in fetch form. OK always closes the dialog with OK.
 * When "no more show" is ticked, OK first stores two user settings. Cancel closes without storing
 * anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 抓取商品的方式：从甩手掌柜抓取（内置抓取窗体）或从店铺抓取（在线工具）；
    /// 勾选不再显示时记住选择（NetShopSynch/Basic/RenrafenCatchDialog、IsCatchFromRenrafen）
    /// </summary>
    public class ShowCatchSelector : Form
    {
        public MyRadioButton FromRenrafen;
        private MyRadioButton fromShop;
        private MyCheckBox chkNoShow;
        private MyButton btnOk;
        private MyButton btnCancel;

        public ShowCatchSelector()
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.chkNoShow.Checked)
            {
                BaseController controller = new BaseController();
                controller.SetUserConfig("NetShopSynch", "Basic", "RenrafenCatchDialog", "true");
                // Stored as "true" or "false" in lower case. fromShop needs no setting of its own
                // because the two radio buttons exclude each other.
                controller.SetUserConfig("NetShopSynch", "Basic", "IsCatchFromRenrafen", this.FromRenrafen.Checked.ToString().ToLower());
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.FromRenrafen = new MyRadioButton();
            this.fromShop = new MyRadioButton();
            this.chkNoShow = new MyCheckBox();
            this.btnOk = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();

            this.fromShop.AutoSize = true;
            this.fromShop.Checked = true;
            this.fromShop.Location = new Point(24, 18);
            this.fromShop.Text = "用甩手在线工具从店铺抓取商品";

            this.FromRenrafen.AutoSize = true;
            this.FromRenrafen.Location = new Point(24, 44);
            this.FromRenrafen.Text = "在甩手掌柜中按商品链接抓取商品";

            this.chkNoShow.AutoSize = true;
            this.chkNoShow.Location = new Point(24, 80);
            this.chkNoShow.Text = "不再显示";

            this.btnOk.Location = new Point(130, 76);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(211, 76);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(304, 116);
            this.Controls.AddRange(new Control[] { this.fromShop, this.FromRenrafen, this.chkNoShow, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowCatchSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "抓取商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
