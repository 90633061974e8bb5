/*
 * Lets the user set the EMS shipping fee for a batch of rows, either to one fixed value or to each
 * row's current fee combined with a number by +, -, * or /. Each of the two radio buttons carries
 * in its Tag the controls it governs. The two event handlers keep those controls enabled only
 * while their radio button is both checked and enabled. For every row, TrySave reads the chosen
 * mode, computes a two-decimal fee string and validates it with the platform checker. It then
 * either stores the fee in the row's shipEMS field or nulls that field and records the row id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NetShop.Controls;
using System.Collections;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 销售价格编辑
    /// </summary>
    public partial class EditShipEMS : BaseUC,IBatchEditCommonUCL
    {
        /// <summary>
        /// Platform-specific validator from the factory; TrySave treats an empty string from
        /// CheckSpShipEMS as success and anything else as the failure message.
        /// </summary>
        private NetShop.Common.ICheckProduct checkProduct;

        /// <summary>
        /// 销售价格编辑
        /// </summary>
        public EditShipEMS(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // Both handlers iterate these Tag arrays. The designer starts the formula controls
            // disabled, which matches rdoNewPrice starting out checked.
            this.rdoNewPrice.Tag = new Control[] { this.txtNewPrice };
            this.rdoExpression.Tag = new Control[] { this.cbxSign, this.txtOpeRand };

            checkProduct = NetShop.Common.CheckProductFactory.GetCheckProduct(sysInfo);
        }

        /// <summary>
        /// RadioButton的Enable属性发生改变的处理函数
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                // An enabled radio button passes its checked state on to its controls; a disabled
                // one disables all of them whatever its checked state.
                if (rdo.Enabled == true)
                {
                    ctrl.Enabled = rdo.Checked;
                }
                else if (rdo.Enabled == false)
                {
                    ctrl.Enabled = rdo.Enabled;
                }
            }
        }

        /// <summary>
        /// RadioButton的Checked属性发生改变的处理函数
        /// </summary>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                ctrl.Enabled = rdo.Checked;
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string newShipEms = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string checke = string.Empty;
            foreach (EntityCustom batchInfo in lstNewBatchEditInfo)
            {
                //获取邮费
                decimal ems = this.rdoNewPrice.Checked ? 0 : Convert.ToDecimal(batchInfo.GetString("shipEMS"));

                if (this.rdoNewPrice.Checked)                           //使用新的价格
                {
                    newShipEms = this.txtNewPrice.Text.Trim();
                    checke = checkProduct.CheckSpShipEMS(newShipEms);
                }
                else if (this.rdoExpression.Checked && this.cbxSign.SelectedIndex >= 0)    //使用计算公式
                {
                    if (string.IsNullOrEmpty(this.txtOpeRand.Text.Trim()))
                    {
                        checke = "价格公式不能为空";
                    }
                    else if (!Validator.Numeric(this.txtOpeRand.Text.Trim()))
                    {
                        checke = "价格公式含有非数字字符";
                    }
                    else
                    {
                        decimal opeRand = Convert.ToDecimal(this.txtOpeRand.Text.Trim());              //运算数
                        string opeChar = this.cbxSign.SelectedItem.ToString();                        //运算符

                        // Operand text longer than one character rejects a zero value for every
                        // operator, so "00" or "0.0" fail even with + or -. The single character
                        // "0" is rejected only for * and /, so "+ 0" leaves the fee unchanged.
                        if (this.txtOpeRand.Text.Trim().Length > 1)
                        {
                            if (opeRand.CompareTo(0m) == 0)
                            {
                                checke = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (opeChar == "+")
                                {
                                    decimal result = ems + opeRand;
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else if (opeChar == "-")
                                {
                                    // E.g. a current fee of 12.5 minus 20 gives -7.5, which the
                                    // step below turns into "0.00".
                                    decimal result = ems - opeRand;

                                    if (result < 0m)//如果减完了之后比0还小，直接赋成0
                                    {
                                        result = 0m;
                                    }
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else if (opeChar == "*")
                                {
                                    decimal result = ems * opeRand;
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else
                                {
                                    // Division goes through double and is then rounded by the f2
                                    // format; e.g. a fee of 10 / 3 gives "3.33".
                                    double result = DataConvert.ToDouble(ems) / DataConvert.ToDouble(opeRand);
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                checke = checkProduct.CheckSpShipEMS(newShipEms);
                            }
                        }
                        else
                        {
                            if (opeRand.CompareTo(0m) == 0 && (opeChar == "*" || opeChar == "/"))        //选择乘、除，且运算数为0的时候
                            {
                                checke = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (opeChar == "+")
                                {
                                    decimal result = ems + opeRand;
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else if (opeChar == "-")
                                {
                                    decimal result = ems - opeRand;

                                    if (result < 0m)//如果减完了之后比0还小，直接赋成0
                                    {
                                        result = 0m;
                                    }
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else if (opeChar == "*")
                                {
                                    decimal result = ems * opeRand;
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                else
                                {
                                    double result = DataConvert.ToDouble(ems) / DataConvert.ToDouble(opeRand);
                                    newShipEms = string.Format("{0:f2}", result);
                                }
                                checke = checkProduct.CheckSpShipEMS(newShipEms);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when formula mode is chosen without an operator, or when neither
                    // radio button is checked.
                    checke = "请选择要计算的运算符";
                }

                // checkResult keeps only the last failure message; an id is added once per failed
                // row, so an id repeated in the input is listed repeatedly.
                if (!String.IsNullOrEmpty(checke))//验证失败
                {
                    checkResult = checke;
                    lstCheckFailIds.Add(batchInfo.GetInt("id"));
                    batchInfo["shipEMS"] = null;
                }
                else
                {
                    // newShipEms is declared outside the loop, so it may still hold a value from
                    // an earlier row. If an empty fee passes validation, such as blank fixed-price
                    // text, zero is stored instead of an empty string.
                    if (String.IsNullOrEmpty(newShipEms))
                    {
                        newShipEms = DataConvert.ToDecimal(0).ToString();
                    }
                    batchInfo["shipEMS"] = newShipEms;
                }
            }
        }

        public void Reset()
        {
            this.txtNewPrice.Text = String.Empty;
            this.txtOpeRand.Text = String.Empty;
            // Index 0 is "+" in the designer's item list; the radio button selection is left
            // unchanged.
            this.cbxSign.SelectedIndex = 0;
        }
        #endregion
    }
}
