/*
 * Shows a shop's Amazon product templates as a two-level tree grid and edits the selected one in
 * an embedded detail control. Initialize stores the shop and system from the node, builds the
 * query filter and loads rows through BindingGrid, which runs a controller inside a wait form and
 * hands the table to BindGrid to group children under parents. Selecting a row loads it into the
 * detail control, and saving writes it back and refreshes only that row. Copy and paste pass
 * template ids through lists held on the shared MainUCL instance, and delete is disabled whenever
 * a selected row is a child.
 */
namespace NetShop.Client {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.ComponentModel;
    using NetShop.Client.Controller;
    using NetShop.OperateUtil;
    using System.Collections;
    using NetShop.Client.DTO;
    using NetShopEngine;
    using NetShop.Common;
    using Renrafen.CommonUtil;
    using AdvancedDataGridView;

    /// <summary>
    /// 商品模版列表
    /// </summary>
    public partial class AmazonProductTmpListUCL : BaseUC, ITabUCL, IProductTplList {
        /// <summary>
        /// Shop and system ids copied from the node in Initialize; Search and RefreshTab rebuild
        /// the filter from them, and photo moving uses shopId.
        /// </summary>
        private int shopId;
        private string shopName;
        private int sysid;
        /// <summary>
        /// Shared main control obtained in the constructor; its copy lists act as the clipboard
        /// that tsCopyTpl_Click fills and tsPasteTpl_Click reads.
        /// </summary>
        private MainUCL ucl;                                    // 父窗体
        /// <summary>
        /// Set true while BindGrid rebuilds the grid, so tgvPrd_SelectionChanged ignores selection
        /// changes the rebuild causes and does not load the detail control mid-rebuild.
        /// </summary>
        private bool isAutoSelect = false;                      // 是否正在自动选择行
        /// <summary>
        /// Current query filter; tsbAdd_Click and tsPasteTpl_Click reload through it, so a name
        /// entered in Search stays applied until RefreshTab or the next Search replaces it.
        /// </summary>
        private ProductTplListDTO productTplListDTO;           // 商品列表查询DTO

        public AmazonProductTmpListUCL() {
            InitializeComponent();
            ucl = MainUCL.GetMainUCL();
            this.tgvPrd.AddCheckBoxColumn();
            // Marks the detail control as editing templates, before any data is loaded into it.
            this.amazonProductInfoUCL1.isTmp = true;

            // 图标
            this.imageStrip.ImageSize = new System.Drawing.Size(16, 16);
            // ImageSize must be set before AddStrip, which cuts each strip into images of that
            // width. BindGrid uses index 0 for parent nodes and index 1 for child nodes, so the
            // order of these strips decides which icons appear.
            this.imageStrip.TransparentColor = System.Drawing.Color.Magenta;
            this.imageStrip.ImageSize = new System.Drawing.Size(16, 16);
            this.imageStrip.Images.AddStrip(NetShop.Client.Properties.Resources.newGroupPostIconStrip);
            this.imageStrip.Images.AddStrip(global::NetShop.Client.Properties.Resources.工作区_新建);
            this.imageStrip.Images.AddStrip(global::NetShop.Client.Properties.Resources.起始页_失败);

            // Attaching the list here lets the tree column draw node images by ImageIndex; the
            // designer leaves it null.
            this.tgvPrd.ImageList = imageStrip;
        }

        private FATabStripItem faTabStripItem {
            get {
                // Null when the control is not hosted in a tab item, which also makes nodeInfoDTO
                // null.
                return this.Parent as FATabStripItem;
            }
        }

        /// <summary>
        /// Returns Amazon regardless of the node the tab was opened for.
        /// </summary>
        public SysInfoEnum GetSysId() {
            return SysInfoEnum.Amazon;
        }

