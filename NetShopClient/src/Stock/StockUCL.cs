/*
 * Several stock pages and two dialogs that read or change stock data directly. The list pages load
 * their rows with a query or a ReportController call and can only refresh; the sync page also
 * stamps an item as synced. StockInitForm turns the entered opening quantities into one stock-take
 * document, then saves and approves it at once. InitialDatabaseForm deletes the current user's
 * documents and stock records and zeroes item stock.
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
    /// <summary>库存查询：商品的库存数与可用数</summary>
    public class StockListUCL : StockGridUCL
    {
        public StockListUCL()
        {
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // The same data as the stock count report, with no date range.
            return new ReportController().StockCount();
        }
    }

    /// <summary>仓库与商品的关联：各仓库中各商品的库存</summary>
    public class StockAndItemRelationUCL : StockGridUCL
    {
        public StockAndItemRelationUCL()
        {
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // The item join keeps only the current user's items. The warehouse join is a left
            // join, so a stock row whose warehouse is missing still shows, with an empty name. No
            // id column is selected, so SelectedId is 0 on this page.
            return DbUtil.FindDtBySql("select w.name as warehouseName, t.code, t.name, wi.nums, wi.availabeNums from kc_warehouseItem wi "
                + "inner join kc_item2 t on t.id=wi.itemId left join kc_warehouse w on w.id=wi.warehouseId "
                + "where t.renrafenUserName={0} order by w.name, t.code", LoginOnLine.CurLoginUser.UserName);
        }
    }

    /// <summary>库存同步：上次同步后库存有变的商品；标记已同步</summary>
    public class StockChangedItemManageUCL : StockGridUCL
    {
        public StockChangedItemManageUCL()
        {
            AddButton("标记已同步", delegate
            {
                if (SelectedId > 0)
                {
                    // The page's filter compares modifytime with this stamp, so the stamp decides
                    // whether the item stays listed after the refresh.
                    Entity item = new Entity("kc_item2").FindByKey(SelectedId);
                    item["lastSynchStockTime"] = DateTime.Now;
                    item.UpdateByKey();
                    RefreshData();
                }
            });
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // An item is listed if it was never synced or was changed after its last sync; deleted
            // items are left out.
            return DbUtil.FindDtBySql("select id, code, name, nums, availabeNums, modifytime, lastSynchStockTime from kc_item2 "
                + "where del=0 and renrafenUserName={0} and (lastSynchStockTime is null or modifytime>lastSynchStockTime) order by code",
                LoginOnLine.CurLoginUser.UserName);
        }
    }

    /// <summary>库存日志：全部库存变更记录</summary>
    public class KcLogUCL : StockGridUCL
    {
        public KcLogUCL()
        {
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // MinValue and MaxValue as bounds ask for every record.
            return new ReportController().StockTrackRecord(DateTime.MinValue, DateTime.MaxValue);
        }
    }

    /// <summary>订单的出库：由订单生成的销售出库单</summary>
    public class OrderViewUCL : StockGridUCL
    {
        public OrderViewUCL()
        {
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // Only sale-out documents made from orders, that is with sourceIds set. State 1 shows
            // as approved and any other state as not approved; newest first.
            return DbUtil.FindDtBySql("select id, code, sourceCodes, customer, nums, amount, printed, "
                + "case when state=1 then '已审核' else '未审核' end as stateName from kc_saleCheck "
                + "where checkType={0} and renrafenUserName={1} and sourceIds is not null order by id desc",
                (int)StockCheckTypeEnum.SaleCheckOut, LoginOnLine.CurLoginUser.UserName);
        }
    }

    /// <summary>
    /// 期初库存：录入各商品的期初数量，确定后生成并审核一张盘点单
    /// </summary>
    public class StockInitForm : Form
    {
        private readonly DataGridView grid = new DataGridView();

        public StockInitForm()
        {
            Text = "期初库存";
            Width = 560;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            Button btnOk = new Button() { Text = "确定", Dock = DockStyle.Bottom };
            btnOk.Click += delegate { Save(); DialogResult = DialogResult.OK; };
            Controls.Add(grid);
            Controls.Add(btnOk);
            Load += delegate
            {
                grid.DataSource = new Entity("kc_item2").FindDtByWhere("del=0 and renrafenUserName={0}",
                    new object[] { LoginOnLine.CurLoginUser.UserName }, "id", "code", "name", "nums");
                // id stays hidden but Save reads it; code and name are locked, so only nums can be
                // edited.
                grid.Columns["id"].Visible = false;
                grid.Columns["code"].ReadOnly = true;
                grid.Columns["name"].ReadOnly = true;
            };
        }

        private void Save()
        {
            // Commits the cell being edited before the table is read.
            grid.EndEdit();
            IList<decimal[]> items = new List<decimal[]>();
            foreach (DataRow row in ((DataTable)grid.DataSource).Rows)
            {
                // Every item gets a line, changed or not, as {item id, quantity, price 0}.
                items.Add(new decimal[] { DataConvert.ToInt(row["id"]), DataConvert.ToInt(row["nums"]), 0m });
            }
            StockCheckController controller = new StockCheckController();
            // The document is new (id 0) with warehouse and customer 0. The id returned by Save
            // goes straight to Check, so the entered quantities are approved without the document
            // being opened.
            controller.Check(controller.Save(0, StockCheckTypeEnum.StockTake, 0, 0, "期初库存", items));
        }
    }

    /// <summary>
    /// 初始化进销存数据：确认后清除单据、库存变更与仓库库存，商品库存归零
    /// </summary>
    public class InitialDatabaseForm : Form
    {
        public InitialDatabaseForm()
        {
            Text = "初始化数据";
            Width = 360;
            Height = 160;
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label() { Text = "将清除全部进销存单据与库存记录，商品库存归零。", Dock = DockStyle.Fill };
            Button btnOk = new Button() { Text = "初始化", Dock = DockStyle.Bottom };
            btnOk.Click += delegate
            {
                // A second confirmation before anything is deleted.
                if (MessageBox.Show("确定初始化进销存数据？", Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Initial();
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(label);
            Controls.Add(btnOk);
        }

        private static void Initial()
        {
            string user = LoginOnLine.CurLoginUser.UserName;
            // Document lines go first because they are found through their headers; once the
            // kc_saleCheck rows are deleted, this subquery would match nothing.
            DbUtil.GetObjectBySql("delete from kc_saleCheckItem where saleCheckId in (select id from kc_saleCheck where renrafenUserName={0})", user);
            DbUtil.GetObjectBySql("delete from kc_saleCheck where renrafenUserName={0}", user);
            DbUtil.GetObjectBySql("delete from kc_stockChanges where renrafenUserName={0}", user);
            // The items themselves stay; only their per-warehouse stock rows are removed, and
            // their counts are reset below.
            DbUtil.GetObjectBySql("delete from kc_warehouseItem where itemId in (select id from kc_item2 where renrafenUserName={0})", user);
            DbUtil.GetObjectBySql("update kc_item2 set nums=0, availabeNums=0 where renrafenUserName={0}", user);
        }
    }
}
