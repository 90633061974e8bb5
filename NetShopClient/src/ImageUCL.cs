/*
 * Lists a shop's products with their image check results and lets the user edit a product or open
 * its page. Choosing a shop in cmbShopSelector calls InitGetData, which asks imageInfoController
 * for a DataTable and hands it to GridViewBind to rebuild dgv_itemPic. Check runs are delegated to
 * ProgressBarUCL1; its run-state messages pass through my_MessageRunSend, which updates IsRun,
 * locks or unlocks the grid, reloads it and forwards the message to MessageRunSend subscribers.
 * Clicking the edit link runs EditDetail, then CheckDetail, which rechecks that one product and
 * either updates its row or reloads the grid. InitCheckData must run first, because it is what
 * fills the shop combo box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
namespace NetShop.Client
{
    //图片查看器检测异常商品
    public partial class ImageUCL : BaseUC
    {
        /// <summary>
        /// Signature for run-state messages forwarded from the progress bar to this control's
        /// subscribers.
        /// </summary>
        public delegate void MessageEventHandler(object sender, NewEventArgs e);


        /// <summary>
        /// Becomes true when a start method is given isCheck true or a RunState 1 message arrives,
        /// and false on RunState 2 or StopCheck; InitCheckData reads it to decide whether to reset
        /// the progress text.
        /// </summary>
        public bool IsRun = false;
        /// <summary>
        /// Both accessors lock on this so that adding and removing handlers on the backing field
        /// never overlap.
        /// </summary>
        public event MessageEventHandler MessageRunSend
        {
            add
            {
                lock (this)
                {
                    this.messageRunSend += value;
                }
            }
            remove
            {

                lock (this)
                {
                    this.messageRunSend -= value;

                }
            }
        }

        /// <summary>
        /// Invoked without a null check in my_MessageRunSend, so a handler must be attached before
        /// the progress bar reports a run state.
        /// </summary>
        private MessageEventHandler messageRunSend;

        /// <summary>
        /// Set to 1 by StartCheck.
        /// </summary>
        int CheckType;

        #region 关闭事件
        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        public delegate void CloseEventHandler();

        /// <summary>
        /// 关闭事件
        /// </summary>
        public event CloseEventHandler Close
        {
            add
            {
                lock (this)
                {
                    this.closeEvent += value;
                }
            }
            remove
            {

                lock (this)
                {
                    this.closeEvent -= value;

                }
            }
        }

        /// <summary>
        /// 添加整理前商品图找代码  关闭时触发的事件
        /// </summary>
        private CloseEventHandler closeEvent;
        #endregion

        #region Controller
        /// <summary>
        /// The one controller this control uses to fetch check results for InitGetData.
        /// </summary>
        NetShop.Client.Controller.ImageInfoController imageInfoController = new  ImageInfoController();
        #endregion
        #region 构造

        /// <summary>
        /// Builds only the designer controls; the shop list stays empty until InitCheckData calls
        /// BindShopComboBox.
        /// </summary>
        public ImageUCL()
        {
            InitializeComponent();
        }        
        #endregion
        #region 公开方法

        /// <summary>
        /// 根据服务端的检测直接检测
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="type"></param>
        public void InitGetDataOfError(string shopId, string type)
        {
            // Choosing a shop by value can raise SelectedIndexChanged, which reloads on its own;
            // the explicit call below makes sure the grid loads even when the selection does not
            // change.
            this.cmbShopSelector.SelectedValue = shopId;
            this.InitGetData();
        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="isNew">是否检测服务端，false 检测服务端，ture 检测本地</param>
        /// <param name="isFuctureCheck">是否检测没有往数组里添加元素(只是查看)</param>
        public void InitCheckData(bool isNew, bool isFuctureCheck)
        {
            // Detached while rebinding so that setting DataSource and SelectedIndex in
            // BindShopComboBox does not start a reload for every change; it is attached again
            // below.
            this.cmbShopSelector.SelectedIndexChanged -= cmbShopSelector_SelectedIndexChanged;
            this.BindShopComboBox();
            if (!IsRun)
            {
                // Reset only when no check is running, so the text of a run in progress is not
                // overwritten.
                ProgressBarUCL1.SetMsgText(2);
            }
            if (isNew)
            {
                // Each call with isNew true adds another subscription, and one progress message
                // then runs my_MessageRunSend once per subscription.
                ProgressBarUCL1.MessageRunSend += new ProgressBarUCL.MessageEventHandler(this.my_MessageRunSend);
            }
            this.cmbShopSelector.SelectedIndexChanged += cmbShopSelector_SelectedIndexChanged;
            // When isFuctureCheck is true, the grid keeps its current rows.
            if (!isFuctureCheck)
            {
                RefreshData();
            }
        }
        /// <summary>
        /// 刷新数据表格
        /// 此处调用时将显示整个报表
        /// </summary>
        public void RefreshData()
        {
            this.InitGetData();
        }
        #region 绑定添加整理前修复商品图片店铺联动框
        private void BindShopComboBox()
        {
            IList<Entity> listData = null;
            IList<Bean> listBean = null;
            string displayMember = null, valueMember = null;
            System.Windows.Forms.ImageList imageList = null;
            // Fills the display list, entity list, member names and icons for the combo box; the
            // entities are kept in Tag and the beans become the data source.
            GetShopListData(true,out listData, out listBean, out displayMember, out valueMember, out imageList,true);
            cmbShopSelector.Tag = listData;
            cmbShopSelector.DataSource = listBean;
            cmbShopSelector.DisplayMember = displayMember;
            cmbShopSelector.ValueMember = valueMember;
            cmbShopSelector.ImageList = imageList;
            // With at least one shop, the first one is selected. With none, there is no selection.
            if (cmbShopSelector.Items.Count >= 1)
            {
                cmbShopSelector.SelectedIndex = 0;
            }
        }
        #endregion
        #endregion

        #region 私有方法

        #region 加载选中网店的检测数据
        /// <summary>
        /// 加载选中网店的检测数据
        /// </summary>
        public void InitGetData()
        {
            string shopId = null;
            shopId = FormUtil.GetCobSelectedItemValue(cmbShopSelector);
            DataTable dt = new DataTable();
            // The controller fills dt through the ref parameter for the selected shop.
            imageInfoController.GetCheckPicInfo(shopId, ref dt);
            this.GridViewBind(dt);
        }
        #endregion
        #region GridViewBind
        /// <summary>
        ///GridViewBind
        /// </summary>
        public void GridViewBind(DataTable dt_data)
        {
            // Any exception, such as a missing column or a count that is not a number, is
            // swallowed, and the grid keeps the rows added before it.
            try
            {
                // Cleared first, so a null table or one with no columns leaves the grid empty
                // rather than stale.
                dgv_itemPic.Rows.Clear();
                if (dt_data != null && dt_data.Columns.Count > 0)
                {
                    foreach (DataRow dr_ in dt_data.Rows)
                    {
                        int rowIndex = dgv_itemPic.Rows.Add();
                        int validCount = Convert.ToInt32(dr_["validCount"]);
                        int notExistCount = Convert.ToInt32(dr_["notExistCount"]);
                        int empityCount = Convert.ToInt32(dr_["empityCount"]);
                        int noPictureCount = Convert.ToInt32(dr_["noPictureCount"]);
                        DataGridViewRow dgvr = dgv_itemPic.Rows[rowIndex];
                        //行标题
                        dgvr.HeaderCell.Value = (rowIndex + 1).ToString();

                        dgvr.Cells["shopId"].Value = dr_["shopId"].ToString();
                        dgvr.Cells["productId"].Value = dr_["productId"].ToString();
                        dgvr.Cells["prdName"].Value = dr_["productName"].ToString().Trim();
                        // The total counts all four kinds, while the visible error column adds up
                        // the three failure kinds. With valid 5, notExist 1, empity 2 and
                        // noPicture 0, picNum shows 8 and notExistCount shows 3.
                        dgvr.Cells["picNum"].Value = (validCount + notExistCount + empityCount + noPictureCount).ToString();
                        dgvr.Cells["validCount"].Value = validCount.ToString();
                        dgvr.Cells["notExistCount"].Value = (notExistCount + empityCount + noPictureCount).ToString();//因为是合并多个列，在这加起来
                        dgvr.Cells["editPrd"].Value = "编辑";

                        // Rows with state 2 get no view link and no URL, so clicks on their Viewer
                        // cell are ignored by the click handler.
                        int state = DataConvert.ToInt(dr_["state"]);
                        if (state != 2)
                        {
                            dgvr.Cells["Viewer"].Value = "查看";
                            dgvr.Cells["showUrl"].Value = dr_["showUrl"];
                        }

                    }
                    dgv_itemPic.SortRowHeaderIndex();
                    dgv_itemPic.ClearSelection();
                }
            }
            catch
            { }
        }
        #endregion

        #region 数据表格dgv_itemPic单击事件
        /// <summary>
        /// 数据表格dgv_itemPic单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_itemPic_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices mean a header cell was clicked; those clicks are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                //编辑
                if (dgv_itemPic.Columns[e.ColumnIndex].Name == "editPrd")
                {
                    EditDetail(e.RowIndex, 2);
                }
                else if (dgv_itemPic.Columns[e.ColumnIndex].Name == "Viewer"
                    && Renrafen.CommonUtil.DataConvert.ToString(dgv_itemPic[e.ColumnIndex, e.RowIndex].Value) == "查看")
                {
                    DataGridViewRow dgvIndex = this.dgv_itemPic.Rows[e.RowIndex];

                    string url = dgvIndex.Cells["showUrl"].Value.ToString();
                    string title = dgvIndex.Cells["prdName"].Value.ToString();
                    int shopId = DataConvert.ToInt(dgvIndex.Cells["shopId"].Value);
                    // Opens the row's hidden showUrl value in the system's default browser.
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
        }
        #endregion
        #region CheckDetail
        /// <summary>
        /// CheckDetail
        /// </summary>
        /// <param name="index"></param>
        private void CheckDetail(int index)
        {
            //显示正确，显示错误需要调用的时候
            string productId = this.dgv_itemPic.Rows[index].Cells["productId"].Value.ToString();
            // Reads the hidden product id and the name, then runs the single-product check dialog
            // modally.
            string prdName = this.dgv_itemPic.Rows[index].Cells["prdName"].Value.ToString();
            ///检测执行器窗体
            CheckOneProgressBarForm checkF = new CheckOneProgressBarForm(productId, prdName);
            DialogResult dret = checkF.ShowDialog();
            if (dret == DialogResult.OK)//需要刷新
            {
                //修改商品之后检测刷新
                if (checkF.Tag != null)
                {
                    // On OK the dialog's Tag carries the new counts as an Entity; a missing Tag or
                    // one of another type causes a full reload instead.
                    Entity ret = checkF.Tag as Entity;
                    if (ret != null)
                    {
                        dgv_itemPic.Rows[index].Selected = false;
                        int validCount = ret.GetInt("validCount");
                        int notExistCount = ret.GetInt("notExistCount");
                        int empityCount = ret.GetInt("empityCount");
                        int noPictureCount = ret.GetInt("noPictureCount");

                        // If errors remain, the row is updated in place and selected again. With
                        // valid 6, notExist 0, empity 1 and noPicture 0, the error column shows 1
                        // and the total shows 7. If no errors remain, the whole shop is reloaded.
                        if (notExistCount + empityCount + noPictureCount > 0)//显示错误的图片还存在
                        {
                            dgv_itemPic.Rows[index].Cells["validCount"].Value = validCount.ToString();
                            dgv_itemPic.Rows[index].Cells["notExistCount"].Value = (notExistCount + empityCount + noPictureCount).ToString();
                            dgv_itemPic.Rows[index].Cells["picNum"].Value = (validCount + notExistCount + empityCount + noPictureCount).ToString();
                            dgv_itemPic.Rows[index].Selected = true;
                        }
                        else
                        {
                            InitGetData();
                            dgv_itemPic.ClearSelection();
                        }
                    }
                    else
                    {
                        InitGetData();
                        dgv_itemPic.ClearSelection();
                    }
                }
                else
                {
                    InitGetData();
                    dgv_itemPic.ClearSelection();
                }
                // The dialog is closed explicitly only on the OK path.
                checkF.Close();
            }

        }
        #endregion
        #region EditDetail
        /// <summary>
        /// EditDetail
        /// </summary>
        /// <param name="index"></param>
        private void EditDetail(int index, int type)
        {
            //显示正确，显示错误需要调用的时候
            int productId = Convert.ToInt32(this.dgv_itemPic.Rows[index].Cells["productId"].Value);
            // Both ids come from hidden columns and are parsed with Convert.ToInt32, which throws
            // if a value cannot be parsed as an integer.
            int shopId = Convert.ToInt32(this.dgv_itemPic.Rows[index].Cells["shopId"].Value);
            EditProductInfoForm editProduct = new EditProductInfoForm();
            ///修改信息
            editProduct.FillControl(shopId, productId);
            // Opens the edit form on the tab named tabprddesc.
            editProduct.ChangeTab("tabprddesc");
            DialogResult dret = editProduct.ShowDialog();

            // Only a confirmed edit triggers the recheck, and it sets the static flag that
            // ShopDoctorForm reads.
            if (dret == DialogResult.OK)
            {
                ///检测
                CheckDetail(index);
                //提示医生需要显示气泡
                ShopDoctorForm.needShowBalloon = true;
            }
        }
        #endregion
        #region my_MessageRunSend 执行
        void my_MessageRunSend(object o, NewEventArgs e)
        {
            // RunState 2 unlocks the grid and reloads it; RunState 1 locks it so no edits happen
            // during a run and also reloads. Any other state is only forwarded.
            if (e.RunState == 2)//停止
            {
                IsRun = false;
                dgv_itemPic.Enabled = true;
                InitGetData();
            }
            else if (e.RunState == 1)//开始
            {
                IsRun = true;
                dgv_itemPic.Enabled = false;
                InitGetData();
            }
            // Forwarded to this control's subscribers for every state.
            messageRunSend.Invoke(o, e);

        }
        #endregion

        #region 关闭按钮

        public void StopCheck()
        {
            // IsRun is cleared at once, without waiting for the progress bar's RunState 2 message.
            ProgressBarUCL1.StopCheck();
            IsRun = false;
        }
        /// <summary>
        /// 搜索框联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid for the newly chosen shop; this handler is detached while
            // InitCheckData rebinds the list.
            InitGetData();
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Raised without a null check, so the host must subscribe to Close.
            closeEvent();
        }

        #endregion

        #endregion


        #region 检测商品图片

        /// <summary>
        /// 根据过滤主查询条件开始检测商品
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="nodeProductStateEnum"></param>
        /// <param name="shopSortId"></param>
        #region StartFiterCheck
        public void StartFiterCheck(int shopId, NodeProductStateEnum nodeProductStateEnum, int shopSortId, bool isCheck)
        {
            // IsRun is set before delegating, so a later InitCheckData call sees the run and keeps
            // the progress text.
            this.IsRun = isCheck;
            this.ProgressBarUCL1.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, isCheck);
        }
        #endregion

        /// <summary>
        /// 根据条件开始检测ID组
        /// </summary>
        /// <param name="ListDTO"></param>
        #region StartIdCheck
        public void StartIdCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            this.IsRun = isCheck;
            this.ProgressBarUCL1.StartIdCheck(ListDTO, isCheck);
        }
        #endregion

        #region Stop
        public void Stop()
        {
            // Unlike StopCheck, this leaves IsRun unchanged.
            ProgressBarUCL1.Stop();
        }
        #endregion
        public void StartCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            this.IsRun = isCheck;
            // Also records CheckType before starting the run on the progress bar.
            CheckType = 1;
            ProgressBarUCL1.StartCheck(ListDTO, isCheck);
        }
        #endregion

    }
}
