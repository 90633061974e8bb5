/*
 * Lets a user edit an Amazon item's sale dates, manufacturer warranty and legal disclaimer and
 * warnings, and moves those values to and from three caller-supplied entities. One of the
 * InitializeControl overloads fills the warranty type list. SetDataByEntity then loads the
 * controls, and GetDataByEntity writes them back. Each date picker's checkbox marks whether the
 * date has a value at all. TextChanged handlers keep the blue "remaining" labels in step with each
 * text box, and ClearData resets every field by walking the control tree.
 */
using System;
using System.Windows.Forms;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Controls;


namespace NetShop.Client
{
    public partial class AmazonProductSalePropertyUCL : BaseUC
    {      
        /// <summary>
        /// Replaces the fixed date set by the designer, so that ticking an empty picker starts from
        /// today's date.
        /// </summary>
        public AmazonProductSalePropertyUCL()
        {
            InitializeComponent();
            this.dtSellDate.Value = DateTime.Now;
            this.dtRestockDate.Value = DateTime.Now;
        }

        /// <summary>
        /// Use this overload when the caller already holds the enum table. Either overload must run
        /// before SetDataByEntity, so that setting SelectedValue there can match an item in the
        /// list.
        /// </summary>
        public void InitializeControl(System.Data.DataTable enmuDt)
        {
            BindEnumItemHaveSpace(cmbMfrWarrantyType, enmuDt, SysInfoEnum.bxlx.ToString());
        }

        public void InitializeControl()
        {
            ComboBoxBindHelper.DataBindIncludeSpaceRow(cmbMfrWarrantyType, SysInfoEnum.bxlx, "bxlx");
        }

        /// <summary>
        /// 将控件中的数据放到指定的实体中
        /// </summary>
        /// <param name="amazonItem">amazon相关</param>
        /// <param name="itemWarnings">商品警告相关</param>
        /// <param name="itemWarranty">制造商保修相关</param>
        public void GetDataByEntity(ref Entity amazonItem, ref Entity itemWarnings, ref Entity itemWarranty)
        {           
            // An unchecked picker stores null, so a missing date stays apart from any real date.
            if (this.dtSellDate.Checked)
            {                
                amazonItem["sellDate"] = this.dtSellDate.Value;
            }
            else
            {                
                amazonItem["sellDate"] = null; 
            }

            if (this.dtRestockDate.Checked)
            {                
                amazonItem["restockDate"] = this.dtRestockDate.Value;
            }
            else
            {
                amazonItem["restockDate"] = null;
            }         
           
            // Index 0 and -1 (nothing selected) both store null. Index 0 is therefore treated as
            // the empty entry, not as a real warranty type.
            if (this.cmbMfrWarrantyType.SelectedIndex > 0)
            {
                itemWarranty["mfrWarrantyType"] = cmbMfrWarrantyType.SelectedValue;
            }
            else
            {
                itemWarranty["mfrWarrantyType"] = null;
            }

            // Trimmed text is stored, so a blank box gives an empty string rather than null.
            itemWarranty["mfrWarrantyLabor"] = this.txtMfrWarrantyLabor.Text.Trim();
            itemWarranty["mfrWarrantyParts"] = this.txtMfrWarrantyParts.Text.Trim();          
            itemWarnings["legalDisclaimer"] = this.txtLegalDisclaimer.Text.Trim();
            itemWarnings["warnings"] = this.txtWarnings.Text.Trim();
        }

