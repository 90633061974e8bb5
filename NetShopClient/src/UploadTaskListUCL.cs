/*
 * Shows upload tasks in a grid, lets the user filter, start, stop, delete and edit them, and keeps
 * the visible rows current by polling once a second. The constructor binds the content-type and
 * state filters. InitializeUCLByTaskType then stores the node and builds uploadTaskListDTO, and
 * until that DTO exists the timer does nothing. Full queries go BindingGrid → AfterBindingGrid →
 * BindGrid, and polls go tmrUpload_Tick → AfterRefreshGrid → RefreshGrid; both paths share the
 * inExc guard and finish by recomputing which buttons are enabled. BindShopList fills ListShop and
 * the shop combo's Tag, which the logo, link and platform lookups read afterwards. The control
 * also acts as the IBatchEdit source for the batch edit button, giving it the selected failed
 * product ids and their shop.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Client.Properties;
using NetShop.Common;
using NetShop.Client;
using NetShop.Controls;

namespace NetShop.Client
{
    /// <summary>
    /// 上传任务日志
    /// </summary>
    public partial class UploadTaskListUCL : BaseUC, ITabUCL, IBatchEdit
    {
        /// <summary>
        /// Public flag. RefreshTab sets it to true and leaves it set. tsbtnSearch_Click sets it to
        /// true only while it updates the hosting tab, then clears it again.
        /// </summary>
        public bool isShow = false;

        /// <summary>
        /// Both are taken once in the constructor from the static getters. mainUCL is used by the
        /// search handler to select the tree node and to update the hosting tab.
        /// </summary>
        MainUCL mainUCL;
        MainForm mainFrom;

        /// <summary>
        /// While this is true, dgvUploadTastList_SelectionChanged returns at once. The detail panel
        /// and button states are then left as they were.
        /// </summary>
        bool isSelectAll = false;
        /// <summary>
        /// Set by InitializeUCLByTaskType. The search handler overwrites its ShopId, SysInfo,
        /// UploadState and ShopOptType, and CreateUploadTasks reads its ShopId. Both of those need
        /// it to be set beforehand.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO;
        /// <summary>
        /// Shop entities with "id" and "sysId" fields, refreshed by BindShopList. GetImageByShopId
        /// checks it for null, but RefreshGrid's failed-row branches and the forward link loop over
        /// it directly, so BindShopList must have run before they do.
        /// </summary>
        private IList<Entity> ListShop;
        /// <summary>
        /// Raised only while tsbtnSearch_Click updates the tab. If InitializeUCLByTaskType runs
        /// while it is set, the shop list is not rebound and the filter combos are not reset, so
        /// the user's chosen filters stay in place.
        /// </summary>
        bool isSearch;

        /// <summary>
        /// 显示上传状态时，点击相应的按钮查询数据
        /// </summary>
        public bool IsShowUpload = false;

        /// <summary>
        /// 状态是否在执行
        /// </summary>
        bool inExc = false;

        /// <summary>
        /// 当前的查询条件
        /// </summary>
        public UploadTaskListDTO uploadTaskListDTO;

        /// <summary>
        /// One instance serves querying, polling, messages and the begin, stop and delete
        /// operations. Those three handlers overwrite its ExcCode, ExcText, ExcName and
        /// CurOpereateInfo before handing it to WaitExcFinishForm, so these properties always hold
        /// the values from the last operation that ran.
        /// </summary>
        private UploadTaskListController uploadTaskListController;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UploadTaskListUCL()
        {
            // Must run first, because every following line uses controls that the designer code
            // creates.
            InitializeComponent();

            // Runs after the grid exists. The right-click branch of
            // dgvUploadTastList_CellMouseDown reads cells named "checkBox" from every row.
            dgvUploadTastList.AddCheckBoxColumn();

            // Connects the batch edit drop-down to this control before any rows are shown.
            InitialBatchEditUCL();

            mainUCL = MainUCL.GetMainUCL();
            mainFrom = MainForm.GetMainForm();
            uploadTaskListController = new UploadTaskListController();

            // The content-type and state filters come from fixed enum values, so they can be bound
            // here. The shop combo needs shop data and is bound later by BindShopList.
            BindContentType();
            BindUploadState();

            // When the detail control raises MessageRunSend, the grid row whose id matches the
            // event argument is removed.
            amazonUploadDetailUCL1.MessageRunSend += new AmazonUploadDetailUCL.MessageEventHandler(MessageRunSend);

        }

        #region 批量修改初始化

        void InitialBatchEditUCL()
        {
            // The drop-down receives this control through its IBatchEdit interface. Through it,
            // the drop-down can reach GetSelectedPrdIds, SysInfo and ShopId defined below.
            tsBatchEdit.BatchEdit = this;
        }

        #endregion

        public void ChangeTimerEnable(bool enable)
        {
            // With the timer off, tmrUpload_Tick no longer polls, so the grid stops refreshing on
            // its own. Turning the timer back on leaves the message text as it is.
            tmrUpload.Enabled = enable;
            if (!enable)
            {
                txtMsg.Text = "";
                txtMsg.Clear();
            }
        }


        #region 私有方法

        /// <summary>
        /// 将店铺类型与店铺的key的对应关系转成dictionary，按需要将店铺类型变成店铺名称
        /// </summary>
        private void BindShopList()
        {
            IList<Entity> shopList = null;
            IList<Bean> beanList = null;
            string displayMember = null;
            string valueMember = null;
            ImageList iml = null;

            // One call supplies the raw shop entities, the bindable beans, the display and value
            // member names, and the icon list for the image combo.
            GetShopListData(out shopList, out beanList, out displayMember, out valueMember, out iml);

            // Tag keeps the raw entity list. tsbtnSearch_Click and GetSysInfo cast it back to find
            // the sysId of the selected shop.
            this.cmbShopName.Tag = shopList;
            this.cmbShopName.DataSource = beanList;
            this.cmbShopName.DisplayMember = displayMember;
            this.cmbShopName.ValueMember = valueMember;
            this.cmbShopName.ImageList = iml;
            // An index is selected only when there is at least one item, because setting
            // SelectedIndex to 0 on an empty combo would throw. Any earlier selection is lost
            // here, which is why RefreshTab saves and restores it.
            if (this.cmbShopName.Items.Count >= 1)
            {
                cmbShopName.SelectedIndex = 0;
            }
            // ListShop and the combo's Tag refer to the same list, so the logo, link and platform
            // lookups all see the same shops.
            ListShop = shopList;
        }

        /// <summary>
        /// 显示内容类型
        /// </summary>
        private void BindContentType()
        {
            //根据枚举类型绑定
            IList<Bean> ltContentType = new List<Bean>();
            // The first entry has an empty value. ClearQueryCondition resets to it by index 0, and
            // InitializeUCLByTaskType copies its value into ContentType.
            ltContentType.Add(new Bean("全部", ""));
            // Each value is the enum's integer written as text, and that text is what goes into
            // uploadTaskListDTO.ContentType as the filter.
            ltContentType.Add(new Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.Item), ((Int32)ContentTypeEnum.Item).ToString()));
            ltContentType.Add(new Bean(ContentTypeGetter.GetContentNameByEnum(ContentTypeEnum.Deal), ((Int32)ContentTypeEnum.Deal).ToString()));

            // Name and Value are Bean property names. They give the combo its shown text and its
            // SelectedValue.
            this.cmbContentType.DataSource = ltContentType;
            this.cmbContentType.DisplayMember = "Name";
            this.cmbContentType.ValueMember = "Value";
        }

        /// <summary>
        /// 显示任务状态
        /// </summary>
        private void BindUploadState()
        {
            IList<Bean> beanList = new List<Bean>();
            // The order is All, Running, Completed, Failed. Values are enum integers as text,
            // which lets ClearQueryCondition select an entry from
            // ((Int32)DTO.UploadState).ToString().
            beanList.Add(new Bean(NodeUploadStateGetter.GetNodeUploadStateName(NodeUploadStateEnum.All), ((Int32)NodeUploadStateEnum.All).ToString()));
            beanList.Add(new Bean(NodeUploadStateGetter.GetNodeUploadStateName(NodeUploadStateEnum.Running), ((Int32)NodeUploadStateEnum.Running).ToString()));
            beanList.Add(new Bean(NodeUploadStateGetter.GetNodeUploadStateName(NodeUploadStateEnum.Completed), ((Int32)NodeUploadStateEnum.Completed).ToString()));
            beanList.Add(new Bean(NodeUploadStateGetter.GetNodeUploadStateName(NodeUploadStateEnum.Failed), ((Int32)NodeUploadStateEnum.Failed).ToString()));
            this.cmbUploadState.DataSource = beanList;
            this.cmbUploadState.DisplayMember = "Name";
            this.cmbUploadState.ValueMember = "Value";

        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 上传状态计时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrUpload_Tick(object sender, EventArgs e)
        {
            // Until InitializeUCLByTaskType has built the query DTO, ticks return at once, so a
            // control that was never initialized never polls.
            if (this.uploadTaskListDTO == null)
            {
                return;
            }

            #region 找出dgv当前显示的行

            string curDisplayTaskIds = null;
            int indexFrom = 0;
            int indexTo = 0;
            // GetFirstRow returns -1 when no row is displayed, for example on an empty grid. That
            // case returns without calling the controller.
            indexFrom = dgvUploadTastList.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            indexTo = dgvUploadTastList.Rows.GetLastRow(DataGridViewElementStates.Displayed);
            if (indexFrom < 0)
            {
                return;
            }

            // Builds a comma-separated id list from the displayed rows only. Visible rows with ids
            // 12, 15 and 20 give "12,15,20", so each poll asks only about what the user can see.
            for (int index = indexFrom; index <= indexTo; index++)
            {
                DataGridViewRow row = dgvUploadTastList.Rows[index];
                if (string.IsNullOrEmpty(curDisplayTaskIds))
                {
                    curDisplayTaskIds = dgvUploadTastList.Rows[index].Cells["id"].Value.ToString();
                }
                else
                {
                    curDisplayTaskIds = curDisplayTaskIds + "," + dgvUploadTastList.Rows[index].Cells["id"].Value.ToString();
                }
            }

            #endregion

            DataTable dtTasks = null;
            DataTable dtStateChange = null;
            DataTable dtStateChangeDel = null;
            string uploadMsg = null;

            // This local DTO hides the field of the same name. It copies the current filters and
            // adds TaskIds, so the stored query conditions stay unchanged.
            UploadTaskListDTO uploadTaskListDTO = new UploadTaskListDTO();
            uploadTaskListDTO.TaskIds = curDisplayTaskIds;
            uploadTaskListDTO.UploadState = this.uploadTaskListDTO.UploadState;
            uploadTaskListDTO.ShopId = this.uploadTaskListDTO.ShopId;
            uploadTaskListDTO.ContentType = this.uploadTaskListDTO.ContentType;
            // Four results come back: the visible tasks, tasks whose state changed, tasks to drop
            // from the filtered view, and new upload messages. AfterRefreshGrid applies them under
            // the re-entry guard.
            uploadTaskListController.OnRefreshGrid(uploadTaskListDTO, out dtTasks, out uploadMsg, out dtStateChange, out dtStateChangeDel);
            AfterRefreshGrid(dtTasks, dtStateChange, dtStateChangeDel, uploadMsg);
        }

        /// <summary>
        /// 显示待上传剩余数据的标签提示
        /// </summary>
        /// <param name="waitUploadDataCount"></param>
        public void ShowWaitUploadDataCount(int waitUploadDataCount)
        {
            // Places the tip 20 pixels to the right of the help link. With the designer's Left of
            // 781 and width of 101, the tip lands at 902, although AutoSize can change the width.
            this.lnklblWaitUploadDataTip.Left = this.lnkUploadFail.Left + this.lnkUploadFail.Width + 20;
            // A positive count shows "待上传(n)", for example "待上传(3)". Zero or a negative count
            // clears the text and hides the tip.
            if (waitUploadDataCount > 0)
            {
                this.lnklblWaitUploadDataTip.Visible = true;
                this.lnklblWaitUploadDataTip.Text = "待上传(" + waitUploadDataCount + ")";
            }
            else
            {
                this.lnklblWaitUploadDataTip.Text = "";
                this.lnklblWaitUploadDataTip.Visible = false;
            }
        }

        /// <summary>
        /// 待上传剩余数据标签鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnklblWaitUploadDataTip_Click(object sender, EventArgs e)
        {
            // Same path as the new-task menu item: the creation dialog opens with a null list.
            tsMenuNewTask_Click(null, null);
        }

        #endregion

        /// <summary>
        /// 根据Tab查询的条件进行初始化
        /// </summary>
        /// <param name="DTO"></param>
        public void InitializeUCLByTaskType(NodeInfoDTO DTO)
        {
            // Kept for the search and task-creation paths, which read and change it later.
            this.nodeInfoDTO = DTO;
            NodeUploadStateEnum taskType = DTO.UploadState;
            // During a search the user's combo choices must survive, so the shop list is rebound
            // and the combos reset only outside a search.
            if (!isSearch)
            {
                BindShopList();

                // Runs after BindShopList so the shop combo already has the items that the node's
                // shop id is matched against.
                ClearQueryCondition(DTO);
            }
            // Column and context-menu visibility follow the node's state, not the state combo.
            ChangeColumnsVisibleByTaskType((Int32)taskType);
            ChangeToolStripMenuItemsVisibleByTaskType((Int32)taskType);


            // A new query DTO replaces the old one. From this point tmrUpload_Tick polls using
            // these conditions, and BindingGrid queries with them.
            uploadTaskListDTO = new UploadTaskListDTO();
            uploadTaskListDTO.UploadState = taskType;

            uploadTaskListDTO.ContentType = DataConvert
                    .ToString(AppUtil.GetCobSelectedItemValue(cmbContentType));

            // The shop filter comes from the node and the content type from the combo. The
            // content-type assignment is repeated, so the second one decides the value.
            uploadTaskListDTO.ShopId = DTO.ShopId.ToString();
            uploadTaskListDTO.ContentType = DataConvert
                    .ToString(AppUtil.GetCobSelectedItemValue(cmbContentType));
        }

        /// <summary>
        /// 显示可上传的任务
        /// </summary>
        public void ShowUploadTask(int shopId)
        {
            IList<Entity> shopList = new List<Entity>();

            // A shopId of zero or less means every shop from the controller. Any other value means
            // just that one shop entity.
            if (shopId <= 0)
            {
                shopList = uploadTaskListController.GetShopList();
            }
            else
            {
                Entity shopEntity = uploadTaskListController.GetShopEntityByShopId(shopId);
                shopList.Add(shopEntity);
            }
            // With no shops there is nothing to search, so the wait dialog is never shown.
            if (shopList.Count == 0)
            {
                return;
            }

            // Two search types are built, orders (Deal) first and then products (Item), each
            // limited to the Add operation types that DataOpeTypeGetter returns.
            IList<UplaodTypeDTO> uploadTypes = new List<UplaodTypeDTO>();
            UplaodTypeDTO trade = new UplaodTypeDTO();
            trade.ContentType = ContentTypeEnum.Deal;
            trade.ListDataOpeType = DataOpeTypeGetter.GetList(ContentTypeEnum.Deal, OpeTypeEnum.Add);
            uploadTypes.Add(trade);

            UplaodTypeDTO product = new UplaodTypeDTO();
            product.ContentType = ContentTypeEnum.Item;
            product.ListDataOpeType = DataOpeTypeGetter.GetList(ContentTypeEnum.Item, OpeTypeEnum.Add);
            uploadTypes.Add(product);

            // Sets up the controller for the wait dialog: the operation code, captions, a progress
            // bar that fills itself towards 100, and a 100 ms progress tick.
            UploadTaskController uploadTaskController = new UploadTaskController();
            uploadTaskController.ExcCode = "getdata_search";
            uploadTaskController.ExcText = "查询可上传数据";
            uploadTaskController.ExcName = "查询可上传数据";
            uploadTaskController.CurOpereateInfo = "正在查询可上传数据，请稍候";
            uploadTaskController.MaxProgress = 100;
            uploadTaskController.AutoChangeProgerss = true;
            uploadTaskController.TimerInterval = 100;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            // The argument array is in this order: the upload types, the shops, then an empty
            // string.
            object[] arg = new object[] { uploadTypes, shopList, "" };
            waitExcFinishForm.BeginExc(uploadTaskController, arg);

            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();
            // The result is read from the wait form's Tag after BeginExc returns. A missing
            // result, or one with an empty ResultList, ends the method silently.
            ExcResult result = waitExcFinishForm.Tag as ExcResult;
            if (null != result && null != result.ResultList && result.ResultList.Count >= 1)
            {
                lstWaitUploadDataDTO = result.ResultList[0] as IList<WaitUploadDataDTO>;

                // The reminder setting defaults to "true" and is compared exactly, so any other
                // stored text, even "True", turns the automatic dialog off.
                string reminder = uploadTaskController.GetUserConfig("NetShopClient", "Upload",
                                                                   "ReminderUpload", "true");
                // With pending data and the reminder on, the creation dialog opens. Otherwise only
                // the count is shown, and a count of zero hides the tip.
                if (lstWaitUploadDataDTO.Count > 0 && reminder == "true")
                {
                    CreateUploadTasks(lstWaitUploadDataDTO);
                }
                else
                {
                    //修改为当关闭提醒的时候，相关的任务需要相关提示
                    ShowWaitUploadDataCount(lstWaitUploadDataDTO.Count);
                }
            }
        }
        /// <summary>
        /// 根据uploadState改变DataView的Columns的显示或隐藏属性
        /// </summary>
        /// <param name="taskType"></param>
        private void ChangeColumnsVisibleByTaskType(Int32 taskType)
        {
            // Sets four columns by view. All shows every one of them. Running hides completedTime.
            // Completed hides uploadFailMsg and edit. Failed hides uploadState. Any other value
            // leaves the columns as they are.
            switch (taskType)
            {
                case (Int32)NodeUploadStateEnum.All:              //所有的
                    dgvUploadTastList.Columns["completedTime"].Visible = true;
                    dgvUploadTastList.Columns["uploadState"].Visible = true;
                    dgvUploadTastList.Columns["uploadFailMsg"].Visible = true;
                    dgvUploadTastList.Columns["edit"].Visible = true;
                    break;
                case (Int32)NodeUploadStateEnum.Running:       //正在执行的
                    dgvUploadTastList.Columns["completedTime"].Visible = false;
                    dgvUploadTastList.Columns["uploadState"].Visible = true;
                    dgvUploadTastList.Columns["uploadFailMsg"].Visible = true;
                    dgvUploadTastList.Columns["edit"].Visible = true;
                    break;
                case (Int32)NodeUploadStateEnum.Completed:             //上传完成的
                    dgvUploadTastList.Columns["completedTime"].Visible = true;
                    dgvUploadTastList.Columns["uploadState"].Visible = true;
                    dgvUploadTastList.Columns["uploadFailMsg"].Visible = false;
                    dgvUploadTastList.Columns["edit"].Visible = false;
                    break;
                case (Int32)NodeUploadStateEnum.Failed:               //上传失败的
                    dgvUploadTastList.Columns["completedTime"].Visible = true;
                    dgvUploadTastList.Columns["uploadState"].Visible = false;
                    dgvUploadTastList.Columns["uploadFailMsg"].Visible = true;
                    dgvUploadTastList.Columns["edit"].Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 根据taskType改变ToolStripMenuItem的Visible属性
        /// </summary>
        /// <param name="taskType"></param>
        private void ChangeToolStripMenuItemsVisibleByTaskType(Int32 taskType)
        {
            // Only context-menu items change here; toolbar buttons keep their visibility. The All
            // and Running views show all four items, while Completed and Failed keep only delete.
            switch (taskType)
            {
                case (Int32)NodeUploadStateEnum.All:              //所有的
                    tsMenuNewTask.Visible = true;
                    tsMenuBeginTask.Visible = true;
                    tsMenuStopTask.Visible = true;
                    tsMenuDeleteTask.Visible = true;
                    break;
                case (Int32)NodeUploadStateEnum.Running:       //正在执行的
                    tsMenuNewTask.Visible = true;
                    tsMenuBeginTask.Visible = true;
                    tsMenuStopTask.Visible = true;
                    tsMenuDeleteTask.Visible = true;
                    break;
                case (Int32)NodeUploadStateEnum.Completed:             //上传完成的
                    tsMenuNewTask.Visible = false;
                    tsMenuBeginTask.Visible = false;
                    tsMenuStopTask.Visible = false;
                    tsMenuDeleteTask.Visible = true;
                    break;
                case (Int32)NodeUploadStateEnum.Failed:               //上传失败的
                    tsMenuNewTask.Visible = false;
                    tsMenuBeginTask.Visible = false;
                    tsMenuStopTask.Visible = false;
                    tsMenuDeleteTask.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 改变相关控件的可操作性
        /// </summary>
        private void ChangeCorrelativeControlsEnableByUploadState()
        {
            GetUploadStateForMainForm();
            // Enabled states depend only on the current selection, so this runs after every bind,
            // refresh and selection change.
            ChangeToolStripMenuItemsEnableByUploadState();
        }

        /// <summary>
        /// 根据DataView中选中的行的状态改变ToolStripMenuItem的Enable属性
        /// </summary>
        private void ChangeToolStripMenuItemsEnableByUploadState()
        {
            // With nothing selected, start, stop and delete are disabled in both the menu and the
            // toolbar, and so are batch edit and photo move.
            if (dgvUploadTastList.SelectedRows.Count == 0)
            {
                tsMenuBeginTask.Enabled = false;
                tsMenuStopTask.Enabled = false;
                tsMenuDeleteTask.Enabled = false;

                tsStar.Enabled = false;
                tsStop.Enabled = false;
                tsDel.Enabled = false;

                tsBatchEdit.Enabled = false;
                tssBtnMovePhoto.Enabled = false;
                return;
            }
            // For a single row, delete is always enabled and start and stop follow its state.
            // Stopped and Failed allow start. Waiting, Running and the submitted or uploading
            // stages allow stop. Completed and unknown states allow neither. Batch edit and photo
            // move are left to SelectionChanged.
            if (dgvUploadTastList.SelectedRows.Count == 1)
            {
                tsMenuDeleteTask.Enabled = true;
                tsDel.Enabled = true;
                // The state comes from the hidden uploadState_Hide integer, not from the shown
                // text.
                switch (UploadStateGetter.GetUploadState(
                                                            DataConvert.ToInt(dgvUploadTastList.SelectedRows[0].Cells["uploadState_Hide"].Value)
                                                        )
                        )
                {
                    case UploadStateEnum.Waiting:
                        tsMenuBeginTask.Enabled = false;
                        tsStar.Enabled = false;
                        tsMenuStopTask.Enabled = true;
                        tsStop.Enabled = true;
                        break;
                    case UploadStateEnum.Running:
                        tsMenuBeginTask.Enabled = false;
                        tsStar.Enabled = false;
                        tsMenuStopTask.Enabled = true;
                        tsStop.Enabled = true;
                        break;
                    case UploadStateEnum.Stopped:
                        tsMenuBeginTask.Enabled = true;
                        tsStar.Enabled = true;
                        tsMenuStopTask.Enabled = false;
                        tsStop.Enabled = false;
                        break;
                    case UploadStateEnum.Completed:
                        tsMenuBeginTask.Enabled = false;
                        tsStar.Enabled = false;
                        tsMenuStopTask.Enabled = false;
                        tsStop.Enabled = false;
                        break;
                    case UploadStateEnum.Failed:
                        tsMenuBeginTask.Enabled = true;
                        tsStar.Enabled = true;
                        tsMenuStopTask.Enabled = false;
                        tsStop.Enabled = false;
                        break;
                    case UploadStateEnum.ProductSubmited:
                    case UploadStateEnum.ProductUploading:
                    case UploadStateEnum.SKUSubmited:
                    case UploadStateEnum.SKUUploading:
                    case UploadStateEnum.PictureSubmited:
                    case UploadStateEnum.PictureUploading:
                        tsMenuBeginTask.Enabled = false;
                        tsStar.Enabled = false;
                        tsMenuStopTask.Enabled = true;
                        tsStop.Enabled = true;
                        break;
                    default:
                        tsMenuBeginTask.Enabled = false;
                        tsStar.Enabled = false;
                        tsMenuStopTask.Enabled = false;
                        tsStop.Enabled = false;
                        break;
                }
                return;
            }


            // With two or more rows, every action is enabled whatever the rows' states are. Mixed
            // selections are passed to the controller unchanged.
            tsMenuBeginTask.Enabled = true;
            tsMenuStopTask.Enabled = true;
            tsMenuDeleteTask.Enabled = true;
            tsBatchEdit.Enabled = true;
            tssBtnMovePhoto.Enabled = true;

            tsStar.Enabled = true;
            tsStop.Enabled = true;
            tsDel.Enabled = true;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public void BindingGrid()
        {
            // Runs a full query with the stored conditions. The empty table is replaced by the
            // controller's output.
            DataTable dtUploadTask = new DataTable();
            uploadTaskListController.OnBindingGrid(uploadTaskListDTO, out dtUploadTask);
            AfterBindingGrid(dtUploadTask);
        }

        /// <summary>
        /// 绘制任务数据表格
        /// </summary>
        private void BindGrid(DataTable dtUploadTask)
        {
            // A null table leaves the grid untouched. Any other table, even an empty one, clears
            // every row and rebuilds from scratch.
            if (dtUploadTask == null)
            {
                return;
            }
            if (dgvUploadTastList.Rows.Count > 0)
                dgvUploadTastList.Rows.Clear();
            Image uploadStateImage = null;
            Image shopImage = null;
            foreach (DataRow row in dtUploadTask.Rows)
            {
                //添加一行
                int rowIndex = dgvUploadTastList.Rows.Add();
                DataGridViewRow rw = dgvUploadTastList.Rows[rowIndex];

                //序号
                rw.HeaderCell.Value = (rowIndex + 1).ToString();
                rw.Cells["id"].Value = row["id"].ToString();
                rw.Cells["sysId"].Value = row["sysId"].ToString();
                //网店名称
                rw.Cells["shopName"].Value = row["shopName"].ToString();
                rw.Cells["shopId"].Value = row["shopId"].ToString();
                //根据任务的所属网店显示对应的Logo
                shopImage = GetImageByShopId(DataConvert.ToInt(row["shopId"]));
                rw.Cells["picShop"].Value = shopImage;

                //数据类型
                rw.Cells["contentType"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(row["contentType"].ToString()));
                rw.Cells["contentType_Hide"].Value = row["contentType"].ToString();
                rw.Cells["dataName"].Value = row["dataName"].ToString();
                rw.Cells["operateName"].Value = row["operateName"].ToString();

                // One parsed state fills three cells: the hidden integer for logic, the text from
                // UploadStateDictionary, and the matching icon.
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(row["uploadState"].ToString());
                rw.Cells["uploadState_Hide"].Value = DataConvert.ToInt(uploadState);
                rw.Cells["uploadState"].Value = UploadStateDictionary.Instance[uploadState];
                uploadStateImage = GetImageByUploadState(uploadState);
                rw.Cells["picUploadState"].Value = uploadStateImage;
                // A missing time leaves the cell with no value, whereas RefreshGrid writes an
                // empty string in that case.
                if (!string.IsNullOrEmpty(row["createTime"].ToString()))
                {
                    rw.Cells["createTime"].Value = DataConvert.ToDateTime(
                        row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (!string.IsNullOrEmpty(row["completedTime"].ToString()))
                {
                    rw.Cells["completedTime"].Value = DataConvert.ToDateTime(
                        row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }

                // The link decisions below use the task row's own sysId. RefreshGrid instead finds
                // the sysId through ListShop from the shop id.
                int uploadId = DataConvert.ToInt(row["sysId"]);

                // Only failed rows get links. RalsaVel and Jumei get edit, TaoBao gets edit and
                // manual upload, and Amazon gets neither. A content type code of "2" never gets
                // manual upload.
                if (uploadState == UploadStateEnum.Failed)
                {
                    if (uploadId == (Int32) SysInfoEnum.Ralsavel)
                    {
                        rw.Cells["edit"].Value = "编辑";
                        rw.Cells["editOnline"].Value = "";
                    }
                    else if (uploadId == (Int32)SysInfoEnum.Taobao)
                    {
                        rw.Cells["edit"].Value = "编辑";
                        rw.Cells["editOnline"].Value = "手动上传";
                    }
                    else if (uploadId == (Int32)SysInfoEnum.Amazon)
                    {
                        rw.Cells["edit"].Value = "";
                        rw.Cells["editOnline"].Value = "";
                    }
                    else if (uploadId == (Int32)SysInfoEnum.Jumei)
                    {
                        rw.Cells["edit"].Value = "编辑";
                        rw.Cells["editOnline"].Value = "";
                    }
                    if (row["contentType"].ToString().Trim() == "2")
                    {
                        rw.Cells["editOnline"].Value = "";
                    }
                }
                else
                {
                    rw.Cells["edit"].Value = "";
                    rw.Cells["editOnline"].Value = "";
                }


                // There is no forward link for Amazon tasks or for the "product_delete" operation
                // code. Every other row gets "转到".
                if (uploadId == (int)SysInfoEnum.Amazon
                    || row["dataOperateCode"].ToString() == "product_delete")
                {
                    rw.Cells["forward"].Value = "";
                }
                else
                {
                    rw.Cells["forward"].Value = "转到";
                }

                // The reason also goes into the tooltip, because long messages do not fit the
                // column.
                rw.Cells["uploadFailMsg"].Value = row["uploadFailMsg"].ToString();
                rw.Cells["uploadFailMsg"].ToolTipText = row["uploadFailMsg"].ToString();

                // Tag keeps the source DataRow. The edit, manual-upload, forward, delete and
                // product-id code read fields such as uploadEntityId, dataOperateCode and
                // detailUrl from it.
                rw.Tag = row;
            }
            dgvUploadTastList.SortRowHeaderIndex();
            dgvUploadTastList.ClearSelection();
            // After every full rebind, pending upload messages are fetched and appended to the
            // message box.
            ShowUploadMsg();

        }

        /// <summary>
        /// 根据具体的ShopId到具体的图片
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private Image GetImageByShopId(int shopId)
        {
            // Every fallback, namely shop 0, no shop list, shop not found, or an unknown platform,
            // returns a fresh blank 1x1 bitmap instead of null.
            if (shopId == 0)
            {
                return new Bitmap(1, 1);
            }
            if (null == ListShop)
            {
                return new Bitmap(1, 1);
            }

            int sysId = 0;
            // The loop does not stop at the first match, so if shop ids repeat, the last matching
            // entity wins.
            foreach (Entity entity in ListShop)
            {
                if (shopId == Convert.ToInt32(entity["id"]))
                {
                    sysId = Convert.ToInt32(entity["sysId"]);
                }
            }

            if (sysId == 0)
            {
                return new Bitmap(1, 1);
            }
            else
            {
                // The numeric sysId is turned into the enum before choosing the logo.
                SysInfoEnum sysType = SysInfoGetter.GetSysInfo(sysId);
                switch (sysType)
                {
                    case SysInfoEnum.Taobao:
                        return Resources.taobao;
                    case SysInfoEnum.Ralsavel:
                        // Only TaoBao, RalsaVel, Amazon and Jumei shops get a logo. Any other
                        // platform gets the 1x1 blank bitmap.
                        return Resources.ralsavel;
                    case SysInfoEnum.Amazon:
                        return Resources.amazon;
                    case SysInfoEnum.Jumei:
                        return Resources.品聚ICO;
                    default:
                        return new Bitmap(1, 1);
                }
            }
        }

        /// <summary>
        /// 刷新任务数据
        /// </summary>
        /// <param name="dtUploadTask"></param>
        private void RefreshGrid(DataTable dtUploadTask, DataTable dtStateChange, DataTable dtStateChangeDel, string uploadMsg)
        {
            //获得描述任务状态的编码
            Image uploadStateImage = null;

            // An empty grid has no displayed rows to patch, so the tasks table is bound in full
            // instead.
            if (dgvUploadTastList.Rows.Count <= 0)
            {
                BindGrid(dtUploadTask);
                return;
            }

            int indexFrom;
            int indexTo;
            //获取当前的显示行
            indexFrom = dgvUploadTastList.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            indexTo = dgvUploadTastList.Rows.GetLastRow(DataGridViewElementStates.Displayed);

            //将任务数据转成字典，便于查找
            Dictionary<string, DataRow> dicTasks = new Dictionary<string, DataRow>();
            for (int i = 0; i < dtUploadTask.Rows.Count; i++)
            {
                dicTasks.Add(dtUploadTask.Rows[i]["id"].ToString(), dtUploadTask.Rows[i]);
            }

            //只遍历现实的行，以便于跟新数据
            for (int i = indexFrom; i <= indexTo; i++)
            {
                DataGridViewRow dvr = dgvUploadTastList.Rows[i];
                string taskId = dvr.Cells["id"].Value.ToString();
                if (dicTasks.ContainsKey(taskId))
                {
                    DataRow row = dicTasks[taskId];
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(row["uploadState"].ToString());
                    // State cells are rewritten only when the shown text differs, so an unchanged
                    // task does not get its icon reassigned every second.
                    if (dvr.Cells["uploadState"].Value.ToString() != UploadStateDictionary.Instance[uploadState])
                    {
                        dvr.Cells["uploadState_Hide"].Value = DataConvert.ToInt(uploadState);
                        dvr.Cells["uploadState"].Value = UploadStateDictionary.Instance[uploadState];
                        uploadStateImage = GetImageByUploadState(uploadState);
                        dvr.Cells["picUploadState"].Value = uploadStateImage;
                    }
                    // Times are always rewritten, and a missing time becomes an empty string.
                    if (!string.IsNullOrEmpty(row["createTime"].ToString()))
                    {
                        dvr.Cells["createTime"].Value = DataConvert.ToDateTime(
                            row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dvr.Cells["createTime"].Value = "";
                    }
                    if (!string.IsNullOrEmpty(row["completedTime"].ToString()))
                    {
                        dvr.Cells["completedTime"].Value = DataConvert.ToDateTime(
                            row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dvr.Cells["completedTime"].Value = "";
                    }

                    // For failed rows the platform is found through ListShop by comparing trimmed
                    // shop id strings. If no shop matches, sysId stays 0, no platform branch runs,
                    // and the edit links keep their previous values apart from the content-type
                    // "2" rule.
                    if (uploadState == UploadStateEnum.Failed)
                    {
                        int sysId = 0;
                        foreach (Entity entity in ListShop)
                        {
                            if (entity.GetString("id").Trim() == row["shopId"].ToString().Trim())
                            {
                                sysId = entity.GetInt("sysId");
                            }
                        }

                        if (sysId == (Int32)SysInfoEnum.Ralsavel)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Taobao)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "手动上传";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Amazon)
                        {
                            dvr.Cells["edit"].Value = "";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Jumei)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        if (row["contentType"].ToString().Trim() == "2")
                        {
                            dvr.Cells["editOnline"].Value = "";
                        }
                    }
                    else
                    {
                        dvr.Cells["edit"].Value = "";
                        dvr.Cells["editOnline"].Value = "";
                    }

                    // The failure text and tooltip are replaced only when the text actually
                    // changed.
                    if (dvr.Cells["uploadFailMsg"].Value.ToString() != row["uploadFailMsg"].ToString())
                    {
                        dvr.Cells["uploadFailMsg"].Value = row["uploadFailMsg"].ToString();
                        dvr.Cells["uploadFailMsg"].ToolTipText = row["uploadFailMsg"].ToString();
                    }
                }
            }

            //遍历状态发生变化的行，将状态发生变化的并且该行也发生了变化的任务移至Dictionary
            Dictionary<string, DataRow> dicTasks2 = new Dictionary<string, DataRow>();
            // Same uniqueness rule as above: a repeated id in dtStateChange makes Add throw.
            for (int i = 0; i < dtStateChange.Rows.Count; i++)
            {
                dicTasks2.Add(dtStateChange.Rows[i]["id"].ToString(), dtStateChange.Rows[i]);
            }

            //按照任务Id匹配数据，如果存在则更新相应的数据，并从Dictionary里删除相应的记录
            foreach (DataGridViewRow dvr in dgvUploadTastList.Rows)
            {
                string taskId = dvr.Cells["id"].Value.ToString();
                if (dicTasks2.ContainsKey(taskId))
                {
                    DataRow row = dicTasks2[taskId];
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(row["uploadState"].ToString());
                    if (dvr.Cells["uploadState"].Value.ToString() != UploadStateDictionary.Instance[uploadState])
                    {
                        dvr.Cells["uploadState_Hide"].Value = DataConvert.ToInt(uploadState);
                        dvr.Cells["uploadState"].Value = UploadStateDictionary.Instance[uploadState];
                        uploadStateImage = GetImageByUploadState(uploadState);
                        dvr.Cells["picUploadState"].Value = uploadStateImage;
                    }
                    if (!string.IsNullOrEmpty(row["createTime"].ToString()))
                    {
                        dvr.Cells["createTime"].Value = DataConvert.ToDateTime(
                            row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dvr.Cells["createTime"].Value = "";
                    }
                    if (!string.IsNullOrEmpty(row["completedTime"].ToString()))
                    {
                        dvr.Cells["completedTime"].Value = DataConvert.ToDateTime(
                            row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dvr.Cells["completedTime"].Value = "";
                    }

                    if (uploadState == UploadStateEnum.Failed)
                    {
                        int sysId = 0;
                        foreach (Entity entity in ListShop)
                        {
                            if (entity.GetString("id").Trim() == row["shopId"].ToString().Trim())
                            {
                                sysId = entity.GetInt("sysId");
                            }
                        }

                        if (sysId == (Int32)SysInfoEnum.Ralsavel)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Taobao)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "手动上传";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Amazon)
                        {
                            dvr.Cells["edit"].Value = "";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        else if (sysId == (Int32)SysInfoEnum.Jumei)
                        {
                            dvr.Cells["edit"].Value = "编辑";
                            dvr.Cells["editOnline"].Value = "";
                        }
                        if (row["contentType"].ToString().Trim() == "2")
                        {
                            dvr.Cells["editOnline"].Value = "";
                        }
                    }
                    else
                    {
                        dvr.Cells["edit"].Value = "";
                        dvr.Cells["editOnline"].Value = "";
                    }

                    if (dvr.Cells["uploadFailMsg"].Value.ToString() != row["uploadFailMsg"].ToString())
                    {
                        dvr.Cells["uploadFailMsg"].Value = row["uploadFailMsg"].ToString();
                        dvr.Cells["uploadFailMsg"].ToolTipText = row["uploadFailMsg"].ToString();
                    }

                    // Removing from the DataTable is safe here because the loop walks the grid's
                    // rows, not the table.
                    dtStateChange.Rows.Remove(row);
                    dicTasks2.Remove(taskId);
                }
            }

            //遍历剩下的原因状态发生变化的行，新增一行，并填充数据
            foreach (DataRow row in dtStateChange.Rows)
            {
                int index = dgvUploadTastList.Rows.Add();
                DataGridViewRow dvr = dgvUploadTastList.Rows[index];
                dvr.Cells["id"].Value = row["id"].ToString();
                dvr.Cells["sysId"].Value = row["sysId"].ToString();
                dvr.Cells["shopName"].Value = row["shopName"].ToString();
                dvr.Cells["shopId"].Value = row["shopId"].ToString();
                dvr.Cells["picShop"].Value = GetImageByShopId(DataConvert.ToInt(row["shopId"]));
                dvr.Cells["contentType"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(row["contentType"].ToString()));
                dvr.Cells["contentType_Hide"].Value = row["contentType"].ToString();
                dvr.Cells["dataName"].Value = row["dataName"].ToString();
                dvr.Cells["operateName"].Value = row["operateName"].ToString();

                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(row["uploadState"].ToString());
                dvr.Cells["uploadState_Hide"].Value = DataConvert.ToInt(uploadState);
                dvr.Cells["uploadState"].Value = UploadStateDictionary.Instance[uploadState];
                uploadStateImage = GetImageByUploadState(uploadState);
                dvr.Cells["picUploadState"].Value = uploadStateImage;
                if (!string.IsNullOrEmpty(row["createTime"].ToString()))
                {
                    dvr.Cells["createTime"].Value = DataConvert.ToDateTime(
                        row["createTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (!string.IsNullOrEmpty(row["completedTime"].ToString()))
                {
                    dvr.Cells["completedTime"].Value = DataConvert.ToDateTime(
                        row["completedTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Edit is preset to "编辑" before the platform checks. A failed task whose shop is
                // not in ListShop therefore keeps an edit link, unlike in the update passes above.
                if (uploadState == UploadStateEnum.Failed)
                {
                    dvr.Cells["edit"].Value = "编辑";
                    int sysId = 0;
                    foreach (Entity entity in ListShop)
                    {
                        if (entity.GetString("id").Trim() == row["shopId"].ToString().Trim())
                        {
                            sysId = entity.GetInt("sysId");
                        }
                    }

                    if (sysId == (Int32)SysInfoEnum.Ralsavel)
                    {
                        dvr.Cells["edit"].Value = "编辑";
                        dvr.Cells["editOnline"].Value = "";
                    }
                    else if (sysId == (Int32)SysInfoEnum.Taobao)
                    {
                        dvr.Cells["edit"].Value = "编辑";
                        dvr.Cells["editOnline"].Value = "手动上传";
                    }
                    else if (sysId == (Int32)SysInfoEnum.Amazon)
                    {
                        dvr.Cells["edit"].Value = "";
                        dvr.Cells["editOnline"].Value = "";
                    }
                    else if (sysId == (Int32)SysInfoEnum.Jumei)
                    {
                        dvr.Cells["edit"].Value = "编辑";
                        dvr.Cells["editOnline"].Value = "";
                    }
                    if (row["contentType"].ToString().Trim() == "2")
                    {
                        dvr.Cells["editOnline"].Value = "";
                    }
                }
                else
                {
                    dvr.Cells["edit"].Value = "";
                    dvr.Cells["editOnline"].Value = "";
                }
                // Rows added here drop the forward link only for Amazon; the operation code is not
                // checked.
                int currSysId = DataConvert.ToInt(row["sysId"].ToString());
                if (currSysId == (int)SysInfoEnum.Amazon)
                {
                    dvr.Cells["forward"].Value = "";
                }
                else
                {
                    dvr.Cells["forward"].Value = "转到";
                }
                dvr.Cells["uploadFailMsg"].Value = row["uploadFailMsg"].ToString();
                dvr.Cells["uploadFailMsg"].ToolTipText = row["uploadFailMsg"].ToString();
                dvr.Tag = row;
            }
            // Runs after the rows are appended, so the new rows are included.
            this.dgvUploadTastList.SortRowHeaderIndex();

            // In the Running, Completed and Failed views, tasks listed in dtStateChangeDel are
            // removed from the grid. The All view removes nothing.
            switch (uploadTaskListDTO.UploadState)
            {
                case NodeUploadStateEnum.Running:
                case NodeUploadStateEnum.Completed:
                case NodeUploadStateEnum.Failed:
                    DelDGV(dtStateChangeDel);
                    break;
                case NodeUploadStateEnum.All:
                    break;
            }
            // The branch compares against the literal tab captions from the designer, so renaming
            // a tab changes which part gets refreshed.
            if (tabCtlUpload.SelectedTab.Text == "上传明细")
            {
                if (dgvUploadTastList.SelectedRows.Count > 0)
                {
                    // The detail control is refreshed from the first selected row's state and
                    // shop.
                    amazonUploadDetailUCL1.RefreshGrid(UploadStateGetter.GetUploadState(dgvUploadTastList.SelectedRows[0].Cells["uploadState_Hide"].Value), dgvUploadTastList.SelectedRows[0].Cells["shopId"].Value.ToString());
                }
            }
            else if (tabCtlUpload.SelectedTab.Text == "上传消息")
            {
                // Messages are appended only while the message tab is selected. On other tabs,
                // this tick's uploadMsg is not shown.
                AfterShowUploadMsg(uploadMsg);
            }
        }

        private void DelDGV(DataTable dtStateChangeDel)
        {
            // Ids must be unique here too, because Add throws on a repeated key.
            Dictionary<string, DataRow> dicTasks = new Dictionary<string, DataRow>();
            for (int i = 0; i < dtStateChangeDel.Rows.Count; i++)
            {
                dicTasks.Add(dtStateChangeDel.Rows[i]["id"].ToString(), dtStateChangeDel.Rows[i]);
            }
            // Walks backwards so that removing a row does not shift the indexes of rows still to
            // be visited.
            for (int i = dgvUploadTastList.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dvr = dgvUploadTastList.Rows[i];
                string taskId = dvr.Cells["id"].Value.ToString();
                if (dicTasks.ContainsKey(taskId))
                {
                    dgvUploadTastList.Rows.Remove(dvr);
                }
            }
        }

        /// <summary>
        /// 现实上传消息
        /// </summary>
        private void ShowUploadMsg()
        {
            string uploadMsg = null;

            // The controller returns whatever messages are pending. A null or empty result adds
            // nothing.
            uploadTaskListController.OnShowUploadMsg(out uploadMsg);
            AfterShowUploadMsg(uploadMsg);
        }

        /// <summary>
        /// 绑定消息
        /// </summary>
        /// <param name="uploadMsg"></param>
        private void BindingUploadMsg(string uploadMsg)
        {
            // The first message is appended as it is. Later ones are preceded by two newlines, so
            // "A" followed by "B" reads "A", a blank line, then "B".
            if (string.IsNullOrEmpty(txtMsg.Text))
            {
                txtMsg.AppendText(uploadMsg);
            }
            else
            {
                txtMsg.AppendText(Environment.NewLine + Environment.NewLine + uploadMsg);
            }
        }

        /// <summary>
        /// 根据任务状态获取对应的图片
        /// </summary>
        /// <param name="uploadState"></param>
        /// <returns></returns>
        private Image GetImageByUploadState(UploadStateEnum uploadState)
        {
            // The product, picture and SKU uploading stages share one icon, the SKU and picture
            // submitted stages share another, and any state not listed gets null.
            switch (uploadState)
            {
                case UploadStateEnum.Waiting:
                    return Resources.起始页_等待;
                case UploadStateEnum.Running:
                    return Resources.树_正在上传;
                case UploadStateEnum.Stopped:
                    return Resources.工作区_暂停;
                case UploadStateEnum.Completed:
                    return Resources.树_完成;
                case UploadStateEnum.Failed:
                    return Resources.树_失败;
                case UploadStateEnum.ProductSubmited:
                    return Resources.树_商品_已提交;
                case UploadStateEnum.ProductUploading:
                case UploadStateEnum.PictureUploading:
                case UploadStateEnum.SKUUploading:
                    return Resources.树_正在上传图片;
                case UploadStateEnum.SKUSubmited:
                case UploadStateEnum.PictureSubmited:
                    return Resources.正在上传;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 右键选菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUploadTastList_MouseDown(object sender, MouseEventArgs e)
        {
            // Reattaches the task menu, which dgvUploadTastList_CellMouseDown detaches for clicks
            // on header cells.
            if (e.Button == MouseButtons.Right)
            {
                dgvUploadTastList.ContextMenuStrip = contextMenuTaskList;
            }
        }

        /// <summary>
        /// DataView点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUploadTastList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative column or row index means a header was clicked. The menu is detached so
            // no task menu appears there, and nothing else happens.
            if (e.ColumnIndex < 0)
            {
                dgvUploadTastList.ContextMenuStrip = null;
                return;
            }
            if (e.RowIndex < 0)
            {
                dgvUploadTastList.ContextMenuStrip = null;
                return;
            }
            // The selection is recorded before the left-click branch can change it, because the
            // right-click branch depends on it.
            bool isSelected = Convert.ToBoolean(dgvUploadTastList.Rows[e.RowIndex].Selected);
            // Only a plain left click takes this branch. Shift or Control clicks keep the grid's
            // normal multi-select.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                DataGridViewRow rw = dgvUploadTastList.Rows[e.RowIndex];
                DataRow row = rw.Tag as DataRow;
                // A plain left click always leaves just the clicked row selected, and the link
                // actions below act on that row.
                dgvUploadTastList.ClearSelection();
                dgvUploadTastList.Rows[e.RowIndex].Selected = true;

                #region  编辑

                // The edit column acts only when the cell reads "编辑". Blank link cells do nothing.
                if (dgvUploadTastList.Columns[e.ColumnIndex].Name == "edit"
                    && dgvUploadTastList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "编辑")
                {
                    Int32 shopId = DataConvert.ToInt(row["shopId"]);
                    ContentTypeEnum contentType = ContentTypeGetter.GetContentType(row["contentType"]);
                    // Item tasks open the product edit dialog for the shop and uploadEntityId.
                    // Deal tasks choose a dialog by operation code in SetDataOpeType. Other
                    // content types do nothing.
                    switch (contentType)
                    {
                        case ContentTypeEnum.Item:
                            var uploadEntityId = Convert.ToInt32(row["uploadEntityId"]);

                            EditProductInfoForm formPrd = new EditProductInfoForm();
                            formPrd.FillControl(shopId, uploadEntityId);
                            formPrd.ShowUploadBalloonAfterSave = false;
                            formPrd.ShowDialog();
                            break;
                        case ContentTypeEnum.Deal:
                            int orderId = DataConvert.ToInt(row["uploadEntityId"]);
                            string dataOperateCode = DataConvert.ToString(row["dataOperateCode"]);
                            string detailUrl = DataConvert.ToString(row["detailUrl"]);
                            SetDataOpeType(dataOperateCode, orderId, detailUrl);
                            break;
                    }
                }

                #endregion

                #region 手动上传

                // Manual upload opens UploadOnlineForm for the task id. OK marks the row completed
                // on the spot, without a new query. Any other result with a Tag shows that text as
                // the failure reason.
                if (dgvUploadTastList.Columns[e.ColumnIndex].Name == "editOnline"
                    && dgvUploadTastList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "手动上传")
                {
                    int uploadtaskid = DataConvert.ToInt(row["id"]);
                    UploadOnlineForm uploadoline = new UploadOnlineForm();
                    try
                    {
                        uploadoline.UploadOnline(uploadtaskid);
                        DialogResult result = uploadoline.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The row may have been removed from the grid while the dialog was
                            // open, for example by a refresh, in which case its Index is -1 and it
                            // is left alone.
                            if (rw.Index >= 0)
                            {
                                rw.Cells["edit"].Value = "";
                                rw.Cells["editOnline"].Value = "";
                                rw.Cells["uploadState_Hide"].Value = DataConvert.ToInt(UploadStateEnum.Completed);
                                // The completed text is written as a literal here, not looked up
                                // in UploadStateDictionary.
                                rw.Cells["uploadState"].Value = "上传完成";
                                rw.Cells["picUploadState"].Value = GetImageByUploadState(UploadStateEnum.Completed);
                                rw.Cells["uploadFailMsg"].Value = "";
                                rw.Cells["uploadFailMsg"].ToolTipText = "";
                                ChangeToolStripMenuItemsEnableByUploadState();
                            }
                        }
                        else
                        {
                            if (uploadoline.Tag != null)
                            {
                                if (rw.Index >= 0)
                                {
                                    rw.Cells["uploadFailMsg"].Value = uploadoline.Tag.ToString();
                                    rw.Cells["uploadFailMsg"].ToolTipText = uploadoline.Tag.ToString();
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The form is disposed even if UploadOnline or ShowDialog throws.
                        if (uploadoline != null)
                        {
                            uploadoline.Dispose();
                        }
                    }
                }

                #endregion

                #region  转到

                // A forward-column click returns afterwards whether or not the cell held a link.
                if (dgvUploadTastList.Columns[e.ColumnIndex].Name == "forward")
                {
                    if (dgvUploadTastList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "转到")
                    {
                        // The content type comes from the hidden cell, and the shop's platform
                        // from ListShop, defaulting to 0 when the shop is not listed.
                        ContentTypeEnum ctct = ContentTypeGetter.GetContentType(rw.Cells["contentType_Hide"].Value);
                        int shopId = Convert.ToInt32(row["shopId"].ToString());
                        int sysId = 0;

                        foreach (Entity entity in ListShop)
                        {
                            if (shopId == Convert.ToInt32(entity["id"]))
                            {
                                sysId = Convert.ToInt32(entity["sysId"]);
                            }
                        }
                        switch (ctct)
                        {
                            // Product tasks select the shop's product list tab through
                            // ManualSelectTab, then hand the uploadEntityId to the list control
                            // found as the first control of the selected tab item. The control
                            // type depends on the platform.
                            case ContentTypeEnum.Item:
                            case ContentTypeEnum.ObdeVioItem:
                                #region 商品列表

                                MainUCL mainUcl = MainUCL.GetMainUCL();
                                NodeInfoDTO nodeInfoDTO = new NodeInfoDTO();
                                nodeInfoDTO.ShopOptType = NodeShopOptTypeEnum.ProductList;
                                nodeInfoDTO.ShopId = shopId;
                                nodeInfoDTO.SysInfo = SysInfoGetter.GetSysInfo(sysId);
                                mainUcl.ManualSelectTab(nodeInfoDTO);
                                FATabStripItem faTabStrip = mainUcl.faTabStrip.SelectedItem;


                                if (sysId == (int)SysInfoEnum.ObdeVio)        //拍拍B店
                                {
                                    ObdeVioProductListUCL qprduallist = faTabStrip.Controls[0] as ObdeVioProductListUCL;
                                    if (qprduallist != null)
                                    {
                                        qprduallist.InitializeControlsByItemId(row["uploadEntityId"].ToString());
                                    }
                                }
                                else
                                {
                                    ProductListUCL prduallist = faTabStrip.Controls[0] as ProductListUCL;
                                    if (prduallist != null)
                                    {
                                        prduallist.InitializeControlsByItemId(row["uploadEntityId"].ToString());
                                    }
                                }
                             
                                #endregion 商品管理
                                break;
                            // Order tasks select the shop's order tab and set its OrderCode to the
                            // row's dataName, which holds the order code for these tasks.
                            case ContentTypeEnum.Deal:
                                #region 订单列表

                                MainUCL mainUclord = MainUCL.GetMainUCL();
                                NodeInfoDTO nodeInfoDTOord = new NodeInfoDTO();
                                nodeInfoDTOord.ShopOptType = NodeShopOptTypeEnum.Order;
                                nodeInfoDTOord.ShopId = shopId;
                                nodeInfoDTOord.SysInfo = SysInfoGetter.GetSysInfo(sysId);
                                mainUclord.ManualSelectTab(nodeInfoDTOord);
                                FATabStripItem faTabStriport = mainUclord.faTabStrip.SelectedItem;
                                OrderListUCL ordlist = faTabStriport.Controls[0] as OrderListUCL;
                                if (ordlist != null)
                                {
                                    ordlist.OrderCode = row["dataName"].ToString();
                                }

                                #endregion 订单管理

                                break;
                        }
                    }
                    return;
                }

                #endregion
            }

            #region  右键
            // Right click on an unselected row selects only that row. On a selected row, the
            // selection becomes exactly the checked rows.
            if (e.Button == MouseButtons.Right)
            {
                if (!isSelected)
                {
                    dgvUploadTastList.ClearSelection();
                    dgvUploadTastList.Rows[e.RowIndex].Selected = true;
                    return;
                }
                
                for (int i = 0; i < dgvUploadTastList.Rows.Count; i++)
                {
                    // The selection is set to match the check boxes. With rows 1 and 3 checked,
                    // right-clicking a selected row leaves rows 1 and 3 selected, even if the
                    // clicked row is unchecked. A null cell converts to false.
                    dgvUploadTastList.Rows[i].Selected = Convert.ToBoolean(dgvUploadTastList.Rows[i].Cells["checkBox"].Value);
                }
            }
            #endregion
        }

        /// <summary>
        /// 为订单设置具体的数据操作类型，进而获取具体的弹出页面
        /// </summary>
        /// <param name="orderID"></param>
        private void SetDataOpeType(string dataOpeTypeCode, int orderID, string detailUrl)
        {
            // The order is loaded by its key before the code is examined, so a missing order shows
            // the message even when the operation code has no dialog.
            Entity order = new Entity("bill_order").FindByKey(orderID);
            if (null == order)
            {
                MessageBox.Show("未找到对应的单据");
                return;
            }


            //更新发货时，显示更新发货窗口
            switch (dataOpeTypeCode)
            {
                // Shipping updates open the batch post form with a one-item list holding this
                // order's code and its shop.
                case "order_consign":
                    {
                        string orderCode = order.GetString("orderCode");
                        ArrayList al = new ArrayList();
                        al.Add(orderCode);
                        OrderBatchPostForm fm = new OrderBatchPostForm(al, order.GetInt("shopId"), 0);
                        fm.ShowDialog();
                        break;
                    }
                //更新备注时，弹出备注窗口
                case "order_memosetting":
                    {
                        // Memo updates open the remark form with the order id and the task's
                        // detailUrl.
                        OrderRemarkForm ordFm = new OrderRemarkForm(orderID, detailUrl);
                       
                        ordFm.ShowDialog();
                        break;
                    }
                //更新评价时，弹出评价窗口
                case "order_ratebuyer":
                    {
                        // Rating updates open the appraise form with the order's shop, code and
                        // buyer nick.
                        int shopId = order.GetInt("shopId");
                        string orderCode = order.GetString("orderCode");
                        string buyerNick = order.GetString("buyerNick");
                        AppraiseForm fml = new AppraiseForm(orderID, shopId, orderCode, buyerNick, detailUrl);
                        fml.ShowDialog();
                        break;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// DataView的鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUploadTastList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-button clicks may have changed the selection in CellMouseDown, so the
                // enabled states are recomputed.
                ChangeToolStripMenuItemsEnableByUploadState();
            }
        }

        /// <summary>
        /// DataView的鼠标左键双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUploadTastList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a data row toggles it: Waiting or Running stops, Stopped or Failed
            // starts, and Completed or anything else does nothing. The handlers act on all
            // selected rows.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow dgvSelectRow = dgvUploadTastList.Rows[e.RowIndex];
                switch (UploadStateGetter.GetUploadState(DataConvert.ToInt(dgvSelectRow.Cells["uploadState_Hide"].Value)))
                {
                    case UploadStateEnum.Waiting:
                        tsMenuStopTask_Click(null, null);
                        break;
                    case UploadStateEnum.Running:
                        tsMenuStopTask_Click(null, null);
                        break;
                    case UploadStateEnum.Stopped:
                        tsMenuBeginTask_Click(null, null);
                        break;
                    case UploadStateEnum.Failed:
                        tsMenuBeginTask_Click(null, null);
                        break;
                    case UploadStateEnum.Completed:
                        break;
                }
            }
        }

        /// <summary>
        /// DataView选中改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUploadTastList_SelectionChanged(object sender, EventArgs e)
        {
            if (isSelectAll)
            {
                return;
            }

            // With one row selected, an Amazon row disables batch edit and photo move and shows
            // the detail panel for that task. Any other platform enables them and hides the panel.
            // Rows with a null sysId cell are skipped.
            if (dgvUploadTastList.SelectedRows.Count == 1)
            {
                DataGridViewRow dgvSelectRow = dgvUploadTastList.SelectedRows[0];
                if (dgvSelectRow.Cells["sysId"].Value != null)
                {
                    Int32 sysId = DataConvert.ToInt(dgvSelectRow.Cells["sysId"].Value);
                    if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        tsBatchEdit.Enabled = false;
                        tssBtnMovePhoto.Enabled = false;
                        
                        amazonUploadDetailUCL1.Visible = true;
                        int currentUploadState = DataConvert.ToInt(dgvSelectRow.Cells["uploadState_Hide"].Value);
                        ContentTypeEnum type = (ContentTypeGetter.GetContentType(dgvSelectRow.Cells["contentType_Hide"].Value));
                        int shopId = DataConvert.ToInt(dgvSelectRow.Cells["shopId"].Value);
                        // The panel receives the task id, its state, its content type and its shop
                        // id.
                        amazonUploadDetailUCL1.ShowAllTaskDetailByTaskId(dgvSelectRow.Cells["ID"].Value.ToString(),UploadStateGetter.GetUploadState(currentUploadState),type,shopId);
                    }
                    else
                    {
                        tsBatchEdit.Enabled = true;
                        tssBtnMovePhoto.Enabled = true;
                        amazonUploadDetailUCL1.Visible = false;
                    }
                }
            }
            else if (dgvUploadTastList.SelectedRows.Count == 0)
            {
                // With nothing selected the panel is hidden. With two or more rows selected it
                // stays as it was.
                amazonUploadDetailUCL1.Visible = false;
            }
            // For a single row this leaves batch edit and photo move as set above. With none or
            // several rows selected, it sets them itself.
            ChangeCorrelativeControlsEnableByUploadState();
        }

        /// <summary>
        /// 获取选中的上传任务的任务状态(为了给主窗体的左侧treeView确定显示哪个节点用)
        /// </summary>
        /// <returns></returns>
        private Int32 GetUploadStateForMainForm()
        {
            //如果没有选中任何一行，则返回-1
            if (dgvUploadTastList.SelectedRows.Count == 0)
            {
                // Codes: -1 means nothing is selected, the task's state integer means one row is
                // selected, and -100 means several.
                return -1;
            }

            if (dgvUploadTastList.SelectedRows.Count == 1)
            {
                return DataConvert.ToInt(dgvUploadTastList.SelectedRows[0].Cells["uploadState_Hide"].Value);
            }

            return -100;
        }

        private void ClearQueryCondition(NodeInfoDTO DTO)
        {
            // The shop and state combos are matched by value strings taken from the node, and the
            // content type goes back to its first entry.
            FormUtil.SelectCobItem(cmbShopName, DTO.ShopId.ToString());
            FormUtil.SelectCobItem(cmbUploadState, ((Int32)DTO.UploadState).ToString());
            cmbContentType.SelectedIndex = 0;
        }

        #region 对上传任务批量操作

        /// <summary>
        /// 点击搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            // QueryTask runs first, reading the combos into the DTO and rebinding the grid. The
            // node is then brought in line with the same filters.
            QueryTask();
            nodeInfoDTO.ShopId = int.Parse(cmbShopName.SelectedValue.ToString());
            int shopSysId = 0;

            // The shop's sysId is found in the combo's Tag list. Taobao, Ralsavel, Amazon and the
            // literal 6 (mapped to Jumei) set SysInfo, and any other value leaves SysInfo
            // unchanged.
            foreach (Entity entity in (List<Entity>)cmbShopName.Tag)
            {
                if (entity.GetInt("id") == nodeInfoDTO.ShopId)
                {
                    shopSysId = entity.GetInt("sysId");
                    switch (shopSysId)
                    {
                        case (int)SysInfoEnum.Taobao:
                            nodeInfoDTO.SysInfo = SysInfoEnum.Taobao;
                            break;
                        case (int)SysInfoEnum.Ralsavel:
                            nodeInfoDTO.SysInfo = SysInfoEnum.Ralsavel;
                            break;
                        case (int)SysInfoEnum.Amazon:
                            nodeInfoDTO.SysInfo = SysInfoEnum.Amazon;
                            break;
                        case 6:
                            nodeInfoDTO.SysInfo = SysInfoEnum.Jumei;
                            break;
                    }
                }
            }
            nodeInfoDTO.UploadState = NodeUploadStateGetter.GetNodeUploadState(FormUtil.GetCobSelectedItemValue(cmbUploadState));
            nodeInfoDTO.ShopOptType = NodeShopOptTypeEnum.UploadTask;
            mainUCL.AutoSelectNode(nodeInfoDTO);
            // Only when the control sits in an FATabStripItem is the tab updated. isSearch is
            // raised around that call so that InitializeUCLByTaskType, if it runs meanwhile, keeps
            // the current combos.
            if (Parent is FATabStripItem)
            {
                isSearch = true;
                isShow = true;
                FATabStripItem faTab = Parent as FATabStripItem;
                string imageKey = string.Empty;
                // The All view uses the upload-task image. Specific states use the image for their
                // state.
                if (nodeInfoDTO.UploadState == NodeUploadStateEnum.All)
                {
                    imageKey = mainUCL.GetImageKey(NodeShopOptTypeEnum.UploadTask);
                }
                else
                {
                    imageKey = mainUCL.GetImageKey(nodeInfoDTO.UploadState);
                }
                nodeInfoDTO.Image = mainUCL.GetImageByKey(imageKey);
                mainUCL.UpdateTab(faTab, nodeInfoDTO);
                isSearch = false;
                isShow = false;
            }
        }

        /// <summary>
        /// 重新查询符合当前查询条件的上传任务
        /// </summary>
        private void QueryTask()
        {
            // All three conditions are read from the combos, so a search always reflects what is
            // shown, not the node it was opened with.
            uploadTaskListDTO.ShopId = FormUtil.GetCobSelectedItemValue(cmbShopName);
            uploadTaskListDTO.ContentType = FormUtil.GetCobSelectedItemValue(cmbContentType);
            uploadTaskListDTO.UploadState = NodeUploadStateGetter.GetNodeUploadState(FormUtil.GetCobSelectedItemValue(cmbUploadState));

            // The pending-data tip is refreshed for the selected shop before the grid is rebound.
            int WaitUploadDateCount = uploadTaskListController.GetUploadCount(Convert.ToInt32(FormUtil.GetCobSelectedItemValue(cmbShopName)));
            ShowWaitUploadDataCount(WaitUploadDateCount);

            BindingGrid();
        }

        /// <summary>
        /// 执行自动创建任务的执行过程
        /// </summary>
        /// <param name="lstWaitUploadDataDTO"></param>
        public void CreateUploadTasks(IList<WaitUploadDataDTO> lstWaitUploadDataDTO)
        {
            //判断上传任务窗口是否可以打开：服务器连接成功，有新内容等
            CommonMethod.OperateSynch();
            // The menu and tip paths pass a null list, and the automatic path passes the found
            // data. The dialog's Tag must hold an int remaining count on both outcomes, because it
            // is unboxed with a direct cast.
            UploadTaskForm uploadTaskForm = new UploadTaskForm(false);
            uploadTaskForm.Initail(lstWaitUploadDataDTO, nodeInfoDTO.ShopId);
            if (DialogResult.OK == uploadTaskForm.ShowDialog())
            {
                // OK updates the tip, closes the dialog and requeries the grid. Any other result
                // only updates the tip.
                int WaitUploadDateCount = (int)uploadTaskForm.Tag;
                ShowWaitUploadDataCount(WaitUploadDateCount);
                uploadTaskForm.Close();
                BindingGrid();
            }
            else
            {
                //上传任务窗口没有创建任务时提示上传任务的剩余条数
                int WaitUploadDateCount = (int)uploadTaskForm.Tag;
                ShowWaitUploadDataCount(WaitUploadDateCount);
            }
        }
        #endregion

        #region ToolStripMenuItem事件
        /// <summary>
        /// 新建上传任务事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuNewTask_Click(object sender, EventArgs e)
        {
            // A null list leaves it to the dialog to find the data itself.
            CreateUploadTasks(null);
        }

        /// <summary>
        /// 开始选中任务事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsMenuBeginTask_Click(object sender, EventArgs e)
        {
            //判断是否可以进行任务操作
            CommonMethod.OperateSynch();
            //将匹配状态字符串放到，将所有状态查出遍历，得到相应状态手动更改数据在监听
            Dictionary<Int32, UploadStateEnum> dicTaskId_uploadState = new Dictionary<Int32, UploadStateEnum>();
            // Builds a task id to state map from the selected rows for the controller. Each row
            // adds its id once, so a repeated id would throw.
            foreach (DataGridViewRow dr in dgvUploadTastList.SelectedRows)
            {
                Int32 taskId = DataConvert.ToInt(dr.Cells["id"].Value);
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(dr.Cells["uploadState_Hide"].Value);               
                dicTaskId_uploadState.Add(taskId, uploadState);
            }
            // The "begin" code selects the start operation. The wait form runs it, and then the
            // grid is fully requeried.
            uploadTaskListController.ExcCode = "begin";
            uploadTaskListController.ExcText = "开始上传任务";
            uploadTaskListController.ExcName = "开始上传任务";
            uploadTaskListController.CurOpereateInfo = "正在开始上传任务，请稍候";
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] arg = new object[] { dicTaskId_uploadState };
            waitExcFinishForm.BeginExc(uploadTaskListController, arg);

            BindingGrid();
        }

        /// <summary>
        /// 停止选中任务事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsMenuStopTask_Click(object sender, EventArgs e)
        {
            // Same as start but with the "stop" code. This path does not call
            // CommonMethod.OperateSynch first.
            Dictionary<Int32, UploadStateEnum> dicTaskId_uploadState = new Dictionary<Int32, UploadStateEnum>();
            foreach (DataGridViewRow dr in dgvUploadTastList.SelectedRows)
            {
                int taskId = DataConvert.ToInt(dr.Cells["id"].Value);
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(dr.Cells["uploadState_Hide"].Value);               
                dicTaskId_uploadState.Add(taskId, uploadState);
            }
            uploadTaskListController.ExcCode = "stop";
            uploadTaskListController.ExcText = "停止上传任务";
            uploadTaskListController.ExcName = "停止上传任务";
            uploadTaskListController.CurOpereateInfo = "正在停止上传任务，请稍候";
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] arg = new object[] { dicTaskId_uploadState };
            waitExcFinishForm.BeginExc(uploadTaskListController, arg);

            BindingGrid();
        }

        /// <summary>
        /// 删除选中任务事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsMenuDeleteTask_Click(object sender, EventArgs e)
        {
            // Nothing selected means no prompt. Otherwise the user has to confirm with OK.
            if (dgvUploadTastList.SelectedRows.Count == 0)
            {
                return;
            }
            if (DialogResult.OK == MessageBox.Show("您确定要删除选中任务吗？", "删除提示", MessageBoxButtons.OKCancel))
            {
                List<DataRow> taskList = new List<DataRow>();
                foreach (DataGridViewRow dr in dgvUploadTastList.SelectedRows)
                {
                    // The controller gets the source DataRows kept in each row's Tag, not just the
                    // ids.
                    DataRow task = dr.Tag as DataRow;
                    taskList.Add(task);
                }
                uploadTaskListController.ExcCode = "delete";
                uploadTaskListController.ExcText = "删除上传任务";
                uploadTaskListController.ExcName = "删除上传任务";
                uploadTaskListController.CurOpereateInfo = "正在删除上传任务，请稍候";
                WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                object[] arg = new object[] { taskList };
                waitExcFinishForm.BeginExc(uploadTaskListController, arg);

                BindingGrid();
            }
        }

        #endregion 

        #region ContentMenuStrip事件

        /// <summary>
        /// 菜单项：全部清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemRemoveAllMsg_Click(object sender, EventArgs e)
        {
            // Clears only the message box; the task grid is unaffected.
            txtMsg.Text = "";
        }

        #endregion

        /// <summary>
        /// inExc is shared with AfterRefreshGrid. A bind that arrives while a bind or refresh is
        /// running is dropped, not queued, and its table is discarded.
        /// </summary>
        public void AfterBindingGrid(DataTable dtUploadTask)
        {
            if (inExc)
            {
                return;
            }
            inExc = true;
            BindGrid(dtUploadTask);
            ChangeCorrelativeControlsEnableByUploadState();
            inExc = false;
        }

        /// <summary>
        /// Same guard: a poll result arriving during another bind or refresh is thrown away, and
        /// the next tick brings fresh data.
        /// </summary>
        public void AfterRefreshGrid(DataTable dtTasks, DataTable dtStateChange, DataTable dtStateChangeDel, string uploadMsg)
        {
            if (inExc)
            {
                return;
            }
            inExc = true;
            RefreshGrid(dtTasks, dtStateChange, dtStateChangeDel, uploadMsg);
            ChangeCorrelativeControlsEnableByUploadState();
            inExc = false;
        }

        /// <summary>
        /// Null or empty messages are ignored, so no blank separators pile up in the box.
        /// </summary>
        public void AfterShowUploadMsg(string uploadMsg)
        {
            if (string.IsNullOrEmpty(uploadMsg))
            {
                return;
            }
           
            BindingUploadMsg(uploadMsg);

        }

        public void RefreshTab()
        {
            // The shop selection is saved because BindShopList resets the combo to its first item.
            // It is reselected afterwards by value.
            string shopId = FormUtil.GetCobSelectedItemValue(cmbShopName);
            BindShopList();
            FormUtil.SelectCobItem(cmbShopName, shopId);
            if (IsShowUpload)
            {
                // When IsShowUpload is set, pending data is searched for the selected shop, and a
                // value of 0 or less means all shops.
                ShowUploadTask(Convert.ToInt32(shopId));
            }
            this.isShow = true;
            // Always ends with a full requery using the stored conditions.
            BindingGrid();
        }

        #region  批量操作

        private void tsSelectAll_Click(object sender, EventArgs e)
        {
            // Selection helpers of the check-box grid. The resulting selection is what start,
            // stop, delete and the batch tools read.
            dgvUploadTastList.SelectAll();
        }

        private void tsReSelect_Click(object sender, EventArgs e)
        {
            dgvUploadTastList.ReverseSelect();
        }

        private void tsClearSelect_Click(object sender, EventArgs e)
        {
            dgvUploadTastList.ClearSelect();
        }
        #endregion

        #region 图片搬家相关

        /// <summary>
        /// 获取任务明细中选择的产品对应的店铺Id(约定：此方法只在一定已经选中商品上传任务时有效)
        /// </summary>
        /// <returns></returns>
        private Int32 GetShopIdOfProductUploadFail()
        {
            // Returns the shop of the first selected failed product row with a positive shop id,
            // or 0 when no selected row qualifies.
            Int32 tmpContentType = 0;
            Int32 tmpUploadState = 0;
            Int32 shopId = 0;

            foreach (DataGridViewRow dr in dgvUploadTastList.SelectedRows)
            {
                tmpContentType = DataConvert.ToInt(dr.Cells["contentType_Hide"].Value);
                tmpUploadState = DataConvert.ToInt(dr.Cells["uploadState_Hide"].Value);
                if (tmpContentType == (Int32)ContentTypeEnum.Item && tmpUploadState == (Int32)UploadStateEnum.Failed)
                {
                    shopId = DataConvert.ToInt(dr.Cells["shopId"].Value);
                    if (shopId > 0)
                    {
                        break;
                    }
                }
            }

            return shopId;
        }

        /// <summary>
        /// 获取选中的商品对应的产品ID标识(约定：此方法只在商品上传任务时有效)
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectedPrdIds(out bool allInSameShop)
        {
            // Collects uploadEntityId from the selected failed product rows. allInSameShop turns
            // false as soon as one such row's shop differs from the first, so shops 5, 5, 8 give
            // false.
            allInSameShop = true;
            List<int> lstPrdIds = new List<int>();
            Int32 tmpContentType = 0;
            Int32 tmpUploadState = 0;
            DataRow rowPrd = null;
            int tmpPrdId = 0;
            int currShopId = 0;
            int firstShopId = 0;
            foreach (DataGridViewRow dr in dgvUploadTastList.SelectedRows)
            {
                tmpContentType = DataConvert.ToInt(dr.Cells["contentType_Hide"].Value);
                tmpUploadState = DataConvert.ToInt(dr.Cells["uploadState_Hide"].Value);
                if (tmpContentType == (Int32)ContentTypeEnum.Item &&
                    tmpUploadState == (Int32)UploadStateEnum.Failed)
                {
                    currShopId = DataConvert.ToInt(dr.Cells["shopId"].Value);

                    if (firstShopId == 0)
                    {
                        firstShopId = currShopId;
                    }
                    else if (currShopId != firstShopId)
                    {
                        allInSameShop = false;
                    }

                    // A row without a DataRow Tag still counts for the shop check but adds no id.
                    rowPrd = dr.Tag as DataRow;
                    if (rowPrd != null)
                    {
                        tmpPrdId = DataConvert.ToInt(rowPrd["uploadEntityId"]);
                        lstPrdIds.Add(tmpPrdId);
                    }
                }
            }

            return lstPrdIds;
        }

        /// <summary>
        /// 获得用户选中的产品编号，对应于具体店铺的产品标识
        /// 约定：
        /// 1、请先确定当前选中的任务Tab是任务类型为"商品"的上传失败任务Tab
        /// 2、当任务类型为"商品"的上传失败任务Tab里，选中的商品必须属于同一个店铺
        /// </summary>
        public bool GetSelectedPrdIds(out List<Int32> lstPrdIds)
        {
            // A shop mismatch is reported before an empty selection, and each case shows a message
            // and returns false.
            bool allInSameShop = false;
            lstPrdIds = GetSelectedPrdIds(out allInSameShop);
            if (!allInSameShop)
            {
                MessageBox.Show("您选中的商品不属于同一个网店，不支持批量修改功能", "错误提示",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                return false;
            }

            //未选中任何商品
            if (lstPrdIds.Count <= 0)
            {
                MessageBox.Show("请勾选至少一个上传失败的商品!", "提示",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取系统信息：淘宝1、拍拍2、义乌购4
        /// 约定：必须在跟踪任务列表里的Grid内的任何单元格上右键后调用此方法
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysInfo()
        {
            // The platform comes from the first qualifying selected row's shop, looked up in the
            // combo's Tag list. That list must already be bound, because a null Tag cannot be
            // enumerated.
            int shopid = GetShopIdOfProductUploadFail();

            IList<Entity> shopList = this.cmbShopName.Tag as IList<Entity>;
            int sysInfo = 0;
            foreach (Entity entity in shopList)
            {
                if (shopid == entity.GetInt("id"))
                {
                    sysInfo = entity.GetInt("sysId");
                    break;
                }
            }

            // Defaults to Taobao when the shop is not found or its sysId is not mapped. Besides
            // Taobao and Ralsavel, the literal 4 maps to YiWuGou and 6 to Jumei.
            SysInfoEnum ret = SysInfoEnum.Taobao;
            switch (sysInfo)
            {
                case (int)SysInfoEnum.Taobao:
                    ret = SysInfoEnum.Taobao;
                    break;
                case (int)SysInfoEnum.Ralsavel:
                    ret = SysInfoEnum.Ralsavel;
                    break;
                case 4:
                    ret = SysInfoEnum.YiWuGou;
                    break;
                case 6:
                    ret = SysInfoEnum.Jumei;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 体系编号
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get
            {
                // Recomputed on every read from the current selection, so the value changes
                // whenever the selection does.
                return GetSysInfo();
            }
        }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId
        {
            get
            {
                // Same as SysInfo: read freshly from the selection each time.
                return GetShopIdOfProductUploadFail();
            }
        }

        #endregion

        #region 图片搬家

        /// <summary>
        /// 图片搬家
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssBtnMovePhoto_Click(object sender, EventArgs e)
        {
            bool allInSameShop = false;

            //选中的产品Id
            List<Int32> selectedPrdIds = GetSelectedPrdIds(out allInSameShop);
            // The move needs at least one selected failed product. Without one, a message is shown
            // and no form opens.
            if (selectedPrdIds.Count <= 0)
            {
                MessageBox.Show("请勾选至少一个上传失败的商品!", "提示",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                return;
            }

            //执行图片搬家
            ProductPhotoMove(selectedPrdIds);
        }

        /// <summary>
        /// 执行图片搬家
        /// </summary>
        /// <param name="lstSelectedPrdIds">形式：1,3,5</param>
        private void ProductPhotoMove(List<int> lstSelectedPrdIds)
        {
            // The shop passed to the form comes from ShopId, which is the first qualifying
            // selected row's shop.
            ProductPhotoMoveForm frm = new ProductPhotoMoveForm(lstSelectedPrdIds, ShopId);
            frm.ShowDialog();
        }

        #endregion

        /// <summary>
        /// 上传失败怎么办
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkUploadFail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help address is read from configuration and opened in the default browser.
            string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "UploadFail");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void UploadTaskListUCL_SizeChanged(object sender, EventArgs e)
        {
            
        }


        public void MessageRunSend(object o,AutoFillEventArgs args)
        {
            // Removes the first row whose id equals the event argument as an integer, then stops.
            // If no row matches, nothing happens.
            for (int i = 0; i < dgvUploadTastList.Rows.Count; i++)
            {
                DataGridViewRow dgv = dgvUploadTastList.Rows[i];
                if (DataConvert.ToInt(dgv.Cells["id"].Value) == DataConvert.ToInt(args.Arg))
                {
                    dgvUploadTastList.Rows.Remove(dgv);
                    return;
                }
            }
        }
    }
}
