/*
 * Provides the sell-type page of a batch product edit. It offers a combo of sell types loaded for
 * one system id and an increment box that only the auction type enables. TrySave checks the
 * increment with the system's ICheckProduct whenever the selected text is not 一口价, then writes the
 * type value, its display text and, in that case, the increment into every entity it receives.
 * Reset restores the first type and clears the increment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NetShop.Common;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量编辑商品--出售方式
    /// </summary>
    public class EditSellType : BaseUC, IBatchEditCommonUCL
    {
        private ICheckProduct checkProduct;//是否新建或编辑检验
        private int sysId;
        /// <summary>
        /// sysId is set first because InitComboBox reads it. The checker comes from
        /// CheckProductFactory for the same system.
        /// </summary>
        public EditSellType(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            sysId = (int)sysInfo;
            InitComboBox();
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
        }

        #region IBatchEditCommonUCL 成员

        /// <summary>
        /// The type is chosen by comparing the displayed text, not the bound value. When the check
        /// fails, checkResult holds the message, no entity is modified, and lstCheckFailIds is
        /// returned as a new empty list. When the list is empty, nothing is written.
        /// </summary>
        public void TrySave(IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string result = string.Empty;
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            if (cbxSellType.Text != "一口价")
            {
                result = checkProduct.CheckSpPriceRise(txtPriceRaise.Text);
                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    return;
                }
            }

            foreach (EntityCustom commonInfo in lstNewBatchEditInfo)
            {
                commonInfo["sellType"] = cbxSellType.SelectedValue;
                commonInfo["sellTypeName"] = cbxSellType.Text;
                if (cbxSellType.Text != "一口价")
                {
                    commonInfo["priceRise"] = txtPriceRaise.Text;
                }
            }
        }

        public void Reset()
        {
            // Selects the first row of the enum table. When this changes the index,
            // SelectedIndexChanged runs and recomputes whether the increment box is enabled.
            cbxSellType.SelectedIndex = 0;
            txtPriceRaise.Text = string.Empty;
        }

        private void InitComboBox()
        {
            // The returned table must have value and enumItemName columns. DataSource is assigned
            // after both member names, so the combo binds to those columns.
            DataTable dtSellType = FormUtil.GetEnumDt("cslx", sysId);
            cbxSellType.ValueMember = "value";
            cbxSellType.DisplayMember = "enumItemName";
            cbxSellType.DataSource = dtSellType;
        }

        private void cbxSellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled by default, so every sell type except 拍卖 leaves the increment box locked.
            txtPriceRaise.Enabled = false;
            if (cbxSellType.Text == "拍卖")
            {
                txtPriceRaise.Enabled = true;
            }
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.txtPriceRaise = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cbxSellType = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.txtPriceRaise);
            this.myPanel1.Controls.Add(this.myLabel2);
            this.myPanel1.Controls.Add(this.cbxSellType);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(565, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // txtPriceRaise
            // 
            this.txtPriceRaise.Enabled = false;
            this.txtPriceRaise.Location = new System.Drawing.Point(314, 12);
            this.txtPriceRaise.Name = "txtPriceRaise";
            this.txtPriceRaise.Size = new System.Drawing.Size(100, 21);
            this.txtPriceRaise.TabIndex = 3;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(227, 15);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(77, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "拍卖加价幅度";
            // 
            // cbxSellType
            // 
            this.cbxSellType.FormattingEnabled = true;
            this.cbxSellType.Location = new System.Drawing.Point(77, 12);
            this.cbxSellType.Name = "cbxSellType";
            this.cbxSellType.Size = new System.Drawing.Size(121, 20);
            this.cbxSellType.TabIndex = 1;
            this.cbxSellType.SelectedIndexChanged += new System.EventHandler(this.cbxSellType_SelectedIndexChanged);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "出售方式";
            // 
            // EditSellType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditSellType";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyTextBox txtPriceRaise;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyComboBox cbxSellType;
        private NetShop.Controls.MyLabel myLabel1;

    }
}
