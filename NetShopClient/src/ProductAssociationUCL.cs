/*
 * Shows a read-only grid of the products associated with one item, using ProductListController for
 * every data read. Initial and AddRelativeProduct load an item, fetch its associated products by
 * id and code, and rebind the whole grid. Clicking an edit link opens the product editor, and
 * after OK the row is dropped if the product's code no longer matches the code it had before the
 * edit.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class ProductAssociationUCL : BaseUC
    {
        private ProductListController productListController;

        Entity curItem;

        int itemId;
        int shopId;
      
        /// <summary>
        /// 当前编辑的关联组合商品的数据编号，在设置时会自动加载商品Entity对象
        /// </summary>
        public int ItemId
        {
            // Only a positive id reloads curItem; zero or a negative id leaves the previously
            // loaded item in place.
            set 
            { 
                this.itemId = value;
                if (itemId > 0)
                {
                    this.curItem = productListController.GetItem(itemId);
                }
            }
        }

        public int ShopId
        {
            set { this.shopId = value; }
        }

        public ProductAssociationUCL()
        {
            this.InitializeComponent();
            productListController = new ProductListController();
        }

        /// <summary>
        /// If the item is not found the grid is not touched, so rows from an earlier call stay
        /// visible.
        /// </summary>
        public void Initial(int shopId, int sysSortId, int itemId)
        {
            this.shopId = shopId;
            this.itemId = itemId;
            curItem = this.productListController.GetItem(itemId);
            if (curItem != null)
            {
                IList<Entity> entprds = productListController.GetAssociatedPrds(itemId, curItem.GetString("code"));
                BindGrid(entprds);
            }
        }
        /// <summary>
        /// 增加的关联商品编号
        /// </summary>
        public void AddRelativeProduct(int relativeItemId)
        {
            // Ids of zero or less are ignored; otherwise the grid is replaced, not appended to,
            // because BindGrid clears it first.
            if (relativeItemId <= 0)
            {
                return;
            }
            Entity entItem = productListController.GetItem(relativeItemId);
            if (entItem != null)
            {
                IList<Entity> entprds = productListController.GetAssociatedPrds(relativeItemId, entItem.GetString("code"));
                BindGrid(entprds);
            }
        }

        /// <summary>
        /// 从数据库得到商品资料后，把关联商品绑定到Grid上面
        /// </summary>
        /// <param name="items"></param>
        private void BindGrid(IList<Entity> items)
        {
            // Clearing first means a null or empty list leaves an empty grid. Each row keeps its
            // Entity in Tag, and hidden id, sid and code cells feed the edit handler.
            this.dvAProductList.Rows.Clear();
            if (items != null && items.Count > 0)
            {
                foreach (Entity ent in items)
                {
                    int iRow = this.dvAProductList.Rows.Add();
                    DataGridViewRow grow = this.dvAProductList.Rows[iRow];
                    grow.Cells["editPro"].Value = "编辑";
                    grow.Cells["id"].Value = ent["id"];
                    grow.Cells["sid"].Value = ent.GetInt("shopId");
                    grow.Cells["shop"].Value = GetShopEntityByShopId(ent.GetInt("shopId")).GetString("name");
                    grow.Cells["productName"].Value = ent["name"];
                    grow.Cells["shopSort"].Value = ent["shopSortNames"];
                    grow.Cells["price"].Value = ent.GetDouble("price");
                    grow.Cells["nums"].Value = ent.GetInt("nums");
                    grow.Cells["code"].Value = ent.GetString("code");
                    grow.Tag = ent;
                }
                dvAProductList.SortRowHeaderIndex();
                this.dvAProductList.ClearSelection();
            }
        }
        /// <summary>
        /// Reacts only to a left click without Shift or Control held alone, on a real cell of the
        /// edit column; header clicks carry index -1 and are skipped.
        /// </summary>
        private void dvAProductList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left
                   && Control.ModifierKeys != Keys.Shift
                   && Control.ModifierKeys != Keys.Control)
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1
                    && this.dvAProductList.Columns[e.ColumnIndex].Name == "editPro")
                {
                    DataGridViewRow dwrow = this.dvAProductList.Rows[e.RowIndex];
                    int id = DataConvert.ToInt(dwrow.Cells["id"].Value);
                    int sid = DataConvert.ToInt(dwrow.Cells["sid"].Value);
                    // The code is taken before the dialog opens so it can be compared with the
                    // code reread after a successful edit.
                    string editCode = DataConvert.ToString(dwrow.Cells["code"].Value);
                    EditProductInfoForm editForm=new EditProductInfoForm ();
                    editForm.FillControl(sid, id);
                    if (editForm.ShowDialog() == DialogResult.OK)
                    {
                        Entity entSource = productListController.GetItem(id);
                        if (entSource != null)
                        {
                            string editedCode = entSource.GetString("code");
                            if (editCode != editedCode)
                            {
                                // Only this row is removed; the rest of the grid is not reloaded,
                                // so the header numbering and selection are reset by hand.
                                this.dvAProductList.Rows.Remove(dwrow);
                                dvAProductList.SortRowHeaderIndex();
                                this.dvAProductList.ClearSelection();
                            }
                        }
                    }
                }
            }
        }
        public void ClearData()
        {
            this.dvAProductList.Rows.Clear();
        }

        /// <summary>
        /// Climbs Parent links recursively and returns the first control that has no parent, which
        /// is the argument itself when it is already at the top.
        /// </summary>
        private Control GetTopParentControl(Control col)
        {
            if (col.Parent == null)
            {
                return col;
            }
            else
            {
                return GetTopParentControl(col.Parent);
            }
        }
    }
}
