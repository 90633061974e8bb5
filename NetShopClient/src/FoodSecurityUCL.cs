/*
 * Loads a product's food-safety record into a user control, lets the user edit it, and writes it
 * back. Initial saves the temp flag and item id, then LoadFoodSecurity fetches the record through
 * ProductListController and fills the text boxes and date pickers, or clears them all when nothing
 * is returned. GetFoodSecurityEnt goes the other way, copying every control into an Entity.
 * Initial must run before LoadFoodSecurity, because the load reads isTmp from the field that
 * Initial sets. ClearData and HideStars both walk the nested control tree recursively.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;

namespace NetShop.Client {
    public partial class FoodSecurityUCL : BaseUC {
        public FoodSecurityUCL() {
            InitializeComponent();
            this.productListController = new ProductListController();
        }

        /// <summary>
        /// Created once in the constructor and used only by LoadFoodSecurity to fetch the record.
        /// </summary>
        ProductListController productListController;

        /// <summary>
        /// Set by Initial. isTmp decides which record the controller fetches; GetFoodSecurityEnt
        /// ignores this field and takes its own flag instead.
        /// </summary>
        int itemId;
        bool isTmp;

        /// <summary>
        /// Stores the state first, so the load below sees the new flag and id. foodEnt is the
        /// fetched entity, or null when none exists, and in that case the controls have been
        /// cleared.
        /// </summary>
        public void Initial(bool isTmp, int itemId, out Entity foodEnt) {
            this.isTmp = isTmp;
            this.itemId = itemId;

            foodEnt = LoadFoodSecurity(this.itemId);
        }

        private Entity LoadFoodSecurity(int id) {
            Entity food = productListController.GetFoodSecurity(this.isTmp, id);

            // When nothing is found, ClearData resets the controls, so values from an earlier item
            // do not carry over.
            if (food != null) {
                this.txtcontact.Text = food.GetString("contact");
                this.txtdesignCode.Text = food.GetString("designCode");
                this.txtfactory.Text = food.GetString("factory");
                this.txtfactorySite.Text = food.GetString("factorySite");
                this.txtfoodAdditive.Text = food.GetString("foodAdditive");
                this.txtmix.Text = food.GetString("mix");
                this.txtperiod.Text = food.GetString("period");
                this.txtplanStorage.Text = food.GetString("planStorage");
                this.txtprdLicenseNo.Text = food.GetString("prdLicenseNo");
                this.txtsupplier.Text = food.GetString("supplier");
                this.txtHealthNum.Text = food.GetString("healthNumber");

                // An empty or missing string means no date. In that case the picker is left
                // unchecked, showing today's date, and GetFoodSecurityEnt will write null for it.
                // A stored date checks the picker and shows that date.
                if (!string.IsNullOrEmpty(food.GetString("productDateStart"))) {
                    this.dtproductDateStart.Checked = true;
                    this.dtproductDateStart.Value = food.GetDate("productDateStart");
                } else {
                    this.dtproductDateStart.Value = DateTime.Now;
                    this.dtproductDateStart.Checked = false;
                }
                if (!string.IsNullOrEmpty(food.GetString("productDateEnd"))) {
                    this.dtproductDateEnd.Checked = true;
                    this.dtproductDateEnd.Value = food.GetDate("productDateEnd");
                } else {
                    this.dtproductDateEnd.Value = DateTime.Now;
                    this.dtproductDateEnd.Checked = false;
                }

                if (!string.IsNullOrEmpty(food.GetString("stockDateStart"))) {
                    this.dtstockDateStart.Checked = true;
                    this.dtstockDateStart.Value = food.GetDate("stockDateStart");
                } else {
                    this.dtstockDateStart.Value = DateTime.Now;
                    this.dtstockDateStart.Checked = false;
                }
                if (!string.IsNullOrEmpty(food.GetString("stockDateEnd"))) {
                    this.dtstockDateEnd.Checked = true;
                    this.dtstockDateEnd.Value = food.GetDate("stockDateEnd");
                } else {
                    this.dtstockDateEnd.Value = DateTime.Now;
                    this.dtstockDateEnd.Checked = false;
                }
            } else {
                ClearData();
            }
            return food;
        }
        public void ClearData() {
            ClearData(this.Controls);
        }
        /// <summary>
        /// Handles known input types directly. Any other control, such as a label or a plain panel,
        /// has its children cleared by a recursive call. FlowLayoutPanel children are removed
        /// outright rather than cleared. Date pickers get the same now/unchecked state that
        /// LoadFoodSecurity uses for a missing date.
        /// </summary>
        private void ClearData(Control.ControlCollection cols) {
            foreach (Control c in cols) {
                if (c is Controls.MyComboBox) {
                    (c as Controls.MyComboBox).SelectedIndex = -1;
                    (c as Controls.MyComboBox).Text = string.Empty;
                } else if (c is Controls.MyTextBox) {
                    (c as Controls.MyTextBox).Clear();
                } else if (c is Controls.MyCheckBox) {
                    (c as Controls.MyCheckBox).Checked = false;
                } else if (c is FlowLayoutPanel) {
                    (c as FlowLayoutPanel).Controls.Clear();
                } else if (c is Controls.MyPictureBox) {
                    (c as Controls.MyPictureBox).ImageLocation = null;
                } else if (c is Controls.MyDateTimePicker) {
                    (c as Controls.MyDateTimePicker).Value = DateTime.Now;
                    (c as Controls.MyDateTimePicker).Checked = false;
                } else {
                    ClearData(c.Controls);
                }
            }
        }

        /// <summary>
        /// Callers that pass null get a new entity: it is named "mb_foodSecurity" when isTmp is
        /// true and "sp_foodSecurity" otherwise. An existing entity is kept, and only the keys set
        /// below are overwritten. Its other fields stay untouched.
        /// </summary>
        internal void GetFoodSecurityEnt(bool isTmp, ref Entity entSp_foodSecurity) {
            if (entSp_foodSecurity == null) {
                string entCode = "sp_foodSecurity";
                if (isTmp) {
                    entCode = "mb_foodSecurity";
                }
                entSp_foodSecurity = new Entity(entCode);
            }
            entSp_foodSecurity["contact"] = this.txtcontact.Text;
            entSp_foodSecurity["designCode"] = this.txtdesignCode.Text;
            entSp_foodSecurity["factory"] = this.txtfactory.Text;
            entSp_foodSecurity["factorySite"] = this.txtfactorySite.Text;
            entSp_foodSecurity["foodAdditive"] = this.txtfoodAdditive.Text;
            entSp_foodSecurity["mix"] = this.txtmix.Text;
            entSp_foodSecurity["period"] = this.txtperiod.Text;
            entSp_foodSecurity["planStorage"] = this.txtplanStorage.Text;
            entSp_foodSecurity["prdLicenseNo"] = this.txtprdLicenseNo.Text;
            entSp_foodSecurity["supplier"] = this.txtsupplier.Text;
            entSp_foodSecurity["healthNumber"] = txtHealthNum.Text;
            // Only a checked picker supplies a date. For example, if the stock end picker is
            // unchecked, "stockDateEnd" is set to null, which clears any date the entity held
            // before.
            if (this.dtproductDateStart.Checked) {
                entSp_foodSecurity["productDateStart"] = this.dtproductDateStart.Value;
            } else {
                entSp_foodSecurity["productDateStart"] = null;
            }
            if (this.dtproductDateEnd.Checked) {
                entSp_foodSecurity["productDateEnd"] = this.dtproductDateEnd.Value;
            } else {
                entSp_foodSecurity["productDateEnd"] = null;
            }
            if (this.dtstockDateStart.Checked) {
                entSp_foodSecurity["stockDateStart"] = this.dtstockDateStart.Value;
            } else {
                entSp_foodSecurity["stockDateStart"] = null;
            }
            if (this.dtstockDateEnd.Checked) {
                entSp_foodSecurity["stockDateEnd"] = this.dtstockDateEnd.Value;
            } else {
                entSp_foodSecurity["stockDateEnd"] = null;
            }
        }

        public void HideStars() {
            HideStars(this.Controls);
        }

        /// <summary>
        /// Turns off the red suffix on every MyLabel, including labels nested inside containers
        /// reached by the recursion, so fields no longer show as required.
        /// </summary>
        private void HideStars(Control.ControlCollection cols) {
            foreach (Control c in cols) {
                if (c is Controls.MyLabel) {
                    (c as Controls.MyLabel).ShowSuffix = false;
                } else {
                    HideStars(c.Controls);
                }
            }
        }
    }
}
