/*
 * Dialog that tells the user their shop is not connected to the official API, offers a link with
 * instructions, and lets them turn off future reminders. The link opens a configured address in
 * the default browser with the current user's Sequence appended. Confirming saves the reminder
 * choice through BaseController when the box is checked, then closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 提示
    /// </summary>
    public partial class TaoBaoApiPromtForm : Form
    {
        /// <summary>
        /// 控制器
        /// </summary>
        private NetShop.Client.Controller.BaseController controller = null;

        /// <summary>
        /// 店铺信息
        /// </summary>
        private string shopInfos = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shopInfos"></param>
        public TaoBaoApiPromtForm(string shopInfos)
        {
            this.shopInfos = shopInfos;
            InitializeComponent();

            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            controller = new NetShop.Client.Controller.BaseController();
            // Set after InitializeComponent, so this text replaces the designer's default label
            // text with the shop names passed in.
            this.lblInfo.Text = "您的淘宝店［" + shopInfos + "］未接入淘宝官方接口";
        }

        /// <summary>
        /// 链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NetShop.Client.MainUCL mainUCL = NetShop.Client.MainUCL.GetMainUCL();
            string defaultUrl = NetShop.OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "TaoBaoUserApi");
            // The current login's Sequence is added to the configured address as the secId
            // parameter.
            defaultUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(defaultUrl, "secId", NetShop.OperateUtil.LoginOnLine.CurLoginUser.Sequence);
            NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(defaultUrl);
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.chkRemind.Checked)
            {
                // A value of "false" is stored only when the box is checked; leaving it unchecked
                // writes nothing.
                controller.SetUserConfig("NetShopClient", "ReminderUseApi", "ReminderUseApi", "false");
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaoBaoApiPromtForm_Load(object sender, EventArgs e)
        {
        }
    }
}
