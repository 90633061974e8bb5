/*
 * Lets the user replace a product's seller code. The constructor stores the record id, product id
 * and current code, and Load shows the current code in the read-only box. The commit button trims
 * the new code, checks it locally and then through the controller, and only then saves it. A
 * successful save puts the returned entity in Tag and sets DialogResult to OK; a failed save sets
 * Cancel; a failed check only shows its message and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Client;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class ChangeSellerCodeForm : Form
    {
        /// <summary>
        /// The duplicate-code check and the save both go through this controller.
        /// </summary>
        private NetShop.Client.Controller.ChangeNameController presenter = new ChangeNameController();
        private string id,prd_id,prd_sellCode;
        public ChangeSellerCodeForm(string id, string prd_id, string prd_sellCode)
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            this.id = id;
            this.prd_id = prd_id;
            this.prd_sellCode = prd_sellCode;
        }

        private void ChangeSellerCodeForm_Load(object sender, EventArgs e)
        {
            txt_oldSellerCode.Text = prd_sellCode;
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            string newSellerCode = txt_newSellerCode.Text.Trim();
            bool isSuccess = true;
            string msg = null;
            //验证的同时防止改同名
            isSuccess = CheckSellerCode(newSellerCode, out msg);
            if (isSuccess)
            {
                DataUtil.Entity entity = null;
                // A true result is the only case that leaves a value in Tag for the caller.
                isSuccess = presenter.SaveProductSellerCode(id, prd_id, newSellerCode, out entity);
                if (isSuccess)
                {
                    MessageBox.Show("商家编号修改成功。", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Tag = entity;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    MessageBox.Show("商家编号修改失败。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(msg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        /// <summary>
        /// 检查新商家编码是否符合要求
        /// </summary>
        /// <param name="newSellerCode"></param>
        /// <returns></returns>
        private bool CheckSellerCode(string newSellerCode, out string msg)
        {
            bool isSuccess = true;
            msg = null;
            // The checks run in a fixed order, so a new code equal to the old one reports "same"
            // even when it is also empty.
            if(this.prd_sellCode == newSellerCode){
                msg = "新商家编码不能与原商家编码相同  ";
                isSuccess = false;
            }
            else if (string.IsNullOrEmpty(newSellerCode))
            {
                msg = "新商家编码不能为空  ";
                isSuccess = false;
            }
            else if (System.Text.Encoding.Default.GetByteCount(newSellerCode) > 100)
            {
                msg = "商家编码不能大于50个汉字或100个字节";
                isSuccess = false;
            }
            // The remote duplicate query runs only after every local check passes, and any count
            // above zero rejects the code.
            if (isSuccess)
            {
                int cnt = this.presenter.CheckSellerCode(this.prd_id, newSellerCode);
                if (cnt > 0)
                {
                    msg = "已存在商品编码为“" + newSellerCode + "”的商品";
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txt_newName_TextChanged(object sender, EventArgs e)
        {
            // The live counter uses the same byte count as the commit check, on the untrimmed
            // text: "ab中" shows 4 under a double-byte code page.
            lb_message.Text = "你已输入" + System.Text.Encoding.Default.GetByteCount(txt_newSellerCode.Text.ToString()).ToString() + "个字符,商品编码小于100字符";
        }
    }
}
