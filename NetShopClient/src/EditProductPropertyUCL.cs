/*
 * Groups the selected products by their system category, lists one category per row in dgv_sort,
 * and builds a property editor for whichever row is selected. The editor is a two-column
 * DataGridView whose value cells are covered by ComboBox, CheckBox panel and TextBox controls
 * built from the category's property rows, with child property rows inserted or removed as parent
 * values change. Control names encode property ids and flags that later code splits back apart on
 * '_'. Save turns the edited controls into EditSortPropertyDTO items, runs the batch update behind
 * a wait form, colours the saved row green and moves on to the next category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataUtil;
using System.Data;
using System.Drawing;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using System.Data.OleDb;
using NetShop.Controls;
using NetShop.Common;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 批量编辑商品属性
    /// </summary>
    public partial class EditProductPropertyUCL : BaseUC, IBatchEditUCL
    {

        #region  基本设置和初始化
        /// <summary>
        /// Its integer value becomes the batch controller's ExcCode in SaveProperty.
        /// </summary>
        BatchEditTypeEnum typeName = BatchEditTypeEnum.商品类目属性编辑;   //当前批量编辑的类型 批量修改商品类目属性
        /// <summary>
        /// Holds the sortId cell of the selected category row as text; it stays "0" until a row is
        /// selected, and dgv_sort_SelectionChanged rebuilds the editor only when the value is not
        /// "0".
        /// </summary>
        private string sysSortId = "0"; //当前选择的系统类目 该属性是整个编辑界面后面编辑要用到的属性
        /// <summary>
        /// Converted to int by SysId, which is sent with every DTO and is the single key of the
        /// dictionaries that Save builds.
        /// </summary>
        NetShopEngine.SysInfoEnum sysInfo;
        /// <summary>
        /// Passed as the third item of the parameter array handed to the batch run in SaveProperty.
        /// </summary>
        int shopId;
        string sysSortName = "";
        /// <summary>
        /// Product list of the currently selected category row, taken from that row's Tag;
        /// GetNeedEditRowIdList reads product ids from it, so Save depends on a row having been
        /// selected first.
        /// </summary>
        IList<EntityCustom> sysSortProductEntities;
        private Controller.BaseController baseController;
        /// <summary>
        /// This class only ever sets it to true, after a save that got as far as colouring the row.
        /// </summary>
        public bool isSaved;
        /// <summary>
        /// Reset to false at the start of each SaveProperty call and set to true when that call
        /// catches an error; Save reads it to stop before colouring the row.
        /// </summary>
        private bool savePropertyFailed;
        /// <summary>
        /// 构造函数，将选择的商品按类目分组加载到类目表格中
        /// </summary>
        public EditProductPropertyUCL(IList<EntityCustom> selectedProductEntities, SysInfoEnum sysId, int shopid)
        {
            //主要功能是将 IDE 中绘制的组件初始化并加载进程序界面上 
            InitializeComponent();
            // Created before the grouping below because GetSelectedSysSortProduct queries through
            // it.
            baseController = new Controller.BaseController();

            // Must be set before grouping, since GetSelectedSysSortProduct reads SysId, which is
            // derived from this field.
            this.sysInfo = sysId;
            this.shopId = shopid;

            //从选择的商品中获取类目及类目下的数量，获取类目名称及类目下的商品实体
            Dictionary<int, int> dirSortIdCount = new Dictionary<int, int>();
            Dictionary<int, string> dirSortIdSortName = new Dictionary<int, string>();
            Dictionary<int, IList<EntityCustom>> dirSortIdProductList = new Dictionary<int, IList<EntityCustom>>();
            // The three dictionaries share the category id as key: product count, display name and
            // the product entities. BindGridView looks up every count key in the other two, which
            // works because GetSelectedSysSortProduct adds to all three for each matched product.
            GetSelectedSysSortProduct(selectedProductEntities, ref dirSortIdCount, ref dirSortIdSortName, ref dirSortIdProductList);
            
            BindGridView(dirSortIdCount, dirSortIdSortName, dirSortIdProductList);
        }

        private void EditProductPropertyUCL_Load(object sender, EventArgs e)
        {
            lblEditMessage.Text = string.Empty;
            // With no category rows nothing is selected and the editor stays empty.
            if (dgv_sort.Rows.Count > 0)
            {
                // Clearing before the handler is attached keeps this clear from running the
                // selection handler with an empty selection.
                dgv_sort.ClearSelection();
                // SelectionChanged is wired here, not in the designer, so filling the grid in the
                // constructor never triggers editor building.
                dgv_sort.SelectionChanged += new EventHandler(dgv_sort_SelectionChanged);
                // Selecting the first row raises SelectionChanged, which loads that category's
                // properties into the editor and sets the status label.
                dgv_sort.Rows[0].Selected = true;
            }
        }
        /// <summary>
        /// 从选择的商品中获取类目及类目下的数量，获取类目名称及类目下的商品实体
        /// </summary>
        private void GetSelectedSysSortProduct(IList<EntityCustom> selectedProductEntities, ref Dictionary<int, int> dirSortIdCount, ref Dictionary<int, string> dirSortIdSortName, ref Dictionary<int, IList<EntityCustom>> dirSortIdProductList)
        {
            String prdId = null;
            // With a null or empty list all three dictionaries stay empty, the grid gets no rows,
            // and Load selects nothing.
            if (selectedProductEntities != null && selectedProductEntities.Count > 0)
            {
                prdId = selectedProductEntities[0].GetString("id");

                //获取当前平台下商品与类目的对应关系
                DataTable dtSysSort = baseController.GetSysSortBySysId(SysId);

                DataRow[] dataRowLink = null;
                // An empty link table likewise leaves every dictionary empty.
                if (dtSysSort.Rows.Count > 0)
                {
                    int sortId = 0;
                    String sortName = null;
                    String sortPath = null;
                    foreach (EntityCustom entity in selectedProductEntities)
                    {
                        prdId = entity.GetString("id");
                        // The product id is placed straight into a DataTable filter expression on
                        // itemId; a product with no link row is skipped and appears under no
                        // category.
                        dataRowLink = dtSysSort.Select("itemId=" + prdId);

                        if (dataRowLink.Length > 0)
                        {
                            //这个条产品的类目
                            sortId = DataConvert.ToInt(dataRowLink[0]["sysSortId"]);
                            sortPath = dataRowLink[0]["sysSortPath"].ToString();
                            // The display name is the stored path, then ">>", then the category
                            // name, or just the name when the path is empty; path "A" with name
                            // "B" gives "A>>B".
                            if (string.IsNullOrEmpty(sortPath))
                            {
                                sortName = dataRowLink[0]["sysSortName"].ToString();
                            }
                            else
                            {
                                sortName = sortPath + ">>" + dataRowLink[0]["sysSortName"].ToString();
                            }

                            //根据类目ID统计类目数量  

                            if (!dirSortIdCount.ContainsKey(sortId))
                            {
                                // Counting example: products whose category ids are 12, 12 and 30
                                // leave the counts as {12: 2, 30: 1}.
                                dirSortIdCount.Add(sortId , 1);
                            }
                            else
                            {
                                dirSortIdCount[sortId] = dirSortIdCount[sortId] + 1;
                            }


                            //根据类目ID获取类目名称
                            if (!dirSortIdSortName.ContainsKey(sortId))
                            {
                                // Only the first name seen for a category id is kept; later
                                // products of the same category do not change it.
                                dirSortIdSortName.Add(sortId, sortName);
                            }

                            //获取类目下的商品实体
                            IList<EntityCustom> entitySortPrdList = null;
                            // A new list is stored in the dictionary before items go into it, so
                            // adding through entitySortPrdList fills the stored list; each
                            // category's list keeps its products in input order.
                            if (!dirSortIdProductList.ContainsKey(sortId))
                            {
                                entitySortPrdList = new List<EntityCustom>();

                                dirSortIdProductList.Add(sortId, entitySortPrdList);

                            }
                            else
                            {
                                entitySortPrdList = dirSortIdProductList[sortId];

                            }

                            entitySortPrdList.Add(entity);

                        }

                    }
                }


            }
        }

        /// <summary>
        /// Rebuilds dgv_sort with one row per key of the count dictionary, in that dictionary's
        /// enumeration order. Each row's Tag carries the category's product list, which
        /// dgv_sort_SelectionChanged and dgv_sort_CellMouseDown read back.
        /// </summary>
        private void BindGridView(Dictionary<int, int> dirSortIdCount, Dictionary<int, string> dirSortIdSortName, Dictionary<int, IList<EntityCustom>> dirSortIdProductList)
        {
            //清空原有的数据重新绑定
            this.dgv_sort.Rows.Clear();
            //根据实体初始化编辑界面类目表格。通过key类目id查找类目实体从而获取类目名称
            int rowIndex;
            foreach (int key in dirSortIdCount.Keys)
            {
                rowIndex = dgv_sort.Rows.Add();
                dgv_sort.Rows[rowIndex].Cells["sortName"].Value = dirSortIdSortName[key];
                dgv_sort.Rows[rowIndex].Cells["productNum"].Value = dirSortIdCount[key];
                dgv_sort.Rows[rowIndex].Cells["sortId"].Value = key;
                // Link text of the look column; clicks on it are handled in
                // dgv_sort_CellMouseDown.
                dgv_sort.Rows[rowIndex].Cells["look"].Value = "查看";
                dgv_sort.Rows[rowIndex].Tag = dirSortIdProductList[key];
                
            }
            // The figure is the number of category rows, not the number of products.
            this.lblEditCount.Text = "您当前批量修改" + this.dgv_sort.Rows.Count + "个类目对应的属性";
        }

        /// <summary>
        /// 初始化属性
        /// </summary>
        public void InitProperty()
        {
            // Cleared first so that, when ConstructPropertyControls returns without creating a
            // grid (no top-level properties), GetEditSortPropertys and the ClearSelection below
            // see null and skip the editor.
            dgvPropertyValues = null;

            // Removes the previous category's editor grid together with its overlaid controls.
            this.pnlBasicProperty.Controls.Clear();

            // Both tables must be loaded before ConstructPropertyControls, which filters
            // dtProperty directly and dtAllPropertyValue through GetPropertyValueByProperty;
            // GetProperty throws on an empty sortId.
            dtProperty = GetProperty(sysSortId);
            dtAllPropertyValue = GetAllValueTable(sysSortId);

            ConstructPropertyControls(sysSortId);



            if (dgvPropertyValues != null)
            {
                // Drops the default cell highlight that a newly built grid shows.
                dgvPropertyValues.ClearSelection();
            }
        }

        /// <summary>
        /// Creates the editor grid: column 0 shows property names and column 1 only supplies the
        /// display rectangle used to place the overlaid input controls. Scroll bars are off, so the
        /// grid grows in height as rows are added and the panel's AutoScroll does the scrolling.
        /// </summary>
        private void InitializeLayOutFrame()
        {
            this.tabCtlProductProperty.SelectedTab = this.tabPageBasicProperty;
            dgvPropertyValues = new DataGridView();
            dgvPropertyValues.ColumnHeadersVisible = false;
            dgvPropertyValues.ScrollBars = ScrollBars.None;
            dgvPropertyValues.AllowUserToAddRows = false;
            dgvPropertyValues.AllowUserToResizeColumns = false;
            dgvPropertyValues.AllowUserToResizeRows = false;
            dgvPropertyValues.AllowUserToOrderColumns = false;
            dgvPropertyValues.AllowUserToDeleteRows = false;
            dgvPropertyValues.BackgroundColor = System.Drawing.Color.White;
            dgvPropertyValues.MultiSelect = false;
            dgvPropertyValues.RowHeadersVisible = false;
            dgvPropertyValues.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Starting height with no rows; ConstructPropertyValues adds each new row's height, so
            // a grid with one text row becomes 23 + 21 = 44 pixels high.
            dgvPropertyValues.Height = 23;
            dgvPropertyValues.Top = 0;
            dgvPropertyValues.Left = 0;
            // With the designer panel width of 584 the grid is 564 wide, column 0 takes 100 and
            // column 1 gets the remaining 464.
            dgvPropertyValues.Width = this.pnlBasicProperty.Width - 20;
            dgvPropertyValues.Columns.Add(new DataGridViewTextBoxColumn());
            dgvPropertyValues.Columns.Add(new DataGridViewTextBoxColumn());
            dgvPropertyValues.Columns[0].Width = 100;
            dgvPropertyValues.Columns[1].Width = dgvPropertyValues.Width - dgvPropertyValues.Columns[0].Width;
            // Clearing on focus loss keeps a highlighted cell from showing under the editor
            // controls once focus moves elsewhere.
            dgvPropertyValues.LostFocus += new EventHandler(dgvFrame_LostFocus);
            this.pnlBasicProperty.Controls.Add(dgvPropertyValues);
        }
        private void dgvFrame_LostFocus(object sender, EventArgs e)
        {
            dgvPropertyValues.ClearSelection();
        }

        /// <summary>
        /// Editor grid rebuilt by InitProperty; null when the selected category has no top-level
        /// editable properties.
        /// </summary>
        DataGridView dgvPropertyValues;
        /// <summary>
        /// Property rows of the selected category; filtered by parentId, isSellPro and
        /// parentProValueId when building rows and by parentId when validating.
        /// </summary>
        DataTable dtProperty;
        /// <summary>
        /// All value rows of the selected category from a single query; GetPropertyValueByProperty
        /// copies out the rows of one property.
        /// </summary>
        DataTable dtAllPropertyValue;

        /// <summary>
        /// 根据SordID属性ID获取属性
        /// </summary>
        /// <param name="sortid"></param>
        /// <returns></returns>
        private DataTable GetProperty(string sortid)
        {
            // sysSortId starts as "0", not empty, so this only fires if an empty value reaches it.
            if (string.IsNullOrEmpty(sortid))
            {
                throw new Exception("sortId不能空值!");
            }
            DataTable dt = baseController.GetSysPropertyBySortId(this.SysId, sortid);
           
            return dt;
        }

        #region  绘制选择表格控件代码
        private void InitialCusor(IList<ListView> listView, List<int> cusor)
        {
            // Resets the cursor to one zero per list.
            cusor.Clear();
            for (int i = 0; i < listView.Count; i++)
            {
                cusor.Add(0);
            }
        }

        /// <summary>
        /// Returns the checked item at each list's cursor position, then advances the cursor, so
        /// repeated calls walk the cross product of all checked items.
        /// </summary>
        private List<ListViewItem> GetItemCrossJoin(List<int> cusor, List<ListView> viewList, int viewIndex)
        {
            List<ListViewItem> lvItems = new List<ListViewItem>();

            for (int i = 0; i < viewList.Count; i++)
            {
                lvItems.Add(viewList[i].CheckedItems[cusor[i]]);
            }

            ChangeCusor(cusor, viewList, viewIndex);

            return lvItems;
        }

        /// <summary>
        /// Advances the cursor like an odometer: position viewIndex goes up by one, and when it
        /// reaches that list's checked count it wraps to 0 and carries into the next position; the
        /// last position wraps without carrying. With checked counts 2 and 3, six calls from [0,0]
        /// pass through every pairing once and end back at [0,0].
        /// </summary>
        private void ChangeCusor(List<int> cusor, List<ListView> viewList, int viewIndex)
        {
            cusor[viewIndex]++;
            if (cusor[viewIndex] == viewList[viewIndex].CheckedItems.Count)
            {
                cusor[viewIndex] = 0;
                if (viewIndex < viewList.Count - 1)
                {
                    ChangeCusor(cusor, viewList, viewIndex + 1);
                }
            }
        }
        #endregion
        /// <summary>
        /// Only top-level properties (parentId 0) that are not sale properties are built here;
        /// child properties are added later by AttachChildControl. The grid is created only when at
        /// least one such row exists.
        /// </summary>
        private void ConstructPropertyControls(string sortid)
        {
            if (string.IsNullOrEmpty(sortid))
            {
                return;
            }
            DataRow[] rows = dtProperty.Select("parentId=0 and isSellPro=false");
            if (rows == null || rows.Length == 0)
            {
                return;
            }
            InitializeLayOutFrame();
            ConstructPropertyValues(rows, 0);
        }



        /// <summary>
        /// Inserts one grid row per property row starting at startIndex, overlays an input control
        /// on column 1, then grows the grid and shifts down every overlaid control whose row moved.
        /// Called with 0 for top-level properties and with the parent's row index + 1 for children,
        /// so children appear directly under their parent.
        /// </summary>
        private void ConstructPropertyValues(DataRow[] rowList, int startIndex)
        {
            for (int i = 0; i < rowList.Length; i++)
            {
                int rowIndex = i + startIndex;
                DataRow row = rowList[i];
                dgvPropertyValues.Rows.Insert(rowIndex, 1);

                // Read right after insertion, before the row height is set, so the control's
                // top-left corner matches the cell's.
                Rectangle rect = dgvPropertyValues.GetCellDisplayRectangle(1, rowIndex, false);
                dgvPropertyValues.Rows[rowIndex].Cells[0].Value = row["name"];
                // Required properties (allowNull false) get "*" appended to the displayed name.
                if (!(bool)row["allowNull"])
                {
                    DataGridViewCell cell = dgvPropertyValues.Rows[rowIndex].Cells[0];
                    cell.Value = cell.Value + "*";
                }

                // valueType "0" is a single choice from a drop-down, "1" a multiple choice through
                // check boxes and "2" free text.
                if (row["valueType"].ToString() == "0")  //选择值
                {
                    DataTable dt = GetPropertyValueByProperty(row);
                    // The "不打算修改" row with value -1 goes first, so it is the initial selection and
                    // means the property is left unchanged; no id is set on it, which
                    // AttachChildControl relies on to skip the child lookup.
                    DataRow newrow = dt.NewRow();
                    newrow["name"] = "不打算修改";
                    newrow["value"] = -1;
                    dt.Rows.InsertAt(newrow, 0);
                    dt.AcceptChanges();

                    ComboBox cmb = new ComboBox();
                    cmb.Left = rect.Left;
                    cmb.Top = rect.Top +1;
                    // The fifth name field is "true" when the property is required (allowNull
                    // false) and "false" otherwise; GetEditSortPropertys only validates controls
                    // marked "true".
                    string isNull = null;
                    if (!(bool)row["allowNull"])
                    {
                        isNull = "true";
                    }
                    else
                    {
                        isNull = "false";
                    }
                    // Name layout is pro_{id}_{parentId}_{name}_{required}; RemoveChildControl,
                    // AttachChildControl and GetEditSortPropertys read these fields back by
                    // position after Split('_').
                    cmb.Name = "pro_" + row["id"].ToString() + "_" + row["parentId"] + "_" + row["name"] + "_" + isNull;
                    cmb.FlatStyle = FlatStyle.Popup;
                    // The Tag ties the control to its grid row so the control can be repositioned
                    // and removed together with that row.
                    cmb.Tag = dgvPropertyValues.Rows[rowIndex];
                    cmb.BackColor = SystemColors.Window;
                    cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                    // DataSource is bound before the change handler is attached, so binding the
                    // list does not trigger child construction.
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "name";
                    cmb.ValueMember = "value";

                    // Child rebuilding is wired only when the property has non-sale child
                    // properties.
                    if (dtProperty.Select("isSellPro = false and parentId=" + row["id"].ToString()).Length > 0)
                    {
                        cmb.SelectedIndexChanged += new EventHandler(cbx_SelectedIndexChanged);
                    }
                    cmb.Width = rect.Width - 3;
                    cmb.Parent = this.dgvPropertyValues;
                    // The row is two pixels taller than the combo box to leave a margin.
                    dgvPropertyValues.Rows[rowIndex].Height = cmb.Height + 2;
                }
                else if (row["valueType"].ToString() == "1") //复选
                {
                    DataTable dt = GetPropertyValueByProperty(row);
                    // Slot 0 holds the "不打算修改" box; value boxes go at index j + 1.
                    CheckBox[] checkbox = new CheckBox[dt.Rows.Count + 1];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        CheckBox newCheckbox = new CheckBox();
                        newCheckbox.Margin = new Padding(2, 0, 2, 0);
                        newCheckbox.FlatStyle = FlatStyle.Flat;
                        // This name does not start with "pro_", and the box gets no Tag, so
                        // AttachChildControl ignores it; GetEditSortPropertys takes the panel's
                        // property id from position 1 of this name.
                        newCheckbox.Name = "chkUnselect_" + dt.Rows[0]["propertyId"].ToString();
                        newCheckbox.BackColor = SystemColors.Window;
                        newCheckbox.Text = "不打算修改";
                        // Checked by default so an untouched property is left out of the save.
                        newCheckbox.Checked = true;
                        checkbox[0] = newCheckbox;
                        newCheckbox.Click += new EventHandler(unSelectChk_CheckedChanged);
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            DataRow dr = dt.Rows[j];
                            if (dr["name"] != System.DBNull.Value)
                            {
                                newCheckbox = new CheckBox();
                                newCheckbox.Margin = new Padding(2, 0, 2, 0);
                                newCheckbox.FlatStyle = FlatStyle.Flat;
                                // Value boxes use the layout
                                // pro_{propertyId}_{valueName}_{value}_{hasChildProperty}, unlike
                                // combo and text names; GetEditSortPropertys takes the value name
                                // and value from positions 2 and 3.
                                newCheckbox.Name = "pro_" + dr["propertyId"].ToString() + "_" +
                                                    dr["name"].ToString() + "_" +
                                                  dr["value"].ToString() + "_" + dr["hasChildProperty"].ToString();
                                newCheckbox.BackColor = SystemColors.Window;
                                newCheckbox.Text = dr["name"].ToString();
                                newCheckbox.Tag = dgvPropertyValues.Rows[rowIndex];
                                // Boxes whose value has child properties use chk_Click, which also
                                // rebuilds child rows; the others only clear the "不打算修改" box.
                                if (DataConvert.ToBoolean(dr["hasChildProperty"]))  //子属性
                                {
                                    newCheckbox.Click += new EventHandler(chk_Click);
                                }
                                else
                                {
                                    newCheckbox.Click += new EventHandler(newChk_Click);
                                }
                                checkbox[j + 1] = newCheckbox;
                            }
                        }

                        FlowLayoutPanel ccl = new FlowLayoutPanel();
                        ccl.BackColor = Color.White;
                        ccl.Name = "pro_" + row["id"].ToString();
                        ccl.Width = rect.Width - 3;
                        ccl.Left = rect.Left;
                        ccl.Top = rect.Top + 1;
                        ccl.Controls.AddRange(checkbox);
                        // The panel height is taken from the bottom of the last box after the flow
                        // layout has placed the boxes during AddRange.
                        ccl.Height = checkbox[checkbox.Length - 1].Bottom;
                        ccl.Parent = this.dgvPropertyValues;
                        dgvPropertyValues.Rows[rowIndex].Height = ccl.Height + 2;
                        ccl.Tag = dgvPropertyValues.Rows[rowIndex];
                    }
                }
                else if (row["valueType"].ToString() == "2")  //输入值
                {
                    TextBox txt = new TextBox();
                    txt.Parent = this.dgvPropertyValues;
                    txt.Left = rect.Left;
                    txt.BorderStyle = BorderStyle.None;
                    txt.Top = rect.Top + 3;
                    string isNull = null;
                    if (!(bool)row["allowNull"])
                    {
                        isNull = "true";
                    }
                    else
                    {
                        isNull = "false";
                    }
                    txt.Name = "pro_" + row["id"].ToString() + "_" + row["parentId"] + "_" + row["name"] + "_" + isNull;
                    txt.Tag = dgvPropertyValues.Rows[rowIndex];
                    txt.BackColor = SystemColors.Window;
                    txt.Width = rect.Width - 3;
                    txt.Text = "不打算修改";
                    dgvPropertyValues.Rows[rowIndex].Height = 21;
                }
                // The row Tag holds the parent property id as text; RemoveChildControl matches it
                // against a parent control's property id to find that parent's child rows.
                dgvPropertyValues.Rows[rowIndex].Tag = row["parentId"].ToString();
                // Scroll bars are off, so the grid must grow by each new row's height to show it.
                dgvPropertyValues.Height = dgvPropertyValues.Height + dgvPropertyValues.Rows[rowIndex].Height;
                // Inserting a row pushes later rows down, but overlaid controls do not move with
                // them; any control now above its row's top is shifted down by the inserted row's
                // height. The control just created sits one pixel below its own row's top, so it
                // stays put.
                foreach (Control cl in dgvPropertyValues.Controls)
                {
                    DataGridViewRow r = cl.Tag as DataGridViewRow;
                    if (r != null && r.Index != -1)
                    {
                        rect = dgvPropertyValues.GetRowDisplayRectangle(dgvPropertyValues.Rows.IndexOf(r), false);
                        if (cl.Top < rect.Top)
                        {
                            cl.Top = cl.Top + dgvPropertyValues.Rows[rowIndex].Height;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Checking a value clears the "不打算修改" box; setting Checked in code does not raise Click,
        /// so that box's handler does not run. Child rows of this property are then removed and, if
        /// the box is checked, rebuilt; removing first means clicking a second checked value
        /// rebuilds the same children once instead of adding them twice.
        /// </summary>
        private void chk_Click(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                FlowLayoutPanel parent = box.Parent as FlowLayoutPanel;
                if (parent != null)
                {
                    foreach (CheckBox chk in parent.Controls)
                    {
                        if (chk.Text == "不打算修改")
                        {
                            chk.Checked = false;
                        }
                    }
                }
            }
            RemoveChildControl(box);
            AttachChildControl(box);
        }

        /// <summary>
        /// Same as chk_Click for values without child properties, so no rows are rebuilt.
        /// </summary>
        private void newChk_Click(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                FlowLayoutPanel parent = box.Parent as FlowLayoutPanel;
                if (parent != null)
                {
                    foreach (CheckBox chk in parent.Controls)
                    {
                        if (chk.Text == "不打算修改")
                        {
                            chk.Checked = false;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Checking the "不打算修改" box unchecks every other box in the panel; those changes raise no
        /// Click, so child rows are removed here through the property id in the "chkUnselect_"
        /// name. AttachChildControl then returns at once because this box has no Tag.
        /// </summary>
        private void unSelectChk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                FlowLayoutPanel parent = box.Parent as FlowLayoutPanel;
                if (parent != null)
                {
                    foreach (CheckBox chk in parent.Controls)
                    {
                        if (chk != sender)
                        {
                            chk.Checked = false;
                        }
                    }
                }
            }
            RemoveChildControl(box);
            AttachChildControl(box);
        }



        /// <summary>
        /// Each selection change discards this property's child rows and builds the ones belonging
        /// to the newly selected value; picking "不打算修改" leaves none.
        /// </summary>
        private void cbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;

            RemoveChildControl(box);
            AttachChildControl(box);
        }


        /// <summary>
        /// Only the integer form of sortId goes into the SQL text. Rows come ordered by the
        /// property's allowNull flag descending, then by property id, which sets the order of
        /// values in each drop-down and check box panel.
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
        /// Returns a separate table with the same schema, so the "不打算修改" row that
        /// ConstructPropertyValues inserts does not alter dtAllPropertyValue; AcceptChanges leaves
        /// the copied rows unchanged.
        /// </summary>
        private DataTable GetPropertyValueByProperty(DataRow propertyRow)
        {
            string propertyId = propertyRow["id"].ToString();
            string filter = string.Format("propertyId={0}", propertyId);
            DataRow[] rows = dtAllPropertyValue.Select(filter);
            DataTable newTable = dtAllPropertyValue.Clone();
            newTable.BeginLoadData();
            foreach (DataRow row in rows)
            {
                newTable.LoadDataRow(row.ItemArray, false);
            }
            newTable.EndLoadData();
            newTable.AcceptChanges();
            return newTable;
        }
        /// <summary>
        /// Removes each grid row whose Tag equals the property id at position 1 of the given
        /// control's name, with that row's overlaid control, then closes the gap. Position 1 holds
        /// the property id in all three name layouts, including "chkUnselect_".
        /// </summary>
        private void RemoveChildControl(Control parentControl)
        {
            string propertyId = parentControl.Name.Split('_')[1];
            
            // Controls are gathered first so the grid's control collection is not changed while it
            // is being enumerated.
            IList<Control> removeControl = new List<Control>();
            foreach (Control cl in dgvPropertyValues.Controls)
            {
                if (cl.Tag is DataGridViewRow)
                {
                    removeControl.Add(cl);
                }
            }
            foreach (Control cl in removeControl)
            {
                DataGridViewRow gridRow = cl.Tag as DataGridViewRow;
                if (gridRow != null && gridRow.Tag.ToString() == propertyId)
                {
                    // Top and height are read before the row goes; removing a 21-pixel text row
                    // moves every lower control up 21 pixels and shrinks the grid by 21.
                    Rectangle rect = dgvPropertyValues.GetCellDisplayRectangle(0, dgvPropertyValues.Rows.IndexOf(gridRow), false);
                    int top = rect.Top;
                    dgvPropertyValues.Controls.Remove(cl);
                    cl.Visible = false;
                    cl.Dispose();
                    dgvPropertyValues.Rows.Remove(gridRow);
                    foreach (Control cl1 in dgvPropertyValues.Controls)
                    {
                        if (cl1.Top > top)
                        {
                            cl1.Top = cl1.Top - rect.Height;
                        }
                    }
                    dgvPropertyValues.Height = dgvPropertyValues.Height - rect.Height;
                }
            }
        }


        /// <summary>
        /// Builds child property rows directly beneath the parent control's row. For a combo box
        /// children must match both parentId (the property id) and parentProValueId (the id of the
        /// selected value row); for a check box only parentId, and only while the box is checked.
        /// Controls without a row Tag are ignored.
        /// </summary>
        private void AttachChildControl(Control parentControl)
        {
            DataGridViewRow gridRow = parentControl.Tag as DataGridViewRow;
            if (gridRow == null)
            {
                return;
            }
            int rowIndex = dgvPropertyValues.Rows.IndexOf(gridRow);
            string parentPropertyId = null;
            string parentValueId = null;
            parentPropertyId = parentControl.Name.Split('_')[1];
            DataConvert.ToBoolean(parentControl.Name.Split('_')[4]);
            ComboBox box = parentControl as ComboBox;
            if (box != null)
            {
                DataRowView rowView = box.SelectedItem as DataRowView;
                if (rowView == null)
                {
                    return;
                }
                // The "不打算修改" row has no id set, so its text is empty and no children are built.
                parentValueId = rowView["id"].ToString();
                if (string.IsNullOrEmpty(parentValueId))
                {
                    return;
                }
                string filter = string.Format("parentId={0} and parentProValueId={1}", parentPropertyId, parentValueId);
                DataRow[] rowList = dtProperty.Select(filter);
                // Children are inserted right below the parent's row.
                ConstructPropertyValues(rowList, rowIndex + 1);
                return;
            }
            CheckBox chkBox = parentControl as CheckBox;
            if (chkBox != null)
            {
                bool currentValue = chkBox.Checked;
                if (!currentValue)
                {
                    return;
                }

                string filter = string.Format("parentId={0}", parentPropertyId);
                DataRow[] rowList = dtProperty.Select(filter);
                ConstructPropertyValues(rowList, rowIndex + 1);
            }
        }

        #endregion

        #region 独立属性
        /// <summary>
        /// Integer value of the platform enum given to the constructor, used for data lookups and
        /// in every DTO.
        /// </summary>
        public int SysId
        {
            get
            {
                return DataConvert.ToInt(this.sysInfo);
            }
        }

        /// <summary>
        /// 返回当前编辑界面的所有商品的ID列表
        /// </summary>
        /// <returns></returns>
        private IList<int> GetNeedEditRowIdList()
        {
            // Collects the distinct product ids of the selected category in first-appearance
            // order, skipping null entries.
            IList<int> needEditRowIdList = new List<int>();
            int prdId = 0;
            

            foreach (EntityCustom selectProduct in sysSortProductEntities)
            {
                if (selectProduct != null)
                {
                    prdId = selectProduct.GetInt("id");
                    if (!needEditRowIdList.Contains(prdId))
                    {
                        needEditRowIdList.Add(prdId);
                    }
                }
            }


            return needEditRowIdList;
        }

        /// <summary> 
        /// 获取编辑的类目属性
        /// </summary>
        /// <returns></returns>
        private String GetEditSortPropertys(ref IList<EditSortPropertyDTO> list)
        {
            String message = String.Empty;
            String propertyName = null;
            String propertyValue = null;
            String[] proIdStbList = null;
            string proId = null;
            
            EditSortPropertyDTO dtoProperty = null;
            if (this.dgvPropertyValues != null)
            {
                foreach (System.Windows.Forms.Control c in this.dgvPropertyValues.Controls)
                {
                   
                    // "chkUnselect_" boxes and unnamed controls are skipped; check box panels are
                    // named "pro_{id}" and pass.
                    if (c.Name == null || !c.Name.StartsWith("pro_"))
                    {
                        continue;
                    }

                    if (c is System.Windows.Forms.ComboBox)
                    {
                        proIdStbList = c.Name.Split('_');
                        proId = proIdStbList[1];
                        // SelectedValue is the bound value column; the sentinel's -1 is filtered
                        // out by the text check below.
                        propertyValue = ((System.Windows.Forms.ComboBox)c).SelectedValue.ToString();
                        propertyName = ((System.Windows.Forms.ComboBox)c).Text;
                        

                        if (!propertyName.Equals("不打算修改"))
                        {

                            //获取编辑属性信息 编辑类目属性接口的DTO
                            dtoProperty = new EditSortPropertyDTO();
                            dtoProperty.SysId = this.SysId;
                            dtoProperty.PropertyId = DataConvert.ToInt(proId);
                            dtoProperty.PropertyNames = new List<string>();
                            dtoProperty.PropertyValues = new List<string>();

                            // Required children are checked only when dtProperty lists children
                            // for this property; then any on-screen child whose parent field
                            // equals proId and whose required flag is "true" fails if its text is
                            // empty or "不打算修改".
                            string filterString = string.Format("parentId={0}", proId);
                            DataRow[] rowList = dtProperty.Select(filterString);
                            if (rowList.Length > 0)
                            {
                                foreach (System.Windows.Forms.Control cl in this.dgvPropertyValues.Controls)
                                {
                                    if (cl.Name == null || !cl.Name.StartsWith("pro_"))
                                    {
                                        continue;
                                    }
                                    string[] proIdStb;
                                    string propertyIdStr;
                                    string parentIdStr;
                                    string isAllowNullStr;
                                    if (cl is TextBox)
                                    {
                                        proIdStb = cl.Name.Split('_');
                                        propertyIdStr = proIdStb[1];
                                        if (proIdStb.Length < 5)
                                        {
                                            continue;
                                        }
                                        parentIdStr = proIdStb[2];
                                        if (parentIdStr != proId)
                                        {
                                            continue;
                                        }
                                        isAllowNullStr = proIdStb[4];
                                        if (isAllowNullStr != "true")
                                        {
                                            continue;
                                        }
                                        string childText = ((TextBox)cl).Text;
                                        if (!childText.Equals("不打算修改") && !string.IsNullOrEmpty(childText))
                                        {
                                            continue;
                                        }
                                        // Position 3 holds the property name in combo and text
                                        // names; a required text child named "X" left on the
                                        // sentinel yields "“X”必须填写".
                                        message = "“" + proIdStb[3] + "”必须填写";
                                        break;
                                    }
                                    else if (cl is ComboBox)
                                    {
                                        proIdStb = cl.Name.Split('_');
                                        propertyIdStr = proIdStb[1];
                                        if (proIdStb.Length < 5)
                                        {
                                            continue;
                                        }
                                        parentIdStr = proIdStb[2];
                                        if (parentIdStr != proId)
                                        {
                                            continue;
                                        }
                                        isAllowNullStr = proIdStb[4];
                                        if (isAllowNullStr != "true")
                                        {
                                            continue;
                                        }
                                        string childText = ((ComboBox)cl).Text;
                                        if (!childText.Equals("不打算修改") && !string.IsNullOrEmpty(childText))
                                        {
                                            continue;
                                        }
                                        message = "“" + proIdStb[3] + "”必须填写";
                                        break;

                                    }
                                }
                            }

                            // On a message this DTO is not added and the outer walk stops.
                            if (!string.IsNullOrEmpty(message))
                            {
                                break;
                            }

                            dtoProperty.PropertyNames.Add(propertyName);
                            dtoProperty.PropertyValues.Add(propertyValue);

                            list.Add(dtoProperty);
                        }
                        continue;
                    }
                    else if (c is FlowLayoutPanel)  //是复选框时
                    {
                        // A panel counts as edited only when its "不打算修改" box at Controls[0] is
                        // unchecked; the property id then comes from that box's "chkUnselect_{id}"
                        // name.
                        if (!((CheckBox)c.Controls[0]).Checked)
                        {
                            proIdStbList = ((CheckBox)c.Controls[0]).Name.Split('_');
                            proId = proIdStbList[1];

                            //获取编辑属性信息 编辑类目属性接口的DTO
                            dtoProperty = new EditSortPropertyDTO();
                            dtoProperty.SysId = this.SysId;
                            dtoProperty.PropertyId = DataConvert.ToInt(proId);
                            dtoProperty.PropertyNames = new List<string>();
                            dtoProperty.PropertyValues = new List<string>();

                            // The DTO is added before its lists are filled; the names and values
                            // added below go into it through the same reference, and when no value
                            // box is checked it is sent with empty lists.
                            list.Add(dtoProperty);

                            
                            foreach (CheckBox checkbox in c.Controls)
                            {
                                proIdStbList = checkbox.Name.Split('_');
                                if (checkbox.Checked && checkbox.Text != "不打算修改")
                                {
                                    proId = proIdStbList[1];
                                    // Positions 2 and 3 of a value box's name are the value's
                                    // display name and its value.
                                    propertyName = proIdStbList[2];
                                    propertyValue = proIdStbList[3];

                                    string filterString = string.Format("parentId={0}", proId);
                                    DataRow[] rowList = dtProperty.Select(filterString);
                                    if (rowList.Length > 0)
                                    {
                                        foreach (System.Windows.Forms.Control cl in this.dgvPropertyValues.Controls)
                                        {
                                            if (cl.Name == null || !cl.Name.StartsWith("pro_"))
                                            {
                                                continue;
                                            }
                                            string[] proIdStb;
                                            string propertyIdStr;
                                            string parentIdStr;
                                            string isAllowNullStr;

                                            // In this branch only TextBox children are validated.
                                            if (!(cl is TextBox))
                                            {
                                                continue;
                                            }
                                            proIdStb = cl.Name.Split('_');
                                            propertyIdStr = proIdStb[1];
                                            if (proIdStb.Length<4)
                                            {
                                                continue;
                                            }
                                            parentIdStr = proIdStb[2];
                                            if (parentIdStr != proId)
                                            {
                                                continue;
                                            }
                                            isAllowNullStr = proIdStb[4];
                                            if (isAllowNullStr != "true")
                                            {
                                                continue;
                                            }
                                            string childText = ((TextBox)cl).Text;
                                            if (!childText.Equals("不打算修改") && !string.IsNullOrEmpty(childText))
                                            {
                                                continue;
                                            }
                                            message = "“" + proIdStb[3] + "”必须填写";
                                            break;

                                        }
                                    }

                                    dtoProperty.PropertyNames.Add(propertyName);
                                    dtoProperty.PropertyValues.Add(propertyValue);
                                }
                            }
                            // On a message the walk stops; Save discards the partly filled list.
                            if (string.IsNullOrEmpty(message))
                            {
                                continue;
                            }
                            break;
                        }



                    }
                    else if (c is TextBox)
                    {
                        proIdStbList = c.Name.Split('_');
                        // Top-level text properties and text children both land here; any trimmed
                        // text other than "不打算修改", empty text included, becomes both the name and
                        // the value of the DTO.
                        propertyValue = ((TextBox)c).Text.Trim();
                        if (propertyValue == "不打算修改")
                        {
                            continue;
                        }
                        propertyName = string.Empty;
                        proId = proIdStbList[1];

                        //获取编辑属性信息 编辑类目属性接口的DTO
                        dtoProperty = new EditSortPropertyDTO();
                        dtoProperty.SysId = this.SysId;
                        dtoProperty.PropertyId = DataConvert.ToInt(proId);
                        dtoProperty.PropertyNames = new List<string>();
                        dtoProperty.PropertyValues = new List<string>();
                        dtoProperty.PropertyNames.Add(propertyValue);
                        dtoProperty.PropertyValues.Add(propertyValue);
                        list.Add(dtoProperty);
                    }
                }
            }

            return message;

        }

        #endregion

        #region 控件事件
        private void dgv_sort_SelectionChanged(object sender, EventArgs e)
        {
            // Mono's grid clears its selection again after Load (binding context) and when disposed
            if (this.dgv_sort.SelectedRows.Count == 0)
            {
                return;
            }
            this.sysSortId = this.dgv_sort.SelectedRows[0].Cells["sortId"].Value.ToString();
            this.sysSortName = this.dgv_sort.SelectedRows[0].Cells["sortName"].Value.ToString();
            // The Tag holds the product list stored by BindGridView.
            this.sysSortProductEntities = this.dgv_sort.SelectedRows[0].Tag as IList<EntityCustom>;
            if (this.sysSortId != "0")
            {
                // Rebuilding discards any unsaved edits made in the previous category's editor.
                InitProperty();
            }
            //设置当前编辑界面上的显示
            this.lblEditMessage.Text = "您当前正在批量修改“" + this.sysSortName + "”类目下商品属性";
        }

        #endregion

        #region 相关事件方法
        /// <summary>
        /// 保存类目属性
        /// </summary>
        /// <param name="prdIdListDir"></param>
        /// <param name="proValuesDir"></param>
        private void SaveProperty(Dictionary<int, IList<int>> prdIdListDir, Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir, out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds)
        {
            // The progress maximum is the total number of product ids across the dictionary; Save
            // puts a single SysId entry in it, so this equals the distinct product count of the
            // selected category.
            int totalCount = 0;
            savePropertyFailed = false;
            lstNewPrdInfo = new List<EntityCustom>();
            lstSaveFailIds = new List<int>();
            foreach (KeyValuePair<int, IList<int>> kvp in prdIdListDir)
            {
                totalCount += kvp.Value.Count;
            }
            
            

            try
            {
                BatchEditController batchController = new BatchEditController();
                batchController.ExcCode = ((int)typeName).ToString();
                batchController.ExcText = "批量编辑商品类目属性";
                batchController.ExcName = "批量编辑商品类目属性";
                batchController.CurOpereateInfo = "正在批量修改商品类目属性，请稍候";
                // 待处理数
                batchController.MaxProgress = totalCount;

                WaitExcFinishForm waitForm = new WaitExcFinishForm();
                // Parameter order for the batch run: product id dictionary, property DTO
                // dictionary, shop id.
                object[] param = new object[] {prdIdListDir, proValuesDir, shopId};
                waitForm.BeginExc(batchController, param);
                // BeginExc leaves its outcome in the form's Tag; without an ExcResult both result
                // lists stay empty and savePropertyFailed stays false, so Save still colours the
                // row.
                ExcResult ret = waitForm.Tag as ExcResult;
                if (ret != null)
                {
                    if (!ret.ExcSuc)
                    {
                        // An unsuccessful run rethrows the run's own exception into the catch
                        // below.
                        throw ret.Ex;
                    }
                    // ResultList[0] holds the updated product entities and ResultList[1] the ids
                    // that failed.
                    lstNewPrdInfo = ret.ResultList[0] as IList<EntityCustom>;
                    lstSaveFailIds.AddRange(ret.ResultList[1] as List<int>);

                }
            }
            catch (Exception ex)
            {
                // A failure is shown here and not rethrown, so Save stops with empty result
                // lists.
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                savePropertyFailed = true;
                return;

            }

            return;
        }  
        /// <summary>
        /// 判断当前编辑非已经编辑
        /// </summary>
        /// <returns></returns>
        internal bool IsAllEdit()
        {
            // Returns true only when every category row has a light green background, which Save
            // sets after each successful save; a grid with no rows returns true.
            bool isEdit = true;
            if (this.dgv_sort.SelectedRows.Count == 0)
            {
                isEdit = true;
            }

            for (int i = 0; i < this.dgv_sort.Rows.Count; i++)
            {
                if (this.dgv_sort.Rows[i].DefaultCellStyle.BackColor != Color.LightGreen)
                {
                    isEdit = false;
                    break;
                }
            }

            return isEdit;
        }
        #endregion

        /// <summary>
        /// 查看类目商品实体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_sort_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only data cells of the look column open the list; header clicks have index -1.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.dgv_sort.Columns[e.ColumnIndex].Name == "look")
                {
                    // The cast matches the List<EntityCustom> instances that
                    // GetSelectedSysSortProduct stores in each row's Tag.
                    IList<EntityCustom> sortProductEntities = (List<EntityCustom>)this.dgv_sort.Rows[e.RowIndex].Tag;

                    String sortName = (String)this.dgv_sort.Rows[e.RowIndex].Cells["sortName"].Value;
                    ViewProductListForm listForm = new ViewProductListForm(sortProductEntities,sortName);
                    // Modal, so the editor waits until the list window closes.
                    listForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "查看此类目对应的商品数据失败");
                // The error is logged and then rethrown to the event's caller.
                throw;
            }
        }

        /// <summary>
        /// 设置当前类目属性的标签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_sort_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The Selected state changes both when a row is selected and when it is deselected, so
            // the tab caption takes the name from whichever row raised the last such event.
            if (e.StateChanged == DataGridViewElementStates.Selected)
            {
                String selTabText = e.Row.Cells["sortName"].Value.ToString();
                this.tabPageBasicProperty.Text = selTabText;
            }
        }


        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Reads the help address from configuration and adds a secId parameter with the
                // current user's Sequence; the browser opens only for a non-empty result, and any
                // failure is logged and shown in a message box.
                string url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToFindLeveTwoProperty");
                url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
                if (!string.IsNullOrEmpty(url))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog("打开如何使用批量编辑属性页面失败：" + ex.Message);
                MessageBox.Show("打开如何使用批量编辑属性失败!");
            }
        }


        #region IBatchEditUCL 成员
        public void Preview()
        {
        }

        /// <summary>
        /// Rebuilds the editor for the selected category from fresh data, putting every control
        /// back to "不打算修改"; does nothing unless exactly one row is selected.
        /// </summary>
        public void Reset()
        {
            if (this.dgv_sort.SelectedRows.Count == 1)
            {
                InitProperty();
            }
        }

        /// <summary>
        /// 保存  
        /// </summary>
        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstCheckFailIds,out bool isContinue)
        {
            // These defaults are what the caller gets on every early return: null entities, no
            // failed ids and isContinue false.
            lstNewPrdInfo = null;
            lstCheckFailIds = new List<int>();
            isContinue = false;
            if (this.dgv_sort.Rows.Count <= 0)
            {
                return;
            }
            // Exactly one selected category is required because the editor and product list belong
            // to that single row.
            if (this.dgv_sort.SelectedRows.Count == 0 || this.dgv_sort.SelectedRows.Count != 1)
            {
                MessageBox.Show("请先选择一个类目，再批量修改该类目下商品的属性！");
                return;
            }

            Dictionary<int, IList<int>> prdIdListDir = new Dictionary<int, IList<int>>();
            Dictionary<int, IList<EditSortPropertyDTO>> proValuesDir = new Dictionary<int, IList<EditSortPropertyDTO>>();
            IList<EditSortPropertyDTO> proValues = new List<EditSortPropertyDTO>();
            // Validation runs before anything is sent; a message is shown in the label and a
            // tooltip and the save stops.
            string message = GetEditSortPropertys(ref proValues);
            if (!string.IsNullOrEmpty(message))
            {
                this.lblEditMessage.Text = message;
                baseController.SetToolTip("出错了," + message, this, 30, 380);
                return;
            }

            IList<int> prdIdList = GetNeedEditRowIdList();
            // Both dictionaries get one entry keyed by SysId only when there is at least one DTO
            // and one product id; otherwise the "请先修改类目属性" prompt below is shown.
            if (proValues != null && proValues.Count > 0 && prdIdList != null && prdIdList.Count > 0)
            {
                prdIdListDir.Add(SysId, prdIdList);
                proValuesDir.Add(SysId, proValues);
            }

            if (proValuesDir.Count <= 0)
            {
                MessageBox.Show("请先修改类目属性");
                return;
            }

            SaveProperty(prdIdListDir, proValuesDir, out lstNewPrdInfo, out lstCheckFailIds);
            // SaveProperty has already shown the error, so the row is left uncoloured.
            if (savePropertyFailed)
            {
                return;
            }
            // The green background marks saved categories; IsAllEdit and the loop below read it
            // back.
            this.dgv_sort.SelectedRows[0].DefaultCellStyle.BackColor = Color.LightGreen;
            // With three rows, saving row 1 moves the current cell to row 2; saving row 2, the
            // last, moves it to the first row not yet green, e.g. row 0, or clears the message
            // when all are green. Under full-row selection, setting CurrentCell changes the
            // selected row, which raises SelectionChanged and loads that category's editor.
            if (this.dgv_sort.SelectedRows[0].Index + 1 == this.dgv_sort.Rows.Count)
            {
                bool isSaveAll = true;
                for (int i = 0; i < this.dgv_sort.Rows.Count; i++)
                {
                    if (this.dgv_sort.Rows[i].DefaultCellStyle.BackColor != Color.LightGreen)
                    {
                        isSaveAll = false;
                        this.dgv_sort.CurrentCell = this.dgv_sort.Rows[i].Cells[0];
                        break;
                    }
                }
                if (isSaveAll)
                {
                    this.lblEditMessage.Text = string.Empty;
                }

            }
            else
            {
                this.dgv_sort.CurrentCell = this.dgv_sort.Rows[this.dgv_sort.SelectedRows[0].Index + 1].Cells[0];
            }

            isSaved = true;
            // isContinue turns true once every category row is green.
            isContinue = IsAllEdit();
        }

        #endregion
    }
}
