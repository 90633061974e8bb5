/*
 * Lists the product categories for one system as checkable nodes in a flat tree, filters them by
 * keyword, checks the ones already linked to a shop, and limits the selection to two. The full
 * category table from SellSortController is kept in the tree's Tag. The keyword filter reads that
 * table, and BindTree rebuilds the node list while keeping checked nodes. Setting SysInfo reloads
 * the categories, setting ShopId checks that shop's categories, and the selection is read back
 * with GetCheckedItem and tested against the limit by CheckData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 商品类目类
    /// </summary>
    public partial class SellSortUC : UserControl
    {
        private SellSortController sellSortController;
        private int shopId;

        /// <summary>
        /// Defaults to 亚馬逊, so the constructors load nothing for that value; the tree fills on an
        /// explicit LoadSellSort call or when SelectSellSort finds it empty.
        /// </summary>
        private SysInfoEnum sysInfo = SysInfoEnum.亚马逊;
        /// <summary>
        /// 构造
        /// </summary>
        public SellSortUC()
        {
            InitializeComponent();
            this.sellSortController = new SellSortController();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="sysInfo">系统标志</param>
        public SellSortUC(SysInfoEnum sysInfo)
        {                        
            InitializeComponent();            
            this.sellSortController = new SellSortController();
            this.SysInfo = sysInfo;
        }

        /// <summary>
        /// 检测数据
        /// </summary>
        /// <returns></returns>
        public string CheckData()
        {
            List<DataRow> lstExistInfo = GetCheckedItem();

            // The limit is enforced only here; checking a third node in the tree is allowed and is
            // merely reported by the label.
            if (lstExistInfo.Count > 2)
            {
                return "最多只能选择2个商品类目";
            }

            return null;
        }

        /// <summary>
        /// 系统标志
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get
            {
                return this.sysInfo;
            }
            set
            {
                if (value != this.sysInfo)
                {
                    this.sysInfo = value;
                    this.LoadSellSort();
                }
            }
        }

        /// <summary>
        /// 店铺编号
        /// </summary>
        public int ShopId
        {
            get
            {
                return this.shopId;
            }
            set
            {
                // The hint text is reset on every assignment, but the shop's categories are
                // re-queried only when the id changes, so assigning the default 0 first does
                // nothing.
                lblInfo.Text = "最多选中2个商品类目";
                if (this.shopId != value)
                {
                    this.shopId = value;
                    this.SelectSellSort();
                }
            }
        }

        /// <summary>
        /// 选中已有
        /// </summary>
        private void SelectSellSort()
        {
            DataTable dt = sellSortController.GetSellSortByShopId(shopId);
            SelectSellSort(dt);
        }

        /// <summary>
        /// 选中已有
        /// </summary>
        private void SelectSellSort(DataTable dtSellSort)
        {
             //清除掉所有选择
            foreach (TreeNode item in this.shopSortTree.Nodes)
            {                
                // Unchecking a checked node raises AfterCheck, which refreshes the count label.
                item.Checked = false;
            }

            if (this.shopSortTree.Nodes.Count <= 0)
            {
                this.LoadSellSort();
            }

            //选中店铺的处理
            foreach (DataRow row in dtSellSort.Rows)
            {
                // Matches the shop row's sortId against each node's Id. Only nodes currently in
                // the tree are matched, so categories hidden by an active keyword filter stay
                // unchecked.
                foreach (TreeNode treeNode in this.shopSortTree.Nodes)
                {
                    DataRow rowTemp = treeNode.Tag as DataRow;
                    if (rowTemp != null && DataConvert.ToInt(row["sortId"]) == DataConvert.ToInt(rowTemp["Id"]))
                    {                        
                        treeNode.Checked = true;
                    }
                }
            }
        }

        internal void LoadSellSort()
        {          

            DataTable dtValue = sellSortController.GetSellSortBySysId((int)sysInfo);
            // Clear drops checked nodes too, so a reload starts with no selection; the table goes
            // into Tag for the keyword filter.
            this.shopSortTree.Nodes.Clear();
            this.shopSortTree.Tag = dtValue;
            this.BindTree(dtValue.Select());
        }

        private void BindTree(DataRow[] rows)
        {
            IList<TreeNode> lstTreeNode = new List<TreeNode>();

            //移除当前
            IList<string> names = new List<string>();
            // Unchecked nodes are removed and checked ones are kept, so the selection survives
            // filtering; their texts are remembered so that no second node with the same name is
            // added.
            foreach (TreeNode item in this.shopSortTree.Nodes)
            {
                if (!item.Checked)
                {
                    lstTreeNode.Add(item);
                }
                else
                {
                    names.Add(item.Text);
                }
            }
            for (int i = 0; i < lstTreeNode.Count; i++)
            {
                this.shopSortTree.Nodes.Remove(lstTreeNode[i]);
            }

            if (rows != null && rows.Length > 0)
            {
                this.shopSortTree.BeginUpdate();
                foreach (DataRow item in rows)
                {
                    string name = DataConvert.ToString(item["name"]);
                    // Example: with 'A' checked and rows 'A' and 'AB', only 'AB' is added, after
                    // 'A'. The match is by name, so any row sharing a checked node's name is
                    // skipped.
                    if (!names.Contains(name))
                    {
                        TreeNode treeNodeTemp = new TreeNode();
                        treeNodeTemp.Name = "node_" + DataConvert.ToString(item["Id"]);
                        treeNodeTemp.Text = DataConvert.ToString(item["name"]);
                        treeNodeTemp.Tag = item;

                        this.shopSortTree.Nodes.Add(treeNodeTemp);
                    }
                }
                this.shopSortTree.EndUpdate();
            }      
        }

        /// <summary>
        /// 获取选择节点
        /// </summary>
        /// <returns>选择节点</returns>
        public List<DataRow> GetCheckedItem()
        {
            List<DataRow> lstExistInfo = new List<DataRow>();        
            foreach (TreeNode item in this.shopSortTree.Nodes)
            {
                if (item.Checked)
                {
                    // Nodes are returned in tree order, with kept checked nodes ahead of newly
                    // added ones.
                    lstExistInfo.Add(item.Tag as DataRow);
                }
            }

            return lstExistInfo;
        }

        private void shopSortTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            List<DataRow> lstExistInfo = this.GetCheckedItem();
            this.lblInfo.Text = "最多选择2个，目前已选" + lstExistInfo.Count + "个";
            
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            if (this.shopSortTree.Tag == null)
            {
                return;
            }

            DataTable dtValue = this.shopSortTree.Tag as DataTable;            

            // Single quotes are doubled so the text fits inside the quoted Select expression.
            string key = DataUtil.DbUtil.OerateSpecialChar(this.txtKey.Text.Trim().Replace("'", "''"));
            // An empty key, or one containing '[', clears the box and shows every row of the
            // stored table.
            if (string.IsNullOrEmpty(key) || key.Contains("["))
            {
                this.txtKey.Text = "";
               this. BindTree(dtValue.Select());
                return;
            }
            // Percent signs are stripped from both the key and the box, leaving a contains match;
            // for example, shoe becomes name like '%shoe%'.
            key = key.Replace("%", "");
            this.txtKey.Text = this.txtKey.Text.Replace("%", "");
            DataRow[] rows = dtValue.Select("name like '%" + key + "%'");                        
            this.BindTree(rows);
        }

        private void SellSortUC_SizeChanged(object sender, EventArgs e)
        {
            this.shopSortTree.Left = 7;
            // Worked example at the default 266 x 222 size: txtKey at Top 6 with Height 21 puts
            // the tree at Top 32 with Width 249 and Height 222 - 32 - 12 - 8 = 170, and the label
            // at Top 207.
            this.shopSortTree.Top = this.txtKey.Top + this.txtKey.Height + 5;
            this.shopSortTree.Width = this.Width - 17;
            this.shopSortTree.Height = this.Height - this.shopSortTree.Top - this.lblInfo.Height - 8;

            this.lblInfo.Left = this.shopSortTree.Left;
            this.lblInfo.Top = this.Height - this.lblInfo.Height - 3;
        }       
    }
}
