/*
 * Keeps a leading check-box column in step with row selection. Selection changes pass through
 * OnSelectionChanged and new rows through OnRowsAdded, and both call SyncCheckBoxes to copy each
 * row's Selected into its check cell. Left clicks on that column are routed from OnMouseDown to
 * OnCellMouseDown, which toggles one row. Programmatic bulk changes and those toggles run inside
 * BatchSelect, which flags the intermediate events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 带勾选列的表格：AddCheckBoxColumn 加上名为 "checkBox" 的勾选列，勾选列始终跟着行的选中状态
    /// （选中即勾上）；点勾选列只切换这一行的选中，其他行不变。
    /// 全选、反选、全不选、删除选中行由表格自己成批改选中状态，期间 NotCauseSelectionChanged 为真，
    /// 完成后只发一次 SelectionChanged。
    /// </summary>
    public class MyDataGridViewWithCheckBox : DataGridView
    {
        /// <summary>
        /// 勾选列的列名
        /// </summary>
        public const string CheckBoxColumnName = "checkBox";

        /// <summary>
        /// Kept apart from the column so that a value set earlier still applies when
        /// AddCheckBoxColumn creates the column.
        /// </summary>
        private bool checkBoxColumnVisible = true;
        private bool notCauseSelectionChanged = false;

        /// <summary>
        /// 勾选列是否显示（隐藏时仍跟着选中状态）
        /// </summary>
        public bool CheckBoxColumnVisible
        {
            get { return checkBoxColumnVisible; }
            set
            {
                checkBoxColumnVisible = value;
                DataGridViewColumn column = CheckBoxColumn;
                if (column != null)
                {
                    column.Visible = value;
                }
            }
        }

        /// <summary>
        /// 为真时，选中状态正由表格自己成批改动（不是用户点选造成的）
        /// </summary>
        public bool NotCauseSelectionChanged
        {
            get { return notCauseSelectionChanged; }
        }

        private DataGridViewColumn CheckBoxColumn
        {
            // Looked up by name on each access, so its Index stays current. It is null until
            // AddCheckBoxColumn runs, and until then each caller behaves like a plain
            // DataGridView.
            get { return Columns.Contains(CheckBoxColumnName) ? Columns[CheckBoxColumnName] : null; }
        }

        /// <summary>
        /// 在最前面加上勾选列 "checkBox"
        /// </summary>
        public void AddCheckBoxColumn()
        {
            if (CheckBoxColumn != null)
            {
                return;
            }
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.Name = CheckBoxColumnName;
            column.HeaderText = string.Empty;
            column.Width = 24;
            column.Resizable = DataGridViewTriState.False;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.FalseValue = false;
            column.TrueValue = true;
            column.Visible = checkBoxColumnVisible;
            Columns.Insert(0, column);
            // Rows already present get check values from their current selection.
            SyncCheckBoxes();
        }

        /// <summary>
        /// 行头按行的顺序编号 1、2、3……
        /// </summary>
        public void SortRowHeaderIndex()
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                // Rows.Count includes the new-row placeholder when user adding is allowed, so with
                // 3 data rows the placeholder is numbered 4.
                Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        public void ReverseSelect()
        {
            BatchSelect(delegate
            {
                foreach (DataGridViewRow row in Rows)
                {
                    row.Selected = !row.Selected;
                }
            });
        }

        /// <summary>
        /// 全不选
        /// </summary>
        public void ClearSelect()
        {
            BatchSelect(delegate { ClearSelection(); });
        }

        /// <summary>
        /// 全选
        /// </summary>
        public new void SelectAll()
        {
            // The new keyword hides DataGridView.SelectAll, so a call through a DataGridView-typed
            // reference skips the batch flag.
            BatchSelect(delegate { base.SelectAll(); });
        }

        /// <summary>
        /// 删除选中的行，其余行重新编号
        /// </summary>
        public virtual void DeleteSelectedRows()
        {
            BatchSelect(delegate
            {
                // Selected rows are copied first because removing rows while enumerating
                // SelectedRows would change that collection mid-loop.
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in SelectedRows)
                {
                    rows.Add(row);
                }
                foreach (DataGridViewRow row in rows)
                {
                    // The new-row placeholder cannot be removed, so it is skipped even when
                    // selected.
                    if (!row.IsNewRow)
                    {
                        Rows.Remove(row);
                    }
                }
                SortRowHeaderIndex();
            });
        }

        /// <summary>
        /// 成批改选中状态：其间的 SelectionChanged 由 NotCauseSelectionChanged 标出，完成后再发一次
        /// </summary>
        protected void BatchSelect(MethodInvoker change)
        {
            // Saving the previous flag lets batches nest. An inner BatchSelect leaves the flag
            // true and raises no event of its own, and only the outermost call raises the closing
            // SelectionChanged.
            bool old = notCauseSelectionChanged;
            notCauseSelectionChanged = true;
            try
            {
                change();
            }
            finally
            {
                notCauseSelectionChanged = old;
            }
            // If change throws, the finally block restores the flag, but this closing event is not
            // raised.
            if (!old)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 勾选列跟着选中状态
        /// </summary>
        private void SyncCheckBoxes()
        {
            DataGridViewColumn column = CheckBoxColumn;
            if (column == null)
            {
                return;
            }
            int index = column.Index;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                DataGridViewCell cell = row.Cells[index];
                // Writing only on a difference avoids a CellValueChanged for every unchanged row;
                // a null or non-bool value is always overwritten.
                if (!(cell.Value is bool) || (bool)cell.Value != row.Selected)
                {
                    cell.Value = row.Selected;
                }
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            // Syncing before base raises SelectionChanged means subscribers already see check
            // cells that match the selection.
            SyncCheckBoxes();
            base.OnSelectionChanged(e);
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            SyncCheckBoxes();
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = CheckBoxColumn;
            // Only a left press on a data row of the check column is taken over; every other click
            // goes to base.
            if (column != null && e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex == column.Index)
            {
                // 点勾选列：只切换这一行，其他行的选中不变
                DataGridViewRow row = Rows[e.RowIndex];
                // base.OnCellMouseDown and the CellMouseDown event are skipped for these clicks.
                BatchSelect(delegate { row.Selected = !row.Selected; });
                return;
            }
            base.OnCellMouseDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DataGridViewColumn column = CheckBoxColumn;
            if (column != null && e.Button == MouseButtons.Left)
            {
                // Only cell hits count, so presses on the check column's header still reach base.
                // MouseDown subscribers are not called for check-cell presses.
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell && hit.ColumnIndex == column.Index)
                {
                    // 不让表格按普通点选清掉别的行，只转给 OnCellMouseDown
                    OnCellMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X, e.Y, e));
                    return;
                }
            }
            base.OnMouseDown(e);
        }
    }
}
