/*
 * Batch-edit panel that shows one shop's custom categories as a checkbox tree and writes the
 * chosen categories onto every product being edited. The constructor loads the category table for
 * shopid and builds the tree through recursive AddChildNode calls, where only leaves get
 * checkboxes. AfterCheck keeps the last top-level node exclusive of the others,
 * GetSelectedShopSortsInfo gathers checked leaves, and TrySave turns them into comma strings
 * stamped on each entity. Reset rebuilds the tree, which drops every check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改店铺自定义分类界面。
    /// </summary>
    public partial class EditShopCategoryUCL : BaseUC, IBatchEditCommonUCL
    {
        private IList<EntityCustom> selectList;
        private ICheckProduct checkProduct;
        private int shopid;
        private ChooseShopSortController chooseShopSortController;

        public EditShopCategoryUCL(NetShopEngine.SysInfoEnum sysInfo, int shopid)
        {
            InitializeComponent();
            this.shopid = shopid;
            chooseShopSortController = new ChooseShopSortController();
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
            tvShopSorts.Tag = new Control[] { tvShopSorts };
            InitialTreeView();
            tvShopSorts.ExpandAll();
        }

        /// <summary>
        /// 加载店铺分类树
        /// </summary>
        private void InitialTreeView()
        {
            tvShopSorts.Nodes.Clear();
            DataTable dtShopSort = chooseShopSortController.GetShopSortDt(shopid);
            AddChildNode(null, dtShopSort, 0);
        }

        /// <summary>
        /// 递归添加子分类节点
        /// </summary>
        public void AddChildNode(MyStateTreeNode node, DataTable dtShopSort, int parentId)
        {
            int sortId = 0;
            string sortName = string.Empty;
            DataRow[] rows = null;
            MyStateTreeNode childNode = null;
            // The filter is a DataTable expression, so parentId 0 selects the root categories;
            // rows must carry id, sortName and parentId columns.
            rows = dtShopSort.Select(string.Format("parentId={0}", parentId));
            DataRow[] subRows;
            foreach (DataRow row in rows)
            {
                childNode = new MyStateTreeNode();
                sortId = DataConvert.ToInt(row["id"]);
                sortName = row["sortName"].ToString();
                childNode.Text = sortName;
                childNode.Tag = sortId;
                childNode.IsContainer = true;
                subRows = dtShopSort.Select(string.Format("parentId={0}", sortId));
                // A category with children gets no checkbox and is filled in by recursion before
                // being attached, so only leaves can be chosen.
                if (subRows.Length > 0)
                {
                    childNode.CheckboxVisible = false;
                    AddChildNode(childNode, dtShopSort, sortId);
                }
                else
                {
                    childNode.CheckboxVisible = true;
                }
                if (node == null)
                    tvShopSorts.Nodes.Add(childNode);
                else
                    node.Nodes.Add(childNode);
            }
        }

        /// <summary>
        /// 最后一个节点与其它节点互斥勾选
        /// </summary>
        private void tvShopSorts_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int count = tvShopSorts.Nodes.Count;
            // Checking the last top-level node clears the other top-level nodes; checking any
            // other node unchecks the last one. The unchecks raise AfterCheck again, but with
            // Checked false nothing happens, so there is no loop.
            if (e.Node.Checked)
            {
                TreeNode lastNode = tvShopSorts.Nodes[count - 1];
                if (e.Node == lastNode)
                {
                    TreeNode otherNode = null;
                    for (int i = 0; i < count - 1; i++)
                    {
                        otherNode = tvShopSorts.Nodes[i];
                        ExitCheck(otherNode);
                    }
                    return;
                }
                if (lastNode.Checked)
                    lastNode.Checked = false;
            }
        }

        /// <summary>
        /// 取消节点的勾选
        /// </summary>
        private void ExitCheck(TreeNode node)
        {
            // Clears only the direct children of a node that has children, or the node itself if
            // it is a leaf; deeper descendants keep their state.
            if (node.Nodes.Count > 0)
            {
                TreeNodeCollection childNodes = null;
                childNodes = node.Nodes;
                foreach (MyStateTreeNode childNode in childNodes)
                {
                    if (childNode.Checked)
                        childNode.Checked = false;
                }
            }
            else if (((MyStateTreeNode)node).Checked)
            {
                node.Checked = false;
            }
        }

        /// <summary>
        /// 获取勾选的店铺分类编号和名称
        /// </summary>
        public void GetSelectedShopSortsInfo(MyStateTreeNode node, ref Dictionary<int, string> dicShopSortIdAndName)
        {
            TreeNodeCollection childNodes = null;
            // A null node starts the walk at the tree roots; below that, only a childless node
            // whose CheckState is Checked is recorded, keyed by the id held in its Tag.
            if (node == null)
            {
                childNodes = tvShopSorts.Nodes;
            }
            else
            {
                childNodes = node.Nodes;
                if (childNodes.Count == 0 && node.CheckState == CheckState.Checked)
                {
                    dicShopSortIdAndName.Add(DataConvert.ToInt(node.Tag), node.Text);
                    return;
                }
            }
            foreach (MyStateTreeNode childNode in childNodes)
            {
                GetSelectedShopSortsInfo(childNode, ref dicShopSortIdAndName);
            }
        }

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            Dictionary<int, string> dicShopSorts = new Dictionary<int, string>();
            GetSelectedShopSortsInfo(null, ref dicShopSorts);
            DialogResult result;
            // With nothing checked, checkResult is set, so the loop at the end marks every item
            // failed and nulls its category fields.
            if (dicShopSorts.Count == 0)
            {
                checkResult = "请勾选一个或多个自定义分类";
            }
            else if (dicShopSorts.Count > 1 && dicShopSorts.ContainsKey(-1))
            {
                result = MessageBox.Show("当你选择“未分类”时，商品将不再分类，你确定不再分类吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result != DialogResult.OK)
                    return;
                dicShopSorts = new Dictionary<int, string>();
                dicShopSorts.Add(-1, "未分类");
            }
            string shopSortIds = null;
            string shopSortNames = null;
            // Ids build up as ",3,7" and get a trailing comma below, giving ",3,7,"; meeting -1
            // resets the ids to null.
            foreach (int id in dicShopSorts.Keys)
            {
                if (id == -1)
                {
                    shopSortIds = null;
                    break;
                }
                shopSortIds = shopSortIds + "," + id.ToString();
            }
            if (!string.IsNullOrEmpty(shopSortIds))
                shopSortIds += ",";
            // Names join without a leading comma, e.g. ids 3 and 7 named "Shoes" and "Bags" give
            // "Shoes,Bags".
            foreach (string name in dicShopSorts.Values)
            {
                if (string.IsNullOrEmpty(shopSortNames))
                    shopSortNames = name;
                else
                    shopSortNames = shopSortNames + "," + name;
            }
            // When the ids are empty (the -1 case), names are cleared too, so both fields are
            // written as null.
            if (string.IsNullOrEmpty(shopSortIds))
                shopSortNames = null;
            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                // checkResult is set only when nothing was checked, so either every item fails or
                // every item gets the same values.
                if (!string.IsNullOrEmpty(checkResult))
                {
                    lstCheckFailIds.Add(item.GetInt("id"));
                    item["shopSortNames"] = DBNull.Value;
                    item["shopSortIds"] = DBNull.Value;
                }
                else
                {
                    item["shopSortNames"] = shopSortNames;
                    item["shopSortIds"] = shopSortIds;
                }
            }
        }

        public void Reset()
        {
            InitialTreeView();
            tvShopSorts.ExpandAll();
        }
    }
}
