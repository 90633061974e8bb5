/*
 * Dialog for entering one delivery address of a shop into bill_deliveryAddress. The constructor
 * loads the platform's provinces from sys_sysDistrict. Choosing a province reloads the cities, and
 * choosing a city reloads the districts, each keyed by district code. BindGrid switches to editing
 * by filling the fields from an existing row. btnOK_Click validates, inserts or updates the row,
 * and returns it in Tag as a DeliveryAddressDTO carrying display names instead of codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 新建或编辑网店的送货地址(bill_deliveryAddress)。BindGrid 传入地址行时为编辑，
    /// 确定后 Tag 为保存的地址(DeliveryAddressDTO)
    /// </summary>
    public class AddAddressForm : Form
    {
        private int shopId;
        /// <summary>
        /// sysId chooses which platform's district rows are listed and looked up.
        /// </summary>
        private int sysId;
        /// <summary>
        /// 编辑的地址ID，0 为新建
        /// </summary>
        private int addressId;

        private IContainer components;
        private MyLabel lblContact;
        private MyTextBox txtContact;
        private MyLabel lblArea;
        private ComboBox cobProvince;
        private ComboBox cobCity;
        private ComboBox cobDistrict;
        private MyLabel lblStreet;
        private MyTextBox txtStreetAddress;
        private MyLabel lblZip;
        private MyTextBox txtZip;
        private MyLabel lblTelephone;
        private MyTextBox txtTelephone;
        private MyLabel lblMobile;
        private MyTextBox txtMobile;
        private MyLabel lblCompany;
        private MyTextBox txtCompanyName;
        private MyButton btnOK;
        private MyButton btnCancel;

        public AddAddressForm(int shopId, int sysId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.shopId = shopId;
            this.sysId = sysId;
            // "0" is the marker BindDistrict reads as the top level.
            BindDistrict(cobProvince, "0");
        }

        /// <summary>
        /// 编辑：用第一行地址填写窗体
        /// </summary>
        public void BindGrid(List<DataRow> addressList)
        {
            if (addressList == null || addressList.Count == 0 || addressList[0] == null)
            {
                return;
            }
            DataRow dr = addressList[0];
            this.Text = "编辑地址";
            // A non-zero addressId makes btnOK_Click update this row instead of inserting a new
            // one.
            this.addressId = DataConvert.ToInt(dr["id"]);
            txtContact.Text = DataConvert.ToString(dr["contact"]);
            txtStreetAddress.Text = DataConvert.ToString(dr["streetAddress"]);
            txtZip.Text = DataConvert.ToString(dr["zip"]);
            txtTelephone.Text = DataConvert.ToString(dr["telephone"]);
            txtMobile.Text = DataConvert.ToString(dr["mobile"]);
            txtCompanyName.Text = DataConvert.ToString(dr["companyName"]);
            // The stored province is the id of its sys_sysDistrict row, so it is turned back into
            // a district code before selection; city and district are stored as codes already.
            Entity province = new Entity("sys_sysDistrict").FindByKey(DataConvert.ToInt(dr["province"]));
            // Order matters here. Selecting the province binds the cities through its change
            // handler, and only then can the city be selected, which in turn binds the districts.
            SelectValue(cobProvince, province == null ? string.Empty : province.GetString("districtCode"));
            SelectValue(cobCity, DataConvert.ToString(dr["city"]));
            SelectValue(cobDistrict, DataConvert.ToString(dr["district"]));
        }

        /// <summary>
        /// 地区取自平台的地区表(sys_sysDistrict)，省的 parentId 为 0；值为地区编码
        /// </summary>
        private void BindDistrict(ComboBox cob, string parentCode)
        {
            // Clearing the source first means an empty parent code, as when nothing is chosen
            // above, leaves this level empty.
            cob.DataSource = null;
            if (string.IsNullOrEmpty(parentCode))
            {
                return;
            }
            DataTable dt;
            if (parentCode == "0")
            {
                dt = DbUtil.FindDtBySql("select districtCode,district from sys_sysDistrict where sysId={0} and parentId=0 and del=0", new object[] { this.sysId });
            }
            else
            {
                // Children are found through the parent's code: parentId is matched against the
                // ids of rows on the same platform that have that districtCode.
                dt = DbUtil.FindDtBySql("select districtCode,district from sys_sysDistrict where sysId={0} and del=0 and parentId in (select id from sys_sysDistrict where sysId={0} and districtCode={1})", new object[] { this.sysId, parentCode });
            }
            cob.DisplayMember = "district";
            cob.ValueMember = "districtCode";
            cob.DataSource = dt;
            // No entry starts selected, so the level below stays empty until a choice is made
            // here.
            cob.SelectedIndex = -1;
        }

        private void SelectValue(ComboBox cob, string value)
        {
            // An empty value or an unbound combo leaves the selection as it is.
            if (!string.IsNullOrEmpty(value) && cob.DataSource != null)
            {
                cob.SelectedValue = value;
            }
        }

        private string GetValue(ComboBox cob)
        {
            // Returns the selected district code, or an empty string when nothing is selected.
            return cob.SelectedValue == null ? string.Empty : cob.SelectedValue.ToString();
        }

        private void cobProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDistrict(cobCity, GetValue(cobProvince));
        }

        private void cobCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDistrict(cobDistrict, GetValue(cobCity));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtContact.Text.Trim() == string.Empty || txtStreetAddress.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请填写联系人和街道地址!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // At least one of telephone and mobile is required, and both may be given.
            if (txtTelephone.Text.Trim() == string.Empty && txtMobile.Text.Trim() == string.Empty)
            {
                MessageBox.Show("电话和手机至少填写一项!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If the edited row no longer exists, a new row is built and inserted instead.
            Entity entity = this.addressId == 0 ? null : new Entity("bill_deliveryAddress").FindByKey(this.addressId);
            if (entity == null)
            {
                entity = new Entity("bill_deliveryAddress");
                entity["shopId"] = this.shopId;
                entity["isDefault"] = 0;
                entity["del"] = 0;
                // These fields are set only for new rows, so an edit keeps isDefault and the
                // original user name.
                entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            }
            entity["contact"] = txtContact.Text.Trim();
            // deliveryName always mirrors the contact.
            entity["deliveryName"] = txtContact.Text.Trim();
            // 省存其地区行的 ID（发货单、快递单按 ID 取省名，与下载的地址相同），市、区存地区编码
            Entity province = new Entity("sys_sysDistrict").GetFirstByWhere("sysId={0} and districtCode={1}", this.sysId, GetValue(cobProvince));
            // With no province selected, an empty string is stored.
            entity["province"] = province == null ? string.Empty : province.GetString("id");
            entity["city"] = GetValue(cobCity);
            entity["district"] = GetValue(cobDistrict);
            entity["streetAddress"] = txtStreetAddress.Text.Trim();
            entity["zip"] = txtZip.Text.Trim();
            entity["telephone"] = txtTelephone.Text.Trim();
            entity["mobile"] = txtMobile.Text.Trim();
            entity["companyName"] = txtCompanyName.Text.Trim();
            entity["modifyTime"] = DateTime.Now;
            if (entity.GetInt("id") == 0)
            {
                // The entity returned by Insert is kept so the new id is available for the DTO.
                entity = entity.Insert();
            }
            else
            {
                entity.UpdateByKey();
            }

            DeliveryAddressDTO dto = new DeliveryAddressDTO();
            dto.ID = entity.GetInt("id");
            dto.ShopId = this.shopId.ToString();
            dto.Contact = entity.GetString("contact");
            dto.DeliveryName = entity.GetString("deliveryName");
            // The DTO carries the combos' display names, not the stored id and codes.
            dto.Province = cobProvince.Text;
            dto.City = cobCity.Text;
            dto.District = cobDistrict.Text;
            dto.StreetAddress = entity.GetString("streetAddress");
            // For example, province P, city C, district D and street S give "P C D S"; an
            // unselected level leaves an empty part between the spaces.
            dto.Address = dto.Province + " " + dto.City + " " + dto.District + " " + dto.StreetAddress;
            dto.Zip = entity.GetString("zip");
            dto.Telephone = entity.GetString("telephone");
            dto.Mobile = entity.GetString("mobile");
            dto.CompanyName = entity.GetString("companyName");
            dto.IsDefault = entity.GetString("isDefault");
            this.Tag = dto;
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private MyLabel NewLabel(string text, int y)
        {
            MyLabel lbl = new MyLabel();
            lbl.AutoSize = true;
            // Labels are placed 4 pixels below the given y, which is the row of the matching text
            // box.
            lbl.Location = new Point(20, y + 4);
            lbl.Text = text;
            this.Controls.Add(lbl);
            return lbl;
        }

        private MyTextBox NewTextBox(int y, int width)
        {
            MyTextBox txt = new MyTextBox();
            txt.Location = new Point(100, y);
            txt.Size = new Size(width, 21);
            this.Controls.Add(txt);
            return txt;
        }

        private ComboBox NewComboBox(int x)
        {
            ComboBox cob = new ComboBox();
            cob.DropDownStyle = ComboBoxStyle.DropDownList;
            // All three area combos share row 46 and sit side by side at the given x.
            cob.Location = new Point(x, 46);
            cob.Size = new Size(96, 20);
            this.Controls.Add(cob);
            return cob;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblContact = NewLabel("联系人", 16);
            this.txtContact = NewTextBox(16, 150);
            this.lblArea = NewLabel("所在地区", 46);
            this.cobProvince = NewComboBox(100);
            this.cobCity = NewComboBox(202);
            this.cobDistrict = NewComboBox(304);
            this.cobProvince.SelectedIndexChanged += new EventHandler(this.cobProvince_SelectedIndexChanged);
            this.cobCity.SelectedIndexChanged += new EventHandler(this.cobCity_SelectedIndexChanged);
            this.lblStreet = NewLabel("街道地址", 76);
            this.txtStreetAddress = NewTextBox(76, 300);
            this.lblZip = NewLabel("邮政编码", 106);
            this.txtZip = NewTextBox(106, 150);
            this.lblTelephone = NewLabel("电话号码", 136);
            this.txtTelephone = NewTextBox(136, 150);
            this.lblMobile = NewLabel("手机号码", 166);
            this.txtMobile = NewTextBox(166, 150);
            this.lblCompany = NewLabel("公司名称", 196);
            this.txtCompanyName = NewTextBox(196, 300);
            // 
            // btnOK
            // 
            this.btnOK = new MyButton();
            this.btnOK.Location = new Point(244, 236);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);
            // 
            // btnCancel
            // 
            this.btnCancel = new MyButton();
            this.btnCancel.Location = new Point(325, 236);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnCancel);
            // 
            // AddAddressForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 272);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建地址";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