        private NodeInfoDTO nodeInfoDTO {
            get {
                // Null if there is no hosting tab or its Tag is not a NodeInfoDTO;
                // tgvPrd_SelectionChanged checks for this before loading details.
                if (this.faTabStripItem == null) {
                    return null;
                }
                else {
                    return this.faTabStripItem.Tag as NodeInfoDTO;
                }
            }
        }

        public SysInfoEnum SysInfo {
            get {
                // Reads through nodeInfoDTO without a null check, so it needs the control hosted
                // in a tab item whose Tag is a NodeInfoDTO; RefreshSpecialRows depends on it.
                return nodeInfoDTO.SysInfo;
            }
        }

        private void ProductTplListUC_Load(object sender, EventArgs e) {
            // The selection is cleared before the handler is attached, so this clear loads nothing
            // into the detail control; with nothing selected, SetControlsEnabled then disables
            // delete, the detail control and save.
            this.tgvPrd.ClearSelection();
            this.tgvPrd.SelectionChanged += tgvPrd_SelectionChanged;
            SetControlsEnabled();
        }

        /// <summary>
        /// 根据传入的节点信息，查询商品模版列表
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void Initialize(NodeInfoDTO nodeInfoDTO) {
            this.shopId = nodeInfoDTO.ShopId;
            this.shopName = nodeInfoDTO.ShopName;
            this.sysid = (int)nodeInfoDTO.SysInfo;
            // The first filter carries only shop and system, with no name.
            productTplListDTO = new ProductTplListDTO();
            productTplListDTO.ShopId = shopId;
            productTplListDTO.SysId = sysid;
            // 绑定右下视图
            this.amazonProductInfoUCL1.InitializeControl();
            // Takes the system from the hosting tab's Tag through this.nodeInfoDTO, not from the
            // parameter, so Initialize must run after the control is placed in its tab.
            this.amazonProductInfoUCL1.InitializeBySysId((int)this.nodeInfoDTO.SysInfo);
            BindingGrid(productTplListDTO);
        }

        /// <summary>
        /// table->dataGrid
        /// </summary>
        /// <param name="tplListDTO"></param>
        private void BindingGrid(ProductTplListDTO tplListDTO) {
            // Runs the controller's GetBindingGrid operation inside WaitExcFinishForm with
            // automatic progress up to 100, passing tplListDTO as the only argument.
            AmazonProductTplController apTplController = new AmazonProductTplController();
            apTplController.ExcCode = "GetBindingGrid";
            apTplController.ExcText = "获取商品模版列表";
            apTplController.ExcName = "获取商品模版列表";
            apTplController.CurOpereateInfo = "正在获取商品模版列表，请稍候";
            apTplController.MaxProgress = 100;
            apTplController.AutoChangeProgerss = true;
            apTplController.TimerInterval = 100;
            WaitExcFinishForm frm = new WaitExcFinishForm();
            object[] excParam = new object[] { tplListDTO };
            frm.BeginExc(apTplController, excParam);

            DataTable orderList = new DataTable();
            // The result is read from frm.Tag right after BeginExc returns. When it is not an
            // ExcResult, the grid keeps its current rows; otherwise the first result entry is
            // bound as the DataTable.
            ExcResult excResult = frm.Tag as ExcResult;
            if (excResult != null) {
                orderList = excResult.ResultList[0] as DataTable;
                BindGrid(orderList);
            }
        }

