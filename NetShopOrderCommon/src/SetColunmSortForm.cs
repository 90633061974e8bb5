/*
 * Lets the user choose which fields sort a grid and in which direction. On Load the controller
 * returns two tables: the first fills the left list of available fields, the second fills the
 * right list of chosen sort fields. In both lists an item's Text is the display name and its Tag
 * is the field name; right-list items also carry the direction as ImageIndex (0 ascending, 1
 * descending) plus a matching text subitem. The arrow buttons move items between the lists, up and
 * down reorder the right list, and the sort buttons set direction. OK turns the right list into
 * strings, saves them through the controller, and returns them in Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 设置排序列
    /// </summary>
    public partial class SetColunmSortForm : Form
    {
        /// <summary>
        /// 设置排序列
        /// </summary>
         private SetColunmSortController controller;
        /// <summary>
        /// Passed with fileName to the controller's OnLoad to pick which saved settings to read.
        /// </summary>
        private string controlName;
        private string fileName;
        private string selectColunmsName;
        private string revertColunmsName;
        /// <summary>
        /// Loaded settings, one string per chosen field, in the same comma format that btnOK_Click
        /// builds.
        /// </summary>
        private string[] strSort;
        /// <summary>
        /// Passed to the controller's OnSave to say which grid the settings belong to.
        /// </summary>
        private int GridViewId;

        /// <summary>
        /// 设置排序列
        /// </summary>
        /// <param name="controlName"></param>
         /// <param name="fileName"></param>
        /// <param name="gridViewId"></param>
        public SetColunmSortForm(string controlName, string fileName, int gridViewId)
        {
            // Runs first so the controls exist before the fields below are assigned.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.controlName = controlName;
            this.fileName = fileName; 
            this.GridViewId = gridViewId;
            // Created here so that it is ready when the Load handler calls OnLoad.
            this.controller = new SetColunmSortController(); 
        }

        private void SetColunmSortForm_Load(object sender, EventArgs e)
        {
            DataTable dt = null;
            DataTable dtSort = null;
            // The first out table (available fields) goes to AfterOnLoad's dtSort parameter, and
            // the second (chosen sort fields) goes to dtSelectSort.
            this.controller.OnLoad(this.controlName,this.fileName,out dt , out dtSort);
            this.AfterOnLoad(dt, dtSort);
        }

        private void AfterOnLoad(DataTable dtSort, DataTable dtSelectSort)
        {
            // Removes the blank placeholder item that InitializeComponent adds to each list.
            this.myListView1.Items.Clear();
            this.dgSelectSortColunm.Items.Clear();
            this.myListView1.View = View.Details;
            // The single column fills the view, less 5 pixels.
            this.myListView1.Columns[0].Width =this.myListView1.Width - 5;
            this.myListView1.HeaderStyle = ColumnHeaderStyle.None;
            // An image list with a 16x16 size but no images gives left-list rows the same icon
            // slot as the right list, which shows images.
            ImageList myImageList = new ImageList();
            myImageList.ImageSize = new Size(16, 16);
            this.myListView1.SmallImageList = myImageList;
            this.myListView1.GridLines = true;
            if (dtSort != null)
            {
                foreach (DataRow row in dtSort.Rows)
                {
                    ListViewItem item = new ListViewItem(row["fieldShowName"].ToString());
                    item.Tag = row["fieldName"].ToString();
                    this.myListView1.Items.Add(item);
                }
            }
            
            // Overrides the List view set in the designer, so the second column with the direction
            // text is shown.
            this.dgSelectSortColunm.View = View.Details;
            this.dgSelectSortColunm.GridLines = true;
            this.dgSelectSortColunm.HeaderStyle = ColumnHeaderStyle.None;
            // The name column takes the width less 40 and the direction column takes 35, so a
            // 247-pixel view gives 207 and 35.
            this.dgSelectSortColunm.Columns[0].Width = this.dgSelectSortColunm.Width - 40;
            this.dgSelectSortColunm.Columns[1].Width = 35;
            if (dtSelectSort != null)
            {
                string[] strstr = new string[dtSelectSort.Rows.Count];
                for (int i = 0; i < dtSelectSort.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem(dtSelectSort.Rows[i]["fieldShowName"].ToString());
                    item.Tag = dtSelectSort.Rows[i]["fieldName"].ToString();
                    // sortType must parse as an int. Its value indexes imageList1, which has two
                    // images, so 0 and 1 pick the ascending and descending icons.
                    item.ImageIndex = int.Parse(dtSelectSort.Rows[i]["sortType"].ToString());
                    ListViewItem.ListViewSubItem subitemSort = new ListViewItem.ListViewSubItem();
                    // Only "0" counts as ascending. Any other value, such as "1", gets the
                    // descending text.
                    if (dtSelectSort.Rows[i]["sortType"].ToString() == "0")
                    {
                        subitemSort.Text = "升";
                    }
                    else
                    {
                        subitemSort.Text = "降";
                    }
                    item.SubItems.Add(subitemSort);
                     
                    this.dgSelectSortColunm.Items.Add(item);
                    // Format is display name, sortType, position, field name. For example, the
                    // second row with sortType 1 gives "Amount,1,1,amount".
                    strstr[i] = dtSelectSort.Rows[i]["fieldShowName"].ToString() + "," + dtSelectSort.Rows[i]["sortType"].ToString() + "," + i.ToString() + "," + item.Tag;
                }
                strSort = strstr;
            }
        }

        #region gvSelectColunm

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.ListViewUpMove();
        }

        /// <summary>
        /// Moves the selected right-list item one place up by removing it and reinserting it at
        /// index minus one. For example, an item at index 2 ends at 1. The MultiSelect setting is
        /// false, so at most one item is selected.
        /// </summary>
        private void ListViewUpMove()
        {
            if (this.dgSelectSortColunm.SelectedItems.Count == 0)
            {
                return;
            }

            this.dgSelectSortColunm.BeginUpdate();
            // An item already at index 0 stays where it is.
            if (this.dgSelectSortColunm.SelectedItems[0].Index > 0)
            {
                foreach (ListViewItem item in this.dgSelectSortColunm.SelectedItems)
                {
                    int index = item.Index;
                    this.dgSelectSortColunm.Items.RemoveAt(index);
                    this.dgSelectSortColunm.Items.Insert(index - 1, item);
                }
            }
            this.dgSelectSortColunm.EndUpdate();


            // Focus and scrolling are done only if an item is still selected after the move.
            if (this.dgSelectSortColunm.Items.Count > 0 && this.dgSelectSortColunm.SelectedItems.Count > 0)
            {
                this.dgSelectSortColunm.Focus();
                this.dgSelectSortColunm.SelectedItems[0].Focused = true;
                this.dgSelectSortColunm.SelectedItems[0].EnsureVisible();
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            this.ListViewDownMove();
        }

        /// <summary>
        /// Mirrors ListViewUpMove. It checks the last selected item, so nothing moves when that
        /// item is already at the end. For example, with 3 items, index 1 moves to 2 and index 2
        /// stays.
        /// </summary>
        private void ListViewDownMove()
        {
            if (this.dgSelectSortColunm.SelectedItems.Count == 0)
            {
                return;
            }
            this.dgSelectSortColunm.BeginUpdate();
            int index = this.dgSelectSortColunm.SelectedItems[this.dgSelectSortColunm.SelectedItems.Count - 1].Index;
            if (index < (this.dgSelectSortColunm.Items.Count - 1))
            {
                // Walks from the last selected item back to the first, so moving one item down
                // never pushes into a selected item that has not moved yet.
                for (int i = this.dgSelectSortColunm.SelectedItems.Count - 1; i >= 0; i--)
                {
                    ListViewItem item = this.dgSelectSortColunm.SelectedItems[i];
                    int itemIndex = item.Index;
                    this.dgSelectSortColunm.Items.RemoveAt(itemIndex);
                    this.dgSelectSortColunm.Items.Insert(itemIndex + 1, item);
                }
            }
            this.dgSelectSortColunm.EndUpdate();
            if ((this.dgSelectSortColunm.Items.Count > 0) && (this.dgSelectSortColunm.SelectedItems.Count > 0))
            {
                this.dgSelectSortColunm.Focus();
                this.dgSelectSortColunm.SelectedItems[this.dgSelectSortColunm.SelectedItems.Count - 1].Focused = true;
                this.dgSelectSortColunm.SelectedItems[this.dgSelectSortColunm.SelectedItems.Count - 1].EnsureVisible();
            }
        }
        #endregion       

        #region groupBox3
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Sets only the first selected item. ImageIndex is the value that btnOK_Click saves, and
        /// the subitem text is the visible label, so both are changed together.
        /// </summary>
        private void btnSortUp_Click(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择要进行排序的字段", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.dgSelectSortColunm.SelectedItems[0].ImageIndex = 0;
            // SubItems[1] exists because every path that adds items to the right list adds one
            // direction subitem.
            this.dgSelectSortColunm.SelectedItems[0].SubItems[1].Text = "升";
        }

        private void btnSortDown_Click(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择要排序的字段", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.dgSelectSortColunm.SelectedItems[0].ImageIndex = 1;
            this.dgSelectSortColunm.SelectedItems[0].SubItems[1].Text = "降";
        }

        /// <summary>
        /// Builds one "display name,direction,position,field name" string per right-list item, in
        /// list order, so the position records the sort priority.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.Items.Count > 0)
            {
                string [] strSortColunms = new string[this.dgSelectSortColunm.Items.Count];
                for (int i = 0; i < this.dgSelectSortColunm.Items.Count; i++)
                {

                    // An item with no image has no direction, and the whole save is stopped.
                    if (this.dgSelectSortColunm.Items[i].ImageIndex < 0)
                    {
                        MessageBox.Show("请选择升序还是降序", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        strSortColunms[i] = this.dgSelectSortColunm.Items[i].Text + "," + this.dgSelectSortColunm.Items[i].ImageIndex.ToString() + "," + i.ToString() + "," + this.dgSelectSortColunm.Items[i].Tag;
                    }
                }
                Exception ex = this.controller.OnSave(strSortColunms, this.GridViewId);
                this.AfterOnSave(ex, strSortColunms);
            }
            else
            {
                // An empty right list saves no sort, but only after the user confirms. OnSave then
                // gets null.
                DialogResult dr = MessageBox.Show("您确定不设置排序吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    Exception ex = this.controller.OnSave(null, this.GridViewId);
                    this.AfterOnSave(ex, null);
                }
            }
        }

        /// <summary>
        /// On success, Tag gives the caller the saved strings (or null), and setting DialogResult
        /// closes a dialog shown modally. On failure the form stays open so the user can try again.
        /// </summary>
        private void AfterOnSave(Exception ex,string[] strSort)
        {
            if (ex == null)
            {
                this.Tag = strSort;
                this.DialogResult = DialogResult.OK; 
            }
            else
            {
                MessageBox.Show("保存排序列设置失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Copies only the first selected field into a new right-list item with ascending as the
        /// default direction, then removes it from the left list.
        /// </summary>
        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            if (this.myListView1.Items.Count < 1)
            {
                MessageBox.Show("没有可选的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.myListView1.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择需要排序的字段", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ListViewItem item = new ListViewItem();
            item.SubItems[0].Text = this.myListView1.SelectedItems[0].Text;
            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            subitem.Text = "升";
            item.SubItems.Add(subitem);
            item.ImageIndex = 0;
            item.Tag = this.myListView1.SelectedItems[0].Tag;
            this.dgSelectSortColunm.Items.Add(item);
            this.myListView1.Items.Remove(this.myListView1.SelectedItems[0]);
        }

        /// <summary>
        /// Moves the existing item objects instead of copies. Each one gets an ascending subitem
        /// and image on the way.
        /// </summary>
        private void btnMoveRightAll_Click(object sender, EventArgs e)
        {
            if (this.myListView1.Items.Count < 0)
            {
                MessageBox.Show("没有可选的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (ListViewItem row in this.myListView1.Items)
            {
                this.myListView1.Items.Remove(row);
                row.SubItems[0].Text = row.Text;
                ListViewItem.ListViewSubItem subitem1 = new ListViewItem.ListViewSubItem();
                subitem1.Text = "升";
                row.SubItems.Add(subitem1);
                row.ImageIndex = 0;
                this.dgSelectSortColunm.Items.Add(row);
            }
        }

        /// <summary>
        /// The new left-list item keeps only Text and Tag, so the chosen direction is dropped.
        /// </summary>
        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.Items.Count < 0)
            {
                MessageBox.Show("没有可选的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.dgSelectSortColunm.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择不需要排序的字段", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ListViewItem item = new ListViewItem(this.dgSelectSortColunm.SelectedItems[0].Text);
            item.Tag = this.dgSelectSortColunm.SelectedItems[0].Tag;
            
            this.myListView1.Items.Add(item);
            this.dgSelectSortColunm.Items.Remove(this.dgSelectSortColunm.SelectedItems[0]);
        }

        /// <summary>
        /// Moves the item objects unchanged, including any direction subitem and ImageIndex.
        /// </summary>
        private void btnMoveLeftAll_Click(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.Items.Count < 0)
            {
                MessageBox.Show("没有可选的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (ListViewItem row in this.dgSelectSortColunm.Items)
            {
                this.dgSelectSortColunm.Items.Remove(row);
                this.myListView1.Items.Add(row);
            }
        }

        /// <summary>
        /// Updated only while something is selected, so clearing the selection keeps the last name.
        /// </summary>
        private void myListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.myListView1.SelectedItems.Count > 0)
            {
                this.selectColunmsName = this.myListView1.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// Like myListView1_SelectedIndexChanged, but for the right list.
        /// </summary>
        private void dgSelectSortColunm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgSelectSortColunm.SelectedItems.Count > 0)
            {
                this.revertColunmsName = this.dgSelectSortColunm.SelectedItems[0].Text;
            }
        }
    }
}
