/*
 * Runs a multi-step export wizard. The first step picks shops and the export options. If the first
 * step's bakAll flag is set, the wizard goes straight to the export step. Otherwise one
 * ExportSecondStepUC is reused once per shop, and the item ids selected in each pass are added to
 * dicIds before the export step receives them. The step tree, the Back/Next/Close buttons and the
 * currentSetp counter are all updated together by btnNext_Click and btnLast_Click. Closing the
 * form during the export stage asks the user to confirm, until the export step raises
 * ExportComplete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class ExportCSVForm : BaseDialog
    {
        /// <summary>
        /// Set when the shop now shown in the second step is the last one, so the next Next press
        /// starts the export instead of closing the form.
        /// </summary>
        private bool isTheLast;
        /// <summary>
        /// 1 is the shop choice. With n shops, 2 to n+1 are the per-shop passes, and anything
        /// higher is the export stage. The bakAll path jumps from 1 to 3.
        /// </summary>
        private int currentSetp = 1;
        private string selectOutputFile;
        private ExportFirstStepUC firstStep;
        private ExportSecondStepUC secondStep;
        private ExportThirdStepUC thirdStep;
        private TreeNode lastSelectedTreeNode;
        /// <summary>
        /// Shop ids from the first step, as strings. This stays null until Next is first pressed,
        /// which lets ExportCSVForm_FormClosing skip its prompt.
        /// </summary>
        private List<string> shops;
        /// <summary>
        /// Queue of shops not yet shown in the second step; the head is removed as soon as it is
        /// handed to secondStep.
        /// </summary>
        private List<Entity> shopsEnt;
        /// <summary>
        /// Item ids gathered from every finished per-shop pass, in shop order.
        /// </summary>
        private System.Collections.ArrayList dicIds;

        public ExportCSVForm()
        {
            InitializeComponent();
            dicIds = new System.Collections.ArrayList();
            firstStep = new ExportFirstStepUC();
            firstStep.Dock = DockStyle.Fill;
            secondStep = new ExportSecondStepUC();
            secondStep.Dock = DockStyle.Fill;
            thirdStep = new ExportThirdStepUC();
            thirdStep.Dock = DockStyle.Fill;
            // The first step's events drive Next only while on step 1, and the second step's
            // events only after it, because both controls stay alive for the whole wizard.
            firstStep.SomeShopsSelected += new EventHandler(ThirdStep_SomeShopsSelected);
            firstStep.NoShopsSelected += new EventHandler(ThirdStep_NoShopsSelected);
            secondStep.SelectedSomeRows += new EventHandler(SecondStep_SelectedSomeRows);
            secondStep.NoRowsSelected += new EventHandler(SecondStep_NoRowsSelected);
            thirdStep.ExportComplete += new ExportCompleteEventHandler(thirdStep_ExportComplete);
            this.FormClosing += new FormClosingEventHandler(ExportCSVForm_FormClosing);
        }

        /// <summary>
        /// Must be called after construction and before the form is used. It puts the first step in
        /// the right panel and selects the only tree node. The tree is disabled in the designer, so
        /// nodes are only ever selected from code.
        /// </summary>
        public void Intial()
        {
            btnNext.Enabled = false;
            btnLast.Visible = false;
            splitContainer1.Panel2.Controls.Add(firstStep);
            treeStep.SelectedNode = treeStep.Nodes[0];
        }

        private void SecondStep_NoRowsSelected(object sender, EventArgs e)
        {
            if (currentSetp > 1)
            {
                btnNext.Enabled = false;
            }
        }

        private void SecondStep_SelectedSomeRows(object sender, EventArgs e)
        {
            if (currentSetp > 1)
            {
                btnNext.Enabled = true;
            }
        }

        private void ThirdStep_NoShopsSelected(object sender, EventArgs e)
        {
            if (currentSetp == 1)
            {
                btnNext.Enabled = false;
            }
        }

        private void ThirdStep_SomeShopsSelected(object sender, EventArgs e)
        {
            if (currentSetp == 1)
            {
                btnNext.Enabled = true;
            }
        }

        private void thirdStep_ExportComplete(object sender, ExportCompleteEventArgs e)
        {
            this.btnClose.Text = e.btnText;
            this.FormClosing -= new FormClosingEventHandler(ExportCSVForm_FormClosing);
        }

        private void ExportCSVForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (shops == null)
            {
                return;
            }

            // The prompt only appears once the export stage is reached. For bakAll that is
            // currentSetp 3. For custom export with shops 5 and 7, the passes run at 2 and 3 and
            // the export starts at 4, which is greater than 2+1.
            if (((thirdStep != null && firstStep.bakAll) && currentSetp >= 2) || (!firstStep.bakAll && currentSetp > (shops.Count + 1)))
            {
                DialogResult dr = MessageBox.Show("商品导出还没有完成，确定不导出吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Answering Yes lets the close go ahead after telling the export step to
                    // cancel. Answering No keeps the form open.
                    thirdStep.CancelExport(this, null);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only one node is highlighted at a time: the new node turns blue and the previous one
        /// goes back to black.
        /// </summary>
        private void treeStep_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.ForeColor = Color.Blue;
            e.Node.BackColor = Color.White;
            if (lastSelectedTreeNode != null)
            {
                lastSelectedTreeNode.ForeColor = Color.Black;
                lastSelectedTreeNode.BackColor = Color.White;
            }

            lastSelectedTreeNode = e.Node;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Going back from the first shop's pass returns to step 1. There, the selected node is
            // the first child of the step-2 node, which has no PrevNode, so the parent's PrevNode
            // (the step-1 node) is chosen.
            if (currentSetp == 2)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(firstStep);
                btnLast.Visible = false;
                treeStep.SelectedNode = treeStep.SelectedNode.PrevNode == null ? treeStep.SelectedNode.Parent.PrevNode : treeStep.SelectedNode.PrevNode;
                int i = 1;
                // i never changes, so this removes the node at index 1 until only the step-1 node
                // is left. This drops the step-2 and step-3 nodes that btnNext_Click added.
                while (i < treeStep.Nodes.Count)
                {
                    treeStep.Nodes.RemoveAt(i);
                }

                currentSetp--;
                firstStep.EnableExportBtn();
            }
            else if (currentSetp >= 2)
            {
                dicIds.Clear();
                this.splitContainer1.Panel2.Controls.Clear();
                this.splitContainer1.Panel2.Controls.Add(secondStep);
                shopsEnt = new List<Entity>();
                Entity ent;
                foreach (string each in shops)
                {
                    ent = ShopGetter.GetShopById(DataConvert.ToInt(each));
                    if (ent != null)
                    {
                        shopsEnt.Add(ent);
                    }
                }

                secondStep.SourceShop = shopsEnt[0];
                secondStep.Initial();
                btnClose.Visible = true;
                shopsEnt.RemoveAt(0);
                btnNext.Text = "下一步";
                treeStep.SelectedNode = treeStep.Nodes[1].Nodes[0];
                currentSetp = 2;
                secondStep.EnableNextButton();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (currentSetp == 1)
            {
                isTheLast = false;
                shops = firstStep.GetSelectShops();
                selectOutputFile = firstStep.selectOutputFile;
                var isBakAll = firstStep.bakAll;
                // One operation record is logged. isTaoBao5 is checked first, then exportType 1, 2
                // or 0; any other exportType logs nothing.
                if (firstStep.isTaoBao5)
                {
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.SZG354导出淘宝CSV, string.Empty);
                }
                else if (firstStep.exportType == 1)
                {
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.SZG354导出淘宝助理CSV, string.Empty);
                }
                else if (firstStep.exportType == 2)
                {
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.SZG354导出京东助理, string.Empty);
                }
                else if (firstStep.exportType == 0)
                {
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.SZG354导出拍拍助理, string.Empty);
                }

                if (isBakAll)
                {
                    TreeNode nodeStep2Sure = new TreeNode("第2步 商品导出完成");
                    nodeStep2Sure.BackColor = Color.White;
                    nodeStep2Sure.ForeColor = Color.Black;
                    treeStep.Nodes.Add(nodeStep2Sure);
                    // The only node so far is the step-1 node, so NextNode is the step node just
                    // added.
                    treeStep.SelectedNode = treeStep.SelectedNode.NextNode;
                    btnLast.Visible = false;
                    btnNext.Visible = false;
                    btnClose.Text = "停止";
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(thirdStep);
                    // currentSetp is raised once before and once after the export step is
                    // initialised, ending at 3. This meets the bakAll test in
                    // ExportCSVForm_FormClosing.
                    currentSetp++;
                    // A null id list is passed here, since no per-shop choice was made on this
                    // path.
                    thirdStep.Initial(firstStep.isTaoBao5, firstStep.exportType, selectOutputFile, shops, null);
                    currentSetp++;
                }
                else
                {
                    TreeNode nodeStep2 = new TreeNode("第2步 自定义导出网店商品");
                    nodeStep2.BackColor = Color.White;
                    nodeStep2.ForeColor = Color.Black;
                    treeStep.Nodes.Add(nodeStep2);

                    int i = 0;
                    TreeNode childNode = null;
                    string shopName = null;
                    shopsEnt = new List<Entity>();
                    foreach (string guid in shops)
                    {
                        // i counts every id, including ones GetShopById does not find. With ids 5,
                        // 9 and 7 where 9 is missing, the nodes read 2.1 and 2.3.
                        i++;
                        var shopEnt = ShopGetter.GetShopById(DataConvert.ToInt(guid));
                        if (shopEnt != null)
                        {
                            shopsEnt.Add(shopEnt);
                            shopName = shopEnt.GetString("name");
                            childNode = new TreeNode("第2." + i + "步 导出" + shopName + "店商品");
                            childNode.BackColor = Color.White;
                            childNode.ForeColor = Color.Black;
                            nodeStep2.Nodes.Add(childNode);
                        }
                    }

                    nodeStep2.Expand();
                    TreeNode nodeStep3 = new TreeNode("第3步 自定义导出完成");
                    nodeStep3.BackColor = Color.White;
                    nodeStep3.ForeColor = Color.Black;
                    treeStep.Nodes.Add(nodeStep3);
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(secondStep);
                    // The first found shop is shown at once and removed from the queue. The queue
                    // then holds only the shops still to come, and a single shop means isTheLast
                    // is already true.
                    secondStep.SourceShop = shopsEnt[0];
                    secondStep.Initial();
                    shopsEnt.RemoveAt(0);
                    btnLast.Visible = true;
                    btnLast.Text = "上一步";
                    // Next stays disabled until the second step reports selected rows through
                    // SecondStep_SelectedSomeRows.
                    btnNext.Enabled = false;
                    treeStep.SelectedNode = nodeStep2.Nodes[0];
                    if (shopsEnt.Count == 0)
                    {
                        isTheLast = true;
                    }

                    currentSetp++;
                    secondStep.EnableNextButton();
                }
            }
            else
            {
                // Another shop is waiting. The ids chosen for the current shop must be read before
                // secondStep.Initial reloads the same control with the next shop.
                if (shopsEnt.Count > 0)
                {
                    this.btnNext.Enabled = true;
                    var works = secondStep.GetSelectedItemIds();
                    foreach (var work in works)
                    {
                        dicIds.Add(work);
                    }
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(secondStep);
                    secondStep.SourceShop = shopsEnt[0];
                    secondStep.Initial();
                    this.secondStep.EnableNextButton();
                    shopsEnt.RemoveAt(0);
                    // Moves to the next child under the step-2 node, which matches the shop just
                    // loaded.
                    treeStep.SelectedNode = treeStep.SelectedNode.NextNode;
                    currentSetp++;
                    if (shopsEnt.Count == 0)
                    {
                        isTheLast = true;
                    }
                }
                else
                {
                    // After the last shop's pass, its ids are added. Then the final tree node, the
                    // step-3 node, is selected and the export starts.
                    if (isTheLast)
                    {
                        var works = secondStep.GetSelectedItemIds();
                        foreach (var work in works)
                        {
                            dicIds.Add(work);
                        }
                        isTheLast = false;
                        treeStep.SelectedNode = treeStep.Nodes[treeStep.Nodes.Count - 1];
                        btnLast.Visible = false;
                        btnNext.Visible = false;
                        btnClose.Visible = true;
                        btnClose.Text = "停止";
                        splitContainer1.Panel2.Controls.Clear();
                        splitContainer1.Panel2.Controls.Add(thirdStep);
                        currentSetp++;
                        // ArrayList.ToArray(typeof(string)) throws InvalidCastException unless
                        // every collected id is a string.
                        thirdStep.Initial(firstStep.isTaoBao5, firstStep.exportType, selectOutputFile, shops, (string[])dicIds.ToArray(typeof(string)));
                    }
                    else
                    {
                        // Reached when no shop is waiting and the last pass was already consumed,
                        // so Next simply closes the form.
                        this.Close();
                    }
                }
            }
        }
    }
}
