/*
 * Provides a WinForms panel for batch-setting the sale price (特价) of a list of entities, either to
 * one fixed value or by applying an operator and operand to each item's current sale price. Two
 * radio buttons choose the mode, and their Tag arrays name the inputs each one enables or
 * disables. TrySave walks the batch and calls NewMethod once per item to build and validate a
 * price string. It writes that string to "saleprice", or records the item as failed. Reset clears
 * the inputs, and InitializeComponent must run before the constructor sets the Tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.Controls;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// TrySave and Reset are the public entry points. The radio handlers and NewMethod are driven
    /// only by the control state built in InitializeComponent.
    /// </summary>
    public class AmazonEditBargainPriceUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Used only by NewMethod, which passes every computed or typed price through CheckIsNum as
        /// the final check.
        /// </summary>
        private NetShop.Common.CheckProductOfAmazon checkProduct;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Operand text for formula mode, enabled only while rdoExpression is checked.
        /// </summary>
        private MyTextBox txtOpeRand;
        /// <summary>
        /// Drop-down-list style restricts the selection to the four operator strings added in
        /// InitializeComponent, which NewMethod compares against.
        /// </summary>
        private MyComboBox cbxSign;
        private MyTextBox txtNewPrice;
        private MyRadioButton rdoExpression;
        private MyRadioButton rdoNewPrice;

        public AmazonEditBargainPriceUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();

            // Both handlers cast Tag to Control[], so every radio wired to them needs its array
            // set here. Checked is set in InitializeComponent before the handlers are attached.
            rdoNewPrice.Tag = new Control[] { txtNewPrice };
            rdoExpression.Tag = new Control[] { cbxSign, txtOpeRand };
            checkProduct = new NetShop.Common.CheckProductOfAmazon();
        }

        /// <summary>
        /// Checking one radio unchecks the other, and both raise this event, so one call disables
        /// the old mode's inputs and the other enables the new mode's inputs.
        /// </summary>
        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;
            foreach (Control ctr in rdoBtn.Tag as Control[])
            {
                ctr.Enabled = rdoBtn.Checked;
            }
        }

        /// <summary>
        /// Re-enabling a radio enables its controls only if it is checked. Disabling it always
        /// disables them.
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = sender as RadioButton;
            foreach (Control ctr in rdoBtn.Tag as Control[])
            {
                if (rdoBtn.Enabled)
                {
                    ctr.Enabled = rdoBtn.Checked;
                }
                else if (!rdoBtn.Enabled)
                {
                    ctr.Enabled = rdoBtn.Enabled;
                }
            }
        }

        /// <summary>
        /// Each failing item has its id added to lstCheckFailIds and its saleprice set to DBNull.
        /// checkResult keeps the message of the last failure.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string price = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // price and result persist across items and are not cleared per item. Each path of
            // either mode assigns result, so every item is judged on its own check.
            string result = string.Empty;
            foreach (EntityCustom entPrd in lstNewBatchEditInfo)
            {
                NewMethod(ref price, ref result, entPrd);
                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    // Failed items are identified by their "id" field so the caller can report
                    // them.
                    lstCheckFailIds.Add(entPrd.GetInt("id"));
                    // A failed item gets DBNull rather than keeping a partially computed or
                    // earlier item's price.
                    entPrd["saleprice"] = DBNull.Value;
                    continue;
                }
                // The price is stored as text, exactly as NewMethod produced it.
                entPrd["saleprice"] = price;
            }
        }

        /// <summary>
        /// Sets price and result from the chosen mode. If neither radio is checked, both are left
        /// as they were passed in.
        /// </summary>
        private void NewMethod(ref string price, ref string result, EntityCustom entPrd)
        {
            // Read for every item but used only in formula mode.
            decimal salePrice = Renrafen.CommonUtil.DataConvert.ToDecimal(entPrd.GetString("saleprice"));//拿到当前实体的特卖价
            if (rdoNewPrice.Checked)//如果选中新特卖价
            {
                // In fixed-price mode every item receives the same text, whatever its current sale
                // price.
                price = txtNewPrice.Text.Trim();//新特卖价
                result = checkProduct.CheckIsNum(price, 18, "特价");
                return;
            }
            if (rdoExpression.Checked)//使用特卖价设置运算符
            {
                // Validation runs in this order: operator chosen, operand not empty, operand
                // numeric. Only the first failure is reported.
                if (cbxSign.SelectedIndex < 0)
                {
                    result = "请选择公式运算符";
                    return;
                }
                if (string.IsNullOrEmpty(txtOpeRand.Text.Trim()))
                {
                    result = "特价公式不能为空";
                    return;
                }
                if (!Validator.Numeric(txtOpeRand.Text.Trim()))
                {
                    result = "特价公式含有非数字字符";
                    return;
                }

                // Parsed only after Validator.Numeric has accepted the trimmed text.
                decimal rand = Renrafen.CommonUtil.DataConvert.ToDecimal(txtOpeRand.Text.Trim());
                // SelectedItem is non-null here because a negative SelectedIndex returned earlier.
                string sign = cbxSign.SelectedItem.ToString();
                // A zero operand is rejected for every operator when it is typed with more than
                // one character, such as "0.0", but "0" alone is rejected only for * and /. So "+
                // 0" or "- 0" leaves the price unchanged.
                if (txtOpeRand.Text.Trim().Length > 1)//多位数如132.5
                {
                    if (rand.CompareTo(0) == 0)
                    {
                        result = "修改后特价数值不再指定范围内";
                        return;
                    }
                    // Decimal addition keeps the larger scale, so a sale price of 10.00 plus 2.5
                    // stores "12.50".
                    if (sign == "+")//运算符为+时
                    {
                        decimal newprice = salePrice + rand;
                        price = newprice.ToString();//新特价
                    }
                    else if (sign == "-")//运算符为-时
                    {
                        decimal newprice = salePrice - rand;
                        // Subtraction is floored at zero, so 5 - 8 stores "0" rather than a
                        // negative price.
                        if (newprice < 0)
                        {
                            newprice = 0;
                        }
                        price = newprice.ToString();//新特价
                    }
                    else if (sign == "*")//运算符为*时
                    {
                        // Decimal multiplication adds the scales, so 10 times 1.5 stores "15.0".
                        decimal newprice = salePrice * rand;
                        price = newprice.ToString();//新特价
                    }
                    else//运算符为/时
                    {
                        // The divisor cannot be zero here because zero operands were rejected
                        // above. The division runs in double, so 10 / 4 yields "2.5", which is
                        // then checked by CheckIsNum.
                        double p = Renrafen.CommonUtil.DataConvert.ToDouble(salePrice) / Renrafen.CommonUtil.DataConvert.ToDouble(rand);
                        // The double result is formatted with the current culture by ToString
                        // before CheckIsNum sees it.
                        price = p.ToString();//新特价
                    }
                    result = checkProduct.CheckIsNum(price, 18, "特价");
                    return;
                }
                else//一位数
                {
                    // Single-character operands are digits 0 to 9 once Validator.Numeric has
                    // passed. Zero is let through here for + and -.
                    if (rand.CompareTo(0) == 0)
                    {
                        if (sign == "*" || sign == "/")//当数值为0且运算符为*、/时
                        {
                            result = "修改后特价数值不再指定范围内";
                            return;
                        }
                    }
                    if (sign == "+")//运算符为+时
                    {
                        decimal newprice = salePrice + rand;
                        price = newprice.ToString();//新特价
                    }
                    else if (sign == "-")//运算符为-时
                    {
                        // Floored at zero as in the multi-digit branch, so 3 - 5 stores "0".
                        decimal newprice = salePrice - rand;
                        if (newprice < 0)
                        {
                            newprice = 0;
                        }
                        price = newprice.ToString();//新特价
                    }
                    else if (sign == "*")//运算符为*时
                    {
                        decimal newprice = salePrice * rand;
                        price = newprice.ToString();//新特价
                    }
                    else//运算符为/时
                    {
                        // The divisor is a nonzero digit here, because zero with / returned above.
                        // For example, 9 / 2 gives 4.5.
                        double p = Renrafen.CommonUtil.DataConvert.ToDouble(salePrice) / Renrafen.CommonUtil.DataConvert.ToDouble(rand);
                        price = p.ToString();//新特价
                    }
                    // Each success path in this branch ends with the same CheckIsNum call, so its
                    // message becomes the item's result.
                    result = checkProduct.CheckIsNum(price, 18, "特价");
                    return;
                }
            }
        }

        /// <summary>
        /// Only the input texts and the operator are cleared. The checked radio and the enabled
        /// state of the controls are left as they are.
        /// </summary>
        public void Reset()
        {
            txtNewPrice.Text = string.Empty;
            txtOpeRand.Text = string.Empty;
            // Index 0 selects "+".
            cbxSign.SelectedIndex = 0;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, never during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// txtOpeRand and cbxSign start disabled to match rdoNewPrice starting checked. Because
        /// Checked is set before the handlers attach, no CheckedChanged event establishes the
        /// initial state, so the Enabled values set here provide it.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtOpeRand = new NetShop.Controls.MyTextBox();
            this.cbxSign = new NetShop.Controls.MyComboBox();
            this.txtNewPrice = new NetShop.Controls.MyTextBox();
            this.rdoExpression = new NetShop.Controls.MyRadioButton();
            this.rdoNewPrice = new NetShop.Controls.MyRadioButton();
            this.SuspendLayout();
            // 
            // txtOpeRand
            // 
            this.txtOpeRand.Enabled = false;
            this.txtOpeRand.Location = new System.Drawing.Point(146, 52);
            this.txtOpeRand.Name = "txtOpeRand";
            this.txtOpeRand.ShowWaterMark = false;
            this.txtOpeRand.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRand.TabIndex = 9;
            this.txtOpeRand.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOpeRand.WaterMarkText = "";
            // 
            // cbxSign
            // 
            this.cbxSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSign.Enabled = false;
            this.cbxSign.FormattingEnabled = true;
            this.cbxSign.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cbxSign.Location = new System.Drawing.Point(101, 52);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(39, 20);
            this.cbxSign.TabIndex = 8;
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(101, 14);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(100, 21);
            this.txtNewPrice.TabIndex = 7;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 53);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 6;
            this.rdoExpression.Text = "使用公式";
            this.rdoExpression.UseVisualStyleBackColor = true;
            this.rdoExpression.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoExpression.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // rdoNewPrice
            // 
            this.rdoNewPrice.AutoSize = true;
            this.rdoNewPrice.Checked = true;
            this.rdoNewPrice.Location = new System.Drawing.Point(18, 15);
            this.rdoNewPrice.Name = "rdoNewPrice";
            this.rdoNewPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPrice.TabIndex = 5;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新的价格";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // AmazonEditBargainPriceUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtOpeRand);
            this.Controls.Add(this.cbxSign);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.rdoExpression);
            this.Controls.Add(this.rdoNewPrice);
            this.Name = "AmazonEditBargainPriceUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
