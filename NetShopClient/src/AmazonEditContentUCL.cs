/*
 * Batch-edits the content field of many items in one of three modes: add a prefix and suffix, find
 * and replace, or replace all. Each radio button's Tag holds the input controls it governs, and
 * two shared handlers keep those controls enabled only while their button is both checked and
 * enabled. TrySave applies the chosen mode to every item and runs the result through a length
 * check with a limit of 2000. Items that pass store the new text; items that fail have the field
 * blanked and their id recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NetShopEngine;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class AmazonEditContentUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Validator used by TrySave for the per-item length check.
        /// </summary>
        private CheckProductOfAmazon checkProduct;

        public AmazonEditContentUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();

            // Both handlers iterate Tag as Control[], so each button gets its array before any
            // handler is attached; a null Tag would throw inside the loop.
            this.rdoAdd.Tag = new Control[] { txtPrefix, txtSuffix, 
                                             lblPrefix, lblSuffix 
                                           };
            this.rdoFindAndReplace.Tag = new Control[] { txtFind, txtReplace, 
                                                         lblFind, lblReplace 
                                                       };
            this.rdoReplaceAll.Tag = new Control[] { txtReplaceAll };

            this.rdoAdd.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoAdd.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);

            this.rdoFindAndReplace.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoFindAndReplace.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);

            this.rdoReplaceAll.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoReplaceAll.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);

            checkProduct = new CheckProductOfAmazon();
        }

        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                ctrl.Enabled = rdo.Checked;
            }
        }

        /// <summary>
        /// A disabled button disables all its controls; once re-enabled, they follow its Checked
        /// state again, so only the selected mode becomes editable.
        /// </summary>
        private void rdoBtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                if (rdo.Enabled)
                {
                    ctrl.Enabled = rdo.Checked;
                }
                else if (!rdo.Enabled)
                {
                    ctrl.Enabled = rdo.Enabled;
                }
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string content = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            foreach (var item in lstNewBatchEditInfo)
            {
                content = item.GetString("content") ;

                if (rdoAdd.Checked)
                {
                    // Inputs are trimmed, so spaces at the edges of the prefix or suffix are
                    // dropped; e.g. prefix "A", suffix "B" and content "x" give "AxB".
                    content = txtPrefix.Text.Trim() + content + txtSuffix.Text.Trim();
                }
                else if (this.rdoFindAndReplace.Checked && txtFind.Text.Trim()!= string.Empty)
                {
                    // Runs only when the trimmed find text is non-empty; otherwise content passes
                    // through unchanged. string.Replace swaps every occurrence, not just the
                    // first.
                    content = content.Replace(txtFind.Text.Trim(), txtReplace.Text.Trim());
                }
                else if (this.rdoReplaceAll.Checked)
                {
                    content = txtReplaceAll.Text.Trim();
                }

                // A non-empty result means failure: checkResult keeps only the latest message,
                // while every failing id is collected and its content blanked instead of saved.
                string checkResultTmp = checkProduct.CheckSpDataCharNum(content, 2000, "描述");
                if (!string.IsNullOrEmpty(checkResultTmp))
                {
                    checkResult = checkResultTmp;
                    lstCheckFailIds.Add(item.GetInt("id"));

                    item["content"] = string.Empty;
                }
                else 
                {
                    item["content"] = content;
                }
            }
        }

        /// <summary>
        /// Clears all five text boxes but leaves the selected mode as it is.
        /// </summary>
        public void Reset()
        {
            this.txtPrefix.Clear();
            this.txtSuffix.Clear();
            this.txtFind.Clear();
            this.txtReplace.Clear();
            this.txtReplaceAll.Clear();
        }
        #endregion
    }
}
