/*
 * Batch-edit panel that sets how shipping is charged on a list of products. The user picks a mode
 * from the marketplace's enum list, then enters three fees, picks a shop template with optional
 * weight and volume, or enters nothing. The constructor loads the mode and template lists for the
 * given marketplace and shop, and each mode change reruns DisplayChildCtl to pick the visible
 * inputs. TrySave reads the same controls for every row, writes the mode, then follows a
 * per-marketplace branch that sets useShipTpl and either writes fee or template fields or records
 * the product as failed. CheckShipTemplate adds a rule taken from how the chosen template charges.
 */
#region Using

using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using System.Collections.Generic;
using System.Data;
using NetShop.Common;
using NetShopEngine;

#endregion

namespace NetShop.Client
{
    /// <summary>
    /// Batch-edit panel for shipping terms; the marketplace passed to the constructor decides which
    /// checks run and which fields are written.
    /// </summary>
    public class EditShipWayUCL : BaseUC,IBatchEditCommonUCL
    {
        /// <summary>
        /// Disposed only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Marketplace-specific rules for fees, template id, weight and size, used only by TrySave.
        /// </summary>
        private NetShop.Common.ICheckProduct checkProduct;
        /// <summary>
        /// Supplies the syyfmb enum rows read at the start of every TrySave.
        /// </summary>
        private NetShop.Client.Controller.ProductDetailController productDetailController;
        /// <summary>
        /// Integer value of the SysInfoEnum passed in. It selects the enum rows, whether weight and
        /// volume are shown, and the TrySave branch.
        /// </summary>
        int sysId;
        /// <summary>
        /// Filters the template list and is passed to the template id check.
        /// </summary>
        int shopId;

