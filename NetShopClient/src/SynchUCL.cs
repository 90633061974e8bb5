/*
 * Shows sync records for a shop in the upper grid, and lists local items flagged for deletion for
 * one record in the lower grid. The constructor binds the shop list and loads the records, and a
 * timer then rewrites matching rows in place. A click on a record's Operation cell starts or
 * cancels a sync through SynchDataController. A click elsewhere on a row in the Synching state
 * loads that record's items into the lower grid and stores its shopId and contentType. The delete
 * handlers use those fields, and once the lower grid is empty they mark the record done and update
 * its upper row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShop.Client.Controller;
using NetShop.Amazon;
using NetShop.Client.DTO;
using Renrafen.ApiClient;

namespace NetShop.Client
{
    /// <summary>
    /// 同步数据
    /// </summary>
    public partial class SynchUCL : BaseUC, ITabUCL, ISynchList
    {
        /// <summary>
        /// The one controller that every read and write in this control goes through.
        /// </summary>
        private SynchDataController synchDataController;
        /// <summary>
        /// State filter passed to GetShopSynchDataByShopId. A search sets it to 0 and
        /// InitializeForSelect takes it from the DTO. When it is not 0, every row's Operation cell
        /// shows 开始同步.
        /// </summary>
        private int SynchState;
        /// <summary>
        /// The shop and content type whose items are in the lower grid, set by
        /// BindDeleteDataGridView. While either one is 0, the delete handlers return without doing
        /// anything.
        /// </summary>
        private int shopId;
        private int contentType;

        /// <summary>
        /// 初始化
        /// </summary>
        public SynchUCL()
        {
            // Must run first, because every control used below, including the timer, is created
            // here.
            InitializeComponent();
            synchDataController = new SynchDataController();
            // The select, revert and delete handlers read each row's CheckBox cell, so the
            // checkbox column is added before any rows are bound.
            dgvDeleteData.AddCheckBoxColumn();
            BindShopComboBox();
            // The first fill uses shop id 0 with the default SynchState of 0.
            BindSynchDataGridViewByShopId(0);
        }

        private void BindShopComboBox()
        {
            IList<Entity> shopSource;
            IList<Bean> displaySource;
            string displayMember;
            string valueMember;
            ImageList imageList;
            // Fills all five out values in one call; the combo box is bound from them below.
            GetShopListData(out shopSource, out displaySource, out displayMember, out valueMember, out imageList);

            // The combo box displays the bean list, while Tag keeps the full entity list alongside
            // it.
            cmbShopSelector.Tag = shopSource;
            cmbShopSelector.DataSource = displaySource;
            cmbShopSelector.DisplayMember = displayMember;
            cmbShopSelector.ValueMember = valueMember;
            cmbShopSelector.ImageList = imageList;
            // Selects the first entry only when the list has items; an empty list leaves the box
            // with no selection.
            if (cmbShopSelector.Items.Count >= 1)
            {
                cmbShopSelector.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the upper grid from scratch for a shop, using the current SynchState.
        /// </summary>
        private void BindSynchDataGridViewByShopId(int shopId)
        {
            // The grid is cleared first so that repeated calls do not add duplicate rows.
            dgvSynchData.Rows.Clear();
            DataTable dataTable = this.synchDataController.GetShopSynchDataByShopId(shopId, SynchState);
            if (dataTable != null)
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    // The shop entity is stored in the row's Tag. Click handlers read it back for
                    // sysId, id and shopId.
                    var shopEntity = GetShopEntityByShopId(DataConvert.ToInt(dr["shopId"]));
                    int index = dgvSynchData.Rows.Add();
                    DataGridViewRow row = dgvSynchData.Rows[index];
                    row.Tag = shopEntity;
                    row.Cells["DataId"].Value = dr["id"].ToString();
                    // Example: with SynchState 0, a row whose state is 2 gets 取消同步 and any other
                    // state gets 开始同步; with any other SynchState, every row gets 开始同步.
                    if (SynchState == 0)
                    {
                        row.Cells["Operation"].Value = DataConvert.ToInt(dr["state"]) == 2 ? "取消同步" : "开始同步";
                    }
                    else
                    {
                        row.Cells["Operation"].Value = "开始同步";
                    }
                    // Rows not in state 2 get an empty cell here, so a click on it falls through
                    // to loading the delete data.
                    row.Cells["LookDownload"].Value = DataConvert.ToInt(dr["state"]) == 2 ? "查看下载" : "";
                    row.Cells["ShopName"].Value = shopEntity.GetString("name");
                    row.Cells["SynchName"].Value = dr["synchName"].ToString();
                    //Remark用来保存contentType
                    row.Cells["Remark"].Value = dr["remark"].ToString();
                    row.Cells["StateName"].Value = this.synchDataController.GetSynchStateName(DataConvert.ToInt(dr["state"]));
                    row.Cells["State"].Value = dr["state"].ToString();
                    // An empty lastSynchTime shows as blank; any other value is shown in 24-hour
                    // yyyy-MM-dd HH:mm:ss form.
                    row.Cells["LastSynchTime"].Value = string.IsNullOrEmpty(dr["lastSynchTime"].ToString()) ? "" : DataConvert.ToDateTime(dr["lastSynchTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    // This raw id string is later handed unchanged to
                    // DownloadTaskListUCL.DisplaySynchTask.
                    row.Cells["downloadTaskIds"].Value = dr["downloadTaskIds"].ToString();
                }
            }
            dgvSynchData.ClearSelection();
            // The lower grid's items belonged to the record shown before, so it is emptied; the
            // shopId and contentType fields are not reset here.
            dgvDeleteData.Rows.Clear();
        }

        /// <summary>
        /// Loads the items flagged for deletion for one shop and content type, and records that
        /// pair in the fields.
        /// </summary>
        private void BindDeleteDataGridView(int shopId, int contentType)
        {
            dgvDeleteData.Rows.Clear();
            DataTable deleteData = this.synchDataController.GetSynchDeleteData(shopId, contentType);
            if (deleteData != null)
            {
                foreach (DataRow dr in deleteData.Rows)
                {
                    int index = dgvDeleteData.Rows.Add();
                    DataGridViewRow row = dgvDeleteData.Rows[index];
                    row.Cells["Id"].Value = dr["Id"];
                    row.Cells["ShopId"].Value = dr["ShopId"];
                    row.Cells["ContentType"].Value = dr["ContentType"];
                    row.Cells["ContentTypeName"].Value = dr["ContentTypeName"];
                    row.Cells["Content"].Value = dr["Content"];
                    // Only content types 1 and 22 get a 查看 link. The column's visibility applies
                    // to the whole grid, so every row of one load sets it to the same value.
                    if (contentType == 1 || contentType == 22)
                    {
                        dgvDeleteData.Columns["edit"].Visible = true;
                        row.Cells["edit"].Value = "查看";
                    }
                    else
                    {
                        dgvDeleteData.Columns["edit"].Visible = false;
                    }
                    row.Cells["del"].Value = "删除";
                    // The fields are set inside the loop. A table that is non-null but has no rows
                    // leaves the old values in place, while a null table resets both to 0.
                    this.shopId = shopId;
                    this.contentType = contentType;
                }
            }
            else
            {
                this.shopId = 0;
                this.contentType = 0;
            }
            dgvDeleteData.SortRowHeaderIndex();
            dgvDeleteData.ClearSelection();
        }

        /// <summary>
        /// Fires every 500 ms while enabled. It rereads the records for the selected shop and
        /// rewrites the cells of each grid row whose DataId matches. It neither adds new rows nor
        /// removes missing ones; only a rebind does that.
        /// </summary>
        private void tmrSynch_Tick(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(this.cmbShopSelector.SelectedValue);
            DataTable dataTable = this.synchDataController.GetShopSynchDataByShopId(shopId, SynchState);
            if (dataTable != null)
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Every data row is compared with every grid row, so the work per tick grows
                    // with the product of the two row counts.
                    foreach (DataGridViewRow row in dgvSynchData.Rows)
                    {
                        if (DataConvert.ToInt(row.Cells["DataId"].Value) == DataConvert.ToInt(dr["id"]))
                        {
                            var shopEntity = GetShopEntityByShopId(DataConvert.ToInt(dr["shopId"]));
                            row.Tag = shopEntity;
                            row.Cells["DataId"].Value = dr["id"].ToString();
                            if (SynchState == 0)
                            {
                                row.Cells["Operation"].Value = DataConvert.ToInt(dr["state"]) == 2 ? "取消同步" : "开始同步";
                            }
                            else
                            {
                                row.Cells["Operation"].Value = "开始同步";
                            }
                            row.Cells["LookDownload"].Value = DataConvert.ToInt(dr["state"]) == 2 ? "查看下载" : "";
                            row.Cells["ShopName"].Value = shopEntity.GetString("name");
                            row.Cells["SynchName"].Value = dr["synchName"].ToString();
                            //Remark用来保存contentType
                            row.Cells["Remark"].Value = dr["remark"].ToString();
                            row.Cells["StateName"].Value = this.synchDataController.GetSynchStateName(DataConvert.ToInt(dr["state"]));
                            row.Cells["State"].Value = dr["state"].ToString();
                            row.Cells["LastSynchTime"].Value = string.IsNullOrEmpty(dr["lastSynchTime"].ToString()) ? "" : DataConvert.ToDateTime(dr["lastSynchTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                            row.Cells["downloadTaskIds"].Value = dr["downloadTaskIds"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The shop id is read before BindShopComboBox resets the selection to index 0, and
        /// SelectCobItem then restores it. Resetting SynchState to 0 makes state-2 rows show the
        /// cancel link again.
        /// </summary>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(this.cmbShopSelector.SelectedValue);
            SynchState = 0;
            BindSynchDataGridViewByShopId(shopId);
            BindShopComboBox();
            FormUtil.SelectCobItem(cmbShopSelector, shopId.ToString());
            // Requires the control to sit directly in an FATabStripItem whose Tag is a
            // NodeInfoDTO; the casts yield null otherwise.
            var parTabStripItem = this.Parent as FATabStripItem;
            var nodeInfo = parTabStripItem.Tag as NodeInfoDTO;
            //开始同步和查询后，nodeInfo中的状态和同步状态会变
            nodeInfo.ShopId = shopId;
            // Passes the updated DTO back so the main view can select the node that matches the
            // searched shop.
            MainUCL.GetMainUCL().AutoSelectNode(nodeInfo);

        }

        /// <summary>
        /// Ticks every row's checkbox, including rows not currently visible on screen.
        /// </summary>
        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dgvDeleteData.Rows)
            {
                row.Cells["CheckBox"].Value = true;
            }
        }

        /// <summary>
        /// Convert.ToBoolean turns a null cell into false, so a checkbox that was never set becomes
        /// true.
        /// </summary>
        private void lnkRevert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dgvDeleteData.Rows)
            {
                row.Cells["CheckBox"].Value = !Convert.ToBoolean(row.Cells["CheckBox"].Value);
            }
        }

        /// <summary>
        /// Unticks every row; no data is changed.
        /// </summary>
        private void lnkClearSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dgvDeleteData.Rows)
            {
                row.Cells["CheckBox"].Value = false;
            }
        }

        /// <summary>
        /// Deletes every ticked row of the lower grid after the user confirms, in one controller
        /// call.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This check looks at ticked boxes. Which rows get deleted is decided by the
            // ticked boxes below.
            bool anyTicked = false;
            foreach (DataGridViewRow tickRow in dgvDeleteData.Rows)
            {
                if (DataConvert.ToBoolean(tickRow.Cells["CheckBox"].Value))
                {
                    anyTicked = true;
                    break;
                }
            }
            if (!anyTicked)
            {
                MessageBox.Show("请勾选需要删除的数据", "询问提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // The tick check above runs first, so the user who ticked rows but has no loaded
            // record gets no message at all.
            if (shopId == 0 || contentType == 0)
            {
                return;
            }
            if (DialogResult.OK == MessageBox.Show("你确定需要删吗?", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                List<DataGridViewRow> rowlist = new List<DataGridViewRow>();
                List<int> idlist = new List<int>();
                int id = 0;
                // Walks the rows backwards and collects ids and rows. The rows are removed only
                // after DeleteExpiredData returns, so if it throws the grid stays unchanged.
                for (int i = dgvDeleteData.Rows.Count - 1; i >= 0; i--)
                {
                    if (DataConvert.ToBoolean(dgvDeleteData.Rows[i].Cells["CheckBox"].Value))
                    {
                        id = DataConvert.ToInt(dgvDeleteData.Rows[i].Cells["Id"].Value);
                        idlist.Add(id);
                        rowlist.Add(dgvDeleteData.Rows[i]);
                    }
                }
                this.synchDataController.DeleteExpiredData(idlist, shopId, contentType);
                foreach (var row in rowlist)
                {
                    dgvDeleteData.Rows.Remove(row);
                }
                // When the last item is gone, SetSynchDeleteOK returns the record id. The matching
                // upper row is set to state 3 and 同步完成 locally, without rereading the data.
                if (dgvDeleteData.Rows.Count <= 0)
                {
                    //标记主数据同步完成
                    id = this.synchDataController.SetSynchDeleteOK(shopId, contentType);
                    foreach (DataGridViewRow row in dgvSynchData.Rows)
                    {
                        if (DataConvert.ToInt(row.Cells["DataId"].Value) == id)
                        {
                            row.Cells["State"].Value = 3;
                            row.Cells["StateName"].Value = "同步完成";
                        }
                    }
                    dgvSynchData.Refresh();
                }
                // Runs after every confirmed delete, whether or not the lower grid became empty.
                this.synchDataController.UpdateSynchState();
                dgvDeleteData.SortRowHeaderIndex();
            }
        }

        /// <summary>
        /// Header cells report an index of -1 and are ignored. The clicked column's name picks one
        /// of three actions.
        /// </summary>
        private void dgvSynchData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewRow dr = dgvSynchData.Rows[e.RowIndex];
            Entity shopEntity = dr.Tag as Entity;
            if (dgvSynchData.Columns[e.ColumnIndex].Name == "Operation")
            {
                string msg = string.Empty;
                #region 开始同步下载商品
                // For Amazon shops the sync opens directly. For other shops it first refuses to
                // start while a matching download task is working, waiting or ready.
                if (dr.Cells["Operation"].Value.ToString() == "开始同步")
                {
                    if (shopEntity != null)
                    {
                        //亚马逊
                        if (shopEntity.GetInt("sysId") == (int)SysInfoEnum.Amazon)
                        {
                            //增加需要用户确认
                            if (dr.Cells["SynchName"].Value.ToString() == "同步商品详情")
                            {
                                // Only the 同步商品详情 sync asks for confirmation; Cancel ends the
                                // handler with nothing changed.
                                DialogResult dialogResultMsg = MessageBox.Show("同步商品详情需要较长时间，并且同步后网店数据将覆盖本地数据,您确定要同步吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResultMsg == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            // Remark holds the content type and DataId holds the record id. A
                            // non-empty message that comes back is shown below.
                            msg = this.synchDataController.OpenSynchDownloadAmazon(shopEntity, Convert.ToInt32(dr.Cells["Remark"].Value), Convert.ToInt32(dr.Cells["DataId"].Value));
                        }
                        else
                        {
                            #region 检查是否有正在进行的下载任务
                            // The {0} and {1} placeholders are filled by GetFirstByWhere from its
                            // argument array, in order: the shop name from the grid and the
                            // content type from Remark.
                            string sql = "shopName={0} and contentType={1} and (downloadState=" + (int)DataProcessStateEnum.Working + " or downloadState=" + (int)DataProcessStateEnum.Wait + " or downloadState=" + (int)DataProcessStateEnum.Ready + ")";
                            Entity dtEntity = new Entity("sys_downloadTask");// sys_downloadTask
                            dtEntity = dtEntity.GetFirstByWhere(sql, new object[] { dr.Cells["ShopName"].Value.ToString(), DataConvert.ToInt(dr.Cells["Remark"].Value) });
                            if (dtEntity != null)
                            {
                                MessageBox.Show("当前需要同步的任务正在进行，请稍后同步！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            #endregion
                            //增加需要用户确认
                            if (dr.Cells["SynchName"].Value.ToString() == "同步商品详情")
                            {
                                DialogResult dialogResultMsg = MessageBox.Show("同步商品详情需要较长时间，并且同步后网店数据将覆盖本地数据,您确定要同步吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResultMsg == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            msg = this.synchDataController.OpenSynchDownload(shopEntity, Convert.ToInt32(dr.Cells["Remark"].Value), Convert.ToInt32(dr.Cells["DataId"].Value));
                        }

                    }
                }
                #endregion
                #region 取消
                else if (dr.Cells["Operation"].Value.ToString() == "取消同步")
                {
                    // A cancel is sent to the controller only after OK; dismissing the dialog
                    // leaves msg empty.
                    var dialogResult = MessageBox.Show("您确定要取消同步吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.OK)
                    {
                        msg = this.synchDataController.CloseSynchDownload(Convert.ToInt32(dr.Cells["DataId"].Value));
                    }
                }
                #endregion
                #region 删除
                else
                {
                    // Any other Operation text is treated like a click on a plain cell, and the
                    // delete data is loaded.
                    try
                    {
                        // Only rows whose State equals Synching load the lower grid; any other
                        // state just clears it. Failures are logged and shown, not thrown.
                        if (Convert.ToInt32(dr.Cells["State"].Value) == (int)SynchStateEnum.Synching)
                        {
                            int shopId = (dr.Tag as Entity).GetInt("id");
                            int contentType = Convert.ToInt32(dr.Cells["Remark"].Value);
                            BindDeleteDataGridView(shopId, contentType);
                        }
                        else
                        {
                            dgvDeleteData.Rows.Clear();
                        }
                    }
                    catch (Exception err)
                    {
                        ExceptionLog.WriteLog(err);
                        MessageBox.Show("获取删除数据失败：" + err.Message);
                    }
                }
                #endregion
                // The row's labels do not change here; they are updated only when the timer or a
                // rebind rereads the data.
                if (!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
            }
            else if (dgvSynchData.Columns[e.ColumnIndex].Name == "LookDownload")
            {
                #region 查看下载
                // Opens the download view, then expects the selected tab's first control to be a
                // DownloadTaskListUCL and hands it this row's task ids.
                if (dr.Cells["LookDownload"].Value.ToString() == "查看下载")
                {
                    MainUCL mainUCL = MainUCL.GetMainUCL();
                    NodeInfoDTO nodeInfo = new NodeInfoDTO();
                    nodeInfo.ShopOptType = NodeShopOptTypeEnum.Down;
                    if (shopEntity != null)
                    {
                        // The shop id for navigation is read from the entity's shopId field, while
                        // the delete branches read its id field.
                        nodeInfo.ShopId = shopEntity.GetInt("shopId");
                        nodeInfo.SysInfo = SysInfoGetter.GetSysInfo(shopEntity.GetInt("sysId"));
                    }
                    mainUCL.ManualSelectTab(nodeInfo);
                    FATabStripItem stripItem = mainUCL.faTabStrip.SelectedItem;
                    DownloadTaskListUCL downList = stripItem.Controls[0] as DownloadTaskListUCL;
                    downList.DisplaySynchTask(dr.Cells["downloadTaskIds"].Value.ToString());
                }
                #endregion
                #region 查看删除数据
                else
                {
                    // An empty LookDownload cell behaves the same as clicking a plain cell.
                    try
                    {
                        if (Convert.ToInt32(dr.Cells["State"].Value) == (int)SynchStateEnum.Synching)
                        {
                            int shopId = (dr.Tag as Entity).GetInt("id");
                            int contentType = Convert.ToInt32(dr.Cells["Remark"].Value);
                            BindDeleteDataGridView(shopId, contentType);
                        }
                        else
                        {
                            dgvDeleteData.Rows.Clear();
                        }
                    }
                    catch (Exception err)
                    {
                        ExceptionLog.WriteLog(err);
                        MessageBox.Show("获取删除数据失败：" + err.Message);
                    }
                }
                #endregion
            }
            else
            {
                #region 查看删除数据
                // Clicks on any other column load or clear the lower grid based on the row's
                // State.
                try
                {
                    if (Convert.ToInt32(dr.Cells["State"].Value) == (int)SynchStateEnum.Synching)
                    {
                        int shopId = (dr.Tag as Entity).GetInt("id");
                        int contentType = Convert.ToInt32(dr.Cells["Remark"].Value);
                        BindDeleteDataGridView(shopId, contentType);
                    }
                    else
                    {
                        dgvDeleteData.Rows.Clear();
                    }
                }
                catch (Exception err)
                {
                    ExceptionLog.WriteLog(err);
                    MessageBox.Show("获取删除数据失败："+ err.Message);
                }
                #endregion
            }
        }

        /// <summary>
        /// 改变定时器的状态
        /// </summary>
        /// <param name="isEnabled"></param>
        public void ChangeTimerEnable(bool isEnabled)
        {
            // Lets the host pause or resume the timer's polling.
            tmrSynch.Enabled = isEnabled;
        }


        #region ITabUCL 成员

        public NetShopEngine.SysInfoEnum GetSysId()
        {
            // This tab always reports the Client system id.
            return SysInfoEnum.Client;
        }

        #endregion

        #region ISynchList 成员

        /// <summary>
        /// Sets SynchState from the DTO before binding, so the Operation labels follow the node's
        /// state. The combo box is rebound afterwards and then reselected by shop id.
        /// </summary>
        public void InitializeForSelect(NodeInfoDTO dto)
        {
            int shopId = dto.ShopId;
            var synchState = dto.SynchState;
            SynchState = (int)synchState;
            BindSynchDataGridViewByShopId(shopId);
            BindShopComboBox();
            FormUtil.SelectCobItem(cmbShopSelector, shopId.ToString());
        }
        /// <summary>
        /// 内部刷新当前Tab，延用查询方法
        /// </summary>
        public void RefreshTab()
        {
            // Unlike a search, this keeps the current SynchState and does not notify the main
            // view.
            int shopId = DataConvert.ToInt(this.cmbShopSelector.SelectedValue);
            BindSynchDataGridViewByShopId(shopId);
            BindShopComboBox();
            FormUtil.SelectCobItem(cmbShopSelector, shopId.ToString());
        }
        #endregion

        /// <summary>
        /// Handles the 查看 and 删除 links in the lower grid.
        /// </summary>
        private void dgvDeleteData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // 查看 opens the product editor only for Product and ProductDetail; for other types the
            // click does nothing. The row's Id is passed as the product id.
            if (dgvDeleteData.Columns[e.ColumnIndex].Name == "edit" && dgvDeleteData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "查看")
            {
                int shopId = DataConvert.ToInt(dgvDeleteData.Rows[e.RowIndex].Cells["shopId"].Value);
                ContentTypeEnum contentType = ContentTypeGetter.GetContentType(dgvDeleteData.Rows[e.RowIndex].Cells["contentType"].Value);
                //拆分商品，如果有主商品ID，显示主商品，否则就显示当前商品
                if (contentType == ContentTypeEnum.Product || contentType == ContentTypeEnum.ProductDetail)
                {
                    int masterId = Convert.ToInt32(dgvDeleteData.Rows[e.RowIndex].Cells["Id"].Value);
                    EditProductInfoForm editProduct = new EditProductInfoForm(true);
                    editProduct.FillControl(shopId, masterId);
                    editProduct.ShowDialog();
                }
                return;
            }
            if (dgvDeleteData.Columns[e.ColumnIndex].Name == "del")
            {
                #region 删除
                if (dgvDeleteData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "删除")
                {
                    // A single delete needs a loaded record, the same as the batch delete.
                    if (shopId == 0 || contentType == 0)
                    {
                        return;
                    }
                    if (DialogResult.OK == MessageBox.Show("您确定要删除选中的数据吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        List<int> idlist = new List<int>();
                        // This id goes to the controller before the row is removed, so a failing
                        // call leaves the row in the grid.
                        int id = Renrafen.CommonUtil.DataConvert.ToInt(dgvDeleteData.Rows[e.RowIndex].Cells["Id"].Value);
                        idlist.Add(id);
                        this.synchDataController.DeleteExpiredData(idlist, shopId, contentType);
                        dgvDeleteData.Rows.Remove(dgvDeleteData.Rows[e.RowIndex]);
                    }
                }
                #endregion
                // Checked after any click on the del column, even after a cancelled confirmation,
                // and it then marks the record done exactly as the batch delete does.
                if (dgvDeleteData.Rows.Count == 0)
                {
                    //标记主数据同步完成
                    int id = this.synchDataController.SetSynchDeleteOK(shopId, contentType);
                    foreach (DataGridViewRow row in dgvSynchData.Rows)
                    {
                        if (DataConvert.ToInt(row.Cells["DataId"].Value) == id)
                        {
                            row.Cells["State"].Value = 3;
                            row.Cells["StateName"].Value = "同步完成";
                        }
                    }
                    dgvSynchData.Refresh();
                }
                this.synchDataController.UpdateSynchState();
                dgvDeleteData.SortRowHeaderIndex();
            }
        }

        #region 按删除数据列表List数据选中时的批量删除操作
        /// <summary>
        /// Reuses the button handler, so the menu item deletes the ticked rows.
        /// </summary>
        private void tsMenuItemRemoveAllMsg_Click(object sender, EventArgs e)
        {
            btnDelete_Click(sender,e);
        }
        #endregion

        #region 如何同步
        private void linkBtnSycn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the help URL from config, appends the current user's Sequence as secId, and
            // opens it in a new browser tab.
            string url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToSycn");
            url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            var mainUCL = MainUCL.GetMainUCL();
            mainUCL.CreateNewTabOfWebBrowser(url, false);
        }
        #endregion
        #region 桌面末删除快捷菜单
        /// <summary>
        /// Runs each time the menu opens, so the item's visibility follows the grid's selection at
        /// that moment.
        /// </summary>
        private void contextMenuDel_Opening(object sender, CancelEventArgs e)
        {
            // The batch delete item is offered only when rows are highlighted.
            if(dgvDeleteData.SelectedRows.Count>0)
                tsMenuItemRemoveAllMsg.Visible = true;
            else
                tsMenuItemRemoveAllMsg.Visible = false;
        }
        #endregion
    }
}
