/*
 * Provides the first step of the shop-copy wizard, where the user picks a source shop and a target
 * shop from two icon combo boxes. BindShop fills each box from ShopCopyController's shop list,
 * with a blank placeholder in front, and keeps the entity list in the box's Tag so that a selected
 * index maps back to its entity. The selection handlers store ids as the user picks. ValidateShop
 * then reads the final ids from the Tag entities. CanGotoNext validates the choice and asks
 * whether to re-download products, which IsReDownloadPrd reports later. Initialize presets both
 * selections and sets the wizard's navigation buttons through BaseView.
 */
namespace NetShop.Client
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using NetShop.Client.Controller;
    using NetShop.Client.Tool.ShopCopy.IntelFace;
    using NetShop.Controls;
    using NetShopEngine;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Step_ChooseShopsUCL : BaseUC, IChooseShops, IShopCopyStep
    {
        private IContainer components;
        /// <summary>
        /// Starts true and is reset to true on every CanGotoNext call; it turns false only when the
        /// source shop already has products and the user answers No.
        /// </summary>
        private bool isReDownloadPrd = true;
        private MyLinkLabel lblLink;
        private MyLabel lblStepMessage;
        private MyLabel myLabel2;
        private MyLabel myLabel3;
        private MyImageComboBox cmbSourceShop;
        private MyImageComboBox cmbTargetShop;
        private int sourceShopId;
        private int targetShopId;
        private ShopCopyController shopCopyController;

        public Step_ChooseShopsUCL()
        {
            this.InitializeComponent();
            this.shopCopyController = new ShopCopyController();
            this.LoadShop();
        }

        private void BindShop(MyImageComboBox comboBox)
        {
            // If the controller returns null, the box is left unbound and ValidateShop later
            // reports that no shop exists.
            IList<Entity> shopList = this.shopCopyController.GetShopList();
            if (shopList != null)
            {
                IList<Bean> shopItems = new List<Bean>();
                ImageList shopIcons = new ImageList();
                // The null entry and the blank Bean keep the two lists index-aligned; for example,
                // shops A and B give Tag [null, A, B] and items [blank, A, B], so selected index 2
                // maps to B.
                shopList.Insert(0, null);
                shopItems.Insert(0, new Bean("", ""));
                shopIcons.Images.Add(Properties.Resources.blank);
                foreach (Entity entity in shopList)
                {
                    if (entity != null)
                    {
                        // The shop's sysid picks both the icon and the name prefix; a sysid
                        // outside the four cases gets an empty prefix and no icon.
                        int sysId = entity.GetInt("sysid");
                        string namePrefix = string.Empty;
                        switch (SysInfoGetter.GetSysInfo(sysId))
                        {
                            case SysInfoEnum.Ralsavel:
                                shopIcons.Images.Add(Properties.Resources.ralsavel);
                                namePrefix = "拍拍网店：";
                                break;

                            case SysInfoEnum.Taobao:
                                shopIcons.Images.Add(Properties.Resources.taobao);
                                namePrefix = "淘宝网店：";
                                break;

                            case SysInfoEnum.Amazon:
                                shopIcons.Images.Add(Properties.Resources.amazon);
                                namePrefix = "卓越网店：";
                                break;

                            case SysInfoEnum.Easybuy:
                                shopIcons.Images.Add(Properties.Resources.品聚ICO);
                                namePrefix = "品聚网店：";
                                break;
                        }
                        // The display text is the prefix plus the shop name, and the value is the
                        // entity's "id" as a string, which is why Initialize selects by string.
                        Bean item = new Bean(namePrefix + entity.GetString("name"), entity.GetString("id"));
                        shopItems.Add(item);
                    }
                }
                // ValidateShop reads this list back by SelectedIndex to get the entity behind the
                // selection.
                comboBox.Tag = shopList;
                comboBox.DataSource = shopItems;
                comboBox.DisplayMember = "Name";
                comboBox.ValueMember = "Value";
                comboBox.ImageList = shopIcons;
                // The placeholder makes the count at least 1, so the box always starts on the
                // blank entry with no real shop chosen.
                if (comboBox.Items.Count >= 1)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        public bool CanExitShopCopy()
        {
            bool canExit = true;
            // Leaving the wizard is refused only when the user answers No.
            if (MessageBox.Show("您确定不进行网店复制吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                canExit = false;
            }
            return canExit;
        }

        public bool CanGotoNext()
        {
            this.isReDownloadPrd = true;
            // The return value depends only on validation; the re-download question changes only
            // isReDownloadPrd.
            bool shopsValid = this.ValidateShop();
            // The product check runs only after validation succeeds, because ValidateShop is what
            // sets sourceShopId from the chosen entity.
            if (shopsValid && this.shopCopyController.IsShopHavePrd(this.sourceShopId))
            {
                string question = "您是否需要重新下载【" + this.cmbSourceShop.Text + "】的全部商品，" + Environment.NewLine + "然后在复制到【" + this.cmbTargetShop.Text + "】？";
                if (MessageBox.Show(question, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    this.isReDownloadPrd = false;
                }
            }
            return shopsValid;
        }

        public bool IsReDownloadPrd()
        {
            return this.isReDownloadPrd;
        }

        public bool AutoCreateShopSorts()
        {
            return false;
        }

        public int GetSourceShopId()
        {
            return this.sourceShopId;
        }

        public int GetTargetShopId()
        {
            return this.targetShopId;
        }

        /// <summary>
        /// BaseView must be assigned before this is called; the Previous button is turned off and
        /// Next is turned on because this is the first step.
        /// </summary>
        public void Initialize(int sourceShopId, int targetShopId)
        {
            this.sourceShopId = sourceShopId;
            this.targetShopId = targetShopId;
            this.cmbSourceShop.SelectedValue = this.sourceShopId.ToString();
            this.cmbTargetShop.SelectedValue = this.targetShopId.ToString();
            BaseView.ChangeControlPropertyForPrevious(false, false);
            BaseView.ChangeControlPropertyForNext(true, true);
        }

        private void InitializeComponent()
        {
            this.lblLink = new MyLinkLabel();
            this.myLabel3 = new MyLabel();
            this.myLabel2 = new MyLabel();
            this.lblStepMessage = new MyLabel();
            this.cmbSourceShop = new MyImageComboBox();
            this.cmbTargetShop = new MyImageComboBox();
            this.SuspendLayout();
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new Point(110, 0x95);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new Size(0x71, 12);
            this.lblLink.TabIndex = 11;
            this.lblLink.TabStop = true;
            this.lblLink.Text = "没有您想要的网店？";
            this.lblLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new Point(0x29, 0x70);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new Size(0x41, 12);
            this.myLabel3.SuffixColor = Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 8;
            this.myLabel3.Text = "复制商品到";
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new Point(0x41, 0x44);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new Size(0x29, 12);
            this.myLabel2.SuffixColor = Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 7;
            this.myLabel2.Text = "从网店";
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblStepMessage.Location = new Point(0x1a, 0x11);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new Size(0xaf, 12);
            this.lblStepMessage.SuffixColor = Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 6;
            this.lblStepMessage.Text = "共8步，当前第1步：选择网店";
            this.cmbSourceShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSourceShop.FormattingEnabled = true;
            this.cmbSourceShop.ImageList = null;
            this.cmbSourceShop.ImeMode = ImeMode.NoControl;
            this.cmbSourceShop.IntegralHeight = false;
            this.cmbSourceShop.Location = new Point(0x70, 0x41);
            this.cmbSourceShop.MaximumSize = new Size(0xb0, 0);
            this.cmbSourceShop.MaxLength = 150;
            this.cmbSourceShop.Name = "cmbSourceShop";
            this.cmbSourceShop.Size = new Size(0xb0, 20);
            this.cmbSourceShop.TabIndex = 12;
            this.cmbSourceShop.SelectedIndexChanged += new EventHandler(this.cmbSourceShop_SelectedIndexChanged);
            this.cmbTargetShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTargetShop.FormattingEnabled = true;
            this.cmbTargetShop.ImageList = null;
            this.cmbTargetShop.IntegralHeight = false;
            this.cmbTargetShop.Location = new Point(0x70, 109);
            this.cmbTargetShop.MaximumSize = new Size(0xb0, 0);
            this.cmbTargetShop.MaxLength = 150;
            this.cmbTargetShop.Name = "cmbTargetShop";
            this.cmbTargetShop.Size = new Size(0xb0, 20);
            this.cmbTargetShop.TabIndex = 13;
            this.cmbTargetShop.SelectedIndexChanged += new EventHandler(this.cmbTargetShop_SelectedIndexChanged);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbTargetShop);
            this.Controls.Add(this.cmbSourceShop);
            this.Controls.Add(this.lblLink);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_ChooseShopsUCL";
            this.Size = new Size(0x34e, 0x1bb);
            this.Load += new EventHandler(this.Step_ChooseShopsUCL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // When the dialog returns OK, both lists are rebuilt so the new shop appears, and
                // SelectedValue is then set from the stored ids; exceptions are logged and shown
                // rather than thrown.
                ShopDialog dialog = new ShopDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.LoadShop();
                    this.cmbSourceShop.SelectedValue = this.sourceShopId;
                    this.cmbTargetShop.SelectedValue = this.targetShopId;
                }
            }
            catch (Exception exception)
            {
                ExceptionLog.WriteLog(exception, "新建网店失败");
                MessageBox.Show("新建网店失败，" + exception.Message);
            }
        }

        private void cmbSourceShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This id is provisional; ValidateShop replaces it with the selected entity's "id".
            this.sourceShopId = DataConvert.ToInt(this.cmbSourceShop.SelectedValue);
        }

        private void cmbTargetShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.targetShopId = DataConvert.ToInt(this.cmbTargetShop.SelectedValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs from the constructor and after a shop is created; a failure is logged and shown,
        /// which leaves the boxes as they were.
        /// </summary>
        private void LoadShop()
        {
            try
            {
                this.BindShop(this.cmbSourceShop);
                this.BindShop(this.cmbTargetShop);
            }
            catch (Exception exception)
            {
                ExceptionLog.WriteLog(exception, "加载网店信息时出现异常");
                MessageBox.Show("加载网店信息时出现异常," + exception.Message);
            }
        }

        private void Step_ChooseShopsUCL_Load(object sender, EventArgs e)
        {
            // OwnerDrawVariable makes the combo raise its own draw and measure events for each
            // item instead of letting the system paint them.
            this.cmbSourceShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSourceShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbTargetShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTargetShop.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// The wizard host, used to enable or disable the Previous and Next buttons.
        /// </summary>
        public IShopCopyView BaseView { get; set; }

        /// <summary>
        /// The checks run in order and stop at the first failure, each with its own message: the
        /// lists are empty, nothing is selected, the placeholder is selected, or both boxes hold
        /// the same shop.
        /// </summary>
        private bool ValidateShop()
        {
            if ((this.cmbSourceShop.Items.Count <= 0) || (this.cmbTargetShop.Items.Count <= 0))
            {
                MessageBox.Show("请先新建网店", "提示", MessageBoxButtons.OK);
                return false;
            }
            if (this.cmbSourceShop.SelectedIndex < 0)
            {
                MessageBox.Show("请选择从那个网店进行商品复制", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (this.cmbTargetShop.SelectedIndex < 0)
            {
                MessageBox.Show("请选择需要复制到的网店", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            IList<Entity> tag = null;
            int index = this.cmbSourceShop.SelectedIndex;
            // Index 0 is the placeholder and maps to the null entry in Tag, so picking the blank
            // item counts as having no selection.
            if ((this.cmbSourceShop.Tag as IList<Entity>)[index] == null)
            {
                MessageBox.Show("请选择从那个网店进行商品复制", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            tag = this.cmbSourceShop.Tag as IList<Entity>;
            this.sourceShopId = tag[index].GetInt("id");
            index = this.cmbTargetShop.SelectedIndex;
            if ((this.cmbTargetShop.Tag as IList<Entity>)[index] == null)
            {
                MessageBox.Show("请选择需要复制到的网店", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            tag = this.cmbTargetShop.Tag as IList<Entity>;
            this.targetShopId = tag[index].GetInt("id");
            // The ids compared come from the entities, so picking the same shop in both boxes (for
            // example, id 5 in each) is rejected even though they are different combo boxes.
            if (this.sourceShopId == this.targetShopId)
            {
                MessageBox.Show("只能在不同网店间进行商品复制，请选择不同的网店", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
    }
}
