/*
 * Lets the user edit an Amazon item's extra attributes: item and package sizes and weights with
 * their units, battery details, and a discontinued flag. One of the InitializeControl overloads
 * fills the eight unit and type combo boxes, either from a caller's table or from the system code
 * list, and leaves them unselected. SetDataByEntity copies an entity's fields into the controls,
 * or blanks them when the entity is null. GetDataByEntity writes them back under the same keys, so
 * the two methods must keep matching key names. KeyPress handlers limit the text boxes to whole
 * numbers or decimals, and ClearData resets every input by walking the control tree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DataUtil;
using NetShopEngine;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class AmazonProductMoreDescUCL : BaseUC
    {
        public AmazonProductMoreDescUCL()
        {
            // Builds the three group boxes and their inputs and attaches txtNumber_KeyPress or
            // txtInt_KeyPress to each text box, so the field references are null until this has
            // run.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="enmuDt"></param>
        public void InitializeControl(DataTable enmuDt)
        {
            // Binds from the caller's enum table by key, and both length-unit boxes share one key,
            // so they list the same options. GetDataByEntity treats index 0 as no choice, which
            // relies on this binding putting a blank entry first.
            this.BindEnumItemHaveSpace(cmbItemLengthUnit, enmuDt, "ccdw");
            // Sets SelectedIndex to -1 after binding so the box shows no selection instead of its
            // first row; every combo box here is bound and then reset in the same way.
            this.cmbItemLengthUnit.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbItemWeightUnit, enmuDt, "zldw");
            this.cmbItemWeightUnit.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbShippingWeightUnit, enmuDt, "zldw");
            this.cmbShippingWeightUnit.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbPackageLengthUnit, enmuDt, "ccdw");
            this.cmbPackageLengthUnit.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbPackageWeightUnit, enmuDt, "zldw");
            this.cmbPackageWeightUnit.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbPowerSource, enmuDt, "dylx");
            this.cmbPowerSource.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbBatteryType, enmuDt, "dclx");
            this.cmbBatteryType.SelectedIndex = -1;

            this.BindEnumItemHaveSpace(cmbBatteryPackaging, enmuDt, "dcbzlx");
            this.cmbBatteryPackaging.SelectedIndex = -1;
        }
        /// <summary>
        /// Does the same work as the overload above but reads the options from SysInfoEnum.SysCode
        /// instead of a passed table. It uses the same keys and resets each selection to -1, so
        /// either overload leaves the control in the same state.
        /// </summary>
        public void InitializeControl()
        {
            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbItemLengthUnit, SysInfoEnum.SysCode, "ccdw");
            this.cmbItemLengthUnit.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbItemWeightUnit, SysInfoEnum.SysCode, "zldw");
            this.cmbItemWeightUnit.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbShippingWeightUnit, SysInfoEnum.SysCode, "zldw");
            this.cmbShippingWeightUnit.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbPackageLengthUnit, SysInfoEnum.SysCode, "ccdw");
            this.cmbPackageLengthUnit.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbPackageWeightUnit, SysInfoEnum.SysCode, "zldw");
            this.cmbPackageWeightUnit.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbPowerSource, SysInfoEnum.SysCode, "dylx");
            this.cmbPowerSource.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbBatteryType, SysInfoEnum.SysCode, "dclx");
            this.cmbBatteryType.SelectedIndex = -1;

            ComboBoxBindHelper.DataBindIncludeSpaceRow(this.cmbBatteryPackaging, SysInfoEnum.SysCode, "dcbzlx");
            this.cmbBatteryPackaging.SelectedIndex = -1;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="amazonItem"></param>
        public void GetDataByEntity(ref DataUtil.Entity amazonItem)
        {
            //AmazonItem表

            if (!String.IsNullOrEmpty(txtItemLength.Text.Trim()))
            {
                // Each text field is stored as its trimmed text, and blank or whitespace-only
                // input becomes null instead of an empty string. For example, "  12.5 " is stored
                // as "12.5", while "   " is stored as null. The value stays a string; nothing here
                // parses it as a number.
                amazonItem["itemLength"] = txtItemLength.Text.Trim();
            }
            else
            {
                amazonItem["itemLength"] = null;
            }

            if (!String.IsNullOrEmpty(txtItemWidth.Text.Trim()))
            {
                amazonItem["itemWidth"] = txtItemWidth.Text.Trim();
            }
            else
            {
                amazonItem["itemWidth"] = null;
            }

            if (!String.IsNullOrEmpty(txtItemHeight.Text.Trim()))
            {
                amazonItem["itemHeight"] = txtItemHeight.Text.Trim();
            }
            else
            {
                amazonItem["itemHeight"] = null;
            }

            //长度单位
            if (this.cmbItemLengthUnit.SelectedIndex > 0)
            {
                // Only SelectedIndex > 0 counts as a real choice, so both -1 (nothing selected)
                // and 0 (the leading entry) store null; otherwise SelectedValue is stored. For
                // example, picking the third row (index 2) stores that row's value.
                amazonItem["itemLengthUnit"] = this.cmbItemLengthUnit.SelectedValue;
            }
            else
            {
                amazonItem["itemLengthUnit"] = null;
            }
            
            
            if (!String.IsNullOrEmpty(txtItemWeight.Text.Trim()))
            {
                amazonItem["itemWeight"] = txtItemWeight.Text.Trim();
            }
            else
            {
                amazonItem["itemWeight"] = null;
            }

            //重量单位
            if (this.cmbItemWeightUnit.SelectedIndex > 0)
            {
                amazonItem["itemWeightUnit"] = this.cmbItemWeightUnit.SelectedValue;
            }
            else
            {
                amazonItem["itemWeightUnit"] = null;
            }

            if (!String.IsNullOrEmpty(txtShippingWeight.Text.Trim()))
            {
                amazonItem["shippingWeight"] = txtShippingWeight.Text.Trim();
            }
            else
            {
                amazonItem["shippingWeight"] = null;
            }

            //重量单位
            if (this.cmbShippingWeightUnit.SelectedIndex > 0)
            {
                amazonItem["shippingWeightUnit"] = this.cmbShippingWeightUnit.SelectedValue;
            }
            else
            {
                amazonItem["shippingWeightUnit"] = null;
            }
            if (!String.IsNullOrEmpty(txtPackageLength.Text.Trim()))
            {
                amazonItem["packageLength"] = txtPackageLength.Text.Trim();
            }
            else
            {
                amazonItem["packageLength"] = null;
            }
            if (!String.IsNullOrEmpty(txtPackageWidth.Text.Trim()))
            {
                amazonItem["packageWidth"] = txtPackageWidth.Text.Trim();
            }
            else
            {
                amazonItem["packageWidth"] = null;
            }
            if (!String.IsNullOrEmpty(txtPackageHeight.Text.Trim()))
            {
                amazonItem["packageHeight"] = txtPackageHeight.Text.Trim();
            }
            else
            {
                amazonItem["packageHeight"] = null;
            }

            //长度单位
            if (this.cmbPackageLengthUnit.SelectedIndex > 0)
            {
                amazonItem["packageLengthUnit"] = this.cmbPackageLengthUnit.SelectedValue;
            }
            else
            {
                amazonItem["packageLengthUnit"] = null;
            }

            if (!String.IsNullOrEmpty(txtPackageWeight.Text.Trim()))
            {
                amazonItem["packageWeight"] = txtPackageWeight.Text.Trim();
            }
            else
            {
                amazonItem["packageWeight"] = null;
            }

            //重量单位
            if (this.cmbPackageWeightUnit.SelectedIndex > 0)
            {
                amazonItem["packageWeightUnit"] = this.cmbPackageWeightUnit.SelectedValue;
            }
            else
            {
                amazonItem["packageWeightUnit"] = null;
            }

            if (!String.IsNullOrEmpty(txtPackageQuantity.Text.Trim()))
            {
                amazonItem["packageQuantity"] = txtPackageQuantity.Text.Trim();
            }
            else
            {
                amazonItem["packageQuantity"] = null;
            }

            // Checked.ToString() yields "True" or "False"; SetDataByEntity reads these back with a
            // case-insensitive compare against "true".
            amazonItem["batteriesIncluded"] = cbBatteriesIncluded.Checked.ToString();

            amazonItem["batteriesRequired"] = cbBatteriesRequired.Checked.ToString();

            //电源类型
            if (this.cmbPowerSource.SelectedIndex > 0)
            {
                // Power source, battery type and battery packaging follow the same rule as the
                // unit boxes: an index above 0 stores SelectedValue, and anything else stores
                // null.
                amazonItem["powerSource"] = this.cmbPowerSource.SelectedValue;
            }
            else
            {
                amazonItem["powerSource"] = null;
            }
            //电池类型
            if (this.cmbBatteryType.SelectedIndex > 0)
            {
                amazonItem["batteryType"] = this.cmbBatteryType.SelectedValue;
            }
            else
            {
                amazonItem["batteryType"] = null;
            }

            if (!String.IsNullOrEmpty(txtBatteryAverageLife.Text.Trim()))
            {
                amazonItem["batteryAverageLife"] = txtBatteryAverageLife.Text.Trim();
            }
            else
            {
                amazonItem["batteryAverageLife"] = null;
            }

            if (!String.IsNullOrEmpty(txtBatteryStandbyLife.Text.Trim()))
            {
                amazonItem["batteryStandbyLife"] = txtBatteryStandbyLife.Text.Trim();
            }
            else
            {
                amazonItem["batteryStandbyLife"] = null;
            }

            if (!String.IsNullOrEmpty(txtBatteryChargeTime.Text.Trim()))
            {
                amazonItem["batteryChargeTime"] = txtBatteryChargeTime.Text.Trim();
            }
            else
            {
                amazonItem["batteryChargeTime"] = null;
            }

            if (!String.IsNullOrEmpty(txtBatteryVoltage.Text.Trim()))
            {
                amazonItem["batteryVoltage"] = txtBatteryVoltage.Text.Trim();
            }
            else
            {
                amazonItem["batteryVoltage"] = null;
            }

            if (!String.IsNullOrEmpty(txtBatteryEnergyContent.Text.Trim()))
            {
                amazonItem["batteryEnergyContent"] = txtBatteryEnergyContent.Text.Trim();
            }
            else
            {
                amazonItem["batteryEnergyContent"] = null;
            }

            // Battery count, lithium-ion cell count and lithium-metal cell count come from boxes
            // filtered by txtInt_KeyPress, so typed input has digits only; the other battery
            // fields allow one decimal point.
            if (!String.IsNullOrEmpty(txtBatteriesNumber.Text.Trim()))
            {
                amazonItem["batteriesNumber"] = txtBatteriesNumber.Text.Trim();
            }
            else
            {
                amazonItem["batteriesNumber"] = null;
            }

            if (!String.IsNullOrEmpty(txtLithiumBatteryWeight.Text.Trim()))
            {
                amazonItem["lithiumBatteryWeight"] = txtLithiumBatteryWeight.Text.Trim();
            }
            else
            {
                amazonItem["lithiumBatteryWeight"] = null;
            }

            //电池包装类型
            if (this.cmbBatteryPackaging.SelectedIndex > 0)
            {
                amazonItem["batteryPackaging"] = this.cmbBatteryPackaging.SelectedValue;
            }
            else
            {
                amazonItem["batteryPackaging"] = null;
            }

            if (!String.IsNullOrEmpty(txtIonCellsNumer.Text.Trim()))
            {
                amazonItem["ionCellsNumer"] = txtIonCellsNumer.Text.Trim();
            }
            else
            {
                amazonItem["ionCellsNumer"] = null;
            }

            if (!String.IsNullOrEmpty(txtMetalCellsNumer.Text.Trim()))
            {
                amazonItem["metalCellsNumer"] = txtMetalCellsNumer.Text.Trim();
            }
            else
            {
                amazonItem["metalCellsNumer"] = null;
            }

            // This is the last key written. Every key that SetDataByEntity reads is assigned on
            // every call, so values left over from an earlier edit are overwritten, or nulled when
            // the input is blank.
            amazonItem["isDiscontinued"] = cbIsDiscontinued.Checked.ToString();

        }

        /// <summary>
        /// Loads the controls from an entity, or clears them when it is null. The combo boxes are
        /// selected by stored value, so an InitializeControl overload should have bound them first
        /// for those values to find a matching item.
        /// </summary>
        public void SetDataByEntity(Entity amazonItem)
        {
            if (amazonItem != null)
            {
                txtItemLength.Text = amazonItem.GetString("itemLength");
                txtItemWidth.Text = amazonItem.GetString("itemWidth");
                txtItemHeight.Text = amazonItem.GetString("itemHeight");
                // The unit is selected by the stored code string rather than by position, which is
                // the SelectedValue that GetDataByEntity wrote.
                this.cmbItemLengthUnit.SelectedValue = amazonItem.GetString("itemLengthUnit");
                txtItemWeight.Text = amazonItem.GetString("itemWeight");
                this.cmbItemWeightUnit.SelectedValue = amazonItem.GetString("itemWeightUnit");
                txtShippingWeight.Text = amazonItem.GetString("shippingWeight");
                this.cmbShippingWeightUnit.SelectedValue = amazonItem.GetString("shippingWeightUnit");
                txtPackageLength.Text = amazonItem.GetString("packageLength");
                txtPackageWidth.Text = amazonItem.GetString("packageWidth");
                txtPackageHeight.Text = amazonItem.GetString("packageHeight");
                this.cmbPackageLengthUnit.SelectedValue = amazonItem.GetString("packageLengthUnit");
                txtPackageWeight.Text = amazonItem.GetString("packageWeight");
                this.cmbPackageWeightUnit.SelectedValue = amazonItem.GetString("packageWeightUnit");
                txtPackageQuantity.Text = amazonItem.GetString("packageQuantity");

                // The check passes only when the trimmed, lower-cased value is "true", so "True"
                // and " TRUE " tick the box, while an empty string or any other text unticks it.
                if (amazonItem.GetString("batteriesIncluded").Trim().ToLower() == "true")
                {
                    cbBatteriesIncluded.Checked = true;
                }
                else
                {
                    cbBatteriesIncluded.Checked = false;
                }

                if (amazonItem.GetString("batteriesRequired").Trim().ToLower() == "true")
                {
                    cbBatteriesRequired.Checked = true;
                }
                else
                {
                    cbBatteriesRequired.Checked = false;
                }

                this.cmbPowerSource.SelectedValue = amazonItem.GetString("powerSource");
                this.cmbBatteryType.SelectedValue = amazonItem.GetString("batteryType");
                txtBatteryAverageLife.Text = amazonItem.GetString("batteryAverageLife");
                txtBatteryStandbyLife.Text = amazonItem.GetString("batteryStandbyLife");
                txtBatteryChargeTime.Text = amazonItem.GetString("batteryChargeTime");
                txtBatteryVoltage.Text = amazonItem.GetString("batteryVoltage");
                txtBatteryEnergyContent.Text = amazonItem.GetString("batteryEnergyContent");
                txtBatteriesNumber.Text = amazonItem.GetString("batteriesNumber");
                txtLithiumBatteryWeight.Text = amazonItem.GetString("lithiumBatteryWeight");
                this.cmbBatteryPackaging.SelectedValue = amazonItem.GetString("batteryPackaging");
                txtIonCellsNumer.Text = amazonItem.GetString("ionCellsNumer");
                txtMetalCellsNumer.Text = amazonItem.GetString("metalCellsNumer");

                // Reads the discontinued flag with the same case-insensitive "true" test as the
                // two battery check boxes.
                if (amazonItem.GetString("isDiscontinued").Trim().ToLower() == "true")
                {
                    cbIsDiscontinued.Checked = true;
                }
                else
                {
                    cbIsDiscontinued.Checked = false;
                }
            }
            else
            {
                // With no entity, every input is blanked: text boxes are emptied, combo boxes are
                // set to index -1 (which GetDataByEntity would read back as null), and check boxes
                // are unticked.
                txtItemLength.Text = "";
                txtItemWidth.Text = "";
                txtItemHeight.Text = "";
                this.cmbItemLengthUnit.SelectedIndex = -1;
                txtItemWeight.Text = "";
                this.cmbItemWeightUnit.SelectedIndex = -1;
                txtShippingWeight.Text = "";
                this.cmbShippingWeightUnit.SelectedIndex = -1;
                txtPackageLength.Text = "";
                txtPackageWidth.Text = "";
                txtPackageHeight.Text = "";
                this.cmbPackageLengthUnit.SelectedIndex = -1;
                txtPackageWeight.Text = "";
                this.cmbPackageWeightUnit.SelectedIndex = -1;
                txtPackageQuantity.Text = "";
                cbBatteriesIncluded.Checked = false;
                cbBatteriesRequired.Checked = false;
                this.cmbPowerSource.SelectedIndex = -1;
                this.cmbBatteryType.SelectedIndex = -1;
                txtBatteryAverageLife.Text = "";
                txtBatteryStandbyLife.Text = "";
                txtBatteryChargeTime.Text = "";
                txtBatteryVoltage.Text = "";
                txtBatteryEnergyContent.Text = "";
                txtBatteriesNumber.Text = "";
                txtLithiumBatteryWeight.Text = "";
                this.cmbBatteryPackaging.SelectedIndex = -1;
                txtIonCellsNumer.Text = "";
                txtMetalCellsNumer.Text = "";
                cbIsDiscontinued.Checked = false;
            }
        }

        /// <summary>
        /// 只能输入数字
        /// </summary>
        /// <param name="e"></param>
        private void CheckNumTextBox(KeyPressEventArgs e)
        {
            if (e != null)
            {
                // Lets through digits, backspace (char code 8) and Enter; any other key is marked
                // Handled, so the text box never inserts it. Char.IsNumber also accepts Unicode
                // numeric characters other than ASCII digits, and minus signs are rejected, so
                // negative values can't be typed.
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r')
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 只能输入数值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        private void CheckDecimalTextBox(TextBox control, KeyPressEventArgs e)
        {
            if (control != null && e != null)
            {
                // Digits always pass. Among other keys, only backspace, Enter and '.' get through
                // to the extra check below; everything else is suppressed.
                if (!Char.IsNumber(e.KeyChar))  //非数字
                {
                    if (e.KeyChar != 8 && e.KeyChar != '\r' && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (e.KeyChar == '.')
                        {
                            // A second point is refused by looking at the whole current text. For
                            // example, with "12.5" in the box a new '.' is dropped, while with
                            // "12" it is accepted and gives "12.".
                            if (control.Text.IndexOf(".") != -1)
                            {
                                e.Handled = true;
                            }
                            // A point is also refused when the box is empty or holds only spaces,
                            // so a value can't start with '.'; the user must type "0." instead.
                            if (control.Text.Trim() == string.Empty)
                                e.Handled = true;
                        }
                    }
                }
            }
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // If sender is not a TextBox, the as-cast yields null and the guard in
            // CheckDecimalTextBox skips filtering, so every key would then be accepted.
            TextBox txtNumber = (sender as TextBox);
            CheckDecimalTextBox(txtNumber, e);
        }

        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Used for the package quantity and for battery and cell counts, which accept digits
            // only, with no decimal point.
            this.CheckNumTextBox(e);
        }

        /// <summary>
        /// 清除所有输入
        /// </summary>
        public void ClearData()
        {
            // Starts from the control's own top-level children. The inputs sit inside the group
            // boxes, so they are reached through the recursive branch of the overload below.
            this.ClearData(this.Controls);
        }
        /// <summary>
        /// Clears recursively. Each control is handled by the first type check it matches, and only
        /// controls matching none of the checks have their children visited, so a matched control's
        /// children are left untouched.
        /// </summary>
        private void ClearData(Control.ControlCollection cols)
        {

            foreach (Control co in cols)
            {
                // Combo boxes get both SelectedIndex = -1 and an emptied Text, which also blanks
                // any typed text. For a FlowLayoutPanel, the child controls are removed rather
                // than reset, and a MyPictureBox loses its ImageLocation.
                if (co is MyComboBox)
                {
                    (co as MyComboBox).SelectedIndex = -1;
                    (co as MyComboBox).Text = string.Empty;
                }
                else if (co is MyTextBox)
                {
                    (co as MyTextBox).Clear();
                }
                else if (co is MyCheckBox)
                {
                    (co as MyCheckBox).Checked = false;
                }
                else if (co is FlowLayoutPanel)
                {
                    (co as FlowLayoutPanel).Controls.Clear();
                }
                else if (co is MyPictureBox)
                {
                    (co as MyPictureBox).ImageLocation = null;
                }
                else
                    this.ClearData(co.Controls);
            }
        }
    }
}
