/*
 * Shared control for changing one amount on many products at once. The user either types a new
 * value for every product or picks an operator and operand applied to each product's current
 * value. Calculate turns an old value into a two-decimal string and passes it to the derived
 * class's Check. Each derived TrySave runs Calculate per entity, writes the result or null into
 * the entity, and collects the ids of entities that fail.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改一个金额（价格、邮费）：给所有商品一个新的值，或按公式（+ - * /）由各商品原来的值计算，
    /// 与 EditShipFast、EditPriceRise 相同
    /// </summary>
    public abstract class EditFormulaUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Chosen by system from CheckProductFactory and used by the derived classes' Check
        /// overrides.
        /// </summary>
        protected ICheckProduct checkProduct;
        private MyRadioButton rdoNewPrice;
        private MyRadioButton rdoExpression;
        private MyTextBox txtNewPrice;
        private MyComboBox cbxSign;
        private MyTextBox txtOpeRand;

        protected EditFormulaUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // Each radio button's Tag holds the inputs it controls, and both radio handlers enable
            // or disable exactly those controls.
            this.rdoNewPrice.Tag = new Control[] { this.txtNewPrice };
            this.rdoExpression.Tag = new Control[] { this.cbxSign, this.txtOpeRand };
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        /// <summary>
        /// 检查修改后的值，通过时返回空
        /// </summary>
        protected abstract string Check(string value);

        public abstract void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds);

        /// <summary>
        /// 由原来的值得到修改后的值（两位小数）；返回未通过的原因，通过时为空
        /// </summary>
        protected string Calculate(decimal oldValue, out string newValue)
        {
            // Every early return leaves newValue empty, so callers get no usable value whenever an
            // error string comes back.
            newValue = string.Empty;
            if (rdoNewPrice.Checked)
            {
                newValue = txtNewPrice.Text.Trim();
                return Check(newValue);
            }
            // In formula mode with no operator chosen, nothing is calculated.
            if (!rdoExpression.Checked || cbxSign.SelectedIndex < 0)
            {
                return "请选择要计算的运算符";
            }
            string strOperand = txtOpeRand.Text.Trim();
            if (string.IsNullOrEmpty(strOperand))
            {
                return "价格公式不能为空";
            }
            if (!Validator.Numeric(strOperand))
            {
                return "价格公式含有非数字字符";
            }
            decimal operand = Convert.ToDecimal(strOperand);
            string sign = cbxSign.SelectedItem.ToString();
            // “0.0”之类的零对任何运算都不行，单个“0”只对乘除不行
            if (operand.CompareTo(0) == 0 && (strOperand.Length > 1 || sign == "*" || sign == "/"))
            {
                return "修改后价格不符合0.01-1000000元";
            }
            if (sign == "+")
            {
                // Example: old 12.5 with "+" and 3 gives "15.50".
                newValue = string.Format("{0:f2}", oldValue + operand);
            }
            else if (sign == "-")
            {
                // Subtraction never goes below zero: 5 minus 8 gives "0.00", which Check then
                // accepts or rejects.
                newValue = string.Format("{0:f2}", Math.Max(oldValue - operand, 0));
            }
            else if (sign == "*")
            {
                newValue = string.Format("{0:f2}", oldValue * operand);
            }
            else
            {
                // The zero check above has already ruled out a zero divisor; 10 divided by 3 gives
                // "3.33".
                newValue = string.Format("{0:f2}", DataConvert.ToDouble(oldValue) / DataConvert.ToDouble(operand));
            }
            // The same Check is used in both modes, so a computed value must meet the same limits
            // as a typed one.
            return Check(newValue);
        }

        public void Reset()
        {
            txtNewPrice.Text = string.Empty;
            txtOpeRand.Text = string.Empty;
            // Index 0 selects "+".
            cbxSign.SelectedIndex = 0;
        }

        private void rdobtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                // An input stays enabled only while its radio button is both enabled and checked.
                ctrl.Enabled = rdo.Enabled && rdo.Checked;
            }
        }

        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            foreach (Control ctrl in rdo.Tag as Control[])
            {
                // Both radio buttons raise CheckedChanged when the choice moves, so one group of
                // inputs turns on while the other turns off.
                ctrl.Enabled = rdo.Checked;
            }
        }

        private void InitializeComponent()
        {
            this.rdoNewPrice = new MyRadioButton();
            this.rdoExpression = new MyRadioButton();
            this.txtNewPrice = new MyTextBox();
            this.cbxSign = new MyComboBox();
            this.txtOpeRand = new MyTextBox();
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
            this.rdoNewPrice.CheckedChanged += new EventHandler(this.rdobtn_CheckedChanged);
            this.rdoNewPrice.EnabledChanged += new EventHandler(this.rdobtn_EnabledChanged);
            // 
            // rdoExpression
            // 
            this.rdoExpression.AutoSize = true;
            this.rdoExpression.Location = new System.Drawing.Point(18, 58);
            this.rdoExpression.Name = "rdoExpression";
            this.rdoExpression.Size = new System.Drawing.Size(71, 16);
            this.rdoExpression.TabIndex = 1;
            this.rdoExpression.Text = "使用公式";
            this.rdoExpression.UseVisualStyleBackColor = true;
            this.rdoExpression.CheckedChanged += new EventHandler(this.rdobtn_CheckedChanged);
            this.rdoExpression.EnabledChanged += new EventHandler(this.rdobtn_EnabledChanged);
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(106, 14);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.Size = new System.Drawing.Size(100, 21);
            this.txtNewPrice.TabIndex = 2;
            // 
            // cbxSign
            // 
            this.cbxSign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSign.Enabled = false;
            this.cbxSign.Items.AddRange(new object[] { "+", "-", "*", "/" });
            this.cbxSign.Location = new System.Drawing.Point(106, 57);
            this.cbxSign.Name = "cbxSign";
            this.cbxSign.Size = new System.Drawing.Size(40, 20);
            this.cbxSign.TabIndex = 3;
            // 
            // txtOpeRand
            // 
            this.txtOpeRand.Enabled = false;
            this.txtOpeRand.Location = new System.Drawing.Point(151, 56);
            this.txtOpeRand.Name = "txtOpeRand";
            this.txtOpeRand.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRand.TabIndex = 4;
            // 
            // EditFormulaUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtOpeRand);
            this.Controls.Add(this.cbxSign);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.rdoExpression);
            this.Controls.Add(this.rdoNewPrice);
            this.Name = "EditFormulaUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 批量修改价格：商品的价格（price），有销售属性的行同样修改该属性的价格（sellprice）
    /// </summary>
    public class EditPriceUCL : EditFormulaUCL
    {
        /// <summary>
        /// Created only for Amazon, and when present it replaces the factory checker for price
        /// checks.
        /// </summary>
        CheckProductOfAmazon checkProductOfAmazon;

        public EditPriceUCL(SysInfoEnum sysInfo)
            : base(sysInfo)
        {
            if (sysInfo == SysInfoEnum.Amazon)
            {
                checkProductOfAmazon = new CheckProductOfAmazon();
            }
        }

        protected override string Check(string value)
        {
            if (checkProductOfAmazon != null)
            {
                return checkProductOfAmazon.CheckSpPrice(value);
            }
            return checkProduct.CheckSpPrice(value);
        }

        public override void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                string price;
                string error = Calculate(DataConvert.ToDecimal(entity["price"]), out price);
                // sellprice defaults to the computed price. Rows with an itemId get their own
                // sellprice computed from their old sellprice: price 10 and sellprice 12 with "+2"
                // give "12.00" and "14.00".
                string sellPrice = price;
                if (string.IsNullOrEmpty(error) && !string.IsNullOrEmpty(entity.GetString("itemId")))
                {
                    error = Calculate(DataConvert.ToDecimal(entity["sellprice"]), out sellPrice);
                }
                if (!string.IsNullOrEmpty(error))
                {
                    // Only the last failure's message is kept, while every failing id is
                    // collected.
                    checkResult = error;
                    // An id is added only once even if it appears in several entities.
                    if (!lstCheckFailIds.Contains(entity.GetInt("id")))
                    {
                        lstCheckFailIds.Add(entity.GetInt("id"));
                    }
                    // A failed row gets both fields nulled, so neither half of a price pair is
                    // saved alone.
                    entity["price"] = null;
                    entity["sellprice"] = null;
                }
                else
                {
                    entity["price"] = price;
                    entity["sellprice"] = sellPrice;
                }
            }
        }
    }

    /// <summary>
    /// 批量修改平邮邮费（shipSlow）
    /// </summary>
    public class EditShipSlow : EditFormulaUCL
    {
        public EditShipSlow(SysInfoEnum sysInfo)
            : base(sysInfo)
        {
        }

        protected override string Check(string value)
        {
            return checkProduct.CheckSpShipSlow(value);
        }

        public override void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                string shipSlow;
                // The old shipSlow goes through the same formula, and a failure nulls the field
                // and records the id.
                string error = Calculate(DataConvert.ToDecimal(entity["shipSlow"]), out shipSlow);
                if (!string.IsNullOrEmpty(error))
                {
                    checkResult = error;
                    lstCheckFailIds.Add(entity.GetInt("id"));
                    entity["shipSlow"] = null;
                }
                else
                {
                    entity["shipSlow"] = shipSlow;
                }
            }
        }
    }
}
