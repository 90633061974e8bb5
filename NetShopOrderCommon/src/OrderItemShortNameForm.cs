/*
 * A dialog for listing, filtering, editing and deleting item short names. On load it fills the
 * shop combo box, then queries the list through the controller inside a wait form. The query takes
 * the short-name filter, the name filter and ShopID. Each grid row keeps its source DataRow in
 * Tag; the edit handler compares against that row and saves only real changes. ShopID is shared
 * state: the constructor sets it, the combo selection overwrites it, and both the query and every
 * saved edit read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using NetShop.Client.Controller;
using NetShop.Client.Controller.UtilController;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class OrderItemShortNameForm : Form
    {
        private OrderItemShortNameController controller;
        /// <summary>
        /// Current shop filter; the 全部 combo entry carries value "0", and any value of zero or less
        /// skips preselection in DisplayShop.
        /// </summary>
        private int ShopID;

        public OrderItemShortNameForm(int shopId)
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            this.controller = new OrderItemShortNameController();

            this.ShopID = shopId;
        }

        #region 界面事件
        /// <summary>
        /// DisplayShop must run first, because it may change ShopID through the selection handler
        /// before BindGrid reads it for the query.
        /// </summary>
        private void OrderItemShortNameForm_Load(object sender, EventArgs e)
        {
            this.DisplayShop();

            this.BindGrid();
        }

        /// <summary>
        /// 绑定商品简称列表
        /// </summary>
        private void BindGrid()
        {
            // The controller is reconfigured before every run, so each search shows the same
            // progress text and settings.
            this.controller.ExcCode = "GetBindingGrid";
            this.controller.ExcText = "获取商品简称列表";
            this.controller.ExcName = "获取商品简称列表";
            this.controller.CurOpereateInfo = "正在获取商品简称列表，请稍候";
            this.controller.MaxProgress = 100;
            this.controller.AutoChangeProgerss = true;
            this.controller.TimerInterval = 100;

            WaitExcFinishForm waitf = new WaitExcFinishForm();
            // Arguments are passed in this order: short-name filter, name filter, shop id.
            object[] objs = new object[] { this.txtShortName.Text, this.txtName.Text, this.ShopID };
            waitf.BeginExc(this.controller, objs);

            DataTable dtOrder = new DataTable();

            // If the wait form leaves no ExcResult in Tag, the grid keeps whatever rows it already
            // showed.
            if (waitf.Tag is ExcResult)
            {
                ExcResult result = waitf.Tag as ExcResult;
                dtOrder = result.ResultList[0] as DataTable;

                this.BindGrid(dtOrder);
            }
            

        }

        private void BindGrid(DataTable dtOrder)
        {
            // Clearing first keeps repeated searches from appending rows to earlier results.
            dgvList.Rows.Clear();
            foreach (DataRow rowOrder in dtOrder.Rows)
            {
                #region 显示每行信息到dgvList中
                int n = dgvList.Rows.Add();

                DataGridViewRow rowGrid = dgvList.Rows[n];

                rowGrid.Cells["id"].Value = rowOrder["id"];
                rowGrid.Cells["itemName"].Value = rowOrder["itemName"];
                rowGrid.Cells["itemShortName"].Value = rowOrder["itemShortName"];
                // Only the short-name cell is opened for editing; the click and end-edit handlers
                // lock other columns.
                rowGrid.Cells["itemShortName"].ReadOnly = false;

                rowGrid.Cells["code"].Value = rowOrder["code"];
                rowGrid.Cells["OnlineKey"].Value = rowOrder["OnlineKey"];
                rowGrid.Cells["delete"].Value = "删除";

                rowGrid.Cells["shop"].Value = rowOrder["shopId"];
                rowGrid.Cells["shopName"].Value = rowOrder["shopName"];

                // The source row serves as the last saved value that CellEndEdit compares edits
                // against.
                rowGrid.Tag = rowOrder;
                #endregion
            }

            // No row stays highlighted after a refill.
            dgvList.ClearSelection();
        }

        /// <summary>
        /// 绑定网店列表
        /// </summary>
        private void DisplayShop()
        {
            //设置网店列表
            IList<Entity> dtList = this.controller.GetShopList();

            // Index 0 of the data source is 全部 with value "0" and the all-tasks icon; shops follow
            // in the order the controller returns them.
            List<Bean> source = new List<Bean>();
            ImageList imageList = new ImageList();
            Bean bean = new Bean("全部", "0");
            source.Add(bean);
            imageList.Images.Add(Properties.Resources.全部任务);


            foreach (Entity dr in dtList)
            {
                int sysId = dr.GetInt("sysid");
                if (sysId == (int)SysInfoEnum.Taobao)
                {
                    imageList.Images.Add(Properties.Resources.taobao_14);
                }
                else if (sysId == (int)SysInfoEnum.Ralsavel)
                {
                    imageList.Images.Add(Properties.Resources.ralsavel_14);
                }
                else if (sysId == (int)SysInfoEnum.ObdeVio)
                {
                    imageList.Images.Add(Properties.Resources.ObdeVio);
                }
                else if (sysId == (int)SysInfoEnum.Amazon)
                {
                    imageList.Images.Add(Properties.Resources.amazon);
                }
                imageList.ImageSize = new Size(14, 14);

                bean = new Bean(dr.GetString("name"), dr.GetString("id"));
                source.Add(bean);
            }
            this.coblShop.DataSource = source;
            this.coblShop.DisplayMember = "Name";
            this.coblShop.ValueMember = "Value";

            this.coblShop.ImageList = imageList;

            // The handler is attached only after DataSource is set, so filling the list cannot
            // overwrite ShopID with the first entry's "0".
            this.coblShop.SelectedIndexChanged += new EventHandler(coblDownloadShop_SelectedIndexChanged);

            // The shop's id string is selected by value, and the handler is called directly so
            // ShopID follows the combo's actual selection.
            if (ShopID > 0)
            {
                this.coblShop.SelectedValue = ShopID.ToString();
                coblDownloadShop_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 网店选择事件
        /// </summary>
        private void coblDownloadShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (coblShop != null)
            {
                // For example, choosing 全部 yields "0", so ShopID becomes 0.
                this.ShopID = DataConvert.ToInt(coblShop.SelectedValue);
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            this.BindGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report negative indexes and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView gvDetail = sender as DataGridView;

            //判断列名
            if (gvDetail.Columns[e.ColumnIndex].Name == "itemShortName")
            {
                //根据选择的列的索引查出所选择的行
                DataRow detailrow = (DataRow)gvDetail.Rows[e.RowIndex].Tag;

                //取得用户修改的订单商品简称
                gvDetail[e.ColumnIndex, e.RowIndex].Value = DataConvert.ToString(gvDetail[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                //简称未变
                if (detailrow == null || DataConvert.ToString(detailrow["itemShortName"]) == DataConvert.ToString(gvDetail[e.ColumnIndex, e.RowIndex].Value))
                {
                    // No save happens when the row has no source data or the text is unchanged;
                    // editing "A" to "A" stops here.
                    return;
                }

                // The DTO is built from the row's cells. Its shop id is the form's ShopID from the
                // combo, not the row's hidden shop column, so when 全部 is chosen shopId is 0.
                OrderItemShortNameDTO dto = new OrderItemShortNameDTO();
                dto.ItemShortName = DataConvert.ToString(gvDetail[e.ColumnIndex, e.RowIndex].Value);
                dto.ID = DataConvert.ToInt(gvDetail["id", e.RowIndex].Value);

                dto.OnlineKey = DataConvert.ToString(gvDetail["OnlineKey", e.RowIndex].Value);
                dto.Code = DataConvert.ToString(gvDetail["code", e.RowIndex].Value);
                dto.ItemName = DataConvert.ToString(gvDetail["itemName", e.RowIndex].Value);
                dto.shopId = this.ShopID;

                try
                {
                    controller.SaveOrUpdateItemShortName(dto);
                    // The source row is updated only after a successful save. A failed save leaves
                    // the old value, so entering the same text again retries the save.
                    detailrow["itemShortName"] = gvDetail[e.ColumnIndex, e.RowIndex].Value;
                }
                catch (Exception ex)
                {
                    // Save errors are logged and shown to the user, and the grid cell keeps the
                    // edited text.
                    ExceptionLog.WriteLog(ex.Message);
                    MessageBox.Show("保存订单商品简称失败");
                }
            }
            else
            {
                // Ending an edit in any other column locks that whole column.
                gvDetail.Columns[e.ColumnIndex].ReadOnly = true;
            }
        }

        private void dgvList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                #region 列表删除列鼠标事件
                if (e.ColumnIndex >=0 && e.RowIndex >= 0)
                {
                    // Clicks while exactly Shift or exactly Ctrl is held never delete, so those
                    // keys can be used for selection.
                    if ((Control.ModifierKeys != Keys.Shift) && (Control.ModifierKeys != Keys.Control))
                    {
                        // Only cells in the delete link column trigger deletion; BindGrid fills
                        // each of them with 删除.
                        if (this.dgvList.Columns[e.ColumnIndex].Name == "delete" && this.dgvList[e.ColumnIndex, e.RowIndex].Value == (object)"删除")
                        {
                            // The record id comes from the hidden id column.
                            int sign = DataConvert.ToInt(this.dgvList.Rows[e.RowIndex].Cells["id"].Value);
                            if (controller.DelItemShortName(sign))
                            {
                                // The grid row is removed only when the controller reports
                                // success, so a failed delete leaves the list unchanged.
                                this.dgvList.Rows.Remove(this.dgvList.Rows[e.RowIndex]);
                            }
                            else
                            {
                                MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                #endregion
            }
        }


        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView gvDetail = sender as DataGridView;
            //判断列名
            if (gvDetail.Columns[e.ColumnIndex].Name == "itemShortName")
            {
                // A single click on a short-name cell starts editing with its text selected.
                gvDetail.BeginEdit(true);
            }
            else
            {
                // Clicking any other column locks that column.
                gvDetail.Columns[e.ColumnIndex].ReadOnly = true;
            }

        }

        #endregion

    }
}
