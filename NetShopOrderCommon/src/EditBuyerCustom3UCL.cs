/*
 * Batch-edit panel that writes one trimmed text value into the "BuyerCustom3" field of every
 * entity passed to TrySave; Reset clears the text box.
 */
namespace NetShop.OrderCommon
{
    using DataUtil;
    using NetShop.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class EditBuyerCustom3UCL : UserControl, IBatchBillEditCommonUCL
    {
        private IContainer components;
        private MyTextBox txtBuyerCustom3;
        private MyLabel myLabel1;

        public EditBuyerCustom3UCL()
        {
            this.InitializeComponent();
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string str = this.txtBuyerCustom3.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // No check runs here: checkResult ends empty and lstCheckFailIds is a new empty list,
            // while each entity's "BuyerCustom3" is overwritten, even with an empty string.
            foreach (EntityCustom custom in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                custom["BuyerCustom3"] = str;
            }
        }

        public void Reset()
        {
            this.txtBuyerCustom3.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtBuyerCustom3 = new MyTextBox();
            this.myLabel1 = new MyLabel();
            this.SuspendLayout();
            // 
            // txtBuyerCustom3
            // 
            this.txtBuyerCustom3.Location = new System.Drawing.Point(91, 27);
            this.txtBuyerCustom3.Name = "txtBuyerCustom3";
            this.txtBuyerCustom3.ShowWaterMark = false;
            this.txtBuyerCustom3.Size = new System.Drawing.Size(449, 21);
            this.txtBuyerCustom3.TabIndex = 3;
            this.txtBuyerCustom3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom3.WaterMarkText = "";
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
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "买家自定义3";
            // 
            // EditBuyerCustom3UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBuyerCustom3);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditBuyerCustom3UCL";
            this.Size = new System.Drawing.Size(620, 224);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
