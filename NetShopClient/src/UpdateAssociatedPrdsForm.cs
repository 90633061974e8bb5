/*
 * Lets the user copy chosen fields of one product onto the linked products ticked in a grid, all
 * inside one database transaction. The constructor restores the user's saved ticks through the
 * controller and fills the grid, looking up each row's shop. The caller must then call one
 * FillTabByPrdInfo overload, which writes the value labels and unticks and disables boxes the
 * product can't use. On OK, the ticked boxes become a map of field names to values taken from
 * entPrd, and the ticked rows become an id-to-platform map. Both go to the controller after the
 * ticks are saved in the same transaction.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// Dialog that copies chosen fields of the current product to its linked products in other
    /// shops. It remembers the field choices per user.
    /// </summary>
    public class UpdateAssociatedPrdsForm : BaseForm
    {
        /// <summary>
        /// One instance serves every back-end call here: reading and writing the stored ticks,
        /// looking up shops while binding, and the final update.
        /// </summary>
        private UpdateAssociatedPrdsController updateAssociatedPrdsController;
        /// <summary>
        /// The source product. btnOK_Click reads the copied field values from it. FillTabByPrdInfo
        /// reads its sysId to decide whether the rebate box may be used, and btnOK_Click passes
        /// that sysId to the controller.
        /// </summary>
        private Entity entPrd;
        /// <summary>
        /// Copied only when the description box is ticked. It is never read from entPrd.
        /// </summary>
        private string content;
        /// <summary>
        /// Set from chkProperty only in btnOK_Click, just before the controller call that receives
        /// it.
        /// </summary>
        private bool isCheckedProperty;
        /// <summary>
        /// Set from chkSellProperty in the same place and passed the same way as isCheckedProperty.
        /// </summary>
        private bool isCheckedSellProperty;
        /// <summary>
        /// Holds the constructor's prdId and is passed unchanged to the controller as the source of
        /// the update.
        /// </summary>
        private int fromSpitemId;
        
        /// <summary>
        /// prdId is kept as the source product id for the update. content is the description text
        /// copied when that box is ticked.
        /// </summary>
        public UpdateAssociatedPrdsForm(int prdId, IList<Entity> kcItemList, Entity entPrd, string content)
        {
            // Must run first, because every following line touches the grid or the check boxes it
            // creates.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            // Runs before any row is added. GetDicPrdIdAndSysId later reads each row's "checkBox"
            // cell, so the grid needs a column of that name.
            this.dgvAssociatedPrds.AddCheckBoxColumn();
            this.updateAssociatedPrdsController = new UpdateAssociatedPrdsController();
            this.entPrd = entPrd;
            this.content = content;
            // Loads the remembered ticks before the grid is bound. FillTabByPrdInfo must be called
            // afterwards to set the labels that btnOK_Click inspects.
            this.ChangeControlsEnabled();
            this.fromSpitemId = prdId;
            // Runs after the controller is created, because binding calls GetShopEntityByShopId
            // for every row.
            this.BindGrid(kcItemList);
        }

        /// <summary>
        /// Restores the fifteen tick states saved by btnOK_Click. Each key falls back to "false",
        /// so a user with nothing stored starts with every box unticked.
        /// </summary>
        private void ChangeControlsEnabled()
        {
            // The key strings here must stay identical to those written in btnOK_Click, trailing
            // spaces included, or a saved choice is read back as the "false" default. This runs in
            // the constructor, before FillTabByPrdInfo, so that method can still untick boxes the
            // current product doesn't allow.
            this.chkPrdName.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "name", "false"));
            this.chkIsRmd.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "isRmd", "false"));
            this.chkIsTicket.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "isTicket ", "false"));
            this.chkIsRepair.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "isRepair ", "false"));
            this.chkNewOrOld.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "newOrOld ", "false"));
            this.chkNums.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "nums ", "false"));
            this.chkCode.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "code", "false"));
            this.chkSellType.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "sellType ", "false"));
            this.chkPrice.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "price", "false"));
            this.chkAuctionPoint.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "auctionPoint", "false"));
            this.chkShipWay.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "shipWay ", "false"));
            // The photo box is stored under the "picture " key, while the field map in btnOK_Click
            // uses "photo". The preference keys and the field names are separate sets.
            this.chkPhoto.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "picture ", "false"));
            // Likewise, the description box is stored as "desc" but copied as "content".
            this.chkContent.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "desc", "false"));
            this.chkProperty.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "property", "false"));
            this.chkSellProperty.Checked = DataConvert.ToBoolean(this.updateAssociatedPrdsController.GetUserConfig("NetShopClient ", "UpdateRelProduct", "sellProperty", "false"));
        }
        
        /// <summary>
        /// A null or empty list leaves the grid empty, and the sort and selection clearing are then
        /// skipped.
        /// </summary>
        private void BindGrid(IList<Entity> kcItemList)
        {
            // Clearing first means the grid holds exactly the rows of the given list.
            this.dgvAssociatedPrds.Rows.Clear();

            if (kcItemList != null && kcItemList.Count > 0)
            {
                int index;
                DataGridViewRow dr;
                Entity entShop;
                foreach (Entity ent in kcItemList)
                {
                    // Rows.Add() returns the index of the new empty row, which is then filled cell
                    // by cell using the column names.
                    index = this.dgvAssociatedPrds.Rows.Add();
                    dr = dgvAssociatedPrds.Rows[index];
                    // The id column is hidden in the designer, yet GetDicPrdIdAndSysId reads this
                    // cell back as the key of the target map.
                    dr.Cells["id"].Value = ent["id"];

                    // When the shop can't be found, the hidden platform cell and the shop name are
                    // left blank rather than the row being dropped.
                    entShop = this.updateAssociatedPrdsController.GetShopEntityByShopId(ent.GetInt("shopId"));

                    if (entShop != null)
                    {
                        // The platform id from the shop record becomes the value paired with this
                        // row's id in the target map.
                        dr.Cells["sysId"].Value = entShop.GetInt("sysid");
                        dr.Cells["shopName"].Value = entShop.GetString("name");
                    }
                    else
                    {
                        dr.Cells["sysId"].Value = string.Empty;
                        dr.Cells["shopName"].Value = string.Empty;
                    }

                    // Filled by hand from the entity's name. The column's data property name plays
                    // no part, because the grid is not data-bound.
                    dr.Cells["prdName"].Value = ent["name"];
                    // The row keeps its source entity in Tag.
                    dr.Tag = ent;
                }

                this.dgvAssociatedPrds.SortRowHeaderIndex();
                // Only the check box column decides which rows are updated; selection plays no
                // part. Clearing it just leaves no row highlighted when the dialog opens.
                this.dgvAssociatedPrds.ClearSelection();
            }
        }
        
        /// <summary>
        /// Opens the help page for linked products in the default browser.
        /// </summary>
        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The base address comes from the system configuration. The current user's Sequence is
            // then appended as the secId parameter.
            string url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "WhatIsAssociatedPrds");
            //secId
            url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }
        
        /// <summary>
        /// Only direct children of the tab page are touched, and disabled boxes keep their state.
        /// That way a box that FillTabByPrdInfo has locked is never re-ticked.
        /// </summary>
        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MyCheckBox myCheckBox = null;
            foreach (Control ctl in this.tabPrdInfo.Controls)
            {
                // Labels and link labels on the same page fail this type test, so only the fifteen
                // field boxes, the property boxes included, are affected.
                if (ctl is MyCheckBox)
                {
                	myCheckBox = ctl as MyCheckBox;
                	if(myCheckBox.Enabled)
                        myCheckBox.Checked = true;
                }
            }
        }
        
        /// <summary>
        /// Clears every enabled box on the tab page.
        /// </summary>
        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same loop as select-all, but it sets every enabled box to false.
            MyCheckBox myCheckBox = null;
            foreach (Control ctl in this.tabPrdInfo.Controls)
            {
                if (ctl is MyCheckBox)
                {
                    myCheckBox = ctl as MyCheckBox;
                    if(myCheckBox.Enabled)
                        myCheckBox.Checked = false;
                }
            }
        }
        
        /// <summary>
        /// Inverts every enabled box on the tab page.
        /// </summary>
        private void btnRevertAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Flips each enabled box on its own, so after one click a ticked box becomes unticked
            // and an unticked one becomes ticked.
            MyCheckBox myCheckBox = null;
            foreach (Control ctl in this.tabPrdInfo.Controls)
            {
                if (ctl is MyCheckBox)
                {
                    myCheckBox = ctl as MyCheckBox;
                    if(myCheckBox.Enabled)
                        myCheckBox.Checked = !myCheckBox.Checked;
                }
            }
        }
        
        /// <summary>
        /// Builds the field map and the target map, then saves the ticks and runs the update in one
        /// transaction. The dialog closes only on success.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // This one helper is passed to every SetUserConfig call and to the update, so all of
            // their writes join the transaction begun in the try block.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // The id-to-platform map is built before the transaction begins. Any failure here
            // happens outside the try block.
            Dictionary<int, int> dicIdAndSysId = this.GetDicPrdIdAndSysId();
            // Keys are field names, and values are taken from entPrd when OK is clicked. An
            // unticked box leaves its key out entirely rather than storing null, and each key is
            // added at most once per click.
            Dictionary<string, object> dic = new Dictionary<string, object>();

            if (this.chkPrdName.Checked)
            {
                dic.Add("name", this.entPrd["name"]);
            }

            if (this.chkIsRmd.Checked)
            {
                dic.Add("isRmd", this.entPrd["isRmd"]);
            }

            // Each flag is copied together with its display name so both stay consistent on the
            // target.
            if (this.chkIsTicket.Checked)
            {
                dic.Add("isTicket", this.entPrd["isTicket"]);
                dic.Add("ticketName", this.entPrd["ticketName"]);
            }

            if (this.chkIsRepair.Checked)
            {
                dic.Add("isRepair", this.entPrd["isRepair"]);
                dic.Add("repairName", this.entPrd["repairName"]);
            }

            if (this.chkNewOrOld.Checked)
            {
                dic.Add("newOrOld", this.entPrd["newOrOld"]);
            }

            if (this.chkNums.Checked)
            {
                dic.Add("nums", this.entPrd["nums"]);
            }

            if (this.chkCode.Checked)
            {
                dic.Add("code", this.entPrd["code"]);
            }

            if (this.chkSellType.Checked)
            {
                dic.Add("sellType", this.entPrd["sellType"]);
                dic.Add("sellTypeName", this.entPrd["sellTypeName"]);

                // The rise step is copied only when the sell-type label reads as an auction. That
                // makes the result depend on FillTabByPrdInfo having set the label first.
                if (this.lblSellType.Text.IndexOf("拍卖") >= 0)
                {
                    dic.Add("priceRise", this.entPrd["priceRise"]);
                }
            }

            if (this.chkPrice.Checked)
            {
                // Price is copied on its own ticks, apart from the sell type and its rise step.
                dic.Add("price", this.entPrd["price"]);
            }
            if (this.chkAuctionPoint.Checked)
            {
                dic.Add("auctionPoint", this.entPrd["auctionPoint"]);
            }

            if (this.chkShipWay.Checked)
            {
                dic.Add("shipWay", this.entPrd["shipWay"]);
                dic.Add("shipWayName", this.entPrd["shipWayName"]);
                // The decision reads the label text set by FillTabByPrdInfo, not a field of
                // entPrd.
                string shipWay = this.lblShipWay.Text;

                // The three fee fields are copied only when the label says the buyer pays
                // shipping. Otherwise only the method and its name go across.
                if (shipWay.IndexOf("买家承担") >= 0)
                {
                    dic.Add("shipSlow", this.entPrd["shipSlow"]);
                    dic.Add("shipFast", this.entPrd["shipFast"]);
                    dic.Add("shipEMS", this.entPrd["shipEMS"]);
                }
            }

            if (this.chkPhoto.Checked)
            {
                // Sent under "photo", the name of the source field, even though the preference key
                // is "picture ".
                dic.Add("photo", this.entPrd["photo"]);
            }

            if (this.chkContent.Checked)
            {
                // The description comes from the constructor argument, not from entPrd.
                dic.Add("content", this.content);
            }

            // Basic and sale properties are not put in the field map. They go to the controller as
            // separate flags.
            this.isCheckedProperty = this.chkProperty.Checked;
            this.isCheckedSellProperty = this.chkSellProperty.Checked;
            
            try
            {
                // Starts the transaction; only after this do the SetUserConfig calls write through
                // dbHelper.
                dbHelper.BeginTransaction();
                // Lower-cased bool text gives "true" or "false", the same form that
                // ChangeControlsEnabled parses.
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "name", this.chkPrdName.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "isRmd", this.chkIsRmd.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "isTicket ", this.chkIsTicket.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "isRepair ", this.chkIsRepair.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "newOrOld ", this.chkNewOrOld.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "nums ", this.chkNums.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "code", this.chkCode.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "sellType ", this.chkSellType.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "price", this.chkPrice.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "auctionPoint", this.chkAuctionPoint.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "shipWay ", this.chkShipWay.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "picture ", this.chkPhoto.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "desc", this.chkContent.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "property", this.chkProperty.Checked.ToString().ToLower());
                this.updateAssociatedPrdsController.SetUserConfig(dbHelper, "NetShopClient ", "UpdateRelProduct", "sellProperty", this.chkSellProperty.Checked.ToString().ToLower());
				// Preferences and the product update share one transaction. Any exception from
				// either rolls both back, and DialogResult stays unset so the dialog remains open
				// for another try.
				this.updateAssociatedPrdsController.UptateAssociatedPrds(dbHelper, this.entPrd.GetInt("sysId"), dic, dicIdAndSysId, this.fromSpitemId, this.isCheckedProperty, this.isCheckedSellProperty);
                // Reached only if every preference write and the update returned without throwing.
                dbHelper.Commit();
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch(System.Exception ex)
            {
                // Undoes the saved ticks as well as any partial product update, then shows the
                // exception text to the user.
                dbHelper.Rollback();
                MessageBox.Show("保存失败，" + ex.Message);
            }
        }
        
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without saving. Ticks changed in this session are not stored, and the next
            // open shows the last saved set.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// Fills the value labels and applies the platform and shipping rules to the boxes. Call it
        /// after construction and before OK is pressed.
        /// </summary>
        public void FillTabByPrdInfo(string isRmd, string isTicket, string isRepair, string newOrOld, string sellType, string shipWay)
        {
            // Name, quantity, code and price are read straight from entPrd. The flag, condition,
            // sell-type and shipping texts come from the caller as ready-made display strings.
            this.lblPrdName.Text = this.entPrd.GetString("name");
            this.lblIsRmd.Text = isRmd;
            this.lblIsTicket.Text = isTicket;
            this.lblIsRepair.Text = isRepair;
            this.lblNewOrOld.Text = newOrOld;
            this.lblNums.Text = this.entPrd.GetString("nums");
            this.lblCode.Text = this.entPrd.GetString("code");
            this.lblSellType.Text = sellType;
            this.lblPrice.Text = this.entPrd.GetString("price");
            if(this.entPrd.GetInt("sysId") == (int)SysEnum.Taobao)
            {
                // Re-enabled explicitly, so the remembered tick loaded in the constructor stays
                // usable for this platform.
                this.chkAuctionPoint.Enabled = true;   
            }
            else
            {
                // Unticked as well as disabled, so a remembered choice can't copy the rebate from
                // a non-Taobao product. Saving then stores "false" for this key.
                this.chkAuctionPoint.Checked = false;
                this.chkAuctionPoint.Enabled = false;
            }
            // The stored rebate is in tenths of a percent. For example, 55 is shown as "5.5%".
            this.lblAuctionPoint.Text = (DataConvert.ToDecimal(this.entPrd.GetString("auctionPoint")) / 10).ToString() + "%";
            // btnOK_Click later searches this text for the buyer-pays phrase, and the check below
            // searches it for the freight-template phrase.
            this.lblShipWay.Text = shipWay;

            // With a freight template the ship option can't be copied, so its remembered tick is
            // cleared along with disabling it.
            if (shipWay.IndexOf("运费模板") >= 0)
            {
                // Unticking first keeps a remembered tick from being saved or used while the box
                // is locked.
                this.chkShipWay.Checked = false;
                this.chkShipWay.Enabled = false;
            }
        }
        
        /// <summary>
        /// Overload for products without recommendation, invoice or warranty values. Those boxes
        /// and labels are disabled, and the labels are blanked.
        /// </summary>
        public void FillTabByPrdInfo(string newOrOld, string sellType, string shipWay)
        {
            // Clears the three remembered ticks before locking their boxes. Otherwise btnOK_Click
            // would still copy those fields, because it checks only Checked, not Enabled.
            this.lblPrdName.Text = this.entPrd.GetString("name");

            // Disabled boxes are also skipped by the select-all, invert and clear links.
            this.chkIsRepair.Checked = false;
            this.chkIsRmd.Checked = false;
            this.chkIsTicket.Checked = false;
            this.chkIsRepair.Enabled = false;
            this.chkIsRmd.Enabled = false;
            this.chkIsTicket.Enabled = false;
            this.lblIsRmd.Enabled = false;
            this.lblIsRmd.Text = string.Empty;
            this.lblIsTicket.Enabled = false;
            this.lblIsTicket.Text = string.Empty;
            this.lblIsRepair.Enabled = false;
            this.lblIsRepair.Text = string.Empty;
            
            // From here on the labels and the two lock rules match the six-argument overload.
            this.lblNewOrOld.Text = newOrOld;
            this.lblNums.Text = this.entPrd.GetString("nums");
            this.lblCode.Text = this.entPrd.GetString("code");
            this.lblSellType.Text = sellType;
            this.lblPrice.Text = this.entPrd.GetString("price");
            // Same rebate rule as the six-argument overload.
            if(this.entPrd.GetInt("sysId") == (int)SysEnum.Taobao)
            {
                this.chkAuctionPoint.Enabled = true;   
            }
            else
            {
                this.chkAuctionPoint.Checked = false;
                this.chkAuctionPoint.Enabled = false;
            }
            // Same tenths-of-a-percent rule as the other overload.
            this.lblAuctionPoint.Text = (DataConvert.ToDecimal(this.entPrd.GetString("auctionPoint")) / 10).ToString() + "%";
            this.lblShipWay.Text = shipWay;

            // Same freight-template lock as the six-argument overload.
            if (shipWay.IndexOf("运费模板") >= 0)
            {
                this.chkShipWay.Checked = false;
                this.chkShipWay.Enabled = false;
            }
        }
        
        /// <summary>
        /// Maps the product id of each grid row whose box is ticked to its platform id. Each id
        /// must be unique, because Dictionary.Add throws on a repeated key.
        /// </summary>
        private Dictionary<int, int> GetDicPrdIdAndSysId()
        {
            // Example: rows with ids 101 (ticked, sysId 1) and 102 (unticked) give {101: 1}. With
            // no row ticked the map is empty, and it is passed on as it is.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            int id = 0;
            int sysId = 0;
            foreach (DataGridViewRow dr in this.dgvAssociatedPrds.Rows)
            {
                // Rows whose check box value does not convert to true are skipped.
                if (!DataConvert.ToBoolean(dr.Cells["checkBox"].Value))
                {
                    continue;
                }
                // Both values are read from the hidden cells filled in BindGrid.
                id = DataConvert.ToInt(dr.Cells["id"].Value);
                sysId = DataConvert.ToInt(dr.Cells["sysId"].Value);
                dic.Add(id, sysId);
            }
            return dic;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with four text columns, id and sysId hidden, and the single tab page
        /// holding every field box, the value labels and the three select links. It wires six click
        /// handlers. Each MyCheckBox is a direct child of tabPrdInfo, and the select, clear and
        /// invert loops depend on that.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateAssociatedPrdsForm));
            this.dgvAssociatedPrds = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.tabControl1 = new NetShop.Controls.MyTabControl();
            this.tabPrdInfo = new System.Windows.Forms.TabPage();
            this.chkAuctionPoint = new NetShop.Controls.MyCheckBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.chkSellProperty = new NetShop.Controls.MyCheckBox();
            this.chkProperty = new NetShop.Controls.MyCheckBox();
            this.btnRevertAll = new NetShop.Controls.MyLinkLabel();
            this.chkPrdName = new NetShop.Controls.MyCheckBox();
            this.btnAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.lblShipWay = new NetShop.Controls.MyLabel();
            this.lblPrice = new NetShop.Controls.MyLabel();
            this.lblSellType = new NetShop.Controls.MyLabel();
            this.lblCode = new NetShop.Controls.MyLabel();
            this.lblNums = new NetShop.Controls.MyLabel();
            this.lblNewOrOld = new NetShop.Controls.MyLabel();
            this.lblIsRepair = new NetShop.Controls.MyLabel();
            this.lblIsTicket = new NetShop.Controls.MyLabel();
            this.chkContent = new NetShop.Controls.MyCheckBox();
            this.chkPhoto = new NetShop.Controls.MyCheckBox();
            this.chkShipWay = new NetShop.Controls.MyCheckBox();
            this.lblIsRmd = new NetShop.Controls.MyLabel();
            this.chkPrice = new NetShop.Controls.MyCheckBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.chkCode = new NetShop.Controls.MyCheckBox();
            this.chkSellType = new NetShop.Controls.MyCheckBox();
            this.chkIsRmd = new NetShop.Controls.MyCheckBox();
            this.chkNums = new NetShop.Controls.MyCheckBox();
            this.chkIsTicket = new NetShop.Controls.MyCheckBox();
            this.chkNewOrOld = new NetShop.Controls.MyCheckBox();
            this.chkIsRepair = new NetShop.Controls.MyCheckBox();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOK = new NetShop.Controls.MyButton();
            this.label2 = new NetShop.Controls.MyLabel();
            this.lblAuctionPoint = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssociatedPrds)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPrdInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAssociatedPrds
            // 
            this.dgvAssociatedPrds.AllowUserToAddRows = false;
            this.dgvAssociatedPrds.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvAssociatedPrds.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssociatedPrds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAssociatedPrds.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAssociatedPrds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAssociatedPrds.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAssociatedPrds.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAssociatedPrds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssociatedPrds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.sysId,
            this.shopName,
            this.prdName});
            this.dgvAssociatedPrds.Location = new System.Drawing.Point(13, 12);
            this.dgvAssociatedPrds.Name = "dgvAssociatedPrds";
            this.dgvAssociatedPrds.ReadOnly = true;
            this.dgvAssociatedPrds.RowHeadersWidth = 65;
            this.dgvAssociatedPrds.RowTemplate.Height = 18;
            this.dgvAssociatedPrds.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAssociatedPrds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAssociatedPrds.Size = new System.Drawing.Size(708, 135);
            this.dgvAssociatedPrds.TabIndex = 0;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "商品Id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // sysId
            // 
            this.sysId.DataPropertyName = "sysId";
            this.sysId.HeaderText = "所属平台";
            this.sysId.Name = "sysId";
            this.sysId.ReadOnly = true;
            this.sysId.Visible = false;
            // 
            // shopName
            // 
            this.shopName.DataPropertyName = "shopName";
            this.shopName.FillWeight = 60F;
            this.shopName.HeaderText = "所属网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 150;
            // 
            // prdName
            // 
            this.prdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prdName.DataPropertyName = "name";
            this.prdName.FillWeight = 98.47716F;
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblHelp.Location = new System.Drawing.Point(620, 168);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(101, 12);
            this.lblHelp.TabIndex = 5;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "什么是关联商品？";
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPrdInfo);
            this.tabControl1.Location = new System.Drawing.Point(13, 194);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(707, 373);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPrdInfo
            // 
            this.tabPrdInfo.Controls.Add(this.lblAuctionPoint);
            this.tabPrdInfo.Controls.Add(this.chkAuctionPoint);
            this.tabPrdInfo.Controls.Add(this.myLabel1);
            this.tabPrdInfo.Controls.Add(this.chkSellProperty);
            this.tabPrdInfo.Controls.Add(this.chkProperty);
            this.tabPrdInfo.Controls.Add(this.btnRevertAll);
            this.tabPrdInfo.Controls.Add(this.chkPrdName);
            this.tabPrdInfo.Controls.Add(this.btnAntiSelect);
            this.tabPrdInfo.Controls.Add(this.btnSelectAll);
            this.tabPrdInfo.Controls.Add(this.lblShipWay);
            this.tabPrdInfo.Controls.Add(this.lblPrice);
            this.tabPrdInfo.Controls.Add(this.lblSellType);
            this.tabPrdInfo.Controls.Add(this.lblCode);
            this.tabPrdInfo.Controls.Add(this.lblNums);
            this.tabPrdInfo.Controls.Add(this.lblNewOrOld);
            this.tabPrdInfo.Controls.Add(this.lblIsRepair);
            this.tabPrdInfo.Controls.Add(this.lblIsTicket);
            this.tabPrdInfo.Controls.Add(this.chkContent);
            this.tabPrdInfo.Controls.Add(this.chkPhoto);
            this.tabPrdInfo.Controls.Add(this.chkShipWay);
            this.tabPrdInfo.Controls.Add(this.lblIsRmd);
            this.tabPrdInfo.Controls.Add(this.chkPrice);
            this.tabPrdInfo.Controls.Add(this.lblPrdName);
            this.tabPrdInfo.Controls.Add(this.chkCode);
            this.tabPrdInfo.Controls.Add(this.chkSellType);
            this.tabPrdInfo.Controls.Add(this.chkIsRmd);
            this.tabPrdInfo.Controls.Add(this.chkNums);
            this.tabPrdInfo.Controls.Add(this.chkIsTicket);
            this.tabPrdInfo.Controls.Add(this.chkNewOrOld);
            this.tabPrdInfo.Controls.Add(this.chkIsRepair);
            this.tabPrdInfo.Location = new System.Drawing.Point(4, 21);
            this.tabPrdInfo.Name = "tabPrdInfo";
            this.tabPrdInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdInfo.Size = new System.Drawing.Size(699, 348);
            this.tabPrdInfo.TabIndex = 1;
            this.tabPrdInfo.Text = "可同步更新的数据项";
            this.tabPrdInfo.UseVisualStyleBackColor = true;
            // 
            // chkAuctionPoint
            // 
            this.chkAuctionPoint.AutoSize = true;
            this.chkAuctionPoint.Location = new System.Drawing.Point(19, 195);
            this.chkAuctionPoint.Name = "chkAuctionPoint";
            this.chkAuctionPoint.Size = new System.Drawing.Size(72, 16);
            this.chkAuctionPoint.TabIndex = 62;
            this.chkAuctionPoint.Text = "返点比例";
            this.chkAuctionPoint.UseVisualStyleBackColor = true;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Gray;
            this.myLabel1.Location = new System.Drawing.Point(125, 306);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(137, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 61;
            this.myLabel1.Text = "同一平台才更新销售属性";
            // 
            // chkSellProperty
            // 
            this.chkSellProperty.AutoSize = true;
            this.chkSellProperty.Location = new System.Drawing.Point(19, 302);
            this.chkSellProperty.Name = "chkSellProperty";
            this.chkSellProperty.Size = new System.Drawing.Size(72, 16);
            this.chkSellProperty.TabIndex = 60;
            this.chkSellProperty.Text = "销售属性";
            this.chkSellProperty.UseVisualStyleBackColor = true;
            // 
            // chkProperty
            // 
            this.chkProperty.AutoSize = true;
            this.chkProperty.Location = new System.Drawing.Point(19, 280);
            this.chkProperty.Name = "chkProperty";
            this.chkProperty.Size = new System.Drawing.Size(72, 16);
            this.chkProperty.TabIndex = 59;
            this.chkProperty.Text = "基本属性";
            this.chkProperty.UseVisualStyleBackColor = true;
            // 
            // btnRevertAll
            // 
            this.btnRevertAll.AutoSize = true;
            this.btnRevertAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRevertAll.Location = new System.Drawing.Point(111, 324);
            this.btnRevertAll.Name = "btnRevertAll";
            this.btnRevertAll.Size = new System.Drawing.Size(41, 12);
            this.btnRevertAll.TabIndex = 58;
            this.btnRevertAll.TabStop = true;
            this.btnRevertAll.Text = "全不选";
            this.btnRevertAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRevertAll_LinkClicked);
            // 
            // chkPrdName
            // 
            this.chkPrdName.AutoSize = true;
            this.chkPrdName.Location = new System.Drawing.Point(19, 7);
            this.chkPrdName.Name = "chkPrdName";
            this.chkPrdName.Size = new System.Drawing.Size(72, 16);
            this.chkPrdName.TabIndex = 54;
            this.chkPrdName.Text = "商品名称";
            this.chkPrdName.UseVisualStyleBackColor = true;
            // 
            // btnAntiSelect
            // 
            this.btnAntiSelect.AutoSize = true;
            this.btnAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnAntiSelect.Location = new System.Drawing.Point(64, 324);
            this.btnAntiSelect.Name = "btnAntiSelect";
            this.btnAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.btnAntiSelect.TabIndex = 57;
            this.btnAntiSelect.TabStop = true;
            this.btnAntiSelect.Text = "反选";
            this.btnAntiSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnAntiSelect_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnSelectAll.Location = new System.Drawing.Point(17, 324);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.btnSelectAll.TabIndex = 56;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // lblShipWay
            // 
            this.lblShipWay.AutoSize = true;
            this.lblShipWay.ForeColor = System.Drawing.Color.Gray;
            this.lblShipWay.Location = new System.Drawing.Point(126, 217);
            this.lblShipWay.Name = "lblShipWay";
            this.lblShipWay.ShowSuffix = false;
            this.lblShipWay.Size = new System.Drawing.Size(275, 12);
            this.lblShipWay.SuffixColor = System.Drawing.Color.Red;
            this.lblShipWay.SuffixText = "";
            this.lblShipWay.TabIndex = 42;
            this.lblShipWay.Text = "买家承担，平邮15.00元 快递10.00元，EMS10.00元";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.Color.Gray;
            this.lblPrice.Location = new System.Drawing.Point(126, 176);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.ShowSuffix = false;
            this.lblPrice.Size = new System.Drawing.Size(23, 12);
            this.lblPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblPrice.SuffixText = "";
            this.lblPrice.TabIndex = 43;
            this.lblPrice.Text = "123";
            // 
            // lblSellType
            // 
            this.lblSellType.AutoSize = true;
            this.lblSellType.ForeColor = System.Drawing.Color.Gray;
            this.lblSellType.Location = new System.Drawing.Point(126, 155);
            this.lblSellType.Name = "lblSellType";
            this.lblSellType.ShowSuffix = false;
            this.lblSellType.Size = new System.Drawing.Size(41, 12);
            this.lblSellType.SuffixColor = System.Drawing.Color.Red;
            this.lblSellType.SuffixText = "";
            this.lblSellType.TabIndex = 40;
            this.lblSellType.Text = "一口价";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.ForeColor = System.Drawing.Color.Gray;
            this.lblCode.Location = new System.Drawing.Point(125, 134);
            this.lblCode.Name = "lblCode";
            this.lblCode.ShowSuffix = false;
            this.lblCode.Size = new System.Drawing.Size(41, 12);
            this.lblCode.SuffixColor = System.Drawing.Color.Red;
            this.lblCode.SuffixText = "";
            this.lblCode.TabIndex = 41;
            this.lblCode.Text = "XBSE23";
            // 
            // lblNums
            // 
            this.lblNums.AutoSize = true;
            this.lblNums.ForeColor = System.Drawing.Color.Gray;
            this.lblNums.Location = new System.Drawing.Point(126, 113);
            this.lblNums.Name = "lblNums";
            this.lblNums.ShowSuffix = false;
            this.lblNums.Size = new System.Drawing.Size(29, 12);
            this.lblNums.SuffixColor = System.Drawing.Color.Red;
            this.lblNums.SuffixText = "";
            this.lblNums.TabIndex = 35;
            this.lblNums.Text = "1000";
            // 
            // lblNewOrOld
            // 
            this.lblNewOrOld.AutoSize = true;
            this.lblNewOrOld.ForeColor = System.Drawing.Color.Gray;
            this.lblNewOrOld.Location = new System.Drawing.Point(126, 92);
            this.lblNewOrOld.Name = "lblNewOrOld";
            this.lblNewOrOld.ShowSuffix = false;
            this.lblNewOrOld.Size = new System.Drawing.Size(29, 12);
            this.lblNewOrOld.SuffixColor = System.Drawing.Color.Red;
            this.lblNewOrOld.SuffixText = "";
            this.lblNewOrOld.TabIndex = 34;
            this.lblNewOrOld.Text = "二手";
            // 
            // lblIsRepair
            // 
            this.lblIsRepair.AutoSize = true;
            this.lblIsRepair.ForeColor = System.Drawing.Color.Gray;
            this.lblIsRepair.Location = new System.Drawing.Point(126, 71);
            this.lblIsRepair.Name = "lblIsRepair";
            this.lblIsRepair.ShowSuffix = false;
            this.lblIsRepair.Size = new System.Drawing.Size(41, 12);
            this.lblIsRepair.SuffixColor = System.Drawing.Color.Red;
            this.lblIsRepair.SuffixText = "";
            this.lblIsRepair.TabIndex = 39;
            this.lblIsRepair.Text = "无保修";
            // 
            // lblIsTicket
            // 
            this.lblIsTicket.AutoSize = true;
            this.lblIsTicket.ForeColor = System.Drawing.Color.Gray;
            this.lblIsTicket.Location = new System.Drawing.Point(126, 50);
            this.lblIsTicket.Name = "lblIsTicket";
            this.lblIsTicket.ShowSuffix = false;
            this.lblIsTicket.Size = new System.Drawing.Size(41, 12);
            this.lblIsTicket.SuffixColor = System.Drawing.Color.Red;
            this.lblIsTicket.SuffixText = "";
            this.lblIsTicket.TabIndex = 38;
            this.lblIsTicket.Text = "无发票";
            // 
            // chkContent
            // 
            this.chkContent.AutoSize = true;
            this.chkContent.Location = new System.Drawing.Point(19, 258);
            this.chkContent.Name = "chkContent";
            this.chkContent.Size = new System.Drawing.Size(72, 16);
            this.chkContent.TabIndex = 51;
            this.chkContent.Text = "商品描述";
            this.chkContent.UseVisualStyleBackColor = true;
            // 
            // chkPhoto
            // 
            this.chkPhoto.AutoSize = true;
            this.chkPhoto.Location = new System.Drawing.Point(19, 237);
            this.chkPhoto.Name = "chkPhoto";
            this.chkPhoto.Size = new System.Drawing.Size(72, 16);
            this.chkPhoto.TabIndex = 53;
            this.chkPhoto.Text = "商品图片";
            this.chkPhoto.UseVisualStyleBackColor = true;
            // 
            // chkShipWay
            // 
            this.chkShipWay.AutoSize = true;
            this.chkShipWay.Location = new System.Drawing.Point(19, 216);
            this.chkShipWay.Name = "chkShipWay";
            this.chkShipWay.Size = new System.Drawing.Size(72, 16);
            this.chkShipWay.TabIndex = 52;
            this.chkShipWay.Text = "运费承担";
            this.chkShipWay.UseVisualStyleBackColor = true;
            // 
            // lblIsRmd
            // 
            this.lblIsRmd.AutoSize = true;
            this.lblIsRmd.ForeColor = System.Drawing.Color.Gray;
            this.lblIsRmd.Location = new System.Drawing.Point(126, 29);
            this.lblIsRmd.Name = "lblIsRmd";
            this.lblIsRmd.ShowSuffix = false;
            this.lblIsRmd.Size = new System.Drawing.Size(41, 12);
            this.lblIsRmd.SuffixColor = System.Drawing.Color.Red;
            this.lblIsRmd.SuffixText = "";
            this.lblIsRmd.TabIndex = 36;
            this.lblIsRmd.Text = "不推荐";
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Location = new System.Drawing.Point(19, 175);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(48, 16);
            this.chkPrice.TabIndex = 45;
            this.chkPrice.Text = "价格";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.ForeColor = System.Drawing.Color.Gray;
            this.lblPrdName.Location = new System.Drawing.Point(126, 8);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = false;
            this.lblPrdName.Size = new System.Drawing.Size(227, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "";
            this.lblPrdName.TabIndex = 37;
            this.lblPrdName.Text = "示例品牌 欧美时尚长款风衣 10001";
            // 
            // chkCode
            // 
            this.chkCode.AutoSize = true;
            this.chkCode.Location = new System.Drawing.Point(19, 133);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(72, 16);
            this.chkCode.TabIndex = 49;
            this.chkCode.Text = "商家编码";
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // chkSellType
            // 
            this.chkSellType.AutoSize = true;
            this.chkSellType.Location = new System.Drawing.Point(19, 154);
            this.chkSellType.Name = "chkSellType";
            this.chkSellType.Size = new System.Drawing.Size(72, 16);
            this.chkSellType.TabIndex = 47;
            this.chkSellType.Text = "出售方式";
            this.chkSellType.UseVisualStyleBackColor = true;
            // 
            // chkIsRmd
            // 
            this.chkIsRmd.AutoSize = true;
            this.chkIsRmd.Location = new System.Drawing.Point(19, 28);
            this.chkIsRmd.Name = "chkIsRmd";
            this.chkIsRmd.Size = new System.Drawing.Size(72, 16);
            this.chkIsRmd.TabIndex = 55;
            this.chkIsRmd.Text = "橱窗推荐";
            this.chkIsRmd.UseVisualStyleBackColor = true;
            // 
            // chkNums
            // 
            this.chkNums.AutoSize = true;
            this.chkNums.Location = new System.Drawing.Point(19, 112);
            this.chkNums.Name = "chkNums";
            this.chkNums.Size = new System.Drawing.Size(48, 16);
            this.chkNums.TabIndex = 48;
            this.chkNums.Text = "数量";
            this.chkNums.UseVisualStyleBackColor = true;
            // 
            // chkIsTicket
            // 
            this.chkIsTicket.AutoSize = true;
            this.chkIsTicket.Location = new System.Drawing.Point(19, 49);
            this.chkIsTicket.Name = "chkIsTicket";
            this.chkIsTicket.Size = new System.Drawing.Size(48, 16);
            this.chkIsTicket.TabIndex = 44;
            this.chkIsTicket.Text = "发票";
            this.chkIsTicket.UseVisualStyleBackColor = true;
            // 
            // chkNewOrOld
            // 
            this.chkNewOrOld.AutoSize = true;
            this.chkNewOrOld.Location = new System.Drawing.Point(19, 91);
            this.chkNewOrOld.Name = "chkNewOrOld";
            this.chkNewOrOld.Size = new System.Drawing.Size(72, 16);
            this.chkNewOrOld.TabIndex = 46;
            this.chkNewOrOld.Text = "新旧程度";
            this.chkNewOrOld.UseVisualStyleBackColor = true;
            // 
            // chkIsRepair
            // 
            this.chkIsRepair.AutoSize = true;
            this.chkIsRepair.Location = new System.Drawing.Point(19, 70);
            this.chkIsRepair.Name = "chkIsRepair";
            this.chkIsRepair.Size = new System.Drawing.Size(48, 16);
            this.chkIsRepair.TabIndex = 50;
            this.chkIsRepair.Text = "保修";
            this.chkIsRepair.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(646, 573);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(565, 573);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(12, 168);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(293, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "以上商品与当前商品关联，您可以同步更新选中数据项";
            // 
            // lblAuctionPoint
            // 
            this.lblAuctionPoint.AutoSize = true;
            this.lblAuctionPoint.ForeColor = System.Drawing.Color.Gray;
            this.lblAuctionPoint.Location = new System.Drawing.Point(126, 195);
            this.lblAuctionPoint.Name = "lblAuctionPoint";
            this.lblAuctionPoint.ShowSuffix = false;
            this.lblAuctionPoint.Size = new System.Drawing.Size(17, 12);
            this.lblAuctionPoint.SuffixColor = System.Drawing.Color.Red;
            this.lblAuctionPoint.SuffixText = "";
            this.lblAuctionPoint.TabIndex = 63;
            this.lblAuctionPoint.Text = "0%";
            // 
            // UpdateAssociatedPrdsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 604);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvAssociatedPrds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateAssociatedPrdsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新关联商品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssociatedPrds)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPrdInfo.ResumeLayout(false);
            this.tabPrdInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Grid of linked products; its rows carry their source entity in Tag.
        /// </summary>
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvAssociatedPrds;
        /// <summary>
        /// Its Controls collection is what the three select links iterate over.
        /// </summary>
        private System.Windows.Forms.TabPage tabPrdInfo;
        private NetShop.Controls.MyLinkLabel btnRevertAll;
        private NetShop.Controls.MyCheckBox chkPrdName;
        private NetShop.Controls.MyLinkLabel btnAntiSelect;
        private NetShop.Controls.MyLinkLabel btnSelectAll;
        /// <summary>
        /// Its text decides whether the three fee fields are copied.
        /// </summary>
        private NetShop.Controls.MyLabel lblShipWay;
        private NetShop.Controls.MyLabel lblPrice;
        /// <summary>
        /// Its text decides whether the price rise step is copied.
        /// </summary>
        private NetShop.Controls.MyLabel lblSellType;
        private NetShop.Controls.MyLabel lblCode;
        private NetShop.Controls.MyLabel lblNums;
        private NetShop.Controls.MyLabel lblNewOrOld;
        private NetShop.Controls.MyLabel lblIsRepair;
        private NetShop.Controls.MyLabel lblIsTicket;
        private NetShop.Controls.MyCheckBox chkContent;
        private NetShop.Controls.MyCheckBox chkPhoto;
        private NetShop.Controls.MyCheckBox chkShipWay;
        private NetShop.Controls.MyLabel lblIsRmd;
        private NetShop.Controls.MyCheckBox chkPrice;
        private NetShop.Controls.MyLabel lblPrdName;
        private NetShop.Controls.MyCheckBox chkCode;
        private NetShop.Controls.MyCheckBox chkSellType;
        private NetShop.Controls.MyCheckBox chkIsRmd;
        private NetShop.Controls.MyCheckBox chkNums;
        private NetShop.Controls.MyCheckBox chkIsTicket;
        private NetShop.Controls.MyCheckBox chkNewOrOld;
        private NetShop.Controls.MyCheckBox chkIsRepair;
        private NetShop.Controls.MyLinkLabel lblHelp;
        private NetShop.Controls.MyTabControl tabControl1;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyLabel label2;
        /// <summary>
        /// Its column name "id" is the cell key used by BindGrid and GetDicPrdIdAndSysId.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        /// <summary>
        /// Hidden column whose cell value becomes the platform id in the target map.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sysId;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        /// <summary>
        /// Not part of the field map; its state reaches the controller through
        /// isCheckedSellProperty.
        /// </summary>
        private NetShop.Controls.MyCheckBox chkSellProperty;
        /// <summary>
        /// Not part of the field map; its state reaches the controller through isCheckedProperty.
        /// </summary>
        private NetShop.Controls.MyCheckBox chkProperty;
        private NetShop.Controls.MyLabel myLabel1;
        /// <summary>
        /// Enabled only when entPrd's sysId equals the platform value checked in FillTabByPrdInfo;
        /// otherwise it is unticked and locked.
        /// </summary>
        private NetShop.Controls.MyCheckBox chkAuctionPoint;
        /// <summary>
        /// Shows the rebate after dividing the stored value by ten.
        /// </summary>
        private NetShop.Controls.MyLabel lblAuctionPoint;
    }
}
