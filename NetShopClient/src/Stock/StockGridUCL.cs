/*
 * Base for the stock pages: a button strip docked on top and a read-only, single-row-select grid
 * filling the rest. Subclasses add buttons with AddButton and override GetData. RefreshData
 * rebinds the grid to whatever GetData returns, and it runs on Load except in the designer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NetShop.Client;

namespace NetShop.Stock.Client
{
    /// <summary>
    /// 进销存各页的底：上方一排按钮，下方一个表格
    /// </summary>
    public class StockGridUCL : BaseUC
    {
        protected readonly FlowLayoutPanel tools = new FlowLayoutPanel();
        protected readonly DataGridView grid = new DataGridView();

        public StockGridUCL()
        {
            tools.Dock = DockStyle.Top;
            tools.Height = 32;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            // The grid is added first so its Fill takes only the space the top panel leaves.
            Controls.Add(grid);
            Controls.Add(tools);
            Load += delegate { if (!DesignMode) { RefreshData(); } };
        }

        protected Button AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            tools.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 重新查询并显示
        /// </summary>
        public void RefreshData()
        {
            grid.DataSource = GetData();
        }

        protected virtual DataTable GetData()
        {
            // Null leaves the grid empty.
            return null;
        }

        /// <summary>
        /// 选中行的 id 列，未选时为 0
        /// </summary>
        protected int SelectedId
        {
            get
            {
                // Also 0 when the bound data has no id column, so pages whose query lacks id never
                // act on a row.
                if (grid.CurrentRow == null || !grid.Columns.Contains("id"))
                {
                    return 0;
                }
                return Renrafen.CommonUtil.DataConvert.ToInt(grid.CurrentRow.Cells["id"].Value);
            }
        }
    }
}
