/*
 * Asks the user to confirm deleting products and reports the choice through DialogResult: Yes
 * means also delete images, OK means delete only the products, Cancel means abort. The image
 * choice is saved to the user config only when it differs from autoDelPic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class DeleteItemPromptForm : Form
    {
        public DeleteItemPromptForm()
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Compared with the checkbox on OK; the config is written only when the two differ.
        /// </summary>
        private bool autoDelPic = false;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var controller = new BaseController();
            if (cbDelete.Checked)
            {
                this.DialogResult = DialogResult.Yes;
                if (!autoDelPic)
                {
                    controller.SetUserConfig("NetShopClient", "DeleteProduct", "alsoDelPic", "true");
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                if (autoDelPic)
                {
                    controller.SetUserConfig("NetShopClient", "DeleteProduct", "alsoDelPic", "false");
                }
            }
            
        }

        /// <summary>
        /// Clears the checkbox on each load, so every prompt starts from "delete products only".
        /// </summary>
        private void DeleteItemPromptForm_Load(object sender, EventArgs e)
        {
            cbDelete.Checked = false;
        }
    }
}
