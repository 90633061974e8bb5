/*
 * A batch-edit panel sets the item condition. The constructor builds the controls, fills the
 * drop-down for one system and picks a checker. TrySave checks the selected value once for each
 * item and writes either the selection or an empty name into that item. It returns the ids that
 * failed and the last message. Reset moves the selection back to the first option.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Common;
namespace NetShop.Client
{
    /// <summary>
    /// Batch-edit panel that sets one condition, chosen from the "xjcd" enum table, on every item.
    /// </summary>
    public class EditNewOrOld : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Checker from the factory for this system. TrySave uses it only when checkProductOfAmazon
        /// is null.
        /// </summary>
        private Common.ICheckProduct checkProduct;
        /// <summary>
        /// The integer value of the SysInfoEnum. GetEnumDt uses it to load this system's rows.
        /// </summary>
        private int sysId;
        BaseController controller = null;
        /// <summary>
        /// Null for every system except Amazon. TrySave tests for null to choose between the two
        /// checkers.
        /// </summary>
        CheckProductOfAmazon checkProductOfAmazon = null;
        private System.ComponentModel.IContainer components = null;
        private MyPanel myPanel1;
        private MyLabel myLabel1;
        private MyComboBox cbxNewOrOld;
        public EditNewOrOld(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            controller = new BaseController();
            sysId = (int)sysInfo;
            // InitComboBox loads its data through controller, so controller must be created before
            // this call.
            InitComboBox();
            checkProduct = Common.CheckProductFactory.GetCheckProduct(sysInfo);
            // Amazon items are checked by their own checker. TrySave uses it in place of the
            // factory one whenever it exists.
            if (sysInfo == SysInfoEnum.Amazon)
            {
                checkProductOfAmazon = new CheckProductOfAmazon();
            }
        }

        #region IBatchEditCommonUCL 成员

        /// <summary>
        /// Each item re-reads the same combo selection and re-runs the same check, so all items
        /// pass or all items fail together. An empty list returns an empty checkResult and no ids.
        /// </summary>
        public void TrySave(System.Collections.Generic.IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string newOrOld = string.Empty;
            string newOrOldValue = string.Empty;
            // The outputs are reset on every call, so an empty checkResult afterwards means that
            // every item passed.
            checkResult = string.Empty; lstCheckFailIds = new List<int>();
            string newOrOldValues;
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                // The display text is saved to enumItemName and the selected value to newOrOld, so
                // both come from the same selection.
                newOrOld = this.cbxNewOrOld.Text;
                newOrOldValue = Renrafen.CommonUtil.DataConvert.ToString(this.cbxNewOrOld.SelectedValue);
                newOrOldValues = string.Empty;
                if (checkProductOfAmazon != null)
                {
                    newOrOldValues= checkProductOfAmazon.CheckSpNeworOld(newOrOldValue);
                }
                else {
                    newOrOldValues = checkProduct.CheckSpNeworOld(newOrOldValue);
                }


                if (!string.IsNullOrEmpty(newOrOldValues))
                {
                    // checkResult is overwritten on each failure. Because the input is identical
                    // for every item, the last message equals the first.
                    checkResult = newOrOldValues; lstCheckFailIds.Add(ec.GetInt("id"));
                    // A failed item gets an empty enumItemName, and its newOrOld is not written.
                    ec["enumItemName"] = string.Empty;//无效
                }
                else
                {
                    ec["enumItemName"] = newOrOld;
                    ec["newOrOld"] = newOrOldValue;
                }
            }

        }

        public void Reset()
        {
            // Requires the enum table to have at least one row.
            this.cbxNewOrOld.SelectedIndex = 0;
        }

        #endregion
        /// <summary>
        /// 初始化新旧程度
        /// </summary>
        private void InitComboBox()
        {
            // The "value" column is what TrySave stores in newOrOld, and the "enumItemName" column
            // is what it stores as enumItemName.
            DataTable dt = controller.GetEnumDt("xjcd", sysId);
            this.cbxNewOrOld.DataSource = dt;
            this.cbxNewOrOld.ValueMember = "value";
            this.cbxNewOrOld.DisplayMember = "enumItemName";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList style stops free typing, so Text is always the display name of a listed
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.cbxNewOrOld = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.cbxNewOrOld);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(565, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // cbxNewOrOld
            // 
            this.cbxNewOrOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNewOrOld.FormattingEnabled = true;
            this.cbxNewOrOld.Location = new System.Drawing.Point(77, 12);
            this.cbxNewOrOld.Name = "cbxNewOrOld";
            this.cbxNewOrOld.Size = new System.Drawing.Size(121, 20);
            this.cbxNewOrOld.TabIndex = 1;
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
            this.myLabel1.Text = "新旧程度";
            // 
            // EditNewOrOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditNewOrOld";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
