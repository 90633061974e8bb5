/*
 * Shows the pending product and order upload operations for one shop or all shops, and turns the
 * rows the user selects into upload tasks. The constructor loads the shop list and the reminder
 * setting. Initail then selects a shop and calls DisplayShop, which attaches the requery handlers
 * and either binds the list it was given or runs a query. Every query combines GetSelectedShop,
 * GetSelectedContentType and the name filter, runs a controller action inside a WaitExcFinishForm,
 * and hands the result to BindGrid, which keeps each DTO in its row's Tag. Saving, revoking and
 * the closing count all read those DTOs and the grid's current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 新建发布任务窗口
    /// </summary>
    public partial class UploadTaskForm : BaseForm
    {
        /// <summary>
        /// Shared controller for user settings, tooltips and OnDeleteData; the query, check and
        /// save paths each build their own local UploadTaskController instead of using this one.
        /// </summary>
        private UploadTaskController uploadTaskController;
        /// <summary>
        /// List passed in through Initail; when it is null, DisplayShop queries the data instead of
        /// binding it directly.
        /// </summary>
        private IList<WaitUploadDataDTO> dtWaitUploadData;
        /// <summary>
        /// When true, a successful save also switches the main window to the matching shop or
        /// upload view.
        /// </summary>
        private bool IsSelectTab;

        public UploadTaskForm(bool isSelectTab)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            IsSelectTab = isSelectTab;
            // The checkbox column must exist before any rows are bound, because BindGrid fills
            // rows using the designer columns alongside it.
            this.dgvUploadData.AddCheckBoxColumn();
            uploadTaskController = new UploadTaskController();
            this.chkItemNew.Checked = true;
            this.chkItemNew.Tag = 1;
            this.chkItemEdit.Checked = true;
            this.chkItemEdit.Tag = 2;
            // This runs before DisplayShop attaches SelectedValueChanged, so selecting the first
            // shop here does not start a query.
            BindShopList();
            this.btnSaveClose.Focus();
            // The setting is stored as a "true"/"false" string that defaults to "true", and the
            // checkbox shows the inverse. Checked means a stored "false". Setting Checked raises
            // chkRemind_CheckedChanged, which writes back the same value that was just read.
            if (!Renrafen.CommonUtil.DataConvert.ToBoolean(uploadTaskController.GetUserConfig("NetShopClient", "Upload", "ReminderUpload", "true")))
            {
                this.chkRemind.Checked = true;
            }
            else
            {
                this.chkRemind.Checked = false;
            }
        }

        #region 初始化之前准备数据


        /// <summary>
        /// 绑定网店列表信息
        /// </summary>
        private void BindShopList()
        {
            IList<Entity> lst = null;
            IList<Bean> beans = null;
            string strDisplayName = null;
            string strValueName = null;
            ImageList imgLstKeyName = null;
            // Fills the shop entities, the beans shown in the combo, their display and value
            // member names, and the icon list in one call.
            GetShopListData(true, out lst, out beans, out strDisplayName, out strValueName, out imgLstKeyName);
            // The raw entities are kept in Tag and in ListShop so that shop id to sysId lookups
            // can run later without another fetch.
            this.cmbShopName.Tag = lst;
            this.cmbShopName.DataSource = beans;
            cmbShopName.DisplayMember = strDisplayName;
            cmbShopName.ValueMember = strValueName;
            this.cmbShopName.ImageList = imgLstKeyName;
            // An empty shop list leaves nothing selected, so GetSelectedShop later reads id 0 and
            // falls back to the whole (empty) ListShop.
            if (this.cmbShopName.Items.Count >= 1)
            {
                this.cmbShopName.SelectedIndex = 0;
            }
            // ListShop feeds GetSelectedShop and the navigation after saving.
            ListShop = lst;
        }

        private IList<Entity> ListShop = new List<Entity>();
        /// <summary>
        /// Obtained once through the static getter; used only to switch the main window after a
        /// save.
        /// </summary>
        private MainUCL mainUCL = MainUCL.GetMainUCL();

        /// <summary>
        /// Call once, after construction. Selecting the shop happens before DisplayShop attaches
        /// the change handler, so the only data load is the one DisplayShop itself performs.
        /// </summary>
        public void Initail(IList<WaitUploadDataDTO> lstWaitUploadDataDTO, int shopId)
        {
            this.dtWaitUploadData =lstWaitUploadDataDTO;
            FormUtil.SelectCobItem(this.cmbShopName,shopId.ToString());
            DisplayShop();
        }

        private void DisplayShop()
        {
            #region

            // The handlers are attached here rather than in the constructor so that the initial
            // checkbox and shop state do not each trigger a query. A second DisplayShop call would
            // attach them twice and run every requery twice.
            this.chkItemNew.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkItemEdit.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkItemDel.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkItemEnlist.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkItemDelist.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkOrderRemain.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkOrderPost.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);
            this.chkOrderAppraise.CheckedChanged += new EventHandler(chkContentType_CheckedChanged);

            this.cmbShopName.SelectedValueChanged += new EventHandler(cmbShopName_SelectedValueChanged);
            #endregion
            // With no preloaded list, the current shop, checkboxes and name filter decide what is
            // shown.
            if (dtWaitUploadData == null)
            {
                SelectUploadData();
            }
            else
            {
                AfterSelectUploadData(dtWaitUploadData);
            }
        }


        #region 事件
        /// <summary>
        /// Requeries first, then shows or hides the remark and rating order checkboxes depending on
        /// the selected shop's sysId.
        /// </summary>
        private void cmbShopName_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectUploadData();

            // A value of 0 is the "all shops" choice, which GetSelectedShop also treats as every
            // shop; in that case both checkboxes are restored.
            int shopId = Renrafen.CommonUtil.DataConvert.ToInt(this.cmbShopName.SelectedValue);
            int sysId = 0;
            if (shopId != 0)
            {
                if (this.cmbShopName.Tag != null)
                {
                    IList<Entity> dtShop = this.cmbShopName.Tag as IList<Entity>;
                    // Scans the entities kept in Tag for the matching id; sysId stays 0 if none
                    // matches.
                    foreach (var drShop in dtShop)
                    {
                        if (drShop.GetInt("id") == shopId)
                        {
                            sysId = drShop.GetInt("sysId");
                            break;
                        }
                    }
                    // Hiding and disabling does not clear Checked. A hidden box that is still
                    // checked keeps contributing its order operation to GetSelectedContentType.
                    // The query above has also already run with the previous visibility.
                    if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        this.chkOrderRemain.Enabled = false;
                        this.chkOrderRemain.Visible = false;
                        this.chkOrderAppraise.Enabled = false;
                        this.chkOrderAppraise.Visible = false;
                    }
                    else
                    {
                        this.chkOrderRemain.Enabled = true;
                        this.chkOrderRemain.Visible = true;
                        this.chkOrderAppraise.Visible = true;
                        this.chkOrderAppraise.Enabled = true;
                    }
                }
            }
            else
            {
                this.chkOrderRemain.Enabled = true;
                this.chkOrderRemain.Visible = true;
                this.chkOrderAppraise.Visible = true;
                this.chkOrderAppraise.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all eight operation checkboxes; any toggle reruns the full query.
        /// </summary>
        private void chkContentType_CheckedChanged(object sender, EventArgs e)
        {
            SelectUploadData();
        }

        #endregion

        #endregion

        #region 选择网店
        /// <summary>
        ///  选择网店
        /// </summary>
        /// <returns></returns>
        private IList<Entity> GetSelectedShop()
        {
            // Shop id 0 returns every entity in ListShop. Any other id returns only the first
            // entity whose "id" matches, or an empty list if none does. Either empty result makes
            // the callers clear the grid.
            IList<Entity> lstSelected = new List<Entity>();
            int shopId = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(cmbShopName));
            if (shopId == 0)
            {
                foreach (Entity shopDR in ListShop)
                {
                    lstSelected.Add(shopDR);
                }
            }
            else
            {
                foreach (Entity shopDR in ListShop)
                {
                    if (shopDR.GetInt("id") == shopId)
                    {
                        lstSelected.Add(shopDR);
                        break;
                    }
                }

            }
            return lstSelected;
        }

        #endregion

        #region 选择上传项及动作

        /// <summary>
        /// Builds up to two groups from the checked boxes, product first and then order. Each group
        /// holds the upload operation types whose Code matches. For example, with only 新增 and 发货
        /// checked the result is [Product{product_add}, Order{order_consign}]. It is empty when
        /// nothing is checked or no code matches.
        /// </summary>
        private IList<UplaodTypeDTO> GetSelectedContentType()
        {
            IList<UplaodTypeDTO> lstUplaodTypeDTO = new List<UplaodTypeDTO>();
            IList<DataOpeType> lstProductOpeType = new List<DataOpeType>();
            IList<DataOpeType> lstOrderOpeType = new List<DataOpeType>();
            // The catalog of upload operation types is looked up once for each content type; each
            // checkbox below picks entries out of it by code.
            IList<DataOpeType> lstProAllDataType = DataOpeTypeGetter.GetList(ContentTypeEnum.Product, OpeTypeEnum.Upload);
            IList<DataOpeType> lstOrderAllDataType = DataOpeTypeGetter.GetList(ContentTypeEnum.Order, OpeTypeEnum.Upload);

            if (this.chkItemNew.Checked)
            {
                foreach (DataOpeType dataopeType in lstProAllDataType)
                {
                    if (dataopeType.Code == "product_add")
                    {
                        lstProductOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkItemEdit.Checked)
            {
                foreach (DataOpeType dataopeType in lstProAllDataType)
                {
                    if (dataopeType.Code == "product_update")
                    {
                        lstProductOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkItemDel.Checked)
            {
                foreach (DataOpeType dataopeType in lstProAllDataType)
                {
                    if (dataopeType.Code == "product_delete")
                    {
                        lstProductOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkItemEnlist.Checked)
            {
                foreach (DataOpeType dataopeType in lstProAllDataType)
                {
                    if (dataopeType.Code == "product_enlist")
                    {
                        lstProductOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkItemDelist.Checked)
            {
                foreach (DataOpeType dataopeType in lstProAllDataType)
                {
                    if (dataopeType.Code == "product_delist")
                    {
                        lstProductOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkOrderRemain.Checked)
            {
                foreach (DataOpeType dataopeType in lstOrderAllDataType)
                {
                    if (dataopeType.Code == "order_memosetting")
                    {
                        lstOrderOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkOrderPost.Checked)
            {
                foreach (DataOpeType dataopeType in lstOrderAllDataType)
                {
                    if (dataopeType.Code == "order_consign")
                    {
                        lstOrderOpeType.Add(dataopeType);
                    }
                }
            }
            if (this.chkOrderAppraise.Checked)
            {
                foreach (DataOpeType dataopeType in lstOrderAllDataType)
                {
                    if (dataopeType.Code == "order_ratebuyer")
                    {
                        lstOrderOpeType.Add(dataopeType);
                    }
                }
            }

            // A group is added only when it has at least one operation, so callers can treat an
            // empty result as "nothing to query".
            if (lstProductOpeType.Count > 0)
            {
                UplaodTypeDTO uploadPro = new UplaodTypeDTO();
                uploadPro.ContentType = ContentTypeEnum.Product;
                uploadPro.ListDataOpeType = lstProductOpeType;
                lstUplaodTypeDTO.Add(uploadPro);
            }

            if (lstOrderOpeType.Count > 0)
            {
                UplaodTypeDTO uploadOrder = new UplaodTypeDTO();
                uploadOrder.ContentType = ContentTypeEnum.Order;
                uploadOrder.ListDataOpeType = lstOrderOpeType;
                lstUplaodTypeDTO.Add(uploadOrder);
            }
            return lstUplaodTypeDTO;
        }

        #endregion

        #region 查询得到上次未上传的数据

        /// <summary>
        /// 查询得到上次未上传的数据
        /// </summary>
        private void SelectUploadData()
        {
            // Clears the grid and stops if there is no shop or no operation type, because the
            // query needs both.
            IList<Entity> lstShop = GetSelectedShop();
            if (lstShop.Count <= 0)
            {
                this.dgvUploadData.Rows.Clear();
                return;
            }

            // Trimmed name text passed as the third query argument; an empty string is passed
            // through as is.
            string dataName = this.txtDataName.Text.Trim();

            IList<UplaodTypeDTO> lstUploadType = GetSelectedContentType();
            if (lstUploadType.Count <= 0)
            {
                this.dgvUploadData.Rows.Clear();
                return;
            }



            // A local instance shadows the field, so these execution settings do not change the
            // shared controller.
            UploadTaskController uploadTaskController = new UploadTaskController();
            uploadTaskController.ExcCode = "getdata_search";
            uploadTaskController.ExcName = uploadTaskController.ExcText = "查询待上传数据";
            uploadTaskController.CurOpereateInfo = "正在查询待上传数据，请稍候";
            uploadTaskController.MaxProgress = 100;
            uploadTaskController.AutoChangeProgerss = true;
            uploadTaskController.TimerInterval = 100;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] pmObjects = new object[] { lstUploadType, lstShop, dataName };
            // The wait form runs the getdata_search action with the parameters in the order types,
            // shops, name. Afterwards the result is read back from the wait form's Tag.
            waitExcFinishForm.BeginExc(uploadTaskController, pmObjects);
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            // A missing or empty result binds an empty list, which clears the grid.
            if (excResult != null && excResult.ResultList.Count > 0)
            {
                lstWaitUploadDataDTO = excResult.ResultList[0] as IList<WaitUploadDataDTO>;
            }
            AfterSelectUploadData(lstWaitUploadDataDTO);
        }

        /// <summary>
        /// Rebuilds the grid from scratch and numbers the row headers from 1. 删除 operations are
        /// shown in red, and every operation except 新增 gets a 撤销 link. The DTO is stored in the row
        /// Tag, which saving and revoking read later.
        /// </summary>
        private void BindGrid(IList<WaitUploadDataDTO> lstWaitUploadDataDTO)
        {
            this.dgvUploadData.Rows.Clear();
            foreach (WaitUploadDataDTO dr in lstWaitUploadDataDTO)
            {
                int number = this.dgvUploadData.Rows.Add();
                DataGridViewRow row = this.dgvUploadData.Rows[number];
                row.HeaderCell.Value = (number + 1).ToString();
                row.Cells["shopName"].Value = dr.ShopName;
                row.Cells["contentType"].Value = dr.ContentName;
                row.Cells["dataName"].Value = dr.DataName;
                row.Cells["operateName"].Value = dr.OperateName;
                // The operation names compared here are the display strings coming from the DTOs,
                // so a change in that wording changes this styling and the link rule.
                if (dr.OperateName == "删除")
                {
                    row.Cells["operateName"].Style.ForeColor = Color.Red;
                }
                if (dr.OperateName != "新增")
                {
                    row.Cells["del"].Value = "撤销";
                }
                row.Tag = dr;
            }
            // Selection is cleared after binding, so the user must pick rows before saving or
            // revoking.
            dgvUploadData.SortRowHeaderIndex();
            this.dgvUploadData.ClearSelection();
        }

        #endregion

        #region 选项操作

        /// <summary>
        /// A plain left click, without Shift or Control, replaces the selection with the clicked
        /// row. Header clicks are ignored because their indexes are negative.
        /// </summary>
        private void dgvUploadData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }
            bool b = Convert.ToBoolean(dgvUploadData.Rows[e.RowIndex].Selected);
            if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                this.dgvUploadData.ClearSelection();
                this.dgvUploadData.Rows[e.RowIndex].Selected = true;
                // A click on the 撤销 cell revokes just the clicked row. Rows for 新增 have no link
                // value and return here.
                if (this.dgvUploadData.Columns[e.ColumnIndex].Name == "del")
                {
                    if (this.dgvUploadData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        return;
                    }
                    DeleteData();
                
                }
            }
        }

        /// <summary>
        /// The first pass counts 新增 rows until it meets a revocable row, which decides whether to
        /// ask for confirmation. After Yes, i is recounted over the whole selection while the
        /// revocable rows are removed. Example: selecting [新增, 编辑, 新增] and answering Yes removes
        /// the 编辑 row and reports 2 rows that cannot be revoked.
        /// </summary>
        private void DeleteData()
        {
            List<WaitUploadDataDTO> lstDeleteData = new List<WaitUploadDataDTO>();
            int i = 0;
            int j = 0;
            foreach (DataGridViewRow dr in this.dgvUploadData.SelectedRows)
            {
                if (dr.Cells["operateName"].Value.ToString() == "新增")
                {
                    i++;
                }
                else
                {
                    j++;
                    break;
                }
            }
            if (j > 0)
            {
                DialogResult dr = MessageBox.Show(this, "您确定要撤销吗？", "撤销提示", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    i = 0;
                    foreach (DataGridViewRow dr2 in this.dgvUploadData.SelectedRows)
                    {
                        if (dr2.Cells["operateName"].Value.ToString() == "新增")
                        {
                            i++;
                        }
                        else
                        {
                            this.dgvUploadData.Rows.Remove(dr2);
                            lstDeleteData.Add(dr2.Tag as WaitUploadDataDTO);
                        }
                    }
                    // Row headers are renumbered so the numbering stays continuous after rows are
                    // removed.
                    foreach (DataGridViewRow dr2 in this.dgvUploadData.Rows)
                    {
                        dr2.HeaderCell.Value = (dr2.Index + 1).ToString();
                    }
                    // The controller receives the DTOs of the removed rows only.
                    uploadTaskController.OnDeleteData(lstDeleteData);
                }

            }
            if (i > 0)
            {
                MessageBox.Show("有 " + i + " 条新增商品任务不可撤销", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dgvUploadData_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            this.dgvUploadData.SelectAll();
        }

        private void btnReverseSelect_Click(object sender, EventArgs e)
        {
            this.dgvUploadData.ReverseSelect();
        }

        private void btnClearSelect_Click(object sender, EventArgs e)
        {
            // Both the control's own ClearSelect and the standard ClearSelection are called.
            this.dgvUploadData.ClearSelect();
            this.dgvUploadData.ClearSelection();
        }

        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            // An empty grid and an empty selection each show a tooltip at the same position and
            // stop before any work.
            if (this.dgvUploadData.Rows.Count == 0)
            {
                this.uploadTaskController.SetToolTip("没有待上传任务", this, 80, 165);
                return;
            }
            if (!NoSelectSetToolTip())
                return;
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();
            int intDel = 0;
            List<int> lstDelId = new List<int>();
            // Collects the selected rows' DTOs and records the entity id of each product_delete,
            // so the user can confirm the deletions and other operations on those products can be
            // dropped.
            foreach (DataGridViewRow dr in this.dgvUploadData.SelectedRows)
            {
                WaitUploadDataDTO waitUploadDataDTO = dr.Tag as WaitUploadDataDTO;
                if (waitUploadDataDTO.DataOperateCode == "product_delete")
                {
                    lstDelId.Add(waitUploadDataDTO.UploadEntityId);
                    intDel++;
                }
                lstWaitUploadDataDTO.Add(waitUploadDataDTO);
            }
            if (intDel > 0)
            {
                DialogResult dr = MessageBox.Show("您有" + intDel.ToString() + "条删除商品的任务，您确定要上传吗？", "上传删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            //同一商品已有删除任务时，不再上传该商品的其它操作
            if (lstWaitUploadDataDTO != null)
            {
                // i is decremented after each removal so the element that shifts into slot i is
                // not skipped. For example, a product_delete and a product_update for entity 7
                // leave only the delete.
                for (int i = 0; i < lstWaitUploadDataDTO.Count; i++)
                {
                    WaitUploadDataDTO waitUploadDataDTO = lstWaitUploadDataDTO[i];
                    if (waitUploadDataDTO.ContentType == 1 && waitUploadDataDTO.DataOperateCode != "product_delete" && lstDelId.Contains(Renrafen.CommonUtil.DataConvert.ToInt(waitUploadDataDTO.UploadEntityId)))
                    {
                        lstWaitUploadDataDTO.Remove(waitUploadDataDTO);
                        i--;
                    }
                }
            }

            //检查图片中心有没有图片，如果有没有上传的图片，则提示先进行移动
            UploadTaskController uploadTaskController = new UploadTaskController();
            Dictionary<int, string> dicAllPicCount = null;
            // Returns product ids per shop whose pictures need moving, and a message per shop in
            // dicAllPicCount. Each shop that has a message shows it and then opens the photo move
            // dialog modally before the save continues.
            Dictionary<int, List<int>> dicProPics = uploadTaskController.CheckPicMove(lstWaitUploadDataDTO, out dicAllPicCount);
            if (dicProPics != null && dicProPics.Count > 0)
            {
                int shopId = 0;
                string msg = string.Empty;
                foreach (KeyValuePair<int, List<int>> dr in dicProPics)
                {
                    shopId = dr.Key;
                    if (dicAllPicCount != null && dicAllPicCount.ContainsKey(shopId))
                    {
                        msg = dicAllPicCount[shopId];
                        MessageBox.Show(msg);
                        ProductPhotoMoveForm fz = new ProductPhotoMoveForm(dr.Value, shopId);
                        fz.ShowDialog();
                    }
                }

            }
            
            // MaxProgress equals the number of items being saved, after the filtering above.
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            uploadTaskController.MaxProgress = lstWaitUploadDataDTO.Count;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] pmObjects = new object[] { lstWaitUploadDataDTO };
            waitExcFinishForm.BeginExc(uploadTaskController, pmObjects);
            // The shop is read again after saving to choose where to navigate.
            int shopNumId = Convert.ToInt32(FormUtil.GetCobSelectedItemValue(cmbShopName));
            NodeInfoDTO nodeInfo = new NodeInfoDTO();
                

                // Setting DialogResult on a form shown as a dialog closes it. FormClosing then
                // records the remaining count. This happens after the save call, whatever its
                // result.
                this.DialogResult = DialogResult.OK;

                if (IsSelectTab)//如果是快捷操作打开，则跳转到相应页面
                {
                    // Id 0, the all-shops choice, opens the general online view instead of a
                    // specific shop node.
                    if (shopNumId == 0)
                    {
                        nodeInfo.ShopOptType = NodeShopOptTypeEnum.TBOnLine;
                        mainUCL.ManualSelectTab(nodeInfo);
                    }
                    else
                    {
                        int sysId = 0;
                        nodeInfo.ShopId = shopNumId;
                        nodeInfo.UploadState = NodeUploadStateEnum.Upload;
                        nodeInfo.ShopOptType = NodeShopOptTypeEnum.Upload;
                        // No break, so if ids repeated the last matching entity's sysId would be
                        // used.
                        foreach (Entity shopDR in ListShop)
                        {
                            if (shopDR.GetInt("id") == shopNumId)
                            {
                                sysId = shopDR.GetInt("sysId");
                            }
                        }
                        // Maps four sysId values to SysInfoEnum members; any other value leaves
                        // SysInfo unset on the node.
                        switch (sysId)
                        {
                            case (int)SysInfoEnum.Taobao:
                                nodeInfo.SysInfo = SysInfoEnum.Taobao;
                                break;
                            case (int)SysInfoEnum.Ralsavel:
                                nodeInfo.SysInfo = SysInfoEnum.Ralsavel;
                                break;
                            case 3:
                                nodeInfo.SysInfo = SysInfoEnum.Guangeijie;
                                break;
                            case 6:
                                nodeInfo.SysInfo = SysInfoEnum.Jingdong;
                                break;
                        }
                        mainUCL.ManualSelectNode(nodeInfo);
                    }
                }
        }

        private void btnDeleteSelect_Click(object sender, EventArgs e)
        {
            
            // Revoking from the button works on the whole current selection, unlike the link cell,
            // which narrows the selection to one row first.
            if (!NoSelectSetToolTip())
                return;
            DeleteData();
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closing without setting OK makes FormClosing report the full row count.
            this.Close();
        }
        #endregion

        #region 综合自定义

        /// <summary>
        /// 是否需要进行图片空间调整移动,存量代码，当前已经没有在用。
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private bool NeedPicMove(int shopId)
        {
                return false;
        }


        /// <summary>
        /// 显示查询得到的待上传数据
        /// </summary>
        public void AfterSelectUploadData(IList<WaitUploadDataDTO> lstWaitUploadDataDTO)
        {
            // Public entry point that other code can use to show an already fetched list; it just
            // rebinds the grid.
            this.BindGrid(lstWaitUploadDataDTO);
        }


        #endregion

        /// <summary>
        /// Tag reports how many rows are still pending after close. With OK it is all rows minus
        /// the selected ones that were saved, for example 10 rows with 4 selected gives 6.
        /// Otherwise it is every row.
        /// </summary>
        private void UploadTaskForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (DialogResult == DialogResult.OK)
            {
                this.Tag = this.dgvUploadData.Rows.Count - this.dgvUploadData.SelectedRows.Count;
            }
            else
            {
                this.Tag = this.dgvUploadData.Rows.Count;
            } 
        }

        /// <summary>
        /// 如果没有选中上传项，则提示
        /// </summary>
        /// <returns></returns>
        private bool NoSelectSetToolTip()
        {
            // Shared guard for saving and revoking: with no selected rows it shows a tooltip and
            // returns false.
            if (this.dgvUploadData.SelectedRows.Count == 0)
            {
                this.uploadTaskController.SetToolTip("请勾选上传任务", this, 80, 165);
                return false;
            }

            return true;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            SelectUploadData();
        }

        private void txtDataName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box runs the same query as the 查询 button.
            if (e.KeyCode == Keys.Enter)
            {
                SelectUploadData();
            }
        }

        /// <summary>
        /// Queries like SelectUploadData but filters before binding. 新增 and 编辑 items are sent to
        /// the checkData action, grouped by their shop's sysId. Three system ids go to lstProdId,
        /// and one other goes to lstOtherProdId together with its DataPart. All other operations
        /// are kept unconditionally.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = NewSelectUploadData();
            UploadTaskController uploadTaskController = new UploadTaskController();
            IList<Entity> lstAllShop = uploadTaskController.GetShopList();
            Dictionary<int, int> dicShopIdToSysId = new Dictionary<int, int>();
            int shopId = 0;
            int sysId = 0;
            // The id to sysId map covers every shop, not just the selected one; when ids repeat,
            // the first entry wins.
            foreach(Entity dr in lstAllShop)
            {
                shopId = dr.GetInt("id");
                sysId = dr.GetInt("sysId");
                if (!dicShopIdToSysId.ContainsKey(shopId))
                {
                    dicShopIdToSysId.Add(shopId, sysId);
                }
            }

            IList<int> lstProdId = new List<int>();
            IList<int> lstOtherProdId = new List<int>();
            Dictionary<int, string> dicPorductPart = new Dictionary<int, string>();
            foreach (WaitUploadDataDTO waUploadDr in lstWaitUploadDataDTO)
            {
                if (waUploadDr.OperateName == "新增" || waUploadDr.OperateName == "编辑")
                {
                    shopId = waUploadDr.ShopId;
                    sysId = 0;
                    if (dicShopIdToSysId.ContainsKey(shopId))
                    {
                        sysId = dicShopIdToSysId[shopId];
                    }
                    int proid = waUploadDr.UploadEntityId;
                    if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.Pinju)
                    {
                        lstProdId.Add(proid);

                    }
                    else if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        lstOtherProdId.Add(proid);
                        string dataPart = waUploadDr.DataPart;
                        // Only the first DataPart seen for each product id is kept.
                        if (!dicPorductPart.ContainsKey(proid))
                        {
                            dicPorductPart.Add(proid, dataPart);
                        }
                    }
                }
            }

            Dictionary<int, int> dicFindProd = new Dictionary<int, int>();

            // checkData runs when lstProdId or lstOtherProdId has ids. Otherwise dicFindProd stays
            // empty.
            if (lstProdId.Count > 0 || lstOtherProdId.Count > 0)
            {
                uploadTaskController.ExcCode = "checkData";
                uploadTaskController.ExcText = uploadTaskController.ExcName = "检测可上传商品";
                uploadTaskController.CurOpereateInfo = "检测可上传商品，请稍候";
                uploadTaskController.MaxProgress = 100;
                uploadTaskController.AutoChangeProgerss = true;
                uploadTaskController.TimerInterval = 100;
                WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                // Parameter order is product ids, the other product ids, then their parts.
                object[] pmObjects = new object[] { lstProdId, lstOtherProdId, dicPorductPart };
                waitExcFinishForm.BeginExc(uploadTaskController, pmObjects);
                ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
                if (excResult != null)
                {
                    dicFindProd = excResult.ResultList[0] as Dictionary<int, int>;
                }
            }

            // A 新增 or 编辑 item stays only if its UploadEntityId is a key in dicFindProd. Items for
            // systems outside both lists are therefore kept only if their id turns up among those
            // keys. When checkData did not run, dicFindProd is empty and all such items are
            // dropped.
            IList<WaitUploadDataDTO> lstRealUpload = new List<WaitUploadDataDTO>();
            int numId = 0;
            foreach (WaitUploadDataDTO waUploadDr in lstWaitUploadDataDTO)
            {
                if (waUploadDr.OperateName == "新增" || waUploadDr.OperateName == "编辑")
                {
                    numId = waUploadDr.UploadEntityId;
                    if(dicFindProd.ContainsKey(numId))
                    {
                        lstRealUpload.Add(waUploadDr);
                    }
                }
                else
                {
                    lstRealUpload.Add(waUploadDr);
                }
            }
            // Replaces the grid with the filtered list.
            AfterSelectUploadData(lstRealUpload);
        }

         /// <summary>
        ///  选择上传项目
        /// </summary>
        /// <returns></returns>
        private IList<WaitUploadDataDTO> NewSelectUploadData()
        {
            // Same shop, operation and name inputs and the same getdata_search action as
            // SelectUploadData, but the list is returned instead of bound. It still clears the
            // grid when there is no shop or no operation type.
            IList<WaitUploadDataDTO> lstWaitUploadDataDTO = new List<WaitUploadDataDTO>();
            IList<Entity> lstShop = GetSelectedShop();
            if (lstShop.Count <= 0)
            {
                this.dgvUploadData.Rows.Clear();
                return lstWaitUploadDataDTO;
            }

            string dataName = this.txtDataName.Text.Trim();

            IList<UplaodTypeDTO> lstUploadType = GetSelectedContentType();
            if (lstUploadType.Count <= 0)
            {
                this.dgvUploadData.Rows.Clear();
                return lstWaitUploadDataDTO;
            }

            UploadTaskController uploadTaskController = new UploadTaskController();
            uploadTaskController.ExcCode = "getdata_search";
            uploadTaskController.ExcText = uploadTaskController.ExcName = "查询待上传数据";
            uploadTaskController.CurOpereateInfo = "正在查询待上传数据，请稍候";
            uploadTaskController.MaxProgress = 100;
            uploadTaskController.AutoChangeProgerss = true;
            uploadTaskController.TimerInterval = 100;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] pmObjects = new object[] { lstUploadType, lstShop, dataName };
            waitExcFinishForm.BeginExc(uploadTaskController, pmObjects);
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            // Unlike SelectUploadData, only a null result is checked before ResultList[0] is read.
            if (excResult != null)
            {
                lstWaitUploadDataDTO = excResult.ResultList[0] as IList<WaitUploadDataDTO>;
            }
            return lstWaitUploadDataDTO;
        }

        private void chkRemind_CheckedChanged(object sender, EventArgs e)
        {
            // Checked stores "false" and unchecked stores "true", the inverse mapping that the
            // constructor reads.
            if (this.chkRemind.Checked)
            {
                uploadTaskController.SetUserConfig("NetShopClient", "Upload", "ReminderUpload", "false");
            }
            else
            {
                uploadTaskController.SetUserConfig("NetShopClient", "Upload", "ReminderUpload", "true");
            }
        }
    }
}
