/*
 * Tests for two custom WinForms controls, run without showing any form. GridWithRows builds a
 * MyDataGridViewWithCheckBox with a name column and the check-box column that AddCheckBoxColumn
 * adds. The grid tests check how the box column follows select, reverse and clear, and how
 * deleting rows renumbers the row headers. FATabStrip is checked for selection on add, the change
 * events it raises, and what removing the selected page does.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client;
using NetShop.Controls;
using Xunit;

namespace NetShop.Tests
{
    public class ControlsTests
    {
        private static MyDataGridViewWithCheckBox GridWithRows(int count)
        {
            MyDataGridViewWithCheckBox grid = new MyDataGridViewWithCheckBox();
            // No blank new-row line, so Rows.Count equals count and every row can be selected and
            // deleted.
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Columns.Add("name", "name");
            grid.AddCheckBoxColumn();
            for (int i = 0; i < count; i++)
            {
                grid.Rows.Add();
                grid.Rows[i].Cells["name"].Value = "r" + i;
            }
            // Starts every test with no row selected, so each selection in a test is made on
            // purpose.
            grid.ClearSelection();
            return grid;
        }

        private static bool Checked(DataGridView grid, int row)
        {
            // Reads the box in the column named checkBox. The value is cast, so the cell must
            // already hold true or false.
            return (bool)grid.Rows[row].Cells["checkBox"].Value;
        }

        [Fact]
        public void CheckBoxColumnFollowsSelectReverseAndClear()
        {
            MyDataGridViewWithCheckBox grid = GridWithRows(3);
            int userChanges = 0;
            // Counts only the SelectionChanged events that the grid does not flag with
            // NotCauseSelectionChanged.
            grid.SelectionChanged += delegate { if (!grid.NotCauseSelectionChanged) userChanges++; };

            grid.Rows[0].Selected = true;
            Assert.True(Checked(grid, 0));
            Assert.False(Checked(grid, 1));

            userChanges = 0;
            // With row 0 selected, reversing selects rows 1 and 2 and unselects row 0, and their
            // boxes follow. The whole change must raise exactly one unflagged SelectionChanged.
            grid.ReverseSelect();
            Assert.Equal(1, userChanges);
            Assert.False(Checked(grid, 0));
            Assert.True(Checked(grid, 1));
            Assert.True(Checked(grid, 2));
            Assert.Equal(2, grid.SelectedRows.Count);

            grid.ClearSelect();
            Assert.Equal(0, grid.SelectedRows.Count);
            Assert.False(Checked(grid, 1) || Checked(grid, 2));
        }

        [Fact]
        public void DeleteSelectedRowsRenumbersRowHeaders()
        {
            MyDataGridViewWithCheckBox grid = GridWithRows(4);
            // Headers count from 1, so the fourth row shows "4".
            grid.SortRowHeaderIndex();
            Assert.Equal("4", grid.Rows[3].HeaderCell.Value);

            grid.Rows[1].Selected = true;
            // Deleting r1 moves r2 up to index 1, and the headers are renumbered 1, 2, 3 with no
            // gap.
            grid.DeleteSelectedRows();

            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("r2", grid.Rows[1].Cells["name"].Value);
            Assert.Equal(new[] { "1", "2", "3" }, new[] { grid.Rows[0].HeaderCell.Value, grid.Rows[1].HeaderCell.Value, grid.Rows[2].HeaderCell.Value });
        }

        [Fact]
        public void TabStripAddsSelectsAndCloses()
        {
            FATabStrip strip = new FATabStrip();
            List<FATabStripItemChangeTypes> changes = new List<FATabStripItemChangeTypes>();
            // Records the ChangeType of every TabStripItemChanged event, so the exact events
            // raised by one change can be compared.
            strip.TabStripItemChanged += delegate(TabStripItemChangedEventArgs e) { changes.Add(e.ChangeType); };

            FATabStripItem first = new FATabStripItem();
            first.Title = "first";
            first.Controls.Add(new Label());
            FATabStripItem second = new FATabStripItem();
            second.Title = "second";
            strip.Items.Add(first);
            strip.Items.Add(second);

            // 加入的页即选中，它的内容在选项卡里
            Assert.Same(second, strip.SelectedItem);
            Assert.Same(strip, second.Parent);

            changes.Clear();
            // Switching to the other page raises a single SelectionChanged and nothing else.
            strip.SelectedItem = first;
            Assert.Equal(new[] { FATabStripItemChangeTypes.SelectionChanged }, changes.ToArray());

            // 关闭选中页：发 Removed，选中前一页，页被释放
            strip.SelectedItem = second;
            changes.Clear();
            strip.Items.Remove(second);
            Assert.Contains(FATabStripItemChangeTypes.Removed, changes);
            Assert.Same(first, strip.SelectedItem);
            Assert.Equal(1, strip.Items.Count);
            Assert.True(second.IsDisposed);
        }
    }
}
