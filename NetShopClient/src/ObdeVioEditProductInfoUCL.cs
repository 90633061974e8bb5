/*
 * Hosts a product-info child control in the upper panel of a split container, with a bottom bar
 * holding a read-only upload-failure box and Save, Save-and-update-others and Close buttons.
 * FillControl stores the shop, system and item IDs, loads the item into the child unless it
 * already shows it, and reads the failure message from a ProductBaseController. Both save buttons
 * pass the work to the child's Update or UpdateAndOthers and raise EditPrdInfoSuccess with the
 * item ID when it returns true; exceptions become message boxes. Close only raises an event, and
 * RefreshControl forces a reload by resetting the child's item ID before calling FillControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public class ObdeVioEditProductInfoUCL : BaseUC
    {
        #region 控件定义
        private IContainer components;
        private MyToolTip tipEditPrd;
        private MyPanel myPanel1;
        private MyLabel lblFauseReason;
        private MyButton btnClose;
        private MyTextBox txtFauseReason;
        private MyButton btnSave;
        private MyButton btnSaveAndUpdateOthers;
        private MySplitContainer splEditPrd;
        private ObdeVioProductInfoUCL obdeVioProductInfoUCL1;
        #endregion


        #region 变量定义
        public delegate void CloseEventHandler();
        /// <summary>
        /// Raised by the close button only; this control neither hides nor disposes itself, so the
        /// subscriber decides what closing means.
        /// </summary>
        public event CloseEventHandler Close;

        /// <summary>
        /// Raised with the current itemId after either save button's update returns true.
        /// </summary>
        public event EditPrdInfoSuccessEventHandler EditPrdInfoSuccess;
        /// <summary>
        /// 编辑成功后是否需要显示“上传”提示框
        /// </summary>
        public bool ShowUploadBalloonAfterSave { get; set; }

        /// <summary>
        /// Created in the constructor and used here only to read an item's upload-failure message.
        /// </summary>
        private ProductBaseController productBaseController;

        /// <summary>
        /// 当前显示的商品的店铺ID
        /// </summary>
        private int shopId;

        /// <summary>
        /// 当前显示的商品的系统ID
        /// 在同时编辑多个相关属性商品时，切换到其它样式的编辑页时，需要用到此ID
        /// </summary>
        private int sysId;

        /// <summary>
        /// 当前显示的商品的ID
        /// </summary>
        public int itemId;

        #endregion


        #region 初始化方法

        public ObdeVioEditProductInfoUCL()
        {
            // When DesignMode is true the constructor returns before InitializeComponent, so no
            // child controls, controller or balloon registration exist.
            if (this.DesignMode)
                return;

            InitializeComponent();
            productBaseController = new ProductBaseController();
            // Has to follow InitializeComponent, because btnSave is created there.
            BalloonServer.Register("edit_save_product", btnSave);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The split container fills the 743x370 control with both the splitter and Panel2 fixed,
        /// so resizing grows only the upper panel; 370 - 338 - 2 leaves the 30-pixel bottom bar
        /// that myPanel1 docks into. Panel1 scrolls once it is smaller than 743x350, the child's
        /// size. The buttons anchor bottom-right and keep their gaps until ChangeControlsLocation
        /// recomputes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.tipEditPrd = new MyToolTip();
            this.btnSaveAndUpdateOthers = new MyButton();
            this.btnSave = new MyButton();
            this.myPanel1 = new MyPanel();
            this.lblFauseReason = new MyLabel();
            this.btnClose = new MyButton();
            this.txtFauseReason = new MyTextBox();
            this.splEditPrd = new MySplitContainer();
            this.obdeVioProductInfoUCL1 = new ObdeVioProductInfoUCL();
            this.myPanel1.SuspendLayout();
            this.splEditPrd.Panel1.SuspendLayout();
            this.splEditPrd.Panel2.SuspendLayout();
            this.splEditPrd.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveAndUpdateOthers
            // 
            this.btnSaveAndUpdateOthers.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveAndUpdateOthers.Location = new Point(536, 4);
            this.btnSaveAndUpdateOthers.Name = "btnSaveAndUpdateOthers";
            this.btnSaveAndUpdateOthers.Size = new Size(123, 23);
            this.btnSaveAndUpdateOthers.TabIndex = 7;
            this.btnSaveAndUpdateOthers.Text = "同时保存到关键属性下的商品";
            this.tipEditPrd.SetToolTip(this.btnSaveAndUpdateOthers, "保存商品信息到系统中，同时可以更新相关联的商品");
            this.btnSaveAndUpdateOthers.UseVisualStyleBackColor = true;
            this.btnSaveAndUpdateOthers.Click += new EventHandler(this.btnSaveAndUpdateOthers_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(455, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.tipEditPrd.SetToolTip(this.btnSave, "保存商品信息到系统中");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblFauseReason);
            this.myPanel1.Controls.Add(this.btnClose);
            this.myPanel1.Controls.Add(this.txtFauseReason);
            this.myPanel1.Controls.Add(this.btnSave);
            this.myPanel1.Controls.Add(this.btnSaveAndUpdateOthers);
            this.myPanel1.Dock = DockStyle.Bottom;
            this.myPanel1.Location = new Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(743, 30);
            this.myPanel1.TabIndex = 9;
            // 
            // lblFauseReason
            // 
            this.lblFauseReason.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFauseReason.AutoSize = true;
            this.lblFauseReason.Location = new Point(3, 9);
            this.lblFauseReason.Name = "lblFauseReason";
            this.lblFauseReason.ShowSuffix = false;
            this.lblFauseReason.Size = new Size(77, 12);
            this.lblFauseReason.SuffixColor = Color.Red;
            this.lblFauseReason.SuffixText = "";
            this.lblFauseReason.TabIndex = 4;
            this.lblFauseReason.Text = "上传失败原因";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(665, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // txtFauseReason
            // 
            this.txtFauseReason.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtFauseReason.Location = new Point(86, 6);
            this.txtFauseReason.Multiline = true;
            this.txtFauseReason.Name = "txtFauseReason";
            this.txtFauseReason.ReadOnly = true;
            this.txtFauseReason.ScrollBars = ScrollBars.Vertical;
            this.txtFauseReason.ShowWaterMark = false;
            this.txtFauseReason.Size = new Size(241, 21);
            this.txtFauseReason.TabIndex = 5;
            this.txtFauseReason.WaterMarkColor = Color.Gray;
            this.txtFauseReason.WaterMarkText = "";
            // 
            // splEditPrd
            // 
            this.splEditPrd.BackColor = SystemColors.Control;
            this.splEditPrd.Dock = DockStyle.Fill;
            this.splEditPrd.FixedPanel = FixedPanel.Panel2;
            this.splEditPrd.IsSplitterFixed = true;
            this.splEditPrd.Location = new Point(0, 0);
            this.splEditPrd.Name = "splEditPrd";
            this.splEditPrd.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splEditPrd.Panel1.AutoScroll = true;
            this.splEditPrd.Panel1.AutoScrollMinSize = new Size(743, 350);
            this.splEditPrd.Panel1.Controls.Add(this.obdeVioProductInfoUCL1);
            this.splEditPrd.Panel1.Margin = new Padding(0, 8, 0, 8);
            this.splEditPrd.Panel2.Controls.Add(this.myPanel1);
            this.splEditPrd.Panel2MinSize = 30;
            this.splEditPrd.Size = new Size(743, 370);
            this.splEditPrd.SplitterDistance = 338;
            this.splEditPrd.SplitterWidth = 2;
            this.splEditPrd.TabIndex = 2;
            // 
            // obdeVioProductInfoUCL1
            // 
            this.obdeVioProductInfoUCL1.Dock = DockStyle.Fill;
            this.obdeVioProductInfoUCL1.IsTmp = false;
            this.obdeVioProductInfoUCL1.Location = new Point(0, 0);
            this.obdeVioProductInfoUCL1.Name = "obdeVioProductInfoUCL1";
            this.obdeVioProductInfoUCL1.ProductAndTmpType = default(ProductAndTmpTypeEnum);
            this.obdeVioProductInfoUCL1.ShopId = 0;
            this.obdeVioProductInfoUCL1.Size = new Size(743, 350);
            this.obdeVioProductInfoUCL1.TabIndex = 0;
            // 
            // ObdeVioEditProductInfoUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splEditPrd);
            this.Name = "ObdeVioEditProductInfoUCL";
            this.Size = new Size(743, 370);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.splEditPrd.Panel1.ResumeLayout(false);
            this.splEditPrd.Panel2.ResumeLayout(false);
            this.splEditPrd.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        
        /// <summary>
        /// 根据ID初始化控件
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="sysId"></param>
        /// <param name="itemId"></param>
        public void FillControl(int shopId, int sysId, int itemId, bool isTmp)
        {
            this.shopId = shopId;
            this.sysId = sysId;
            this.itemId = itemId;

            // Skips reloading when the child already shows this item. The fields above are still
            // updated, so later saves and refreshes use the new shop and system IDs.
            if (itemId == obdeVioProductInfoUCL1.itemId)
                return;

            // The check above reads the child's itemId, and RefreshControl sets it to 0 so that
            // this reload runs even for the same item.
            obdeVioProductInfoUCL1.InitializeControlByItemID(itemId,shopId,isTmp);

            #region 显示上传失败原因
            // Read only when the item changes; after an early return the box keeps the reason
            // already shown for that same item.
            string feedback = productBaseController.GetUploadFailMsg(itemId);
            // The box is one line high and read-only, so the same message is also set as its
            // tooltip to show long reasons in full.
            txtFauseReason.Text = feedback;
            tipEditPrd.SetToolTip(txtFauseReason, feedback);
            #endregion
        }

        /// <summary>
        /// 当隐藏“关闭”按钮时，
        /// 需要调整”保存“和"同时保存到关键属性下的商品"按钮的位置
        /// </summary>
        /// <param name="hideBtnClose"></param>
        public void ChangeControlsLocation(bool hideBtnClose)
        {
            // The buttons live in myPanel1, which is docked across the full width of Panel2, so
            // Panel2.Right serves as the right edge of the button row.
            if (hideBtnClose)
            {
                int spaceBetWeenControl = 6;
                btnClose.Visible = false;
                int x = splEditPrd.Panel2.Right;
                Point pSaveUpdateOthers = btnSaveAndUpdateOthers.Location;
                // The vertical position is kept from the current layout; only x is recomputed.
                int y =pSaveUpdateOthers.Y;

                // With Panel2 at left 0 and 743 wide, btnSaveAndUpdateOthers moves to 743 - 6 -
                // 123 = 614 and btnSave to 614 - 6 - 75 = 533.
                x = x - spaceBetWeenControl - btnSaveAndUpdateOthers.Width;
                btnSaveAndUpdateOthers.Location = new Point(x, y);
                x = x - spaceBetWeenControl - btnSave.Width;
                btnSave.Location = new Point(x,y);
            }
            else
            {
                int spaceBetWeenControl = 6;               
                btnClose.Visible = true;
                // The close button is first pinned flush to the right edge, with no margin.
                int x = splEditPrd.Panel2.Right - btnClose.Width;
                int y = btnClose.Location.Y;
                btnClose.Location = new Point(x, y);
                // The spacing is subtracted twice, so the gap before the close button is 12 while
                // the gap between the save buttons is 6. For example, close sits at 743 - 75 =
                // 668, the next button at 668 - 12 - 123 = 533, and btnSave at 533 - 6 - 75 = 452.
                x = x - spaceBetWeenControl;
                x = x - spaceBetWeenControl - btnSaveAndUpdateOthers.Width;
                btnSaveAndUpdateOthers.Location = new Point(x, y);
                x = x - spaceBetWeenControl - btnSave.Width;
                btnSave.Location = new Point(x, y);
            }

        }
        /// <summary>
        /// 清空显示控件
        /// </summary>
        public void ClearData()
        {
            // Only the display is cleared; shopId, sysId and itemId keep their values.
            obdeVioProductInfoUCL1.ClearData();

            txtFauseReason.Clear();
        }
        /// <summary>
        /// 设置tab顺序
        /// </summary>
        public void SetTabIndex()
        {
            // Passes through to the child; this control's own buttons keep the tab order set in
            // InitializeComponent.
            obdeVioProductInfoUCL1.SetTabIndex();

        }

        /// <summary>
        /// Only the save buttons are switched, so the close button stays usable.
        /// </summary>
        public void SetControlEnable(bool enabled)
        {
            btnSave.Enabled = enabled;
            btnSaveAndUpdateOthers.Enabled = enabled;
        }

        /// <summary>
        /// 切换到新的店铺
        /// 与ClearData功能类似
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="sysId"></param>
        public void InitializeByShopIdAndSysId(int shopId, int sysId)
        {
            // Only the shop changes here; sysId and itemId keep their earlier values.
            this.shopId = shopId;
            // The child gets the new shop ID before it reinitializes, and the display is cleared
            // only after that.
            this.obdeVioProductInfoUCL1.shopId = shopId;
            // This reinitialization reads the shop ID set on the line above, so the two steps must
            // stay in this order.
            obdeVioProductInfoUCL1.InitializeControlData();
            ClearData();
        }

        /// <summary>
        /// 保存成功，显示"上传"提示框
        /// 保存失败，显示失败原因
        /// </summary>       
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An itemId of 0 means no product is loaded, so the click does nothing.
                if (itemId == 0)
                    return;

                // Update receives null as its first argument; a false result ends the click with
                // no message from this control.
                if (obdeVioProductInfoUCL1.Update(null, itemId))
                {
                    MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    if (ShowUploadBalloonAfterSave)
                    {
                        // Shown only when the host set ShowUploadBalloonAfterSave, after the
                        // success box is dismissed.
                        BalloonServer.ShowBalloonTip("upload", "点击这里将数据变更结果上传到网店");                        
                    }
                    // The event is null when nothing subscribes. Listeners hear only of a
                    // successful save, never of one that threw.
                    if (EditPrdInfoSuccess != null)
                    {
                        EditPrdInfoSuccess(itemId);
                    }
                }
            }
            catch (Exception ex)
            {
                // The try block also covers the subscriber call, so an exception thrown by a
                // handler after a completed save is reported here as a failed save.
                MessageBox.Show("保存失败!"+ex.Message);
            }
        }

        /// <summary>
        /// 保存修改的信息，并更新相关关联商品
        /// </summary>
        private void btnSaveAndUpdateOthers_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemId == 0)
                    return;

                // Unlike the plain save, success here shows no message box and no upload balloon.
                if (obdeVioProductInfoUCL1.UpdateAndOthers(null, itemId))
                {
                    if (EditPrdInfoSuccess != null)
                    {
                        EditPrdInfoSuccess(itemId);
                    }
                }
            }
            catch (Exception ex)
            {
                // As with the plain save, errors from the child or from subscribers are reported
                // the same way.
                MessageBox.Show("保存失败!" + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // With no subscriber the click has no effect.
            if (Close != null)
                Close();
        }

        public void RefreshControl()
        {
            // Does nothing while no item is loaded.
            if (itemId != 0)
            {
                // Refreshing always reloads as a non-temporary product.
                obdeVioProductInfoUCL1.itemId = 0;
                FillControl(shopId, sysId, itemId, false);
            }
        }
    }
}
