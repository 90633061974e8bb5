/*
 * Shows duplicate products in two linked grids: the upper grid lists each duplicated product name
 * or seller code with its shop and record count, and the lower grid lists the individual products
 * in the selected group. InitGetData queries the controller by the text box value in name or
 * seller-code mode and AfterGridViewBing fills the upper grid; a selection change there loads the
 * lower grid through AfterSameNameGridViewBing. Rename, edit and delete actions on lower rows
 * either patch the count in the upper row through AfterEditData or trigger a full reload. Checked
 * rows are collected in the shared list field until a delete consumes them. Check runs are
 * delegated to the embedded progress control, whose run-state messages disable the lower grid,
 * reload data and are forwarded to this control's own MessageRunSend event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Client;
using NetShop.Client.Controller;
using DataUtil;
using System.Collections;
using NetShop.OperateUtil;
using System.Data;
using System.Drawing;
using System.IO;
using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class SameNameUCL : UserControl
    {
        public SameNameUCL()
        {
            // The controller is created before InitializeComponent, so it already exists when
            // designer-wired handlers such as SelectionChanged first fire.
            controller = new SameNameController();
            InitializeComponent();
        }

        #region 开始检查事件
        /// <summary>
        /// 开始检查事件
        /// </summary>
        public void InitCheckData(bool isNew, bool isFuctureCheck)
        {
            // The 3 passed here is the same value the designer stores in Tag on this control and
            // on the progress bar.
            if (!IsRun)
            {
                ProgressBarUCL1.SetMsgText(3);
            }

            if (isNew)
            {
                // Subscribing only when isNew keeps repeated calls from attaching the handler
                // again, which would run my_MessageRunSend once per extra subscription.
                ProgressBarUCL1.MessageRunSend += new ProgressBarUCL.MessageEventHandler(my_MessageRunSend);
            }
            //当点击菜单栏或者运行检查页的链接文字时进行数据请求
            if (!isFuctureCheck)
            {
                RefreshData();
            }
        }
        #endregion

        #region 后台刷新GridView数据的方法
        //后台刷新GridView数据
        public void RefreshData()
        {
            InitGetData();
        }

        #endregion

        #region 改名
        /// <summary>
        /// 改名
        /// </summary>
        private void ShowChangeName(int index)
        {
            string sameNameID = null;
            string productId = null;
            string proName = null;

            // Each cell value is read with ToString, so these hidden columns must already have
            // been filled by AfterSameNameGridViewBing for this row.
            sameNameID = dgv_sameName.Rows[index].Cells["sameNameID"].Value.ToString().Trim();
            productId = dgv_sameName.Rows[index].Cells["productId"].Value.ToString().Trim();
            proName = dgv_sameName.Rows[index].Cells["name"].Value.ToString().Trim();

            ChangeNameForm frm = new ChangeNameForm(sameNameID, productId, proName);

            // On OK the dialog hands back the updated record through its Tag; when that is null
            // AfterEditData falls back to a full reload.
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                Entity pro = frm.Tag as Entity;
                AfterEditData(pro);
                frm.Close();
                ShopDoctorForm.needShowBalloon = true;
            }
        }

        /// <summary>
        /// 改商家编码
        /// </summary>
        private void ShowChangeSellerCode(int index)
        {
            string productId = string.Empty;
            string oldsellerCode = string.Empty;
            string sameNameID = string.Empty;
            // Any failure while reading the row or running the dialog is swallowed, so the grid is
            // simply left unchanged.
            try
            {
                sameNameID = dgv_sameName.Rows[index].Cells["sameNameID"].Value.ToString().Trim();
                productId = dgv_sameName.Rows[index].Cells["productId"].Value.ToString().Trim();
                // In seller-code mode this cell holds the seller code copied from the selected
                // upper row during binding.
                oldsellerCode = dgv_sameName.Rows[index].Cells["Code"].Value.ToString();

                ChangeSellerCodeForm frm = new ChangeSellerCodeForm(sameNameID, productId, oldsellerCode);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Entity pro = frm.Tag as Entity;
                    AfterEditData(pro);
                    frm.Close();
                    ShopDoctorForm.needShowBalloon = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 查看明细数据
        private void LookDetail(int index)
        {
            long productId = Convert.ToInt32(dgv_sameName.Rows[index].Cells["productId"].Value);
            // The shop comes from the upper row at curSelect, not from the SameShopId cell of the
            // clicked lower row.
            long shopId = Convert.ToInt32(dgv_itemCount.Rows[curSelect].Cells["shopId"].Value);
            EditProductInfoForm frm = new EditProductInfoForm();
            frm.FillControl((int)shopId, (int)productId);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Entity pro = null;

                // The refreshed record is fetched by product id so the upper row's count can be
                // patched without rebuilding both grids.
                controller.SetSameNameProduct(productId.ToString(), ref pro);
                AfterEditData(pro);
                ShopDoctorForm.needShowBalloon = true;
            }
        }
        #endregion

        #region 删除行
        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteProductData(IList<CheckPicRsltDTO> list)
        {
            // An empty list does nothing, not even showing the prompt.
            if (list.Count > 0)
            {
                int type = 0;

                DeleteProductPromptForm frm = new DeleteProductPromptForm();
                DialogResult result = frm.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                // The prompt's Tag carries the chosen DeleteMode; NoInternet maps to type 1 and
                // Internet to type 2, and any other mode leaves type at 0.
                if ((DeleteMode)frm.Tag == DeleteMode.NoInternet)
                {
                    type = 1;
                }
                else if ((DeleteMode)frm.Tag == DeleteMode.Internet)
                {
                    type = 2;
                    ShopDoctorForm.needShowBalloon = true;
                }

                //先校验是否已经删除
                foreach (CheckPicRsltDTO item in list)
                {
                    //1、批量判断商品已经刷新
                    string productId = item.ProductId;

                    Entity oldProduct = null;
                    // Items whose product can no longer be found are skipped, so an already
                    // removed product does not trigger the delete call.
                    controller.GetProductInfo(productId, out oldProduct);
                    if (oldProduct != null)
                    {
                        Entity redundancyProduct = null;
                        // Each existing item passes the whole list, not only itself, to the
                        // controller together with the chosen type.
                        controller.DelSameNameProductList(list, type, out redundancyProduct);

                        // Only the pass for the last item updates the upper row count, using the
                        // record returned on that pass.
                        if (list.IndexOf(item) == (list.Count - 1))
                        {
                            AfterEditData(redundancyProduct);
                        }
                    }
                }
                list = new List<CheckPicRsltDTO>();

                // After deleting, both grids are rebuilt from a fresh query whatever the per-item
                // results were.
                InitGetData();
            }
        }
        #endregion

        #region 编辑后数据刷新事件

        /// <summary>
        /// 编辑后数据刷新事件
        /// </summary>
        public void AfterEditData(Entity redundancyProduct)
        {
            if (redundancyProduct != null)
            {
                // Clearing and then reselecting the row raises SelectionChanged, which reloads the
                // lower grid and resets the pending selection list.
                dgv_itemCount.ClearSelection();

                // Only the count cell of the row at curSelect changes; the name, code and shop
                // cells keep their values.
                dgv_itemCount.Rows[curSelect].Cells["Num"].Value = redundancyProduct.GetString("productCount");

                dgv_itemCount.Rows[curSelect].Selected = true;
            }
            else
            {
                InitGetData();
            }
        }

        #endregion

        #region dataGridView绑定数据

        /// <summary>
        /// dataGridView绑定数据
        /// </summary>
        public void AfterGridViewBing(DataTable dt_data)
        {
            try
            {
                // Rows are cleared before the null check, so passing null leaves the upper grid
                // empty.
                this.dgv_itemCount.Rows.Clear();

                if (dt_data == null || this.dgv_itemCount.ColumnCount <= 0) return;

                foreach (DataRow m in dt_data.Rows)
                {
                    int rowindex = dgv_itemCount.Rows.Add();
                    DataGridViewRow dr = dgv_itemCount.Rows[rowindex];
                    // Row headers show 1-based positions, e.g. the third added row gets header
                    // "3".
                    dr.HeaderCell.Value = (rowindex + 1).ToString();
                    dr.Cells["Id"].Value = m["id"].ToString();

                    // Only the column matching the current mode is filled; in name mode the
                    // sellerCode cell stays null and the other way round.
                    if (rdbProductName.Checked)
                    {
                        dr.Cells["productName"].Value = m["productName"].ToString().Trim();
                    }
                    else
                    {
                        dr.Cells["sellerCode"].Value = m["sellerCode"].ToString().Trim();
                    }

                    dr.Cells["shopId"].Value = m["shopId"].ToString().Trim();
                    dr.Cells["shopName"].Value = m["shopName"].ToString().Trim();
                    dr.Cells["Num"].Value = m["productCount"].ToString();
                }

                dgv_itemCount.SortRowHeaderIndex();
                // No upper row stays selected after binding, so the lower grid shows nothing until
                // the user picks a group.
                dgv_itemCount.ClearSelection();

                if (dgv_itemCount.Rows.Count == 0)
                {
                    // With no duplicate groups left, stale product rows below would otherwise stay
                    // on screen.
                    dgv_sameName.Rows.Clear();
                }
            }
            catch { }
        }
        #endregion

        #region 数据源
        /// <summary>
        /// Holds the last query result; the bulk delete form receives this same table.
        /// </summary>
        private System.Data.DataTable dt_data;
        private SameNameController controller;
        #endregion

        #region itemCout中修改类型触发的事件
        /// <summary>
        /// itemCout中修改类型触发的事件
        /// </summary>
        private int curSelect = -1;
        private void dgv_itemCount_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change discards checked rows from the previous group, so a delete
            // never mixes products from two groups.
            list = new List<CheckPicRsltDTO>();

            #region 当一个商品被选中后下面的记录显示当前商品

            foreach (DataGridViewRow item in dgv_itemCount.SelectedRows)
            {
                // The upper grid has MultiSelect off, so this loop records at most one row index
                // for btn_delete_Click to restore later.
                index = item.Index;
            }
            if (this.dgv_itemCount.SelectedRows.Count < 1)
            {
                this.dgv_sameName.Rows.Clear();
                return;
            }
            else
            {
                if (this.dgv_itemCount.SelectedRows.Count == 1)
                {
                    this.curSelect = this.dgv_itemCount.SelectedRows[0].Index;
                    string productId = string.Empty;

                    if (dgv_itemCount.SelectedRows[0].Cells["Id"].Value == null) return;

                    if (this.dgv_itemCount.SelectedRows[0].Cells["id"].Value != null)
                    {
                        string sameNameID = null;
                        try
                        {
                            sameNameID = Convert.ToString(this.dgv_itemCount.SelectedRows[0].Cells["id"].Value);
                            string sellerCode = Convert.ToString(this.dgv_itemCount.SelectedRows[0].Cells["sellerCode"].Value);
                            int shopId = DataConvert.ToInt(this.dgv_itemCount.SelectedRows[0].Cells["shopId"].Value);
                        }
                        catch { }
                        DataTable sameNameDt = new DataTable();
                        // The group id from the hidden Id column is the key for fetching the
                        // group's products.
                        controller.GetCheckSameNameInfoByID(sameNameID, ref sameNameDt);

                        AfterSameNameGridViewBing(sameNameDt);
                    }
                }
            }
            #endregion
        }
        #endregion

        #region dgv_sameName中的数据绑定

        /// <summary>
        /// 右侧表格绑定
        /// </summary>
        public void AfterSameNameGridViewBing(System.Data.DataTable dt_sameName)
        {
            this.dgv_sameName.Rows.Clear();//清空行
            // Thumbnails are scaled to 56 by 75 pixels inside the 60-pixel row height set in the
            // designer.
            Size size = new Size(56, 75);

            if (dt_sameName == null) return;

            foreach (DataRow m in dt_sameName.Rows)
            {
                int rowindex = dgv_sameName.Rows.Add();
                DataGridViewRow dr = dgv_sameName.Rows[rowindex];
                dr.HeaderCell.Value = (rowindex + 1).ToString();
                dr.Cells["name"].Value = m["productName"].ToString().Trim();
                dr.Cells["productId"].Value = m["productId"].ToString();
                dr.Cells["itemState"].Value = ProductStateGetter.GetProudctStateName(ProductStateGetter.GetProductState(m["state"].ToString()));
                dr.Cells["sameNameID"].Value = m["id"].ToString();
                dr.Cells["crtDate"].Value = m["modifyTime"].ToString();
                // Rows in the Delete state get no view link and no URL, so clicks on their look
                // cell are ignored.
                if (DataConvert.ToInt(m["state"]) != (int)EProductListState.Delete)
                {
                    dr.Cells["look"].Value = "查看";
                    dr.Cells["showUrl"].Value = m["showurl"];
                }

                string imagePath = AppConfig.CurrentDomainDirectory + m["localPath"].ToString();
                if (m["localPath"] != null && File.Exists(imagePath))
                {
                    // The file-loaded image is disposed right after a scaled Bitmap copy is made,
                    // so the cell holds no handle to the file.
                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(imagePath))
                    {
                        dr.Cells["image"].Value = new System.Drawing.Bitmap(img, size.Width, size.Height);
                    }
                }
                // Every product row takes the seller code from the selected upper row, since a
                // group shares one code in seller-code mode.
                dr.Cells["Code"].Value = this.dgv_itemCount.SelectedRows[0].Cells["sellerCode"].Value;

                dr.Cells["SameShopId"].Value = m["shopid"];
                if (rdbProductName.Checked)
                {
                    // The link text follows the mode, and the click handler reads the same radio
                    // button to choose which dialog to open.
                    dr.Cells["changeName"].Value = "改名";
                }
                else
                {
                    dr.Cells["changeName"].Value = "改商家编码";
                }

                dr.Cells["del"].Value = "删除";
            }

            dgv_sameName.SortRowHeaderIndex();
        }

        /// <summary>
        /// Last selected upper row index, used by btn_delete_Click to reselect the same group after
        /// the reload.
        /// </summary>
        private int index;
        /// <summary>
        /// Pending products checked in the lower grid; the del link and btn_delete pass it to
        /// DeleteProductData.
        /// </summary>
        private List<CheckPicRsltDTO> list = new List<CheckPicRsltDTO>();
        private CheckPicRsltDTO dto;
        #endregion

        #region 商品详细界面上的事件
        #region 同名商品详细界面上的事件
        private void dgv_sameName_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            #region 做出选择
            // Header clicks report -1 for row or column and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            #endregion
            #region 改名
            if (dgv_sameName.Columns[e.ColumnIndex].Name == "changeName")
            {
                if (rdbProductName.Checked)
                {
                    ShowChangeName(e.RowIndex);
                }
                else
                {
                    ShowChangeSellerCode(e.RowIndex);
                }
                return;
            }
            #endregion

            #region 删除
            else if (dgv_sameName.Columns[e.ColumnIndex].Name == "del")
            {
                // The clicked row is appended to the shared list, so any rows already checked are
                // deleted along with it.
                dto = new CheckPicRsltDTO();
                dto.SameNameId = dgv_sameName.Rows[e.RowIndex].Cells["sameNameID"].Value.ToString();
                dto.ProductId = dgv_sameName.Rows[e.RowIndex].Cells["productId"].Value.ToString();

                list.Add(dto);
                DeleteProductData(list);
                return;
            }
            #endregion
            #region 复选
            else if (dgv_sameName.Columns[e.ColumnIndex].Name == "chkSelected")
            {
                // Both grids are read-only, so the check mark is toggled in code here and the list
                // kept in step with it.
                if (dgv_sameName.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString() == "True")
                {
                    dto = new CheckPicRsltDTO();
                    dgv_sameName.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    dto.SameNameId = dgv_sameName.Rows[e.RowIndex].Cells["sameNameID"].Value.ToString();
                    dto.ProductId = dgv_sameName.Rows[e.RowIndex].Cells["productId"].Value.ToString();

                    foreach (CheckPicRsltDTO item in list)
                    {
                        if (item.ProductId == dto.ProductId && item.SameNameId == dto.SameNameId)
                        {
                            // Breaking right after Remove is required; continuing to enumerate a
                            // list just changed would throw.
                            list.Remove(item);
                            break;
                        }
                    }
                }
                else
                {
                    dgv_sameName.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                    dto = new CheckPicRsltDTO();
                    dto.SameNameId = dgv_sameName.Rows[e.RowIndex].Cells["sameNameID"].Value.ToString();
                    dto.ProductId = dgv_sameName.Rows[e.RowIndex].Cells["productId"].Value.ToString();

                    list.Add(dto);
                }
                return;
            }
            #endregion
            #region 查看
            else if (dgv_sameName.Columns[e.ColumnIndex].Name == "look")
            {
                // Only cells showing the view text, set solely for rows not in the Delete state,
                // open the product page.
                if (DataConvert.ToString(dgv_sameName[e.ColumnIndex, e.RowIndex].Value) == "查看")
                {
                    DataGridViewRow dr = dgv_sameName.Rows[e.RowIndex];
                    string url = dr.Cells["showUrl"].Value.ToString();
                    string proName = dr.Cells["name"].Value.ToString();
                    int shopId = DataConvert.ToInt(dr.Cells["SameShopId"].Value);

                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region 关闭当前窗口
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Raises this control's Close event; the host that subscribed decides what closing
            // means.
            Close();
        }
        #endregion

        #region 前台查询
        //前台查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            InitGetData();
        }
        #endregion

        /// <summary>
        /// True while a check run is active; InitCheckData skips resetting the progress message
        /// when it is set.
        /// </summary>
        public bool IsRun = false;//判断运行的状态
        public void StopCheck()
        {
            IsRun = false;
            this.ProgressBarUCL1.StopCheck();
        }

        public void InitGetData()
        {
            string name = txt_productName.Text.Trim();
            // 判断当前选项状态为以名称还是以商家编码查询
            DisplayOrHideColumn(rdbProductName.Checked);
            // Name and seller code come from the same text box; the mode only changes the last
            // argument passed to the controller.
            string sellerCode = txt_productName.Text.Trim();
            dt_data = new DataTable();
            if (rdbProductName.Checked)
            {
                // The final argument is 0 for a name search and 1 for a seller-code search;
                // CheckType stays 0 until StartCheck or a run-state message sets it.
                controller.GetCheckSameNameInfo(name, CheckType, out dt_data, 0);
            }
            else
            {
                controller.GetCheckSameNameInfo(sellerCode, CheckType, out dt_data, 1);
            }

            this.AfterGridViewBing(dt_data);
        }

        public void StartCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            IsRun = isCheck;
            // Only this entry point forces the Check type; the filter and id checks keep whatever
            // CheckType was last set.
            CheckType = (int)ECheckType.Check;
            this.ProgressBarUCL1.StartCheck(ListDTO, isCheck);
        }

        private void txt_productName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                InitGetData();
            }
        }

        public void StartFiterCheck(int shopId, NodeProductStateEnum nodeProductStateEnum, int shopSortId, bool isCheck)
        {
            IsRun = isCheck;
            this.ProgressBarUCL1.StartFiterCheck(shopId,nodeProductStateEnum,shopSortId,isCheck);
        }


        public void StartIdCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
           IsRun = isCheck;
            this.ProgressBarUCL1.StartIdCheck(ListDTO, isCheck);
        }

        public void Stop()
        {
            this.ProgressBarUCL1.Stop();
        }

        /// <summary>
        /// Query type passed to the controller, updated from each run-state message.
        /// </summary>
        private int CheckType;

        private void rdbProductName_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also fires when rdbSellerCode is chosen, because that unchecks
            // rdbProductName, so both modes are handled here.
            if (rdbProductName.Checked)
            {
                DisplayOrHideColumn(rdbProductName.Checked);
                myLabel7.Text = "商品名称";
            }
            else
            {
                DisplayOrHideColumn(rdbProductName.Checked);
                myLabel7.Text = "商家编码";
            }

            ProgressBarUCL1.SetMessage();

            // Switching mode re-queries straight away, so the upper grid never shows groups from
            // the other mode.
            InitGetData();
        }

        /// <summary>
        /// 是否根据名称
        /// </summary>
        /// <param name="isProductName">是否按名称查询</param>
        public void DisplayOrHideColumn(bool isProductName)
        {
            foreach (DataGridViewColumn item in this.dgv_itemCount.Columns)
            {
                if (item.Name == "productName")
                {
                    // Exactly one of the two key columns is visible, matching the column
                    // AfterGridViewBing fills.
                    item.Visible = isProductName;
                }
                else if (item.Name == "sellerCode")
                {
                    item.Visible = !isProductName;
                }
            }
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            // DeleteProductData reloads the grids, which clears the selection, so the previous
            // group index is kept to reselect it.
            int showIndex = index;

            if (list.Count == 0)
            {
                MessageBox.Show("请选择要删除的商品", "删除提示", MessageBoxButtons.OK);
                return;
            }

            DeleteProductData(list);

            index = showIndex;
            // If the list shrank below the saved position the first row is chosen, e.g. index 2
            // with two rows left gives 2 + 1 > 2, so index becomes 0.
            if (this.index + 1 > this.dgv_itemCount.Rows.Count)
            {
                this.index = 0;
            }

            // With no rows left nothing is selected and the lower grid stays empty.
            foreach (DataGridViewRow item in dgv_itemCount.Rows)
            {
                if (item.Index == index)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void btn_DelteSameProduct_Click(object sender, EventArgs e)
        {
            bool control = true;
            control = ChargeController.NeedPayIntermediate();
            // When the controller reports that a payment is needed, the bulk delete stops here.
            if (control)
            {
                return;
            }

            if (dgv_itemCount.Rows.Count == 0)
            {
                MessageBox.Show("没有重复商品", "删除重复商品提示", MessageBoxButtons.OK);
                return;
            }

            DeleteSameNameProduceForm frm = new DeleteSameNameProduceForm(dt_data);


            // This dialog signals confirmation with Yes, not OK; only then does the progress
            // control run the bulk check.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                ProgressBarUCL1.CheckProduct();
            }
        }

        public event MessageEventHandler MessageRunSend;
        public event CloseEventHandler Close;

        void my_MessageRunSend(object o, NetShop.Client.Controller.NewEventArgs e)
        {
            CheckType = e.CheckType;
            // While a run is active the lower grid is disabled so its products cannot be edited
            // mid-check, and both states reload the upper grid.
            if (e.RunState == (int)CheckState.Stop)//停止检查
            {
                dgv_sameName.Enabled = true;
                IsRun = false;
                InitGetData();
            }
            else if (e.RunState == (int)CheckState.Start)//开始检查
            {
                dgv_sameName.Enabled = false;
                IsRun = true;
                InitGetData();
            }
            // The event is invoked without a null check, so the host must subscribe to
            // MessageRunSend before a run starts.
            MessageRunSend(o, e);
        }

        public delegate void CloseEventHandler();
        public delegate void MessageEventHandler(Object sender, NetShop.Client.Controller.NewEventArgs e);

        /// <summary>
        /// 检测消息的运行状态（NewEventArgs.RunState：ProgressBarUCL 开始时发 1，结束时发 2）
        /// </summary>
        private enum CheckState
        {
            Start = 1,
            Stop = 2
        }
    }
}
