/*
 * Batch-edit panel for the SalerCustom3 field, hosted by the batch-edit form. TrySave copies the
 * trimmed text of its single text box into every order it is given, and Reset empties the box.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using System.Collections.Generic;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// Batch panel that writes one seller text into the SalerCustom3 field of every chosen order.
    /// </summary>
    public class EditSalerCustom3UCL : System.Windows.Forms.UserControl, IBatchBillEditCommonUCL
    {
        private NetShop.Controls.MyTextBox txtSalerCustom3;
        private NetShop.Controls.MyLabel myLabel1;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSalerCustom3 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtSalerCustom3
            // 
            this.txtSalerCustom3.Location = new System.Drawing.Point( 91, 27 );
            this.txtSalerCustom3.Name = "txtSalerCustom3";
            this.txtSalerCustom3.ShowWaterMark = false;
            this.txtSalerCustom3.Size = new System.Drawing.Size( 449, 21 );
            this.txtSalerCustom3.TabIndex = 5;
            this.txtSalerCustom3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSalerCustom3.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point( 14, 30 );
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size( 71, 12 );
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 4;
            this.myLabel1.Text = "卖家自定义3";
            // 
            // EditSalerCustom3UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.txtSalerCustom3 );
            this.Controls.Add( this.myLabel1 );
            this.Name = "EditSalerCustom3UCL";
            this.Size = new System.Drawing.Size( 565, 205 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        public EditSalerCustom3UCL()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();           
        }

        #region IBatchBillEditCommonUCL 成员

        /// <summary>
        /// Never rejects an order: checkResult and the fail list always come back empty. Blank or
        /// whitespace-only input writes an empty string into every order, which clears the field.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            // The text is trimmed once before the loop, so every order gets the same value; for
            // example, "  A1 " is stored as "A1".
            string salerCustom2 = txtSalerCustom3.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                // Writes under the same key that the batch-edit form reads back to show the edited
                // value.
                entity["SalerCustom3"] = salerCustom2;
            }
        }

        /// <summary>
        /// Clears only the input box; orders changed by an earlier TrySave keep their values.
        /// </summary>
        public void Reset()
        {
            txtSalerCustom3.Text = string.Empty;
        }

        #endregion
    }
}
