/*
 * A dialog that asks whether deleting a product stays in this system or also removes it from the
 * online shops. The constructor preselects a radio button from the saved user setting SyncNetshop.
 * OK writes the chosen mode back to that setting and puts a DeleteMode value in Tag, so callers
 * read Tag after ShowDialog returns OK. CountTreeNodeEventArgs, defined here too, carries one
 * node-key string.
 */
using System;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class DeleteProductPromptForm : BaseDialog
    {

        public DeleteProductPromptForm()
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            string del = GetUserConfig("NetshopClient", "DeleteProduct", "SyncNetshop", "false");
            // Only the exact string "false" selects local-only; any other stored value selects the
            // online option.
            if (del == "false")
            {
                rdoDelLocalSys.Checked = true;
            }
            else
            {
                rdoDelInternet.Checked = true;
            }
        }

        public DeleteProductPromptForm(string shopName)
            : this()
        {
            // A null or empty shopName keeps the designer's all-shops message.
            if (!string.IsNullOrEmpty(shopName))
            {
                lblMessage.Text = "将商品从网店《" + shopName + "》中删除！";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdoDelLocalSys.Checked)
            {
                SetUserConfig("NetshopClient", "DeleteProduct", "SyncNetshop", "false");

                this.Tag = DeleteMode.LocalSys;
            }
            if (rdoDelInternet.Checked)
            {
                SetUserConfig("NetshopClient", "DeleteProduct", "SyncNetshop", "true");

                this.Tag = DeleteMode.Internet;
            }
            // For a modal dialog, setting DialogResult also closes it.
            this.DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
    }
    #region 商品管理相关类

    public class CountTreeNodeEventArgs : EventArgs
    {
        private string nodekey;

        public string NodeKey
        {
            get { return nodekey; }
            set { nodekey = value; }
        }
    }


    #endregion
}
