/*
 * Runs a two-step import wizard in one dialog by swapping two reusable user controls into the
 * right panel, while a disabled step tree mirrors which step is showing. The first step's
 * selection events enable or disable Next. Next checks the file and shops, records the operation,
 * then hands the file, shops and all-new flag to the second step and enters the importing state.
 * That importing flag is cleared only by ImportComplete; while it is set, selection events leave
 * Next alone and closing is routed through the second step's cancel prompt. Closing deletes any
 * unpacked database file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 导入商品向导：第1步选择CSV文件或甩手掌柜数据文件以及导入到的网店，第2步导入并显示结果。
    /// 关闭后调用者读 SuccessCount，并以 RefreshShopIndexAndProductList 刷新网店和商品列表
    /// </summary>
    public partial class ImportCsvForm : BaseDialog
    {
        /// <summary>
        /// Both steps are created once; Back re-adds this same firstStep instance, so its file and
        /// shop selections survive a return.
        /// </summary>
        private ImportCsvFirstStepUC firstStep;
        private ImportCsvSecondStepUC secondStep;
        /// <summary>
        /// The node last painted blue, so AfterSelect can return it to black when another node is
        /// selected.
        /// </summary>
        private TreeNode lastSelectedTreeNode;
        /// <summary>
        /// Set by Next and cleared by ImportComplete.
        /// </summary>
        private bool importing;
        private int successCount;

        /// <summary>
        /// 导入成功的商品数
        /// </summary>
        public int SuccessCount
        {
            get { return successCount; }
        }

        public ImportCsvForm()
        {
            InitializeComponent();
            firstStep = new ImportCsvFirstStepUC();
            firstStep.Dock = DockStyle.Fill;
            secondStep = new ImportCsvSecondStepUC();
            secondStep.Dock = DockStyle.Fill;
            // The first step raises both events without a null check, while binding its combos
            // in Initial, so they are subscribed first.
            firstStep.SomeShopsSelected += new EventHandler(FirstStep_SomeShopsSelected);
            firstStep.NoShopsSelected += new EventHandler(FirstStep_NoShopsSelected);
            secondStep.ImportComplete += new ImportCompleteEventHandler(SecondStep_ImportComplete);
            this.FormClosing += new FormClosingEventHandler(ImportCsvForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(ImportCsvForm_FormClosed);
        }

        /// <summary>
        /// Next stays disabled until the first step raises SomeShopsSelected.
        /// </summary>
        private void ImportCsvForm_Load(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnLast.Visible = false;
            splitContainer1.Panel2.Controls.Add(firstStep);
            // The first step is added to the panel before Initial, so the Contains check in the
            // selection handlers passes for events that Initial raises.
            firstStep.Initial();
            treeStep.SelectedNode = treeStep.Nodes[0];
        }

        /// <summary>
        /// 刷新导入后的网店和商品的列表
        /// </summary>
        public void RefreshShopIndexAndProductList()
        {
            MainUCL mainUCL = MainUCL.GetMainUCL();
            // With no main window instance there is nothing to refresh.
            if (mainUCL == null)
            {
                return;
            }
            mainUCL.InitializeTreeView();
            mainUCL.RefreshSelectedTab();
        }

        private void FirstStep_SomeShopsSelected(object sender, EventArgs e)
        {
            // While step 2 is showing, or during an import, events from the hidden first step must
            // not toggle Next.
            if (!importing && splitContainer1.Panel2.Controls.Contains(firstStep))
            {
                btnNext.Enabled = true;
            }
        }

        private void FirstStep_NoShopsSelected(object sender, EventArgs e)
        {
            if (!importing && splitContainer1.Panel2.Controls.Contains(firstStep))
            {
                btnNext.Enabled = false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            IList<Bean> shops = firstStep.GetSelectShops();
            // Both a file and at least one shop are required.
            if (shops.Count == 0 || string.IsNullOrEmpty(firstStep.selectedFile))
            {
                MessageBox.Show("请选择要导入的文件和网店", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A package has been unpacked to a .sdf file; anything else is a CSV, recorded by the
            // platform its header was recognized as.
            OperateRecordOpt.UserOperateEnum operate;
            if (firstStep.selectedFile.EndsWith(".sdf", StringComparison.OrdinalIgnoreCase))
            {
                operate = OperateRecordOpt.UserOperateEnum.ImportRenrafenData;
            }
            else if (firstStep.isTaoBao5)
            {
                operate = OperateRecordOpt.UserOperateEnum.ImportTaobao5Csv;
            }
            else if (firstStep.selectSysId == (int)SysInfoEnum.Ralsavel)
            {
                operate = OperateRecordOpt.UserOperateEnum.ImportRalsavelCsv;
            }
            else
            {
                operate = OperateRecordOpt.UserOperateEnum.ImportTaobaoCsv;
            }
            // Only the first shop is recorded, using its Name as the id; for example, with shops
            // named "12" and "15", shop 12 is logged.
            OperateRecordOpt.AddOperateRecord(DataConvert.ToInt(shops[0].Name), operate);

            // Back removes the second node, so it is added only when missing; this avoids a
            // duplicate step after going back and forward.
            if (treeStep.Nodes.Count < 2)
            {
                TreeNode nodeStep2 = new TreeNode("第2步 导入商品");
                nodeStep2.BackColor = Color.White;
                nodeStep2.ForeColor = Color.Black;
                treeStep.Nodes.Add(nodeStep2);
            }
            treeStep.SelectedNode = treeStep.Nodes[1];
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(secondStep);
            btnNext.Visible = false;
            btnLast.Visible = false;
            // Until the import completes the Close button acts as Stop; FormClosing asks first.
            btnClose.Text = "停止";
            importing = true;
            // Reset so that a stale count from an earlier run is not reported before
            // ImportComplete supplies the new one.
            successCount = 0;
            secondStep.Initial(firstStep.selectedFile, shops, firstStep.checkAllNew);
        }

        private void SecondStep_ImportComplete(object sender, ImportCompleteEventArgs e)
        {
            importing = false;
            // The second step decides both the count and the button's final caption.
            successCount = e.successCount;
            btnClose.Text = e.btnText;
            // After a failed import the user can go back and choose again.
            if (!e.isSuccess)
            {
                btnLast.Visible = true;
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(firstStep);
            treeStep.SelectedNode = treeStep.Nodes[0];
            // Drops every step node after the first, so the next Next adds step 2 afresh.
            while (treeStep.Nodes.Count > 1)
            {
                treeStep.Nodes.RemoveAt(1);
            }
            btnLast.Visible = false;
            btnNext.Visible = true;
            // Enabled directly, because the earlier shop selection is kept and no new selection
            // event will arrive.
            btnNext.Enabled = true;
            btnClose.Text = "关闭";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so during an import this button acts as Stop.
            this.Close();
        }

        private void ImportCsvForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!importing)
            {
                return;
            }
            // CancelImport asks the user; when they confirm it raises ImportComplete, which
            // clears importing.
            secondStep.CancelImport(this, null);
            // Still importing means the user declined the cancel prompt, so the form stays open.
            if (importing)
            {
                e.Cancel = true;
            }
        }

        private void ImportCsvForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The unpacked database files of a package are temporary.
            firstStep.DeleteSdfFile();
        }

        /// <summary>
        /// The disabled tree only shows progress: the current step in blue, the previous one
        /// back to black.
        /// </summary>
        private void treeStep_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.ForeColor = Color.Blue;
            e.Node.BackColor = Color.White;
            // Reselecting the same node must not repaint it black.
            if (lastSelectedTreeNode != null && lastSelectedTreeNode != e.Node)
            {
                lastSelectedTreeNode.ForeColor = Color.Black;
                lastSelectedTreeNode.BackColor = Color.White;
            }
            lastSelectedTreeNode = e.Node;
        }
    }
}
