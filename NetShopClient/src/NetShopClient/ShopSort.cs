/*
 * Loads a shop's custom categories from sys_shopSort into a checkable two-level tree, ticks the
 * ones already linked to a product in prd_shopSort, and writes the ticked set back. Initial must
 * run first: it stores shopId, which LoadShopSort checks and which the node-to-entity mapping and
 * the AfterCheck shop lookup use. Each node's Name is "node_" plus the row id, and the load and
 * save paths get the id back by splitting on the underscore. SaveShopSort replaces the product's
 * rows with one per ticked node and returns the ids wrapped in commas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataUtil;

namespace NetShopClient
{
    public partial class ShopSort : UserControl
    {
        /// <summary>
        /// Set only by Initial; zero means the control has not been initialised.
        /// </summary>
        private int shopId;
        /// <summary>
        /// Set by LoadShopSort and copied into each entity built from a node; SaveShopSort then
        /// overwrites it with its own argument.
        /// </summary>
        private int productId;

        public ShopSort()
        {
            InitializeComponent();
        }

        public int ShopId
        {
            get { return shopId; }
        }

        /// <summary>
        /// 按店铺加载自定义分类树
        /// </summary>
        public void Initial(int shopId)
        {
            if (shopId <= 0)
            {
                throw new Exception("初始化商品自定义分类控件的参数不能为空");
            }
            this.shopId = shopId;
            // Only rows of this shop that are not marked deleted are read.
            string sql = "select * from sys_shopSort where shopId=" + shopId + " and isDelete=0";
            DataTable sortTable = DbUtil.FindDtBySql(sql);
            // The tree holds two levels: top rows have sortLevels=1 and children are matched by
            // parentId, so rows below a child are never added.
            DataRow[] topRows = sortTable.Select("sortLevels=1");
            // Existing nodes are not cleared, so a second call adds the categories again.
            shopSortTree.BeginUpdate();
            foreach (DataRow topRow in topRows)
            {
                TreeNode topNode = new TreeNode();
                topNode.Name = "node_" + topRow["id"].ToString();
                topNode.Text = topRow["sortName"].ToString();
                DataRow[] childRows = sortTable.Select("parentId=" + topRow["id"].ToString());
                foreach (DataRow childRow in childRows)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Name = "node_" + childRow["id"].ToString();
                    childNode.Text = childRow["sortName"].ToString();
                    topNode.Nodes.Add(childNode);
                }
                shopSortTree.Nodes.Add(topNode);
            }
            shopSortTree.EndUpdate();
        }

        /// <summary>
        /// 勾选商品已有的自定义分类
        /// </summary>
        public void LoadShopSort(int productId)
        {
            if (shopId <= 0)
            {
                throw new Exception("自定义分类控件未初始化");
            }
            // Stored before the check, so a non-positive id returns with nothing ticked and later
            // saves build entities with that id until SaveShopSort replaces it.
            this.productId = productId;
            if (productId <= 0)
            {
                return;
            }
            string sql = "select shopSortId from prd_shopSort where shopId=" + shopId + " and productId=" + this.productId;
            DataTable selectedTable = DbUtil.FindDtBySql(sql);
            foreach (TreeNode topNode in shopSortTree.Nodes)
            {
                // For "node_12" the split gives "12", which is matched against shopSortId.
                string sortId = topNode.Name.Split('_')[1];
                if (selectedTable.Select("shopSortId=" + sortId).Length > 0)
                {
                    // Setting Checked raises AfterCheck, so the same tick rules apply here as for
                    // clicks.
                    topNode.Checked = true;
                }
                foreach (TreeNode childNode in topNode.Nodes)
                {
                    sortId = childNode.Name.Split('_')[1];
                    if (selectedTable.Select("shopSortId=" + sortId).Length > 0)
                    {
                        childNode.Checked = true;
                        // The parent is expanded so a ticked child is visible.
                        topNode.Expand();
                    }
                }
            }
        }

        private Entity GetShopSortEntityFromNode(TreeNode node)
        {
            Entity entity = new Entity("prd_shopSort");
            entity["shopId"] = shopId;
            entity["productId"] = productId;
            entity["shopSortId"] = node.Name.Split('_')[1];
            entity["shopSort"] = node.Text;
            entity["modifyTime"] = DateTime.Now;
            return entity;
        }

        private IList<Entity> GetSelectedShopSort()
        {
            IList<Entity> selected = new List<Entity>();
            foreach (TreeNode topNode in shopSortTree.Nodes)
            {
                if (topNode.Checked)
                {
                    // Parents are added before their own children, in tree order.
                    selected.Add(GetShopSortEntityFromNode(topNode));
                }
                foreach (TreeNode childNode in topNode.Nodes)
                {
                    if (childNode.Checked)
                    {
                        selected.Add(GetShopSortEntityFromNode(childNode));
                    }
                }
            }
            return selected;
        }

        /// <summary>
        /// 保存商品的自定义分类,返回以逗号分隔的分类编号
        /// </summary>
        public string SaveShopSort(IDbHelper dbHelper, int shopId, int productId)
        {
            if (dbHelper == null || shopId <= 0 || productId <= 0)
            {
                throw new Exception("保存商品自定义分类时,参数无效");
            }
            Entity shopSortEntity = new Entity("prd_shopSort", dbHelper);
            // Deleting first makes the save replace the whole set; with nothing ticked the product
            // keeps no rows and the method returns null.
            shopSortEntity.DeleteByWhere(string.Format("shopId={0} and productId={1}", shopId, productId));
            string sortIds = null;
            foreach (Entity entity in GetSelectedShopSort())
            {
                if (sortIds == null)
                {
                    // For ticked ids 5 and 9 this builds ",5", then ",5,9", and the final step
                    // gives ",5,9,".
                    sortIds = "," + entity.GetString("shopSortId");
                }
                else
                {
                    sortIds = sortIds + "," + entity.GetString("shopSortId");
                }
                entity.DbHelper = dbHelper;
                // The argument replaces the stored productId, so a new product can be saved after
                // LoadShopSort was given zero.
                entity.SetValue("productId", productId);
                entity.Insert();
            }
            if (!string.IsNullOrEmpty(sortIds) && !sortIds.EndsWith(","))
            {
                sortIds += ",";
            }
            return sortIds;
        }

        private void shopSortTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The shop row is read on every tick change to choose which rule applies.
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            if (shop.GetInt("sysId") != 3)
            {
                // Outside sysId 3 only leaf nodes stay ticked. Unticking here fires AfterCheck
                // again, which hides the label, then this call shows it, so it ends visible.
                if (e.Node.Nodes.Count > 0 && e.Node.Checked)
                {
                    e.Node.Checked = false;
                    lblInfo.Visible = true;
                    return;
                }
                lblInfo.Visible = false;
                return;
            }
            lblInfo.Visible = false;
            // In sysId 3 a node and its relatives exclude each other: ticking a parent unticks its
            // children and ticking a child unticks its parent; those nested events carry Checked
            // false and change nothing more.
            if (e.Node.Checked)
            {
                foreach (TreeNode childNode in e.Node.Nodes)
                {
                    childNode.Checked = false;
                }
                if (e.Node.Parent != null)
                {
                    e.Node.Parent.Checked = false;
                }
            }
        }
    }
}
