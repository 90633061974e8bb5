/*
 * A WinForms control that sets a new sale price, and optionally a sale date range, on each product
 * in a batch. The user either types a fixed price or builds a formula from a base price, an
 * operator and an operand. Each radio's handlers turn the matching inputs on or off through the
 * radio's Tag. For each product, TrySave computes and checks the price in UpdateSalePrice, then
 * checks the dates through CheckProductOfAmazon. It writes either the new values or DBNull into
 * the entity and collects the ids of products that fail. Reset clears the inputs between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// The IBatchEditCommonUCL members implemented here are TrySave and Reset.
    /// </summary>
    public class AmazonEditSpecialPriceOfStartOrEndUCL : BaseUC, IBatchEditCommonUCL
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer components are disposed only when disposing is true and the container exists,
        /// then the call goes on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyDateTimePicker dtSalePriceBeginDate;
        private NetShop.Controls.MyDateTimePicker dtSalePriceEndDate;
        private NetShop.Controls.MyTextBox txtOpeRand;
        private NetShop.Controls.MyComboBox cbxSign;
        private NetShop.Controls.MyTextBox txtNewPrice;
        private NetShop.Controls.MyRadioButton rdoExpression;
        private NetShop.Controls.MyRadioButton rdoNewPrice;
        private NetShop.Controls.MyComboBox cmbType;
        /// <summary>
        /// This validator is created once in the constructor and reused for every product that
        /// TrySave checks.
        /// </summary>
        private CheckProductOfAmazon checkProduct;
        /// <summary>
        /// The formula inputs start disabled and rdoNewPrice starts checked, so the control opens
        /// in fixed-price mode. The pickers' check boxes decide whether dates are sent at all.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.dtSalePriceBeginDate = new NetShop.Controls.MyDateTimePicker();
            this.dtSalePriceEndDate = new NetShop.Controls.MyDateTimePicker();
            this.txtOpeRand = new NetShop.Controls.MyTextBox();
            this.cbxSign = new NetShop.Controls.MyComboBox();
            this.txtNewPrice = new NetShop.Controls.MyTextBox();
            this.rdoExpression = new NetShop.Controls.MyRadioButton();
            this.rdoNewPrice = new NetShop.Controls.MyRadioButton();
            this.cmbType = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(16, 92);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "特价开始日期";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(15, 119);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(77, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "特价结束日期";
            // 
            // dtSalePriceBeginDate
            // 
            this.dtSalePriceBeginDate.CustomFormat = "yyyy-MM-dd";
            this.dtSalePriceBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSalePriceBeginDate.Location = new System.Drawing.Point(98, 88);
            this.dtSalePriceBeginDate.Name = "dtSalePriceBeginDate";
            this.dtSalePriceBeginDate.ShowCheckBox = true;
            this.dtSalePriceBeginDate.Size = new System.Drawing.Size(102, 21);
            this.dtSalePriceBeginDate.TabIndex = 2;
            this.dtSalePriceBeginDate.ValueChanged += new System.EventHandler(this.dtSalePriceBeginDate_ValueChanged);
            // 
            // dtSalePriceEndDate
            // 
            this.dtSalePriceEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtSalePriceEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSalePriceEndDate.Location = new System.Drawing.Point(98, 115);
            this.dtSalePriceEndDate.Name = "dtSalePriceEndDate";
            this.dtSalePriceEndDate.ShowCheckBox = true;
            this.dtSalePriceEndDate.Size = new System.Drawing.Size(102, 21);
            this.dtSalePriceEndDate.TabIndex = 3;
            this.dtSalePriceEndDate.ValueChanged += new System.EventHandler(this.dtSalePriceEndDate_ValueChanged);
            // 
            // txtOpeRand
            // 
            this.txtOpeRand.Enabled = false;
            this.txtOpeRand.Location = new System.Drawing.Point(213, 41);
            this.txtOpeRand.Name = "txtOpeRand";
            this.txtOpeRand.ShowWaterMark = false;
            this.txtOpeRand.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRand.TabIndex = 14;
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
            this.cbxSign.Location = new System.Drawing.Point(168, 42);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(39, 20);
            this.cbxSign.TabIndex = 13;
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(98, 14);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(170, 21);
            this.txtNewPrice.TabIndex = 12;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 43);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 11;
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
            this.rdoNewPrice.TabIndex = 10;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新的特价";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdoBtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Enabled = false;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "特价",
            "价格"});
            this.cmbType.Location = new System.Drawing.Point(98, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(64, 20);
            this.cmbType.TabIndex = 15;
            // 
            // AmazonEditSpecialPriceOfStartOrEndUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.txtOpeRand);
            this.Controls.Add(this.cbxSign);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.rdoExpression);
            this.Controls.Add(this.rdoNewPrice);
            this.Controls.Add(this.dtSalePriceEndDate);
            this.Controls.Add(this.dtSalePriceBeginDate);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "AmazonEditSpecialPriceOfStartOrEndUCL";
            this.Size = new System.Drawing.Size(522, 181);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public AmazonEditSpecialPriceOfStartOrEndUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            // In InitializeComponent, rdoNewPrice.Checked is set before its handlers are attached,
            // so no handler can run before the Tags below exist.
            InitializeComponent();
            // Each radio's Tag lists the inputs it enables. Both radio handlers cast Tag to
            // Control[], so a radio wired to them without a Tag set here would fail on its first
            // event.
            this.rdoNewPrice.Tag = new Control[] { this.txtNewPrice };
            this.rdoExpression.Tag = new Control[] { this.cmbType, this.cbxSign, this.txtOpeRand };
            checkProduct = new CheckProductOfAmazon();
        }

        /// <summary>
        /// Switching radios raises CheckedChanged on the radio being unchecked and on the one being
        /// checked. For example, checking rdoExpression enables cmbType, cbxSign and txtOpeRand and
        /// disables txtNewPrice.
        /// </summary>
        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;
            foreach (Control c in rdoBtn.Tag as Control[])
            {
                c.Enabled = rdoBtn.Checked;
            }
        }

        /// <summary>
        /// When a radio is re-enabled, its inputs follow its Checked state. When it is disabled,
        /// its inputs are disabled whatever it is checked to.
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdobtn = sender as RadioButton;
            foreach (Control c in rdobtn.Tag as Control[])
            {
                if (rdobtn.Enabled)
                {
                    c.Enabled = rdobtn.Checked;
                }
                else if (!rdobtn.Enabled)
                {
                    // Enabled is false in this branch, so each input is disabled.
                    c.Enabled = rdobtn.Enabled;
                }
            }
        }


        #region IBatchEditCommonUCL 成员
        /// <summary>
        /// 验证及保存
        /// </summary>
        /// <param name="lstNewBatchEditInfo"></param>
        /// <param name="checkResult"></param>
        /// <param name="lstCheckFailIds"></param>
        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // The outputs are set before the loop, so an empty product list returns an empty
            // message and no failed ids.
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            string salePriceBeginDate, salePriceEndDate, newSalePrice, checkPriceResult;
            // ToShortDateString formats with the current culture, so the date text depends on the
            // machine's regional settings.
            salePriceBeginDate = dtSalePriceBeginDate.Value.ToShortDateString();
            salePriceEndDate = dtSalePriceEndDate.Value.ToShortDateString();
            // An unchecked picker yields empty date strings. These go to CheckSpSalePriceDate and,
            // on success, are stored in the entity as empty text rather than DBNull.
            if (!dtSalePriceBeginDate.Checked)
                salePriceBeginDate = string.Empty;
            if (!dtSalePriceBeginDate.Checked)
                salePriceEndDate = string.Empty;

            foreach (EntityCustom entPrd in lstNewBatchEditInfo)
            {
                // Both values are reset for each product, because UpdateSalePrice can return
                // without assigning price.
                newSalePrice = string.Empty;
                checkPriceResult = string.Empty;
                //检查特价金额
                UpdateSalePrice(ref newSalePrice, ref checkPriceResult, entPrd);
                checkResult = checkPriceResult;
                // checkResult is overwritten for every product, so after the loop it holds only
                // the last product's message, and is empty if that one passed. lstCheckFailIds is
                // the full list of failures.
                if (!string.IsNullOrEmpty(checkResult))
                {
                    lstCheckFailIds.Add(entPrd.GetInt("id"));
                    // A price failure clears only the dates and leaves salePrice as it was. A date
                    // failure below also clears salePrice.
                    entPrd["salepricebegindate"] = DBNull.Value;
                    entPrd["salepriceenddate"] = DBNull.Value;
                    continue;
                }
                //检查特价日期
                checkResult = checkProduct.CheckSpSalePriceDate(newSalePrice, salePriceBeginDate, salePriceEndDate);
                if (!string.IsNullOrEmpty(checkResult))
                {
                    lstCheckFailIds.Add(entPrd.GetInt("id"));
                    entPrd["salePrice"] = DBNull.Value;
                    entPrd["salepricebegindate"] = DBNull.Value;
                    entPrd["salepriceenddate"] = DBNull.Value;
                    continue;
                }
                // Values are written as text, and each product keeps its own computed price
                // because formula results depend on that product's base price.
                entPrd["salePrice"] = newSalePrice;
                entPrd["salepricebegindate"] = salePriceBeginDate;
                entPrd["salepriceenddate"] = salePriceEndDate;
            }
        }
        /// <summary>
        /// result stays empty on success, and price is set only on paths that reach a value. If
        /// neither radio is checked, both stay empty and TrySave passes an empty price on to the
        /// date check.
        /// </summary>
        private void UpdateSalePrice(ref string price, ref string result, EntityCustom entPrd)
        {
            decimal salePrice = DataConvert.ToDecimal(entPrd.GetString("saleprice"));
            decimal fixedPrice = DataConvert.ToDecimal(entPrd.GetString("price"));
            if (rdoNewPrice.Checked)
            {
                price = txtNewPrice.Text.Trim();
                // The same typed text is used for every product, so one bad entry fails the whole
                // batch with the same message.
                result = checkProduct.CheckIsNum(price, 18, "特价");
            }
            else if (rdoExpression.Checked)
            {
                // These checks run in order and stop at the first problem. The form does not
                // change between products, so every product fails with the same message.
                if (cmbType.SelectedIndex < 0)
                {
                    result = "请选择公式运算值";
                    return;
                }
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
                // Because cmbType is a DropDownList holding just the two items and its index is
                // checked above, exactly one of the branches below sets the base.
                decimal suffix = 0;
                // "特价" bases the formula on the product's current sale price, and "价格" bases it on
                // its regular price.
                if (cmbType.Text == "特价")
                {
                    suffix = salePrice;
                }
                else if (cmbType.Text == "价格")
                {
                    suffix = fixedPrice;
                }
                decimal opr = DataConvert.ToDecimal(txtOpeRand.Text.Trim());
                // SelectedItem is non-null here because the index check above returned early when
                // nothing was selected.
                string psn = cbxSign.SelectedItem.ToString();

                // An operand longer than one character that parses to zero, such as "0.0" or "00",
                // is rejected for every operator. A single "0" is rejected only for * and /, so "+
                // 0" and "- 0" keep the base price.
                if (txtOpeRand.Text.Trim().Length > 1)
                {
                    if (opr.CompareTo(0) == 0)
                    {
                        result = "修改后特价数值不再指定范围内";
                        return;
                    }
                    // Example: base "价格" of 100 with "*" and operand "0.8" gives 80, while "-" and
                    // "150" gives 0.
                    if (psn == "+")
                    {
                        decimal tmp = suffix + opr;
                        price = tmp.ToString();
                    }
                    else if (psn == "-")
                    {
                        decimal tmp = suffix - opr;
                        // Subtraction never produces a negative price. A base of 10 minus 15 gives
                        // 0.
                        if (tmp < 0)
                        {
                            tmp = 0;
                        }
                        price = tmp.ToString();
                    }
                    else if (psn == "*")
                    {
                        decimal tmp = suffix * opr;
                        price = tmp.ToString();
                    }
                    else
                    {
                        // Division goes through double and not decimal, so the text can carry many
                        // digits. For example, 10 / 3 gives "3.33333333333333".
                        double tmp = DataConvert.ToDouble(suffix) / DataConvert.ToDouble(opr);
                        price = tmp.ToString();
                    }
                }
                else
                {
                    if (opr.CompareTo(0) == 0)
                    {
                        if (psn == "*" || psn == "/")
                        {
                            result = "修改后特价数值不再指定范围内";
                            return;
                        }
                    }

                    // This branch performs the same arithmetic as the multi-character one; only
                    // the zero-operand rule differs.
                    if (psn == "+")
                    {
                        decimal tmp = suffix + opr;
                        price = tmp.ToString();
                    }
                    else if (psn == "-")
                    {
                        decimal tmp = suffix - opr;
                        if (tmp < 0)
                        {
                            tmp = 0;
                        }
                        price = tmp.ToString();
                    }
                    else if (psn == "*")
                    {
                        decimal tmp = suffix * opr;
                        price = tmp.ToString();
                    }
                    else
                    {
                        // opr is nonzero here, because both branches reject a zero operand for "/"
                        // before dividing.
                        double tmp = DataConvert.ToDouble(suffix) / DataConvert.ToDouble(opr);
                        price = tmp.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 重置改价界面
        /// </summary>
        public void Reset()
        {
            this.txtNewPrice.Text = string.Empty;
            this.txtOpeRand.Text = string.Empty;
            // Reset selects "+" and "特价" and puts both dates on today. It leaves the check boxes
            // and the selected radio as they are.
            this.cbxSign.SelectedIndex = 0;
            this.cmbType.SelectedIndex = 0;
            // DateTime.Now carries a time of day, but the pickers show only the date and TrySave
            // keeps only the short date string.
            this.dtSalePriceBeginDate.Value = DateTime.Now;
            this.dtSalePriceEndDate.Value = DateTime.Now;
        }
        /// <summary>
        /// The two pickers copy each other's check box, so the begin and end dates are either both
        /// sent or both left blank.
        /// </summary>
        private void dtSalePriceBeginDate_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires on ordinary date edits, so the check box state is copied
            // across then too, with the same result.
            this.dtSalePriceEndDate.Checked = dtSalePriceBeginDate.Checked;
        }

        private void dtSalePriceEndDate_ValueChanged(object sender, EventArgs e)
        {
            this.dtSalePriceBeginDate.Checked = dtSalePriceEndDate.Checked;
        }
        #endregion
    }
}