        /// <summary>
        /// 根据实体，将数据显示在控件所在界面
        /// </summary>
        /// <param name="amazonItem">amazon相关</param>
        /// <param name="itemWarnings">商品警告相关</param>
        /// <param name="ItemWarranty">制造商保修相关</param>
        public void SetDataByEntity(Entity amazonItem, Entity itemWarnings, Entity ItemWarranty)
        {           
    
            if (amazonItem != null)
            {
                // A date counts as present when its string form is non-empty, and only then is it
                // read with GetDate.
                if (!string.IsNullOrEmpty(amazonItem.GetString("sellDate")))
                {
                    this.dtSellDate.Checked = true;
                    this.dtSellDate.Value = amazonItem.GetDate("sellDate");
                }
                else
                {
                    this.dtSellDate.Value = DateTime.Now;
                    this.dtSellDate.Checked = false;
                }

                if (!string.IsNullOrEmpty(amazonItem.GetString("restockDate")))
                {
                    this.dtRestockDate.Checked = true;
                    this.dtRestockDate.Value = amazonItem.GetDate("restockDate");
                }
                else
                {
                    this.dtRestockDate.Value = DateTime.Now;
                    this.dtRestockDate.Checked = false;
                }
            }
            else
            {
                this.dtSellDate.Checked = false;
                this.dtSellDate.Value = System.DateTime.Now;
                this.dtRestockDate.Checked = false;
                this.dtRestockDate.Value = DateTime.Now;
            }          

            // The disclaimer and warnings are loaded only in this branch. When ItemWarranty is
            // null they are cleared even if itemWarnings holds values, and a null itemWarnings
            // gives empty text.
            if (ItemWarranty != null)
            {
                cmbMfrWarrantyType.SelectedValue = ItemWarranty.GetString("mfrWarrantyType");
                txtMfrWarrantyLabor.Text = ItemWarranty.GetString("mfrWarrantyLabor");
                txtMfrWarrantyParts.Text = ItemWarranty.GetString("mfrWarrantyParts");
                txtLegalDisclaimer.Text = itemWarnings != null ? itemWarnings.GetString("legalDisclaimer") : "";
                txtWarnings.Text = itemWarnings != null ? itemWarnings.GetString("warnings") : "";
            }
            else
            {
                // -1 leaves the list with no selection, which GetDataByEntity turns back into
                // null.
                this.cmbMfrWarrantyType.SelectedIndex = -1;
                this.txtMfrWarrantyLabor.Text = "";
                this.txtMfrWarrantyParts.Text = "";
                this.txtLegalDisclaimer.Text = "";
                this.txtWarnings.Text = "";
            }
            
        }

        #region 事件
       
        /// <summary>
        /// Each handler passes the same limit as its box's MaxLength: 1000 here, and 2000 for
        /// warnings.
        /// </summary>
        private void txtMfrWarrantyLabor_TextChanged(object sender, EventArgs e)
        {
            this.lbMfrWarrantyLabor.Text = GetCharNum(this.txtMfrWarrantyLabor.Text, 1000);
        }

        private void txtMfrWarrantyParts_TextChanged(object sender, EventArgs e)
        {
            this.lbMfrWarrantyParts.Text = GetCharNum(this.txtMfrWarrantyParts.Text, 1000);
        }

        private void txtLegalDisclaimer_TextChanged(object sender, EventArgs e)
        {
            this.lbLegalDisclaimer.Text = GetCharNum(this.txtLegalDisclaimer.Text, 1000);
        }

        private void txtWarnings_TextChanged(object sender, EventArgs e)
        {
            this.lbWarnings.Text = GetCharNum(this.txtWarnings.Text, 2000);
        }


        /// <summary>
        /// Counts bytes in the system default encoding, not characters. Under a two-byte code page,
        /// three Chinese characters give 6 bytes, so the label reads 1000 - 6 = 994. Because
        /// MaxLength limits characters, the result can fall below zero.
        /// </summary>
        private string GetCharNum(string charStr, int allCount)
        {
            int char_Num = System.Text.Encoding.Default.GetBytes(charStr).Length;

            return "还剩 " + (allCount - char_Num) + " 个字符";
        }

        #endregion

        public void ClearData()
        {
            ClearData(this.Controls);           
        }

        /// <summary>
        /// Matched input controls are reset in place and not searched further. Any other control,
        /// such as the group boxes, is searched recursively. A FlowLayoutPanel has its child
        /// controls removed, not reset.
        /// </summary>
        private void ClearData(Control.ControlCollection cols)
        {
            foreach (Control item in cols)
            {
                if (item is MyComboBox)
                {
                    (item as MyComboBox).SelectedIndex = -1;
                    (item as MyComboBox).Text = string.Empty;
                }
                else if (item is MyTextBox)
                {
                    (item as MyTextBox).Clear();
                }
                else if (item is MyCheckBox)
                {
                    (item as MyCheckBox).Checked = false;
                }
                else if (item is FlowLayoutPanel)
                {
                    (item as FlowLayoutPanel).Controls.Clear();
                }
                else if (item is MyPictureBox)
                {
                    (item as MyPictureBox).ImageLocation = null;
                }
                else if (item is MyDateTimePicker)
                {
                    (item as MyDateTimePicker).Value = DateTime.Now;
                    (item as MyDateTimePicker).Checked = false;
                }
                else
                {
                    ClearData(item.Controls);
                }
            }
        }

        /// <summary>
        /// Only the restock picker is switched on or off; the sell date stays editable.
        /// </summary>
        public void SetSaleDate(bool isEnable)
        {
            this.dtRestockDate.Enabled = isEnable;

        }
    }
}
