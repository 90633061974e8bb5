/*
 * Dialog that edits one receiver's contact fields and a three-level district chain read from
 * sys_sysDistrict. The constructor copies the DTO into the text boxes and takes the marketplace id
 * from the current district, or else from the order's shop. It then binds the provinces and walks
 * from the district up to its city and province to preselect all three. Province and city changes
 * rebind the level below. OK validates the inputs and writes them back into the same DTO before
 * closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 修改收货人信息(姓名、地区、街道地址、邮编、电话、手机)。确定后 Tag 为修改后的 DeliveryProductDTO；
    /// 地区取自平台地区表 sys_sysDistrict，receiverDistrictID 为其中区县一级的 id
    /// </summary>
    public class EditReciverInfoFrom : Form
    {
        private DeliveryProductDTO dto;
        /// <summary>
        /// Marketplace id that filters every district query. It stays 0 when neither a district nor
        /// a shop supplies one.
        /// </summary>
        private int sysId;

        private MyTextBox txtReceiverName;
        private ComboBox cobProvince;
        private ComboBox cobCity;
        private ComboBox cobDistrict;
        private MyTextBox txtAddress;
        private MyTextBox txtZip;
        private MyTextBox txtPhone;
        private MyTextBox txtMobile;
        private MyButton btnOK;
        private MyButton btnCancel;

        /// <summary>
        /// A null dto is allowed. The chained constructor then starts with district 0 and no
        /// tooltip.
        /// </summary>
        public EditReciverInfoFrom(DeliveryProductDTO dto)
            : this(null, dto == null ? 0 : dto.receiverDistrictID, dto)
        {
        }

        /// <param name="receiverInfo">界面上显示的收货信息(仅作提示)</param>
        /// <param name="districtId">当前的地区(sys_sysDistrict.id)</param>
        public EditReciverInfoFrom(string receiverInfo, int districtId, DeliveryProductDTO dto)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // A null dto is replaced here, so the field copies below and btnOK_Click always have
            // an object to write to.
            this.dto = dto ?? new DeliveryProductDTO();
            if (!string.IsNullOrEmpty(receiverInfo))
            {
                new ToolTip().SetToolTip(this.txtAddress, receiverInfo);
            }
            txtReceiverName.Text = this.dto.receiverName;
            txtAddress.Text = this.dto.receiverAddress;
            txtZip.Text = this.dto.receiverZip;
            txtPhone.Text = this.dto.receiverPhone;
            txtMobile.Text = this.dto.receiverMobile;

            // 平台取自当前地区，没有地区时取自订单的网店
            Entity district = districtId > 0 ? new Entity("sys_sysDistrict").FindByKey(districtId) : null;
            if (district != null)
            {
                this.sysId = district.GetInt("sysid");
            }
            else if (this.dto.ShopID > 0)
            {
                Entity shop = new Entity("sys_shop").FindByKey(this.dto.ShopID);
                this.sysId = shop == null ? 0 : shop.GetInt("sysId");
            }
            // Must come after the sysId lookup above, because BindDistrict filters by sysId.
            BindDistrict(cobProvince, 0);
            if (district != null)
            {
                Entity city = new Entity("sys_sysDistrict").FindByKey(district.GetInt("parentId"));
                if (city != null)
                {
                    // Setting the province rebinds the cities through the change handler, and
                    // setting the city rebinds the districts. The three assignments must therefore
                    // stay in province, city, district order.
                    cobProvince.SelectedValue = city.GetInt("parentId");
                    cobCity.SelectedValue = city.GetInt("id");
                }
                cobDistrict.SelectedValue = districtId;
            }
        }

        private void BindDistrict(ComboBox cob, int parentId)
        {
            // DataSource is cleared first, so a negative parentId leaves the list empty. That
            // happens whenever the parent list has no selection.
            cob.DataSource = null;
            if (parentId < 0)
            {
                return;
            }
            DataTable dt = DbUtil.FindDtBySql("select id,district from sys_sysDistrict where sysid={0} and parentId={1} and del=0", new object[] { this.sysId, parentId });
            cob.DisplayMember = "district";
            cob.ValueMember = "id";
            cob.DataSource = dt;
            // Clearing the selection raises the change handler with no value, which in turn
            // empties the next level down.
            cob.SelectedIndex = -1;
        }

        private int GetValue(ComboBox cob)
        {
            // Returns -1 for no selection, which BindDistrict treats as "show nothing".
            return cob.SelectedValue == null ? -1 : DataConvert.ToInt(cob.SelectedValue);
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
            if (txtReceiverName.Text.Trim() == string.Empty || txtAddress.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请填写收货人和街道地址!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txtPhone.Text.Trim() == string.Empty && txtMobile.Text.Trim() == string.Empty)
            {
                MessageBox.Show("电话和手机至少填写一项!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The region is replaced only when a district is chosen. Otherwise the DTO keeps its
            // old district id and text. The text joins the province, city and district names with
            // single spaces.
            if (GetValue(cobDistrict) > 0)
            {
                dto.receiverDistrictID = GetValue(cobDistrict);
                dto.receiverDistrict = cobProvince.Text + " " + cobCity.Text + " " + cobDistrict.Text;
            }
            dto.receiverName = txtReceiverName.Text.Trim();
            dto.receiverAddress = txtAddress.Text.Trim();
            dto.receiverZip = txtZip.Text.Trim();
            dto.receiverPhone = txtPhone.Text.Trim();
            dto.receiverMobile = txtMobile.Text.Trim();
            // The DTO in Tag is the same object that was passed in, so the caller's object is
            // already changed when OK is returned.
            this.Tag = dto;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The label sits 4 px lower than its box so the text lines up. Every row puts labels at x
        /// 20 and boxes at x 100.
        /// </summary>
        private MyTextBox AddTextBox(string caption, int y, int width)
        {
            MyLabel lbl = new MyLabel();
            lbl.AutoSize = true;
            lbl.Location = new Point(20, y + 4);
            lbl.Text = caption;
            MyTextBox txt = new MyTextBox();
            txt.Location = new Point(100, y);
            txt.Size = new Size(width, 21);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private ComboBox AddComboBox(int x)
        {
            ComboBox cob = new ComboBox();
            cob.DropDownStyle = ComboBoxStyle.DropDownList;
            cob.Location = new Point(x, 46);
            cob.Size = new Size(96, 20);
            this.Controls.Add(cob);
            return cob;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtReceiverName = AddTextBox("收货人", 16, 150);
            MyLabel lblArea = new MyLabel();
            lblArea.AutoSize = true;
            lblArea.Location = new Point(20, 50);
            lblArea.Text = "所在地区";
            this.Controls.Add(lblArea);
            this.cobProvince = AddComboBox(100);
            this.cobCity = AddComboBox(202);
            this.cobDistrict = AddComboBox(304);
            this.cobProvince.SelectedIndexChanged += new EventHandler(this.cobProvince_SelectedIndexChanged);
            this.cobCity.SelectedIndexChanged += new EventHandler(this.cobCity_SelectedIndexChanged);
            this.txtAddress = AddTextBox("街道地址", 76, 300);
            this.txtZip = AddTextBox("邮政编码", 106, 150);
            this.txtPhone = AddTextBox("电话号码", 136, 150);
            this.txtMobile = AddTextBox("手机号码", 166, 150);
            this.btnOK = new MyButton();
            this.btnOK.Location = new Point(244, 206);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel = new MyButton();
            this.btnCancel.Location = new Point(325, 206);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 242);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditReciverInfoFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改收货信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
