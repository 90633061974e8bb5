/*
 * Edits one stock document of a given type: a header of warehouse, trading partner and remark,
 * plus a grid of lines holding item, quantity and unit price. On Load, FillForm fills the two
 * lists. It then applies the default warehouse for a new document, or loads the stored header and
 * lines; an approved document becomes read-only. Save turns the grid into one array per line and
 * passes them to StockCheckController.Save, keeping the returned id so later saves and approval
 * act on the same document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Stock.Controller;
using NetShop.Stock.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Stock.Client
{
    /// <summary>
    /// 进销存单据的新建/修改：仓库、往来单位、备注与商品明细（商品、数量、单价）；保存，审核（审核后改变库存）。
    /// id 为 0 时新建。
    /// </summary>
    public class AddOrEditCheckForm : Form
    {
        private readonly StockCheckController controller = new StockCheckController();
        private readonly StockCheckTypeEnum checkType;
        /// <summary>
        /// 0 means not yet stored. It is replaced by the result of every Save, so later calls pass
        /// that id instead of 0.
        /// </summary>
        private int id;
        private readonly ComboBox cobWarehouse = new ComboBox();
        private readonly ComboBox cobCustomer = new ComboBox();
        private readonly TextBox txtRemark = new TextBox();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnSave = new Button();
        private readonly Button btnCheck = new Button();
        /// <summary>
        /// Loaded once in the constructor and shared: it feeds the item column, and Save searches
        /// it to turn a cell's label back into an item id.
        /// </summary>
        private readonly DataTable itemTable;

        public AddOrEditCheckForm(StockCheckTypeEnum checkType, string title, int id, string code)
        {
            this.checkType = checkType;
            this.id = id;
            // An empty code, as for a new document, shows only the title.
            Text = string.IsNullOrEmpty(code) ? title : title + " " + code;
            Width = 640;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;

            FlowLayoutPanel head = new FlowLayoutPanel();
            head.Dock = DockStyle.Top;
            head.Height = 32;
            head.Controls.Add(new Label() { Text = "仓库", AutoSize = true });
            head.Controls.Add(cobWarehouse);
            head.Controls.Add(new Label() { Text = "往来单位", AutoSize = true });
            head.Controls.Add(cobCustomer);
            head.Controls.Add(new Label() { Text = "备注", AutoSize = true });
            head.Controls.Add(txtRemark);
            cobWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            cobCustomer.DropDownStyle = ComboBoxStyle.DropDownList;

            FlowLayoutPanel foot = new FlowLayoutPanel();
            foot.Dock = DockStyle.Bottom;
            foot.Height = 32;
            btnSave.Text = "保存";
            btnCheck.Text = "审核";
            btnSave.Click += delegate { Save(); };
            // Save runs first so a new document has an id before Check is called with it; the form
            // then closes with OK.
            btnCheck.Click += delegate { Save(); controller.Check(this.id); DialogResult = DialogResult.OK; };
            foot.Controls.Add(btnSave);
            foot.Controls.Add(btnCheck);

            grid.Dock = DockStyle.Fill;
            DataGridViewComboBoxColumn colItem = new DataGridViewComboBoxColumn();
            colItem.Name = "itemId";
            colItem.HeaderText = "商品";
            // the cell keeps the shown text (mono's combo cell gives back its text, not the ValueMember), so Save looks the item up by it
            itemTable = new Entity("kc_item2").FindDtByWhere("del=0 and renrafenUserName={0}", LoginOnLine.CurLoginUser.UserName);
            // Computed column. FillForm builds the same code, space, name text for stored lines,
            // so those cells match an entry in the list and Save can find them.
            itemTable.Columns.Add("label", typeof(string), "code + ' ' + name");
            colItem.DataSource = itemTable;
            colItem.DisplayMember = "label";
            colItem.ValueMember = "label";
            colItem.Width = 240;
            grid.Columns.Add(colItem);
            grid.Columns.Add("nums", "数量");
            grid.Columns.Add("price", "单价");

            // The grid is added before the docked panels so its Fill takes only the space they
            // leave.
            Controls.Add(grid);
            Controls.Add(head);
            Controls.Add(foot);
            Load += delegate { FillForm(); };
        }

        private static void Bind(ComboBox cob, DataTable dt)
        {
            // Puts a blank row with id 0 at the top so a list can show no choice; selecting value
            // 0, such as a missing default or an empty partner, lands on that row.
            DataRow empty = dt.NewRow();
            empty["id"] = 0;
            empty["name"] = string.Empty;
            dt.Rows.InsertAt(empty, 0);
            cob.DataSource = dt;
            cob.DisplayMember = "name";
            cob.ValueMember = "id";
        }

        private void FillForm()
        {
            Bind(cobWarehouse, new Entity("kc_warehouse").FindDtByWhere("1=1", "id", "name"));
            Bind(cobCustomer, new Entity("kc_customer").FindDtByWhere("renrafenUserName={0}", new object[] { LoginOnLine.CurLoginUser.UserName }, "id", "name"));
            Entity check = id > 0 ? controller.Get(id) : null;
            if (check == null)
            {
                // A new document takes the default warehouse saved by SystemParameterUCL; with no
                // setting the value is 0, which selects the blank row.
                cobWarehouse.SelectedValue = DataConvert.ToInt(controller.GetUserConfig("NetShopStock", "SysSetting", "DefaultWarehouseId", "0"));
                return;
            }
            cobWarehouse.SelectedValue = check.GetInt("warehouseId");
            cobCustomer.SelectedValue = check.GetInt("customerId");
            txtRemark.Text = check.GetString("remark");
            foreach (DataRow row in controller.GetItems(id).Rows)
            {
                grid.Rows.Add(row["code"] + " " + row["name"], row["nums"], row["price"]);
            }
            // An approved document can only be viewed: the grid and both buttons are locked.
            bool approved = check.GetInt("state") == StockCheckController.Approved;
            grid.ReadOnly = approved;
            btnSave.Enabled = !approved;
            btnCheck.Enabled = !approved;
        }

        private void Save()
        {
            IList<decimal[]> items = new List<decimal[]>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Skips the grid's empty input row and lines without a chosen item.
                if (row.IsNewRow || row.Cells["itemId"].Value == null)
                {
                    continue;
                }
                // Single quotes are doubled to fit the DataTable filter syntax, e.g. the label A1
                // Bob's becomes 'A1 Bob''s'. With duplicate labels the first match wins, and no
                // match gives item id 0.
                DataRow[] item = itemTable.Select("label = '" + row.Cells["itemId"].Value.ToString().Replace("'", "''") + "'");
                // Each line is {item id, quantity, unit price}; quantity goes through ToInt and
                // price through ToDecimal.
                items.Add(new decimal[] { item.Length > 0 ? DataConvert.ToInt(item[0]["id"]) : 0,
                    DataConvert.ToInt(row.Cells["nums"].Value), DataConvert.ToDecimal(row.Cells["price"].Value) });
            }
            id = controller.Save(id, checkType, DataConvert.ToInt(cobWarehouse.SelectedValue), DataConvert.ToInt(cobCustomer.SelectedValue), txtRemark.Text, items);
        }
    }

    /// <summary>采购入库单</summary>
    public class AddOrEditPurchaseCheckForm : AddOrEditCheckForm
    {
        public AddOrEditPurchaseCheckForm(int id, string code) : base(StockCheckTypeEnum.PurchaseCheckIn, "采购入库单", id, code) { }
    }

    /// <summary>采购退货单</summary>
    public class AddOrEditPurchaseReturnForm : AddOrEditCheckForm
    {
        public AddOrEditPurchaseReturnForm(int id, string code) : base(StockCheckTypeEnum.PurchaseCheckOut, "采购退货单", id, code) { }
    }

    /// <summary>销售出库单</summary>
    public class AddOrEditSaleCheckForm : AddOrEditCheckForm
    {
        public AddOrEditSaleCheckForm(int id, string code) : base(StockCheckTypeEnum.SaleCheckOut, "销售出库单", id, code) { }
    }

    /// <summary>退货入库单</summary>
    public class AddOrEditSaleReturnForm : AddOrEditCheckForm
    {
        public AddOrEditSaleReturnForm(int id, string code) : base(StockCheckTypeEnum.SaleCheckIn, "退货入库单", id, code) { }
    }
}
