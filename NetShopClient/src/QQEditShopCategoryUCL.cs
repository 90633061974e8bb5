/*
 * Lets the user pick shop custom categories for a batch of products from a checkbox tree, then
 * writes the choice onto each entity. The constructor and Reset build the tree from the category
 * table that ChooseShopSortController returns for shopid, starting at parentId 0. Only leaf
 * categories show a checkbox. TrySave collects the checked leaves through GetSelectedShopSortsInfo
 * and turns them into a delimited id string and a name string. The id -1 stands for uncategorized
 * and leaves both strings null. tvShopSorts_AfterCheck keeps the last root node's check exclusive
 * of the other roots' selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.Common;
using DataUtil;

namespace NetShop.Client
{
    public partial class QQEditShopCategoryUCL : BaseUC,IBatchEditCommonUCL
    {
        #region 自定义变量、属性

        private IList<EntityCustom> selectList;

        private CheckProductOfObdeVio checkProduct;

        /// <summary>
        /// Shop whose categories fill the tree; it is queried again on every Reset.
        /// </summary>
        private int shopid;

        private ChooseShopSortController chooseShopSortController;

        #endregion

        #region 构造函数及初始化相关

        public QQEditShopCategoryUCL(int shopid)
            : base()
        {
            InitializeComponent();
            // Must be set before InitialTreeView, which loads categories by this id.
            this.shopid = shopid;
            this.chooseShopSortController = new ChooseShopSortController();
            this.checkProduct = new CheckProductOfObdeVio();

            this.tvShopSorts.Tag = new Control[] { this.tvShopSorts };
            InitialTreeView();
            this.tvShopSorts.ExpandAll();
        }

        /// <summary>
        /// 初始化tvShopSorts
        /// </summary>
        private void InitialTreeView()
        {
            // Clearing first lets Reset rebuild without duplicating nodes, and it drops every
            // check made so far.
            this.tvShopSorts.Nodes.Clear();
            DataTable dtShopSort = this.chooseShopSortController.GetShopSortDt(shopid);

            //递归方式生成节点
            AddChildNode(null, dtShopSort, 0);
        }

        /// <summary>
        /// Adds a node for each row whose parentId matches, under node or as a root when node is
        /// null, and stores the row id in Tag. For example, rows (1, parent 0), (2, parent 1) give
        /// root 1 holding child 2.
        /// </summary>
        public void AddChildNode(MyStateTreeNode node, DataTable dtShopSort, int parentId)
        {
            int shopSortId = 0;
            string shopSortName = string.Empty;

            DataRow[] drsp = null;
            MyStateTreeNode childNode = null;


            drsp = dtShopSort.Select(string.Format("parentId={0}", parentId));
            foreach (DataRow drItem in drsp)
            {
                childNode = new MyStateTreeNode();

                shopSortId = DataConvert.ToInt(drItem["id"]);
                shopSortName = drItem["sortName"].ToString();

                childNode.Text = shopSortName;
                childNode.Tag = shopSortId;
                childNode.IsContainer = true;

                DataRow[] childRecords;
                // The table is filtered again for every row, so each category costs one scan of
                // the whole table.
                childRecords = dtShopSort.Select(string.Format("parentId={0}", shopSortId));
                // A parent's checkbox is hidden and its subtree is built before it is attached, so
                // only leaves can be checked.
                if (childRecords.Length > 0)//有子节点
                {

                    childNode.CheckboxVisible = false;
                    AddChildNode(childNode, dtShopSort, shopSortId);
                }
                else
                {//没有子节点的就是末节点
                    childNode.CheckboxVisible = true;
                }

                if (node == null)
                {
                    tvShopSorts.Nodes.Add(childNode);
                }
                else
                {
                    node.Nodes.Add(childNode);
                }
            }

        }

        /// <summary>
        /// Reacts only to checks. Checking the last root clears the other roots' selections.
        /// Checking anything else unchecks that last root.
        /// </summary>
        private void tvShopSorts_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int count = this.tvShopSorts.Nodes.Count;
            if (e.Node.Checked)
            {
                TreeNode tn = this.tvShopSorts.Nodes[count - 1];//获取最后一个
                if (e.Node == tn)//最后一个
                {
                    //取消其他一级分类及其子节点的选中状态
                    TreeNode otherNode = null;
                    // ExitCheck clears only direct children of each root, not deeper levels.
                    for (int i = 0; i < count - 1; i++)
                    {
                        otherNode = this.tvShopSorts.Nodes[i];
                        ExitCheck(otherNode);
                    }
                    return;
                }
                //取消最后一个节点选中
                if (tn.Checked)
                {
                    // Setting Checked raises AfterCheck again with Checked false, and the guard
                    // above ignores it, so this does not recurse.
                    tn.Checked = false;
                }
            }
        }

        /// <summary>
        /// 退出分类节点的子节点选中状态
        /// </summary>
        /// <param name="node"></param>
        private void ExitCheck(TreeNode node)
        {
            // A root with children has its direct children unchecked. A childless root is
            // unchecked itself.
            if (node.Nodes.Count > 0)
            {

                TreeNodeCollection childNodes = null;
                childNodes = node.Nodes;
                //根节点下的同级节点的子节点
                foreach (MyStateTreeNode child in childNodes)
                {
                    //取消该节点下子节点的选中状态
                    if (child.Checked)
                    {
                        child.Checked = false;
                    }
                }
            }
            else//根节点下的同级节点
            {
                if (((MyStateTreeNode)node).Checked)
                {
                    node.Checked = false;
                }

            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Starts from the roots when node is null and recurses depth-first. Only childless nodes
        /// in the Checked state are recorded, keyed by the int in Tag.
        /// </summary>
        public void GetSelectedShopSortsInfo(MyStateTreeNode node, ref Dictionary<int, string> dicShopSortIdAndName)
        {
            TreeNodeCollection childNodes = null;
            if (node == null)
            {
                childNodes = tvShopSorts.Nodes;
            }
            else
            {
                childNodes = node.Nodes;
                //是selectedNode
                if (childNodes.Count == 0 && node.CheckState == CheckState.Checked)
                {
                    // Dictionary.Add throws if two checked leaves carry the same id.
                    dicShopSortIdAndName.Add(DataConvert.ToInt(node.Tag), node.Text);
                    return;
                }
            }

            foreach (MyStateTreeNode child in childNodes)
            {
                GetSelectedShopSortsInfo(child, ref dicShopSortIdAndName);
            }

        }
        #endregion

        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            Dictionary<int, string> dicShopSortIdAndName = new Dictionary<int, string>();
            GetSelectedShopSortsInfo(null, ref dicShopSortIdAndName);

            // An empty selection fails every entity. Choosing -1 along with other categories needs
            // confirmation, and confirming keeps only -1.
            if (dicShopSortIdAndName.Count == 0)//所选节点为空
            {
                checkResult = "请勾选一个或多个自定义分类";
            }
            else if (dicShopSortIdAndName.Count > 1 && dicShopSortIdAndName.ContainsKey(-1))
            {
                DialogResult dr = MessageBox.Show("当你选择“未分类”时，商品将不再分类，你确定不再分类吗？", "提示",
                         MessageBoxButtons.OKCancel,
                         MessageBoxIcon.Question);
                if (dr != System.Windows.Forms.DialogResult.OK)
                {
                    // On cancel, checkResult stays empty, no id is marked failed, and the entities
                    // are left untouched.
                    return;
                }
                dicShopSortIdAndName = new Dictionary<int, string>();
                dicShopSortIdAndName.Add(-1, "未分类");
            }
            string shopSortIdsString = null;
            string shopSortNamesString = null;

            // Keys and values enumerate in matching order, so ids and names line up. Ids {3,7}
            // give ",3,7" here and ",3,7," after the next step. By this point -1 can only be the
            // sole key, and it leaves the string null.
            foreach (int shopSortId in dicShopSortIdAndName.Keys)
            {
                if (shopSortId == -1)
                {
                    shopSortIdsString = null;
                    break;
                }
                shopSortIdsString += "," + shopSortId.ToString();
            }
            if (!string.IsNullOrEmpty(shopSortIdsString))
            {
                // The leading and trailing commas wrap every id, e.g. ",3,7,".
                shopSortIdsString += ",";
            }

            // Names are joined without outer commas, e.g. "A,B".
            foreach (string shopSortName in dicShopSortIdAndName.Values)
            {
                if (string.IsNullOrEmpty(shopSortNamesString))
                {
                    shopSortNamesString = shopSortName;
                }
                else
                {
                    shopSortNamesString = shopSortNamesString + "," + shopSortName;
                }
            }
            // For uncategorized, the names are nulled too, so both fields are cleared on success.
            if (string.IsNullOrEmpty(shopSortIdsString))
            {
                shopSortNamesString = null;
            }

            foreach (EntityCustom item in lstNewBatchEditInfo)
            {
                // After a failure, both fields get DBNull.Value instead of the null that a
                // successful uncategorized choice writes.
                if (!string.IsNullOrEmpty(checkResult))
                {
                    lstCheckFailIds.Add(item.GetInt("id"));
                    item["shopSortNames"] = DBNull.Value;
                    item["shopSortIds"] = DBNull.Value;
                    continue;
                }
                item["shopSortNames"] = shopSortNamesString;
                item["shopSortIds"] = shopSortIdsString;
            }
        }

        public void Reset()
        {
            // Rebuilding reloads the categories and discards all checks.
            InitialTreeView();
            this.tvShopSorts.ExpandAll();
        }

    }
}
