/*
 * A grid editor for a few columns of one kc_ table, built on StockGridUCL. GetData loads id plus
 * the given columns, filtered by the current user when byUser is set. Rows added with the button
 * or edited in cells stay in the bound DataTable until Save walks it and inserts or updates one
 * entity per changed row. Delete removes the selected row in the table at once, outside Save. The
 * subclasses only choose the table, the user filter and the columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Stock.Client
{
    /// <summary>
    /// 进销存基础资料（一张 kc_ 表的几列）的表格编辑：新增行、改单元格后保存，删除所选行
    /// </summary>
    public class KcTableUCL : StockGridUCL
    {
        private readonly string tableName;
        private readonly string[] columns;
        private readonly bool byUser;

        /// <param name="byUser">表有 renrafenUserName 列时按当前用户取存</param>
        public KcTableUCL(string tableName, bool byUser, params string[] columns)
        {
            this.tableName = tableName;
            this.byUser = byUser;
            this.columns = columns;
            // The base grid is read-only; this page edits in place.
            grid.ReadOnly = false;
            // a row is added by the button: under mono the grid's own new row, on a DataTable, went astray
            AddButton("新增", delegate { ((DataTable)grid.DataSource).Rows.Add(); });
            // Reloading after Save binds a fresh table, so rows already written are not seen as
            // added or modified again.
            AddButton("保存", delegate { Save(); RefreshData(); });
            AddButton("删除", delegate
            {
                if (SelectedId > 0 && MessageBox.Show("删除所选的行？", "删除", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    new Entity(tableName).DeleteByKey(SelectedId);
                    RefreshData();
                }
            });
            AddButton("刷新", delegate { RefreshData(); });
        }

        protected override DataTable GetData()
        {
            // The id column always comes first, e.g. columns code, name give fields id, code,
            // name.
            string[] fields = new string[columns.Length + 1];
            fields[0] = "id";
            columns.CopyTo(fields, 1);
            DataTable dt = byUser
                ? new Entity(tableName).FindDtByWhere("renrafenUserName={0}", new object[] { LoginOnLine.CurLoginUser.UserName }, fields)
                : new Entity(tableName).FindDtByWhere("1=1", fields);
            // id is shown but cannot be edited; it identifies the row for updates and for delete.
            dt.Columns["id"].ReadOnly = true;
            return dt;
        }

        /// <summary>
        /// 写回新增与修改过的行
        /// </summary>
        public void Save()
        {
            // Commits the cell still being edited so its value reaches the DataRow and its row
            // state.
            grid.EndEdit();
            DataTable dt = grid.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                // Added rows start a new entity; modified rows load the stored entity by id, and
                // only the listed columns are overwritten.
                Entity entity = row.RowState == DataRowState.Added ? new Entity(tableName) : new Entity(tableName).FindByKey(row["id"]);
                foreach (string column in columns)
                {
                    entity[column] = row[column];
                }
                if (byUser)
                {
                    // The owner is written on every saved row, so new rows appear in the next
                    // user-filtered load.
                    entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                }
                if (row.RowState == DataRowState.Added)
                {
                    entity.Insert();
                }
                else
                {
                    entity.UpdateByKey();
                }
            }
        }
    }

    /// <summary>客户资料</summary>
    public class KcCustomerUCL : KcTableUCL
    {
        public KcCustomerUCL() : base("kc_customer", true, "code", "name", "contact", "mobile", "phone", "address", "zip", "remark") { }
    }

    /// <summary>
    /// 供应商资料：表结构里没有单独的供应商表，与客户同存于 kc_customer，以 sysInfo 为“供应商”区分
    /// </summary>
    public class KcProviderUCL : KcTableUCL
    {
        public KcProviderUCL() : base("kc_customer", true, "code", "name", "contact", "mobile", "phone", "address", "sysInfo", "remark") { }
    }

    /// <summary>仓库资料</summary>
    public class KcWarehouseUCL : KcTableUCL
    {
        public KcWarehouseUCL() : base("kc_warehouse", false, "name") { }

        /// <summary>MainUCL 把它放进标签页后才取数</summary>
        public void init()
        {
            RefreshData();
        }
    }

    /// <summary>员工资料</summary>
    public class KcEmployeeUCL : KcTableUCL
    {
        public KcEmployeeUCL() : base("kc_employee", true, "name") { }
    }

    /// <summary>商品资料（库存数由单据审核改变，这里只读）</summary>
    public class ItemManageUCL : KcTableUCL
    {
        public ItemManageUCL() : base("kc_item2", true, "code", "name", "barCode", "brandName", "costPrice", "standardPurchasePrice", "standardSalePrice", "lowestNums", "highestNums", "remark") { }
    }

    /// <summary>基础信息：品牌</summary>
    public class KcBaseInfoUCL : KcTableUCL
    {
        public KcBaseInfoUCL() : base("kc_brand", true, "code", "name", "remark") { }
    }

    /// <summary>系统参数：单据编码规则</summary>
    public class SysParameterUCL : KcTableUCL
    {
        public SysParameterUCL() : base("kc_codeRule", true, "name", "prefix", "suffixSize", "remark") { }
    }
}
