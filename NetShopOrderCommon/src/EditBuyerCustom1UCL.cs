/*
 * A batch-edit panel that writes one trimmed text box value into the "BuyerCustom1" field of every
 * entity passed to TrySave, and Reset empties the box. No input is ever rejected, so callers
 * always get an empty check message and an empty fail list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataUtil;

namespace NetShop.OrderCommon
{
    public class EditBuyerCustom1UCL : UserControl, IBatchBillEditCommonUCL
    {
        public EditBuyerCustom1UCL()
        {
            InitializeComponent();
        }



        #region IBatchBillEditCommonUCL 成员

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // Trimming turns whitespace-only input into an empty string, which is still written
            // and so blanks the field on every entity.
            string val = txtBuyerCustom1.Text.Trim(); 

            #region 验证

            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            #endregion
          
            // With an empty list nothing changes, but both out values are still set.
            foreach (var item in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                item["BuyerCustom1"] = val;
            }
        }

        public void Reset()
        {
            txtBuyerCustom1.Text = string.Empty;
        }

        #endregion


        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtBuyerCustom1 = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(71, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "买家自定义1";
            // 
            // txtBuyerCustom1
            // 
            this.txtBuyerCustom1.Location = new System.Drawing.Point(91, 27);
            this.txtBuyerCustom1.Name = "txtBuyerCustom1";
            this.txtBuyerCustom1.ShowWaterMark = false;
            this.txtBuyerCustom1.Size = new System.Drawing.Size(449, 21);
            this.txtBuyerCustom1.TabIndex = 1;
            this.txtBuyerCustom1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom1.WaterMarkText = "";
            // 
            // EditBuyerCustom1UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBuyerCustom1);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditBuyerCustom1UCL";
            this.Size = new System.Drawing.Size(605, 227);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtBuyerCustom1;
    }
}
