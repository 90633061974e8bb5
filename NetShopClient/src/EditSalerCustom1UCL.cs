/*
 * Batch-edit panel with a label and one text box for the SalerCustom1 field. TrySave copies the
 * trimmed text into every entity in the batch, and Reset clears the box.
 */
namespace NetShop.Client
{
    using DataUtil;
    using NetShop.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditSalerCustom1UCL : UserControl, IBatchBillEditCommonUCL
    {
        private IContainer components = null;
        private MyLabel myLabel1;
        private MyTextBox txtSalerCustom1;

        public EditSalerCustom1UCL()
        {
            this.InitializeComponent();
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
            this.txtSalerCustom1 = new MyTextBox();
            this.myLabel1 = new MyLabel();
            base.SuspendLayout();
            this.txtSalerCustom1.Location = new Point(0x5b, 0x1b);
            this.txtSalerCustom1.Name = "txtSalerCustom1";
            this.txtSalerCustom1.ShowWaterMark = false;
            this.txtSalerCustom1.Size = new Size(0x1c1, 0x15);
            this.txtSalerCustom1.TabIndex = 3;
            this.txtSalerCustom1.WaterMarkColor = Color.Gray;
            this.txtSalerCustom1.WaterMarkText = "";
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(71, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "卖家自定义1";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.txtSalerCustom1);
            base.Controls.Add(this.myLabel1);
            base.Name = "EditSalerCustom1UCL";
            base.Size = new Size(0x227, 0xa6);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void Reset()
        {
            this.txtSalerCustom1.Text = string.Empty;
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string text = this.txtSalerCustom1.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (EntityCustom custom in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                // Every entity gets the same trimmed value, and blank text is also written. No
                // entity ever fails a check, so checkResult stays empty and lstCheckFailIds stays
                // empty.
                custom["SalerCustom1"] = text;
            }
        }
    }
}
