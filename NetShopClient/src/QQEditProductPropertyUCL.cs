/*
 * Groups the selected products by their system category and lists one row per category in
 * dgv_sort. Selecting a row builds a property editor for that category: a borderless two-column
 * DataGridView whose column 1 is covered by combo boxes, checkbox panels or text boxes. These
 * controls are tied to grid rows through their Tag, and their Name encodes property id, parent id,
 * name and a required flag. Choosing a value inserts or removes rows for child properties. Save
 * reads the controls back into EditSortPropertyDTO lists, runs the batch edit through a wait form,
 * marks the row light green and moves the selection to another category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
namespace NetShop.Client
{
    public partial class QQEditProductPropertyUCL : BaseUC, IBatchEditUCL
    {
        /// <summary>
        /// Batch-edit type whose integer value SaveProperty sends as the controller's ExcCode.
        /// </summary>
        QQBatchEditTypeEnum typeName = QQBatchEditTypeEnum.EditSortProperty;
        /// <summary>
        /// 系統ID
        /// </summary>
        private SysInfoEnum sysInfo;


        /// <summary>
        /// Shop id from the constructor, passed as the third argument to the batch edit in
        /// SaveProperty.
        /// </summary>
        private int shopId;

        /// <summary>
        /// 选择的类目
        /// </summary>
        string sysSortId = "0";

        /// <summary>
        /// 类目名称
        /// </summary>
        string sysSortName;

        /// <summary>
        /// Products of the selected category row, taken from that row's Tag in
        /// dgv_sort_SelectionChanged; null until a row has been selected.
        /// </summary>
        IList<EntityCustom> sysSortProductEntities = null;

        /// <param name="selectedProductEntities">当前商品列表</param>
        /// <param name="sysId">系统ID</param>
        /// <param name="shopid">店铺ID</param>
        public QQEditProductPropertyUCL(IList<EntityCustom> selectedProductEntities,SysInfoEnum sysId,int shopid)
        {
            // baseController must exist before GetSelectedSysSortProduct runs, because that method
            // looks up every product's category through it.
            InitializeComponent();
            baseController = new BaseController();

            sysInfo = sysId;
            shopId = shopid;

            // All three dictionaries are keyed by category id and filled together, so each key in
            // the count dictionary also has a name and a product list for BindGridView.
            Dictionary<int, int> dirSortIdCount = new Dictionary<int, int>();
            Dictionary<int, string> dirSortIdSortName = new Dictionary<int, string>();
            Dictionary<int, IList<EntityCustom>> dirSortIdProductList = new Dictionary<int, IList<EntityCustom>>();
            GetSelectedSysSortProduct(selectedProductEntities, ref dirSortIdCount, ref dirSortIdSortName, ref dirSortIdProductList);
            BindGridView(dirSortIdCount, dirSortIdSortName, dirSortIdProductList);
        }

        /// <summary>
        /// Selection is cleared before SelectionChanged is subscribed, so the clearing does not
        /// load anything; selecting row 0 afterwards raises the handler and builds the editor for
        /// the first category.
        /// </summary>
        private void EditProductPropertyUCL_Load(object sender, EventArgs e)
        {
            lblEditMessage.Text = string.Empty;
            if (dgv_sort.Rows.Count > 0)
            {
                dgv_sort.ClearSelection();
                dgv_sort.SelectionChanged += new EventHandler(dgv_sort_SelectionChanged);
                dgv_sort.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Builds the grouping by fetching each product's category record; products whose category
        /// lookup returns null are left out of all three dictionaries. An empty or null product
        /// list leaves the dictionaries empty.
        /// </summary>
        private void GetSelectedSysSortProduct(IList<EntityCustom> selectedProductEntities, ref Dictionary<int, int> dirSortIdCount, ref Dictionary<int, string> dirSortIdSortName, ref Dictionary<int, IList<EntityCustom>> dirSortIdProductList)
        {
            List<EntityCustom> selectedSysSortProduct = new List<EntityCustom>();
            if (selectedProductEntities != null && selectedProductEntities.Count > 0)
            {
                string productId = selectedProductEntities[0].GetString("id");
                ObdeVioChooseShopSortController controller = new ObdeVioChooseShopSortController();

                int sysSortId = 0;
                string sortName = null;
                string path = null;
                Entity sortInfo;
                IList<EntityCustom> selectedSysSortProductList;
                foreach (EntityCustom en in selectedProductEntities)
                {
                    productId = en.GetString("id");

                    // One category lookup per product, using the product's sysSortId field.
                    sortInfo = baseController.GetSortInfoBySortId(en.GetInt("sysSortId"));

                    if (sortInfo != null)
                    {
                        // The grouping key is the id from the category record, not the product's
                        // own field.
                        sysSortId = sortInfo.GetInt("id");

                        path = sortInfo.GetString("path");
                        // The display name is the category path joined to the name, e.g. path
                        // "Clothing" and name "Shirts" give "Clothing>>Shirts"; with no path it is
                        // just the name.
                        if (string.IsNullOrEmpty(path))
                        {
                            sortName = sortInfo.GetString("name");
                        }
                        else
                        {
                            sortName = path + ">>" + sortInfo.GetString("name");
                        }

                        // Counts products per category: three products in category 12 end with a
                        // value of 3 for key 12.
                        if (!dirSortIdCount.ContainsKey(sysSortId))
                        {
                            dirSortIdCount.Add(sysSortId, 1);
                        }
                        else
                        {
                            dirSortIdCount[sysSortId] = dirSortIdCount[sysSortId] + 1;
                        }

                        // Only the first name seen for a category is kept.
                        if (!dirSortIdSortName.ContainsKey(sysSortId))
                        {
                            dirSortIdSortName.Add(sysSortId, sortName);
                        }


                        // Reuses the category's list if one exists, otherwise creates and
                        // registers a new one, so every product of a category lands in one shared
                        // list.
                        selectedSysSortProductList = null;
                        if (!dirSortIdProductList.ContainsKey(sysSortId))
                        {
                            selectedSysSortProductList = new List<EntityCustom>();
                            dirSortIdProductList.Add(sysSortId, selectedSysSortProductList);
                        }
                        else
                        {
                            selectedSysSortProductList = dirSortIdProductList[sysSortId];
                        }
                        selectedSysSortProductList.Add(en);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Adds one row per category in the count dictionary's key order, filling the visible name
        /// and count cells and the hidden sortId cell.
        /// </summary>
        private void BindGridView(Dictionary<int, int> dirSortIdCount, Dictionary<int, string> dirSortIdSortName, Dictionary<int, IList<EntityCustom>> dirSortIdProductList)
        {
            this.dgv_sort.Rows.Clear();
            int rowIndex;
            foreach (int i in dirSortIdCount.Keys)
            {
                rowIndex = this.dgv_sort.Rows.Add();
                this.dgv_sort.Rows[rowIndex].Cells["sortName"].Value = dirSortIdSortName[i];
                this.dgv_sort.Rows[rowIndex].Cells["productNum"].Value = dirSortIdCount[i];
                this.dgv_sort.Rows[rowIndex].Cells["sortId"].Value = i;
                this.dgv_sort.Rows[rowIndex].Cells["look"].Value = "查看";
                // The row Tag holds the category's product list, which is read later by
                // dgv_sort_SelectionChanged and by the "look" link handler.
                this.dgv_sort.Rows[rowIndex].Tag = dirSortIdProductList[i];
            }
            // Reports the number of category rows, e.g. 3 rows give "您当前批量修改3个类目对应的属性".
            this.lblEditCount.Text = "您当前批量修改" + this.dgv_sort.Rows.Count + "个类目对应的属性";
        }

        #region 属性编辑框

        /// <summary>
        /// Property editor grid for the current category; it stays null when the category has no
        /// top-level non-sale properties.
        /// </summary>
        DataGridView dgvPropertyValues = null;
        /// <summary>
        /// Property definitions of the current category, with rows of propertyType 1 removed by
        /// GetProperty.
        /// </summary>
        DataTable dtProperty;
        /// <summary>
        /// All property values of the current category, loaded in one query and split per property
        /// by GetPropertyValueByProperty.
        /// </summary>
        DataTable dtAllPropertyValue;
        BaseController baseController;

        /// <summary>
        /// 标识是否保存
        /// </summary>
        public bool isSaved = false;

        /// <summary>
        /// Set by SaveProperty and read by Save directly afterwards to decide whether the row may
        /// be marked as edited.
        /// </summary>
        private bool saveFailed = false;

        /// <summary>
        /// Rebuilds the editor for sysSortId from scratch: the old grid reference is dropped and
        /// the panel emptied before both tables are reloaded. Any values already entered are lost.
        /// </summary>
        public void InitProperty()
        {
            dgvPropertyValues = null;
            pnlBasicProperty.Controls.Clear();

            // GetProperty throws when sysSortId is empty; the selection handler only calls this
            // when the id is not "0".
            dtProperty = GetProperty(sysSortId);
            dtAllPropertyValue = GetAllValueTable(sysSortId);

            // May leave dgvPropertyValues null when the category has no top-level editable
            // properties, which is why the next step checks it.
            ConstructPropertyControls(sysSortId);

            //判断是否清除选择状态
            if (dgvPropertyValues != null)
            {
                // Clears the default cell selection so no cell behind the hosted controls shows as
                // highlighted.
                dgvPropertyValues.ClearSelection();
            }
        }
        /// <summary>
        /// 构造dgv父框架/
        /// </summary>
        private void InitializeLayOutFrame()
        {
            // Creates the editor grid. Its height starts at 23 and grows by each inserted row's
            // height, so it never needs scrollbars; the panel scrolls instead.
            this.tabCtlProductProperty.SelectedTab = tabPageBasicProperty;
            dgvPropertyValues = new DataGridView();
            dgvPropertyValues.ColumnHeadersVisible = false;
            dgvPropertyValues.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dgvPropertyValues.AllowUserToAddRows = false;
            dgvPropertyValues.AllowUserToResizeColumns = false;
            dgvPropertyValues.AllowUserToResizeRows = false;
            dgvPropertyValues.AllowUserToOrderColumns = false;
            dgvPropertyValues.AllowUserToDeleteRows = false;
            dgvPropertyValues.BackgroundColor = Color.White;
            dgvPropertyValues.MultiSelect = false;
            dgvPropertyValues.RowHeadersVisible = false;
            dgvPropertyValues.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvPropertyValues.Height = 23;
            dgvPropertyValues.Top = 0;
            dgvPropertyValues.Left = 0;
            // Leaves 20 pixels of the panel width free, presumably for the panel's own scrollbar.
            dgvPropertyValues.Width = this.pnlBasicProperty.Width - 20;

            dgvPropertyValues.Columns.Add(new DataGridViewTextBoxColumn());
            dgvPropertyValues.Columns.Add(new DataGridViewTextBoxColumn());
            // Column 0 is a 100-pixel label column; column 1 takes the remaining width and is
            // where the hosted input controls are placed.
            dgvPropertyValues.Columns[0].Width = 100;
            dgvPropertyValues.Columns[1].Width = dgvPropertyValues.Width - dgvPropertyValues.Columns[0].Width;

            // Keeps cells from appearing selected once focus moves to a hosted control or
            // elsewhere.
            dgvPropertyValues.LostFocus += new EventHandler(dgvFrame_LostFocus);
            pnlBasicProperty.Controls.Add(dgvPropertyValues);
        }

        private void dgvFrame_LostFocus(object sender, EventArgs e)
        {
            dgvPropertyValues.ClearSelection();
        }

        /// <summary>
        /// 通过类目获取类目下属性
        /// </summary>
        /// <param name="sortid"></param>
        /// <returns></returns>
        private DataTable GetProperty(string sortid)
        {
            // Returns the category's property definitions from the controller for the current
            // SysId and drops every row with propertyType 1.
            if (string.IsNullOrEmpty(sortid))
            {
                throw new Exception("sortId不能空值!");
            }
            DataTable dt = baseController.GetSysPropertyBySortId(SysId, sortid);

            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // Rows are removed in place, so i is decremented to revisit the same index:
                    // with types [1,1,0], index 0 is checked three times and both type-1 rows are
                    // removed.
                    if (DataConvert.ToInt(dr["propertyType"]) == 1)
                    {
                        dt.Rows.Remove(dr);
                        i--;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 初始化游标
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="cusor"></param>
        private void InitialCusor(IList<ListView> listView, List<int> cusor)
        {
            // Resets the cursor to one zero per list view, e.g. three views give [0,0,0].
            cusor.Clear();
            for (int i = 0; i < listView.Count; ++i)
            {
                cusor.Add(0);
            }
        }

        /// <summary>
        /// Returns one combination made of the checked item at each view's current cursor position,
        /// then advances the cursor so the next call yields the next combination.
        /// </summary>
        private List<ListViewItem> GetItemCrossJoin(List<int> cusor, List<ListView> viewList, int viewIndex)
        {
            List<ListViewItem> list = new List<ListViewItem>();

            for (int i = 0; i < viewList.Count; ++i)
            {
                list.Add(viewList[i].CheckedItems[cusor[i]]);
            }

            ChangeCusor(cusor, viewList, viewIndex);
            return list;
        }

        /// <summary>
        /// Advances the cursor like an odometer: with checked counts [2,3] and cursor [1,0],
        /// incrementing index 0 reaches 2, wraps to 0 and carries to index 1, giving [0,1]. The
        /// carry stops at the last view, so the whole cursor wraps back to zeros.
        /// </summary>
        private void ChangeCusor(List<int> cusor, List<ListView> viewList, int viewIndex)
        {
            cusor[viewIndex] = cusor[viewIndex] + 1;
            if (cusor[viewIndex] == viewList[viewIndex].CheckedItems.Count)
            {
                cusor[viewIndex] = 0;
                if (viewIndex < viewList.Count - 1)
                {
                    ChangeCusor(cusor, viewList, viewIndex + 1);
                }
            }
        }

        /// <summary>
        /// Builds the editor from the top-level properties that are not sale properties; child
        /// properties are added later as parent values are chosen.
        /// </summary>
        private void ConstructPropertyControls(string sortid)
        {
            if (string.IsNullOrEmpty(sortid))
                return;

            DataRow[] drs = dtProperty.Select("parentId=0 and isSellPro=false");
            if (drs == null || drs.Length == 0)
                return;

            // The frame is created only when there is at least one row to show, so
            // dgvPropertyValues stays null for a category without such properties.
            InitializeLayOutFrame();

            ConstructPropertyValues(drs, 0);

        }

        /// <summary>
        /// Inserts one grid row per property starting at startIndex and lays an input control over
        /// its column 1 cell. Controls below the insertion point are then moved down so they stay
        /// aligned with their rows; AttachChildControl relies on this when it inserts children
        /// after a parent row.
        /// </summary>
        private void ConstructPropertyValues(DataRow[] rowList, int startIndex)
        {
            for (int i = 0; i < rowList.Length; i++)
            {
                int index = i + startIndex;

                DataRow dr = rowList[i];
                dgvPropertyValues.Rows.Insert(index, 1);

                // The cell rectangle is read straight after the insert and positions the new
                // control over column 1.
                Rectangle r = dgvPropertyValues.GetCellDisplayRectangle(1, index, false);
                dgvPropertyValues.Rows[index].Cells[0].Value = dr["name"];
                // Required properties (allowNull false) get a trailing "*" in the label column.
                if (!(bool)dr["allowNull"])
                {
                    dgvPropertyValues.Rows[index].Cells[0].Value += "*";
                }

                // valueType 0 is a single choice shown as a drop-down list.
                if (dr["valueType"].ToString() == "0")
                {
                    #region 单选
                    DataTable dt = GetPropertyValueByProperty(dr);
                    // A "不打算修改" row with value -1 is put first, so the default selection means the
                    // property is left unchanged; it has no id, which AttachChildControl uses to
                    // stop.
                    DataRow newRow = dt.NewRow();
                    newRow["name"] = "不打算修改";
                    newRow["value"] = -1;
                    dt.Rows.InsertAt(newRow, 0);
                    dt.AcceptChanges();

                    ComboBox cbx = new ComboBox();
                    cbx.Left = r.Left;
                    cbx.Top = r.Top + 1;

                    // The last Name segment is "true" when the property is required, i.e. the
                    // inverse of allowNull.
                    string isNull=null;
                    if (!(bool)dr["allowNull"])
                    {
                        isNull = "true";
                    }
                    else
                    {
                        isNull = "false";
                    }

                    // Name format "pro_{id}_{parentId}_{name}_{required}": split on '_', part 1 is
                    // the property id, part 2 the parent id, part 3 the name and part 4 the
                    // required flag.
                    cbx.Name = "pro_" + dr["id"].ToString()+"_"+ dr["parentId"] +"_"+dr["name"] +"_"+isNull;
                    cbx.FlatStyle = FlatStyle.Popup;
                    cbx.Tag = dgvPropertyValues.Rows[index];
                    cbx.BackColor = SystemColors.Window;
                    cbx.DropDownStyle = ComboBoxStyle.DropDownList;
                    cbx.DataSource = dt;
                    cbx.DisplayMember = "name";
                    cbx.ValueMember = "value";

                    // Only properties that have child properties react to a selection change. The
                    // handler is attached after DataSource is set, so any change raised by that
                    // binding is not handled.
                    if (dtProperty.Select("isSellPro = false and parentId=" + dr["id"].ToString()).Length > 0)
                    {
                        cbx.SelectedIndexChanged += new EventHandler(cbx_SelectedIndexChanged);
                    }

                    cbx.Width = r.Width - 3;
                    // The control is parented to the grid itself, which is why later code walks
                    // dgvPropertyValues.Controls and finds each control's row through its Tag.
                    cbx.Parent = dgvPropertyValues;
                    dgvPropertyValues.Rows[index].Height = cbx.Height + 2;
                #endregion
                }
                else if (dr["valueType"].ToString() == "1")
                {
                    #region 多选
                    // valueType 1 is a multiple choice shown as checkboxes in a FlowLayoutPanel;
                    // slot 0 of the array holds the "不打算修改" box.
                    DataTable dt = GetPropertyValueByProperty(dr);
                    CheckBox[] chks = new CheckBox[dt.Rows.Count+1];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        //添加“不打算修改”
                        CheckBox newChk = new CheckBox();
                        newChk.Margin = new Padding(2, 0, 2, 0);
                        newChk.FlatStyle = FlatStyle.Flat;
                        // The placeholder's Name is "chkUnselect_{propertyId}", so part 1 of it is
                        // the property id, as read by GetEditSortPropertys and RemoveChildControl.
                        // It has no Tag, so AttachChildControl ignores it.
                        newChk.Name = "chkUnselect_" + dt.Rows[0]["propertyId"].ToString();
                        newChk.BackColor = SystemColors.Window;
                        newChk.Text = "不打算修改";
                        // Checked by default, so an untouched property is skipped on save.
                        newChk.Checked = true;
                        chks[0] = newChk;
                        newChk.Click += new EventHandler(unSelectChk_CheckedChanged);

                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            DataRow row = dt.Rows[j];
                            // Values without a name get no checkbox.
                            if (row["name"] == DBNull.Value)
                                continue;

                            newChk = new CheckBox();
                            newChk.Margin = new Padding(2, 0, 2, 0);
                            newChk.FlatStyle = FlatStyle.Flat;
                            // Value checkbox Name format
                            // "pro_{propertyId}_{name}_{value}_{hasChildProperty}";
                            // GetEditSortPropertys reads the name and value from parts 2 and 3.
                            newChk.Name = "pro_" + row["propertyId"].ToString() + "_" + row["name"].ToString() + "_" + row["value"].ToString()+"_"+row["hasChildProperty"];
                            newChk.BackColor = SystemColors.Window;
                            newChk.Text = row["name"].ToString();
                            newChk.Tag = dgvPropertyValues.Rows[index];

                            // Values with child properties also rebuild child rows on click; the
                            // others only clear the placeholder.
                            if (DataConvert.ToBoolean(row["hasChildProperty"]))
                            {
                                newChk.Click += new EventHandler(chk_Click);
                            }
                            else
                            {
                                newChk.Click += new EventHandler(newChk_Click);
                            }
                            chks[j + 1] = newChk;
                        }

                        FlowLayoutPanel pnl = new FlowLayoutPanel();
                        pnl.BackColor = Color.White;
                        pnl.Name = "pro_" + dr["id"].ToString();
                        pnl.Width = r.Width - 3;
                        pnl.Left = r.Left;
                        pnl.Top = r.Top + 1;
                        pnl.Controls.AddRange(chks);
                        // The panel is made tall enough to reach the bottom of the last checkbox
                        // after the flow layout has placed them, and the row height follows it.
                        pnl.Height = chks[chks.Length - 1].Bottom;
                        pnl.Parent = dgvPropertyValues;

                        dgvPropertyValues.Rows[index].Height = pnl.Height + 2;
                        pnl.Tag = dgvPropertyValues.Rows[index];
                    }
                #endregion
                }
                else if (dr["valueType"].ToString() == "2")
                {
                #region 文本类型
                    // valueType 2 is free text, prefilled with "不打算修改" so an untouched box is
                    // skipped on save.
                    TextBox txt = new TextBox();
                    txt.Parent = dgvPropertyValues;
                    txt.Left = r.Left;
                    txt.BorderStyle = BorderStyle.None;
                    txt.Top = r.Top + 3;
                    string isNull = null;
                    if (!(bool)dr["allowNull"])
                    {
                        isNull = "true";
                    }
                    else
                    {
                        isNull = "false";
                    }

                    txt.Name = "pro_" + dr["id"].ToString() + "_" + dr["parentId"] + "_" + dr["name"] + "_" + isNull;
                    txt.Tag = dgvPropertyValues.Rows[index];
                    txt.BackColor = SystemColors.Window;
                    txt.Width = r.Width - 3;
                    txt.Text = "不打算修改";
                    dgvPropertyValues.Rows[index].Height = 21;
                #endregion
                }

                // The row Tag holds the parent property id as a string; RemoveChildControl
                // compares it with a parent's id to find child rows.
                dgvPropertyValues.Rows[index].Tag = dr["parentId"].ToString();
                // The grid grows by each new row so all rows stay visible without scrollbars.
                dgvPropertyValues.Height += dgvPropertyValues.Rows[index].Height;

                //移动行以下的控件
                DataGridViewRow taggedRow;
                // After the insert, rows below it have moved down but their controls have not. Any
                // control lying above its row's new top is shifted by the inserted row's height;
                // the new control sits at its row top plus a small offset and does not move.
                foreach (Control c in dgvPropertyValues.Controls)
                {
                    taggedRow = c.Tag as DataGridViewRow;
                    if (taggedRow != null && taggedRow.Index != -1)
                    {
                        r = dgvPropertyValues.GetRowDisplayRectangle(dgvPropertyValues.Rows.IndexOf(taggedRow), false);
                        if (c.Top < r.Top)
                        {
                            c.Top += dgvPropertyValues.Rows[index].Height;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checking a value clears the panel's "不打算修改" box. The property's child rows are then
        /// removed and rebuilt; AttachChildControl adds them only if this box is checked.
        /// </summary>
        private void chk_Click(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                FlowLayoutPanel panl = chk.Parent as FlowLayoutPanel;
                if (panl != null)
                {
                    foreach (CheckBox item in panl.Controls)
                    {
                        if(item.Text=="不打算修改")
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
            RemoveChildControl(chk);
            AttachChildControl(chk);
        }

        /// <summary>
        /// Same placeholder handling as chk_Click, for values without child properties, so no rows
        /// are rebuilt.
        /// </summary>
        private void newChk_Click(object sender, EventArgs e)
        {
             CheckBox chk = (CheckBox)sender;
             if (chk.Checked)
             {
                 FlowLayoutPanel panl = chk.Parent as FlowLayoutPanel;
                 if (panl != null)
                 {
                     foreach (CheckBox item in panl.Controls)
                     {
                         if (item.Text == "不打算修改")
                         {
                             item.Checked = false;
                         }
                     }
                 }
             }
        }

        /// <summary>
        /// “不打算修改选择框”的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void unSelectChk_CheckedChanged(object sender, EventArgs e)
        {             
            // Checking the placeholder unchecks every other box in the panel. Those programmatic
            // changes raise no Click, so child rows are removed here; the following attach does
            // nothing because the placeholder has no Tag.
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                FlowLayoutPanel panl = chk.Parent as FlowLayoutPanel;
                if (panl != null)
                {
                    foreach (CheckBox item in panl.Controls)
                    {
                        if (item != sender)
                        {
                            item.Checked = false;
                        }
                    }
                } 
            }
            RemoveChildControl(chk);
            AttachChildControl(chk);
        }


        /// <summary>
        /// Any new selection replaces the child rows with those of the newly chosen value.
        /// </summary>
        private void cbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbx = sender as ComboBox;
            RemoveChildControl(cbx);
            AttachChildControl(cbx);
        }

        /// <summary>
        /// Loads every property value of the category in one query; the id is converted to an
        /// integer before it goes into the query text.
        /// </summary>
        private DataTable GetAllValueTable(string sortId)
        {
            string sql = string.Format(@"select spv.id,spv.propertyId,spv.name,spv.value ,spv.hasChildProperty
                                from sys_sysPropertyValue spv,sys_sysProperty sp
                                where spv.sortId={0} and spv.propertyId=sp.id 
                                order by sp.allowNull desc,spv.propertyId asc", DataConvert.ToInt(sortId));
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// Returns the values of one property as a separate table, so the combo box can insert its
        /// placeholder row without changing the shared table.
        /// </summary>
        private DataTable GetPropertyValueByProperty(DataRow propertyRow)
        {
            string propertyId = propertyRow["id"].ToString();
            string filter = string.Format("propertyId={0}", propertyId);
            DataRow[] values = dtAllPropertyValue.Select(filter);
            // Clone copies only the schema; the matching rows are then loaded and accepted,
            // leaving the new table without pending changes.
            DataTable dt = dtAllPropertyValue.Clone();
            dt.BeginLoadData();
            foreach (DataRow dr in values)
            {
                dt.LoadDataRow(dr.ItemArray, false);
            }
            dt.EndLoadData();
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Removes the rows and controls of all direct children of the property whose id is part 1
        /// of the control's Name. Deeper descendants are not followed.
        /// </summary>
        private void RemoveChildControl(Control parentControl)
        {
            string sortId = parentControl.Name.Split('_')[1];

            IList<Control> lstChildControl = new List<Control>();
            // Controls are collected first so that the removals below do not change the collection
            // being walked.
            foreach (Control c in dgvPropertyValues.Controls)
            {
                if (c.Tag is DataGridViewRow)
                {
                    lstChildControl.Add(c);
                }
            }

            DataGridViewRow row;
            Rectangle r;
            int rowTop;
            foreach (Control c in lstChildControl)
            {
                row = c.Tag as DataGridViewRow;
                // A child row is one whose Tag, the parent id stored by ConstructPropertyValues,
                // equals this property's id.
                if (row != null && row.Tag.ToString() == sortId)
                {
                    // Top and height are read before the row is removed, then used to move every
                    // control lower than the removed row up by that height and to shrink the grid.
                    r = dgvPropertyValues.GetCellDisplayRectangle(0, dgvPropertyValues.Rows.IndexOf(row), false);
                    int height = r.Height;
                    rowTop = r.Top;
                    dgvPropertyValues.Controls.Remove(c);
                    c.Visible = false;
                    c.Dispose();
                    dgvPropertyValues.Rows.Remove(row);

                    foreach (Control cc in dgvPropertyValues.Controls)
                    {
                        if (cc.Top > rowTop)
                        {
                            cc.Top -= r.Height;
                        }
                    }
                    dgvPropertyValues.Height -= r.Height;
                }
            }
        }

        /// <summary>
        /// Inserts child property rows directly below the parent control's row. Controls without a
        /// row Tag, such as the "不打算修改" checkbox, are ignored.
        /// </summary>
        private void AttachChildControl(Control parentControl)
        {
            DataGridViewRow row = parentControl.Tag as DataGridViewRow;
            if (row == null)
            {
                return;
            }

            int rowIndex = dgvPropertyValues.Rows.IndexOf(row);

            string sortId = null;
            string value = null;

            // Part 1 of the Name is the property id for combo boxes and value checkboxes alike.
            sortId = parentControl.Name.Split('_')[1];//此类目Id。

            bool isNullValueSelect = DataConvert.ToBoolean(parentControl.Name.Split('_')[4]);//是否允许空值。

            string filter = null;
            DataRow[] childRows;
            if (parentControl is ComboBox)
            {
                // For a combo box the children depend on the chosen value: its value-row id is
                // matched against parentProValueId.
                DataRowView selectedRowView = ((ComboBox)parentControl).SelectedItem as DataRowView;
                if (selectedRowView == null)
                {
                    return;
                }
                // The placeholder row has no id, so its string is empty and no children are added.
                value = selectedRowView["id"].ToString();

                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                filter = string.Format("parentId={0} and parentProValueId={1}", sortId, value);
                childRows = dtProperty.Select(filter);
                ConstructPropertyValues(childRows, rowIndex + 1);
            }
            else if (parentControl is CheckBox)
            {
                bool isChecked = ((CheckBox)parentControl).Checked;
                if (!isChecked)
                {
                    return;
                }
                // For a checked value checkbox every child property of this property is added,
                // whatever the value.
                filter = string.Format("parentId={0}", sortId);
                childRows = dtProperty.Select(filter);
                ConstructPropertyValues(childRows, rowIndex + 1);
            }
        }
        #endregion
        /// <summary>
        /// The system enum as an integer; it selects the property set and keys the dictionaries
        /// passed to the batch edit.
        /// </summary>
        public int SysId
        {
            get
            {
                return DataConvert.ToInt(sysInfo);
            }
        }

        /// <summary>
        /// 获取所有需要修改的商品Id集合
        /// </summary>
        /// <returns></returns>
        private IList<int> GetNeedEditRowIdList()
        {
            // Collects distinct product ids in first-seen order, skipping null entries: ids
            // [5,7,5] give [5,7]. Requires a category row to have been selected so
            // sysSortProductEntities is set.
            IList<int> rowIdList = new List<int>();
            int productId = 0;
            foreach (EntityCustom p in this.sysSortProductEntities)
            {
                if (p == null)
                {
                    continue;
                }
                productId = p.GetInt("id");
                if (!rowIdList.Contains(productId))
                {
                    rowIdList.Add(productId);
                }
            }

            return rowIdList;
        }

        /// <summary>
        /// 获取属性编辑信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string GetEditSortPropertys( ref IList<EditSortPropertyDTO> list)
        {
            // Turns every edited control into an EditSortPropertyDTO and returns the first
            // validation message, or an empty string when all required child properties were
            // filled. Save drops the list whenever a message is returned, so entries added before
            // the error do not matter.
            string message =string.Empty;
            string value=null;
            string name=null;
            string[] parts=null;
            string propertyId=null;
            EditSortPropertyDTO sortPro=null;
            //判断dgv不为空
             if(dgvPropertyValues!=null)
             {
                 foreach(Control c in dgvPropertyValues.Controls)
                    {
                        // Only controls whose Name starts with "pro_" are read; this covers combo
                        // boxes, text boxes and the checkbox panels named "pro_{id}".
                        if (c.Name != null && c.Name.StartsWith("pro_"))
                        {
                         //下拉框
                        if (c is ComboBox)
                        {
                            // Parts follow the format set in ConstructPropertyValues: part 1 is
                            // the property id.
                            parts=c.Name.Split('_');
                            propertyId = parts[1];
                            value = ((ComboBox)c).SelectedValue.ToString();
                            name = ((ComboBox)c).Text;

                            // A combo box left on "不打算修改" produces no entry.
                            if(!name.Equals("不打算修改"))
                            {
                                sortPro = new EditSortPropertyDTO();
                                sortPro.SysId = SysId;
                                sortPro.PropertyId = DataConvert.ToInt(propertyId);
                                sortPro.PropertyNames = new List<String>();
                                sortPro.PropertyValues = new List<string>();
                                //查找子属性
                                string filter = string.Format("parentId={0}", propertyId);
                                // If this property has child properties, every required child text
                                // box or combo box whose parent id matches must hold a value other
                                // than empty or "不打算修改".
                                DataRow[] rs = dtProperty.Select(filter);
                                //如果存在子属性
                                if (rs.Length > 0)
                                {
                                    foreach (Control cc in dgvPropertyValues.Controls)
                                    {
                                         if (cc.Name != null && cc.Name.StartsWith("pro_"))
                                         {
                                              //得到文本框
                                                    if (cc is TextBox)
                                                    {
                                                        string[] nameParts = cc.Name.Split('_');
                                                        string sortId = nameParts[1];//此类目Id。
                                                        if (nameParts.Length < 5)
                                                            continue;
                                                        //判断父值是否相同
                                                        string parentId = nameParts[2];
                                                        // Only children of this property are checked; other
                                                        // required fields are validated when their own
                                                        // parent is processed.
                                                        if (parentId == propertyId)
                                                        {
                                                            string nullable = nameParts[4];
                                                            // "true" in part 4 marks a required child, as
                                                            // encoded in the control Name.
                                                            if (nullable == "true")
                                                            {
                                                                string childText = ((TextBox)cc).Text;
                                                                if (childText.Equals("不打算修改") || string.IsNullOrEmpty(childText))
                                                                {
                                                                    // The message names the child property from part 3,
                                                                    // e.g. a child named "尺码" gives "“尺码”必须填写"; the
                                                                    // break leaves only the child loop, and the check
                                                                    // after it stops the outer loop.
                                                                    message = "“" + nameParts[3] + "”必须填写";
                                                                    break;
                                                                }
                                                                else
                                                                    continue;
                                                            }
                                                        }
                                                    }
                                                    //得到子属性下拉框
                                                    else if (cc is ComboBox)
                                                    {
                                                        string[] nameParts = cc.Name.Split('_');
                                                        string sortId = nameParts[1];//此类目Id。
                                                        if (nameParts.Length < 5)
                                                            continue;
                                                        //判断父值是否相同
                                                        string parentId = nameParts[2];
                                                        if (parentId == propertyId)
                                                        {
                                                            string nullable = nameParts[4];
                                                            if (nullable == "true")
                                                            {
                                                                string childText = ((ComboBox)cc).Text;
                                                                if (childText.Equals("不打算修改") || string.IsNullOrEmpty(childText))
                                                                {
                                                                    message = "“" + nameParts[3] + "”必须填写";
                                                                    break;
                                                                }
                                                                else
                                                                    continue;
                                                            }
                                                        }
                                                    }                                                   
                                                }
                                            
                                        }
                                }
                                //提示，如果前面设置了“必须填写”且填写了，则message为“”，正常显示；
                                //如果前面必须填写，且没有填写，则message不为空，提示，已填信息不保存。
                                if (!string.IsNullOrEmpty(message))
                                    break;
                                // A combo box entry carries one name and one value: the shown text
                                // and the selected value.
                                sortPro.PropertyNames.Add(name);
                                sortPro.PropertyValues.Add(value);
                                list.Add(sortPro);
                            }
                               
                        }
                            //多选
                        else if (c is FlowLayoutPanel)
                        {
                            //判断是否有不知道是否需要修改的选项，如果有，直接下一个
                            if (((CheckBox)c.Controls[0]).Checked)
                                continue;
                            // The property id is taken from the placeholder checkbox, whose Name
                            // holds it in part 1.
                            parts = ((CheckBox)c.Controls[0]).Name.Split('_');
                            propertyId = parts[1];
                            sortPro = new EditSortPropertyDTO();
                            sortPro.SysId = SysId;
                            sortPro.PropertyId = DataConvert.ToInt(propertyId);
                            sortPro.PropertyNames = new List<String>();
                            sortPro.PropertyValues = new List<string>();
                            // The DTO is listed before its values are collected; every checked
                            // value then adds its own name and value pair.
                            list.Add(sortPro);
                            foreach (CheckBox chk in c.Controls)
                            {
                                parts = chk.Name.Split('_');
                                // For a value checkbox, part 2 is the value name and part 3 the
                                // stored value; the placeholder is excluded by its text.
                                if (chk.Checked&&chk.Text!="不打算修改")
                                {
                                    propertyId = parts[1];
                                    name = parts[2];
                                    value = parts[3];
                                    //查找子属性
                                    string filter = string.Format("parentId={0}", propertyId);
                                    DataRow[] rs = dtProperty.Select(filter);
                                    //如果存在子属性
                                    if (rs.Length > 0)
                                    {
                                        foreach (Control cc in dgvPropertyValues.Controls)
                                        {
                                            if (cc.Name != null && cc.Name.StartsWith("pro_"))
                                            {
                                                //得到文本框
                                                if (cc is TextBox)
                                                {
                                                    string[] nameParts = cc.Name.Split('_');
                                                    string sortId = nameParts[1];//此类目Id。
                                                    if (nameParts.Length < 4)
                                                        continue;
                                                    //判断父值是否相同
                                                    string parentId = nameParts[2];
                                                    if (parentId == propertyId)
                                                    {
                                                        string nullable = nameParts[4];
                                                        if (nullable == "true")
                                                        {
                                                            string childText = ((TextBox)cc).Text;
                                                            if (childText.Equals("不打算修改")||string.IsNullOrEmpty(childText))
                                                            {
                                                                message = "“" + nameParts[3] + "”必须填写";
                                                                break;
                                                            }
                                                            else
                                                                continue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    sortPro.PropertyNames.Add(name);
                                    sortPro.PropertyValues.Add(value);                                  
                                 }

                            }

                            // A message set by any checked value stops the walk over the remaining
                            // controls.
                            if (string.IsNullOrEmpty(message))
                                continue;
                            break;                      
                        }
                            //文本框
                        else if (c is TextBox)
                        {
                            parts = c.Name.Split('_');
                            // Text is trimmed, so a value that is only spaces is sent as an empty
                            // string.
                            value = ((TextBox)c).Text.Trim();
                            if (value == "不打算修改")
                                continue;

                            name = string.Empty;

                            propertyId = parts[1];
                            sortPro = new EditSortPropertyDTO();
                            sortPro.SysId = SysId;
                            sortPro.PropertyId = DataConvert.ToInt(propertyId);
                            sortPro.PropertyNames = new List<String>();
                            sortPro.PropertyValues = new List<string>();
                            // For free text the name and the value are the same string.
                            sortPro.PropertyNames.Add(value);
                            sortPro.PropertyValues.Add(value);
                            list.Add(sortPro);
                        }

                    }
                }                      
                
             }


            return message;
        }

        /// <summary>
        /// Loads the chosen category: id, name and product list come from the first selected row,
        /// and the editor is rebuilt unless the id is "0".
        /// </summary>
        private void dgv_sort_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgv_sort.SelectedRows.Count > 0)
            {
                sysSortId = this.dgv_sort.SelectedRows[0].Cells["sortId"].Value.ToString();//选类目
                sysSortName = this.dgv_sort.SelectedRows[0].Cells["sortName"].Value.ToString();
                // The row Tag is the product list set by BindGridView, later used by
                // GetNeedEditRowIdList.
                sysSortProductEntities = this.dgv_sort.SelectedRows[0].Tag as IList<EntityCustom>;

                if (sysSortId != "0")
                {
                    // 根据选定类目Id绑定此类目下的属性
                    InitProperty();
                }
                this.lblEditMessage.Text = "您当前正在批量修改“" + sysSortName + "”类目下商品属性";
            }
        }

        private void SaveProperty(Dictionary<int, IList<int>> prdIdListDir, Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir, out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds)
        {
            // Runs the batch edit through a wait form, with the progress maximum set to the total
            // number of product ids: lists of 4 and 6 ids give 10. New product info and failed ids
            // are returned through the out parameters.
            int totalCount = 0;
            saveFailed = false;
            lstNewPrdInfo = new List<EntityCustom>();
            lstSaveFailIds = new List<int>();
            foreach (KeyValuePair<int, IList<int>> p in prdIdListDir)
            {
                totalCount += p.Value.Count;
            }
            try
            {
                QQBatchEditController controller = new QQBatchEditController();
                // The batch-edit type's integer value identifies the operation to the controller.
                controller.ExcCode = ((int)typeName).ToString();
                controller.ExcText = "批量编辑商品类目属性";
                controller.ExcName = "批量编辑商品类目属性";
                controller.CurOpereateInfo = "正在批量修改商品类目属性，请稍候";
                controller.MaxProgress = totalCount;

                WaitExcFinishForm wff = new WaitExcFinishForm();
                // The arguments are the id dictionary, the property dictionary and the shop id, in
                // that order.
                wff.BeginExc(controller, new object[] {  prdIdListDir, proValuesDir, shopId });
                ExcResult wcf = wff.Tag as ExcResult;
                if (wcf != null)
                {
                    if (!wcf.ExcSuc)
                    {
                        // A failed run is rethrown so the catch below reports it and sets
                        // saveFailed.
                        throw wcf.Ex;
                    }
                    // ResultList slot 0 holds the new product info and slot 1 the ids that failed.
                    // With no result object both outputs stay empty and saveFailed stays false.
                    lstNewPrdInfo = wcf.ResultList[0] as IList<EntityCustom>;
                    lstSaveFailIds.AddRange(wcf.ResultList[1] as List<int>);

                }
            }
            catch (Exception e)
            {
                MessageBox.Show("保存批量修改失败，" + e.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                saveFailed = true;
            }
        }

        /// <summary>
        /// 获取是否都已修改
        /// </summary>
        /// <returns></returns>
        internal bool IsAllEdit()
        {
            // True when every category row is light green, which Save sets after a successful
            // save; an empty grid also gives true.
            bool alledit = true;
            if (dgv_sort.SelectedRows.Count == 0)
            {
                alledit = true;
            }
            for (int i = 0; i < dgv_sort.Rows.Count; i++)
            {
                if (dgv_sort.Rows[i].DefaultCellStyle.BackColor != Color.LightGreen)
                {
                    alledit = false;
                    break;
                }
            }
            return alledit;
        }

        /// <summary>
        /// 查看本类目对应的商品列表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_sort_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only clicks on a data cell in the "look" column open the product list for that
                // row's category.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.dgv_sort.Columns[e.ColumnIndex].Name == "look")
                {
                    // The cast holds because each row Tag is the List created in
                    // GetSelectedSysSortProduct.
                    IList<EntityCustom> prdList = (List<EntityCustom>)this.dgv_sort.Rows[e.RowIndex].Tag;
                    string selectedSortName = this.dgv_sort.Rows[e.RowIndex].Cells["sortName"].Value.ToString();

                    ViewProductListForm fVPL = new ViewProductListForm(prdList, selectedSortName);
                    fVPL.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                ExceptionLog.WriteLog(ex, "查看此类目对应的商品数据失败");
                // The error is logged and then thrown again to the caller.
                throw ex;
            }
        }

        private void dgv_sort_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Fires when a row's selected state changes; the tab header then shows that row's
            // category name.
            if (e.StateChanged == DataGridViewElementStates.Selected)//选择改变
            {
                //根据选择的类目显示名称
                string sysSortName = e.Row.Cells["sortName"].Value.ToString();
                this.tabPageBasicProperty.Text = sysSortName;
            }
        }

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Reads the help URL from configuration and adds a "secId" parameter with the
                // logged-in user's sequence; it is opened in the default browser only when not
                // empty.
                string url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToFindLeveTwoProperty");
                url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);//增加账号区分
                if (!string.IsNullOrEmpty(url))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("打开如何使用批量编辑属性页面失败："+ex.Message);
                MessageBox.Show("打开如何使用批量编辑属性失败!");
            }
        }
        #region IBatchEditUCL 成员

        public void Preview()
        {
        }


        /// <summary>
        /// Rebuilds the editor for the selected category, discarding entered values, only when
        /// exactly one row is selected.
        /// </summary>
        public void Reset()
        {
            if(dgv_sort.SelectedRows.Count==1)
            {
               InitProperty();
            }
        }

        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstCheckFailIds, out bool isContinue)
        {
            // Outputs get safe defaults first, because every early return leaves them as set here.
            lstNewPrdInfo = null;
            lstCheckFailIds = new List<int>();
            isContinue = false;

            if (dgv_sort.Rows.Count <= 0)
                return;

            // Exactly one category row must be selected.
            if (dgv_sort.SelectedRows.Count == 0 || dgv_sort.SelectedRows.Count != 1)
            {
                MessageBox.Show("请先选择一个类目，再批量修改该类目下商品的属性！");
                return;
            }

            Dictionary<int, IList<int>> prdIdListDir = new Dictionary<int, IList<int>>();
            Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir = new Dictionary<int, IList<EditSortPropertyDTO>>();

            IList<EditSortPropertyDTO> editSortPropertys = new List<EditSortPropertyDTO>();
            //获取属性信息，保存到list
            string errorMsg = this.GetEditSortPropertys(ref editSortPropertys);

            //判断是否保存正确的信息
            if (!string.IsNullOrEmpty(errorMsg))
            {
                // Shows the validation message both in the label and as a tooltip, and saves
                // nothing.
                lblEditMessage.Text = errorMsg;
                baseController.SetToolTip("出错了," + errorMsg, this, 30, 380);             
                return;
            }
            //获取所有类目下的商品id
            IList<int> needEditIds = GetNeedEditRowIdList();

            if (editSortPropertys != null && editSortPropertys.Count > 0 && needEditIds != null && needEditIds.Count > 0)
            {
                // An entry is added only when there is at least one property change and at least
                // one product, both keyed by SysId; otherwise nothing is sent.
                prdIdListDir.Add(SysId, needEditIds);
                proValuesDir.Add(SysId, editSortPropertys);
            }

            if (proValuesDir.Count <= 0)
            {
                MessageBox.Show("请先修改类目属性");
                return;
            }

            // SaveProperty reports its own errors in a message box and does not throw; after a
            // failed save the row is left unmarked.
            SaveProperty(prdIdListDir, proValuesDir, out  lstNewPrdInfo, out  lstCheckFailIds);
            if (saveFailed)
                return;

            // Light green marks a saved category; IsAllEdit and the search below rely on this
            // color.
            this.dgv_sort.SelectedRows[0].DefaultCellStyle.BackColor = Color.LightGreen;
            // After the last row, selection moves to the first row not yet green, if any. With
            // rows 0 and 2 green, saving row 2 moves to row 1.
            if (this.dgv_sort.SelectedRows[0].Index + 1 == this.dgv_sort.Rows.Count)
            {
                #region 最后一行
                bool allEdit = true;
                for (int i = 0; i < this.dgv_sort.Rows.Count; i++)
                {
                    if (dgv_sort.Rows[i].DefaultCellStyle.BackColor != Color.LightGreen)
                    {
                        allEdit = false;
                        // Setting CurrentCell in full-row mode changes the selection, which raises
                        // dgv_sort_SelectionChanged and loads that category's properties.
                        this.dgv_sort.CurrentCell = this.dgv_sort.Rows[i].Cells[0];
                        break;
                    }
                }

                if (allEdit)
                {
                    this.lblEditMessage.Text = string.Empty;
                }
                #endregion
            }
            else
            {
                // Otherwise the next row is made current, which loads its category the same way.
                this.dgv_sort.CurrentCell = this.dgv_sort.Rows[this.dgv_sort.SelectedRows[0].Index + 1].Cells[0];
            }

            this.isSaved = true;
            // The caller learns whether every category has now been saved.
            isContinue = IsAllEdit();
        }
        #endregion
    }
}
