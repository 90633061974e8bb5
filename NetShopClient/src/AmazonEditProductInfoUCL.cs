/*
 * Hosts a child product-info control above a bottom bar with save, save-and-update-linked and
 * close buttons, a read-only upload failure reason and a hidden success label. Callers set up the
 * child through InitializeControl and InitializeByShopIdAndSysId, then load an item with
 * FillControl, which binds the child, shows the failure message and fetches the linked product
 * list that enables the second save button. Both save buttons go through the child's Update and
 * raise EditPrdInfoSuccess with the item id on success. RefreshControl reloads the current item by
 * setting forceReload around FillControl, and the close button forwards to subscribers of Close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Media;
using ThreadTask = System.Threading.Tasks.Task;

namespace NetShop.Client
{
    public partial class AmazonEditProductInfoUCL : BaseUC
    {
        private Client.Controller.ProductBaseController productBaseController;
        public AmazonEditProductInfoUCL()
        {

            // In design mode the constructor returns before InitializeComponent, so no child
            // controls, controller or balloon registration exist then.
            if (this.DesignMode)
            {
                return;
            }

            InitializeComponent();
            productBaseController = new Client.Controller.ProductBaseController();

            // Registers btnSave with BalloonServer under the key edit_save_product before any item
            // is loaded.
            NetShop.Common.BalloonServer.Register("edit_save_product", this.btnSave);
        }

        public delegate void CloseEventHandler();

        public event AmazonEditProductInfoUCL.CloseEventHandler Close
        {
            add { closeHandler += value; }
            remove { closeHandler -= value; }
        }
        /// <summary>
        /// Backing delegate for the Close event, invoked by btnClose_Click.
        /// </summary>
        private AmazonEditProductInfoUCL.CloseEventHandler closeHandler;
        private IList<DataUtil.Entity> currentKcItemList;
        public IList<DataUtil.Entity> CurrentKcItemList
        {
            get { return currentKcItemList; }
            set
            {
                currentKcItemList = value;
                // Only a list with at least one entity enables btnSaveAndUpdateOthers; null or
                // empty disables it.
                if (value != null && value.Count > 0)
                {
                    this.btnSaveAndUpdateOthers.Enabled = true;
                }
                else
                {
                    this.btnSaveAndUpdateOthers.Enabled = false;
                }
            }
        }

        private int shopId;
        private int sysId;
        /// <summary>
        /// An itemId of 0 means no item is loaded: both save handlers and RefreshControl do nothing
        /// while it is 0.
        /// </summary>
        public int itemId;
        /// <summary>
        /// Set to true only by RefreshControl for the length of its FillControl call, so the
        /// same-item shortcut in FillControl is bypassed.
        /// </summary>
        private bool forceReload;

        public event EditPrdInfoSuccessEventHandler EditPrdInfoSuccess
        {
            add { editPrdInfoSuccessHandler += value; }
            remove { editPrdInfoSuccessHandler -= value; }
        }
        private EditPrdInfoSuccessEventHandler editPrdInfoSuccessHandler;

        public bool ShowUploadBalloonAfterSave
        {
            get;
            set;
        }

        #region 共有方法

        public void InitializeControl(System.Data.DataTable enmuDt)
        {
            this.amazonProductInfoUCL.InitializeControl(enmuDt);
        }

        public void InitializeControl()
        {
            this.amazonProductInfoUCL.InitializeControl();
           
        }
        /// <summary>
        /// Points this control and the child at the shop, reloads the child's control data, then
        /// clears the child and the failure reason; itemId keeps its old value.
        /// </summary>
        public void InitializeByShopIdAndSysId(int shopId, int sysId)
        {
            this.shopId = shopId;

            //还原参数信息
            this.amazonProductInfoUCL.shopId = shopId;
            this.amazonProductInfoUCL.InitializeControlData();

            //清空数据
            ClearData();
        }

        public void FillControl(int shopId, int sysId, int itemId,bool isTmp)
        {
            this.shopId = shopId;
            this.sysId = sysId;
            this.itemId = itemId;
            // Returns early when the child already shows this item, so the failure reason and
            // linked products are not reloaded. The three fields above are still updated first.
            // RefreshControl always reloads, even while the child holds the same item.
            if (!forceReload && itemId == this.amazonProductInfoUCL.itemId)
            {
                return;
            }
            //绑定数据
            this.amazonProductInfoUCL.InitializeByItemId(itemId, shopId, isTmp,false);

            // The same failure message fills the read-only text box and its tooltip, so a long
            // message can be read by hovering.
            string failMsg = productBaseController.GetUploadFailMsg(itemId);
            this.txtFauseReason.Text = failMsg;
            this.tipEditPrd.SetToolTip(this.txtFauseReason, failMsg);

            //取得和该商品相关的其他商品
            ProductListController productListController = new ProductListController();
            // Linked products are looked up by the item id together with the item's code column.
            DataUtil.Entity itemEntity = productListController.GetItem(itemId);
            if (itemEntity != null)
            {
                string code = itemEntity.GetString("code");
                this.CurrentKcItemList = productListController.GetAssociatedPrds(itemId, code);
            }
            else
            {
                // Sets the field and not the property, so btnSaveAndUpdateOthers keeps whatever
                // Enabled state it had before.
                this.currentKcItemList = null;
            }
       
        }

        //修改关闭按钮的显隐，并和下方相关按钮的位置
        public void ChangeControlsLocation(bool hideBtnClose)
        {
            // Buttons are placed right to left from Panel2.Right with 6 px gaps, keeping their
            // current Y. With Right 743 and the close button hidden: save-and-update at
            // 743-6-123=614, save at 614-6-75=533.
            int padding = 6;
            if (hideBtnClose)
            {
                //隐藏关闭按钮
                this.btnClose.Visible = false;

                //计算右边边界值
                int rightBorder = this.splEditPrd.Panel2.Right;
                //计算保存并更新关联商品按钮的位置
                Point saveUpdOthersLoc = this.btnSaveAndUpdateOthers.Location;
                int topBorder = saveUpdOthersLoc.Y;
                rightBorder = rightBorder - padding - this.btnSaveAndUpdateOthers.Width;
                this.btnSaveAndUpdateOthers.Location = new Point(rightBorder, topBorder);

                //计算保存按钮的位置
                rightBorder = rightBorder - padding - this.btnSave.Width;
                this.btnSave.Location = new Point(rightBorder, topBorder);
            }
            else
            {
                int leftPadding = 6;
                //显示关闭按钮
                this.btnClose.Visible = true;

                //设置关闭按钮位置
                int btnCloseLeft = this.splEditPrd.Panel2.Right - this.btnClose.Width;
                // With the close button shown and Right 743: close at 743-75=668, save-and-update
                // at 668-6-6-123=533, save at 533-6-75=452.
                int btnCloseTop = this.btnClose.Location.Y;
                this.btnClose.Location = new Point(btnCloseLeft, btnCloseTop);

                //计算保存并更新关联商品按钮的位置
                btnCloseLeft = btnCloseLeft - leftPadding;
                // Subtracting leftPadding and padding together leaves 12 px between the close
                // button and save-and-update.
                btnCloseLeft = btnCloseLeft - padding - this.btnSaveAndUpdateOthers.Width;
                this.btnSaveAndUpdateOthers.Location = new Point(btnCloseLeft, btnCloseTop);
                //计算保存按钮的位置
                btnCloseLeft = btnCloseLeft - padding - this.btnSave.Width;
                this.btnSave.Location = new Point(btnCloseLeft, btnCloseTop);
            }
        }

        public void RefreshControl()
        {
            if (itemId != 0)
            {
                forceReload = true;
                try
                {
                    // The try/finally clears forceReload even if FillControl throws, so later
                    // FillControl calls keep the same-item shortcut; isTmp is always passed as
                    // false here.
                    FillControl(shopId, sysId, itemId,false);
                }
                finally
                {
                    forceReload = false;
                }
            }
        }

        public void RefreshContent()
        {
            this.amazonProductInfoUCL.RefreshContent();
        }

        public void ClearData()
        {
            this.amazonProductInfoUCL.ClearData();
            this.txtFauseReason.Clear();
        }

        #endregion

        #region 按钮事件
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                if (itemId == 0)
                {
                    return;
                }

                // Update returns false without throwing when nothing is saved; then no label,
                // balloon or event follows. Exceptions end in a message box prefixed with the
                // save-failed text.
                if (this.amazonProductInfoUCL.Update(null, itemId))
                {
                    // The success label stays visible until a caller passes false to
                    // ShowOrClearSaveMessage; this control never hides it itself.
                    ShowOrClearSaveMessage(true);    
                    if (this.ShowUploadBalloonAfterSave)
                    {
                        // The upload balloon appears only when the host set
                        // ShowUploadBalloonAfterSave.
                        BalloonServer.ShowBalloonTip("upload", "点击这里将数据变更结果上传到网店");
                    }

                    if (editPrdInfoSuccessHandler != null)
                    {
                        editPrdInfoSuccessHandler(itemId);
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show("保存失败!" + er.Message);
            }
        }

        public void ShowOrClearSaveMessage(bool enable)
        {
            this.lblMessage.Visible = enable;
        }

        private void btnSaveAndUpdateOthers_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemId == 0)
                {
                    return;
                }
                
                //获取当前基础资料修改的商品信息
                Entity updateInfoEntity = null;

                        // updateInfoEntity is still null here, so the form receives null for it
                        // along with the current linked product list.
                        if (this.amazonProductInfoUCL.Update(null, itemId))
                        {
                            AmazonUpdateAssociatedPrdsForm amazonUpdateAssociatedPrdsForm = new AmazonUpdateAssociatedPrdsForm(itemId,currentKcItemList, updateInfoEntity, null);
                            amazonUpdateAssociatedPrdsForm.FillTabByPrdInfo();
                            // The form is modal; EditPrdInfoSuccess is raised after it closes,
                            // whatever was done inside it.
                            amazonUpdateAssociatedPrdsForm.ShowDialog();
                            if (editPrdInfoSuccessHandler != null)
                            {
                                editPrdInfoSuccessHandler(itemId);
                            }
                        }

            }
            catch (Exception er)
            {
                MessageBox.Show("保存失败!" + er.Message);

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            closeHandler();
        }

        #endregion

        public void ChangeTab(string tabName)
        {
            this.amazonProductInfoUCL.ChangeTab(tabName);
        }

        public void SetControlEnable(bool enabled)
        {
            // Touches only btnSave; btnSaveAndUpdateOthers keeps the state set through
            // CurrentKcItemList.
            this.btnSave.Enabled = enabled;
        }

        //决定保存按钮和关联商品管理的显示情况。
        public void SetButtonEnable(bool enabled)
        {
            // The argument is inverted: true disables both save buttons, false enables both,
            // overriding the state CurrentKcItemList set on btnSaveAndUpdateOthers.
            this.btnSave.Enabled = !enabled;
            this.btnSaveAndUpdateOthers.Enabled = !enabled;
        }
    }
}
