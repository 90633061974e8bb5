/*
 * Batch-edits the fast-shipping fee (the "shipFast" field) of several products from one panel. The
 * fee can be set to one new price, or computed from each product's current fee with an operator
 * and an operand. The constructor links each radio button to its input controls through its Tag,
 * and the two radio handlers read that Tag so that only the active mode's inputs are enabled.
 * TrySave computes a price string for each entity and validates it with the ICheckProduct chosen
 * for the system passed to the constructor. It then writes back either the price or null, and
 * Reset clears both text boxes and selects the first operator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NetShop.Common;
using DataUtil;

namespace NetShop.Client
{
    public partial class EditShipFast : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Validator chosen per system by CheckProductFactory; TrySave runs every computed price
        /// through it, so its rules decide which fees are accepted.
        /// </summary>
        ICheckProduct checkProduct;

        public EditShipFast(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();

            // The Tag arrays are the only link between a radio button and its inputs. Both
            // handlers cast Tag to Control[] and loop over it, so a radio button wired to them
            // without a Tag array would fail inside the handler.
            rdoNewPrice.Tag = new Control[] { txtNewPrice };
            rdoExpression.Tag = new Control[] { cbxSign, txtOpeRand };
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        /// <summary>
        /// While a radio button is enabled, its inputs follow its Checked state. Once it is
        /// disabled, its inputs are disabled too, whatever its Checked state.
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            Control[] controls = rdo.Tag as Control[];
            foreach (Control ctrl in controls)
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

        /// <summary>
        /// Runs for both the button being checked and the one being unchecked, so the old mode's
        /// inputs turn off and the new mode's inputs turn on.
        /// </summary>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            Control[] controls = rdo.Tag as Control[];
            foreach (Control ctrl in controls)
            {
                ctrl.Enabled = rdo.Checked;
            }
        }


        /// <summary>
        /// For each entity, sets shipFast to a two-decimal price string. When validation fails it
        /// sets shipFast to null instead and adds the entity's id to lstCheckFailIds. checkResult
        /// keeps only the message of the last failing entity and stays empty when all pass.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string startPrice = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // Every branch below assigns this, so a message never carries over from the previous
            // entity.
            string checkErrorMsg = string.Empty;
            decimal originalStartPrice = 0;
            decimal decOperand = 0;
            string strOperand = string.Empty;
            decimal sum = 0;
            decimal minus = 0;
            decimal multiply = 0;
            double divide = 0;
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                // The current fee is read only outside new-price mode, and text that is not a number
                // throws FormatException here.
                originalStartPrice = rdoNewPrice.Checked ? 0 : Convert.ToDecimal(entity.GetString("shipFast"));
                if (rdoNewPrice.Checked)
                {
                    startPrice = txtNewPrice.Text.Trim();
                    checkErrorMsg = checkProduct.CheckSpShipFast(startPrice);
                }
                else if (rdoExpression.Checked && cbxSign.SelectedIndex >= 0)
                {
                    if (string.IsNullOrEmpty(txtOpeRand.Text.Trim()))
                    {
                        checkErrorMsg = "价格公式不能为空";
                    }
                    else if (!Validator.Numeric(txtOpeRand.Text.Trim()))
                    {
                        checkErrorMsg = "价格公式含有非数字字符";
                    }
                    else
                    {
                        decOperand = Convert.ToDecimal(txtOpeRand.Text.Trim());
                        strOperand = cbxSign.SelectedItem.ToString();
                        // Operand text longer than one character rejects a zero value for every
                        // operator, e.g. "0.0" with "+". A single-character "0" is rejected only
                        // for "*" and "/", so "+0" and "-0" leave the fee unchanged.
                        if (txtOpeRand.Text.Trim().Length > 1)
                        {
                            if (decOperand.CompareTo(0) == 0)
                            {
                                checkErrorMsg = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (strOperand == "+")
                                {
                                    sum = originalStartPrice + decOperand;
                                    startPrice = string.Format("{0:f2}", sum);
                                }
                                else if (strOperand == "-")
                                {
                                    minus = originalStartPrice - decOperand;
                                    // Subtraction is floored at zero: a fee of 12.50 minus 20
                                    // gives -7.50, which is stored as "0.00" before
                                    // CheckSpShipFast judges it.
                                    if (minus < 0)
                                    {
                                        minus = 0;
                                    }
                                    startPrice = string.Format("{0:f2}", minus);
                                }
                                else if (strOperand == "*")
                                {
                                    multiply = originalStartPrice * decOperand;
                                    startPrice = string.Format("{0:f2}", multiply);
                                }
                                else
                                {
                                    // Division runs in double and is then rounded by the f2
                                    // format: 10 / 3 gives 3.333..., formatted as "3.33".
                                    divide = Renrafen.CommonUtil.DataConvert.ToDouble(originalStartPrice) / Renrafen.CommonUtil.DataConvert.ToDouble(decOperand);
                                    startPrice = string.Format("{0:f2}", divide);
                                }
                                checkErrorMsg = checkProduct.CheckSpShipFast(startPrice);
                            }
                        }
                        else
                        {
                            if (decOperand.CompareTo(0) == 0 && (strOperand == "*" || strOperand == "/"))
                            {
                                checkErrorMsg = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if  (strOperand == "+")
                                {
                                    sum = originalStartPrice + decOperand;
                                    startPrice = string.Format("{0:f2}", sum);
                                }
                                else
                                {
                                    if (strOperand == "-")
                                    {
                                        minus = originalStartPrice - decOperand;
                                        if (minus < 0)
                                        {
                                            minus = 0;
                                        }
                                        startPrice = string.Format("{0:f2}", minus);
                                    }
                                    else
                                    {
                                        if (strOperand == "*")
                                        {
                                            multiply = originalStartPrice * decOperand;
                                            startPrice = string.Format("{0:f2}", multiply);
                                        }
                                        else
                                        {
                                            divide = Renrafen.CommonUtil.DataConvert.ToDouble(originalStartPrice) / Renrafen.CommonUtil.DataConvert.ToDouble(decOperand);
                                            startPrice = string.Format("{0:f2}", divide);
                                        }
                                    }
                                }
                                checkErrorMsg = checkProduct.CheckSpShipFast(startPrice);
                            }
                        }
                    }
                }
                else
                {
                    checkErrorMsg = "请选择要计算的运算符";
                }
                // A failed entity's fee is cleared to null rather than kept at its old value, so
                // lstCheckFailIds is the record of which entities were not updated.
                if (!string.IsNullOrEmpty(checkErrorMsg))
                {
                    checkResult = checkErrorMsg;
                    lstCheckFailIds.Add(entity.GetInt("id"));
                    entity["shipFast"] = null;
                }
                else
                {
                    entity["shipFast"] = startPrice;
                }
            }
        }

        /// <summary>
        /// Selecting index 0 makes "+" the default operator, because the designer fills the list in
        /// the order +, -, *, /.
        /// </summary>
        public void Reset()
        {
            txtNewPrice.Text = string.Empty;
            txtOpeRand.Text = string.Empty;
            cbxSign.SelectedIndex = 0;
        }
    }
}
