/*
 * Sets a new price on every item in a batch edit, either from a fixed value or by applying +, -, *
 * or / with an operand to each item's current price. Prices are stored as integers in hundredths:
 * they are divided by 100 to calculate and multiplied by 100 to store. The two radio buttons keep
 * their dependent input controls in Tag, and the radio event handlers use those arrays to enable
 * and disable them. The two rounding checkboxes pick the display precision before the loop and are
 * kept mutually exclusive. Each item is checked on its own. Items that fail get a null price and
 * their id is returned, and checkResult holds the last message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class QQEditStockPriceUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Created in the constructor and not used by the price logic that follows.
        /// </summary>
        private CheckProductOfObdeVio checkProduct;

        public QQEditStockPriceUCL()
        {
            InitializeComponent();
            // The Tag arrays are the only link the rdobtn handlers have to the inputs they enable,
            // so both must be set before those handlers can run usefully.
            rdoNewPrice.Tag = new Control[] { txtNewPrice };
            rdoExpressions.Tag = new Control[] { cbxSign, txtOperand, chkJiao, chkYuan };
            checkProduct = new CheckProductOfObdeVio();
        }

        #region IBatchEditCommonUC 成员
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            #region 初始化为0
            string editedValue = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string checkPrice = string.Empty;
            // The default keeps two decimals, the Jiao option keeps one and the Yuan option keeps
            // none. For example, 19.96 gives "19.96", "20.0" or "20". Only the formula path uses
            // this string.
            string checkPriceString = "{0:f2}";
            if (chkJiao.Checked)
            {
                checkPriceString = "{0:f1}";
            }
            else if (chkYuan.Checked)
            {
                checkPriceString = "{0:f0}";
            }
            #endregion

            #region 价格
                foreach (EntityCustom itemInfo in lstNewBatchEditInfo)
                {
                    // Converts the stored hundredths into currency units, so a price of 1999
                    // becomes 19.99.
                    decimal oldPrice = DataConvert.ToDecimal((Convert.ToDouble(itemInfo.GetString("price")) / 100).ToString("N2"));
                    if (rdoNewPrice.Checked == true)
                    {
                        editedValue = txtNewPrice.Text.Trim();
                        if (string.IsNullOrEmpty(editedValue))
                        {
                            // An empty new price becomes 0, which CheckEditValue then rejects as
                            // below 0.01.
                            editedValue = DataConvert.ToDecimal(0).ToString();
                        }
                        checkPrice = CheckEditValue(editedValue);
                    }
                    else if (rdoExpressions.Checked == true && cbxSign.SelectedIndex >= 0)
                    {
                        if (string.IsNullOrEmpty(txtOperand.Text.Trim()))
                        {
                            checkPrice = "价格公式不能为空";

                        }
                        else if (!Validator.Numeric(txtOperand.Text.Trim()))
                        {
                            checkPrice = "价格公式含有非数字字符";
                        }
                        else
                        {
                            decimal amount = Convert.ToDecimal(txtOperand.Text.Trim());
                            string sign = cbxSign.SelectedItem.ToString();
                            // Operand text longer than one character is rejected when its value is
                            // zero, for any operator. A one-character "0" is rejected only for *
                            // and /. For example, "0" with + keeps the price unchanged, while
                            // "0.0" with + fails.
                            if (txtOperand.Text.Trim().Length > 1)
                            {
                                if (amount.CompareTo(0) == 0)
                                {
                                    checkPrice = "修改后价格不符合0.01-0.01-1000000元";
                                }
                                else if (sign == "+")
                                {
                                    decimal result = oldPrice + amount;
                                    editedValue = string.Format(checkPriceString, result);
                                }
                                else if (sign == "-")
                                {
                                    decimal result = oldPrice - amount;
                                    // A negative result is set to 0, and CheckEditValue then
                                    // rejects that as below the 0.01 minimum.
                                    if (result < 0)
                                    {
                                        result = 0;
                                    }
                                    editedValue = string.Format(checkPriceString, result);
                                }
                                else if (sign == "*")
                                {
                                    decimal result = oldPrice * amount;
                                    editedValue = string.Format(checkPriceString, result);
                                }
                                else
                                {
                                    // Division is done in double rather than decimal before
                                    // formatting. For example, 19.99 / 2 with two decimals gives
                                    // "10.00".
                                    double result = DataConvert.ToDouble(oldPrice) / DataConvert.ToDouble(amount);
                                    editedValue = string.Format(checkPriceString, result);
                                }
                            }
                            else
                            {
                                if (amount.CompareTo(0) == 0 && (sign == "*" || sign == "/"))
                                {
                                    checkPrice = "修改后价格不符合0.01-1000000元";
                                }
                                else
                                {
                                    if (sign == "+")
                                    {
                                        decimal result = oldPrice + amount;
                                        editedValue = string.Format(checkPriceString, result);
                                    }
                                    else if (sign == "-")
                                    {
                                        decimal result = oldPrice - amount;
                                        if (result < 0)
                                        {
                                            result = 0;
                                        }
                                        editedValue = string.Format(checkPriceString, result);
                                    }
                                    else if (sign == "*")
                                    {
                                        decimal result = oldPrice * amount;
                                        editedValue = string.Format(checkPriceString, result);
                                    }
                                    else
                                    {
                                        double result = DataConvert.ToDouble(oldPrice) / DataConvert.ToDouble(amount);
                                        editedValue = string.Format(checkPriceString, result);
                                    }
                                }
                            }

                        }
                        // Validates the computed value against the allowed range.
                        checkPrice = CheckEditValue(editedValue);

                    }
                    else
                    {
                        checkPrice = "请选择要计算的运算符";
                    }
                    
                        
                    // A failed item gets a null price and its id is recorded. checkResult is
                    // overwritten, so only the last failure message is kept.
                    if (!string.IsNullOrEmpty(checkPrice))
                    {
                        checkResult = checkPrice;
                        lstCheckFailIds.Add(itemInfo.GetInt("itemStockId"));
                        itemInfo["price"] = null;

                        continue;
                    }
                    else
                    {
                        // Converts back to hundredths. For example, "20.0" is stored as 2000.
                        itemInfo["price"] = DataConvert.ToInt(DataConvert.ToDecimal(editedValue) * 100);
                    }
                }
            #endregion

        }



        public void Reset()
        {
            txtNewPrice.Text = string.Empty;
            txtOperand.Text = string.Empty;
            // Index 0 is "+". The radio buttons and rounding checkboxes are left as they are.
            cbxSign.SelectedIndex = 0;
        }
        #endregion

        #region  验证方法


        /// <summary>
        /// Returns an empty string when the value is valid. The accepted range is 0.01 to 1000000
        /// inclusive, so 0 and 1000000.01 both fail.
        /// </summary>
        private string CheckEditValue(string editedValue)
        {
            string checkPrice = string.Empty;
            if (string.IsNullOrEmpty(editedValue))
            {
                checkPrice = "价格不能为空";
            }
            else if (DataConvert.ToDouble(editedValue) < 0.01
                     || DataConvert.ToDouble(editedValue) > 1000000)
            {
                checkPrice = "输入价格错误，价格必须是0.01至1,000,000.00元";
            }
            return checkPrice;
        }
        #endregion



        /// <summary>
        /// 根据RadioButton的Enabled状态修改Tag中控件的Enabled状态
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            // Requires the sender's Tag to hold a Control[], as set in the constructor.
            RadioButton rdo = sender as RadioButton;
            foreach (Control control in rdo.Tag as Control[])
            {

                // An enabled radio button enables its inputs only while it is checked. A disabled
                // one disables all of its inputs.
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

        /// <summary>
        /// 根据RadioButton的选中状态修改Tag中控件的Enabled状态
        /// </summary>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Only the button whose state changes enables or disables its own inputs. When the
            // other button in the group fires, the other set of inputs is updated.
            foreach (Control control in rdo.Tag as Control[])
            {
                control.Enabled = rdo.Checked;
            }
        }

        /// <summary>
        /// 价格四舍五入到角
        /// </summary>
        private void chkJiao_CheckedChanged(object sender, EventArgs e)
        {
            if (chkJiao.Checked && chkYuan.Checked)
            {
                // Clearing chkYuan raises its handler, which now finds that the two boxes are not
                // both checked and does nothing more, so the two handlers cannot loop.
                chkYuan.Checked = false;//四舍五入到元不选中
            }
        }

        /// <summary>
        /// 价格四舍五入到元
        /// </summary>
        private void chkYuan_CheckedChanged(object sender, EventArgs e)
        {
            if (chkJiao.Checked && chkYuan.Checked)
            {
                // Mirrors the Jiao handler, so whichever box was checked last wins.
                chkJiao.Checked = false;//四舍五入到角不选中
            }
        }


    }







}
