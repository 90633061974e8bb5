/*
 * Shows a product edit dialog. Its panel holds either an EditProductInfoUCL or an
 * AmazonEditProductInfoUCL, picked by the sysId of the shop being edited. The constructor binds
 * the shop combo through GetShopListData and keeps the raw shop entities in cmbShop.Tag for later
 * lookups. FillControl must run after construction: it resolves the shop's sysId from that Tag
 * list, then either reuses a panel control found by name or clears the panel and adds a new one,
 * and initializes and fills it. Whichever editor is shown, its save-success event sets
 * DialogResult to OK and its Close event closes the form, which then disposes itself on
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.Client
{
    public class EditProductInfoForm : BaseForm
    {
        /// <summary>
        /// Wires the designer-created editor before any FillControl call: a successful save makes a
        /// modal caller see DialogResult.OK, and the editor's Close event closes the form.
        /// </summary>
        public EditProductInfoForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.Icon = LoginOnLine.GetIcon();
            // Display Shop ComboBox
            BindShopComboBox();
            this.editProductInfoUCL.ShowUploadBalloonAfterSave = true;
            this.editProductInfoUCL.EditPrdInfoSuccess += new EditPrdInfoSuccessEventHandler(editProductInfoUCL_EditPrdInfoSuccess);
            this.editProductInfoUCL.Close+= new EditProductInfoUCL.CloseEventHandler(my_Close);
        }
        /// <summary>
        /// Chains the default constructor first, so binding and event wiring are already done when
        /// the title, balloon flag and button state are changed here.
        /// </summary>
        public EditProductInfoForm(bool isViewPrd)
            : this()
        {
            this.Text = "查看商品";
            this.editProductInfoUCL.ShowUploadBalloonAfterSave = false;
            this.editProductInfoUCL.SetButtonEnable(isViewPrd);
            editProductInfoUCL.isEdit = true;
            editProductInfoUCL.ShowTmallInfo(true);
        }

        /// <summary>
        /// Reads and writes the flag on the editProductInfoUCL field, which is the editor the
        /// designer created.
        /// </summary>
        public bool ShowUploadBalloonAfterSave
        {
            get
            { return editProductInfoUCL.ShowUploadBalloonAfterSave; }
            set
            { editProductInfoUCL.ShowUploadBalloonAfterSave = value; }
        }

        /// <summary>
        /// prdId is ignored; setting DialogResult on a form shown with ShowDialog also closes it.
        /// </summary>
        void editProductInfoUCL_EditPrdInfoSuccess(int prdId)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Precondition: cmbShop.Tag already holds the shop entities, which the constructor
        /// ensures. Example: if Tag holds an entity with id 5 and sysId equal to
        /// SysInfoEnum.Amazon, FillControl(5, itemId) takes the Amazon branch. If no entity
        /// matches, sysId stays 0, and the panel changes only if 0 equals one of the handled enum
        /// values.
        /// </summary>
        public void FillControl(int shopId, int itemId)
        {

            IList<Entity> shopList = cmbShop.Tag as IList<Entity>;

            int sysId = 0;
            // The loop does not stop at the first match, so with duplicate ids the last matching
            // entity's sysId is used.
            foreach (Entity shopInfo in shopList)
            {
                if (shopInfo.GetInt("id") == shopId)
                {
                    sysId = shopInfo.GetInt("sysId");
                 }
            }
            //淘宝界面
            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Tmall)
            {
                // Searches only the panel's direct children. The designer-created editor already
                // carries this name, so the first Taobao/Tmall call reuses it.
                Control[] cons = panel.Controls.Find("editProductInfoUCL", false);
                if (cons.Length>0)
                {
                    EditProductInfoUCL taoBaoEdit = cons[0] as EditProductInfoUCL;
                    taoBaoEdit.InitializeByShopIdAndSysId(shopId, sysId);
                    AppUtil.SelectCobItem(cmbShop, shopId.ToString());
                    taoBaoEdit.FillControl(shopId, sysId, itemId);

                }
                else
                {
                    // Reached when the panel holds a different editor. Clearing the panel removes
                    // that editor before the new one is added.
                    panel.Controls.Clear();

                    EditProductInfoUCL taoBaoEdit = new EditProductInfoUCL();
                    taoBaoEdit.InitializeByShopIdAndSysId(shopId, sysId);
                    taoBaoEdit.Close += new EditProductInfoUCL.CloseEventHandler(my_Close);
                    // Uses the same name the Find above looks for, so a later call on this branch
                    // reuses this control instead of building another.
                    taoBaoEdit.Name = "editProductInfoUCL";
                    AppUtil.SelectCobItem(cmbShop, shopId.ToString());
                    taoBaoEdit.FillControl(shopId, sysId, itemId);
                    taoBaoEdit.Dock = DockStyle.Fill;
                    // Handlers are attached only when a control is created, so a reused control
                    // keeps the ones it already has and receives no duplicates.
                    taoBaoEdit.EditPrdInfoSuccess += new EditPrdInfoSuccessEventHandler(editProductInfoUCL_EditPrdInfoSuccess);
                    panel.Controls.Add(taoBaoEdit);
                }
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                Control[] cons = panel.Controls.Find("amazonEditProductInfoUCL", false);
                if (cons.Length > 0)
                {
                    AmazonEditProductInfoUCL amazonEditProductInfoUCL = cons[0] as AmazonEditProductInfoUCL;
                    amazonEditProductInfoUCL.InitializeByShopIdAndSysId(shopId, sysId);
                    amazonEditProductInfoUCL.Name = "amazonEditProductInfoUCL";
                    AppUtil.SelectCobItem(cmbShop, shopId.ToString());
                    amazonEditProductInfoUCL.FillControl(shopId, sysId, itemId,false);
                }
                else
                {
                    // Removes whatever editor the panel holds, including the designer-created one.
                    panel.Controls.Clear();

                    AmazonEditProductInfoUCL amazonEditProductInfoUCL = new AmazonEditProductInfoUCL();
                    AmazonProductDetailController amazonEditProductInfoController = new AmazonProductDetailController();
                    amazonEditProductInfoController.GetEnumDt((int)SysInfoEnum.Amazon);
                    amazonEditProductInfoUCL.Close += new AmazonEditProductInfoUCL.CloseEventHandler(my_Close);
                    // Called only for a newly built control, and before the shop-specific
                    // initialization and fill.
                    amazonEditProductInfoUCL.InitializeControl();

                    amazonEditProductInfoUCL.InitializeByShopIdAndSysId(shopId, sysId);
                    AppUtil.SelectCobItem(cmbShop, shopId.ToString());
                    amazonEditProductInfoUCL.FillControl(shopId, sysId, itemId, false);
                    amazonEditProductInfoUCL.Dock = DockStyle.Fill;
                    amazonEditProductInfoUCL.EditPrdInfoSuccess += new EditPrdInfoSuccessEventHandler(editProductInfoUCL_EditPrdInfoSuccess);
                    panel.Controls.Add(amazonEditProductInfoUCL); 
                    
                }

                
            }

        }
    
 
        /// <summary>
        /// The display rows go to DataSource and the full shop entities go to Tag. FillControl
        /// looks shops up by id in Tag, and cmbShop_SelectedIndexChanged indexes Tag by position,
        /// so both lists must share the same order. Index -1 leaves nothing selected until
        /// FillControl calls AppUtil.SelectCobItem with the shop id.
        /// </summary>
        private void BindShopComboBox()
        {
            IList<Entity> shopList  = null;   // Display Shop Combobox
            IList<Bean> showList    = null;
            string displayMember    = null;
            string valueMember      = null;
            ImageList imgList        = null;
            //网店下拉框列表
            GetShopListData(false, out shopList, out showList, out displayMember, out valueMember, out imgList);

            cmbShop.Tag = shopList;
            cmbShop.DataSource = showList;

            cmbShop.DisplayMember = displayMember;
            cmbShop.ValueMember = valueMember;
            cmbShop.ImageList = imgList;
            cmbShop.SelectedIndex = -1;
        }


        /// <summary>
        /// Form关闭时销毁窗体
        /// </summary>
        private void EditProductInfoForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form and its controls once it closes, so the same instance cannot be
            // shown again.
            this.Dispose();
        }

        public void ChangeTab(string tabName)
        {
            // Always targets the editProductInfoUCL field, the designer-created editor.
            editProductInfoUCL.ChangeTab(tabName);
        }

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        private void my_Close()
        {
            // Handler for the Close event of whichever editor the panel shows.
            this.Close(); 
        }

        /// <summary>
        /// 获取子分销商销售商品界面
        /// </summary>
        /// <returns></returns>
        public SellProBrowserUC GetChildSellBrowserUC()
        {
            // Delegates to the designer-created editor held in the editProductInfoUCL field.
            return editProductInfoUCL.GetSellProBrowserUC();
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<Entity> shopEntityList = cmbShop.Tag as List<Entity>;
            // Indexes the Tag entity list by the combo's position. Only a Taobao shop triggers
            // ShowTmallInfo(true), and other systems do not hide that section.
            if (cmbShop.SelectedIndex >= 0 && shopEntityList[cmbShop.SelectedIndex].GetInt("sysId") == (int)SysInfoEnum.Taobao)
            {

                editProductInfoUCL.ShowTmallInfo(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The shop combo is created disabled, so the shop is chosen by FillControl rather than by
        /// the user. The panel starts out holding the editor named editProductInfoUCL, which
        /// FillControl looks up by that name.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbShop = new NetShop.Controls.MyImageComboBox();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.editProductInfoUCL = new EditProductInfoUCL();
            this.panel = new NetShop.Controls.MyPanel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbShop
            // 
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.Enabled = false;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.ImageList = null;
            this.cmbShop.ItemHeight = 15;
            this.cmbShop.Location = new System.Drawing.Point(43, 11);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(204, 21);
            this.cmbShop.TabIndex = 50;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(10, 14);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(29, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 49;
            this.lblShop.Text = "网店";
            // 
            // editProductInfoUCL
            // 
            this.editProductInfoUCL.CurrentKcItemList = null;
            this.editProductInfoUCL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editProductInfoUCL.Location = new System.Drawing.Point(0, 0);
            this.editProductInfoUCL.Name = "editProductInfoUCL";
            this.editProductInfoUCL.ShowUploadBalloonAfterSave = false;
            this.editProductInfoUCL.Size = new System.Drawing.Size(791, 407);
            this.editProductInfoUCL.TabIndex = 51;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.editProductInfoUCL);
            this.panel.Location = new System.Drawing.Point(9, 38);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(791, 407);
            this.panel.TabIndex = 52;
            // 
            // EditProductInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 448);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.lblShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditProductInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑商品";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditProductInfoForm_FormClosed);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyImageComboBox cmbShop;
        private NetShop.Controls.MyLabel lblShop;
        private EditProductInfoUCL editProductInfoUCL;
        private NetShop.Controls.MyPanel panel;
    }
}
