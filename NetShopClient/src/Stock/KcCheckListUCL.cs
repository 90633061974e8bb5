/*
 * A list page for one type of stock document, built on StockGridUCL. Every button acts on the
 * selected row's id and does nothing when SelectedId is 0. New, modify and double-click open
 * AddOrEditCheckForm with the page's type and title, and every action ends by reloading the list.
 * The subclasses only choose the type and title.
 */
using System.Data;
using System.Windows.Forms;
using NetShop.Stock.Controller;
using NetShop.Stock.DTO;

namespace NetShop.Stock.Client
{
    /// <summary>
    /// 某类进销存单据的列表：新建、修改、审核、删除、刷新
    /// </summary>
    public class KcCheckListUCL : StockGridUCL
    {
        private readonly StockCheckController controller = new StockCheckController();
        private readonly StockCheckTypeEnum checkType;
        private readonly string title;

        public KcCheckListUCL(StockCheckTypeEnum checkType, string title)
        {
            this.checkType = checkType;
            this.title = title;
            AddButton("新建", delegate { Open(0, string.Empty); });
            // Modify and double-click also read the row's code column for the form title, so the
            // list data must contain code as well as id.
            AddButton("修改", delegate { if (SelectedId > 0) { Open(SelectedId, grid.CurrentRow.Cells["code"].Value + ""); } });
            AddButton("审核", delegate { if (SelectedId > 0) { controller.Check(SelectedId); RefreshData(); } });
            AddButton("删除", delegate
            {
                // Delete asks for confirmation first, with the page title as the caption.
                if (SelectedId > 0 && MessageBox.Show("删除所选的未审核单据？", title, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    controller.Delete(SelectedId);
                    RefreshData();
                }
            });
            AddButton("刷新", delegate { RefreshData(); });
            grid.CellDoubleClick += delegate { if (SelectedId > 0) { Open(SelectedId, grid.CurrentRow.Cells["code"].Value + ""); } };
        }

        private void Open(int id, string code)
        {
            // The form is modal and disposed on close. The list is reloaded afterwards whatever
            // the dialog result, since the form may have saved before it was closed.
            using (AddOrEditCheckForm form = new AddOrEditCheckForm(checkType, title, id, code))
            {
                form.ShowDialog(this);
            }
            RefreshData();
        }

        /// <summary>
        /// The rows come only from the controller, filtered by this page's type.
        /// </summary>
        protected override DataTable GetData()
        {
            return controller.GetList(checkType);
        }
    }

    /// <summary>采购订单</summary>
    public class KcPurchaseUCL : KcCheckListUCL
    {
        public KcPurchaseUCL() : base(StockCheckTypeEnum.Purchase, "采购订单") { }
    }

    /// <summary>采购入库（验收）</summary>
    public class KcPurchaseCheckUCL : KcCheckListUCL
    {
        public KcPurchaseCheckUCL() : base(StockCheckTypeEnum.PurchaseCheckIn, "采购入库单") { }
    }

    /// <summary>采购退货出库</summary>
    public class KcPurchaseReturnUCL : KcCheckListUCL
    {
        public KcPurchaseReturnUCL() : base(StockCheckTypeEnum.PurchaseCheckOut, "采购退货单") { }
    }

    /// <summary>销售发货出库</summary>
    public class kcSaleCheckUCL : KcCheckListUCL
    {
        public kcSaleCheckUCL() : base(StockCheckTypeEnum.SaleCheckOut, "销售出库单") { }
    }

    /// <summary>销售退货入库</summary>
    public class KcSaleReturnUCL : KcCheckListUCL
    {
        public KcSaleReturnUCL() : base(StockCheckTypeEnum.SaleCheckIn, "退货入库单") { }
    }

    /// <summary>库存调整（明细数量为增减数）</summary>
    public class StockAdjustUCL : KcCheckListUCL
    {
        public StockAdjustUCL() : base(StockCheckTypeEnum.StockAdjust, "库存调整单") { }
    }

    /// <summary>库存盘点（明细数量为盘点数）</summary>
    public class StockTakeUCL : KcCheckListUCL
    {
        public StockTakeUCL() : base(StockCheckTypeEnum.StockTake, "盘点单") { }
    }
}
