/*
 * Wraps a ProductInfoUCL editor in a split panel with a bottom button bar, for editing one stored
 * product of a shop. Callers set up the platform with InitializeByShopIdAndSysId, then load an
 * item with FillControl. The shop id, sys id and item id kept here feed the save, photo-move and
 * refresh actions. A save takes an Entity from the child editor, stamps the shop and system ids on
 * it, sets productId for Taobao-type shops, and writes it through the child's Update. Successful
 * saves, photo moves and the child's own save all raise EditPrdInfoSuccess with the item id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DataUtil;
using Renrafen.CommonUtil;
using System.Drawing;
using System.Collections.Generic;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class EditProductInfoUCL : BaseUC
    {
        /// <summary>
        /// Supplies the upload failure text for an item and the Taobao shop-type check used before
        /// each save.
        /// </summary>
        private ProductBaseController productBaseController;
        public event CloseEventHandler Close;
        /// <summary>
        /// 是否修改
        /// </summary>
        public bool isEdit { get; set; }
        /// <summary>
        /// Control与Entity类型转换
        /// </summary>
        public Entity Entity
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }
                // A new Entity is read from the child editor on each get, and shopId and sysId
                // come from the last InitializeByShopIdAndSysId or FillControl call.
                Entity item = productInfoUCL.Entity;
                item["shopId"] = this.shopId;
                item["sysId"] = this.sysId;
                return item;
            }
        }
        private IList<Entity> currentKcItemList;
        /// <summary>
        /// Setting this also toggles the save-and-update-others button: null or an empty list
        /// disables it, and any item enables it.
        /// </summary>
        public IList<Entity> CurrentKcItemList
        {
            get { return currentKcItemList; }
            set
            {
                currentKcItemList = value;
                if (value == null || value.Count <= 0)
                {
                    btnSaveAndUpdateOthers.Enabled = false;
                }
                else
                {
                    btnSaveAndUpdateOthers.Enabled = true;
                }
            }
        }

        private int shopId;
        private int sysId;
        /// <summary>
        /// Zero means no item is loaded, in which case both save handlers and RefreshControl do
        /// nothing.
        /// </summary>
        public int itemId;
        public event EditPrdInfoSuccessEventHandler EditPrdInfoSuccess;
        /// <summary>
        /// 保存后是否弹出气泡提示“点击这里将变更结果上传到网店”
        /// </summary>
        public bool ShowUploadBalloonAfterSave { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EditProductInfoUCL()
        {
            if (this.DesignMode)
            {
                return;
            }
            // The child controls exist only after this call, so the child settings below must
            // follow it.
            InitializeComponent();
            productBaseController = new ProductBaseController();
            productInfoUCL.IsTmp = false;
            productInfoUCL.ProductAndTmpType = ProductAndTmpTypeEnum.ItemList;
            // Saves made inside the child editor are passed on to this control's own
            // EditPrdInfoSuccess listeners.
            productInfoUCL.EditPrdInfoSuccess += new EditPrdInfoSuccessEventHandler(productInfoUCL_EditPrdInfoSuccess);
            //注册气泡提示
            NetShop.Common.BalloonServer.Register("edit_save_product", btnSave);
        }
        /// <summary>
        /// 多平台编辑界面需要的方法，显示淘宝商品界面
        /// </summary>
        /// <param name="isDetailPage">是否详细信息</param>
        public void ShowTmallInfo(bool isDetailPage)
        {
            // The current shop id and edit flag are pushed to the child before it builds its view.
            productInfoUCL.ShopId = this.shopId;
            productInfoUCL.isEdit = isEdit;
            productInfoUCL.ShowTmallInfo(isDetailPage);
        }
        /// <summary>
        /// 保存产品成功事件
        /// </summary>
        /// <param name="prdId"></param>
        void productInfoUCL_EditPrdInfoSuccess(int prdId)
        {
            if (EditPrdInfoSuccess != null)
                EditPrdInfoSuccess(prdId);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="sysId"></param>
        public void InitializeByShopIdAndSysId(int shopId, int sysId)
        {
            this.shopId = shopId;
            this.sysId = sysId;
            productInfoUCL.ShopId = this.shopId;
            productInfoUCL.InitializeUCLBySysId(sysId);
            // Clears the child fields and the failure reason left over from any earlier item.
            ClearData();
        }
        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="sysId"></param>
        /// <param name="itemId"></param>
        public void FillControl(int shopId, int sysId, int itemId)
        {
            //判断是否重复刷新
            this.shopId = shopId;
            this.sysId = sysId;
            this.itemId = itemId;
            // The ids above are stored even when the reload is skipped, so FillControl(1, 2, 5)
            // called twice reads item 5 only once; RefreshControl zeroes the child's ItemId to
            // force a second read.
            if (itemId == this.productInfoUCL.ItemId)
            {
                return;
            }
            //给子控件赋值
            productInfoUCL.ShopId = shopId;
            productInfoUCL.InitializeBySysIdAndItemId(this.sysId, itemId);
            string msg = productBaseController.GetUploadFailMsg(itemId);
            txtFauseReason.Text = msg;
            // The failure reason also goes into the tooltip, so the full text can be read from the
            // single-line box.
            tipEditPrd.SetToolTip(txtFauseReason, msg);

            ProductListController proListController = new ProductListController();
            //创建关联商品列表
            Entity item = proListController.GetItem(itemId);
            if (item != null)
            {
                // The item's "code" field and the item id are used together to look up associated
                // products, and the result goes through the property setter so the button state
                // follows.
                string num_iid = item.GetString("code");
                this.CurrentKcItemList = proListController.GetAssociatedPrds(itemId, num_iid);
            }
            else
            {
                // The backing field is written directly, so the save-and-update-others button
                // keeps its current enabled state.
                this.currentKcItemList = null;
            }
        }
        /// <summary>
        /// 改变控件位置
        /// </summary>
        public void ChangeControlsLocation(bool hideBtnClose)
        {
            if (hideBtnClose)
            {
                // The buttons are packed from the panel's right edge leftwards with 6-pixel gaps.
                // With the designer widths and a 743-pixel-wide panel: photo-move at 743-95=648,
                // save-and-update at 648-6-123=519, save at 519-6-75=438.
                int w = 6;
                btnClose.Visible = false;
                int curX = this.splEditPrd.Panel2.Right - this.btnPhotoMove.Width;
                int curY = this.btnPhotoMove.Location.Y;
                this.btnPhotoMove.Location = new System.Drawing.Point(curX, curY);
                curX = curX - w - this.btnSaveAndUpdateOthers.Width;
                this.btnSaveAndUpdateOthers.Location = new System.Drawing.Point(curX, curY);
                curX = curX - w - this.btnSave.Width;
                this.btnSave.Location = new System.Drawing.Point(curX, curY);
            }
            else
            {
                int w = 6;
                btnClose.Visible = true;
                // With the close button kept: close at 743-75=668, photo-move at 668-6-95=567,
                // save-and-update at 567-6-123=438, save at 438-6-75=357.
                int curX = this.splEditPrd.Panel2.Right - this.btnClose.Width;
                int curY = this.btnClose.Location.Y;
                this.btnClose.Location = new System.Drawing.Point(curX, curY);
                curX = curX - w - this.btnPhotoMove.Width;
                this.btnPhotoMove.Location = new System.Drawing.Point(curX, curY);
                curX = curX - w - this.btnSaveAndUpdateOthers.Width;
                this.btnSaveAndUpdateOthers.Location = new System.Drawing.Point(curX, curY);
                curX = curX - w - this.btnSave.Width;
                this.btnSave.Location = new System.Drawing.Point(curX, curY);
            }
        }
        /// <summary>
        /// 重新读取并刷新列表
        /// </summary>
        public void RefreshControl()
        {
            // Does nothing until an item has been loaded by FillControl.
            if (itemId != 0)
            {
                // The child is cleared first, so the same item is read again.
                productInfoUCL.ItemId = 0;
                FillControl(this.shopId, this.sysId, this.itemId);
            }
        }
        /// <summary>
        /// 刷新各控件的显示，不执行数据库操作
        /// </summary>
        public void RefreshContent()
        {
            // The child redraws from the data it already holds, with no database read.
            productInfoUCL.RefreshContent();
        }
        /// <summary>
        /// 数据置空
        /// </summary>
        public void ClearData()
        {
            productInfoUCL.ClearData();
            txtFauseReason.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking save before any item is loaded does nothing.
                if (itemId == 0)
                {
                    return;
                }
                Entity dataItem = this.Entity;
                //判断为淘宝商品时，要修改ProductId
                bool isTaobao = productBaseController.GetTaobaoShopType(this.shopId);
                // For Taobao-type shops, the product picked in the child editor is written into
                // the entity as an integer productId.
                if (isTaobao)
                {
                    string productId = productInfoUCL.GetSelectedProductId();
                    dataItem["productId"] = DataConvert.ToInt(productId);
                }

                // When Update returns false, the success label stays hidden and no event is
                // raised.
                if (productInfoUCL.Update(dataItem, itemId))
                {
                    ShowOrClearSaveMessage(true);
                    if (this.ShowUploadBalloonAfterSave)
                    {
                        // Shows the balloon registered under the "upload" key, prompting the user
                        // to upload the changes.
                        Common.BalloonServer.ShowBalloonTip("upload", "点击这里将数据变更结果上传到网店");
                    }
                    if (this.EditPrdInfoSuccess != null)
                        this.EditPrdInfoSuccess(itemId);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the save path is shown with its message, and no success event is
                // raised.
                MessageBox.Show("保存失败!" + ex.Message);
            }
        }
        /// <summary>
        /// 保存并更新关联商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAndUpdateOthers_Click(object sender, EventArgs e)
        {
            try
            {
                if (itemId == 0)
                {
                    return;
                }
                Entity dataItem = this.Entity;
                //判断为淘宝商品时，要修改ProductId
                bool isTaobao = productBaseController.GetTaobaoShopType(this.shopId);
                if (isTaobao)
                {
                    string productId = productInfoUCL.GetSelectedProductId();
                    dataItem["productId"] = DataConvert.ToInt(productId);
                }

                if (productInfoUCL.Update(dataItem, itemId))
                {
                    bool payIntermediate = true;

                    // The initial true is always overwritten; when a payment is needed the item
                    // stays saved but the associated-products dialog is not opened.
                    payIntermediate = ChargeController.NeedPayIntermediate();

                    if (payIntermediate)
                    {
                        return;
                    }
                    // The dialog gets the item id, the associated list held here, a fresh Entity
                    // and the child's content.
                    UpdateAssociatedPrdsForm f = new UpdateAssociatedPrdsForm(itemId, this.currentKcItemList, Entity,
                        productInfoUCL.Content);
                    string id, title, price, num, location, tidofprd;
                    // The child's current id, title, price, quantity, location and category values
                    // prefill the dialog's tabs.
                    productInfoUCL.GetPrdInfoForUpdateOthers(out id, out title, out price, out num, out location, out tidofprd);
                    f.FillTabByPrdInfo(id, title, price, num, location, tidofprd);
                    // Only an OK result raises the success event; the save above stands whatever
                    // the dialog returns.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (this.EditPrdInfoSuccess != null)
                            this.EditPrdInfoSuccess(itemId);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败!" + ex.Message);
            }
        }
        /// <summary>
        /// 搬本商品图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPhotoMove_Click(object sender, EventArgs e)
        {
            // Moves the pictures of the currently loaded item only.
            ProductPhotoMove(this.itemId);
        }
        /// <summary>
        /// 按钮关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 本商品图片搬瓦工方法
        /// </summary>
        private void ProductPhotoMove(int prdId)
        {
            List<int> idList = new List<int>();
            idList.Add(prdId);
            // The move dialog takes a list of ids, so the single item is wrapped in a one-element
            // list.
            ProductPhotoMoveForm fpm = new ProductPhotoMoveForm(idList, this.shopId);
            if (fpm.ShowDialog() == DialogResult.OK)
            {
                //刷新商品内容
                this.RefreshContent();
                //同时更新商品列表
                if (this.EditPrdInfoSuccess != null)
                    this.EditPrdInfoSuccess(itemId);
            }
        }
        /// <summary>
        /// 切换Tab选项卡
        /// </summary>
        /// <param name="tabName">选项卡名称tabProDesc or tabProBase</param>
        public void ChangeTab(string tabName)
        {
            productInfoUCL.ChangeTab(tabName);
        }
        /// <summary>
        /// 在关闭等待面板时控制可用性
        /// </summary>
        /// <param name="enabled"></param>
        public void SetControlEnable(bool enabled)
        {
            // Leaves the save-and-update-others button unchanged, since its state follows
            // CurrentKcItemList.
            this.btnSave.Enabled = enabled;
            this.btnPhotoMove.Enabled = enabled;
        }
        /// <summary>
        /// 只设置按钮的可用转态
        /// </summary>
        /// <param name="enabled"></param>
        public void SetButtonEnable(bool enabled)
        {
            // The argument is inverted: SetButtonEnable(true) disables all three buttons and
            // SetButtonEnable(false) enables them.
            this.btnSave.Enabled = !enabled;
            this.btnPhotoMove.Enabled = !enabled;
            this.btnSaveAndUpdateOthers.Enabled = !enabled;
        }
        /// <summary>
        /// 显示或清空保存成功信息
        /// </summary>
        public void ShowOrClearSaveMessage(bool enable)
        {
            // Passing false hides the "save succeeded" label again.
            this.lblMessage.Visible = enable;
        }
        /// <summary>
        /// 获得商品浏览控件
        /// </summary>
        /// <returns></returns>
        public SellProBrowserUC GetSellProBrowserUC()
        {
            // Hands back the browser control held by the child editor.
            return productInfoUCL.GetSellProBrowserUC();
        }

        /// <summary>
        /// 关闭事件委托
        /// </summary>
        public delegate void CloseEventHandler();
    }
}
