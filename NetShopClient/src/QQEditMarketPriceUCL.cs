using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 批量编辑操作 - 修改商品市场价
    /// </summary>
    public partial class QQEditMarketPriceUCL : BaseUC, IBatchEditCommonUCL
    {
        private CheckProductOfObdeVio checkProduct;

        public QQEditMarketPriceUCL()
        {
            InitializeComponent();
            this.rdoNewPrice.Tag = new Control[] { this.txtNewPrice };
            this.rdoExpressions.Tag = new Control[] { this.cbxSign, this.txtOperand, this.chkJiao, this.chkYuan };
            this.checkProduct = new CheckProductOfObdeVio();
        }
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string price = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string result = string.Empty;

            string formatter = "{0:f2}";
            if (this.chkJiao.Checked)
            {
                formatter = "{0:f1}";
            }
            else if (this.chkYuan.Checked)
            {
                formatter = "{0:f0}";
            }
            foreach (EntityCustom batchEditInfo in lstNewBatchEditInfo)
            {
                decimal memPrice = Renrafen.CommonUtil.DataConvert.ToDecimal((Convert.ToDouble(batchEditInfo.GetString("marketPrice"))/100).ToString("N2"));//老的分
                if (rdoNewPrice.Checked)
                {                                                            
                    price = this.txtNewPrice.Text.Trim();
                    if (string.IsNullOrEmpty(price))
                        price = Renrafen.CommonUtil.DataConvert.ToDecimal(0).ToString();
                    result = checkProduct.CheckMarketprice(Renrafen.CommonUtil.DataConvert.ToInt(Renrafen.CommonUtil.DataConvert.ToDecimal(price) * 100));
                }
                else if (this.rdoExpressions.Checked && this.cbxSign.SelectedIndex >= 0)
                {
                    if (string.IsNullOrEmpty(this.txtOperand.Text.Trim()))
                    {
                        result = "价格公式不能为空";
                    }
                    else if (!Validator.Numeric(this.txtOperand.Text.Trim()))
                    {
                        result = "价格公式含有非数字字符";
                    }
                    else
                    {
                        decimal operand = Convert.ToDecimal(this.txtOperand.Text.Trim());
                        string cbSelectValue = this.cbxSign.SelectedItem.ToString();
                        if (this.txtOperand.Text.Trim().Length > 1)
                        {
                            if (operand.CompareTo(0) == 0)
                            {
                                result = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (cbSelectValue == "+")//加
                                {
                                    decimal leftTerm = memPrice + operand;
                                    price = string.Format(formatter, leftTerm);
                                }
                                else if (cbSelectValue == "-")//减法
                                {
                                    decimal rightTerm = memPrice - operand;
                                    if (rightTerm < 0)
                                        rightTerm = 0;
                                    price = string.Format(formatter, rightTerm);
                                }
                                else if (cbSelectValue == "*")//乘法
                                {
                                    decimal rightTerm = memPrice * operand;
                                    price = string.Format(formatter, rightTerm);
                                }
                                else//除法
                                {
                                    double rightTerm = Renrafen.CommonUtil.DataConvert.ToDouble(memPrice) / Renrafen.CommonUtil.DataConvert.ToDouble(operand);
                                    price = string.Format(formatter, rightTerm);
                                }
                            }
                        }
                        else
                        {
                            if (operand.CompareTo(0) == 0 && (cbSelectValue == "*" || cbSelectValue == "/"))
                            {
                                result = "修改后价格不符合0.01-1000000元";
                            }
                            else if (cbSelectValue == "+")//加
                            {
                                decimal leftTerm = memPrice + operand;
                                price = string.Format(formatter, leftTerm);
                            }
                            else if (cbSelectValue == "-")//减法
                            {
                                decimal rightTerm = memPrice - operand;
                                if (rightTerm < 0)
                                    rightTerm = 0;
                                price = string.Format(formatter, rightTerm);
                            }
                            else if (cbSelectValue == "*")//乘法
                            {
                                decimal rightTerm = memPrice * operand;
                                price = string.Format(formatter, rightTerm);
                            }
                            else
                            {
                                double rightTerm = Renrafen.CommonUtil.DataConvert.ToDouble(memPrice) / Renrafen.CommonUtil.DataConvert.ToDouble(operand);
                                price = string.Format(formatter, rightTerm);
                            }
                        }
                    }
                    result = checkProduct.CheckMarketprice(Renrafen.CommonUtil.DataConvert.ToInt(Renrafen.CommonUtil.DataConvert.ToDecimal(price) * 100));
                }
                else
                {
                    result = "请选择要计算的运算符";
                }

                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    lstCheckFailIds.Add(batchEditInfo.GetInt("id"));
                    batchEditInfo["marketPrice"] = null;
                }
                else
                {
                    batchEditInfo["marketPrice"] = Renrafen.CommonUtil.DataConvert.ToInt(Renrafen.CommonUtil.DataConvert.ToDecimal(price) * 100);
                }
            }
        }

        /// <summary>
        /// 执行还原
        /// </summary>
        public void Reset()
        {
            this.txtNewPrice.Text = string.Empty;
            this.txtOperand.Text = string.Empty;
            this.cbxSign.SelectedIndex = 0;
        }

        #region 方法

        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdobtn = sender as RadioButton;
            Control[] ctls = rdobtn.Tag as Control[];
            foreach (Control item in ctls)
            {
                if (rdobtn.Enabled)
                {
                    item.Enabled = rdobtn.Checked;
                }
                else if (!rdobtn.Enabled)
                {
                    item.Enabled = rdobtn.Enabled;
                }
            }
        }
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdobtn = sender as RadioButton;
            Control[] ctls = rdobtn.Tag as Control[];
            foreach (Control item in ctls)
            {
                item.Enabled = rdobtn.Checked;
            }
        }

        private void chkJiao_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkJiao.Checked && this.chkYuan.Checked)
            {
                this.chkYuan.Checked = false;
            }
        }

        private void chkYuan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkJiao.Checked && this.chkYuan.Checked)
            {
                this.chkJiao.Checked = false;
            }
        }
        #endregion
    }
}
