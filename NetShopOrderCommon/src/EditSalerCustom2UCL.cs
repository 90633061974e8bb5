/*
 * Writes one trimmed "SalerCustom2" value from the text box into every order of a batch edit;
 * Reset clears the box. No state is kept between calls.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using System.Collections.Generic;

namespace NetShop.OrderCommon
{
    public class EditSalerCustom2UCL : System.Windows.Forms.UserControl, IBatchBillEditCommonUCL
    {
        private NetShop.Controls.MyTextBox txtSalerCustom2;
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
            this.txtSalerCustom2 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtSalerCustom2
            // 
            this.txtSalerCustom2.Location = new System.Drawing.Point( 91, 27 );
            this.txtSalerCustom2.Name = "txtSalerCustom2";
            this.txtSalerCustom2.ShowWaterMark = false;
            this.txtSalerCustom2.Size = new System.Drawing.Size( 449, 21 );
            this.txtSalerCustom2.TabIndex = 5;
            this.txtSalerCustom2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSalerCustom2.WaterMarkText = "";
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
            this.myLabel1.Text = "卖家自定义2";
            // 
            // EditSalerCustom2UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.txtSalerCustom2 );
            this.Controls.Add( this.myLabel1 );
            this.Name = "EditSalerCustom2UCL";
            this.Size = new System.Drawing.Size( 565, 205 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        public EditSalerCustom2UCL()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();           
        }

        #region IBatchBillEditCommonUCL 成员

        /// <summary>
        /// Never rejects an order: checkResult and lstCheckFailIds stay empty. An empty box writes
        /// an empty string over every order's existing value.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string salerCustom2 = txtSalerCustom2.Text.Trim();
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            foreach (EntityCustom entity in lstNewBatchEditInfo)
            {
                checkResult = string.Empty;
                entity["SalerCustom2"] = salerCustom2;
            }
        }

        public void Reset()
        {
            txtSalerCustom2.Text = string.Empty;
        }

        #endregion
    }
}
