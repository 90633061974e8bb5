/*
 * Editor for a product's five bullet-point features and its text description, moving them between
 * two Entity objects and the text boxes. SetDataByEntity fills the boxes, and GetDataByEntity
 * writes the trimmed text back under the same keys. A label tracks how much description space
 * remains, and ClearData empties every input control, including nested ones.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class AmazonProductDescAndFeatureUCL : UserControl
    {
        public AmazonProductDescAndFeatureUCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The keys match those read in SetDataByEntity, so a round trip keeps each value apart
        /// from leading and trailing whitespace. Both entities must be non-null, because they are
        /// indexed directly.
        /// </summary>
        public void GetDataByEntity(ref Entity itemContent, ref Entity itemKeyWords)
        {
            itemKeyWords["bulletPint1"] = txtBulletPint1.Text.Trim();
            itemKeyWords["bulletPint2"] = txtBulletPint2.Text.Trim();
            itemKeyWords["bulletPint3"] = txtBulletPint3.Text.Trim();
            itemKeyWords["bulletPint4"] = txtBulletPint4.Text.Trim();
            itemKeyWords["bulletPint5"] = txtBulletPint5.Text.Trim();


            itemContent["content"] = txtItemContent.Text.Trim();
        }

        public void SetDataByEntity(Entity itemContent,Entity itemKeyWords)
        {
            // A null entity blanks its boxes, so values from a previously shown product are not
            // left on screen.
            if (itemKeyWords != null)
            {
                txtBulletPint1.Text = itemKeyWords.GetString("bulletPint1");
                txtBulletPint2.Text = itemKeyWords.GetString("bulletPint2");
                txtBulletPint3.Text = itemKeyWords.GetString("bulletPint3");
                txtBulletPint4.Text = itemKeyWords.GetString("bulletPint4");
                txtBulletPint5.Text = itemKeyWords.GetString("bulletPint5");
            }
            else
            {
                txtBulletPint1.Text = "";
                txtBulletPint2.Text = "";
                txtBulletPint3.Text = "";
                txtBulletPint4.Text = "";
                txtBulletPint5.Text = "";
            }
            if (itemContent != null)
            {
                txtItemContent.Text = itemContent.GetString("content");
            }
            else
            {
                txtItemContent.Text = "";
            }
        }

        #region 刊登描述
        private void txtItemContent_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including text set by SetDataByEntity.
            lbItemContent.Text = GetCharNum(txtItemContent.Text, 1300);
        }

        private string GetCharNum(string charStr, int allCount)
        {
            // Counts bytes in the system default encoding, not characters. With a double-byte code
            // page such as GBK, "ab中" is 4 bytes and shows "还剩 1296 个字符". The figure drops below
            // zero once the 1300-byte limit is passed.
            int length = System.Text.Encoding.Default.GetBytes(charStr).Length;
            return "还剩 " + (allCount - length) + " 个字符";
        }
        #endregion

        #region 清空所有数据
        public void ClearData()
        {
            ClearData(this.Controls);
        }

        private void ClearData(Control.ControlCollection cols)
        {
            // Each input type is reset in its own way, and FlowLayoutPanel children are removed
            // rather than reset. Any other control, such as a label or container, is searched
            // recursively, so inputs nested inside containers are cleared as well.
            foreach (Control c in cols)
            {
                if (c is MyComboBox)
                {
                    (c as MyComboBox).SelectedIndex = -1;
                    (c as MyComboBox).Text = string.Empty;
                }
                else if (c is MyTextBox)
                {
                    (c as MyTextBox).Clear();
                }
                else if (c is MyCheckBox)
                {
                    (c as MyCheckBox).Checked = false;
                }
                else if (c is FlowLayoutPanel)
                {
                    (c as FlowLayoutPanel).Controls.Clear();
                }
                else if (c is MyPictureBox)
                {
                    (c as MyPictureBox).ImageLocation = null;
                }
                else
                {
                    ClearData(c.Controls);
                }
            }
        }
        #endregion
    }
}
