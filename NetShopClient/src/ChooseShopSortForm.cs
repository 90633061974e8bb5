/*
 * Shows a dialog where the user ticks shop sorts in a tree built from a table of id, parentId and
 * sortName rows, and on OK returns the chosen ids and names through the form's Tag. Rows with
 * parentId 0 become root nodes, and only leaf nodes get a checkbox. The last root node is an
 * exclusive choice: ticking it unticks the others, and ticking any other node unticks it. The
 * autoCheck flag is shared by the preselection code and the AfterCheck handler so that check
 * changes made in code do not re-enter that handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ChooseShopSortForm : NetShop.Client.BaseForm
    {
        private ChooseShopSortController chooseShopSortController;

        public ChooseShopSortForm(int shopId)
        {
            // InitializeComponent must run first because it creates tvShopSorts, which
            // InitializeTreeView fills.
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            chooseShopSortController = new ChooseShopSortController();
            InitializeTreeView(shopId);
            tvShopSorts.ExpandAll();
        }

        public ChooseShopSortForm(int shopId,string shopSortIds)
        {
            InitializeComponent();

            chooseShopSortController = new ChooseShopSortController();

            InitializeTreeView(shopId);
            // Preselection runs after the tree is built because it searches the existing nodes by
            // their Tag.
            SelectTreeNodeByShopSortIds(shopSortIds);

            tvShopSorts.ExpandAll();
        }

        public void InitializeTreeView(int shopId)
        { 
            // Clearing first lets the tree be rebuilt without duplicating nodes.
            tvShopSorts.Nodes.Clear(); 
            DataTable dtShopSort = chooseShopSortController.GetShopSortDt(shopId);

            // The walk starts at parentId 0, so only rows reachable from a parentId 0 row are
            // shown.
            AddChildNode(null, dtShopSort, 0);
        }

        /// <summary>
        /// Adds a node for each row whose parentId equals parentId, either under node or at the
        /// tree root when node is null, and recurses depth-first into each row's children. For rows
        /// 1 (parent 0), 2 (parent 1) and 3 (parent 0), nodes 1 and 3 become roots and node 2
        /// becomes a child of 1.
        /// </summary>
        public  void AddChildNode(MyStateTreeNode node, DataTable dtShopSort, int  parentId)
        {
            int id= 0;
            string sortName = string.Empty;
            DataRow[] drs = null;
            MyStateTreeNode newNode = null;

            drs = dtShopSort.Select(string.Format("parentId={0}", parentId));

            foreach (DataRow dr in drs)
            {
                newNode = new MyStateTreeNode();
                id = DataConvert.ToInt(dr["id"]);
                sortName = dr["sortName"].ToString();
                newNode.Text = sortName;
                newNode.Tag = id;
                newNode.IsContainer = true;

                // A second query checks whether this row has children. If it does, the node gets
                // no checkbox and is filled before it is attached, so only leaves can be ticked.
                DataRow[] drTmp = dtShopSort.Select(string.Format("parentId={0}", id));
                if (drTmp.Length > 0)
                {
                    newNode.CheckboxVisible = false;
                    AddChildNode(newNode, dtShopSort, id);
                }
                else
                {
                    newNode.CheckboxVisible = true;
                }
                if (node == null)
                {
                    this.tvShopSorts.Nodes.Add(newNode);
                }
                else
                { 
                    node.Nodes.Add(newNode);
                }
            }
        }


        private void SelectTreeNodeByShopSortIds(string shopSortIds)
        {
            // Raising autoCheck stops tvShopSorts_AfterCheck from unticking other nodes while
            // these checks are set.
            autoCheck = true;
            int count = tvShopSorts.Nodes.Count;
            if (string.IsNullOrEmpty(shopSortIds))
            {
                // When no ids are given, the last root node is ticked as the default.
                tvShopSorts.Nodes[count - 1].Checked = true;
            }
            else
            {
                // Wrapping the list in commas makes each id match only as a whole. For "3,12" the
                // text becomes ",3,12,", so a node tagged 12 matches ",12," while a node tagged 1
                // finds no ",1,".
                shopSortIds = "," + shopSortIds + ",";
                string strTmpId = string.Empty;
                // This gathers every node at any depth.
                List<TreeNode> NodeArray = new List<TreeNode>();
                CollectNodes(this.tvShopSorts.Nodes, NodeArray);
                foreach (TreeNode node in NodeArray)
                {
                    strTmpId = DataConvert.ToString(node.Tag);
                    if (shopSortIds.IndexOf("," + strTmpId + ",") >= 0)
                    {
                        node.Checked = true;
                    }
                }
            }
            autoCheck = false;
        }

        private void CollectNodes(TreeNodeCollection nodes, List<TreeNode> result)
        {
            foreach (TreeNode node in nodes)
            {
                result.Add(node);
                CollectNodes(node.Nodes, result);
            }
        }

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The configured URL gets a secId parameter holding the current user's Sequence,
                // and the browser opens only when the result is not empty. Any failure is logged
                // and reported in a message box.
                string url = OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "CannotFindCustomCatalog");
                url = UrlUtil.AddParmToUrl(url, "secId", OperateUtil.LoginOnLine.CurLoginUser.Sequence);
                if (!string.IsNullOrEmpty(url))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch(Exception ex)
            {
                ExceptionLog.WriteLog("打开找不到自定义分类页面失败："+ex.Message);
                MessageBox.Show("打开找不到自定义分类页面失败!");
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Dictionary<int, string> dicShopSortIdAndName = new Dictionary<int, string>();

            // Only checked leaf nodes are collected, keyed by their Tag id with their Text as the
            // value.
            GetSelectedShopSortsInfo(null, ref dicShopSortIdAndName);
            if (dicShopSortIdAndName.Count == 0)
            {
                MessageBox.Show("请勾选一个或多个自定义分类", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if(dicShopSortIdAndName.Count > 1 && dicShopSortIdAndName.ContainsKey(-1))
            {
                // When the entry keyed -1 is picked together with others, the user must confirm,
                // and the result is then reduced to that single entry.
                DialogResult result = MessageBox.Show("当你选择“未分类”时，商品将不再分类，你确定不再分类吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result != DialogResult.OK) {
                    return;
                }
                dicShopSortIdAndName = new Dictionary<int, string>();
                dicShopSortIdAndName.Add(-1,"未分类");
            }

            // The caller reads the selection from Tag after the dialog returns OK. Setting
            // DialogResult closes a modal form.
            this.Tag = dicShopSortIdAndName;

            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Walks the tree depth-first, starting from the roots when node is null. A node with no
        /// children is added only when its CheckState is Checked, and nodes that have children just
        /// pass the walk on to them.
        /// </summary>
        public void GetSelectedShopSortsInfo(MyStateTreeNode node, ref Dictionary<int, string> dicShopSortIdAndName)
        {
            TreeNodeCollection NodeArray = null;
            if (node == null)
            {
                NodeArray = this.tvShopSorts.Nodes;
            }
            else
            {
                NodeArray = node.Nodes;
                if (NodeArray.Count == 0 && node.CheckState == CheckState.Checked)
                {
                    dicShopSortIdAndName.Add(DataConvert.ToInt(node.Tag), node.Text);
                    return;
                }
            }
            foreach (MyStateTreeNode tNode in NodeArray)
            {
                GetSelectedShopSortsInfo(tNode, ref dicShopSortIdAndName);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Stays true while checks are changed in code, so that AfterCheck ignores those changes.
        /// </summary>
        bool autoCheck = false;
        private void tvShopSorts_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (autoCheck) return;
            autoCheck = true;
            int count = tvShopSorts.Nodes.Count;
            // Unticking needs no follow-up. Only a tick enforces the exclusion between the last
            // root node and the rest.
            if (e.Node.Checked)
            {
                TreeNode noneNode = tvShopSorts.Nodes[count - 1];
                if (e.Node == noneNode)
                {
                    TreeNode tmpNode = null;
                    for (int i = 0; i < count - 1; i++)
                    { 
                        tmpNode = tvShopSorts.Nodes[i];
                        ExitCheck(tmpNode);
                    }
                }
                else
                {
                    if(noneNode.Checked) noneNode.Checked = false;
                }
            }

            autoCheck = false;
        }

        /// <summary>
        /// Unticks the direct children of a node that has children, or the node itself when it has
        /// none.
        /// </summary>
        private void ExitCheck(TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                TreeNodeCollection NodeArray = null;
                NodeArray = node.Nodes;
                foreach (MyStateTreeNode tNode in NodeArray)
                {
                    if (tNode.Checked)
                    {
                        tNode.Checked = false;
                    }
                }
            }
            else
            {
                if (((MyStateTreeNode)node).Checked)
                {
                    node.Checked = false;
                }
            }
        }
    }
}
