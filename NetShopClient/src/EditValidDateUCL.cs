/*
 * A batch-edit panel sets validity periods. It loads the periods for one system into a drop-down
 * and lets TrySave write the selected value into each item. The constructor stores sysId first,
 * because InitComboBox uses it for the lookup. TrySave runs the selection through the system's
 * checker once per item and stores either the value or an empty string in validDate, returning the
 * failed ids. Reset moves the selection back to the first option.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Controls;
namespace NetShop.Client
{
    /// <summary>
    /// Batch-edit panel that writes the single validity period picked in the drop-down into every
    /// item in the list.
    /// </summary>
    public class EditValidDateUCL : BaseUC, IBatchEditCommonUCL
    {
        private System.ComponentModel.IContainer components = null;
        private MyPanel myPanel1;
        private MyLabel myLabel1;
        private MyComboBox cbxValidDate;
        /// <summary>
        /// Factory checker for this system. TrySave treats an empty return from CheckSpValidDate as
        /// a pass.
        /// </summary>
        private Common.ICheckProduct checkProduct;
        private int sysId;

        public EditValidDateUCL(NetShopEngine.SysInfoEnum sysInfo)
        {
            InitializeComponent();
            // Must come before InitComboBox, or the lookup would run with sysId still at 0.
            sysId = (int)sysInfo;
            InitComboBox();
            checkProduct = Common.CheckProductFactory.GetCheckProduct(sysInfo);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.cbxValidDate = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.cbxValidDate);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(560, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // cbxValidDate
            // 
            this.cbxValidDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValidDate.FormattingEnabled = true;
            this.cbxValidDate.Location = new System.Drawing.Point(75, 12);
            this.cbxValidDate.Name = "cbxValidDate";
            this.cbxValidDate.Size = new System.Drawing.Size(121, 20);
            this.cbxValidDate.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "有效期";
            // 
            // EditValidDateUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditValidDateUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化有效期
        /// </summary>
        private void InitComboBox()
        {
            // Options come from the "yxq" enum table for this sysId. The "value" column is what
            // gets saved and "enumItemName" is what is shown.
            DataTable dt = FormUtil.GetEnumDt("yxq", sysId);
            this.cbxValidDate.DataSource = dt;
            this.cbxValidDate.ValueMember = "value";
            this.cbxValidDate.DisplayMember = "enumItemName";
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(System.Collections.Generic.IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string newval = string.Empty;
            // Both outputs are reset on each call, so an empty list leaves checkResult empty and
            // no ids.
            checkResult = string.Empty; lstCheckFailIds = new List<int>();
                string validDates;
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                // Every item gets the same selection. SelectedValue must be non-null, or ToString
                // throws.
                newval = this.cbxValidDate.SelectedValue.ToString();
                // The same value is checked for every item, so all items pass or all items fail
                // together.
                validDates = checkProduct.CheckSpValidDate(newval);

                if (!string.IsNullOrEmpty(validDates))
                {
                    // Every failing id is collected, but checkResult keeps only the last message.
                    // A failed item's validDate is cleared.
                    checkResult = validDates; lstCheckFailIds.Add(ec.GetInt("id"));
                    ec["validDate"] = string.Empty;//无效
                }
                else
                {
                    // The stored value is the "value" column of the selected row, not its display
                    // text.
                    ec["validDate"] = newval;
                }
            }
        }

        public void Reset()
        {
            // Requires the enum table to have at least one row.
            this.cbxValidDate.SelectedIndex = 0;
        }

        #endregion
    }
}
