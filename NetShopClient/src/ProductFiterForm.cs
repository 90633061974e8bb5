/*
 * Shows a dialog where the user picks which shops, product states and product sorts to check, and
 * turns the checked tree into a list of ProductFiterDTO filters. On load the controller fills a
 * shop table and a sort table. AfterGetShopSort then builds one root per shop with five fixed
 * state children, and AddTree fills each state child recursively from the sort table. On OK,
 * btn_ok_Click walks the tree top-down through GetShopCheck, GetStateCheck, GetOneCheck and
 * GetTowCheck. A fully checked node is summarized by its own Tag, and only a partly checked node
 * is read further down. The result is appended to the public listProductFiterDTO and the dialog
 * result is set to OK; cancel sets Cancel without building anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class ProductFiterForm : Form
    {
        /// <summary>
        /// 检测范围重组
        /// </summary>
        public IList<ProductFiterDTO> listProductFiterDTO = new List<ProductFiterDTO>();
        /// <summary>
        /// Supplies the shop and sort tables that the form reads on load through getShopSort.
        /// </summary>
        private ProductFiterController Controller = new ProductFiterController();
        private int checkType;

        public ProductFiterForm(int type)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.checkType = type;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductFiter_Load(object sender, EventArgs e)
        {
            DataTable dt_sort = null;
            DataTable dt_shop = null;

            // getShopSort fills both tables through ref parameters, and the tree is built right
            // after. An empty shop table leaves the tree empty, so any OK click then shows the
            // selection error.
            this.Controller.getShopSort(ref dt_sort, ref dt_shop);
            AfterGetShopSort(dt_sort, dt_shop);
        }

        /// <summary>
        /// 第二层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="sortString"></param>
        private void GetTowCheck(MyStateTreeNode nodes, ref string sortString)
        {
            // Deepest level read. Only a fully checked sub-sort contributes its own Tag; any other
            // state leaves sortString as passed in, and nodes below this level are never looked
            // at.
            if (nodes.NodeCheckState == CheckState.Checked)
            {
                sortString = nodes.Tag.ToString();
            }
        }

        /// <summary>
        /// 第三层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="sortString"></param>
        private void GetOneCheck(MyStateTreeNode nodes, ref string sortString)
        {
            // A checked top-level sort yields its own Tag followed by the Tags of its checked
            // children. For example, Tag "12" with checked children "15" and "16" gives
            // "12,15,16"; a checked sort with no children yields just its Tag.
            if (nodes.NodeCheckState == CheckState.Checked)
            {
                if (nodes.Nodes.Count > 0)
                {
                    // pid starts as this node's own Tag, so the IsNullOrEmpty branch below only
                    // runs when that Tag is an empty string.
                    string pid = nodes.Tag.ToString();
                    foreach (TreeNode Tn in nodes.Nodes)
                    {
                        MyStateTreeNode node = Tn as MyStateTreeNode;
                        string TString = null;
                        GetTowCheck(node, ref TString);
                        if (!string.IsNullOrEmpty(TString))
                        {
                            if (string.IsNullOrEmpty(pid))
                            {
                                pid = TString;
                            }
                            else
                            {
                                pid += "," + TString;
                            }
                        }
                    }
                    sortString = pid;
                }
                else
                {
                    sortString = nodes.Tag.ToString();
                }
            }
            else if (nodes.NodeCheckState == CheckState.Indeterminate)
            {
                // A partly checked sort with children is handled like a checked one: for parent
                // "12" with only child "15" checked the result is "12,15". A partly checked node
                // without children adds nothing.
                if (nodes.Nodes.Count > 0)
                {
                    string pid = nodes.Tag.ToString();
                    foreach (TreeNode Tn in nodes.Nodes)
                    {
                        MyStateTreeNode node = Tn as MyStateTreeNode;
                        string TString = null;
                        GetTowCheck(node, ref TString);
                        if (!string.IsNullOrEmpty(TString))
                        {
                            if (string.IsNullOrEmpty(pid))
                            {
                                pid = TString;
                            }
                            else
                            {
                                pid += "," + TString;
                            }
                        }
                    }
                    sortString = pid;
                }
            }
        }

        /// <summary>
        /// 第四层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="stateDTO"></param>
        private void GetStateCheck(MyStateTreeNode nodes, ref ProductFiterStateDTO stateDTO)
        {
            // A checked state node yields only ProductState with SortId left unset, and its
            // subtree is not read.
            if (nodes.NodeCheckState == CheckState.Checked)
            {
                stateDTO = new ProductFiterStateDTO();
                // The Tag is the string set in AfterGetShopSort, so the 违规商品 node's "-1" parses to
                // -1.
                stateDTO.ProductState = Convert.ToInt32(nodes.Tag);
            }
            else if (nodes.NodeCheckState == CheckState.Indeterminate)
            {
                stateDTO = new ProductFiterStateDTO();
                stateDTO.ProductState = Convert.ToInt32(nodes.Tag);
                // Collects each child's result joined by commas and skips children that returned
                // nothing, e.g. child results "0", null and "12,15" give "0,12,15".
                string sortstring = null;
                foreach (TreeNode tn in nodes.Nodes)
                {
                    MyStateTreeNode node = tn as MyStateTreeNode;
                    
                    string sortString = null;
                    GetOneCheck(node, ref sortString);
                    if (string.IsNullOrEmpty(sortstring))
                    {
                        if (!string.IsNullOrEmpty(sortString))
                            sortstring = sortString;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(sortString))
                            sortstring += "," + sortString;
                    }
                }
                // Stays null when no sort under this partly checked state produced a result.
                stateDTO.SortId = sortstring;
            }
        }

        /// <summary>
        /// 第一层
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="DTO"></param>
        private void GetShopCheck(MyStateTreeNode nodes, ref ProductFiterDTO DTO)
        {
            // Only checked or partly checked shops produce a DTO; an unchecked shop leaves DTO
            // null, and the caller skips it. A checked shop carries only ShopId, with no state
            // list.
            if (nodes.NodeCheckState == CheckState.Checked)
            {
                DTO = new ProductFiterDTO();
                DTO.ShopId = Convert.ToInt32(nodes.Tag);
            }
            else if (nodes.NodeCheckState == CheckState.Indeterminate)
            {
                // A partly checked shop records ShopId plus one ProductFiterStateDTO for each
                // checked or partly checked state child, in tree order.
                DTO = new ProductFiterDTO();
                DTO.ShopId = Convert.ToInt32(nodes.Tag);

                IList<ProductFiterStateDTO> stateDTOlist = new List<ProductFiterStateDTO>();
                foreach (TreeNode tn in nodes.Nodes)
                {
                    MyStateTreeNode node = tn as MyStateTreeNode;
                        ProductFiterStateDTO stateDTO = null;
                        GetStateCheck(node, ref stateDTO);
                        if (stateDTO != null)
                            stateDTOlist.Add(stateDTO);
                }
                DTO.stateDTO = stateDTOlist;
            }
        }

        /// <summary>
        /// 开始检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Walks only the top-level shop nodes and appends to listProductFiterDTO without
            // clearing it first.
            foreach (TreeNode T in this.myStateTreeView1.Nodes)
            {
                MyStateTreeNode node = T as MyStateTreeNode;
                ProductFiterDTO DTO = null;
                GetShopCheck(node, ref DTO);
                if(DTO!=null)
                    listProductFiterDTO.Add(DTO);
            }
            //检测时如果没点击任何按钮提示销售方选择检查范围
            if (listProductFiterDTO.Count == 0)
            {
                MessageBox.Show("请选择要检测商品的类型","错误提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            // Setting DialogResult closes the form when it was shown modally; the selection stays
            // in the public listProductFiterDTO.
            this.DialogResult = DialogResult.OK;
        }

        public void getProductFiter(ref IList<ProductFiterDTO> list)
        {
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_not_Click(object sender, EventArgs e)
        {
            // listProductFiterDTO is not filled on this path.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 加载Tree以后的事件
        /// </summary>
        /// <param name="dt_sort"></param>
        /// <param name="dt_shop"></param>
        public void AfterGetShopSort(DataTable dt_sort, DataTable dt_shop)
        {
            // Builds one root per shop row; the root's Tag is the shop id as a string, which
            // GetShopCheck later parses back to int.
            foreach (DataRow dr_shop in dt_shop.Rows)
            {
                MyStateTreeNode nodeRoot = new MyStateTreeNode(dr_shop["name"].ToString());//每个店铺都有
                nodeRoot.CheckboxVisible = true;
                nodeRoot.Tag = dr_shop["id"].ToString();

                nodeRoot.IsContainer = true;

                // The five state children are the same for every shop. Their Tags are the
                // ProductState values that GetStateCheck parses: 1, 0, -1, 9 and 2, in insertion
                // order.
                MyStateTreeNode nodeOnline = new MyStateTreeNode("在售商品");//每个店铺都有
                nodeOnline.Name = "nodeOnline";
                nodeOnline.Tag = "1";
                nodeOnline.IsContainer = true;
                nodeRoot.Nodes.Add(nodeOnline);

                MyStateTreeNode nodestore = new MyStateTreeNode("库存商品");//每个店铺都有
                nodestore.Name = "nodeStore";
                nodestore.Tag = "0";
                nodestore.IsContainer = true;
                nodeRoot.Nodes.Add(nodestore);

                MyStateTreeNode nodeError = new MyStateTreeNode("违规商品");//每个店铺都有
                nodeError.Name = "nodeError";
                nodeError.Tag = "-1";
                nodeError.IsContainer = true;
                nodeRoot.Nodes.Add(nodeError);

                //缺货商品
                MyStateTreeNode nodeOver = new MyStateTreeNode("售完商品");//每个店铺都有
                nodeOver.Name = "nodeOver";
                nodeOver.Tag = "9";
                nodeOver.IsContainer = true;
                nodeRoot.Nodes.Add(nodeOver);

                MyStateTreeNode nodenew = new MyStateTreeNode("待上传新商品");//每个店铺都有
                nodenew.Name = "nodeNew";
                nodenew.Tag = "2";
                nodenew.IsContainer = true;
                nodeRoot.Nodes.Add(nodenew);

                // The FirstNode/NextNode chain visits the five state nodes in the order they were
                // added above, so each of them receives its own copy of the shop's sort tree.
                MyStateTreeNode nodeOnlineRoot = nodeRoot.FirstNode as MyStateTreeNode;
                AddTree(0, nodeOnlineRoot, dt_sort, dr_shop["id"].ToString());

                MyStateTreeNode noderoot = nodeOnlineRoot.NextNode as MyStateTreeNode;
                AddTree(0, noderoot, dt_sort, dr_shop["id"].ToString());

                MyStateTreeNode nodestoreRoot = noderoot.NextNode as MyStateTreeNode;
                AddTree(0, nodestoreRoot, dt_sort, dr_shop["id"].ToString());

                MyStateTreeNode nodeErrorRoot = nodestoreRoot.NextNode as MyStateTreeNode;
                AddTree(0, nodeErrorRoot, dt_sort, dr_shop["id"].ToString());

                MyStateTreeNode nodeOverRoot = nodeErrorRoot.NextNode as MyStateTreeNode;
                AddTree(0, nodeOverRoot, dt_sort, dr_shop["id"].ToString());

                this.myStateTreeView1.Nodes.Add(nodeRoot);
            }
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="pNode"></param>
        /// <param name="dt_sort"></param>
        /// <param name="shopId"></param>
        public void AddTree(int ParentID, MyStateTreeNode pNode, DataTable dt_sort, string shopId)
        {                       
            // Selects this shop's sort rows whose parentID equals ParentID; shopId is spliced into
            // the filter unquoted, so it has to be numeric.
            DataRow[] drArr = dt_sort.Select("parentID=" + ParentID + "and shopId=" + shopId);
            if (ParentID == 0)  // 加载根结点时顺便加载 未分类 选项
            {
                // Added before the real sorts, so it is always first under each state node. It has
                // no children and Tag "0", so GetOneCheck reports "0" for it when it is checked.
                MyStateTreeNode NewsNode = new MyStateTreeNode("未分类");//未分类所有的店铺都有
                NewsNode.Tag = "0";

                pNode.Nodes.Add(NewsNode);
            }
            if (drArr != null && drArr.Length > 0)
            {
                foreach (DataRow dr in drArr)
                {
                    MyStateTreeNode TSNode = new MyStateTreeNode(dr["sortName"].ToString());
                    string shouldShowSortId = dr["id"].ToString();
                    TSNode.Tag = shouldShowSortId;

                    pNode.Nodes.Add(TSNode);
                    TSNode.IsContainer = true;
                    // Recurses with this row's id as the next parentID, so a sort table of any
                    // depth is built, while the collection methods read only two sort levels below
                    // a state.
                    AddTree(DataConvert.ToInt(dr["id"]), TSNode, dt_sort, shopId);
                }
            }
        }
    }
}
