/*
 * Hosts one of four edit panels for product codes. On save it rewrites the code, and optionally
 * the sellcode, of every row in the batch. ShowPanel swaps the panel in and stores the panel's Tag
 * in cons as an array of input controls. TrySave and Reset read cons by position, so each panel's
 * Tag order must match the casts used under the radio button that shows it. TrySave groups the
 * rows by product, applies the chosen mode, then runs the marketplace code check on every row and
 * lists the failing product ids.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataUtil;
using NetShop.Common;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改商家编码（code），可同时修改销售属性的商家编码（sellcode）。四种方式各有一个面板，面板经 Tag 交出其控件：
    /// 重新编码（EditProCode）、查找替换（EditProductCode2）、首尾添加（EditProductCode3）、全部更换（EditProductCode4）
    /// </summary>
    public class EditProductCodeUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Chosen from the marketplace in the constructor. It supplies only the final code check at
        /// the end of TrySave.
        /// </summary>
        private ICheckProduct checkProduct;
        /// <summary>
        /// Inputs of the panel now shown, in the order its Tag lists them. Every panel switch
        /// replaces the array, so its indexes are only valid under the radio button that showed
        /// that panel.
        /// </summary>
        private Control[] cons;

        public EditProductCodeUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
            // Matches rdoRecode, which the designer creates already checked, so cons holds the
            // re-code inputs from the start.
            ShowPanel(new EditProCode());
        }

        private void ShowPanel(UserControl panel)
        {
            // The old panel leaves the view here, and cons is overwritten below, so its controls
            // are no longer read.
            pnlEdit.Controls.Clear();
            panel.Dock = DockStyle.Fill;
            pnlEdit.Controls.Add(panel);
            cons = panel.Tag as Control[];
        }

        private void rdoRecode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared. The Checked test lets only
            // the newly checked button swap the panel.
            if (rdoRecode.Checked) ShowPanel(new EditProCode());
        }

        private void rdoReplace_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoReplace.Checked) ShowPanel(new EditProductCode2());
        }

        private void rdoAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAdd.Checked) ShowPanel(new EditProductCode3());
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAll.Checked) ShowPanel(new EditProductCode4());
        }

        private static string Pad(int value, int digits)
        {
            // Left-pads with zeros to at least digits characters. Pad(7, 3) gives "007", Pad(1234,
            // 3) stays "1234", and digits 0 leaves the number unpadded.
            return value.ToString().PadLeft(digits, '0');
        }

        /// <summary>
        /// Escaping find makes it match literally. Doubling $ keeps the replacement literal as
        /// well, so replacing "a.b" with "$1" changes only the exact text a.b into $1. An empty
        /// find returns source unchanged.
        /// </summary>
        private string Replace(string source, string find, string replacement, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(find))
            {
                return source;
            }
            return Regex.Replace(source, Regex.Escape(find), replacement.Replace("$", "$$"), ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        /// <summary>
        /// 同一商品（id相同）的各行依次是其各个销售属性，各行的 code 为商品的编码，sellcode 为该销售属性的编码
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // lstPrdIds keeps each id's first appearance, so products are numbered in list order
            // even when their rows are not adjacent.
            Dictionary<int, List<EntityCustom>> dicProducts = new Dictionary<int, List<EntityCustom>>();
            List<int> lstPrdIds = new List<int>();
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                int id = entity.GetInt("id");
                if (!dicProducts.ContainsKey(id))
                {
                    dicProducts.Add(id, new List<EntityCustom>());
                    lstPrdIds.Add(id);
                }
                dicProducts[id].Add(entity);
            }

            bool updateSell;
            if (rdoRecode.Checked)
            {
                // These indexes follow the re-code panel's Tag: prefix, start, digits, sell flag,
                // separator, sell start, sell digits. The separator alone is not trimmed, so any
                // spaces in it are kept.
                string prefix = ((TextBox)cons[0]).Text.Trim();
                int start = DataConvert.ToInt(((TextBox)cons[1]).Text.Trim());
                int digits = DataConvert.ToInt(((NumericUpDown)cons[2]).Value);
                updateSell = ((CheckBox)cons[3]).Checked;
                string sellCutting = ((TextBox)cons[4]).Text;
                int sellStart = DataConvert.ToInt(((TextBox)cons[5]).Text.Trim());
                int sellDigits = DataConvert.ToInt(((NumericUpDown)cons[6]).Value);
                if (string.IsNullOrEmpty(prefix))
                {
                    checkResult = "商家编码前缀必须填写";
                }
                else if (!Validator.PositiveNum(((TextBox)cons[1]).Text.Trim()) || (updateSell && !Validator.PositiveNum(((TextBox)cons[5]).Text.Trim())))
                {
                    checkResult = "后缀起始值只可为大于等于0的整数";
                }
                else if (digits > 0 && (lstPrdIds.Count + start - 1).ToString().Length > digits)
                {
                    // The largest suffix decides this check. For example, 10 products starting at
                    // 95 end at 104, which is three characters, so digits 2 fails and digits 3
                    // passes. Digits 0 skips the check. Only the first failing check sets the
                    // message.
                    checkResult = "输入的商家编码后缀位过小";
                }
                // Any input error marks every product as failed and leaves all rows unchanged.
                if (!string.IsNullOrEmpty(checkResult))
                {
                    lstCheckFailIds.AddRange(lstPrdIds);
                    return;
                }
                for (int i = 0; i < lstPrdIds.Count; i++)
                {
                    // Product i gets the suffix start + i. With prefix "A", start 1 and digits 3,
                    // the products get A001, A002 and so on.
                    string code = prefix + Pad(start + i, digits);
                    // sellIndex restarts for each product and advances only on rows that receive a
                    // sellcode. With separator "-", sellStart 1 and sellDigits 2, the rows of A001
                    // get A001-01, A001-02.
                    int sellIndex = 0;
                    foreach (EntityCustom entity in dicProducts[lstPrdIds[i]])
                    {
                        entity["code"] = code;
                        // Rows without an itemId keep their old sellcode.
                        if (updateSell && !string.IsNullOrEmpty(entity.GetString("itemId")))
                        {
                            entity["sellcode"] = code + sellCutting + Pad(sellStart + sellIndex++, sellDigits);
                        }
                    }
                }
            }
            else
            {
                // The other three modes work row by row without grouping. Each row's own code and
                // sellcode are transformed, and each panel keeps its sell flag at a different
                // index.
                foreach (EntityCustom entity in lstNewBatchEditInfo)
                {
                    string code = entity.GetString("code");
                    string sellCode = entity.GetString("sellcode");
                    if (rdoReplace.Checked)
                    {
                        bool ignoreCase = ((CheckBox)cons[2]).Checked;
                        // Find and replacement texts are used untrimmed, unlike the texts in the
                        // add mode.
                        code = Replace(code, ((TextBox)cons[0]).Text, ((TextBox)cons[1]).Text, ignoreCase);
                        sellCode = Replace(sellCode, ((TextBox)cons[0]).Text, ((TextBox)cons[1]).Text, ignoreCase);
                        updateSell = ((CheckBox)cons[3]).Checked;
                    }
                    else if (rdoAdd.Checked)
                    {
                        // An empty prefix and suffix leave code and sellcode as they were.
                        code = ((TextBox)cons[0]).Text.Trim() + code + ((TextBox)cons[1]).Text.Trim();
                        sellCode = ((TextBox)cons[0]).Text.Trim() + sellCode + ((TextBox)cons[1]).Text.Trim();
                        updateSell = ((CheckBox)cons[2]).Checked;
                    }
                    else
                    {
                        // Every row gets the same text, and with the flag every sellcode does too,
                        // so the whole batch ends with one code.
                        code = ((TextBox)cons[0]).Text.Trim();
                        sellCode = code;
                        updateSell = ((CheckBox)cons[1]).Checked;
                    }
                    entity["code"] = code;
                    if (updateSell && !string.IsNullOrEmpty(entity.GetString("itemId")))
                    {
                        entity["sellcode"] = sellCode;
                    }
                }
            }

            // Runs on every row after any mode, checking only code and not sellcode. Each failing
            // product id is listed once, and checkResult keeps the message of the last failing
            // row.
            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                string error = checkProduct.CheckSpCode(entity.GetString("code"));
                if (!string.IsNullOrEmpty(error))
                {
                    checkResult = error;
                    if (!lstCheckFailIds.Contains(entity.GetInt("id")))
                    {
                        lstCheckFailIds.Add(entity.GetInt("id"));
                    }
                }
            }
        }

        public void Reset()
        {
            // Clears only the text boxes in cons. Check boxes and numeric inputs keep their
            // values.
            foreach (Control con in cons)
            {
                if (con is TextBox)
                {
                    con.Text = string.Empty;
                }
            }
        }

        #region 设计器生成的代码

        private RadioButton rdoRecode;
        private RadioButton rdoReplace;
        private RadioButton rdoAdd;
        private RadioButton rdoAll;
        private Panel pnlEdit;

        private void InitializeComponent()
        {
            this.rdoRecode = new RadioButton();
            this.rdoReplace = new RadioButton();
            this.rdoAdd = new RadioButton();
            this.rdoAll = new RadioButton();
            this.pnlEdit = new Panel();
            this.SuspendLayout();
            // 
            // rdoRecode
            // 
            this.rdoRecode.AutoSize = true;
            this.rdoRecode.Checked = true;
            this.rdoRecode.Location = new System.Drawing.Point(9, 7);
            this.rdoRecode.Name = "rdoRecode";
            this.rdoRecode.TabIndex = 0;
            this.rdoRecode.TabStop = true;
            this.rdoRecode.Text = "重新编码";
            this.rdoRecode.UseVisualStyleBackColor = true;
            this.rdoRecode.CheckedChanged += new EventHandler(this.rdoRecode_CheckedChanged);
            // 
            // rdoReplace
            // 
            this.rdoReplace.AutoSize = true;
            this.rdoReplace.Location = new System.Drawing.Point(108, 7);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.Text = "查找并替换";
            this.rdoReplace.UseVisualStyleBackColor = true;
            this.rdoReplace.CheckedChanged += new EventHandler(this.rdoReplace_CheckedChanged);
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Location = new System.Drawing.Point(221, 7);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.TabIndex = 2;
            this.rdoAdd.Text = "首尾添加";
            this.rdoAdd.UseVisualStyleBackColor = true;
            this.rdoAdd.CheckedChanged += new EventHandler(this.rdoAdd_CheckedChanged);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(332, 7);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.TabIndex = 3;
            this.rdoAll.Text = "全部更换";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new EventHandler(this.rdoAll_CheckedChanged);
            // 
            // pnlEdit
            // 
            this.pnlEdit.Location = new System.Drawing.Point(0, 30);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(571, 162);
            this.pnlEdit.TabIndex = 4;
            // 
            // EditProductCodeUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.rdoAdd);
            this.Controls.Add(this.rdoReplace);
            this.Controls.Add(this.rdoRecode);
            this.Name = "EditProductCodeUCL";
            this.Size = new System.Drawing.Size(571, 192);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
