/*
 * Lets the user rewrite the "code" field of many items at once by adding a prefix and suffix,
 * finding and replacing a substring, or replacing the whole value. Each radio button holds the
 * input controls it governs in its Tag. The two handlers keep those controls enabled only while
 * their button is both enabled and checked. TrySave applies the chosen mode to every item, checks
 * the result, and writes it back, while Reset clears the text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NetShop.Controls;
using NetShop.Common;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client
{
    public partial class AmazonEditProductCodeUCL : BaseUC, IBatchEditCommonUCL
    {
        public AmazonEditProductCodeUCL(SysInfoEnum sysInfo)
            : base()
        {
            InitializeComponent();

            //设置批量修改选择按钮的启用/禁用时，联动产品编码查找替换、产品后缀、前缀输入控件启用/禁用；
            rdoAdd.Tag = new Control[] { txtPrefix, txtSuffix, lblPrefix, lblSuffix };
            rdoFindAndReplace.Tag = new Control[] { txtFind, txtReplace, lblFind, lblReplace };
            rdoReplaceAll.Tag = new Control[] { txtReplaceAll };

            // Handlers are attached after InitializeComponent, so setting rdoAdd.Checked in the
            // designer does not fire them; the designer's Enabled values already match the rule
            // the handlers keep.
            rdoAdd.CheckedChanged += rdoBtn_CheckedChanged;
            rdoAdd.EnabledChanged += rdoBtn_EnabledChanged;

            rdoFindAndReplace.CheckedChanged += rdoBtn_CheckedChanged;
            rdoFindAndReplace.EnabledChanged += rdoBtn_EnabledChanged;

            rdoReplaceAll.CheckedChanged += rdoBtn_CheckedChanged;
            rdoReplaceAll.EnabledChanged += rdoBtn_EnabledChanged;
            checkProduct = new CheckProductOfAmazon();
        }

        /// <summary>
        /// 批量修改选择按钮Cheacked改变事件；
        /// </summary>
        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;
            // Tag must hold a Control[] or this cast throws; checking one button unchecks the
            // others, so each one's controls follow its new state.
            foreach (Control ctl in (Control[])rdoBtn.Tag)
            {
                ctl.Enabled = rdoBtn.Checked;
            }
        }

        /// <summary>
        /// 批量修改选择按钮Enable改变事件；
        /// </summary>
        private void rdoBtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;
            foreach (Control ctl in (Control[])rdoBtn.Tag)
            {
                // An enabled button passes its Checked state to its controls, and a disabled
                // button disables them whatever its Checked state.
                if (rdoBtn.Enabled)
                {
                    ctl.Enabled = rdoBtn.Checked;
                }
                else if (!rdoBtn.Enabled)
                {
                    ctl.Enabled = rdoBtn.Enabled;
                }
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string strNewProductCode = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string result = string.Empty;
            foreach (EntityCustom evCustom in lstNewBatchEditInfo)
            {
                strNewProductCode = evCustom.GetString("code");

                //将前缀与后缀加到产品编码上；
                if (rdoAdd.Checked)
                {
                    // Example: prefix "X-", suffix "-Y" and code "AB12" give "X-AB12-Y".
                    strNewProductCode = txtPrefix.Text.Trim() + strNewProductCode
                                      + txtSuffix.Text.Trim();
                }
                else if (rdoFindAndReplace.Checked && txtFind.Text.Trim() != string.Empty)
                {
                    strNewProductCode = strNewProductCode.Replace(txtFind.Text.Trim(), txtReplace.Text.Trim());
                }
                else if (rdoReplaceAll.Checked)
                {
                    strNewProductCode = txtReplaceAll.Text.Trim();
                }
                // A non-empty result marks failure: the id is recorded and the code blanked.
                // checkResult keeps only the last message, and later items are still processed.
                result = checkProduct.CheckSpCode(strNewProductCode);
                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    lstCheckFailIds.Add(evCustom.GetInt("id"));
                    evCustom["code"] = string.Empty;
                }
                else
                {
                   evCustom["code"] = strNewProductCode;
                }
            }
        }

        /// <summary>
        /// Only the text is cleared; the selected radio button stays.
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
