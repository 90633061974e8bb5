/*
 * Shows download tasks in a grid, with shop, content type and state filters above it and a tab
 * area below for the selected task's details or running download messages. The constructor builds
 * the controls and fills the filter combos. InitializeUCLByTaskType stores the tree node and
 * builds downloadTaskListDTO, which BindingGrid hands to the controller to get a full task table
 * for BindGrid to rebuild the grid from. A 500 ms timer then sends the ids of the on-screen rows
 * to the controller. RefreshGrid patches changed cells, appends or updates tasks whose state
 * moved, and removes rows the controller lists for removal. Task actions set the controller's Exc
 * properties and pass the selected ids to a WaitExcFinishForm; the shared inExc flag keeps bind
 * and refresh from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 下载任务 
    /// </summary>
    public partial class DownloadTaskListUCL : BaseUC, ITabUCL
    {
        /// <summary>
        /// When true, dgvDownloadTastList_SelectionChanged returns at once, skipping both the
        /// detail panel update and the recalculation of which menu items and toolbar buttons are
        /// enabled.
        /// </summary>
        bool isReverseSelect = false;//是否进行反转选择

        /// <summary>
        /// 下载任务信息传输对象
        /// </summary>
        public DownloadTaskListDTO downloadTaskListDTO;

        /// <summary>
        /// 下载任务控制器
        /// </summary>
        private DownloadTaskListController downloadTaskListPresenter;

        /// <summary>
        /// 节点信息传输对象
        /// </summary>
        private NodeInfoDTO nodeInfoDTO;

        /// <summary>
        /// 主界面
        /// </summary>
        private MainUCL mainUCL;

        /// <summary>
        /// 主窗体
        /// </summary>
        private MainForm mainFrom;

        /// <summary>
        /// 自定义数据库dataGridView
        /// </summary>
        private MyDataGridViewWithCheckBox myDataGrid;

        /// <summary>
        /// 是否为查询
        /// </summary>
        private bool isSearch = false;
        
        /// <summary>
        /// 是否正在执行
        /// </summary>
        private bool inExc = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DownloadTaskListUCL()
        {
            // Must run first: every control used below, including the grid that gets its checkbox
            // column on the next line, is created inside InitializeComponent.
            InitializeComponent();

            //增加复选框按钮
            dgvDownloadTastList.AddCheckBoxColumn();

            // The main form is fetched once and kept; ChangeTimerEnable and AfterRefreshGrid write
            // the current-operation status text through it.
            mainFrom = MainForm.GetMainForm();
            // One controller serves every action of this control. Each action overwrites its
            // ExcCode, ExcText, ExcName and CurOpereateInfo before handing it to a
            // WaitExcFinishForm, so those properties only describe the most recent action.
            downloadTaskListPresenter = new DownloadTaskListController();
            mainUCL = MainUCL.GetMainUCL();
            // Fills the shop, content type and state combos now, so that later reads of their
            // selected values (for example in InitializeUCLByTaskType and tsbNew_Click) find bound
            // data.
            AfterOnLoad();

            // Second reference to the same grid, used only by the select all, reverse select and
            // clear select menu handlers.
            myDataGrid = dgvDownloadTastList;

            // When the detail control raises MessageRunSend, MessageRunSend below removes the task
            // row whose id matches the event argument.
            downloadDetailUCL1.MessageRunSend += new DownloadDetailUCL.MessageEventHandler(MessageRunSend);
        }

        private void DownloadTaskListUCL_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 改变timer的可见性
        /// </summary>
        /// <param name="enable">可见性</param>
        public void ChangeTimerEnable(bool enable)
        {
            // The timer drives all polling: while it is disabled, no refresh requests reach the
            // controller and the grid stops updating.
            tmrDownload.Enabled = enable;
            if (!enable)
            {
                // On disable, the status text on the main form and the message box are both
                // emptied, so text from the last poll does not stay on screen after polling stops.
                mainFrom.SetCurOpeInfo("");
                txbDownloadMsg.Text = "";
                txbDownloadMsg.Clear();
            }
        }

        #region BindingControls

        /// <summary>
        /// 绑定网店列表
        /// </summary>
        private void BindShopList()
        {
            IList<Entity> shopList;
            IList<Renrafen.CommonUtil.Bean> beans;
            string displayMember;
            string valueMember;
            ImageList imageList;
            // One call returns the raw shop entities, the display beans, the member names to bind
            // with and the image list for the owner-drawn combo.
            GetShopListData(out shopList, out beans, out displayMember
                , out valueMember, out imageList);

            // The raw entity list is parked in Tag; tsbtnSearch_Click later casts Tag to
            // List<Entity> to find the chosen shop's sysId, so whatever is stored here has to be a
            // List<Entity>.
            cmbShopName.Tag = shopList;
            // DataSource is set before DisplayMember, ValueMember and the image list;
            // SelectedValue reads the bean's value member afterwards.
            cmbShopName.DataSource = beans;
            cmbShopName.DisplayMember = displayMember;
            cmbShopName.ValueMember = valueMember;
            cmbShopName.ImageList = imageList;

            // Selects the first shop whenever the list has entries; an empty shop list leaves the
            // combo with no selection.
            if (cmbShopName.Items.Count >= 1)
            {
                cmbShopName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 绑定数据类型下拉列表
        /// </summary>
        private void BindContentType()
        {
            // Index 0 is the catch-all entry with an empty value; ClearQueryCondition resets the
            // combo to that index, and the empty string is what then goes into
            // downloadTaskListDTO.ContentType.
            IList<Renrafen.CommonUtil.Bean> beans = new List<Renrafen.CommonUtil.Bean>();
            beans.Add(new Renrafen.CommonUtil.Bean("全部", ""));
            // Each remaining entry pairs the display name from ContentTypeGetter with the enum's
            // integer written as a string, which is the form later read back through
            // GetCobSelectedItemValue.
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.分类), Convert.ToString((int)ContentTypeEnum.分类)));
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.品牌), Convert.ToString((int)ContentTypeEnum.品牌)));
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.属性), Convert.ToString((int)ContentTypeEnum.属性)));
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.产地), Convert.ToString((int)ContentTypeEnum.产地)));
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.尺寸), Convert.ToString((int)ContentTypeEnum.尺寸)));
            beans.Add(new Renrafen.CommonUtil.Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.商品), Convert.ToString((int)ContentTypeEnum.商品)));
            cmbContentType.DataSource = beans;
            // "Name" and "Value" are the Bean property names the combo binds its text and value
            // to.
            cmbContentType.DisplayMember = "Name";
            cmbContentType.ValueMember = "Value";
        }

        /// <summary>
        /// 绑定下载任务列表的四个状态
        /// </summary>
        private void BindDownloadState()
        {
            IList<Bean> beans = new List<Bean>();
            // The four entries hold the node state enum values as integer strings. QueryTask
            // parses the selected value and maps 0, 1, 2 and 3 back to 明细下载, 正在下载, 已完成 and 已失败, so
            // the enum's integers and this mapping must stay in agreement.
            beans.Add(new Bean(NodeDownloadStateGetter.GetNodeDownloadStateName(NodeDownloadStateEnum.明细下载), Convert.ToString((int)NodeDownloadStateEnum.明细下载)));
            beans.Add(new Bean(NodeDownloadStateGetter.GetNodeDownloadStateName(NodeDownloadStateEnum.正在下载), Convert.ToString((int)NodeDownloadStateEnum.正在下载)));
            beans.Add(new Bean(NodeDownloadStateGetter.GetNodeDownloadStateName(NodeDownloadStateEnum.已完成), Convert.ToString((int)NodeDownloadStateEnum.已完成)));
            beans.Add(new Bean(NodeDownloadStateGetter.GetNodeDownloadStateName(NodeDownloadStateEnum.已失败), Convert.ToString((int)NodeDownloadStateEnum.已失败)));

            // ClearQueryCondition selects an entry by assigning this same integer-string form to
            // SelectedValue.
            cmbDownloadState.DataSource = beans;
            cmbDownloadState.DisplayMember = "Name";
            cmbDownloadState.ValueMember = "Value";
        }
        #endregion
        /// <summary>
        /// 绑定下载任务列表页面
        /// </summary>
        /// <param name="nodeInfoDTO">节点信息传输对象</param>
        public void InitializeUCLByTaskType(NodeInfoDTO nodeInfoDTO)
        {
            // Kept for later use: SelectionChanged passes its SysInfo to the detail control, and
            // the restart action edits it and reselects the tree node.
            this.nodeInfoDTO = nodeInfoDTO;
            NodeDownloadStateEnum taskType = nodeInfoDTO.DownloadState;
            // tsbtnSearch_Click holds isSearch true only around its UpdateTab call, so while a
            // search is switching tabs the combos keep what the user picked instead of being reset
            // to the node's values.
            if (!isSearch)
            {
                ClearQueryCondition(nodeInfoDTO);
            }
            // Column visibility, the detail control's menu items and this control's own menu items
            // are all set from the node's state before any data is bound.
            ChangeColumnsVisibleByTaskType(taskType);
            downloadDetailUCL1.ChangeToolStripMenuItemsVisibleByTaskType(taskType);
            ChangeToolStripMenuItemsVisibleByTaskType(taskType);

            // A fresh DTO replaces the previous one. Nothing is bound here: BindingGrid and the
            // timer tick both read the DTO built on these lines, so this method must have run
            // before either of them uses it.
            downloadTaskListDTO = new DownloadTaskListDTO();
            downloadTaskListDTO.TaskType = taskType;
            downloadTaskListDTO.ShopId = nodeInfoDTO.ShopId.ToString();
            // Read after ClearQueryCondition, so the content type is either the reset catch-all
            // entry or the user's choice kept during a search.
            downloadTaskListDTO.ContentType = DataConvert.ToString(cmbContentType.GetCobSelectedItemValue());
        }

        /// <summary>
        /// 设置列是否可见
        /// </summary>
        /// <param name="taskType">任务类型</param>
        private void ChangeColumnsVisibleByTaskType(NodeDownloadStateEnum taskType)
        {
            // Only four columns are toggled. The completed view shows completed time and hides
            // create time and the failure reason; the other three views show create time and
            // failure reason and hide completed time. A state outside these four cases leaves the
            // columns as they were.
            switch (taskType)
            {
                case NodeDownloadStateEnum.明细下载:
                    dgvDownloadTastList.Columns["elapsedTime"].Visible = true;
                    dgvDownloadTastList.Columns["createTime"].Visible = true; ;
                    dgvDownloadTastList.Columns["completedTime"].Visible = false;
                    dgvDownloadTastList.Columns["downloadFailMsg"].Visible = true;
                    break;
                case NodeDownloadStateEnum.已失败:
                    dgvDownloadTastList.Columns["elapsedTime"].Visible = true;
                    dgvDownloadTastList.Columns["createTime"].Visible = true; ;
                    dgvDownloadTastList.Columns["completedTime"].Visible = false;
                    dgvDownloadTastList.Columns["downloadFailMsg"].Visible = true;
                    break;
                case NodeDownloadStateEnum.已完成:
                    dgvDownloadTastList.Columns["elapsedTime"].Visible = true;
                    dgvDownloadTastList.Columns["createTime"].Visible = false;
                    dgvDownloadTastList.Columns["completedTime"].Visible = true;
                    dgvDownloadTastList.Columns["downloadFailMsg"].Visible = false;
                    break;
                case NodeDownloadStateEnum.正在下载:
                    dgvDownloadTastList.Columns["elapsedTime"].Visible = true;
                    dgvDownloadTastList.Columns["createTime"].Visible = true; ;
                    dgvDownloadTastList.Columns["completedTime"].Visible = false;
                    dgvDownloadTastList.Columns["downloadFailMsg"].Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 相关联的工具条按钮可见性根据任务状态改变
        /// </summary>
        /// <param name="taskType">任务类型</param>
        private void ChangeToolStripMenuItemsVisibleByTaskType(NodeDownloadStateEnum taskType)
        {
            // The menu is shaped per tree node state: clear-all and revert are hidden in every
            // case handled here, restart shows only for 明细下载 and 已完成, new task is hidden for 已完成
            // and 已失败, begin and stop are hidden only for 已完成, and delete shows everywhere.
            switch (taskType)
            {
                case NodeDownloadStateEnum.明细下载:
                    tsMenuNewTask.Visible = true;
                    tsMenuBeginTask.Visible = true;
                    tsMenuStopTask.Visible = true;
                    tsMenuDeleteTask.Visible = true;
                    tsMenuClearAllTasks.Visible = false;
                    tsMenuRevertTask.Visible = false;
                    tsMenuRestartTask.Visible = true;
                    break;
                case NodeDownloadStateEnum.正在下载:
                    tsMenuNewTask.Visible = true;
                    tsMenuBeginTask.Visible = true;
                    tsMenuStopTask.Visible = true;
                    tsMenuDeleteTask.Visible = true;
                    tsMenuClearAllTasks.Visible = false;
                    tsMenuRevertTask.Visible = false;
                    tsMenuRestartTask.Visible = false;
                    break;
                case NodeDownloadStateEnum.已完成:
                    tsMenuNewTask.Visible = false;
                    tsMenuBeginTask.Visible = false;
                    tsMenuStopTask.Visible = false;
                    tsMenuDeleteTask.Visible = true;
                    tsMenuClearAllTasks.Visible = false;
                    tsMenuRevertTask.Visible = false;
                    tsMenuRestartTask.Visible = true;
                    break;
                case NodeDownloadStateEnum.已失败:
                    tsMenuNewTask.Visible = false;
                    tsMenuBeginTask.Visible = true;
                    tsMenuStopTask.Visible = true;
                    tsMenuDeleteTask.Visible = true;
                    tsMenuClearAllTasks.Visible = false;
                    tsMenuRevertTask.Visible = false;
                    tsMenuRestartTask.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 有关联的工具条的菜单随状态变化而改变
        /// </summary>
        private void ChangeCorrelativeControlsEnableByDownloadState()
        {
            // Single entry point used by selection changes, binding and refreshing; it only
            // forwards to the enablement logic below.
            ChangeToolStripMenuItemsEnableByDownloadState();
        }

        /// <summary>
        /// 工作条按钮可用性改变，依照下载任务列表的状态
        /// 列表无行，所有按钮都不可用
        /// 一行，从行的状态推导出按钮的可用性
        /// 多行，按所选行的状态决定开始、暂停和重新下载是否可用
        /// </summary>
        private void ChangeToolStripMenuItemsEnableByDownloadState()
        {
            // With no row selected, every task action is disabled; only the new-task menu item and
            // toolbar button, set at the end of the method, stay enabled.
            if (dgvDownloadTastList.SelectedRows.Count == 0)
            {
                this.tsMenuBeginTask.Enabled = false;
                this.tsMenuStopTask.Enabled = false;
                this.tsMenuDeleteTask.Enabled = false;
                this.tsMenuRevertTask.Enabled = false;
                this.tsMenuRestartTask.Enabled = false;
                this.tsMenuDisplayTaskConditions.Enabled = false;

                this.tsDel.Enabled = false;
                this.tsStop.Enabled = false;
                this.tsStar.Enabled = false;
            }
            else
            {
                if (dgvDownloadTastList.SelectedRows.Count == 1)
                {
                    // Exactly one row selected: the buttons follow that single row's state.
                    DataGridViewRow row = dgvDownloadTastList.SelectedRows[0];

                    // Delete and revert are always available for one selected row, whatever its
                    // state.
                    this.tsMenuDeleteTask.Enabled = true;
                    this.tsMenuRevertTask.Enabled = true;
                    this.tsDel.Enabled = true;
                    
                    // The raw content type is read from the hidden column, not from the display
                    // text, because BindGrid may show "商品" or "抓取商品" there instead of the enum's
                    // own name.
                    ContentTypeEnum contentType = ContentTypeGetter.GetContentType(row.Cells["contentType_Hide"].Value);
                    // taskName can be null in a row, so it defaults to an empty string before the
                    // prefix test below.
                    string rowContent = "";
                    if (dgvDownloadTastList.SelectedRows[0].Cells["taskName"].Value != null)
                    {
                        rowContent = dgvDownloadTastList.SelectedRows[0].Cells["taskName"].Value.ToString();
                    }
                    // Viewing the task conditions is blocked for grab-goods tasks, detected either
                    // by content type or by a task name that starts with "(抓取商品)", and for goods
                    // detail tasks.
                    if (contentType == ContentTypeEnum.抓取商品 || rowContent.IndexOf("(抓取商品)") == 0
                        || contentType == ContentTypeEnum.商品详情)
                    {
                        this.tsMenuDisplayTaskConditions.Enabled = false;
                    }
                    else
                    {
                        this.tsMenuDisplayTaskConditions.Enabled = true;
                    }

                    // The state comes from the hidden integer column. The cases fall into three
                    // groups: queued or downloading rows allow only stop; data processing, failed
                    // or cancelled rows allow only begin; completed rows allow only restart.
                    switch (DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value)))
                    {
                        case DownloadStateEnum.队列等待中:
                            tsMenuBeginTask.Enabled = false;
                            tsMenuStopTask.Enabled = true;

                            this.tsStar.Enabled = false;
                            this.tsStop.Enabled = true;
                            tsMenuRestartTask.Enabled = false;
                            break;

                        case DownloadStateEnum.主任务下载中:
                            tsMenuBeginTask.Enabled = false;
                            tsMenuStopTask.Enabled = true;
                            tsMenuRestartTask.Enabled = false;
                            this.tsStar.Enabled = false;
                            this.tsStop.Enabled = true;
                            break;
                        case DownloadStateEnum.明细下载中:
                            tsMenuBeginTask.Enabled = false;
                            tsMenuStopTask.Enabled = true;
                            tsMenuRestartTask.Enabled = false;
                            this.tsStar.Enabled = false;
                            this.tsStop.Enabled = true;
                            break;
                        case DownloadStateEnum.数据处理中:
                            tsMenuBeginTask.Enabled = true;
                            tsMenuStopTask.Enabled = false;
                            tsMenuRestartTask.Enabled = false;

                            this.tsStar.Enabled = true;
                            this.tsStop.Enabled = false;
                            break;
                        case DownloadStateEnum.已完成:
                            tsMenuBeginTask.Enabled = false;
                            tsMenuStopTask.Enabled = false;
                            tsMenuRestartTask.Enabled = true;

                            this.tsStar.Enabled = false;
                            this.tsStop.Enabled = false;
                            break;

                        case DownloadStateEnum.下载失败:
                            tsMenuBeginTask.Enabled = true;
                            tsMenuStopTask.Enabled = false;

                            this.tsStar.Enabled = true;
                            this.tsStop.Enabled = false;
                            break;

                        case DownloadStateEnum.已取消:
                            tsMenuBeginTask.Enabled = true;
                            tsMenuStopTask.Enabled = false;

                            this.tsStar.Enabled = true;
                            this.tsStop.Enabled = false;
                            break;
                        // An unrecognised state disables both begin and stop.
                        default:
                            tsMenuBeginTask.Enabled = false;
                            tsMenuStopTask.Enabled = false;

                            this.tsStar.Enabled = false;
                            this.tsStop.Enabled = false;
                            break;
                    }
                }
                else
                {
                    // Several rows selected: each action is enabled if at least one selected row
                    // allows it. Example: one completed row plus one failed row enables restart
                    // and begin but leaves stop disabled.
                    bool canBeginDownload = false;
                    bool canStopDownload = false;
                    bool canRestartDownload = false;
                    foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
                    {
                        // The state conversion is repeated in every comparison; each row lands in
                        // at most one of the three groups.
                        if (DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.已完成)
                        {
                            //已完成的，可以重新下载
                            canRestartDownload = true;
                        }
                        else if (DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.下载失败
                            || DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.数据处理中
                            || DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.已取消)
                        {
                            canBeginDownload = true;
                        }
                        else if (DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.明细下载中
                            || DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.主任务下载中
                            || DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                            == DownloadStateEnum.队列等待中)
                        {
                            canStopDownload = true;
                        }
                    }

                    if (canBeginDownload)
                    {
                        tsMenuBeginTask.Enabled = true;

                        this.tsStar.Enabled = true;
                    }
                    else
                    {
                        tsMenuBeginTask.Enabled = false;
                        this.tsStar.Enabled = false;
                    }


                    if (canStopDownload)
                    {
                        tsMenuStopTask.Enabled = true;

                        this.tsStop.Enabled = true;
                    }
                    else
                    {
                        tsMenuStopTask.Enabled = false;
                        this.tsStop.Enabled = false;
                    }

                    if (canRestartDownload)
                    {
                        tsMenuRestartTask.Enabled = true;
                    }
                    else
                    {
                        tsMenuRestartTask.Enabled = false;
                    }

                    // Delete and revert stay enabled for any multi-row selection, and viewing
                    // conditions is always disabled because that dialog works on a single task.
                    tsMenuDeleteTask.Enabled = true;
                    tsMenuRevertTask.Enabled = true;
                    tsMenuDisplayTaskConditions.Enabled = false;

                    this.tsDel.Enabled = true;
                }
                
            }

            // New task is enabled in every branch, including an empty selection.
            tsMenuNewTask.Enabled = true;


            this.tsbNew.Enabled = true;
        }

        /// <summary>
        /// 绑定下载任务列表
        /// </summary>
        public void BindingGrid()
        {
            DataTable dtDownloadTask = null;

            // The controller builds the full task table from downloadTaskListDTO; AfterBindingGrid
            // then guards the rebuild with inExc.
            dtDownloadTask = downloadTaskListPresenter.OnBindingGrid(downloadTaskListDTO);

            AfterBindingGrid(dtDownloadTask);
        }

        /// <summary>
        /// 绑定内容表格列表
        /// </summary>
        /// <param name="dtDownloadTask">下载任务表</param>
        private void BindGrid(DataTable dtDownloadTask)
        {
            // Rows whose downloadState is 2 go first, in table order, followed by every other row
            // sorted ascending by state. Example: states 5, 2, 0, 2 come out as 2, 2, 0, 5.
            IList<DataRow> dtWaitDownload = dtDownloadTask.Select("downloadState = 2");
            IList<DataRow> dtOthers = dtDownloadTask.Select("downloadState <> 2", "downloadState asc");
            // Clone copies only the schema. Rows are copied through ItemArray into new rows
            // because a DataRow that already belongs to one DataTable cannot be added to another.
            DataTable dtOrderDownloadTask = dtDownloadTask.Clone();//需要给DataTable建新表
            
            if (dtWaitDownload.Count > 0)
            {
                foreach (DataRow drow in dtWaitDownload)
                {
                    DataRow newRow = dtOrderDownloadTask.NewRow();
                    newRow.ItemArray = drow.ItemArray;//把查询出来的DataRow插入到之前新建的DataTable
                    dtOrderDownloadTask.Rows.Add(newRow);
                }
            }

            if (dtOthers.Count > 0)
            {
                foreach (DataRow drow in dtOthers)
                {
                    DataRow newRow = dtOrderDownloadTask.NewRow();
                    newRow.ItemArray = drow.ItemArray;//把查询出来的DataRow插入到之前新建的DataTable
                    dtOrderDownloadTask.Rows.Add(newRow);
                }
            }
            dtDownloadTask = dtOrderDownloadTask;
            if (dtDownloadTask == null)
            {
                return;
            }
            
            // A bind is a full rebuild: every existing grid row is dropped and recreated from the
            // ordered table.
            if (dgvDownloadTastList.Rows.Count > 0)
            {
                dgvDownloadTastList.Rows.Clear();
            }

            Image imageShop = null;
            Image imageState = null;
            foreach (DataRow item in dtDownloadTask.Rows)
            {
                // The shop icon is chosen from the row's sysId and is never null (see
                // GetImageBySysId).
                imageShop = GetImageBySysId(DataConvert.ToInt(item["sysId"]));

                // Rows.Add() appends one empty row and returns its index; its cells are then
                // filled by column name, so renaming a designer column breaks these lines.
                int rowIndex = dgvDownloadTastList.Rows.Add();
                DataGridViewRow row = dgvDownloadTastList.Rows[rowIndex];
                row.Cells["id"].Value = item["id"].ToString();
                row.Cells["shopName"].Value = item["shopName"].ToString();
                row.Cells["shopId"].Value = item["shopId"].ToString();
                row.Cells["picShop"].Value = imageShop;
                // When the content type's name is "抓取商品", the display text is "抓取商品" only if the
                // task name contains it and "商品" otherwise. The hidden column on the line after
                // keeps the raw value either way.
                if (ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter
                    .GetContentType(item["contentType"].ToString())) == "抓取商品")
                {
                    if (item["taskName"].ToString().Contains("抓取商品"))
                    {
                        row.Cells["contentType"].Value = "抓取商品";
                    }
                    else
                    {
                        row.Cells["contentType"].Value = "商品";
                    }
                }
                else
                {
                    row.Cells["contentType"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter
                        .GetContentType(item["contentType"].ToString()));
                }
                row.Cells["contentType_Hide"].Value = item["contentType"].ToString();
                row.Cells["taskName"].Value = item["taskName"].ToString();

                if (item["elapsedTime"] == DBNull.Value)
                {
                    item["elapsedTime"] = 0;
                }

                double time = Convert.ToDouble(item["elapsedTime"]);

                row.Cells["elapsedTime"].Value = TimeSpan.FromSeconds(time);
                // The state is stored three ways: the hidden integer that other methods switch on,
                // the text from DownloadStateDictionary, and the icon further down.
                DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(item["downloadState"].ToString());
                row.Cells["downloadState_Hide"].Value = DataConvert.ToInt(downloadState);
                row.Cells["downloadState"].Value = DownloadStateDictionary.Instance[downloadState];

                imageState = GetImageByDownloadState(downloadState);
                row.Cells["picDownloadState"].Value = imageState;
                row.Cells["detailCreated"].Value = item["detailCreated"].ToString();
                // An empty create time shows as an empty cell instead of being converted;
                // completed time is handled the same way below.
                if (!string.IsNullOrEmpty(item["createTime"].ToString()))
                {
                    row.Cells["createTime"].Value = DataConvert.ToDateTime(item["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    row.Cells["createTime"].Value = "";
                }
                if (!string.IsNullOrEmpty(item["completedTime"].ToString()))
                {
                    row.Cells["completedTime"].Value = DataConvert.ToDateTime(item["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    row.Cells["completedTime"].Value = "";
                }
                // The remark value goes into the cell as the raw column object, not as a string.
                row.Cells["remark"].Value = item["remark"];
                row.Cells["downloadFailMsg"].Value = item["downloadFailMsg"].ToString();
            }

            this.dgvDownloadTastList.SortRowHeaderIndex();

            this.dgvDownloadTastList.ClearSelection();

            // The branch depends on the selected tab's Text, so changing the designer's tab
            // captions to anything other than "下载明细" and "下载消息" silently disables the detail and
            // message updates.
            if (this.tabCtlDownload.SelectedTab.Text == "下载明细")
            {
                //将选中行的信息联动到明细列表
                if (dgvDownloadTastList.SelectedRows.Count > 0)
                {
                    downloadDetailUCL1.RefreshGrid(DownloadStateGetter.GetDownloadState(dgvDownloadTastList.SelectedRows[0].Cells["downloadState_Hide"].Value), 
                        dgvDownloadTastList.SelectedRows[0].Cells["shopId"].Value.ToString());
                }
            }
            else if (this.tabCtlDownload.SelectedTab.Text == "下载消息")
            {
                //显示下载消息
                ShowDownloadMsg();
            }
        }
        #region 获得图片

        /// <summary>
        /// 获得网店图片
        /// </summary>
        /// <param name="sysId">网店系统编号</param>
        /// <returns>网店图片</returns>
        private Image GetImageBySysId(int sysId)
        {
            // A shop with no system gets a 1×1 blank bitmap, as does any unmatched system value in
            // the default case, so the image cell never receives null.
            if (sysId == (int)SysInfoEnum.无)
            {
                return new Bitmap(1, 1);
            }
            // Each known system value maps to a fixed resource image.
            SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(sysId);
            switch (sysInfo)
            {
                case SysInfoEnum.淘宝:
                    return Properties.Resources.taobao;
                case SysInfoEnum.拍拍:
                    return Properties.Resources.ralsavel;
                case SysInfoEnum.QQ网购:
                    return Properties.Resources.ObdeVio;
                case SysInfoEnum.亚马逊中国:
                    return Properties.Resources.amazon;
                case SysInfoEnum.品聚:
                    return Properties.Resources.品聚ICO;
                default:
                    return new Bitmap(1, 1);
            }
        }
        #endregion

        /// <summary>
        /// 每0.5秒进行一次刷新或绑定
        /// </summary>
        private void tmrDownload_Tick(object sender, EventArgs e)
        {
            // Built below as a comma-joined list of the ids of the on-screen rows. Example:
            // displayed rows with ids 17, 18 and 21 give "17,18,21". On an empty grid it stays
            // null.
            string taskIds = null;
            int firstRow = 0;
            int lastRow = 0;

            // GetFirstRow returns -1 when no row is displayed. On an empty grid the controller is
            // still asked, so that new tasks get bound; otherwise nothing is requested on this
            // tick. Rows hidden by DisplaySynchTask are not Displayed, so their ids are never sent.
            firstRow = dgvDownloadTastList.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            lastRow = dgvDownloadTastList.Rows.GetLastRow(DataGridViewElementStates.Displayed);

            if (firstRow < 0 && dgvDownloadTastList.Rows.Count > 0)
            {
                return;
            }
            // The i >= 0 condition is what makes the -1 returned for an empty grid skip the loop
            // entirely.
            for (int i = firstRow; i >= 0 && i <= lastRow; i++)
            {
                DataGridViewRow row = dgvDownloadTastList.Rows[i];
                
                if (string.IsNullOrEmpty(taskIds))
                {
                    taskIds = dgvDownloadTastList.Rows[i].Cells["id"].Value.ToString();
                }
                else
                {
                    taskIds = taskIds + "," + dgvDownloadTastList.Rows[i].Cells["id"].Value.ToString();
                }
            }
            DataTable dtDownloadTask = null;

            DataTable dtStateChange = null;
            DataTable dtStateChangeDel = null;
            string ActionMsg = null;

            // Only the content type is re-read from its combo on each tick, so changing it takes
            // effect at the next poll. Shop and state change only through QueryTask or
            // InitializeUCLByTaskType.
            downloadTaskListDTO.ContentType = DataConvert.ToString(cmbContentType.GetCobSelectedItemValue());
            // Besides the task table, the controller returns the status message for the main form,
            // the tasks whose state changed and the tasks to take off the list.
            downloadTaskListPresenter.OnRefreshGrid(downloadTaskListDTO, out dtDownloadTask, out ActionMsg, taskIds, out dtStateChange, out dtStateChangeDel);

            AfterRefreshGrid(dtDownloadTask, ActionMsg, dtStateChange ,dtStateChangeDel);
        }

        /// <summary>
        /// 刷新内容表格列表
        /// </summary>
        /// <param name="dtDownloadTask">下载任务表</param>
        private void RefreshGrid(DataTable dtDownloadTask, DataTable dtStateChange, DataTable dtStateChangeDel)
        {
            Image imageState = null;
            #region 如果是新建或转移 则重新绑定
            // An empty grid, for example right after a node switch or a move, is rebuilt in full
            // from the returned table instead of being patched.
            if (dgvDownloadTastList.Rows.Count <= 0)
            {
                BindGrid(dtDownloadTask);
                return;
            }
            #endregion


            int firstRow = 0;
            int lastRow = 0;

            // Only the rows on screen are patched in the first pass; these are the same rows whose
            // ids the timer sent.
            firstRow = dgvDownloadTastList.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            lastRow = dgvDownloadTastList.Rows.GetLastRow(DataGridViewElementStates.Displayed);

            // Dictionary.Add throws on a repeated key, so the returned table must not list the
            // same task id twice.
            Dictionary<string, DataRow> taskRowsById = new Dictionary<string, DataRow>();

            for (int i = 0; i < dtDownloadTask.Rows.Count; i++)
            {
                taskRowsById.Add(dtDownloadTask.Rows[i]["id"].ToString(), dtDownloadTask.Rows[i]);
            }


            #region 刷新正在使用表格
            // Each cell is compared as text and reassigned only when it differs, so unchanged
            // cells keep their values on every 500 ms pass.
            for (int i = firstRow; i <= lastRow; i++)
            {
                DataGridViewRow dRow = dgvDownloadTastList.Rows[i];
                
                string id = dRow.Cells["id"].Value.ToString();

                if (taskRowsById.ContainsKey(id))
                {
                    DataRow row = taskRowsById[id];

                    if (row["elapsedTime"] == DBNull.Value)
                    {
                        row["elapsedTime"] = 0;
                    }

                    double time = Convert.ToDouble(row["elapsedTime"]);

                    if (dRow.Cells["elapsedTime"].Value.ToString() != TimeSpan.FromSeconds(time).ToString())
                    {
                        dRow.Cells["elapsedTime"].Value = TimeSpan.FromSeconds(time);
                    }

                    DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(row["downloadState"].ToString());
                    
                    // The state is compared by display text; when it differs, the hidden integer,
                    // the text and the icon are replaced together so the three stay consistent.
                    if (dRow.Cells["downloadState"].Value.ToString() != DownloadStateDictionary.Instance[downloadState])
                    {
                        dRow.Cells["downloadState_Hide"].Value = DataConvert.ToInt(downloadState);
                        dRow.Cells["downloadState"].Value = DownloadStateDictionary.Instance[downloadState];
                        imageState = GetImageByDownloadState(downloadState);
                        dRow.Cells["picDownloadState"].Value = imageState;
                    }

                    // detailCreated is overwritten unconditionally, without the compare-first
                    // check the other cells use.
                    dRow.Cells["detailCreated"].Value = row["detailCreated"].ToString();
                    if (dRow.Cells["createTime"].Value.ToString()
                        != DataConvert.ToDateTime(row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss"))
                    {
                        dRow.Cells["createTime"].Value = DataConvert.ToDateTime(row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (dRow.Cells["completedTime"].Value.ToString() != 
                        DataConvert.ToDateTime(row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss"))
                    {
                        dRow.Cells["completedTime"].Value = DataConvert.ToDateTime(row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (dRow.Cells["remark"].Value.ToString() != row["remark"].ToString())
                    {
                        dRow.Cells["remark"].Value = row["remark"].ToString();
                    }
                    if (dRow.Cells["downloadFailMsg"].Value.ToString() != row["downloadFailMsg"].ToString())
                    {
                        dRow.Cells["downloadFailMsg"].Value = row["downloadFailMsg"].ToString();
                    }
                }
            }
            #endregion

            Dictionary<string, DataRow> changedRowsById = new Dictionary<string, DataRow>();

            // Dictionary.Add throws on a repeated id here too, so the state-change table must hold
            // each task once.
            for (int i = 0; i < dtStateChange.Rows.Count; i++)
            {
                changedRowsById.Add(dtStateChange.Rows[i]["id"].ToString(), dtStateChange.Rows[i]);
            }

            #region 状态切换的任务刷新
            // The second pass covers every grid row, not just the displayed ones, because a task
            // whose state changed may be scrolled off screen.
            foreach (DataGridViewRow dRow in dgvDownloadTastList.Rows)
            {

                string id = dRow.Cells["id"].Value.ToString();

                if (changedRowsById.ContainsKey(id))
                {
                    DataRow row = changedRowsById[id];

                    if (row["elapsedTime"] == DBNull.Value)
                    {
                        row["elapsedTime"] = 0;
                    }

                    double time = Convert.ToDouble(row["elapsedTime"]);

                    if (dRow.Cells["elapsedTime"].Value.ToString() != TimeSpan.FromSeconds(time).ToString())
                    {
                        dRow.Cells["elapsedTime"].Value = TimeSpan.FromSeconds(time);
                    }

                    DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(row["downloadState"].ToString());

                    if (dRow.Cells["downloadState"].Value.ToString() != DownloadStateDictionary.Instance[downloadState])
                    {
                        dRow.Cells["downloadState_Hide"].Value = DataConvert.ToInt(downloadState);
                        dRow.Cells["downloadState"].Value = DownloadStateDictionary.Instance[downloadState];
                        imageState = GetImageByDownloadState(downloadState);
                        dRow.Cells["picDownloadState"].Value = imageState;
                    }

                    dRow.Cells["detailCreated"].Value = row["detailCreated"].ToString();
                    if (dRow.Cells["createTime"].Value.ToString()
                        != DataConvert.ToDateTime(row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss"))
                    {
                        dRow.Cells["createTime"].Value = DataConvert.ToDateTime(row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (dRow.Cells["completedTime"].Value.ToString() !=
                        DataConvert.ToDateTime(row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss"))
                    {
                        dRow.Cells["completedTime"].Value = DataConvert.ToDateTime(row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (dRow.Cells["remark"].Value.ToString() != row["remark"].ToString())
                    {
                        dRow.Cells["remark"].Value = row["remark"].ToString();
                    }
                    if (dRow.Cells["downloadFailMsg"].Value.ToString() != row["downloadFailMsg"].ToString())
                    {
                        dRow.Cells["downloadFailMsg"].Value = row["downloadFailMsg"].ToString();
                    }
                    // Each matched row is removed from both the table and the dictionary, so that
                    // after this loop dtStateChange holds only tasks not yet in the grid.
                    dtStateChange.Rows.Remove(row);
                    changedRowsById.Remove(id);
                }
            }

            // Whatever is left in dtStateChange is appended as new rows. The content type cell
            // here uses the plain content type name, without the task-name check BindGrid does for
            // "抓取商品".
            foreach (DataRow drow in dtStateChange.Rows)
            {
                int rowIndex = dgvDownloadTastList.Rows.Add();
                DataGridViewRow row = dgvDownloadTastList.Rows[rowIndex];
                row.Cells["id"].Value = drow["id"].ToString();
                row.Cells["shopName"].Value = drow["shopName"].ToString();
                row.Cells["shopId"].Value = drow["shopId"].ToString();
                row.Cells["picShop"].Value = GetImageBySysId(DataConvert.ToInt(drow["sysId"]));
                row.Cells["contentType"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter
                    .GetContentType(drow["contentType"].ToString()));
                row.Cells["contentType_Hide"].Value = drow["contentType"].ToString();
                row.Cells["taskName"].Value = drow["taskName"].ToString();

                if (drow["elapsedTime"] == DBNull.Value)
                {
                    drow["elapsedTime"] = 0;
                }

                double time = Convert.ToDouble(drow["elapsedTime"]);

                row.Cells["elapsedTime"].Value = TimeSpan.FromSeconds(time);
                DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(drow["downloadState"].ToString());
                row.Cells["downloadState_Hide"].Value = DataConvert.ToInt(downloadState);
                row.Cells["downloadState"].Value = DownloadStateDictionary.Instance[downloadState];

                imageState = GetImageByDownloadState(downloadState);
                row.Cells["picDownloadState"].Value = imageState;
                row.Cells["detailCreated"].Value = drow["detailCreated"].ToString();
                if (!string.IsNullOrEmpty(drow["createTime"].ToString()))
                {
                    row.Cells["createTime"].Value = DataConvert.ToDateTime(drow["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    row.Cells["createTime"].Value = "";
                }
                if (!string.IsNullOrEmpty(drow["completedTime"].ToString()))
                {
                    row.Cells["completedTime"].Value = DataConvert.ToDateTime(drow["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    row.Cells["completedTime"].Value = "";
                }
                row.Cells["remark"].Value = drow["remark"];
                row.Cells["downloadFailMsg"].Value = drow["downloadFailMsg"].ToString();
            }
            #endregion

            this.dgvDownloadTastList.SortRowHeaderIndex();

            // Rows listed in dtStateChangeDel are removed only in the completed, failed and
            // downloading views; the 明细下载 view keeps them.
            switch (downloadTaskListDTO.TaskType)
            {
                case NodeDownloadStateEnum.已完成:
                    DelDGV(dtStateChangeDel);
                    break;
                case NodeDownloadStateEnum.已失败:
                    DelDGV(dtStateChangeDel);
                    break;
                case NodeDownloadStateEnum.正在下载:
                    DelDGV(dtStateChangeDel);
                    break;
                case NodeDownloadStateEnum.明细下载:
                    break;
            }
            

            // Same tab-caption dispatch as at the end of BindGrid: the detail tab refreshes from
            // the first selected row, the message tab fetches new messages.
            if (this.tabCtlDownload.SelectedTab.Text == "下载明细")
            {
                //将选中行的信息联动到明细列表
                if (dgvDownloadTastList.SelectedRows.Count > 0)
                {
                    downloadDetailUCL1.RefreshGrid(DownloadStateGetter.GetDownloadState(dgvDownloadTastList.SelectedRows[0].Cells["downloadState_Hide"].Value), 
                        dgvDownloadTastList.SelectedRows[0].Cells["shopId"].Value.ToString());
                }
            }
            else if (this.tabCtlDownload.SelectedTab.Text == "下载消息")
            {
                //显示下载消息
                ShowDownloadMsg();
            }
        }

        /// <summary>
        /// 移除状态改变任务
        /// </summary>
        /// <param name="dtStateChangeDel"></param>
        private void DelDGV(DataTable dtStateChangeDel)
        {
            // The ids to remove go into a dictionary so each grid row is checked with one lookup;
            // a repeated id in dtStateChangeDel would make Add throw.
            Dictionary<string, DataRow> removedRowsById = new Dictionary<string, DataRow>();
            for (int i = 0; i < dtStateChangeDel.Rows.Count; i++)
            {
                removedRowsById.Add(dtStateChangeDel.Rows[i]["id"].ToString(), dtStateChangeDel.Rows[i]);
            }
            // Iterates from the last row to the first, so removing a row never shifts the index of
            // a row not yet visited.
            for (int i = dgvDownloadTastList.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dRow = dgvDownloadTastList.Rows[i];
                string id = dRow.Cells["id"].Value.ToString();

                if (removedRowsById.ContainsKey(id))
                {
                    dgvDownloadTastList.Rows.Remove(dRow);
                }
            }
        }

        /// <summary>
        /// 显示下载任务中的信息
        /// </summary>
        private void ShowDownloadMsg()
        {
            string downloadMsg = null;

            // The controller supplies the newest message text; AfterShowDownloadMsg ignores null
            // or empty results.
            downloadMsg = downloadTaskListPresenter.OnShowDownloadMsg();

            AfterShowDownloadMsg(downloadMsg);
        }


        /// <summary>
        /// 绑定当前下载信息
        /// </summary>
        /// <param name="downloadMsg">下载任务中的信息</param>
        private void BindingDownloadMsg(string downloadMsg)
        {
            // The first message fills the empty box directly; later ones are appended after a
            // blank line. Example: "A" followed by "B" gives "A", an empty line, then "B".
            if (string.IsNullOrEmpty(txbDownloadMsg.Text))
            {
                txbDownloadMsg.Text = downloadMsg;
            }
            else
            {
                txbDownloadMsg.AppendText(Environment.NewLine + Environment.NewLine + downloadMsg);
            }
        }

        /// <summary>
        /// 图片缩略图
        /// </summary>
        /// <param name="downloadState">下载任务中的状态枚举</param>
        /// <returns>缩略图</returns>
        private Image GetImageByDownloadState(DownloadStateEnum downloadState)
        {
            // Both downloading states share one icon, failed and cancelled share the failure icon,
            // and data processing uses the pause icon; any other state yields null, leaving the
            // image cell empty.
            switch (downloadState)
            {
                case DownloadStateEnum.队列等待中:
                    return Properties.Resources.起始页_等待;
                case DownloadStateEnum.主任务下载中:
                    return Properties.Resources.树_正在下载;
                case DownloadStateEnum.明细下载中:
                    return Properties.Resources.树_正在下载;
                case DownloadStateEnum.数据处理中:
                    return Properties.Resources.工作区_暂停;
                case DownloadStateEnum.已完成:
                    return Properties.Resources.树_完成;
                case DownloadStateEnum.下载失败:
                    return Properties.Resources.树_失败;
                case DownloadStateEnum.已取消:
                    return Properties.Resources.树_失败;
                default:
                    return null;
            }
        }




        #region dgvDownloadTastList的事件方法

        /// <summary>
        /// dgvDownloadTastList的MouseDown事件
        /// 增加鼠标右键菜单
        /// </summary>
        private void dgvDownloadTastList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-button press puts the task menu back on the grid, because CellMouseDown
            // below sets it to null when a header is clicked.
            if (e.Button == MouseButtons.Right)
            {
                dgvDownloadTastList.ContextMenuStrip = this.contextMenuTaskList;
            }
        }

        /// <summary>
        /// dgvDownloadTastList的CellMouseDown事件
        /// 鼠标右键事件屏蔽表格列头菜单
        /// </summary>
        private void dgvDownloadTastList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A column index below 0 means the row header area, and a row index below 0 means the
            // column headers; in both cases the context menu is removed so it does not appear
            // there.
            if (e.ColumnIndex < 0)
            {
                dgvDownloadTastList.ContextMenuStrip = null;
                return;
            }
            if (e.RowIndex < 0)
            {
                dgvDownloadTastList.ContextMenuStrip = null;
                return;
            }
        }

        private void dgvDownloadTastList_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the right button recalculates which menu items are enabled from the
            // current selection.
            if (e.Button == MouseButtons.Right)
            {
                ChangeToolStripMenuItemsEnableByDownloadState();
            }
        }

        private void dgvDownloadTastList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a data row toggles it: a queued or downloading task is stopped, a
            // failed, cancelled or data processing task is started, and a completed task is left
            // alone. The handlers are called with null arguments and act on SelectedRows, not only
            // on the clicked row.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dgvDownloadTastList.Rows[e.RowIndex];

                switch (DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value)))
                {
                    case DownloadStateEnum.明细下载中:
                        tsMenuStopTask_Click(null, null);
                        break;

                    case DownloadStateEnum.主任务下载中:
                        tsMenuStopTask_Click(null, null);
                        break;

                    case DownloadStateEnum.队列等待中:
                        tsMenuStopTask_Click(null, null);
                        break;

                    case DownloadStateEnum.下载失败:
                        tsMenuBeginTask_Click(null, null);
                        break;
                    case DownloadStateEnum.已取消:
                        tsMenuBeginTask_Click(null, null);
                        break;
                    case DownloadStateEnum.数据处理中:
                        tsMenuBeginTask_Click(null, null);
                        break;
                }
            }
        }

        /// <summary>
        /// 绑定上表格事件
        /// 表格上方的图标能够相对应变化
        /// </summary>
        private void dgvDownloadTastList_SelectionChanged(object sender, EventArgs e)
        {
            if (isReverseSelect)
            {
                return;
            }
            // Exactly one selected row shows the detail control and loads that task's details; no
            // selection hides it; with several rows selected the detail control is left as it was.
            if (dgvDownloadTastList.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dgvDownloadTastList.SelectedRows[0];
                downloadDetailUCL1.Visible = true;

                if (row.Cells["ID"].Value != null)
                {
                    // nodeInfoDTO must already be set by InitializeUCLByTaskType, since its
                    // SysInfo is passed along with the row's id, state, content type and shop id.
                    downloadDetailUCL1.ShowAllTaskDetailByTaskId(
                     row.Cells["ID"].Value.ToString()
                     , DownloadStateGetter.GetDownloadState(DataConvert.ToInt(row.Cells["downloadState_Hide"].Value))
                     , ContentTypeGetter.GetContentType(row.Cells["contentType_Hide"].Value)
                     , DataConvert.ToInt(row.Cells["shopId"].Value)
                     , (int)nodeInfoDTO.SysInfo);
                }
            }
            else if (dgvDownloadTastList.SelectedRows.Count == 0)
            {
                downloadDetailUCL1.Visible = false;
            }
            // Runs for every selection count, so the menu and toolbar always follow the new
            // selection.
            ChangeCorrelativeControlsEnableByDownloadState();
        }
        #endregion

        /// <summary>
        /// 获得下载任务表的行的状态，仅供上级界面调用
        /// </summary>
        /// <returns>下载状态的int值</returns>
        private int GetDownloadStateForMainForm()
        {
            // Returns -1 with no row selected, the selected row's state integer for exactly one
            // row, and -100 for several rows.
            if (dgvDownloadTastList.SelectedRows.Count == 0)
            {
                return -1;
            }
            if (dgvDownloadTastList.SelectedRows.Count == 1)
            {
                return DataConvert.ToInt(dgvDownloadTastList.SelectedRows[0].Cells["downloadState_Hide"].Value);
            }
            return -100;
        }

        /// <summary>
        /// 清除查询条件
        /// </summary>
        /// <param name="nodeInfoDTO">节点信息传输对象</param>
        private void ClearQueryCondition(NodeInfoDTO nodeInfoDTO)
        {
            //绑定控件
            this.AfterOnLoad();
            //清除条件
            if (nodeInfoDTO.ShopId != 0)
            {
                // AfterOnLoad, called just above, has rebound all three combos, so these
                // selections apply to fresh lists. A shop id of 0 falls back to the first shop.
                cmbShopName.SelectedValue = nodeInfoDTO.ShopId.ToString();
            }
            else
            {
                this.cmbShopName.SelectedIndex = 0;
            }
            // Either way, the state combo is set to the entry whose value is the node state's
            // integer written as a string.
            if (nodeInfoDTO.DownloadState == NodeDownloadStateEnum.明细下载)
            {
                this.cmbDownloadState.SelectedValue = ((int)NodeDownloadStateEnum.明细下载).ToString();
            }
            else
            {
                this.cmbDownloadState.SelectedValue = ((int)nodeInfoDTO.DownloadState).ToString();
            }
            // Index 0 is the catch-all content type entry.
            this.cmbContentType.SelectedIndex = 0;
        }

        /// <summary>
        /// 传递查询条件，并节点高亮转移
        /// </summary>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            // QueryTask copies the combo values into the DTO and rebinds the grid before the tree
            // and tab are brought into line with the new query.
            this.QueryTask();

            NodeInfoDTO nodeDTO = new NodeInfoDTO();
            // The shop id comes from the shop combo's selected value as an integer string.
            nodeDTO.ShopId = int.Parse(cmbShopName.SelectedValue.ToString());

            int sysId = 0;
            // Looks up the chosen shop in the entity list kept in Tag to find its sysId; a sysId
            // that matches none of the cases leaves SysInfo at its default.
            foreach (Entity entity in (List<Entity>)cmbShopName.Tag)
            {
                if (entity.GetInt("id") == nodeDTO.ShopId)
                {
                    sysId = entity.GetInt("sysId");

                    switch (sysId)
                    {
                        case (int)SysInfoEnum.Taobao:
                            nodeDTO.SysInfo = SysInfoEnum.淘宝;
                            break;

                        case (int)SysInfoEnum.Ralsavel:
                            nodeDTO.SysInfo = SysInfoEnum.拍拍;
                            break;
                        case (int)SysInfoEnum.Youa:
                            nodeDTO.SysInfo = SysInfoEnum.有啊;
                            break;
                        case (int)SysInfoEnum.Pinju:
                            nodeDTO.SysInfo = SysInfoEnum.品聚;
                            break;
                    }
                }
            }

            // The state comes from the DTO, which QueryTask has just set from the state combo.
            nodeDTO.DownloadState = downloadTaskListDTO.TaskType;
            nodeDTO.ShopOptType = NodeShopOptTypeEnum.下载任务;
            mainUCL.AutoSelectNode(nodeDTO);

            // Only when hosted in an FATabStripItem; isSearch is true only for the length of
            // UpdateTab, so InitializeUCLByTaskType keeps the user's combo values during that
            // call.
            if (this.Parent is FATabStripItem)
            {
                this.isSearch = true;
                FATabStripItem tsItem = this.Parent as FATabStripItem;
                string imageKey = string.Empty;
                // A 明细下载 node uses the image key of the download-task operation; other states use
                // the key for the state itself.
                if (nodeDTO.DownloadState == NodeDownloadStateEnum.明细下载)
                {
                    imageKey = mainUCL.GetImageKey(NodeShopOptTypeEnum.下载任务);
                }
                else
                {
                    imageKey = mainUCL.GetImageKey(nodeDTO.DownloadState);
                }
                nodeDTO.Image = mainUCL.GetImageByKey(imageKey);
                mainUCL.UpdateTab(tsItem, nodeDTO);
                this.isSearch = false;
            }
        }

        #region ToolStrip和MenuStrip的事件方法

        /// <summary>
        /// 查询当前数据类型、网店、状态的下的所有下载任务
        /// </summary>
        private void QueryTask()
        {
            // Shop and content type come straight from the combos' selected item values.
            downloadTaskListDTO.ShopId = DataConvert.ToString(cmbShopName.GetCobSelectedItemValue());
            downloadTaskListDTO.ContentType = DataConvert.ToString(cmbContentType.GetCobSelectedItemValue());

            // Parses the state combo's value and maps it to a node state. Example: "2" becomes
            // 已完成. Any other value leaves TaskType unchanged.
            switch (int.Parse(cmbDownloadState.SelectedValue.ToString()))
            {
                case 0:
                    downloadTaskListDTO.TaskType = NodeDownloadStateEnum.明细下载;
                    break;
                case 1:
                    downloadTaskListDTO.TaskType = NodeDownloadStateEnum.正在下载;
                    break;
                case 2:
                    downloadTaskListDTO.TaskType = NodeDownloadStateEnum.已完成;
                    break;
                case 3:
                    downloadTaskListDTO.TaskType = NodeDownloadStateEnum.已失败;
                    break;
            }
            
            // Rebinds the grid from the updated DTO.
            BindingGrid();

        }

        /// <summary>
        /// 调用新建菜单
        /// </summary>
        public void tsMenuNewTask_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button share one implementation.
            tsbNew_Click(sender, e);
        }

        /// <summary>
        /// 开始下载菜单菜单单击事件
        /// </summary>
        public void tsMenuBeginTask_Click(object sender, EventArgs e)
        {
            // Maps each selected task id to its current state and hands the map to the wait form.
            // Nothing checks for an empty selection here; tsStar_Click checks before calling this.
            Dictionary<int, DownloadStateEnum> RowID = new Dictionary<int, DownloadStateEnum>();
            foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
            {
                int rowID = DataConvert.ToInt(row.Cells["id"].Value);
                DownloadStateEnum old = DownloadStateGetter.GetDownloadState(row.Cells["downloadState_Hide"].Value);
                RowID.Add(rowID, old);
            }
            // The four Exc properties are set on the shared controller before BeginExc receives it
            // together with the id map.
            downloadTaskListPresenter.ExcCode = "begin";
            downloadTaskListPresenter.ExcText = "开始下载任务";
            downloadTaskListPresenter.ExcName = "开始下载任务";
            downloadTaskListPresenter.CurOpereateInfo = "正在开始下载任务，请稍候";
            WaitExcFinishForm f = new WaitExcFinishForm();
            f.BeginExc(downloadTaskListPresenter, RowID);
        }

        /// <summary>
        /// 停止下载菜单菜单单击事件
        /// </summary>
        public void tsMenuStopTask_Click(object sender, EventArgs e)
        {
            // Same flow as begin: an id-to-state map is built from the selected rows and the
            // controller is sent with stop settings.
            Dictionary<int, DownloadStateEnum> RowID = new Dictionary<int, DownloadStateEnum>();
            foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
            {
                int rowID = DataConvert.ToInt(row.Cells["id"].Value);
                DownloadStateEnum old = DownloadStateGetter.GetDownloadState(row.Cells["downloadState_Hide"].Value);
                RowID.Add(rowID, old);
            }
            downloadTaskListPresenter.ExcCode = "stop";
            downloadTaskListPresenter.ExcText = "停止下载任务";
            downloadTaskListPresenter.ExcName = "停止下载任务";
            downloadTaskListPresenter.CurOpereateInfo = "正在停止下载任务，请稍候";
            WaitExcFinishForm f = new WaitExcFinishForm();
            f.BeginExc(downloadTaskListPresenter, RowID);
        }

        /// <summary>
        /// 删除下载任务菜单菜单单击事件
        /// </summary>
        public void tsMenuDeleteTask_Click(object sender, EventArgs e)
        {
            // With nothing selected, no confirmation is shown and nothing happens.
            if (dgvDownloadTastList.SelectedRows.Count == 0)
            {
                return;
            }
            DialogResult result;
            result = MessageBox.Show("您确定要彻底删除选中任务吗？", "删除提示", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                List<int> RowID = new List<int>();
                foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
                {

                    int rowID = DataConvert.ToInt(row.Cells["id"].Value);
                    RowID.Add(rowID);
                    // Rows leave the grid as soon as the user confirms, before the wait form runs
                    // the delete; only the ids, without states, go to the controller.
                    dgvDownloadTastList.Rows.Remove(row);
                }

                downloadTaskListPresenter.ExcCode = "deleteForever";
                downloadTaskListPresenter.ExcText = "删除下载任务";
                downloadTaskListPresenter.ExcName = "删除下载任务";
                downloadTaskListPresenter.CurOpereateInfo = "正在删除下载任务，请稍候";
                WaitExcFinishForm f = new WaitExcFinishForm();
                f.BeginExc(downloadTaskListPresenter, RowID);
            }
        }

        /// <summary>
        /// 删除下载任务清空回收站菜单单击事件
        /// </summary>
        public void tsMenuClearAllTasks_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("您确定要清空回收站中的所有任务吗？", "清空提示", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // Clear-all calls the controller directly, without a wait form, and then rebinds
                // the whole grid.
                downloadTaskListPresenter.OnClearAllTasks();
                BindingGrid();
            }
        }

        /// <summary>
        /// 删除下载任务还原菜单菜单单击事件
        /// </summary>
        public void tsMenuRevertTask_Click(object sender, EventArgs e)
        {
            // Revert runs without confirmation and sends only the selected ids.
            List<int> RowID = new List<int>();
            foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
            {
                int rowID = DataConvert.ToInt(row.Cells["id"].Value);
                RowID.Add(rowID);
            }
            downloadTaskListPresenter.ExcCode = "revert";
            downloadTaskListPresenter.ExcText = "还原下载任务";
            downloadTaskListPresenter.ExcName = "还原下载任务";
            downloadTaskListPresenter.CurOpereateInfo = "正在还原下载任务，请稍候";
            WaitExcFinishForm f = new WaitExcFinishForm();
            f.BeginExc(downloadTaskListPresenter, RowID);
        }

        /// <summary>
        /// 重新下载单击事件
        /// </summary>
        private void tsMenuRestartTask_Click(object sender, EventArgs e)
        {
            DialogResult result;

            result = MessageBox.Show("您确定要重新下载？", "重新下载", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // The detail grid is cleared before the restart, since its contents belong to the
                // run being restarted.
                downloadDetailUCL1.ClealDataGridView();

                Dictionary<int, ContentTypeEnum> RowID = new Dictionary<int, ContentTypeEnum>();
                // Starts at the enum's default value and is overwritten for every selected row.
                ContentTypeEnum contentType = new ContentTypeEnum();
                foreach (DataGridViewRow row in dgvDownloadTastList.SelectedRows)
                {
                    int rowID = DataConvert.ToInt(row.Cells["id"].Value);
                    // A task name beginning with "(抓取商品)" forces the grab-goods type; otherwise
                    // the raw hidden content type is used.
                    if (row.Cells["taskName"].Value.ToString().IndexOf("(抓取商品)") == 0)
                    {
                        contentType = ContentTypeEnum.抓取商品;
                    }
                    else
                    {
                        contentType = ContentTypeGetter.GetContentType(row.Cells["contentType_Hide"].Value);
                    }

                    RowID.Add(rowID, contentType);
                }
                downloadTaskListPresenter.ExcCode = "restart";
                downloadTaskListPresenter.ExcText = "重新开始下载任务";
                downloadTaskListPresenter.ExcName = "重新开始下载任务";
                downloadTaskListPresenter.CurOpereateInfo = "正在重新开始下载任务，请稍候";
                WaitExcFinishForm f = new WaitExcFinishForm();

                f.BeginExc(downloadTaskListPresenter, RowID);

                // When restarting from the completed or failed view, the shared nodeInfoDTO is
                // switched to the downloading state and that tree node is selected, moving the
                // user to where the restarted tasks appear.
                if (downloadTaskListDTO.TaskType != NodeDownloadStateEnum.明细下载
                    && downloadTaskListDTO.TaskType != NodeDownloadStateEnum.正在下载)
                {
                    nodeInfoDTO.ShopId = nodeInfoDTO.ShopId;
                    nodeInfoDTO.DownloadState = NodeDownloadStateEnum.正在下载;
                    nodeInfoDTO.ShopOptType = NodeShopOptTypeEnum.下载任务;
                    nodeInfoDTO.SysInfo = nodeInfoDTO.SysInfo;
                    mainUCL.ManualSelectNode(nodeInfoDTO);
                }
            }
        }

        /// <summary>
        /// 查看下载条件单击事件
        /// </summary>
        private void tsMenuDisplayTaskConditions_Click(object sender, EventArgs e)
        {
            // Uses the first selected row; the enablement logic turns this menu item on only for a
            // single selected row of an eligible content type.
            DataGridViewRow row = dgvDownloadTastList.SelectedRows[0];
            if (row != null)
            {
                LookDownLoadTaskForm look = new LookDownLoadTaskForm();
                look.DisplayTaskConditions(DataConvert.ToInt(row.Cells["id"].Value)
                    , DataConvert.ToInt(row.Cells["contentType_Hide"].Value)
                    , DataConvert.ToInt(row.Cells["shopId"].Value));
                // The conditions dialog is modal.
                look.ShowDialog();
            }
        }

        #region 右键菜单事件

        /// <summary>
        /// 清除下载框信息单击事件
        /// </summary>
        private void tsMenuItemRemoveAllMsg_Click(object sender, EventArgs e)
        {
            // Clears only the message text box; the controller's messages are not touched.
            txbDownloadMsg.Text = "";
        }
        #endregion

        #endregion

        #region ITabUCLAction

        /// <summary>
        /// 重写绑定控件
        /// </summary>
        public void AfterOnLoad()
        {
            // Rebinding the shop list selects its first entry again; RefreshTab and
            // ClearQueryCondition reselect the shop they want afterwards.
            this.BindShopList();
            this.BindContentType();
            this.BindDownloadState();
        }

        /// <summary>
        /// 重写绑定Grid
        /// </summary>
        /// <param name="dtDownloadTask">下载DataTable</param>
        public void AfterBindingGrid(DataTable dtDownloadTask)
        {
            // inExc makes bind and refresh mutually exclusive: a call that arrives while one is
            // running returns at once and its data is dropped, not queued.
            if (this.inExc)
            {
                return;
            }
            else
            {
                this.inExc = true;
            }
            // After the rebuild, the menu and toolbar enablement is recalculated for the new rows.
            BindGrid(dtDownloadTask);
            ChangeCorrelativeControlsEnableByDownloadState();
            this.inExc = false;
        }

        /// <summary>
        /// 定期执行刷新的重写方法
        /// </summary>
        /// <param name="dtTasks">下载任务列表</param>
        /// <param name="downloadMsg">下载任务中的信息</param>
        /// <param name="dtStateChange">状态切换的任务</param>
        /// <param name="dtStateChangeDel">需要移除的列表</param>
        public void AfterRefreshGrid(DataTable dtTasks, string downloadMsg, DataTable dtStateChange, DataTable dtStateChangeDel)
        {
            // Same guard as AfterBindingGrid; a timer tick that finds a bind or refresh already
            // running is skipped, and the next tick sends a fresh request.
            if (this.inExc)
            {
                return;
            }
            else
            {
                this.inExc = true;
            }
            RefreshGrid(dtTasks, dtStateChange, dtStateChangeDel);
            // The controller's status message is shown on the main form on every successful
            // refresh.
            mainFrom.SetCurOpeInfo(downloadMsg);
            ChangeCorrelativeControlsEnableByDownloadState();
            this.inExc = false;
        }

        /// <summary>
        /// 重写显示在表格里
        /// </summary>
        /// <param name="downloadMsg">下载任务中的信息</param>
        public void AfterShowDownloadMsg(string downloadMsg)
        {
            // Empty or null messages are skipped, so no blank entries are appended to the box.
            if (string.IsNullOrEmpty(downloadMsg))
            {
                return;
            }
            BindingDownloadMsg(downloadMsg);
        }

        #endregion

        /// <summary>
        /// 新建按钮
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            // Called before the dialog opens.
            CommonMethod.OperateSynch();

            DownloadTaskForm newTask = new DownloadTaskForm();

            // The dialog receives the shop selected in the filter combo, parsed as an integer.
            newTask.GetShopId(int.Parse(cmbShopName.SelectedValue.ToString()));

            // Modal: the grid is rebound only after the dialog closes, whatever the dialog
            // returned.
            newTask.ShowDialog();

            BindingGrid();
        }

        /// <summary>
        /// 开始
        /// </summary>
        private void tsStar_Click(object sender, EventArgs e)
        {
            // The toolbar version refuses an empty selection with a message before calling the
            // shared menu handler; stop and delete below do the same.
            if (dgvDownloadTastList.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择需要开始下载的任务");
                return; 
            }
            this.tsMenuBeginTask_Click(sender, e);
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void tsStop_Click(object sender, EventArgs e)
        {
            if (dgvDownloadTastList.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择需要暂停的下载任务");
                return;
            }
            this.tsMenuStopTask_Click(sender, e);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void tsDel_Click(object sender, EventArgs e)
        {
            if (dgvDownloadTastList.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择需要删除的下载任务");
                return;
            }
            this.tsMenuDeleteTask_Click(sender, e);
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void tsSelectAll_Click(object sender, EventArgs e)
        {
            // Select all, reverse select and clear select are all handled by the custom grid
            // through myDataGrid.
            myDataGrid.SelectAll();
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void tsReverseSelect_Click(object sender, EventArgs e)
        {
            myDataGrid.ReverseSelect();
        }

        /// <summary>
        /// 全不选
        /// </summary>
        private void tsClearSelect_Click(object sender, EventArgs e)
        {
            myDataGrid.ClearSelect();
        }

        /// <summary>
        /// 下载任务界面可见性发生改变的事件
        /// </summary>
        private void DownloadTaskListUCL_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void cmbDownloadState_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示分享下载的任务
        /// </summary>
        /// <param name="taskIds"></param>
        internal void DisplaySynchTask(string taskIds)
        {
            // Split on ',' turns "4,9" into "4" and "9"; each of those ids is then looked up in
            // the grid.
            string[] arr = taskIds.Split(',');
            if (arr.Length <= 0)
            {
                return;
            }

            // Copied into a list so each row's id can be checked with Contains.
            IList<string> ids = new List<string>();
            foreach (string item in arr)
            {
                ids.Add(item);
            }

            // Rows not in the list are hidden, not removed; BindGrid's full rebuild recreates
            // every row visible again.
            foreach (DataGridViewRow row in dgvDownloadTastList.Rows)
            {
                row.Visible = ids.Contains(row.Cells["id"].Value.ToString());
            }
        }

        /// <summary>
        /// 刷新所有dgv （网店树列表不刷新）
        /// </summary>
        public void RefreshTab()
        {
            // The current shop id is saved because BindShopList resets the combo to its first
            // entry.
            string shopId = "";
            if (this.cmbShopName.SelectedValue != null)
            {
                shopId = this.cmbShopName.SelectedValue.ToString();
            }

            this.BindShopList();

            // Tries to select the saved shop again before the grid is rebound.
            FormUtil.SelectCobItem(this.cmbShopName, shopId);

            // Rebinds the task grid using downloadTaskListDTO unchanged.
            this.BindingGrid();
        }

        /// <summary>
        /// 下载失败怎么办
        /// </summary>
        private void lnkDownloadFail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help URL comes from the application configuration and opens in the default
            // browser.
            string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "DownloadFail");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        #region 讨论分享功能
        /// <summary>
        /// 从列表中移除指定编号的任务行
        /// </summary>
        public void MessageRunSend(object o, AutoFillEventArgs args)
        {
            // Removes the first row whose id, compared as an integer, matches the event argument;
            // the break stops the loop at once, so indices shifted by the removal are never
            // visited.
            for (int i = 0; i < this.dgvDownloadTastList.Rows.Count; i++)
            {
                DataGridViewRow dRow = this.dgvDownloadTastList.Rows[i];
                if (DataConvert.ToInt(dRow.Cells["id"].Value) == DataConvert.ToInt(args.Arg))
                {
                    this.dgvDownloadTastList.Rows.Remove(dRow);
                    break;
                }
            }
        }
        #endregion
    }
}
