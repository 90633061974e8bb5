/*
 * A batch-edit panel sets priceRise on many items. Two radio buttons select the mode. Their Tag
 * arrays and the shared CheckedChanged and EnabledChanged handlers keep only the active mode's
 * inputs enabled. For each item, TrySave builds a candidate price: either the fixed text, or the
 * item's old price combined with the operand by the chosen sign. It passes the candidate to the
 * checker and writes either the price or null into the item, collecting the ids that failed. The
 * constructor sets the Tags after InitializeComponent, because the controls exist only from that
 * point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Common;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Controls;
namespace NetShop.Client
{
    /// <summary>
    /// Batch-edit panel for priceRise: either one fixed price for all items, or a formula applied
    /// to each item's own old price.
    /// </summary>
    public class EditPriceRise : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Factory checker for this system. TrySave treats an empty string from CheckSpPriceRise as
        /// a pass and any other string as the failure message.
        /// </summary>
        private Common.ICheckProduct checkProduct ;
        private System.ComponentModel.IContainer components = null;
        private MyRadioButton rdoNewPrice;
        private MyRadioButton rdoExpression;
        private MyTextBox txtNewPrice;
        private MyComboBox cbxSign;
        private MyTextBox txtOpeRand;
        public EditPriceRise(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // Each radio's Tag lists the inputs it governs. Both radio handlers cast Tag to
            // Control[], so any radio wired to them needs one.
            this.rdoNewPrice.Tag = new Control[] { this.txtNewPrice };
            this.rdoExpression.Tag = new Control[] { this.cbxSign, this.txtOpeRand };
            checkProduct = Common.CheckProductFactory.GetCheckProduct(sysInfo);

        }
        /// <summary>
        /// A disabled radio disables its inputs. Once re-enabled, the inputs follow its Checked
        /// state, so only the active mode's inputs can be edited.
        /// </summary>
        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            // The handler is wired only to the two radios, and the constructor gives both of them
            // a Tag.
            RadioButton btn = sender as RadioButton;
            foreach (Control ctl in btn.Tag as Control[])
            {
                if (btn.Enabled)
                {
                    // When a disabled panel is re-enabled with rdoExpression checked, cbxSign and
                    // txtOpeRand are enabled and txtNewPrice stays disabled.
                    ctl.Enabled = btn.Checked;
                }
                else if (!btn.Enabled)
                {
                    ctl.Enabled = btn.Enabled;
                }
            }
        }
        /// <summary>
        /// When the selection moves, both radios raise CheckedChanged. One call enables the new
        /// mode's inputs and the other disables the old mode's inputs.
        /// </summary>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            foreach (Control ctl in btn.Tag as Control[])
            {
                ctl.Enabled = btn.Checked;
            }
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(System.Collections.Generic.IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string newPrice = string.Empty;
            checkResult = string.Empty; lstCheckFailIds = new List<int>();
            // Every branch below assigns rtn, so no item inherits the message of the item before
            // it.
            string rtn = string.Empty;
            // The old price is read per item from priceRise, so formula results differ between
            // items. An empty stored value (as on downloaded items) counts as 0.
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                //开始计算
                decimal oldPrice = DataConvert.ToDecimal(ec.GetString("priceRise"));
                if (this.rdoNewPrice.Checked)
                {
                    // The fixed price is the same text for every item, and the checker judges it
                    // as typed, e.g. "12.5".
                    newPrice = this.txtNewPrice.Text.Trim();
                    if (string.IsNullOrEmpty(newPrice))
                    {
                        // An empty fixed price is treated as 0 and still goes through
                        // CheckSpPriceRise.
                        newPrice = DataConvert.ToDecimal(0).ToString();
                    }
                    rtn = checkProduct.CheckSpPriceRise(newPrice);
                }
                else if (this.rdoExpression.Checked && this.cbxSign.SelectedIndex >= 0)
                {
                    if (string.IsNullOrEmpty(this.txtOpeRand.Text.Trim()))
                    { rtn = "价格公式不能为空"; }
                    else if (!Validator.Numeric(this.txtOpeRand.Text.Trim()))
                    { rtn = "价格公式含有非数字字符"; }
                    else
                    {
                        decimal rand = Convert.ToDecimal(this.txtOpeRand.Text.Trim());
                        // The item is one of the four strings added in InitializeComponent. Any
                        // sign other than +, - or * takes the division branch.
                        string sign = this.cbxSign.SelectedItem.ToString();
                        // For operands longer than one character, such as "0.0", a zero value is
                        // rejected for every sign. For a one-character "0", only * and / are
                        // rejected, so + and - leave the price unchanged.
                        if (this.txtOpeRand.Text.Trim().Length > 1)
                        {
                            // The decimal(int) conversion makes this compare against 0m. For
                            // example, "0.00" has length 4 and value 0, so it is rejected whatever
                            // the sign.
                            if (rand.CompareTo(0) == 0)
                            {
                                rtn = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (sign == "+")
                                {
                                    decimal zhi1 = oldPrice + rand;
                                    // Results are formatted to two decimals before checking, e.g.
                                    // 12.5 * 1.1 = 13.75 gives "13.75".
                                    newPrice = string.Format("{0:f2}", zhi1);
                                }
                                else if (sign == "-")
                                {
                                    decimal zhi2 = oldPrice - rand;
                                    // Subtraction stops at zero: 5 - 8 gives "0.00", which
                                    // CheckSpPriceRise then judges.
                                    if (zhi2 < 0)
                                    {
                                        zhi2 = 0;
                                    }
                                    newPrice = string.Format("{0:f2}", zhi2);
                                }
                                else if (sign == "*")
                                {
                                    decimal zhi3 = oldPrice * rand;
                                    newPrice = string.Format("{0:f2}", zhi3);
                                }
                                else
                                {
                                    // Division runs in double and is then formatted, e.g. 10 / 3
                                    // gives "3.33".
                                    double zhi4 = DataConvert.ToDouble(oldPrice) / DataConvert.ToDouble(rand);
                                    // {0:f2} rounds the double, e.g. 20 / 3 gives "6.67".
                                    newPrice = string.Format("{0:f2}", zhi4);
                                }
                                rtn = checkProduct.CheckSpPriceRise(newPrice);
                            }
                        }
                        else
                        {
                            // A lone "0" with + or - passes this test. For example, an old price
                            // of 12.5 becomes "12.50" and still goes to the checker.
                            if (rand.CompareTo(0) == 0 && (sign == "*" || sign == "/"))
                            {
                                rtn = "修改后价格不符合0.01-1000000元";
                            }
                            else
                            {
                                if (sign == "+")
                                {
                                    decimal zhi1 = oldPrice + rand;
                                    newPrice = string.Format("{0:f2}", zhi1);
                                }
                                else if (sign == "-")
                                {
                                    decimal zhi2 = oldPrice - rand;
                                    if (zhi2 < 0)
                                    {
                                        zhi2 = 0;
                                    }
                                    newPrice = string.Format("{0:f2}", zhi2);
                                }
                                else if (sign == "*")
                                {
                                    decimal zhi3 = oldPrice * rand;
                                    newPrice = string.Format("{0:f2}", zhi3);
                                }
                                else
                                {
                                    double zhi4 = DataConvert.ToDouble(oldPrice) / DataConvert.ToDouble(rand);
                                    newPrice = string.Format("{0:f2}", zhi4);
                                }
                                rtn = checkProduct.CheckSpPriceRise(newPrice);
                            }
                        }
                    }

                }
                else
                {
                    // Reached when formula mode has no sign selected, or when neither radio is
                    // checked.
                    rtn = "请选择要计算的运算符";
                }
                if (!string.IsNullOrEmpty(rtn))
                {
                    // Only the last message is kept in checkResult. A failed item's priceRise is
                    // set to null.
                    checkResult = rtn; lstCheckFailIds.Add(ec.GetInt("id"));
                    // Only failed items are set to null. Passing items receive their own computed
                    // price.
                    ec["priceRise"] = null;//无效
                }
                else
                {
                    ec["priceRise"] = newPrice;
                }
            }

        }

        /// <summary>
        /// The mode radios are left untouched, so a formula-mode panel stays in formula mode with
        /// empty inputs.
        /// </summary>
        public void Reset()
        {
            // Index 0 is "+". The selected mode is left unchanged.
            this.txtNewPrice.Text = string.Empty;
            this.txtOpeRand.Text = string.Empty;
            this.cbxSign.SelectedIndex = 0;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdoNewPrice is set Checked before the handlers are attached, so no handler runs here.
        /// cbxSign and txtOpeRand start disabled to match that initial mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoNewPrice = new NetShop.Controls.MyRadioButton();
            this.rdoExpression = new NetShop.Controls.MyRadioButton();
            this.txtNewPrice = new NetShop.Controls.MyTextBox();
            this.cbxSign = new NetShop.Controls.MyComboBox();
            this.txtOpeRand = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // rdoNewPrice
            // 
            this.rdoNewPrice.AutoSize = true;
            this.rdoNewPrice.Checked = true;
            this.rdoNewPrice.Location = new System.Drawing.Point(18, 15);
            this.rdoNewPrice.Name = "rdoNewPrice";
            this.rdoNewPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPrice.TabIndex = 0;
            this.rdoNewPrice.TabStop = true;
            this.rdoNewPrice.Text = "新的价格";
            this.rdoNewPrice.UseVisualStyleBackColor = true;
            this.rdoNewPrice.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 52);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 1;
            this.rdoExpression.Text = "使用公式";
            this.rdoExpression.UseVisualStyleBackColor = true;
            this.rdoExpression.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            this.rdoExpression.EnabledChanged += new System.EventHandler(this.rdobtn_EnabledChanged);
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(105, 14);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.ShowWaterMark = false;
            this.txtNewPrice.Size = new System.Drawing.Size(100, 21);
            this.txtNewPrice.TabIndex = 2;
            this.txtNewPrice.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewPrice.WaterMarkText = "";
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
            this.cbxSign.Location = new System.Drawing.Point(105, 51);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(39, 20);
            this.cbxSign.TabIndex = 3;
            // 
            // txtOpeRand
            // 
            this.txtOpeRand.Enabled = false;
            this.txtOpeRand.Location = new System.Drawing.Point(150, 51);
            this.txtOpeRand.Name = "txtOpeRand";
            this.txtOpeRand.ShowWaterMark = false;
            this.txtOpeRand.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRand.TabIndex = 4;
            this.txtOpeRand.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtOpeRand.WaterMarkText = "";
            // 
            // EditPriceRise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtOpeRand);
            this.Controls.Add(this.cbxSign);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.rdoExpression);
            this.Controls.Add(this.rdoNewPrice);
            this.Name = "EditPriceRise";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
