/*
 * Lists the product templates of one shop in a checkbox grid and shows the selected template in
 * the embedded productInfoUCL, where it can be edited and saved. Initialize must run first: it
 * stores nodeInfoDTO and the shop and system ids that every later reload, save and paste reads.
 * Loading, searching, adding, pasting and refreshing all go through BindingGrid, which runs a
 * controller inside a WaitExcFinishForm and rebinds the grid from the returned DataTable. Grid
 * selection drives which buttons are enabled and which template the detail panel loads. Copy and
 * paste share a buffer on the MainUCL object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using System.Drawing.Imaging;
using System.Text;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 商品管理模板界面
    /// </summary>
    public partial class ProductTplListUC : BaseUC, ITabUCL,IProductTplList
    {
        #region 变量定义
        /// <summary>
        /// Copied from nodeInfoDTO in Initialize; Search and RefreshTab rebuild their query DTOs
        /// from shopId and sysid.
        /// </summary>
        private int shopId;
        private string shopName;
        private int sysid;
        private MainUCL ucl;
        /// <summary>
        /// Set by BindGrid while it rebinds and clears the grid, so dgvTempletList_SelectionChanged
        /// ignores the selection changes that rebinding raises.
        /// </summary>
        private bool isAutoSelect;//是否是由代码导致Grid的SelectionChanged事件改变
        private NodeInfoDTO nodeInfoDTO;

        /// <summary>
        /// Holds the last query; tsbAdd_Click and paste reload with it, so a name filter set by
        /// Search stays applied until RefreshTab replaces it.
        /// </summary>
        ProductTplListDTO productTplListDTO;
        ProductTplController productTplController;
        ProductListController productListControllercs;
        #endregion

        #region 属性
        /// <summary>
        /// Returns a fixed value, independent of the SysInfo property that reads nodeInfoDTO.
        /// </summary>
        public SysInfoEnum GetSysId()
        {
            return SysInfoEnum.tejia;
        }

        /// <summary>
        /// Reads nodeInfoDTO, which is null until Initialize has run.
        /// </summary>
        public SysInfoEnum SysInfo
        {
          get
          {
              return nodeInfoDTO.SysInfo;
          }
        
        }

        /// <summary>
        /// Takes the edited entity from productInfoUCL and stamps the shop and system ids onto it
        /// before btnSave_Click saves it; in design mode it returns null without touching
        /// nodeInfoDTO.
        /// </summary>
        public Entity Entity
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }
                Entity entity = productInfoUCL.Entity;
                entity["shopId"] = nodeInfoDTO.ShopId;
                entity["sysId"] = (int)SysInfo;
                return entity;
             
            }
        }
        #endregion
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ProductTplListUC()
        {
            // Must come first: the lines below use dgvTempletList and productInfoUCL, which
            // InitializeComponent creates.
            InitializeComponent();

            // Holds the copy buffer (ListProductCopyInfoDTO and ProductCopyInfoDTO) that
            // tsCopyTpl_Click fills, tsPasteTpl_Click reads and clears, and ChangeDisplayMenu
            // checks.
            ucl = MainUCL.GetMainUCL();
            dgvTempletList.AddCheckBoxColumn();
            // Puts the detail panel into template mode before any template is loaded into it.
            productInfoUCL.IsTmp = true;
            productInfoUCL.ProductAndTmpType = ProductAndTmpTypeEnum.TemplateDetl;
            productTplController = new ProductTplController();
            productListControllercs = new ProductListController();
            this.MouseWheel += new MouseEventHandler(ProductTplListUC_MouseWheel);
        }

       /// <summary>
       /// A wheel turn anywhere on the control moves focus to the grid, so later wheel input goes
       /// to the grid.
       /// </summary>
       void ProductTplListUC_MouseWheel(object sender, MouseEventArgs e)
        {
            dgvTempletList.Focus();
        }





        private void ProductTplListUC_Load(object sender, EventArgs e)
        {
          
            dgvTempletList.ClearSelection();
            // Hooked here rather than in the designer, and after ClearSelection, so the initial
            // clear does not start loading a template.
            dgvTempletList.SelectionChanged += new EventHandler(dgvTempletList_SelectionChanged);
            SetControlsEnabled();

        }

        #region 公用的设置界面数据的方法
        /// <summary>
        /// 调用该方法 打开一个淘宝店铺中的商品模板树节点,来初始化用户控件
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void Initialize(NodeInfoDTO nodeInfoDTO)
        {
            
             // nodeInfoDTO is stored before anything else because BindingGrid and every later
             // handler read it; the detail panel is set to the system before the grid is bound.
             this.nodeInfoDTO = nodeInfoDTO;
             shopId = nodeInfoDTO.ShopId;
             shopName = nodeInfoDTO.ShopName;
             sysid = (int)nodeInfoDTO.SysInfo;
             productTplListDTO = new ProductTplListDTO();
             productTplListDTO.ShopId = shopId;
             productTplListDTO.SysId = sysid;
             productInfoUCL.InitializeUCLBySysId((int)this.nodeInfoDTO.SysInfo);
             this.BindingGrid(productTplListDTO);
          
        }

        /// <summary>
        /// 初始化控件（适用于从数据库情况）
        /// </summary>
        /// <param name="tplListDTO"></param>
        private void BindingGrid(ProductTplListDTO tplListDTO)
        {
       
            // ExcCode names the operation the controller runs; BeginExc runs it with the query DTO
            // as its only argument and leaves an ExcResult in the form's Tag, whose first entry is
            // the template table.
            productTplController.ExcCode = "GetBindingGrid";
            productTplController.ExcText = "获取商品模版列表";
            productTplController.ExcName = "获取商品模版列表";
            productTplController.CurOpereateInfo = "正在获取商品模版列表，请稍候";
            productTplController.MaxProgress = 100;
            productTplController.AutoChangeProgerss = true;
            productTplController.TimerInterval = 100;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] objects = new object[] { tplListDTO };





            waitExcFinishForm.BeginExc(productTplController, objects);
            // When Tag holds no ExcResult, BindGrid is not called and the grid keeps its old rows.
            DataTable table = new DataTable();
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            if (excResult != null)
            {
                table = excResult.ResultList[0] as DataTable;
                BindGrid(table);
            }
         
        }


        private void BindGrid(DataTable table)
        {
              // After rebinding and clearing, no row is selected, so the detail panel is emptied
              // and SetControlsEnabled disables the row actions.
              isAutoSelect = true;
              dgvTempletList.DataSource = table;
              dgvTempletList.ClearSelection();
              isAutoSelect = false;
              productInfoUCL.ClearData();
              SetControlsEnabled();
        }
     
        #endregion

        #region 工具条的事件处理
        /// <summary>
        /// 用户新建商品模板的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // The modal form opens in template-add mode for this shop with the shop choice locked;
            // the grid reloads when it closes, whether or not a template was added.
            ProductOrPrdTmpForm frm = new ProductOrPrdTmpForm(true, ProductAndTmpTypeEnum.TemplateAdd);
            frm.InitializeByShopId(nodeInfoDTO.ShopId);
            frm.ChangeCmbShopEnabled(false);
            frm.ShowDialog();
            this.BindingGrid(productTplListDTO);
        }

        /// <summary>
        /// 用户点击删除模板的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDel_Click(object sender, EventArgs e)
        {
            // SelectionMode is FullRowSelect, so SelectedRows holds the rows whose ids are sent to
            // the controller.
            if (dgvTempletList.SelectedRows.Count > 0)
            {
                DialogResult dr = MessageBox.Show("您确定要删除选中的商品模板吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    List<int> lstPrdTmpIds = new List<int>();
                    foreach (DataGridViewRow dgvr in dgvTempletList.SelectedRows)
                    {
                        lstPrdTmpIds.Add(DataConvert.ToInt(dgvr.Cells["id"].Value));
                    }

                    productTplController.ExcCode = "DelTmp";
                    productTplController.ExcText = "删除商品";
                    productTplController.ExcName = "删除商品";
                    productTplController.CurOpereateInfo = "正在删除商品，请稍候";
                    productTplController.AutoChangeProgerss = false;
                 

                    WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
                    object[] objects = new object[] { lstPrdTmpIds };
                    waitExcFinishForm.BeginExc(productTplController, objects);

                    ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

                    if (excResult != null && excResult.ResultList != null && excResult.ResultList.Count >= 1)
                    {
                        // The first result is the number of failed deletions; if any failed, all
                        // selected rows stay in the grid, and rows are removed locally, without a
                        // reload, only when the count is 0.
                        int failedQty = DataConvert.ToInt(excResult.ResultList[0]);
                        if (failedQty > 0)
                        {
                            MessageBox.Show("共有" + failedQty + "个商品模板删除失败",
                                            "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }


                         dgvTempletList.DeleteSelectedRows();

                    }
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的模板",
                                "删除提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            this.Search();
        }
         /// <summary>
         /// Builds a fresh query from the trimmed name text plus the stored shop and system ids; an
         /// empty box gives an empty name.
         /// </summary>
         private void Search()
         {

             productTplListDTO = new ProductTplListDTO();
             productTplListDTO.name = txtTplName.Text.Trim();
           
             productTplListDTO.ShopId = shopId;
             productTplListDTO.SysId = sysid;
             this.BindingGrid(productTplListDTO);
         }

        #endregion

        #region 表格的右键菜单的相关事件处理
        /// <summary>
        /// 表头单元格右键菜单按键处理，禁用该Grid的默认右键菜单
        /// </summary>
        void dgvTempletList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press on a header cell (row or column index below 0) detaches the context menu;
            // dgvTempletList_MouseDown attaches it again on right-button presses.
            if (e.ColumnIndex < 0)
            {
                dgvTempletList.ContextMenuStrip = null;
            }
            if (e.RowIndex < 0)
            {
                dgvTempletList.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 设置右键菜单
        /// </summary>
        void dgvTempletList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dgvTempletList.ContextMenuStrip = this.contextMenuTpl;
            }
        }
        #endregion

        #region 表格的点击事件和选中事件处理
        /// <summary>
        /// Returns early for changes the grid flags itself and for changes made during BindGrid;
        /// otherwise it updates enabled states and loads the first entry of SelectedRows into the
        /// detail panel.
        /// </summary>
        void dgvTempletList_SelectionChanged(object sender, EventArgs e)
        {
            //屏蔽程序产生的影响
            if (dgvTempletList.NotCauseSelectionChanged)
            {
                return;
            }
            if (isAutoSelect)
            {
                return;
            }
            SetControlsEnabled();
            if (dgvTempletList.SelectedRows.Count > 0)
            {
                DataGridViewRow curRow = dgvTempletList.SelectedRows[0];
                int itemId = DataConvert.ToInt(curRow.Cells["id"].Value);
                // When that template is already shown, the panel is not reloaded and is left as it
                // is.
                if (productInfoUCL.ItemId == itemId)
                {
                    return;
                }
                else
                {
                    productInfoUCL.ShopId = nodeInfoDTO.ShopId;
                    productInfoUCL.InitializeBySysIdAndItemId((int)nodeInfoDTO.SysInfo, itemId);
                }
            }
        }
        #endregion

        #region 右键菜单设置
        /// <summary>
        /// 设置右键菜单显示内容
        /// </summary>
        private void contextMenuTpl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ChangeDisplayMenu();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void tsSelectAll_Click(object sender, EventArgs e)
        {
            dgvTempletList.SelectAll();
        }
        /// <summary>
        /// 反选
        /// </summary>
        private void tsReverseSelect_Click(object sender, EventArgs e)
        {
            dgvTempletList.ReverseSelect();
        }
        /// <summary>
        /// 全不选
        /// </summary>
        private void tsClearSelect_Click(object sender, EventArgs e)
        {
            dgvTempletList.ClearSelect();
        }


        /// <summary>
        /// 添加新模板
        /// </summary>
        private void tsNewTpl_Click(object sender, EventArgs e)
        {
            this.tsbAdd_Click(sender, e);
        }
        /// <summary>
        /// 复制商品模板
        /// </summary>
        private void tsCopyTpl_Click(object sender, EventArgs e)
        {
            // Replaces the buffer with one entry per selected row, each marked as a template from
            // this shop; ucl.ProductCopyInfoDTO ends up pointing at the last entry, which
            // ChangeDisplayMenu uses for its shop check. With no selection the old buffer is left
            // untouched.
            if (dgvTempletList.SelectedRows.Count > 0)
            {

                ucl.ListProductCopyInfoDTO = new List<ProductCopyInfoDTO>();
                for (int i = 0; i < dgvTempletList.SelectedRows.Count; i++)
                {
                    ucl.ProductCopyInfoDTO = new ProductCopyInfoDTO();
                    ucl.ProductCopyInfoDTO.isTmp = true;
                    ucl.ProductCopyInfoDTO.FromShopId = nodeInfoDTO.ShopId;
                    ucl.ProductCopyInfoDTO.SpItemId = DataConvert.ToInt(dgvTempletList.SelectedRows[i].Cells["id"].Value);
                    ucl.ListProductCopyInfoDTO.Add(ucl.ProductCopyInfoDTO);
                }
            }
            else
            {
                MessageBox.Show("请选择要复制的商品模板", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
    
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        private void tsPasteTpl_Click(object sender, EventArgs e)
        {

            // isEndPaste is always true here; isTmp ends up holding the flag of the last buffered
            // entry because the loop overwrites it on each pass.
            bool isEndPaste = true; 
            bool isTmp = false;
            // With nothing copied, paste returns silently.
            if (this.ucl == null || ucl.ListProductCopyInfoDTO == null)//没有可粘贴的复制内容时直接退出
            {
                return;
            }
            IList<ProductCopyInfoDTO> tempListproductCopyDTO = new List<ProductCopyInfoDTO>();

            foreach (ProductCopyInfoDTO item in ucl.ListProductCopyInfoDTO)
            { isTmp = item.isTmp;
                tempListproductCopyDTO.Add(item);
            }

            productListControllercs.ExcCode = "PastProduct";
            productListControllercs.ExcText = "粘贴商品模板";
            productListControllercs.ExcName = "粘贴商品模板";
            productListControllercs.CurOpereateInfo = "正在粘贴商品模板，请稍候";
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();



                // The controller receives the copied entries, the target shop id and both flags.
                object[] objects = new object[] { tempListproductCopyDTO, nodeInfoDTO.ShopId, isTmp, isEndPaste };
                waitExcFinishForm.BeginExc(productListControllercs, objects);







            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

            // With no result the grid is not reloaded and the buffer is kept.
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 1)
            {
                return;
            }
            // A failure count is reported, but the grid still reloads and the buffer is cleared,
            // so paste stays disabled until the next copy.
            int failedQty = DataConvert.ToInt(excResult.ResultList[0]);
            if (failedQty > 0)
            {
                MessageBox.Show("共有" + failedQty + "个商品模板粘贴失败");
            }
            this.BindingGrid(productTplListDTO);
            ucl.ProductCopyInfoDTO = null;
            ucl.ListProductCopyInfoDTO = null; 



        }
        /// <summary>
        /// 删除模板
        /// </summary>
        private void tsDeleteTpl_Click(object sender, EventArgs e)
        {
            this.tsbDel_Click(sender, e);
        }
        #endregion

        #region 关于产品属性设置 保存事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // ItemId 0 means no template is loaded in the panel, so nothing is saved.
                int itemId = productInfoUCL.ItemId;
                if (itemId == 0)
                {
                    return;
                }
                Entity entity = this.Entity;

                // On success only this template's row is refreshed in place rather than reloading
                // the grid, so the selection is kept; any exception is shown in the failure
                // message.
                if (productInfoUCL.Update(entity,itemId))
                {
                    MessageBox.Show("保存成功!");

                    RefreshSpecialRows(new List<int>() {itemId});//更新表格的值
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("保存失败!" + ee.Message);
            }

        }


        #endregion



        #region 产品图片搬家


        private void btnPhotoMove_Click_1(object sender, EventArgs e)
        {
            ProductPhotoMove();
        }

        #endregion


        #region 其他方法
        /// <summary>
        /// Delete, the detail panel, save and photo move are enabled only while at least one row is
        /// selected.
        /// </summary>
        private void SetControlsEnabled()
        {
            if (dgvTempletList.SelectedRows.Count > 0)
            {
                tsbDel.Enabled = true;
                productInfoUCL.Enabled = true;
                btnSave.Enabled = true;
                btnPhotoMove.Enabled = true;
            }
            else
            {
                tsbDel.Enabled = false;
                productInfoUCL.Enabled = false;
                btnSave.Enabled = false;
                btnPhotoMove.Enabled = false;
            }
        }    

      
        #endregion
        

        #region 实现IProductTplList接口
        /// <summary>
        /// Returns the ids of all selected rows; with none it shows a prompt and returns false, and
        /// lstPrdIds is then an empty list rather than null.
        /// </summary>
        public bool GetSelectedPrdIds( out List<int> lstPrdIds)
        {
            lstPrdIds = new List<int>();
            int id = 0;
            foreach (DataGridViewRow dr in dgvTempletList.SelectedRows)
            {
                id = DataConvert.ToInt(dr.Cells["id"].Value);
                lstPrdIds.Add(id);
            }
            if (lstPrdIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        #endregion
   

        /// <summary>
        /// 产品相册批量移动
        /// </summary>
        private void ProductPhotoMove()
        {

            // After the modal photo-move dialog closes, the detail panel re-reads the template it
            // shows, if any.
            List<int> lstPrdIds = null;
            if (!GetSelectedPrdIds(out lstPrdIds))
            {
                return;
            }
            ProductPhotoMoveForm frm = new ProductPhotoMoveForm(lstPrdIds, shopId);
            frm.ShowDialog();
            int itemId = productInfoUCL.ItemId;
            if (itemId != 0)
            {
                productInfoUCL.InitializeBySysIdAndItemId((int)this.nodeInfoDTO.SysInfo, itemId);//刷新保存界面
            }
            
        }

        #region 刷新界面指定数据
        /// <summary>
        /// 刷新页面的部分数据
        /// </summary>
        /// <param name="lstPrdTmpIds"></param>
        public void RefreshSpecialRows(List<int> lstPrdTmpIds)
        {
            // Fetches fresh data for the given ids from the controller directly, not through
            // WaitExcFinishForm, then updates the matching rows of the bound DataTable in place;
            // rows whose id is not in the result are left as they are. It relies on BindGrid
            // having bound a DataTable.
            Dictionary<int, Entity> dicSelectedPrdInfos = new Dictionary<int, Entity>();

       
            dicSelectedPrdInfos = productTplController.GetSelectedPrdTmpInfo(lstPrdTmpIds, (int)this.SysInfo);

            int id = 0;
            Entity entity = null;
            DataTable dt = dgvTempletList.DataSource as DataTable;

            string shipWayName = string.Empty;


            foreach (DataRow dr in dt.Rows)
            {
                id = DataConvert.ToInt(dr["id"]);
                if (dicSelectedPrdInfos.ContainsKey(id))
                {
                    entity = dicSelectedPrdInfos[id];


                    dr["name"] = entity.GetString("name").Trim();
                    dr["price"] = DataConvert.ToDecimal(entity["price"]);
                    dr["nums"] = DataConvert.ToDecimal(entity["nums"]);
                    dr["shopSortNames"] = entity.GetString("shopSortNames").Trim();
                    dr["code"] = entity.GetString("code").Trim();
                    // The date is written as text already formatted "MM-dd HH:mm".
                    dr["modifyDate"] = entity.GetDate("modifyDate", "MM-dd HH:mm").Trim();
                    dr["sellTypeName"] = entity.GetString("sellTypeName").Trim();
                    dr["ticketName"] = entity.GetString("ticketName").Trim();
                    dr["repairName"] = entity.GetString("repairName").Trim();
                    shipWayName = entity.GetString("shipWayName").Trim();
                    dr["shipWayName"] = shipWayName;
                    // The three shipping fees are copied only when the shipping name contains
                    // 买家承担; any other name writes 0.0 to all three.
                    if (shipWayName.IndexOf("买家承担") >= 0)
                    {
                        dr["shipSlow"] = DataConvert.ToDecimal(entity["shipSlow"]);
                        dr["shipFast"] = DataConvert.ToDecimal(entity["shipFast"]);
                        dr["shipEMS"] = DataConvert.ToDecimal(entity["shipEMS"]);                        
                    }
                    else
                    {
                        dr["shipSlow"] = 0.0;
                        dr["shipFast"] = 0.0;
                        dr["shipEMS"] = 0.0;                        
                    }
                    // The DataRow indexer matches column names case-insensitively when there is no
                    // exact match, so these keys reach the grid's provincename and cityname
                    // columns.
                    dr["provinceName"] = entity.GetString("provinceName").Trim();
                    dr["cityName"] = entity.GetString("cityName").Trim();
                }
            }
 
        }
        #endregion

        /// <summary>
        /// 设置菜单是否可用
        /// </summary>
        private void ChangeDisplayMenu()
        {
     
            // Delete and copy need a selection; paste is enabled only when a buffer exists and its
            // last copied entry came from this shop.
            if (dgvTempletList.SelectedRows.Count <= 0)
            {
                tsDeleteTpl.Enabled = false;
                tsCopyTpl.Enabled = false;
            }
            else
            {
                tsDeleteTpl.Enabled = true;
                tsCopyTpl.Enabled = true;
            }
            if (ucl.ProductCopyInfoDTO == null)
            {
                tsPasteTpl.Enabled = false;
                return;
            }
            //判断店铺是否一致
            if (ucl.ProductCopyInfoDTO.FromShopId == nodeInfoDTO.ShopId)
            {
                tsPasteTpl.Enabled = true;
            }
            else
            {
                tsPasteTpl.Enabled = false;
            }
        }

        #region ITabUCL 成员

        /// <summary>
        /// Reloads without the name filter and replaces the stored query, so later reloads are
        /// unfiltered too.
        /// </summary>
        public void RefreshTab()
        {
            productTplListDTO = new ProductTplListDTO();
            productTplListDTO.ShopId = shopId;
            productTplListDTO.SysId = sysid;
            this.BindingGrid(productTplListDTO);
        }

        #endregion

        /// <summary>
        /// Enter in the name box runs the same search as the search button.
        /// </summary>
        private void txtTplName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Search();
            }
        }


        /// <summary>
        /// 当窗体大小改变时，重设相关拆分器的位置
        /// </summary>
        private void ProductTplListUC_SizeChanged(object sender, EventArgs e)
        {
            // Above 410 px the list pane gets the height minus 410 (714 gives 304), leaving the
            // detail area about 410 px with its inner splitter at 364; at 410 or less both
            // splitters stay where they are.
            if (this.Height > 410)
            {
                mySplitContainer1.SplitterDistance = this.Height - 410;
                mySplitContainer2.SplitterDistance = 364;
            }
        }
    }
}