        /// <summary>
        /// components is disposed only on an explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two overlapping layers. The fee boxes sit directly on myPanel1. The template
        /// list, help link and weight and volume inputs sit on palShipWay, which covers the fee
        /// area, so the visibility helpers must show only one layer at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.palShipWay = new NetShop.Controls.MyPanel();
            this.lblWeightUnit = new NetShop.Controls.MyLabel();
            this.lblVolumeUnit = new NetShop.Controls.MyLabel();
            this.txtWeight = new NetShop.Controls.MyTextBox();
            this.txtVolume = new NetShop.Controls.MyTextBox();
            this.lblWeight = new NetShop.Controls.MyLabel();
            this.lblVolume = new NetShop.Controls.MyLabel();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.cbxShipMb = new NetShop.Controls.MyComboBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtEMS = new NetShop.Controls.MyTextBox();
            this.txtFast = new NetShop.Controls.MyTextBox();
            this.lb_EMS = new NetShop.Controls.MyLabel();
            this.lb_Fast = new NetShop.Controls.MyLabel();
            this.txtSlow = new NetShop.Controls.MyTextBox();
            this.lb_Slow = new NetShop.Controls.MyLabel();
            this.cbxShipWay = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.palShipWay.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.palShipWay);
            this.myPanel1.Controls.Add(this.txtEMS);
            this.myPanel1.Controls.Add(this.txtFast);
            this.myPanel1.Controls.Add(this.lb_EMS);
            this.myPanel1.Controls.Add(this.lb_Fast);
            this.myPanel1.Controls.Add(this.txtSlow);
            this.myPanel1.Controls.Add(this.lb_Slow);
            this.myPanel1.Controls.Add(this.cbxShipWay);
            this.myPanel1.Controls.Add(this.myLabel1);
            this.myPanel1.Location = new System.Drawing.Point(3, 3);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(565, 144);
            this.myPanel1.TabIndex = 0;
            // 
            // palShipWay
            // 
            this.palShipWay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palShipWay.Controls.Add(this.lblWeightUnit);
            this.palShipWay.Controls.Add(this.lblVolumeUnit);
            this.palShipWay.Controls.Add(this.txtWeight);
            this.palShipWay.Controls.Add(this.txtVolume);
            this.palShipWay.Controls.Add(this.lblWeight);
            this.palShipWay.Controls.Add(this.lblVolume);
            this.palShipWay.Controls.Add(this.lblHelp);
            this.palShipWay.Controls.Add(this.cbxShipMb);
            this.palShipWay.Controls.Add(this.myLabel2);
            this.palShipWay.Location = new System.Drawing.Point(6, 38);
            this.palShipWay.Name = "palShipWay";
            this.palShipWay.Size = new System.Drawing.Size(559, 94);
            this.palShipWay.TabIndex = 8;
            // 
            // lblWeightUnit
            // 
            this.lblWeightUnit.AutoSize = true;
            this.lblWeightUnit.Location = new System.Drawing.Point(361, 52);
            this.lblWeightUnit.Name = "lblWeightUnit";
            this.lblWeightUnit.ShowSuffix = false;
            this.lblWeightUnit.Size = new System.Drawing.Size(29, 12);
            this.lblWeightUnit.SuffixColor = System.Drawing.Color.Red;
            this.lblWeightUnit.SuffixText = "";
            this.lblWeightUnit.TabIndex = 8;
            this.lblWeightUnit.Text = "(kg)";
            // 
            // lblVolumeUnit
            // 
            this.lblVolumeUnit.AutoSize = true;
            this.lblVolumeUnit.Location = new System.Drawing.Point(158, 52);
            this.lblVolumeUnit.Name = "lblVolumeUnit";
            this.lblVolumeUnit.ShowSuffix = false;
            this.lblVolumeUnit.Size = new System.Drawing.Size(29, 12);
            this.lblVolumeUnit.SuffixColor = System.Drawing.Color.Red;
            this.lblVolumeUnit.SuffixText = "";
            this.lblVolumeUnit.TabIndex = 7;
            this.lblVolumeUnit.Text = "(m3)";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(285, 47);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.ShowWaterMark = false;
            this.txtWeight.Size = new System.Drawing.Size(73, 21);
            this.txtWeight.TabIndex = 6;
            this.txtWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWeight.WaterMarkText = "";
            // 
            // txtVolume
            // 
            this.txtVolume.Location = new System.Drawing.Point(80, 47);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.ShowWaterMark = false;
            this.txtVolume.Size = new System.Drawing.Size(73, 21);
            this.txtVolume.TabIndex = 5;
            this.txtVolume.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtVolume.WaterMarkText = "";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(217, 52);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.ShowSuffix = false;
            this.lblWeight.Size = new System.Drawing.Size(53, 12);
            this.lblWeight.SuffixColor = System.Drawing.Color.Red;
            this.lblWeight.SuffixText = "";
            this.lblWeight.TabIndex = 4;
            this.lblWeight.Text = "物流重量";
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Location = new System.Drawing.Point(12, 52);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.ShowSuffix = false;
            this.lblVolume.Size = new System.Drawing.Size(53, 12);
            this.lblVolume.SuffixColor = System.Drawing.Color.Red;
            this.lblVolume.SuffixText = "";
            this.lblVolume.TabIndex = 3;
            this.lblVolume.Text = "物流体积";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(238, 16);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(95, 12);
            this.lblHelp.TabIndex = 2;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "找不到运费模板?";
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // cbxShipMb
            // 
            this.cbxShipMb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShipMb.FormattingEnabled = true;
            this.cbxShipMb.Location = new System.Drawing.Point(80, 11);
            this.cbxShipMb.Name = "cbxShipMb";
            this.cbxShipMb.Size = new System.Drawing.Size(141, 20);
            this.cbxShipMb.TabIndex = 1;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(12, 16);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "运费模板";
            // 
            // txtEMS
            // 
            this.txtEMS.Location = new System.Drawing.Point(307, 51);
            this.txtEMS.Name = "txtEMS";
            this.txtEMS.ShowWaterMark = false;
            this.txtEMS.Size = new System.Drawing.Size(36, 21);
            this.txtEMS.TabIndex = 7;
            this.txtEMS.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtEMS.WaterMarkText = "";
            // 
            // txtFast
            // 
            this.txtFast.Location = new System.Drawing.Point(199, 51);
            this.txtFast.Name = "txtFast";
            this.txtFast.ShowWaterMark = false;
            this.txtFast.Size = new System.Drawing.Size(36, 21);
            this.txtFast.TabIndex = 6;
            this.txtFast.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFast.WaterMarkText = "";
            // 
            // lb_EMS
            // 
            this.lb_EMS.AutoSize = true;
            this.lb_EMS.Location = new System.Drawing.Point(268, 54);
            this.lb_EMS.Name = "lb_EMS";
            this.lb_EMS.ShowSuffix = false;
            this.lb_EMS.Size = new System.Drawing.Size(23, 12);
            this.lb_EMS.SuffixColor = System.Drawing.Color.Red;
            this.lb_EMS.SuffixText = "";
            this.lb_EMS.TabIndex = 5;
            this.lb_EMS.Text = "EMS";
            // 
            // lb_Fast
            // 
            this.lb_Fast.AutoSize = true;
            this.lb_Fast.Location = new System.Drawing.Point(155, 54);
            this.lb_Fast.Name = "lb_Fast";
            this.lb_Fast.ShowSuffix = false;
            this.lb_Fast.Size = new System.Drawing.Size(29, 12);
            this.lb_Fast.SuffixColor = System.Drawing.Color.Red;
            this.lb_Fast.SuffixText = "";
            this.lb_Fast.TabIndex = 4;
            this.lb_Fast.Text = "快递";
            // 
            // txtSlow
            // 
            this.txtSlow.Location = new System.Drawing.Point(98, 51);
            this.txtSlow.Name = "txtSlow";
            this.txtSlow.ShowWaterMark = false;
            this.txtSlow.Size = new System.Drawing.Size(36, 21);
            this.txtSlow.TabIndex = 3;
            this.txtSlow.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSlow.WaterMarkText = "";
            // 
            // lb_Slow
            // 
            this.lb_Slow.AutoSize = true;
            this.lb_Slow.Location = new System.Drawing.Point(50, 54);
            this.lb_Slow.Name = "lb_Slow";
            this.lb_Slow.ShowSuffix = false;
            this.lb_Slow.Size = new System.Drawing.Size(29, 12);
            this.lb_Slow.SuffixColor = System.Drawing.Color.Red;
            this.lb_Slow.SuffixText = "";
            this.lb_Slow.TabIndex = 2;
            this.lb_Slow.Text = "平邮";
            // 
            // cbxShipWay
            // 
            this.cbxShipWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShipWay.FormattingEnabled = true;
            this.cbxShipWay.Location = new System.Drawing.Point(86, 12);
            this.cbxShipWay.Name = "cbxShipWay";
            this.cbxShipWay.Size = new System.Drawing.Size(121, 20);
            this.cbxShipWay.TabIndex = 1;
            this.cbxShipWay.SelectedIndexChanged += new System.EventHandler(this.cbxShipWay_SelectedIndexChanged);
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
            this.myLabel1.Text = "运费承担";
            // 
            // EditShipWayUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Name = "EditShipWayUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.palShipWay.ResumeLayout(false);
            this.palShipWay.PerformLayout();
            this.ResumeLayout(false);

        }

        #region 高速、平邮、EMS

        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyComboBox cbxShipWay;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel lb_Slow;
        private NetShop.Controls.MyTextBox txtEMS;
        private NetShop.Controls.MyTextBox txtFast;
        private NetShop.Controls.MyLabel lb_EMS;
        private NetShop.Controls.MyLabel lb_Fast;
        private NetShop.Controls.MyTextBox txtSlow;
        /// <summary>
        /// Grouping the template inputs here lets SetPanelCtlVisible hide them all through one
        /// property.
        /// </summary>
        private NetShop.Controls.MyPanel palShipWay;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyComboBox cbxShipMb;
        private NetShop.Controls.MyLinkLabel lblHelp;
        private NetShop.Controls.MyTextBox txtWeight;
        private NetShop.Controls.MyTextBox txtVolume;
        private NetShop.Controls.MyLabel lblWeight;
        private NetShop.Controls.MyLabel lblVolume;
        private NetShop.Controls.MyLabel lblWeightUnit;
        private NetShop.Controls.MyLabel lblVolumeUnit;
        #endregion


        /// <summary>
        /// sysId and shopId must be set before InitComboBox, which loads both lists from them.
        /// Selecting the first item there can raise SelectedIndexChanged, so the two visibility
        /// calls come after it and the panel always starts with neither the fee boxes nor the
        /// template panel shown.
        /// </summary>
        public EditShipWayUCL(SysInfoEnum sysInfo,int shopid)
        {
            InitializeComponent();
            productDetailController = new NetShop.Client.Controller.ProductDetailController();
            // Stored as the enum's integer and compared back against SysInfoEnum members
            // everywhere else.
            sysId = (int)sysInfo;
            shopId = shopid;
            InitComboBox();
            checkProduct = NetShop.Common.CheckProductFactory.GetCheckProduct(sysInfo);
            SetShipMoneyUCVisible(false);
            SetPanelCtlVisible(false);
        }

        /// <summary>
        /// Also runs when InitComboBox or Reset changes the selected index in code.
        /// </summary>
        private void cbxShipWay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DisplayChildCtl();
        }

        /// <summary>
        /// Chooses the visible inputs from the item's display text: a buyer-pays name shows the
        /// three fee boxes, a seller-pays name hides everything, and the exact text "运费模板" shows
        /// the template panel. Any other text leaves visibility as it was.
        /// </summary>
        private void DisplayChildCtl()
        {
            // SelectedValue is null while the list is empty or has no selection, and nothing is
            // toggled then.
            if (this.cbxShipWay.SelectedValue != null)
            {
                string shipModeName = this.cbxShipWay.Text;
                // The substring tests come before the exact match. A name containing a payer
                // phrase is handled there even if it also contains the template wording.
                if (shipModeName.IndexOf("买家承担") >= 0)
                {
                    SetShipMoneyUCVisible(true);
                    SetPanelCtlVisible(false);
                }
                else if (shipModeName.IndexOf("卖家承担") >= 0)
                {
                    SetShipMoneyUCVisible(false);
                    SetPanelCtlVisible(false);
                }
                else if (shipModeName == "运费模板")
                {
                    SetShipMoneyUCVisible(false);
                    SetPanelCtlVisible(true);

                    // Weight and volume are only asked for QQ, the only branch in TrySave that
                    // reads them.
                    if (sysId == (int)SysInfoEnum.QQ)
                    {
                        this.lblVolume.Visible = true;
                        this.txtVolume.Visible = true;
                        this.lblVolumeUnit.Visible = true;

                        this.lblWeight.Visible = true;
                        this.txtWeight.Visible = true;
                        this.lblWeightUnit.Visible = true;
                    }
                    else
                    {
                        this.lblVolume.Visible = false;
                        this.txtVolume.Visible = false;
                        this.lblVolumeUnit.Visible = false;

                        this.lblWeight.Visible = false;
                        this.txtWeight.Visible = false;
                        this.lblWeightUnit.Visible = false;
                    }
                }
            }
        }

        //找不到运费模板的解决办法
        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The secId parameter adds the current login's Sequence to the help page address.
            string url = OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "CannotFindTpl");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId", OperateUtil.LoginOnLine.CurLoginUser.Sequence);

            // The search starts at lblHelp, but any control on this panel leads to the same root.
            System.Windows.Forms.Control topCtl = this.GetTopParentControl(this.lblHelp);
            // Inside the main window the page opens in an in-app browser tab; hosted anywhere else
            // it goes to the system default browser.
            if (topCtl is MainForm)
            {
                MainUCL.GetMainUCL().CreateNewTabOfWebBrowser(url, false);
            }
            else
            {
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
        }

        /// <summary>
        /// Walks up Parent links to the root. A control with no parent is returned as it is.
        /// </summary>
        private Control GetTopParentControl(Control col)
        {
            // Recursion depth equals the nesting depth of the control tree.
            if (col.Parent == null)
            {
                return col;
            }
            return this.GetTopParentControl(col.Parent);
        }

        /// <summary>
        /// The three labels and three boxes are always shown or hidden together.
        /// </summary>
        private void SetShipMoneyUCVisible(bool visible)
        {
            this.lb_Slow.Visible = visible;
            this.lb_Fast.Visible = visible;
            this.lb_EMS.Visible = visible;
            this.txtEMS.Visible = visible;
            this.txtFast.Visible = visible;
            this.txtSlow.Visible = visible;
        }
        /// <summary>
        /// Toggles the whole template group. The weight and volume inputs inside it get their own
        /// visibility from DisplayChildCtl.
        /// </summary>
        private void SetPanelCtlVisible(bool visible)
        {
            this.palShipWay.Visible = visible;
        }


        private void InitComboBox()
        {
            //运费和发货
            NetShop.Client.Controller.ProductBaseController ctrPbase = new NetShop.Client.Controller.ProductBaseController();
            System.Data.DataTable dt = ctrPbase.GetEnumDt(this.sysId);

            // Shipping modes come from the "yflx" enum rows for this marketplace. Selecting index
            // 0 runs DisplayChildCtl through the change handler.
            this.BindEnumItem(this.cbxShipWay, dt, "yflx");
            if (this.cbxShipWay.Items.Count > 0)
            {
                this.cbxShipWay.SelectedIndex = 0;
            }

            //运费模板
            System.Data.DataTable dt1 = ctrPbase.GetShipTpl(this.shopId);
            // Templates are per shop. A shop without templates leaves SelectedValue null, which
            // TrySave converts to id 0 before checking.
            this.cbxShipMb.DataSource = dt1;
            this.cbxShipMb.ValueMember = "id";
            this.cbxShipMb.DisplayMember = "name";
        }
        #region IBatchEditCommonUCL 成员
        /// <summary>
        /// Applies the chosen shipping terms to each product in turn. A product that fails a check
        /// has its id added to lstCheckFailIds and gets no fee or template values, but checkResult
        /// keeps only the message of the last failing product, since each failure overwrites it.
        /// Needs a selected shipping item, because SelectedItem is read without a null check.
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // The "syyfmb" rows supply the useShipTpl value, picked by matching their names
            // against the template wording.
            DataTable dt = this.productDetailController.GetEnumDt("syyfmb", this.sysId);
            // Shared by every branch and row. Each branch assigns it before reading it.
            DataRow[] foundRows = null;

            // Carries over between rows, but every branch that reads it first assigns it with =.
            // One product's messages therefore never reach the next product.
            string result = string.Empty;
            int shipTplId = 0;
            #region 获取控件值

            DataRowView comboxItem = this.cbxShipWay.SelectedItem as DataRowView;
            string shipWayName = comboxItem["enumItemName"].ToString();

            #endregion
            // All inputs are reread for each row, so every product gets the same values and the
            // same checks. Only the entity and its id differ.
            foreach (EntityCustom entityType in lstNewBatchEditInfo)
            {
                #region 物流重量、体积

                string txtSlowStr = string.Empty;
                string txtFastStr = string.Empty;
                string txtExtStr = string.Empty;

                string volume = string.Empty;
                string weight = string.Empty;
                #endregion
                #region 快递和物流方式
                string shipTplIdStr = string.Empty;
                // The mode value means different things per marketplace: 1 is logistics for QQ,
                // while 2 is express for RalsaVel and logistics for Tmall. Keep each branch's test
                // in step with the enum rows loaded into cbxShipWay.
                int shipmentWay = DataConvert.ToInt(this.cbxShipWay.SelectedValue);
                // With no template list, shipTplIdStr stays empty and CheckShipTemplate is handed
                // an empty id.
                if (this.cbxShipMb.SelectedValue != null)
                {
                    shipTplIdStr = this.cbxShipMb.SelectedValue.ToString();
                }
                // Display name of the selected mode. The template branches test it for the
                // template wording instead of using a separate value.
                string shipWayNameStr = this.cbxShipWay.Text;
                #endregion

                // shipWay and shipWayName are written before any check runs, so failing products
                // also carry the new mode. Only some failure branches clear shipWayName
                // afterwards.
                entityType["shipWay"] = shipmentWay;
                entityType["shipWayName"] = shipWayNameStr;

              
                // Only these three marketplaces have branches. Any other marketplace gets only
                // shipWay and shipWayName.
                if (this.sysId == (int)SysInfoEnum.QQ)
                {
                    #region QQ

                    if (shipmentWay == 1) //物流
                    {
                        // Inside the logistics mode, the template branch is chosen from the mode's
                        // display name, not from its value.
                        if (shipWayNameStr.IndexOf("运费模板") >= 0)
                        {
                            //使用运费模板
                            foundRows = dt.Select("enumItemName like '%运费模板%'");
                            if (foundRows.Length > 0)
                            {
                                // useShipTpl takes the value of the first enum row whose name
                                // matches. QQ and RalsaVel match by substring, Tmall by the exact
                                // name, and nothing is written when no row matches.
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }

                            //物流模板
                            shipTplId = DataConvert.ToInt(this.cbxShipMb.SelectedValue);
                            result = checkProduct.CheckSpShipTplId(shipTplId, this.shopId);
                            volume = DataConvert.ToString(this.txtVolume.Text.Trim());
                            weight = DataConvert.ToString(this.txtWeight.Text.Trim());
                            // Messages are appended rather than replaced, so the user sees every
                            // problem with the template, weight and volume at once.
                            result += checkProduct.CheckSpWeightAndSize(volume, weight);
                            // Gets the bare volume text. CheckShipTemplate cuts at the first
                            // colon, and with no colon IndexOf gives -1, so the whole string is
                            // kept: "0.1" and "bulk:0.1" both yield 0.1.
                            result += this.CheckShipTemplate(volume, weight, shipTplIdStr);

                            // useShipTpl has already been written above. A product failing these
                            // checks keeps the new template flag but no template, weight or size.
                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                            }
                            else
                            {
                                // Weight is written on every passing product. Size is written only
                                // for a volume above 0, so an empty or zero volume keeps the
                                // product's old size.
                                entityType["weight"] = DataConvert.ToDecimal(weight);
                                //QQ存储的是字符串，为bulk:0.1
                                if (DataConvert.ToDecimal(volume) > 0)
                                {
                                    entityType["size"] = "bulk:" + DataConvert.ToDecimal(volume);
                                }
                                // Stores the list's raw selected value, not the converted
                                // shipTplId.
                                entityType["shipTplId"] = this.cbxShipMb.SelectedValue;
                            }
                        }
                        else
                        {
                            //未启用运费模板
                            foundRows = dt.Select("enumItemName not like '%运费模板%'");
                            // The first row whose name lacks the template wording supplies the
                            // non-template value.
                            if (foundRows.Length > 0)
                            {
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }


                            txtSlowStr = DataConvert.ToString(this.txtSlow.Text.Trim());
                            txtFastStr = DataConvert.ToString(this.txtFast.Text.Trim());
                            txtExtStr = DataConvert.ToString(this.txtEMS.Text.Trim());
                            // Messages are concatenated in EMS, fast, slow order. Any one of them
                            // fails the product.
                            result = checkProduct.CheckSpShipEMS(txtExtStr);
                            result += checkProduct.CheckSpShipFast(txtFastStr);
                            result += checkProduct.CheckSpShipSlow(txtSlowStr);

                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                                // Clearing shipWayName keeps a rejected product from showing the
                                // new mode name.
                                entityType["shipWayName"] = string.Empty;
                            }
                            else
                            {
                                // All three fees are written together, so a product never gets
                                // only some of them.
                                entityType["shipSlow"] = DataConvert.ToDecimal(txtSlowStr);
                                entityType["shipFast"] = DataConvert.ToDecimal(txtFastStr);
                                entityType["shipEMS"] = DataConvert.ToDecimal(txtExtStr);
                            }
                        }
                    }
                    else//快递
                    {
                        // Any mode other than the template branch's still resets useShipTpl to a
                        // non-template row, so a product cannot keep an old template flag.
                        foundRows = dt.Select("enumItemName not like '%运费模板%'");
                        // Only useShipTpl changes here. Fees, template id, weight and size are
                        // left as they were.
                        if (foundRows.Length > 0)
                        {
                            entityType["useShipTpl"] = foundRows[0]["value"];
                        }
                    }
                    #endregion
                }
                else if (this.sysId == (int)SysInfoEnum.Ralsavel)
                {
                    #region Ralsavel

                    // For Ralsavel, value 2 leads to the template or fee inputs. Every other value
                    // only resets useShipTpl.
                    if (shipmentWay == 2) //快递
                    {
                        if (shipWayNameStr.IndexOf("运费模板") >= 0)
                        {
                            //使用运费模板
                            foundRows = dt.Select("enumItemName like '%运费模板%'");
                            if (foundRows.Length > 0)
                            {
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }

                            //物流模板
                            shipTplId = DataConvert.ToInt(this.cbxShipMb.SelectedValue);
                            // Ralsavel and Tmall check only the template id. Weight and volume are
                            // neither checked nor written for them.
                            result = checkProduct.CheckSpShipTplId(shipTplId, this.shopId);

                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                            }
                            else
                            {
                                entityType["shipTplId"] = this.cbxShipMb.SelectedValue;
                            }
                        }
                        else
                        {
                            //未启用运费模板
                            foundRows = dt.Select("enumItemName not like '%运费模板%'");
                            if (foundRows.Length > 0)
                            {
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }

                            txtSlowStr = DataConvert.ToString(this.txtSlow.Text.Trim());
                            txtFastStr = DataConvert.ToString(this.txtFast.Text.Trim());
                            txtExtStr = DataConvert.ToString(this.txtEMS.Text.Trim());

                            // RalsaVel checks the three fees in one call, and on failure blanks the
                            // fee fields instead of shipWayName.
                            result = checkProduct.CheckSpRalsaVelShipWay(txtSlowStr, txtFastStr, txtExtStr);

                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                                // Blanked fields mark the rejected fees for this product.
                                entityType["shipSlow"] = string.Empty;
                                entityType["shipFast"] = string.Empty;
                                entityType["shipEMS"] = string.Empty;
                            }
                            else
                            {
                                entityType["shipSlow"] = DataConvert.ToDecimal(txtSlowStr);
                                entityType["shipFast"] = DataConvert.ToDecimal(txtFastStr);
                                entityType["shipEMS"] = DataConvert.ToDecimal(txtExtStr);
                            }
                        }
                    }
                    else//物流
                    {
                        // Same reset as the QQ express branch, using substring matching.
                        foundRows = dt.Select("enumItemName not like '%运费模板%'");
                        if (foundRows.Length > 0)
                        {
                            entityType["useShipTpl"] = foundRows[0]["value"];
                        }
                    }
                    #endregion
                }
                else if (this.sysId == (int)SysInfoEnum.Tmall)
                {
                    #region 淘宝天猫

                    // Tmall uses value 2 for logistics. Other values only reset useShipTpl.
                    if (shipmentWay == 2) //物流
                    {
                        if (shipWayNameStr.IndexOf("运费模板") >= 0)
                        {
                            //使用运费模板
                            foundRows = dt.Select("enumItemName = '使用运费模板'");
                            // The match is on the exact name. A row whose name merely contains the
                            // template wording is not picked.
                            if (foundRows.Length > 0)
                            {
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }

                            //校验物流模板
                            shipTplId = DataConvert.ToInt(this.cbxShipMb.SelectedValue);
                            result = checkProduct.CheckSpShipTplId(shipTplId, this.shopId);

                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                            }
                            else
                            {
                                entityType["shipTplId"] = this.cbxShipMb.SelectedValue;
                            }
                        }
                        else
                        {
                            //未启用运费模板
                            foundRows = dt.Select("enumItemName <> '使用运费模板'");
                            // The filter keeps every row except the exact template name, and the
                            // first of those supplies the value.
                            if (foundRows.Length > 0)
                            {
                                entityType["useShipTpl"] = foundRows[0]["value"];
                            }

                            //物流方式
                            txtSlowStr = DataConvert.ToString(this.txtSlow.Text.Trim());
                            txtFastStr = DataConvert.ToString(this.txtFast.Text.Trim());
                            txtExtStr = DataConvert.ToString(this.txtEMS.Text.Trim());
                            result = checkProduct.CheckSpShipEMS(txtExtStr);
                            result += checkProduct.CheckSpShipFast(txtFastStr);
                            result += checkProduct.CheckSpShipSlow(txtSlowStr);

                            if (!string.IsNullOrEmpty(result))
                            {
                                checkResult = result;
                                lstCheckFailIds.Add(entityType.GetInt("id"));
                                // As in the QQ branch, a product whose fees fail loses the mode
                                // name written before the checks.
                                entityType["shipWayName"] = string.Empty;
                            }
                            else
                            {
                                entityType["shipSlow"] = DataConvert.ToDecimal(txtSlowStr);
                                entityType["shipFast"] = DataConvert.ToDecimal(txtFastStr);
                                entityType["shipEMS"] = DataConvert.ToDecimal(txtExtStr);
                            }
                        }
                    }
                    else//快递
                    {
                        // Uses the same exact-name filter as the Tmall non-template branch.
                        foundRows = dt.Select("enumItemName <> '使用运费模板'");
                        if (foundRows.Length > 0)
                        {
                            entityType["useShipTpl"] = foundRows[0]["value"];
                        }
                    }
                    #endregion
                }
            }
        }

        //电子商务平台物流模板校验
        public string CheckShipTemplate(string spVolume, string spWeight, string shipTemplateId)
        {
            // The id is converted to an int before the condition is built, so the condition holds
            // only a number. An empty or non-numeric id, and any id with no template, adds no
            // message.
            Entity shipTpl = new Entity("sys_shopship").GetFirstByWhere("id = '" + Renrafen.CommonUtil.DataConvert.ToInt(shipTemplateId) + "'");
            if (shipTpl != null)
            {
                // valuation decides which measure is required. 0 and any value other than 1 or 3
                // pass, 1 needs a weight, and 3 needs a volume.
                int valuation = shipTpl.GetInt("valuation");
                string weightStr = spWeight;
                string volumeStr = spVolume;
                decimal volumeValue = 0M;
                if (!string.IsNullOrEmpty(volumeStr))
                {
                    // Parsed before the valuation test, so it is ready whichever branch needs it.
                    volumeValue = Renrafen.CommonUtil.DataConvert.ToDecimal(volumeStr.Substring(volumeStr.IndexOf(":") + 1));
                }
                if (valuation == 0)
                {
                    return "";
                }
                if (valuation == 1)
                {
                    // The weight must be non-empty, not the exact text "0", and convert to more
                    // than 0. For example, "0.0" passes the first two tests and fails only on the
                    // value.
                    if (!string.IsNullOrEmpty(weightStr) && !"0".Equals(weightStr) && Renrafen.CommonUtil.DataConvert.ToDecimal(weightStr) > 0M)
                    {
                        return "";
                    }
                    return "运费模板按照重量收费，重量必须填写且大于0";
                }
                else
                {
                    if (valuation != 3)
                    {
                        return "";
                    }
                    // "bulk:0" and "bulk:" are rejected explicitly, as well as any text whose
                    // number is not above 0.
                    if (!string.IsNullOrEmpty(volumeStr) && !"bulk:0".Equals(volumeStr) && !"bulk:".Equals(volumeStr) && volumeValue > 0M)
                    {
                        return "";
                    }
                    return "运费模板按照体积收费，体积必须填写且大于0";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the panel to its first-load state: empty text boxes and the first item of each
        /// list, or no selection when a list is empty.
        /// </summary>
        public void Reset()
        {
            this.txtEMS.Text = string.Empty;
            this.txtFast.Text = string.Empty;
            this.txtSlow.Text = string.Empty;
            this.txtVolume.Text = string.Empty;
            this.txtWeight.Text = string.Empty;

            // When the index actually changes, the change handler reruns DisplayChildCtl so
            // visibility matches the first mode again.
            if (this.cbxShipWay.Items.Count > 0)
            {
                this.cbxShipWay.SelectedIndex = 0;
            }
            else
            {
                this.cbxShipWay.SelectedIndex = -1;
            }

            // Templates are reset the same way: first template, or no selection when the shop has
            // none.
            if (this.cbxShipMb.Items.Count > 0)
            {
                this.cbxShipMb.SelectedIndex = 0;
            }
            else
            {
                this.cbxShipMb.SelectedIndex = -1;
            }
        }
        #endregion
    }
}
