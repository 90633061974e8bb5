/*
 * Runs the options dialog, where the tree on the left picks which settings panel fills the
 * right-hand panel. Each panel is created and loaded from the database on its first selection,
 * then only hidden when another node is chosen, so unsaved edits survive switching. OK saves every
 * panel created so far through one shared transaction, while Apply saves only the panel last
 * shown. Each panel's save-needed event sets whether Apply is enabled, and BeforeSelect and
 * AfterSelect together move a highlight colour from the old node to the new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.OperateUtil;
using DataUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class OptionSetting : BaseForm
    {
        // One marketplace panel per stock type, so each keeps its edits until OK saves them.
        System.Collections.Generic.Dictionary<int, AutoDownloadOrderUCL> autoDownloadOrderUCLs = new System.Collections.Generic.Dictionary<int, AutoDownloadOrderUCL>();
        BasicSettingUCL basicSettingUCL = null;
        SystemSettingUCL systemSettingUCL = null;
        DataBakSettingUCL databakSetting = null;
        OptimizationSettingUCL optimizationSettingUCL = null;
        CatchSettingUCL catchSetting = null;
        /// <summary>
        /// Holds the panel from the most recent AfterSelect that matched one, and Apply saves only
        /// this one. Selecting a node without a panel of its own, such as the automation parent,
        /// leaves it unchanged.
        /// </summary>
        IOptionSetting currentUCL;
        public OptionSetting()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.tvOptions.ExpandAll();
            // ExpandAll runs first so the marketplace children are visible. RemoveAt(4) then drops
            // the fifth top-level node, which in the designer's order is the optimization node.
            this.tvOptions.Nodes.RemoveAt(4);
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // Every panel saves through this one helper and transaction, so an error in any
                // panel rolls back the saves that earlier panels made during the same click.
                dbHelper.BeginTransaction();
                foreach (Control c in this.panelOption.Controls)
                {
                    IOptionSetting ui = c as IOptionSetting;
                    // A non-null return is treated as an error message and rethrown as an
                    // exception, so it reaches the shared rollback.
                    string strError = ui.SaveSetting(dbHelper);
                    if (strError != null)
                        throw new Exception(strError);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "保存选项信息时出现异常");
                // A failing panel save is thrown before Close, so the dialog stays open and the
                // edits are kept for another try.
                MessageBox.Show("保存选项信息失败," + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form writes nothing on this path, so any edits in the panels are simply dropped.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each panel is created and loaded once, in its own short transaction, and only hidden and
        /// shown again afterwards; each marketplace has its own panel.
        /// </summary>
        private void tvOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectTreeNode = this.tvOptions.SelectedNode;
            // BeforeSelect has just painted the previous node white, and this restores the system
            // background on the new one, which acts as a simple highlight.
            selectTreeNode.BackColor = SystemColors.Control;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // The transaction only matters for a panel that is being created and loaded.
                // Panels that already exist are shown again without being reloaded.
                dbHelper.BeginTransaction();

                //关闭显示所有控件
                foreach (Control c in this.panelOption.Controls)
                {
                    // All panels are hidden first, so at most one is visible when the handler
                    // finishes.
                    c.Visible = false;
                }
                if (e.Node.Name == "SystemSetting")
                {
                    if (systemSettingUCL == null)
                    {
                        systemSettingUCL = new SystemSettingUCL();
                        this.panelOption.Controls.Add(systemSettingUCL);
                        systemSettingUCL.LoadSetting(dbHelper);
                        systemSettingUCL.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);

                    }
                    else
                        systemSettingUCL.Visible = true;

                    currentUCL = systemSettingUCL;
                    btnApply.Enabled = systemSettingUCL.isNeedSave;
                }
                else if (e.Node.Name == "BasicSetting")
                {
                    if (basicSettingUCL == null)
                    {
                        basicSettingUCL = new BasicSettingUCL();
                        this.panelOption.Controls.Add(basicSettingUCL);
                        basicSettingUCL.LoadSetting(dbHelper);
                        basicSettingUCL.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);

                    }
                    else
                        basicSettingUCL.Visible = true;

                    currentUCL = basicSettingUCL;
                    btnApply.Enabled = basicSettingUCL.isNeedSave;
                }
                else if (e.Node.Name == "AutoDownloadOrder" || e.Node.Name == "AutoSynch"
                    || e.Node.Name == "taobao" || e.Node.Name == "ralsavel" || e.Node.Name == "amazon" || e.Node.Name == "pinju" || e.Node.Name == "QQbuyer")
                {
                    // For example, "amazon" sets iType to STOCK_AMAZON. The parent "AutoSynch" or
                    // "AutoDownloadOrder" keeps 0, so no panel is shown, the right side stays
                    // empty, and currentUCL and the Apply state keep their previous values.
                    int iType = 0;
                    if (e.Node.Name == "ralsavel") iType = (int)PublicFun.stockType.STOCK_RALSAVEL;
                    else if (e.Node.Name == "taobao") iType = (int)PublicFun.stockType.STOCK_TAOBAO;
                    else if (e.Node.Name == "amazon") iType = (int)PublicFun.stockType.STOCK_AMAZON;
                    else if (e.Node.Name == "pinju") iType = (int)PublicFun.stockType.STOCK_PINJU;
                    else if (e.Node.Name == "QQbuyer") iType = (int)PublicFun.stockType.STOCK_QQBUYER;
                    if (iType > 0)
                    {
                        AutoDownloadOrderUCL autoDownloadOrderUCL;
                        // On the first visit for a stock type, a panel is created, registered and
                        // loaded. Later visits for that type reuse the same instance.
                        if (!autoDownloadOrderUCLs.TryGetValue(iType, out autoDownloadOrderUCL))
                        {
                            autoDownloadOrderUCL = new AutoDownloadOrderUCL();
                            autoDownloadOrderUCLs.Add(iType, autoDownloadOrderUCL);
                            this.panelOption.Controls.Add(autoDownloadOrderUCL);
                            // The stock type is passed in so that one panel class reads the
                            // settings of the chosen marketplace.
                            autoDownloadOrderUCL.LoadSetting(dbHelper, iType);
                            autoDownloadOrderUCL.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);
                        }
                        else
                            autoDownloadOrderUCL.Visible = true;

                        currentUCL = autoDownloadOrderUCL;
                        btnApply.Enabled = autoDownloadOrderUCL.isNeedSave;
                    }
                }
                else if (e.Node.Name == "databak")
                {
                    if (databakSetting == null)
                    {
                        databakSetting = new DataBakSettingUCL();
                        this.panelOption.Controls.Add(databakSetting);
                        // Here the handler is attached before LoadSetting, unlike the first two
                        // branches, so a save-needed event raised during loading would already
                        // update Apply.
                        databakSetting.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);
                        databakSetting.LoadSetting(dbHelper);
                    }
                    else
                        databakSetting.Visible = true;

                    currentUCL = databakSetting;
                    btnApply.Enabled = databakSetting.isNeedSave;
                }
                else if (e.Node.Name == "optimization")
                {
                    if (optimizationSettingUCL == null)
                    {
                        optimizationSettingUCL = new OptimizationSettingUCL();
                        this.panelOption.Controls.Add(optimizationSettingUCL);
                        optimizationSettingUCL.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);
                        optimizationSettingUCL.LoadSetting(dbHelper);
                    }
                    else
                        optimizationSettingUCL.Visible = true;

                    currentUCL = optimizationSettingUCL;
                    btnApply.Enabled = optimizationSettingUCL.isNeedSave;
                }
                else if (e.Node.Name == "CatchOptions")
                {
                    if (catchSetting == null)
                    {
                        catchSetting = new CatchSettingUCL();
                        this.panelOption.Controls.Add(catchSetting);
                        catchSetting.OptionSettingNeedSave += new OptionSettingNeedSaveEventHandler(OptionSettingUCL_OptionSettingNeedSave);
                        catchSetting.LoadSetting(dbHelper);
                    }
                    else
                        catchSetting.Visible = true;

                    currentUCL = catchSetting;
                    btnApply.Enabled = catchSetting.isNeedSave;
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // A load failure rolls back and is reported, but the tree selection is not undone.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "保存选项信息时出现异常");
                MessageBox.Show("保存选项信息失败," + ex.Message);
            }
        }

        private void OptimizationSetting()
        {

        }
        /// <summary>
        /// 获取是否需要保存,让OK按钮处于可用性
        /// </summary>
        /// <param name="isNeedSave"></param>
        void OptionSettingUCL_OptionSettingNeedSave(bool isNeedSave)
        {
            // Every created panel subscribes to this handler, so the latest event from any panel,
            // visible or hidden, sets Apply's state. AfterSelect resets it from the shown panel's
            // isNeedSave.
            btnApply.Enabled = isNeedSave;
        }

        private void tvOptions_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            //change while selected
            TreeNode selectTreeNode = this.tvOptions.SelectedNode;
            // On the first selection no node is selected yet, hence the null check.
            if (selectTreeNode != null)
                selectTreeNode.BackColor = Color.White;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Null is passed instead of a helper, so no transaction is opened here. Apply
                // leaves the dialog open, and the button's enabled state is left to the panel's
                // save-needed event.
                string strError = currentUCL.SaveSetting(null);
                if (strError != null)
                    throw new Exception(strError);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "保存选项信息时出现异常");
                MessageBox.Show("保存选项信息失败," + ex.Message);
            }
        }

        public void SelectTreeNode(string TreeName)
        {
            // The string indexer searches only top-level nodes by Name, so child names such as
            // "taobao" are not found and give null, which clears the selection. A found node
            // raises the select events that build or show its panel.
            this.tvOptions.SelectedNode = this.tvOptions.Nodes[TreeName];

        }

    }
}
