/*
 * Batch-edits the "manufacturer" field of product entities. One of three radio buttons picks the
 * rewrite rule: add a prefix and suffix, find and replace, or replace the whole value. Each radio
 * button's Tag lists the controls it switches on. TrySave applies the chosen rule to each entity,
 * checks the result with CheckProductOfAmazon, and writes back either the new value or an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.Controls;


namespace NetShop.Client
{
    public partial class AmazonEditManufacturerUCL : BaseUC, IBatchEditCommonUCL
    {
        CheckProductOfAmazon checkProduct;

        public AmazonEditManufacturerUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();

            // Both handlers below cast Tag to Control[], so any radio button wired to them needs
            // an array here.
            rdoAdd.Tag = new Control[] { txtPrefix, txtSuffix, lblPrefix, lblSuffix };
            rdoFindAndReplace.Tag = new Control[] { txtFind, txtReplace, lblFind, lblReplace };
            rdoReplaceAll.Tag = new Control[] { txtReplaceAll };
            rdoAdd.CheckedChanged += rdoBtn_CheckedChanged;
            rdoAdd.EnabledChanged += rdoBtn_EnabledChanged;
            rdoFindAndReplace.CheckedChanged += rdoBtn_CheckedChanged;
            rdoFindAndReplace.EnabledChanged += rdoBtn_EnabledChanged;
            rdoReplaceAll.CheckedChanged += rdoBtn_CheckedChanged;
            rdoReplaceAll.EnabledChanged += rdoBtn_EnabledChanged;

            checkProduct = new CheckProductOfAmazon();
        }

        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            MyRadioButton rdo = (MyRadioButton)sender;
            foreach (Control control in (Control[])rdo.Tag)
            {
                control.Enabled = rdo.Checked;
            }
        }

        private void rdoBtn_EnabledChanged(object sender, EventArgs e)
        {
            MyRadioButton rdo = (MyRadioButton)sender;
            foreach (Control control in (Control[])rdo.Tag)
            {
                // An enabled radio button passes its checked state on to its controls; a disabled
                // one disables all of them.
                if (rdo.Enabled)
                {
                    control.Enabled = rdo.Checked;
                }
                else if (!rdo.Enabled)
                {
                    control.Enabled = rdo.Enabled;
                }
            }
        }

        #region IEditCommonUCL 成员

        /// <summary>
        /// checkResult keeps only the message of the last failing entity, while lstCheckFailIds
        /// gathers every failing id.
        /// </summary>
        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string upcEan = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            foreach (var item in lstNewBatchEditInfo)
            {
                upcEan = item.GetString("manufacturer");
                // If find-and-replace is chosen but the find box is blank, no branch matches and
                // the stored value is checked unchanged.
                if (rdoAdd.Checked)
                {
                    // The prefix and suffix are trimmed but the stored value is not: prefix " A ",
                    // value "X" and suffix "B" give "AXB".
                    upcEan = txtPrefix.Text.Trim() + upcEan + txtSuffix.Text.Trim();
                }
                else if (rdoFindAndReplace.Checked && txtFind.Text.Trim() != string.Empty)
                {
                    upcEan = upcEan.Replace(txtFind.Text.Trim(), txtReplace.Text.Trim());
                }
                else if (rdoReplaceAll.Checked)
                {
                    upcEan = txtReplaceAll.Text.Trim();
                }

                string resultInfo = checkProduct.CheckSpManufacturer(upcEan);
                // A null or empty result means the value passed the check.
                if (!string.IsNullOrEmpty(resultInfo))
                {
                    checkResult = resultInfo;
                    lstCheckFailIds.Add(item.GetInt("id"));
                    item["manufacturer"] = string.Empty;
                }
                else
                {
                    item["manufacturer"] = upcEan;
                }
            }
        }

        /// <summary>
        /// The selected radio button is left as it is.
        /// </summary>
        public void Reset()
        {
            txtPrefix.Clear();
            txtSuffix.Clear();
            txtFind.Clear();
            txtReplace.Clear();
            txtReplaceAll.Clear();
        }

        #endregion
    }
}
