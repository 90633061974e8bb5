/*
 * Shows the results of a product completeness check in a grid, filtered by the selected shop and
 * custom sort. It also starts new checks and hosts the batch-edit drop-down for the selected shop.
 * InitCheckData binds the shop combo and subscribes to the progress bar. Every filter change,
 * edit, batch-edit finish and run-state message calls InitGetData, which reloads rows through
 * CompleteController and picks the batch-edit button from the shop's sysId. A manual re-check goes
 * through the IWaitExcFinish members: CheckPrds sets ExcCode and the texts, WaitExcFinishForm
 * calls back into BeginExc, and CheckProduct records its results through EndExc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 商品检测用户控件
    /// </summary>
    public partial class CompleteUCL : BaseUC,IWaitExcFinish, IBatchEdit
    {
        /// <summary>
        /// MessageRunSend 事件用作 向设置窗体传递数据
        /// </summary>
        public event MessageEventHandler MessageRunSend;
        /// <summary>
        /// True while a check driven by ProgressBarUCL1 is running. my_MessageRunSend, StopCheck
        /// and the Start methods set it, and InitCheckData reads it to decide whether to reset the
        /// progress bar's message.
        /// </summary>
        public bool IsRun = false;

        /// <summary>
        /// Check type forwarded to CompleteController.GetCheckCompleteInfo when rows are loaded. It
        /// is set to 1 by StartCheck and overwritten by every progress-bar message.
        /// </summary>
        private int CheckType;

        /// <summary>
        /// One controller instance serves every data call on this control: loading rows and shops,
        /// sort trees, deleting check records and tooltips.
        /// </summary>
        CompleteController completeController = new CompleteController();
        /// <summary>
        /// 创建商品检测用户控件
        /// </summary>
        public CompleteUCL()
        {
            InitializeComponent();
            // The check-box column can only be added after InitializeComponent has created the
            // grid and its designer columns.
            dgv_itemComplete.AddCheckBoxColumn();
        }

        #region 成员方法
        /// <summary>
        /// 是否显示的判断
        /// </summary>
        public void isVisble()
        {

        }

        /// <summary>
        /// 根据系统类型初始化批量修改用户控件
        /// </summary>
        /// <param name="sysId"></param>
        private void InitialBatchEditUCL(int sysId)
        {
            //海淘类型没有批量操作
            if (sysId == 0)
            {
                // A sysId of 0 means InitGetData could not resolve the selected shop, or no shops
                // exist, so both batch buttons are disabled and the tool strip keeps whatever
                // button it already shows.
                tssbBatch.Enabled = false;
                tssbAmazonBatch.Enabled = false;
                return;
            }

            tssbBatch.Enabled = true;
            tssbAmazonBatch.Enabled = true;

            // Amazon shops get their own batch button. Either way this control is passed as the
            // IBatchEdit source, so the button can call GetSelectedPrdIds and GetSysInfo on it.
            if ((int)SysInfoEnum.亚马逊 == sysId)
            {
                tssbAmazonBatch.BatchEdit = this;
                // The handler is removed before it is added because this method runs on every
                // reload; otherwise each reload would add one more subscription and a batch edit
                // would trigger that many re-checks.
                tssbAmazonBatch.batchEditFinish -= new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                tssbAmazonBatch.batchEditFinish += new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);

                // The tool strip is cleared and given only the matching button, so exactly one
                // batch button is visible at a time.
                this.toolStrip1.Items.Clear();
                this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tssbAmazonBatch });
            }
            else
            {
                tssbBatch.BatchEdit = this;
                tssbBatch.batchEditFinish -= new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                tssbBatch.batchEditFinish += new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);

                this.toolStrip1.Items.Clear();
                this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tssbBatch });
            }
        }

        /// <summary>
        /// Fills the custom-sort combo with a two-level tree for the given shop. For sorts {id 5,
        /// parent 0, "A"} and {id 7, parent 5, "B"} the list is 全部(-1), A(5), └B(7), 未分类(0); deeper
        /// levels are not listed.
        /// </summary>
        private void InitialShopSort(string shopId)
        {
            // The change handler is detached while the data source and index are reset, so
            // refilling the list does not trigger an extra InitGetData.
            cmb_sort.SelectedIndexChanged -= new EventHandler(cmb_sort_SelectedIndexChanged);

            DataTable dt_sort = new DataTable();
            dt_sort = completeController.GetShopSort(shopId);

            //创建初始化列表
            DataRow[] rows = dt_sort.Select("parentId=0");
            IList<Bean> list = new List<Bean>();
            list.Add(new Bean("全部", "-1"));

            foreach (DataRow row in rows)
            {
                list.Add(new Bean(row["sortName"].ToString(), row["id"].ToString()));
                DataRow[] childRows = dt_sort.Select("parentId=" + row["id"].ToString());

                foreach (DataRow childRow in childRows)
                {
                    list.Add(new Bean(" └" + childRow["sortName"].ToString(), childRow["id"].ToString()));
                }
            }
            // The two fixed entries, -1 for all and 0 for unsorted, always frame the tree, so the
            // list is never empty and index 0 is always 全部.
            list.Add(new Bean("未分类", "0")); ;

            cmb_sort.DataSource = list;
            cmb_sort.DisplayMember = "Name";
            cmb_sort.ValueMember = "Value";

            if (cmb_sort.Items.Count > 0)
            {
                cmb_sort.SelectedIndex = 0;
            }

            cmb_sort.SelectedIndexChanged += new EventHandler(cmb_sort_SelectedIndexChanged);
        }
        #endregion

        /// <summary>
        /// 批量操作完成后，重新检测选中的商品
        /// </summary>
        /// <param name="lstNewPrdInfo"></param>
        void tssbBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            //批量操作完成以后需要进行检测信息的刷新
            this.CheckSelectedPrds();
        }

        /// <summary>
        /// 验证选中的商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckPrd_Click(object sender, EventArgs e)
        {
            CheckSelectedPrds();
        }

        /// <summary>
        /// 检测选中的商品
        /// </summary>
        private void CheckSelectedPrds()
        {
            // With FullRowSelect, a selected row counts as a checked product; the grid is scanned
            // in row order and each product id is collected.
            List<int> lstPrdId = new List<int>();

            if (dgv_itemComplete.SelectedRows.Count == 0)
            {
                completeController.SetToolTip("请勾选商品", this, 77, 60);
                return;
            }

            int prdId;
            foreach (DataGridViewRow dr in dgv_itemComplete.Rows)
            {
                if (dr.Selected)
                {
                    prdId = Convert.ToInt32(dr.Cells["productId"].Value);
                    lstPrdId.Add(prdId);
                }
            }

            this.CheckPrds(lstPrdId);
        }

        /// <summary>
        /// 检测商品发布完整性
        /// </summary>
        /// <param name="lstPrdId"></param>
        private void CheckPrds(List<int> lstPrdId)
        {
            // BeginExc dispatches on ExcCode, so the code must be set to "check" before the wait
            // form starts the task; the texts are what the wait form and progress show.
            this.ExcCode = "check";
            this.ExcText = "验证商品信息完整性";
            this.ExcName = "验证商品信息完整性";
            this.CurOpereateInfo = "正在验证商品信息完整性，请稍候";

            WaitExcFinishForm form = new WaitExcFinishForm();

            // The selected ids are wrapped in an object array because BeginExc reads them back
            // from param[0].
            form.BeginExc(this, new object[] { lstPrdId });

            // After the check task returns, the grid is reloaded so the new check results appear.
            this.InitGetData();
        }

        #region 检测数据的显示

        #region 检测数据的显示

        /// <summary>
        /// Prepares the control for display. isNew must be true only on the first call, because it
        /// adds a MessageRunSend subscription to the progress bar each time. isFuctureCheck skips
        /// the immediate reload.
        /// </summary>
        public void InitCheckData(bool isNew,bool isFuctureCheck)
        {
            // The shop combo handler is detached while the combo is rebound, so binding and
            // selecting index 0 do not trigger a reload; the sort combo stays disabled until a
            // specific shop is picked.
            cmbShopSelector.SelectedIndexChanged -= new EventHandler(cmbShopSelector_SelectedIndexChanged);
            this.BindShopComboBox();
            this.lb_sortTitle.Enabled = false;
            this.cmb_sort.Enabled = false;

            // The progress bar's message is reset only when no check is currently running, so a
            // running check keeps its text.
            if (!this.IsRun)
            {
                ProgressBarUCL1.SetMsgText(1);
            }

            if (isNew)
            {
                this.ProgressBarUCL1.MessageRunSend += new ProgressBarUCL.MessageEventHandler(my_MessageRunSend);
            }
            cmbShopSelector.SelectedIndexChanged += new EventHandler(cmbShopSelector_SelectedIndexChanged);

            if (!isFuctureCheck)
            {
                this.RefreshData();
            }
        }

        public void RefreshData()
        {
            this.InitGetData();
        }

        /// <summary>
        /// Loads the shop list through GetShopListData and keeps the raw entities in the combo's
        /// Tag; GetSysInfo later reads them from there. The first entry is selected when any exist.
        /// </summary>
        private void BindShopComboBox()
        {
            IList<Entity> lstShop = null;
            IList<Bean> shopCombDataSource = null;
            string shopDisplayMember = null;
            string shopValueMember = null;
            ImageList shopImgList = null;

            this.GetShopListData(true, out lstShop, out shopCombDataSource, out shopDisplayMember, out shopValueMember, out shopImgList, true);
            cmbShopSelector.Tag = lstShop;

            cmbShopSelector.DataSource = shopCombDataSource;
            cmbShopSelector.DisplayMember = shopDisplayMember;
            cmbShopSelector.ValueMember = shopValueMember;
            this.cmbShopSelector.ImageList = shopImgList;

            if (cmbShopSelector.Items.Count >= 1)
            {
                cmbShopSelector.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Central reload used by every filter change and state change. It reads the shop and sort
        /// filters, fetches check rows, rebuilds the grid, then enables the batch button that
        /// matches the selected shop's system.
        /// </summary>
        public void InitGetData()
        {
            string shopIdValue = null; ;
            string shopSortIdValue = null;

            int sysId = 0;

            shopIdValue = FormUtil.GetCobSelectedItemValue(cmbShopSelector);
            shopSortIdValue = FormUtil.GetCobSelectedItemValue(cmb_sort);
            IList<EntityCustom> dt_productValid = new List<EntityCustom>();
            dt_productValid = completeController.GetCheckCompleteInfo(shopIdValue, shopSortIdValue, CheckType);

            Dictionary<int, Entity> hs_ShopList = new Dictionary<int, Entity>();

            IList<Entity> listShop = completeController.GetShopList();//获取网店列表

            foreach (Entity entity in listShop)
            {
                // Duplicate shop ids are skipped, so the first entity for an id wins.
                if (!hs_ShopList.ContainsKey(entity.GetInt("id")))
                {
                    hs_ShopList.Add(entity.GetInt("id"), entity);
                }
            }

            this.AfterGridViewBing(dt_productValid, listShop);

            //根据网店信息初始化批量修改控件
            if (listShop.Count > 0)
            {
                // The shop id is read from the combo again rather than reusing shopIdValue; an id
                // missing from the shop map leaves sysId at 0, which disables batch editing.
                int shopId = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector));
                if (hs_ShopList.ContainsKey(shopId))
                {
                    sysId = hs_ShopList[shopId].GetInt("sysId");
                }
                else
                {
                    sysId = 0;
                }
            }

            this.InitialBatchEditUCL(sysId);
        }

        /// <summary>
        /// 合适时期调用
        /// </summary>
        /// <param name="dt_productValid">数据表包含下面几个字段；productId,name,data_id,invalidReasonName,shopName,shopId,sysId</param>
        /// <param name="listShop"></param>
        public void AfterGridViewBing(IList<EntityCustom> dt_productValid, IList<Entity> listShop)
        {
            // Rebuilds the grid from the check rows. Each entity supplies id, chk_id, name,
            // invalidReason, shopId, state and showUrl. Shop name and sysId come from listShop,
            // keyed by id.
            try
            {
                // The grid is cleared first, so a null result list leaves it empty rather than
                // showing stale rows.
                dgv_itemComplete.Rows.Clear();//清空原来的数据
                if (dt_productValid == null)
                {
                    return;
                }                

                // This map is filled with Add without a duplicate check, so a repeated shop id
                // throws. The empty catch below then ends the rebuild with the grid already
                // cleared.
                Dictionary<int, Entity> hs_ShopList = new Dictionary<int, Entity>();

                foreach (Entity entity in listShop)
                {
                    hs_ShopList.Add(entity.GetInt("id"), entity);
                }
                
                int rowIndex;
                int shopId;
                DataGridViewRow dr;

                foreach (EntityCustom row in dt_productValid)
                {
                    if (dgv_itemComplete == null)
                    {
                        return;
                    }
                    rowIndex = dgv_itemComplete.Rows.Add();
                    shopId = row.GetInt("shopId");
                    
                    dr = dgv_itemComplete.Rows[rowIndex];

                    // The row header shows a 1-based sequence number, for example 1 for the first
                    // row added.
                    dr.HeaderCell.Value = (rowIndex + 1).ToString();
                    dr.Cells["productId"].Value = row.GetString("id");
                    dr.Cells["data_id"].Value = row.GetString("chk_id");
                    dr.Cells["name"].Value = row.GetString("name").Trim();
                    dr.Cells["invalidReason"].Value = row.GetString("invalidReason").Trim();
                    dr.Cells["shopId"].Value = shopId.ToString();

                    // Rows whose shop is not in listShop keep empty shopName and sysId cells.
                    if(hs_ShopList.ContainsKey(shopId))
                    {
                        dr.Cells["shopName"].Value = hs_ShopList[shopId].GetString("name").Trim();
                        dr.Cells["sysId"].Value = hs_ShopList[shopId].GetString("sysId").Trim();
                    }

                    dr.Cells["edit"].Value = "编辑";
                    // The 查看 link and its URL are filled only when state is not 2. The Viewer
                    // click handler checks for this text, so rows with state 2 cannot open a page.
                    if (row.GetInt("state") != 2)
                    {
                        dr.Cells["Viewer"].Value = "查看";
                        dr.Cells["ShowUrl"].Value = row.GetString("showUrl");
                    }
                }

                // SortRowHeaderIndex and ClearSelection run after all rows are added, so numbering
                // is in order and no rows start out selected.
                dgv_itemComplete.SortRowHeaderIndex();//解决显示序号颠倒问题
                dgv_itemComplete.ClearSelection();//取消默认全选

            }
            catch
            {
            }
        }

        /// <summary>
        /// 从idChecks里删除标示某行的数据，
        /// </summary>
        /// <param name="isOk"></param>
        public void AfterDelCompleteById(bool isOk)
        {
            // On success the grid is reloaded from the data source, so the removed check record
            // disappears, and the selection is cleared.
            if (isOk)
            {
                InitGetData();
                dgv_itemComplete.ClearSelection();
            }
            else
            {
                MessageBox.Show("数据删除检测数据失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 表格事件
        /// <summary>
        /// 监听所有控件的单击事件，响应相应的命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_itemComplete_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have a negative row or column index and are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dgv_itemComplete.Columns[e.ColumnIndex].Name == "edit")
                {

                    // The hidden productId and shopId cells identify which product the edit dialog
                    // loads.
                    int prdId = Convert.ToInt32(dgv_itemComplete.Rows[e.RowIndex].Cells["productId"].Value);
                    int shopId = Convert.ToInt32(dgv_itemComplete.Rows[e.RowIndex].Cells["shopId"].Value);

                    EditProductInfoForm form = new EditProductInfoForm();

                    form.FillControl(shopId, prdId);

                    // Only when the dialog returns OK is the row's check record deleted by its
                    // data_id and the grid reloaded. ShopDoctorForm.needShowBalloon is also set.
                    if (form.ShowDialog() == DialogResult.OK )
                    {
                        string data_id = dgv_itemComplete.Rows[e.RowIndex].Cells["data_id"].Value.ToString();

                        bool isOk = completeController.DelCompleteById(data_id);
                        AfterDelCompleteById(isOk);//绑定

                        ShopDoctorForm.needShowBalloon = true;
                    }
                }
                else if (dgv_itemComplete.Columns[e.ColumnIndex].Name == "Viewer" && DataConvert.ToString(dgv_itemComplete[e.ColumnIndex, e.RowIndex].Value) == "查看")
                {
                    // The hidden showUrl cell holds the product page address, which is opened in
                    // the default browser.
                    DataGridViewRow dr = dgv_itemComplete.Rows[e.RowIndex];

                    string showUrl = dr.Cells["showUrl"].Value.ToString();
                    string productName = dr.Cells["name"].Value.ToString();
                    int shopId = DataConvert.ToInt(dr.Cells["shopId"].Value);

                    NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(showUrl);
                }
            }

        }
        #endregion

        /// <summary>
        /// 通知主窗体（手工检测状态）
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void my_MessageRunSend(object o, NewEventArgs e)
        {
            // Every progress-bar message updates CheckType, so the next reload uses the type of
            // the running check.
            this.CheckType = e.CheckType;

            // RunState 2 re-enables the grid and clears IsRun; RunState 1 locks the grid and sets
            // IsRun. Both reload the rows. Any other state only updates CheckType and is forwarded
            // to this control's own MessageRunSend subscribers.
            if (e.RunState == 2)
            {
                this.dgv_itemComplete.Enabled = true;
                this.IsRun = false;
                this.InitGetData();
            }
            else if (e.RunState == 1)
            {
                this.dgv_itemComplete.Enabled = false;
                this.IsRun = true;
                this.InitGetData();
            }
            MessageRunSend(o, e);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_selectAll_Click(object sender, EventArgs e)
        {
            dgv_itemComplete.SelectAll();
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_clearSelect_Click(object sender, EventArgs e)
        {
            dgv_itemComplete.ClearSelect();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_reverseSelect_Click(object sender, EventArgs e)
        {
            dgv_itemComplete.ReverseSelect();
        }

        /// <summary>
        /// 停止检测（被主工作区调用）
        /// </summary>
        public void StopCheck()
        {
            // Unlike Stop, this also clears IsRun before asking the progress bar to stop.
            IsRun = false;
            ProgressBarUCL1.StopCheck();
        }

        #endregion

        #region  在线检测对客户端和服务器端的请求
        #region 线程执行逻辑

        /// <summary>
        /// 表明线程任务是否完成。如果Excresult不为null,这里的一个重要作用是判断是否工作区是否可以关闭
        /// </summary>
        public bool InExc
        {
            // Set true when BeginExc starts and false by EndExc, so it tells whether the task is
            // still running.
            get;
            private set;
        }

        /// <summary>
        /// 执行线程的执行情况结果
        /// </summary>
        public ExcResult ExcResult
        {
            // Replaced by EndExc at the end of each task run; it holds the outcome for the wait
            // form to read.
            get;
            private set;
        }

        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurProgress
        {
            // CheckProduct adds 1 per product processed, whether or not that product's check
            // succeeds.
            get;
            set;
        }

        /// <summary>
        /// 实际执行的动作
        /// </summary>
        public string CurOpereateInfo
        {
            // Shown as the running status; CheckProduct rewrites it for each product with the
            // total and the current position.
            get;
            set;
        }

        /// <summary>
        /// 进度条的总长度
        /// </summary>
        public int MaxProgress
        {
            // Set by CheckProduct to the number of ids passed in.
            get;
            set;
        }

        public bool AutoChangeProgerss
        {
            get;
            set;
        }
        /// <summary>
        /// 线程的时间间隔，设置为毫秒数
        /// </summary>
        public int TimerInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 线程执行的任务编号
        /// </summary>
        public string ExcCode
        {
            get;
            set;
        }

        /// <summary>
        /// 任务的名称。如检测商品发布完整性
        /// </summary>
        public string ExcName
        {
            get;
            set;
        }
        /// <summary>
        /// 任务的描述
        /// </summary>
        public string ExcText
        {
            get;
            set;
        }


        /// <summary>
        /// 设置线程任务完成时的返回数据
        /// </summary>
        /// <param name="excSuc">是否完成</param>
        /// <param name="ex">捕获到的异常</param>
        /// <param name="resultList">执行线程后携带的结果数据，所有数据的顺序有线程指定</param>
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            // Clearing InExc after storing ExcResult means that once InExc reads false, the result
            // is already present.
            ExcResult = new ExcResult(excSuc, ex, resultList);
            InExc = false;
        }
        /// <summary>
        /// 执行线程任务
        /// </summary>
        /// <param name="args">传递线程任务需要的信息</param>
        public void BeginExc(object args)
        {
            // Only the code "check" does work, compared case-insensitively by lowering ExcCode.
            // Any other or null code reports success with an empty result list.
            InExc = true;

            string excCode = ExcCode;

            if (excCode != null)
            {
                excCode = excCode.ToLower();
            }

            // args must be an object[] whose first element is a List<int>. Otherwise the cast or
            // index throws, and the catch below reports the task as failed.
            object[] param = args as object[];
            IList<object> ObjList = new List<object>();

            Exception myex = null;
            try
            {
                this.CurOpereateInfo = this.ExcText;
                if (excCode == "check")
                {
                    List<int> lstPrdId = param[0] as List<int>;
                    ObjList = this.CheckProduct(lstPrdId, out myex);
                }
                // A non-null myex from CheckProduct means some products failed. The run is then
                // reported as unsuccessful, but the partial results are still passed to EndExc.
                if (myex == null)
                {
                    this.EndExc(true, myex, ObjList);
                }
                else
                {
                    this.EndExc(false, myex, ObjList);
                }
            }
            catch (Exception ex)
            {
                this.EndExc(false, ex, ObjList);
            }
        }

        /// <summary>
        /// 检测商品发布完整性，会设置提示信息和进度信息
        /// </summary>
        /// <param name="lstPrdId">要验证的商品编号集合</param>
        /// <param name="ex">检测失败时的异常</param>
        /// <returns>检测结果数据</returns>
        private IList<object> CheckProduct(List<int> lstPrdId, out Exception ex)
        {
            // Checks every product fetched for the given ids. The result list holds exactly two
            // items in fixed order: [0] is controller.isUnablePrdComplete and [1] is a dictionary
            // from product id to its check text.
            ex = null;
            int errorCount = 0;
            IList<object> restutlObjList = new List<object>();
            Dictionary<int, string> prdChkList = new Dictionary<int, string>();

            CheckOneCompleteWayController controller = new CheckOneCompleteWayController();

            if (lstPrdId.Count > 0)
            {

                int i = 0;

                int iCount = lstPrdId.Count;

                this.MaxProgress = iCount;

                // Prefix for the status text; with 3 ids the status reads 共有3个商品需要检测, a new line,
                // then 正在检测第1个商品, and so on.
                string pre = "共有" + iCount + "个商品需要检测," + Environment.NewLine;
                //获取数据 
                IList<Entity> dis_prd = new List<Entity>();
                IList<Entity> dis_prd_cat = new List<Entity>();
                IList<Entity> dis_prd_imgs = new List<Entity>();
                IList<Entity> dis_prd_info = new List<Entity>();
                IList<Entity> dis_prd_des = new List<Entity>();
                IList<Entity> dis_prd_price = new List<Entity>();
                IList<Entity> dis_prd_extra = new List<Entity>();
                Dictionary<int, Dictionary<int, string>> dis_pro_cat_cache = new Dictionary<int, Dictionary<int, string>>();

                // All related data for all ids is fetched in one call; the loops below then index
                // the per-product lists by itemId.
                controller.GetEntitysForPrd(lstPrdId, ref dis_prd, ref dis_prd_cat, ref dis_pro_cat_cache, ref dis_prd_imgs, ref dis_prd_info, ref dis_prd_des, ref dis_prd_price, ref dis_prd_extra);
                
                #region  临时存储
                Dictionary<int, Entity> dis_prdInfo = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dis_prdDes = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dis_prdPrice = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dis_prdExtra = new Dictionary<int, Entity>();
                #endregion

                // For each itemId only the first entity is kept, so a product with several rows of
                // one kind is checked against the first.
                foreach (Entity item in dis_prd_info)
                {
                    if (!dis_prdInfo.ContainsKey(item.GetInt("itemId")))
                    {
                        dis_prdInfo.Add(item.GetInt("itemId"), item);
                    }
                }

                foreach (Entity item in dis_prd_des)
                {
                    if (!dis_prdDes.ContainsKey(item.GetInt("itemId")))
                    {
                        dis_prdDes.Add(item.GetInt("itemId"), item);
                    }
                }

                foreach (Entity item in dis_prd_price)
                {
                    if (!dis_prdPrice.ContainsKey(item.GetInt("itemId")))
                    {
                        dis_prdPrice.Add(item.GetInt("itemId"), item);
                    }
                }

                foreach (Entity item in dis_prd_extra)
                {
                    if (!dis_prdExtra.ContainsKey(item.GetInt("itemId")))
                    {
                        dis_prdExtra.Add(item.GetInt("itemId"), item);
                    }
                }

                // The loop runs over the fetched product entities, not lstPrdId, so a product the
                // controller did not return is neither checked nor counted.
                foreach (Entity prd_row in dis_prd)
                {

                    string prdInfo = "";
                    i++;

                    this.CurOpereateInfo = pre + "正在检测第" + i + "个商品";

                    try
                    {
                        int prdId = prd_row.GetInt("id");//当前商品ID

                        Entity prdInfoItem=null;
                        Entity prdDesItem = null;
                        Entity prdPriceItem = null;
                        Entity prdExtraItem = null;

                        // Products without info, description, price, extra or category-cache
                        // entries are checked with null items or an empty category map.
                        Dictionary<int, string> dicPrdCate = new Dictionary<int, string>();

                        if (dis_prdInfo.ContainsKey(prdId))
                        {
                            prdInfoItem = dis_prdInfo[prdId];
                        }

                        if (dis_prdDes.ContainsKey(prdId))
                        {
                            prdDesItem = dis_prdDes[prdId];
                        }

                        if (dis_prdPrice.ContainsKey(prdId))
                        {
                            prdPriceItem = dis_prdPrice[prdId];
                        }

                        if (dis_prdExtra.ContainsKey(prdId))
                        {
                            prdExtraItem = dis_prdExtra[prdId];
                        }

                        if (dis_pro_cat_cache.ContainsKey(prd_row.GetInt("id")))
                        {
                            dicPrdCate = dis_pro_cat_cache[prd_row.GetInt("id")];//每个商品对应的类目属性缓存
                        }

                        prdInfo = controller.CheckPrdComplete(prd_row, dis_prd_cat, dicPrdCate, dis_prd_imgs, prdInfoItem, prdDesItem, prdPriceItem, prdExtraItem);

                        // A repeated product id makes this Add throw, which is logged and counted
                        // as a failure like any other per-product exception.
                        prdChkList.Add(prd_row.GetInt("id"), prdInfo);
                    }
                    catch (Exception exchild)
                    {
                        // A failing product is logged and counted, and the loop continues with the
                        // rest.
                        NetShopEngine.ExceptionLog.WriteLog(exchild);
                        errorCount++;
                    }
                    this.CurProgress += 1;
                }

            }
            // Failures are reported as one summary exception, for example 共有2个商品检测失败 when two
            // products threw.
            if (errorCount > 0)
            {
                ex = new Exception("共有" + errorCount + "个商品检测失败");
            }

            restutlObjList.Add(controller.isUnablePrdComplete);
            restutlObjList.Add(prdChkList);
            return restutlObjList;
        }
        #endregion
        #endregion

        #region 完整性检测
        /// <summary>
        /// 开始手动检测检测
        /// </summary>
        /// <param name="ListDTO"></param>
        /// <param name="isCheck"></param>
        public void StartCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            // A manual check uses CheckType 1, which InitGetData passes on until a progress
            // message changes it.
            this.IsRun = isCheck;
            this.CheckType = 1;
            this.ProgressBarUCL1.StartCheck(ListDTO, isCheck);
            // When exactly one shop is being checked, it is selected in the combo. If the
            // selection changes, the combo's handler reloads the grid for that shop.
            if (ListDTO.Count == 1)
            {
                int shopId = ListDTO[0].ShopId;
                //根据shopId选择下拉框
                FormUtil.SelectCobItem(this.cmbShopSelector, shopId.ToString());
            }
        }

        /// <summary>
        /// 选中网店下拉框的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A positive shop id enables the sort filter and loads its tree. An id of 0 or less
            // disables it. An empty value skips both branches. A reload always follows.
            if (!string.IsNullOrEmpty(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector)))
            {
                if (Convert.ToInt32(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector)) > 0)
                {
                        this.lb_sortTitle.Enabled = true;
                        this.cmb_sort.Enabled = true;
                        
                        // SysInfo reads the combo again, so the batch menu matches the shop just
                        // selected; systems other than these three keep their current menu.
                        if (this.SysInfo == SysInfoEnum.淘宝系列)
                        {
                            this.tssbBatch.TaoBoaList();
                        }
                        else if (this.SysInfo == SysInfoEnum.拍拍系列)
                        {
                            this.tssbBatch.RalsaVelList();
                        }
                        else if (this.SysInfo == SysInfoEnum.网销系列)
                        {
                            this.tssbBatch.PinjuList();  // 窝销
                        }
                    this.InitialShopSort(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector));
                }
                else
                {
                    this.lb_sortTitle.Enabled = false;
                    this.cmb_sort.Enabled = false;
                }
            }
            this.InitGetData();
        }

        /// <summary>
        /// 切换自定义分类时刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitGetData();
        }

        /// <summary>
        /// 是否同一个网店下的商品
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds)
        {
            // Batch editing needs at least one selected row, and every selected row must belong to
            // the same shop. For rows from shops 3, 3 and 5, the third row shows the warning and
            // the method returns false.
            lstPrdIds = new List<int>();
            if (this.dgv_itemComplete.SelectedRows.Count == 0)
            {
                completeController.SetToolTip("请勾选商品", this, 77, 60);
                return false;
            }

            int shopId = 0;
            int realShopId = 0;
            int prdId;
            string shopName;
            foreach (DataGridViewRow dr in this.dgv_itemComplete.SelectedRows)
            {
                prdId = DataConvert.ToInt( dr.Cells["productId"].Value);
                realShopId = DataConvert.ToInt( dr.Cells["shopId"].Value);
                // The first row with a non-zero shop id sets the shop every later row must match.
                if (shopId == 0)
                {
                    shopId = realShopId;
                    shopName = DataConvert.ToString(dr.Cells["shopName"].Value);
                }
                else if (realShopId != shopId)
                {
                    System.Windows.Forms.MessageBox.Show("您选中的商品不属于同一个网店，不支持批量修改功能", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
               
                lstPrdIds.Add(prdId);
            }

            return lstPrdIds.Count > 0;
        }

        /// <summary>
        /// 根据选择的网店获取网店的系统编
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysInfo()
        {
            //选择对象的网店编ID

            int shopId = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector));

            // When the combo holds 0 or less, the first selected row's shop is used instead.
            if (shopId <= 0 && this.dgv_itemComplete.SelectedRows.Count > 0)
            {
                shopId = DataConvert.ToInt(this.dgv_itemComplete.SelectedRows[0].Cells["shopId"].Value);
            }

            // This relies on BindShopComboBox having stored the shop entities in the combo's Tag.
            IList<Entity> lstShop = this.cmbShopSelector.Tag as IList<Entity>;

            int sysId = 0;

            foreach (Entity shop in lstShop)
            {
                if (shopId == shop.GetInt("id"))
                {
                    sysId = shop.GetInt("sysId");
                    break;
                }
            }

            // A sysId not matched by any case, including 0 for an unknown shop, falls back to
            // 淘宝系列.
            SysInfoEnum realSysInfo = SysInfoEnum.淘宝系列;

            switch (sysId)
            {
                case (int)SysInfoEnum.淘宝系列:
                    realSysInfo = SysInfoEnum.淘宝系列;
                    break;
                case (int)SysInfoEnum.拍拍系列:
                    realSysInfo = SysInfoEnum.拍拍系列;
                    break;
                case (int)SysInfoEnum.亚马逊:
                    realSysInfo = SysInfoEnum.亚马逊;
                    break;
                case (int)SysInfoEnum.网销系列:
                    realSysInfo = SysInfoEnum.网销系列;
                    break;
                case (int)SysInfoEnum.当当网:
                    realSysInfo = SysInfoEnum.当当网;
                    break;
            }

            return realSysInfo;
        }

        /// <summary>
        /// 属性对应GetSysInfo
        /// </summary>
        public SysInfoEnum SysInfo
        {
            // Computed on every read, so it always follows the current combo selection and
            // selected rows.
            get
            {
                return GetSysInfo();
            }
        }

        /// <summary>
        /// 根据选择的网店获取网店的网店id
        /// </summary>
        /// <returns></returns>
        public int ShopId
        {
            get
            {
                //选择对象的网店编ID
                int shopId = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(this.cmbShopSelector));
                // Uses the same fallback as GetSysInfo: if the combo gives 0 or less, the first
                // selected row's shopId cell is used.
                if (shopId <= 0 && this.dgv_itemComplete.SelectedRows.Count > 0)
                {
                    shopId = DataConvert.ToInt(this.dgv_itemComplete.SelectedRows[0].Cells["shopId"].Value);
                }

                return shopId;
            }
        }
        #endregion

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Raises this control's Close event for the host to handle.
            this.Close();
        }

        /// <summary>
        /// 开始本地检测
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="nodeProductStateEnum"></param>
        /// <param name="shopSortId"></param>
        /// <param name="isCheck"></param>
        public void StartFiterCheck(int shopId, NodeProductStateEnum nodeProductStateEnum, int shopSortId, bool isCheck)
        {
            // Unlike StartCheck, this leaves CheckType unchanged and does not move the shop combo.
            this.IsRun = isCheck;
            ProgressBarUCL1.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, isCheck);
        }
        /// <summary>
        /// 开始异常ID的检测
        /// </summary>
        /// <param name="ListDTO"></param>
        /// <param name="isCheck"></param>
        public void StartIdCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            this.IsRun = isCheck; 
            ProgressBarUCL1.StartIdCheck(ListDTO, isCheck);
        }

        /// <summary>
        /// 停止检测
        /// </summary>
        public void Stop()
        {
            // Stops the progress bar without clearing IsRun; StopCheck is the variant that also
            // clears it.
            ProgressBarUCL1.Stop();
        }

        public delegate void MessageEventHandler(object sender, NewEventArgs e);
        /// <summary>
        /// Raised by the close button; the host decides what closing means.
        /// </summary>
        public event CloseEventHandler Close;
        public delegate void CloseEventHandler();
    }
}