        private void BindGrid(DataTable table) {
            // Nodes and rows are both cleared so nothing from the previous load survives;
            // isAutoSelect stays true until the rebuild ends.
            this.tgvPrd.Nodes.Clear();
            this.tgvPrd.Rows.Clear();
            this.tgvPrd.SuspendLayout();
            this.isAutoSelect = true;

            // Groups rows by top-level id: a row with parentid <= 0 is filed under its own id, any
            // other row under its parentid. Example: rows (id 5, parent 0), (id 8, parent 5) and
            // (id 9, parent 5) all land in dict[5], in table order.
            Dictionary<int, List<DataRow>> dict = new Dictionary<int, List<DataRow>>();
            foreach (DataRow dr in table.Rows) {
                List<DataRow> orderList = new List<DataRow>();
                if (DataConvert.ToInt(dr["parentid"]) <= 0) {
                    if (!dict.ContainsKey(DataConvert.ToInt(dr["id"]))) {
                        orderList.Add(dr);
                        dict.Add(DataConvert.ToInt(dr["id"]), orderList);
                    }
                    else {
                        dict[DataConvert.ToInt(dr["id"])].Add(dr);
                    }
                }
                else {
                    if (!dict.ContainsKey(DataConvert.ToInt(dr["parentid"]))) {
                        orderList.Add(dr);
                        dict.Add(DataConvert.ToInt(dr["parentid"]), orderList);
                    }
                    else {
                        dict[DataConvert.ToInt(dr["parentid"])].Add(dr);
                    }
                }
            }

            System.Drawing.Font font = new System.Drawing.Font(this.tgvPrd.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
            // For each group, the row whose id equals the key becomes a bold parent node with
            // image 0. If no such row is in the table, nodePlus stays null and the group's
            // children are not shown. A second row carrying the parent's id is also dropped,
            // because break stops at the first match and the child loop excludes that id.
            foreach (int id in dict.Keys) {
                if (dict[id].Count > 0) {
                    TreeGridNode nodePlus = null;
                    foreach (DataRow row in dict[id]) {
                        if (id == DataConvert.ToInt(row["id"])) {
                            nodePlus = this.tgvPrd.Nodes.Add();
                            nodePlus.ImageIndex = 0;
                            nodePlus.DefaultCellStyle.Font = font;
                            nodePlus.Cells["id"].Value = row["id"];
                            nodePlus.Cells["name"].Value = DataConvert.ToString(row["name"]);
                            nodePlus.Cells["price"].Value = DataConvert.ToDecimal(row["price"]);
                            nodePlus.Cells["nums"].Value = DataConvert.ToInt(row["nums"]);
                            nodePlus.Cells["standardProductId"].Value = DataConvert.ToString(row["standardProductId"]).Trim();
                            nodePlus.Cells["modifyDate"].Value = DataConvert.ToDateTime(row["modifyDate"]);
                            nodePlus.Cells["parentid"].Value = DataConvert.ToInt(row["parentid"]);
                            break;
                        }
                    }
                    if (nodePlus != null) {
                        foreach (DataRow row in dict[id]) {
                            TreeGridNode node = null;
                            if (id != DataConvert.ToInt(row["id"])) {
                                node = nodePlus.Nodes.Add();
                                node.ImageIndex = 1;
                                // Children are filled by position, not by name. The indices are
                                // one past the designer's column order, where img is 0 and id is
                                // 1, so they rely on exactly one column sitting ahead of img.
                                // Reordering or adding columns misplaces child values, while
                                // parents, filled by name, still look right.
                                node.Cells[2].Value = row["id"];
                                node.Cells[3].Value = DataConvert.ToString(row["name"]);
                                node.Cells[5].Value = DataConvert.ToDecimal(row["price"]);
                                node.Cells[6].Value = DataConvert.ToInt(row["nums"]);
                                node.Cells[4].Value = DataConvert.ToString(row["standardProductId"]).Trim();
                                node.Cells[7].Value = DataConvert.ToDateTime(row["modifyDate"]);
                                node.Cells[8].Value = DataConvert.ToInt(row["parentid"]);
                            }
                        }
                    }
                }
            }
            this.tgvPrd.ResumeLayout();
            // Clearing the selection here leaves no row selected, so the detail control is emptied
            // and SetControlsEnabled disables delete and save.
            this.tgvPrd.ClearSelection();
            this.isAutoSelect = false;
            this.amazonProductInfoUCL1.ClearData();
            SetControlsEnabled();
            tgvPrd.SortRowHeaderIndex();
        }

        /// <summary>
        /// 新建模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAdd_Click(object sender, EventArgs e) {
            // Opens the template editor for this shop with the shop choice locked. The grid
            // reloads with the current filter after the dialog closes, whatever the dialog result.
            ProductOrPrdTmpForm tmp = new ProductOrPrdTmpForm(true, ProductAndTmpTypeEnum.Tmp);
            tmp.InitializeByShopId(nodeInfoDTO.ShopId);
            tmp.ChangeCmbShopEnabled(false);
            tmp.ShowDialog();
            BindingGrid(this.productTplListDTO);
        }

