/*
 * Lets a user rewrite the names of many product records in one step, using whichever radio button
 * is checked. Each radio button's Tag holds its companion controls, and the two radio handlers
 * enable only the companions of the checked, enabled option. TrySave walks the records in order
 * and builds each new name from the chosen option. It then runs the name through a product
 * checker, writing either the new name or an empty string back into the record.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using System.Text.RegularExpressions;

namespace NetShop.Client
{
    public partial class EditNameUCL : BaseUC, IBatchEditCommonUCL
    {
        int sysId;
        ICheckProduct checkProduct;
        CheckProductOfAmazon checkProductOfAmazon;
        public EditNameUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // For Amazon this value is overwritten with 2 further down.
            sysId = (int)sysInfo;
            //增加
            rdoAdd.Tag = new Control[] { txtPrefix, txtSuffix, lblPrefix, lblSuffix };
            //去除非文字
            rdoDelunChinese.Tag = new Control[] { lblunChinese };
            //去除数字
            rdoDelNum.Tag = new Control[] { lblNum };
            //去除字母
            rdoDelLetter.Tag = new Control[] { lblLetter };
            //查找并替换
            rdoFindAndReplace.Tag = new Control[] { txtFind, txtReplace, lblFind, lblReplace };
            //替换
            rdoReplaceAll.Tag = new Control[] { txtReplaceAll };

            // The factory checker is used for every platform except Amazon, which uses its own
            // checker.
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
            
            if (sysInfo == NetShopEngine.SysInfoEnum.Amazon) {
                checkProductOfAmazon = new CheckProductOfAmazon();
                sysId = 2;
            }
        }

        #region IBatchEditCommonUCL Members
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string strName = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (var bb in lstNewBatchEditInfo)
            {
                strName = bb.GetString("name");

                // Only the first checked option applies. If find-and-replace is chosen with an
                // empty find box, no branch runs and the name is left unchanged, which also keeps
                // String.Replace from getting an empty search value.
                if (rdoAdd.Checked)
                {
                    strName = txtPrefix.Text + strName + txtSuffix.Text;
                }
                else if (rdoFindAndReplace.Checked && txtFind.Text != string.Empty)
                {
                    strName = strName.Replace(txtFind.Text, txtReplace.Text);
                }
                else if (rdoReplaceAll.Checked)
                {
                    strName = txtReplaceAll.Text;
                }
                else if (rdoDelunChinese.Checked)
                {
                    #region
                    bool valueIsNull = true;
                    // When payment is needed, the method returns at once with "needPay". Records
                    // already handled keep their new names, and later records are not touched.
                    valueIsNull = ChargeController.NeedPayIntermediate();
                    if (valueIsNull)
                    {
                        checkResult = "needPay";
                        return;
                    }
                    #endregion
                    // Removes non-word characters, pipes, ASCII letters, digits and underscores,
                    // so "ab12汉字_!" becomes "汉字".
                    strName = Regex.Replace(strName, @"[\W|a-zA-Z|\d|_]", @"");
                }
                else if (rdoDelNum.Checked)
                {
                    #region
                    bool valueIsNull = true;
                    valueIsNull = ChargeController.NeedPayIntermediate();
                    if (valueIsNull)
                    {
                        checkResult = "needPay";
                        return;
                    }
                    #endregion
                    strName = Regex.Replace(strName, @"[\d]", @"");
                }
                else if (rdoDelLetter.Checked)
                {
                    #region
                    bool valueIsNull = true;
                    valueIsNull = ChargeController.NeedPayIntermediate();
                    if (valueIsNull)
                    {
                        checkResult = "needPay";
                        return;
                    }
                    #endregion
                    strName = Regex.Replace(strName, @"[a-zA-Z]", @"");
                }

              

                // checkResult keeps only the message from the last record that failed, while
                // lstCheckFailIds collects the id of every record that failed.
                string result = string.Empty;
                if (checkProductOfAmazon != null)
                {
                    result = checkProductOfAmazon.CheckSpName(strName);
                }
                else
                {
                    result = checkProduct.CheckSpName(strName);
                }

                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    lstCheckFailIds.Add(bb.GetInt("id"));
                    // A name that fails the check is cleared instead of keeping its old value.
                    bb["name"] = string.Empty;
                }
                else
                {
                    bb["name"] = strName;
                }
            }
        }
        /// <summary>
        /// Clears only the text boxes; the checked radio button stays as it is.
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
        #region "方法"
        /// <summary>
        /// Companion controls follow the sender's checked state, so turning one option on and
        /// another off updates both groups.
        /// </summary>
        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rr = (RadioButton)sender;
            foreach (Control cc in (Control[])rr.Tag)
            {
                cc.Enabled = rr.Checked;
            }
        }
        private void rdoBtn_EnabledChanged(object sender, EventArgs e)
        {
            // While the button is enabled, its companions follow its checked state; while it is
            // disabled, they are all disabled whether or not it is checked.
            RadioButton rr = (RadioButton)sender;
            foreach (Control cc in (Control[])rr.Tag)
            {
                if (rr.Enabled)
                {
                    cc.Enabled = rr.Checked;
                }
                else if (!rr.Enabled)
                {
                    cc.Enabled = rr.Enabled;
                }
            }
        }
        #endregion
    }
}