        /// <summary>
        /// 删除模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDel_Click(object sender, EventArgs e) {
            // The context menu's delete item also reaches this handler.
            if (this.tgvPrd.SelectedRows.Count > 0) {
                DialogResult result = MessageBox.Show(@"您确定要删除选中的商品模板吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK) {
                    List<int> lstSelectId = new List<int>();
                    // Selected ids are joined into one comma-separated string for DelTmp, for
                    // example rows 5 and 9 give "5,9". They are also kept as ints so that their
                    // child rows can be found.
                    string iids = null;
                    foreach (DataGridViewRow row in this.tgvPrd.SelectedRows) {
                        if (iids == null) {
                            iids = row.Cells["id"].Value.ToString();
                        }
                        else {
                            iids += "," + row.Cells["id"].Value.ToString();
                        }

                        lstSelectId.Add(DataConvert.ToInt(row.Cells["id"].Value));
                    }
                    AmazonProductTplController apTplController = new AmazonProductTplController();
                    // DelTmp reports failure by returning the exception rather than throwing; on
                    // failure the grid is left as it was.
                    Exception ex = apTplController.DelTmp(iids);
                    if (ex != null) {
                        MessageBox.Show("删除模板出错");
                        return;
                    }
                    else {
                        // Removes child rows whose parentid is a deleted id before the selected
                        // rows are removed. x steps back after each removal because the next row
                        // shifts into index x. Example: deleting parent 5 with children 8 and 9
                        // removes rows 8 and 9 here, then row 5 below.
                        for (int x = 0; x < this.tgvPrd.Rows.Count; x++) {
                            int parentId = DataConvert.ToInt(this.tgvPrd.Rows[x].Cells["parentid"].Value);
                            if (parentId > 0) {
                                if (lstSelectId.Contains(parentId)) {
                                    this.tgvPrd.Rows.Remove(this.tgvPrd.Rows[x]);
                                    x--;
                                }
                            }
                        }
                        this.tgvPrd.DeleteSelectedRows();
                    }
                    return;
                }
            }
            else {
                MessageBox.Show("请选择要删除的模板", "删除提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSearch_Click(object sender, EventArgs e) {
            Search();
        }

        private void Search() {
            // Replaces the filter instead of editing it, so the trimmed name typed here is what
            // later add and paste reloads keep using.
            productTplListDTO = new ProductTplListDTO();
            productTplListDTO.name = this.txtItemTmpName.Text.Trim();
            productTplListDTO.ShopId = shopId;
            productTplListDTO.SysId = sysid;
            BindingGrid(productTplListDTO);
        }

        /// <summary>
        /// （显示\隐藏）右键菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuTpl_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Recomputes which menu items are enabled each time the menu opens, from the current
            // selection and the shared clipboard.
            ChangeDisplayMenu();
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSelectAll_Click(object sender, EventArgs e) {
            tgvPrd.SelectAll();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsReverseSelect_Click(object sender, EventArgs e) {
            tgvPrd.ReverseSelect();
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsClearSelect_Click(object sender, EventArgs e) {
            tgvPrd.ClearSelect();
        }
        /// <summary>
        /// 新建商品模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsNewTpl_Click(object sender, EventArgs e) {
            this.tsbAdd_Click(sender, e);
        }

        /// <summary>
        /// 复制商品模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsCopyTpl_Click(object sender, EventArgs e) {
            if (this.tgvPrd.SelectedRows.Count > 0) {
                // Each copy replaces the clipboard list. ProductCopyInfoDTO ends as the last
                // copied entry, and ChangeDisplayMenu checks its FromShopId to allow paste.
                ucl.ListProductCopyInfoDTO = new List<ProductCopyInfoDTO>();
                for (int i = 0; i < this.tgvPrd.SelectedRows.Count; i++) {
                    ucl.ProductCopyInfoDTO = new ProductCopyInfoDTO();
                    ucl.ProductCopyInfoDTO.isTmp = true;
                    ucl.ProductCopyInfoDTO.FromShopId = nodeInfoDTO.ShopId;
                    ucl.ProductCopyInfoDTO.SpItemId = DataConvert.ToInt(this.tgvPrd.SelectedRows[i].Cells["id"].Value);
                    ucl.ListProductCopyInfoDTO.Add(ucl.ProductCopyInfoDTO);
                }
            }
            else {
                MessageBox.Show("请选择要复制的商品模板", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 商品模版粘贴（无法拷贝商品图片）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPasteTpl_Click(object sender, EventArgs e) {
            // forceToDeal is always true here. Together with the copied list, the target shop and
            // the source-is-template flag, it forms the PastProduct arguments.
            bool forceToDeal = true;
            bool _fromIsTmp = false;
            IList<ProductCopyInfoDTO> lstCopyInfoDTO = new List<ProductCopyInfoDTO>();
            if (ucl.ListProductCopyInfoDTO != null) {
                foreach (ProductCopyInfoDTO prdCopyInfo in ucl.ListProductCopyInfoDTO) {
                    // _fromIsTmp ends up holding the last entry's flag and is sent for the whole
                    // list; entries made by tsCopyTpl_Click all carry true.
                    _fromIsTmp = prdCopyInfo.isTmp;
                    lstCopyInfoDTO.Add(prdCopyInfo);
                }
                AmazonProductListController amazonPrdCtl = new AmazonProductListController();
                amazonPrdCtl.ExcCode = "PastProduct";
                amazonPrdCtl.ExcText = "粘贴商品模板";
                amazonPrdCtl.ExcName = "粘贴商品模板";
                amazonPrdCtl.CurOpereateInfo = "正在粘贴商品模板，请稍候";
                WaitExcFinishForm frm = new WaitExcFinishForm();
                object[] excParam = new object[] { lstCopyInfoDTO, nodeInfoDTO.ShopId, _fromIsTmp, forceToDeal };
                frm.BeginExc(amazonPrdCtl, excParam);
                ExcResult excResult = frm.Tag as ExcResult;
                // Without a result, the method returns before reloading and keeps the clipboard,
                // so the paste can be tried again.
                if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count <= 0) {
                    return;
                }
                // The first result entry is the number of templates that failed to paste; zero
                // shows no message.
                int excNumFalse = DataConvert.ToInt(excResult.ResultList[0]);

                if (excNumFalse > 0) {
                    MessageBox.Show("共有" + excNumFalse + "个商品模板粘贴失败");
                }
                this.BindingGrid(productTplListDTO);

                // Clearing both clipboard fields disables paste in ChangeDisplayMenu until the
                // next copy.
                ucl.ProductCopyInfoDTO = null;
                ucl.ListProductCopyInfoDTO = null;
            }
        }

        /// <summary>
        /// 删除商品模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeleteTpl_Click(object sender, EventArgs e) {
            this.tsbDel_Click(sender, e);
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e) {
            try {
                // An itemId of 0 means no template is loaded in the detail control, so there is
                // nothing to save.
                Int32 prdTmpId = this.amazonProductInfoUCL1.itemId;
                if (prdTmpId == 0) {
                    return;
                }

                // When Update returns false, no message is shown and the row is not refreshed;
                // only exceptions reach the failure message.
                if (this.amazonProductInfoUCL1.Update(null, prdTmpId)) {
                    MessageBox.Show("保存成功!");
                    
                    // Only the saved row is re-read, which leaves the rest of the grid and the
                    // selection untouched.
                    RefreshSpecialRows(new List<int>() { prdTmpId });   //刷新同步状态
                }
            }
            catch (Exception ex) {
                MessageBox.Show("保存失败!" + ex.Message);
                return;
            }
        }

        private void btnPhotoMove_Click(object sender, EventArgs e) {
            ProductPhotoMove();
        }

        #region 辅助方法
        /// <summary>
        /// 设置控件是否允许编辑
        /// </summary>
        private void SetControlsEnabled() {
            // Delete, the detail control and save all need a selection. Delete is also turned off
            // when any selected row is a child (parentid > 0), so only top-level templates can be
            // deleted from the toolbar, while children can still be edited and saved.
            if (this.tgvPrd.SelectedRows.Count > 0) {
                this.tsbDel.Enabled = true;
                this.amazonProductInfoUCL1.Enabled = true;
                this.btnSave.Enabled = true;

                foreach (DataGridViewRow drv in this.tgvPrd.SelectedRows) {
                    int parentId = DataConvert.ToInt(drv.Cells["parentid"].Value);
                    if (parentId > 0) {
                        tsbDel.Enabled = false;
                    }
                }
            }
            else {
                this.tsbDel.Enabled = false;
                this.amazonProductInfoUCL1.Enabled = false;
                this.btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 获取所有选中行的【商品ID】
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds) {
            // Returns false and warns when nothing is selected; otherwise lstPrdIds holds the id
            // of every selected row, parents and children alike.
            lstPrdIds = new List<int>();

            int prdId = 0;
            foreach (DataGridViewRow row in tgvPrd.SelectedRows) {
                prdId = DataConvert.ToInt(row.Cells["id"].Value);
                lstPrdIds.Add(prdId);
            }

            if (lstPrdIds.Count == 0) {
                MessageBox.Show("请先勾选商品!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 搬图片
        /// </summary>
        private void ProductPhotoMove() {
            List<int> lstPrdIds = null;

            if (!GetSelectedPrdIds(out lstPrdIds)) {
                return;
            }

            ProductPhotoMoveForm frm = new ProductPhotoMoveForm(lstPrdIds, this.shopId);
            frm.ShowDialog();

            // After the photo dialog closes, the template shown in the detail control is reloaded
            // so its photos reflect the move; 0 means none is loaded.
            int prdIdFoucs = this.amazonProductInfoUCL1.itemId;
            if (prdIdFoucs != 0) {
                this.amazonProductInfoUCL1.InitializeByItemId(prdIdFoucs, this.nodeInfoDTO.ShopId, true, false);
            }
        }

        /// <summary>
        /// Re-reads the given templates and updates name, standard id, price, count and modify time
        /// in place. Rows whose id is missing from the returned dictionary keep their values, and
        /// id and parentid are not touched. Relies on SysInfo, so the control must be hosted in its
        /// tab.
        /// </summary>
        public void RefreshSpecialRows(List<int> lstPrdTmpIds) {
            AmazonProductTplController apTplController = new AmazonProductTplController();
            Dictionary<int, DataRow> dictResult = apTplController.GetSelectedPrdTmpInfo(lstPrdTmpIds, (int)this.SysInfo);
            int prdIdCurrent = 0;

            foreach (DataGridViewRow row in tgvPrd.Rows) {
                prdIdCurrent = DataConvert.ToInt(row.Cells["id"].Value);
                if (dictResult.ContainsKey(prdIdCurrent)) {
                    DataRow drUpdate = dictResult[prdIdCurrent];
                    row.Cells["name"].Value = drUpdate["name"];
                    row.Cells["standardProductId"].Value = drUpdate["standardProductId"];
                    row.Cells["price"].Value = drUpdate["price"];
                    row.Cells["nums"].Value = drUpdate["nums"];
                    row.Cells["modifyDate"].Value = drUpdate["modifyDate"];
                }
            }
        }

        /// <summary>
        /// 根据选中的行数判断菜单的启用／禁用
        /// </summary>
        private void ChangeDisplayMenu() {
            // Copy and delete need a selection. Delete, in both the menu and the toolbar, is
            // turned off when any selected row is a child, while copy stays on.
            if (this.tgvPrd.SelectedRows.Count <= 0) {
                this.tsDeleteTpl.Enabled = false;
                this.tsCopyTpl.Enabled = false;
            }
            else {
                this.tsDeleteTpl.Enabled = true;
                this.tsCopyTpl.Enabled = true;

                foreach (DataGridViewRow drv in this.tgvPrd.SelectedRows) {
                    int parentId = DataConvert.ToInt(drv.Cells["parentid"].Value);
                    if (parentId > 0) {
                        this.tsDeleteTpl.Enabled = false;
                        this.tsbDel.Enabled = false;
                    }
                }
            }

            // Paste needs a clipboard list and is allowed only when the copy came from this tab's
            // shop, which is checked through the last copied entry.
            if (ucl.ListProductCopyInfoDTO == null) {
                this.tsPasteTpl.Enabled = false;
            }
            else {
                if (ucl.ProductCopyInfoDTO.FromShopId == nodeInfoDTO.ShopId) {
                    this.tsPasteTpl.Enabled = true;
                }
                else {
                    this.tsPasteTpl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 刷新Tab
        /// </summary>
        public void RefreshTab() {
            // Drops any name filter, unlike Search, and reloads the shop's templates.
            productTplListDTO = new ProductTplListDTO();
            productTplListDTO.ShopId = shopId;
            productTplListDTO.SysId = sysid;
            BindingGrid(productTplListDTO);
        }
        #endregion

        private void txtTplName_KeyDown(object sender, KeyEventArgs e) {
            // Enter runs the same search as the search button.
            if (e.KeyCode == Keys.Return) {
                Search();
            }
        }

        private void ProductTplListUC_SizeChanged(object sender, EventArgs e) {
            // Moves the splitter so the lower area stays about 410 pixels tall; a height of 683
            // puts the splitter at 273. Heights of 410 or less leave the splitter where it is.
            if (this.Height > 410) {
                this.splPrd.SplitterDistance = this.Height - 410;
            }
        }

        /// <summary>
        /// 鼠标右键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tgvPrd_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // The context menu is attached only on a right-click; tgvPrd_CellMouseDown
                // detaches it for header cells.
                this.tgvPrd.ContextMenuStrip = contextMenuTpl;
            }
        }

        /// <summary>
        /// 刷新右边窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tgvPrd_SelectionChanged(object sender, EventArgs e) {
            // Ignores changes the grid flags itself and those caused by BindGrid, and does nothing
            // until the control sits in a tab with node info.
            if (this.tgvPrd.NotCauseSelectionChanged || isAutoSelect) {
                return;
            }
            if (nodeInfoDTO == null) {
                return;
            }
            SetControlsEnabled();
            if (tgvPrd.SelectedRows.Count > 0) {
                DataGridViewRow row = tgvPrd.SelectedRows[0];
                int pid = DataConvert.ToInt(row.Cells["id"].Value);
                // Skips reloading when the first selected row is already the template shown, for
                // example when the same row is clicked again.
                if (this.amazonProductInfoUCL1.itemId == pid) {
                    return;
                }
                this.amazonProductInfoUCL1.InitializeByItemId(pid, this.nodeInfoDTO.ShopId, true, false);
            }
        }

        /// <summary>
        /// 取消选中行右键菜单
        /// </summary>
        private void tgvPrd_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            // A negative row or column index means a header was clicked, so no context menu is
            // offered there.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) {
                this.tgvPrd.ContextMenuStrip = null;
            }
        }

    }
}
