/*
 * Runs a step-by-step wizard that adds a product to a shop and can then copy it to other shops.
 * The left tree lists the steps, and each node's Tag holds a NewProduct_GrideDTO. Its step type
 * decides which page tvGride_AfterSelect shows in the right panel and which buttons appear; the
 * buttons swap in pairs that sit at the same positions. Selection only changes through
 * SelectTreeNode, because tvGride_BeforeSelect cancels any selection made while codeSelect is
 * false, so clicking the tree cannot skip steps. Next and Previous walk the tree's leaves through
 * GetNextNode and GetPrevNode. The Next handler saves the product on step 2 and keeps its id in
 * itemId for the copy steps, and GetNewProduct_GrideForm hands out one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NetShop.OperateUtil;
using DataUtil;
using NetShop.Common;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    /// <summary>
    /// Instances come only from GetNewProduct_GrideForm, because the constructor is private.
    /// </summary>
    public class NewProduct_GrideForm : BaseForm
    {
        /// <summary>
        /// Released by Dispose when set; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region "Member"

        /// <summary>
        /// Panel1 holds the step tree; Panel2 holds every step page, and tvGride_AfterSelect shows
        /// only one of them at a time.
        /// </summary>
        private NetShop.Controls.MySplitContainer splPrdGride;
        /// <summary>
        /// Each node's Tag is a NewProduct_GrideDTO, read by the Next handler and by AfterSelect; a
        /// selection is only accepted while codeSelect is true.
        /// </summary>
        private NetShop.Controls.MyTreeView tvGride;
        /// <summary>
        /// Shares its position with btnCopy; on every step the AfterSelect cases make at most one
        /// of the two visible.
        /// </summary>
        private NetShop.Controls.MyButton btnNextStep;
        private NetShop.Controls.MyButton btnClose;
        /// <summary>
        /// Shares its position with btnGoOn and is made visible only on step 2.
        /// </summary>
        private NetShop.Controls.MyButton btnPrevStep;
        /// <summary>
        /// Appends the copy steps; shown on steps 3 and 7, but enabled only on step 3 and only when
        /// there is more than one shop.
        /// </summary>
        private NetShop.Controls.MyButton btnCopy;
        /// <summary>
        /// Rebuilds steps 1 to 3 so that another product can be added.
        /// </summary>
        private NetShop.Controls.MyButton btnGoOn;
        //新增商品的id
        private int itemId;

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its child controls, which include the step pages added to
            // Panel2.
            base.Dispose(disposing);
        }


        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewProduct_GrideForm));
            this.splPrdGride = new NetShop.Controls.MySplitContainer();
            this.tvGride = new NetShop.Controls.MyTreeView();
            this.btnNextStep = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnPrevStep = new NetShop.Controls.MyButton();
            this.btnCopy = new NetShop.Controls.MyButton();
            this.btnGoOn = new NetShop.Controls.MyButton();
            this.splPrdGride.Panel1.SuspendLayout();
            this.splPrdGride.SuspendLayout();
            this.SuspendLayout();
            // 
            // splPrdGride
            // 
            this.splPrdGride.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.splPrdGride.BorderStyle = BorderStyle.FixedSingle;
            this.splPrdGride.Location = new System.Drawing.Point(6, 11);
            this.splPrdGride.Name = "splPrdGride";
            this.splPrdGride.Panel1.Controls.Add(this.tvGride);
            this.splPrdGride.Size = new System.Drawing.Size(972, 379);
            this.splPrdGride.SplitterDistance = 160;
            this.splPrdGride.TabIndex = 0;
            // 
            // tvGride
            // 
            this.tvGride.BackColor = System.Drawing.Color.White;
            this.tvGride.BorderStyle = BorderStyle.None;
            this.tvGride.Dock = DockStyle.Fill;
            this.tvGride.ItemHeight = 50;
            this.tvGride.Location = new System.Drawing.Point(0, 0);
            this.tvGride.Name = "tvGride";
            this.tvGride.ShowLines = false;
            this.tvGride.ShowPlusMinus = false;
            this.tvGride.Size = new System.Drawing.Size(158, 377);
            this.tvGride.TabIndex = 0;
            this.tvGride.AfterSelect += new TreeViewEventHandler(tvGride_AfterSelect);
            this.tvGride.BeforeSelect += new TreeViewCancelEventHandler(tvGride_BeforeSelect);
            // 
            // btnNextStep
            // 
            this.btnNextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnNextStep.Location = new System.Drawing.Point(798, 396);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(100, 23);
            this.btnNextStep.TabIndex = 1;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = true;
            this.btnNextStep.Click += new EventHandler(btnNextStep_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(904, 396);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnPrevStep
            // 
            this.btnPrevStep.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnPrevStep.Location = new System.Drawing.Point(692, 396);
            this.btnPrevStep.Name = "btnPrevStep";
            this.btnPrevStep.Size = new System.Drawing.Size(100, 23);
            this.btnPrevStep.TabIndex = 1;
            this.btnPrevStep.Text = "上一步";
            this.btnPrevStep.UseVisualStyleBackColor = true;
            this.btnPrevStep.Click += new EventHandler(btnPrevStep_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCopy.Location = new System.Drawing.Point(798, 396);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(100, 23);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "复制到其它网店";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // btnGoOn
            // 
            this.btnGoOn.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnGoOn.Location = new System.Drawing.Point(692, 396);
            this.btnGoOn.Name = "btnGoOn";
            this.btnGoOn.Size = new System.Drawing.Size(100, 23);
            this.btnGoOn.TabIndex = 1;
            this.btnGoOn.Text = "继续添加";
            this.btnGoOn.UseVisualStyleBackColor = true;
            this.btnGoOn.Click += new EventHandler(btnGoOn_Click);
            // 
            // NewProduct_GrideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 427);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrevStep);
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.splPrdGride);
            this.Controls.Add(this.btnGoOn);
            this.Controls.Add(this.btnCopy);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(990, 455);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(990, 455);
            this.Name = "NewProduct_GrideForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新增商品";
            this.Load += new EventHandler(NewProduct_GrideForm_Load);
            this.splPrdGride.Panel1.ResumeLayout(false);
            this.splPrdGride.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #region "PROPERTY"

        //新建商品网店ID
        public int NewPrdShopId
        {
            // Shop chosen on step 1, or 0 while the step 1 control has not been created, which is
            // the case until the form first loads.
            get
            {
                if (selectShopAndTmpUCL != null)
                {
                    return selectShopAndTmpUCL.ShopId;
                }
                return 0;
            }
        }

        //新建商品类型ID
        public int NewPrdSysId
        {
            // Type id chosen on step 1, or 0 before that control exists; step 5 passes the same
            // value on to the copy shop picker.
            get
            {
                if (selectShopAndTmpUCL != null)
                {
                    return selectShopAndTmpUCL.SysId;
                }
                return 0;
            }
        }

        //显示时指定的网店ID
        public int InitShopId { get; set; }

        #endregion

        /// <summary>
        /// Page for step 1. It is created once and kept when the tree is rebuilt, and steps 2, 3
        /// and 5 read its shop list and current choice.
        /// </summary>
        private SelectShopAndTmp_GrideUCL selectShopAndTmpUCL;
        /// <summary>
        /// Page for step 2, also reused for every step 6 copy; each tree rebuild replaces it with a
        /// new instance.
        /// </summary>
        private PublicProductOrPrdTmpUCL publicProductOrPrdTmpUCL;
        /// <summary>
        /// Page for step 3, created once.
        /// </summary>
        private NewProductSuccess_GrideUCL newProductSuccessUCL;
        /// <summary>
        /// Page for step 5, created the first time the copy steps are added.
        /// </summary>
        private SelectShopForCopy_GrideUCL selectShopForCopy_GrideUCL;
        /// <summary>
        /// Page for step 7, created once.
        /// </summary>
        private CopyProductSuccess_GrideUCL copyProductSuccess_GrideUCL;
        /// <summary>
        /// Applied to the step 1 shop combo box on load and again each time step 2 is entered, so
        /// setting it before the form is shown affects the first load.
        /// </summary>
        public bool cmbShopEnabled = true;
        /// <summary>
        /// Shared instance returned by GetNewProduct_GrideForm.
        /// </summary>
        public static NewProduct_GrideForm newProduct_GrideForm;

        /// <summary>
        /// 是否需要弹出气泡
        /// </summary>
        public bool needShowBallon = false;

        /// <summary>
        /// Creates the form on the first call and returns that same object on every later call.
        /// </summary>
        public static NewProduct_GrideForm GetNewProduct_GrideForm()
        {
            if (newProduct_GrideForm == null)
            {
                newProduct_GrideForm = new NewProduct_GrideForm();
            }
            return newProduct_GrideForm;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private NewProduct_GrideForm()
        {
            // Only builds the controls; the step tree is filled in the Load handler.
            InitializeComponent();
            Icon = OperateUtil.LoginOnLine.GetIcon();
        }

        #region "EVENT"

        private void NewProduct_GrideForm_Load(object sender, EventArgs e)
        {
            // Builds steps 1 to 3 and selects step 1. This also creates selectShopAndTmpUCL if it
            // is missing, so it normally exists by the time cmbShopEnabled is applied below.
            InitializeTreeView();
            if (selectShopAndTmpUCL != null)
            {
                selectShopAndTmpUCL.ChangeCmbShopEnabled(cmbShopEnabled);
            }

        }

        /// <summary>
        /// 切换到前一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevStep_Click(object sender, EventArgs e)
        {
            // GetPrevNode passes over parent nodes, so from step 4.1 it returns step 3. At the
            // first step it returns null and nothing changes.
            TreeNode node = GetPrevNode(this.tvGride.SelectedNode);
            if (node != null)
            {
                SelectTreeNode(node);
            }
        }

        /// <summary>
        /// 切换到后一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            // The current step decides whether its page is checked or saved first; each case moves
            // on only when its check or save succeeds.
            NewProduct_GrideDTO newProduct_GrideDto = this.tvGride.SelectedNode.Tag as NewProduct_GrideDTO;
            switch (newProduct_GrideDto.GrideStepType)
            {
                case GrideStepTypeEnum.NewProduct_GrideStep_1:
                    {
                        // Stays on step 1 until the shop-and-template page accepts the choice.
                        if (selectShopAndTmpUCL.Check())
                        {
                            TreeNode nexNode = GetNextNode(this.tvGride.SelectedNode);
                            if (nexNode != null)
                            {
                                SelectTreeNode(nexNode);
                            }
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_2:
                    {
                        try
                        {
                            // On success, Insert hands back the new product id in itemId, which
                            // every later step 6 uses as the copy source. On false, the wizard
                            // stays on this step.
                            if (publicProductOrPrdTmpUCL.Insert(out itemId))
                            {
                                //当保存成功的时候，才需要显示气泡框
                                needShowBallon = true;
                                // The next leaf here is step 3.
                                TreeNode nexNode = GetNextNode(this.tvGride.SelectedNode);
                                if (nexNode != null)
                                {
                                    SelectTreeNode(nexNode);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message text comes from the exception, and the wizard stays on
                            // the current step.
                            MessageBox.Show("保存失败!" + ex.Message);
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_6:
                    {
                        try
                        {
                            int kcItemid = 0;
                            // Copies the product saved on step 2 to the shop of this step's node.
                            // The next leaf is the following shop's step 6, or step 7 after the
                            // last shop, reached through the parent's next sibling.
                            if (publicProductOrPrdTmpUCL.InsertAndCreateKcItem(itemId.ToString(), out kcItemid))
                            {
                                //当保存成功的时候，才需要显示气泡框
                                needShowBallon = true;
                                TreeNode nexNode = GetNextNode(this.tvGride.SelectedNode);
                                if (nexNode != null)
                                {
                                    SelectTreeNode(nexNode);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("保存失败!" + ex.Message);
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_5:
                    {
                        // Once the picker accepts the selection, one step 6 node is added per
                        // chosen shop, plus a final step 7 node.
                        if (selectShopForCopy_GrideUCL.Check())
                        {
                            InitializeCopyProductSteps(selectShopForCopy_GrideUCL.DicShopIdAndShopName);
                            // The sibling right after step 5 is the first step 6 node, added just
                            // above.
                            SelectTreeNode(this.tvGride.SelectedNode.NextNode);
                        }
                        break;
                    }
                default:
                    {
                        // Any other step moves on without a check.
                        TreeNode nexNode = GetNextNode(this.tvGride.SelectedNode);
                        if (nexNode != null)
                        {
                            SelectTreeNode(nexNode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 继续添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGoOn_Click(object sender, EventArgs e)
        {
            InitializeTreeView();
        }

        /// <summary>
        /// 复制商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            InitializeCopyProductSteps();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every Panel2 page is hidden first, then the page for the selected step is shown and the
        /// buttons are set to that step's layout.
        /// </summary>
        private void tvGride_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                // Highlights the current step; tvGride_BeforeSelect restores the previous node's
                // colour.
                e.Node.ForeColor = Color.Blue;
            }

            NewProduct_GrideDTO node = e.Node.Tag as NewProduct_GrideDTO;
            foreach (Control item in splPrdGride.Panel2.Controls)
            {
                item.Visible = false;
            }
            switch (node.GrideStepType)
            {
                case GrideStepTypeEnum.NewProduct_GrideStep_1:
                    {
                        if (selectShopAndTmpUCL != null)
                        {
                            selectShopAndTmpUCL.Visible = true;
                            // Reselects either the shop the form was opened for or the one
                            // remembered when step 2 was last entered.
                            if (InitShopId != 0)
                            {
                                selectShopAndTmpUCL.SelectShop(InitShopId);
                            }
                        }
                        btnPrevStep.Visible = false;
                        btnNextStep.Visible = true;
                        btnGoOn.Visible = false;
                        btnCopy.Visible = false;
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_2:
                    {
                        if (publicProductOrPrdTmpUCL == null)
                        {
                            // With no form page there is nothing to show, and the buttons are left
                            // unchanged.
                            return;
                        }
                        publicProductOrPrdTmpUCL.Visible = true;
                        //新增商品的时候,选择【基本描述】分页
                        publicProductOrPrdTmpUCL.ChangeTab("tabprdbase");
                        //记住选中的网店
                        this.InitShopId = selectShopAndTmpUCL.ShopId;
                        //初始化标题和子标题的历史记录
                        publicProductOrPrdTmpUCL.InitializeByShopId(false, InitShopId);
                        // Step 2 is the only step that shows Previous.
                        btnPrevStep.Visible = true;
                        btnNextStep.Visible = true;
                        btnGoOn.Visible = false;
                        btnCopy.Visible = false;
                        if (selectShopAndTmpUCL != null)
                        {
                            selectShopAndTmpUCL.ChangeCmbShopEnabled(cmbShopEnabled);
                            // A template id above 0 means a template was picked on step 1, so the
                            // form is filled from it for the chosen shop.
                            if (selectShopAndTmpUCL.TmpId > 0)
                            {
                                publicProductOrPrdTmpUCL.Initialize(InitShopId, selectShopAndTmpUCL.TmpId);
                            }
                        }
                        //新增商品
                        publicProductOrPrdTmpUCL.InitializeControls(ProductAndTmpTypeEnum.P);
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_3:
                    {
                        if (newProductSuccessUCL != null)
                        {
                            newProductSuccessUCL.Visible = true;
                        }
                        btnPrevStep.Visible = false;
                        btnNextStep.Visible = false;
                        btnGoOn.Visible = true;
                        btnCopy.Visible = true;
                        // Copying needs at least one other shop, so with one shop or none the Copy
                        // button is disabled.
                        if (selectShopAndTmpUCL.LstShop.Count <= 1)
                        {
                            btnCopy.Enabled = false;
                        }
                        else
                        {
                            btnCopy.Enabled = true;
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_5:
                    {
                        if (selectShopForCopy_GrideUCL != null)
                        {
                            selectShopForCopy_GrideUCL.Visible = true;
                        }
                        btnPrevStep.Visible = false;
                        btnNextStep.Visible = true;
                        btnGoOn.Visible = false;
                        btnCopy.Visible = false;
                        // Next starts disabled on the shop picker; the step 6 case turns it back
                        // on.
                        btnNextStep.Enabled = false;

                        //去掉当前选择的网店
                        List<Entity> lstShop = new List<Entity>();
                        // Builds the copy targets by leaving out the shop the product was just
                        // saved to, comparing each entry's "id" field.
                        foreach (Entity item in selectShopAndTmpUCL.LstShop)
                        {
                            if (item.GetInt("id") != selectShopAndTmpUCL.ShopId)
                            {
                                lstShop.Add(item);
                            }
                        }
                        // The picker is refilled every time step 5 is shown, using the type id
                        // chosen on step 1.
                        selectShopForCopy_GrideUCL.Initialize(lstShop, this.selectShopAndTmpUCL.SysId);
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_6:
                    {
                        if (publicProductOrPrdTmpUCL != null)
                        {
                            // Each step 6 node carries its own target shop id, so the one form
                            // page is pointed at a different shop for each node.
                            publicProductOrPrdTmpUCL.ShopId = node.ShopId;
                            publicProductOrPrdTmpUCL.Visible = true;
                            // itemId is the product saved on step 2, which serves as the source of
                            // the copy.
                            publicProductOrPrdTmpUCL.FirstItemId = itemId;
                            publicProductOrPrdTmpUCL.InitializeControls(ProductAndTmpTypeEnum.P_KC_COPY);
                        }
                        btnPrevStep.Visible = false;
                        btnNextStep.Visible = true;
                        btnGoOn.Visible = false;
                        btnCopy.Visible = false;
                        btnNextStep.Enabled = true;
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_7:
                    {
                        if (copyProductSuccess_GrideUCL != null)
                        {
                            copyProductSuccess_GrideUCL.Visible = true;
                        }
                        btnPrevStep.Visible = false;
                        btnNextStep.Visible = false;
                        btnGoOn.Visible = true;
                        btnCopy.Visible = true;
                        btnGoOn.Enabled = true;
                        // After copying, Copy stays visible but disabled, leaving Continue as the
                        // way forward.
                        btnCopy.Enabled = false;
                        break;
                    }
            }

        }

        #endregion

        #region "FUNCTION"

        /// <summary>
        /// 设置树形图
        /// </summary>
        private void InitializeTreeView()
        {
            // Clearing the nodes also drops the copy steps of an earlier run. The buttons go back
            // to the step 1 layout and are all re-enabled, because later steps disable some of
            // them.
            this.tvGride.Nodes.Clear();
            btnPrevStep.Visible = false;
            btnPrevStep.Enabled = true;
            btnNextStep.Visible = true;
            btnNextStep.Enabled = true;
            btnGoOn.Visible = false;
            btnGoOn.Enabled = true;
            btnCopy.Visible = false;
            btnCopy.Enabled = true;
            NewProduct_GrideDTO newProduct_GrideDto = null;
            //步骤图
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_1;
            // Each call adds a top-level node numbered from the current node count, which gives
            // steps 1, 2 and 3.
            AddTreeNodeAndUserControl(newProduct_GrideDto, null);
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_2;
            AddTreeNodeAndUserControl(newProduct_GrideDto, null);
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_3;
            AddTreeNodeAndUserControl(newProduct_GrideDto, null);
            // Selecting through SelectTreeNode lets BeforeSelect accept the change and raises
            // AfterSelect, which shows step 1.
            SelectTreeNode(this.tvGride.Nodes[0]);
        }

        /// <summary>
        /// 根据选择网店数目，设置复制商品树形图
        /// </summary>
        private void InitializeCopyProductSteps()
        {
            // Step 4 is a top-level header with no page. GetNextNode and GetPrevNode never land on
            // it, because it has children.
            NewProduct_GrideDTO newProduct_GrideDto = null;
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_4;
            AddTreeNodeAndUserControl(newProduct_GrideDto, null);
            // The node just added is the last top-level node, so step 5 is numbered under it, for
            // example 4.1.
            TreeNode parentNode = this.tvGride.Nodes[this.tvGride.Nodes.Count - 1];
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_5;
            AddTreeNodeAndUserControl(newProduct_GrideDto, parentNode);
            // Goes straight to step 5, since step 4 has no page of its own.
            SelectTreeNode(parentNode.Nodes[0]);
        }

        /// <summary>
        /// 根据选择网店的数目，设置复制商品树形图
        /// </summary>
        /// <param name="dicShopIdAndShopName">选择网店的Id和名称</param>
        private void InitializeCopyProductSteps(Dictionary<int, string> dicShopIdAndShopName)
        {
            // Runs after step 5 is accepted, while step 5 is still selected.
            NewProduct_GrideDTO newProduct_GrideDto = null;
            // The last top-level node is still step 4 here, because step 7 is only added after the
            // loop.
            TreeNode parentNode = this.tvGride.Nodes[this.tvGride.Nodes.Count - 1];
            // Adds one step 6 node per selected shop, under the same parent after step 5; with two
            // shops they are numbered 4.2 and 4.3.
            foreach (KeyValuePair<int, string> item in dicShopIdAndShopName)
            {
                newProduct_GrideDto = new NewProduct_GrideDTO();
                newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_6;
                newProduct_GrideDto.ShopId = item.Key;
                newProduct_GrideDto.ShopName = item.Value;
                AddTreeNodeAndUserControl(newProduct_GrideDto, parentNode);
            }
            newProduct_GrideDto = new NewProduct_GrideDTO();
            newProduct_GrideDto.GrideStepType = GrideStepTypeEnum.NewProduct_GrideStep_7;
            // Step 7 is added at the top level, numbered 5 when step 4 is the fourth node.
            AddTreeNodeAndUserControl(newProduct_GrideDto, null);
        }

        /// <summary>
        /// 选中树形图节点
        /// </summary>
        /// <param name="node"></param>
        private void SelectTreeNode(TreeNode node)
        {
            // BeforeSelect cancels any selection made while this flag is false, so the node must
            // be set between raising and clearing it.
            codeSelect = true;
            this.tvGride.Focus();
            this.tvGride.SelectedNode = node;
            this.codeSelect = false;
        }

        /// <summary>
        /// 添加树形图节点
        /// </summary>
        /// <param name="newProduct_GrideDTO"></param>
        /// <param name="parentNode"></param>
        private void AddTreeNodeAndUserControl(NewProduct_GrideDTO newProduct_GrideDTO, TreeNode parentNode)
        {
            // Builds a node whose text carries its step number and whose Tag holds the DTO,
            // creates or reuses that step's page, and then attaches the node.
            TreeNode node = new TreeNode();
            // The number is taken before the node is added, so the counts GetStep reads give this
            // node's own position.
            string step = GetStep(parentNode);
            switch (newProduct_GrideDTO.GrideStepType)
            {
                #region 节点和用户控件
                case GrideStepTypeEnum.NewProduct_GrideStep_1:
                    {
                        node.Text = "第" + step + "步 选择网店和商品模板";
                        node.Tag = newProduct_GrideDTO;
                        // Created only once; on later rebuilds only its shop combo box is rebound.
                        if (selectShopAndTmpUCL == null)
                        {
                            selectShopAndTmpUCL = new SelectShopAndTmp_GrideUCL();
                            selectShopAndTmpUCL.BindShopComboBox();
                            //记录初始显示的网店
                            if (InitShopId != 0)
                            {
                                // Preselects the shop the form was opened for.
                                selectShopAndTmpUCL.SelectShop(InitShopId);
                            }
                            selectShopAndTmpUCL.Dock = DockStyle.Fill;
                            splPrdGride.Panel2.Controls.Add(selectShopAndTmpUCL);
                        }
                        else
                        {
                            selectShopAndTmpUCL.BindShopComboBox();
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_2:
                    {
                        node.Text = "第" + step + "步 填写新增商品信息";
                        node.Tag = newProduct_GrideDTO;
                        //删除以前创建的，要不然加载的时候会很慢。
                        if (publicProductOrPrdTmpUCL != null)
                        {
                            // Each rebuild creates a new form page, and the previous one is first
                            // taken out of the panel.
                            splPrdGride.Panel2.Controls.Remove(publicProductOrPrdTmpUCL);
                        }
                        publicProductOrPrdTmpUCL = new PublicProductOrPrdTmpUCL();
                        // Starts with shop 0 and template 0; entering step 2 fills it for the
                        // chosen shop and template.
                        publicProductOrPrdTmpUCL.Initialize(0, 0);
                        publicProductOrPrdTmpUCL.IsTmp = false;
                        publicProductOrPrdTmpUCL.Dock = DockStyle.Fill;
                        splPrdGride.Panel2.Controls.Add(publicProductOrPrdTmpUCL);
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_3:
                    {
                        node.Text = "第" + step + "步 新增商品成功";
                        node.Tag = newProduct_GrideDTO;
                        if (newProductSuccessUCL == null)
                        {
                            newProductSuccessUCL = new NewProductSuccess_GrideUCL();
                            newProductSuccessUCL.Dock = DockStyle.Fill;
                            splPrdGride.Panel2.Controls.Add(newProductSuccessUCL);
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_4:
                    {
                        // Header node only, so no page is created for step 4.
                        node.Text = "第" + step + "步 复制到其他网店";
                        node.Tag = newProduct_GrideDTO;
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_5:
                    {
                        node.Text = "第" + step + "步 选择其他网店";
                        node.Tag = newProduct_GrideDTO;
                        if (selectShopForCopy_GrideUCL == null)
                        {
                            selectShopForCopy_GrideUCL = new SelectShopForCopy_GrideUCL();
                            selectShopForCopy_GrideUCL.Dock = DockStyle.Fill;
                            splPrdGride.Panel2.Controls.Add(selectShopForCopy_GrideUCL);
                        }
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_6:
                    {
                        // Step 6 has no page of its own; it reuses publicProductOrPrdTmpUCL, which
                        // AfterSelect points at this node's shop.
                        node.Text = "第" + step + "步 复制到" + newProduct_GrideDTO.ShopName;
                        node.Tag = newProduct_GrideDTO;
                        break;
                    }
                case GrideStepTypeEnum.NewProduct_GrideStep_7:
                    {
                        node.Text = "第" + step + "步 复制到其他网店完成";
                        node.Tag = newProduct_GrideDTO;
                        if (copyProductSuccess_GrideUCL == null)
                        {
                            copyProductSuccess_GrideUCL = new CopyProductSuccess_GrideUCL();
                            copyProductSuccess_GrideUCL.Dock = DockStyle.Fill;
                            splPrdGride.Panel2.Controls.Add(copyProductSuccess_GrideUCL);
                        }
                        break;
                    }
                #endregion
            }
            // The node goes to the top level when no parent is given, otherwise under the step 4
            // node.
            if (parentNode == null)
            {
                this.tvGride.Nodes.Add(node);
            }
            else
            {
                parentNode.Nodes.Add(node);
            }
        }

        #endregion

        //获取节点在树形图里对应的序号
        private string GetStep(TreeNode node)
        {
            // Number for a node about to be added under node, or at the top level when node is
            // null.
            return GetStep(node, true);
        }
        /// <summary>
        /// isFirst is true only in the outer call, which counts one past the existing children; the
        /// recursive calls number the ancestors instead.
        /// </summary>
        private string GetStep(TreeNode node, bool isFirst)
        {
            if (node == null)
            {
                if (isFirst)
                {
                    // A new top-level node: with three nodes already present it becomes "4".
                    return (this.tvGride.Nodes.Count + 1).ToString();

                }
                else
                {
                    // For a top-level ancestor, the node count matches its number only while it is
                    // the last top-level node, which holds for step 4 whenever children are added
                    // to it.
                    return this.tvGride.Nodes.Count.ToString();
                }
            }
            else if (isFirst)
            {
                // For the first child of step 4: "4" + "." + (0 + 1) gives "4.1"; with two
                // children already, the new child becomes "4.3".
                return GetStep(node.Parent, false) + "." + (node.Nodes.Count + 1).ToString();
            }
            else
            {
                // Ancestors below the top level are numbered by their index among their siblings.
                return GetStep(node.Parent, false) + "." + (node.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Refuses any selection not made through SelectTreeNode, so clicks on the tree do not
        /// change the step.
        /// </summary>
        private void tvGride_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!codeSelect)
            {
                e.Cancel = true;
            }
            // Restores the default colour of the current node; AfterSelect then highlights the new
            // one.
            TreeNode oldNode = this.tvGride.SelectedNode;
            if (oldNode != null)
            {
                oldNode.ForeColor = SystemColors.WindowText;
            }
        }
        /// <summary>
        /// True only while SelectTreeNode sets the selected node.
        /// </summary>
        private bool codeSelect;

        //DFS得到待选择的前一个节点
        private TreeNode GetPrevNode(TreeNode node)
        {
            // Returns the previous leaf in depth-first order: the last descendant of the previous
            // sibling, or, with no previous sibling, the previous leaf before the parent. Parents
            // themselves are never returned, so from 4.1 this gives step 3, and at step 1 it gives
            // null.
            TreeNode prevNode = node.PrevNode;
            if (prevNode != null)
            {
                return GetLastNode(prevNode);
            }
            TreeNode parentNode = node.Parent;
            if (parentNode != null)
            {
                return GetPrevNode(parentNode);
            }
            return null;
        }
        private TreeNode GetLastNode(TreeNode node)
        {
            // A node with no children is its own last leaf.
            if (node.LastNode == null)
            {
                return node;
            }
            return GetLastNode(node.LastNode);
        }

        //通过DFS得到待选择的后一个节点
        private TreeNode GetNextNode(TreeNode node)
        {
            // Returns the next leaf in depth-first order: the first descendant of the next
            // sibling, or the next leaf after the parent. Parents are never returned, so from 4.1
            // this gives 4.2, from the last step 6 it gives step 7, and from the last node it
            // gives null.
            TreeNode nextNode = node.NextNode;
            if (nextNode != null)
            {
                return GetFirstNode(nextNode);
            }
            TreeNode parentNode = node.Parent;
            if (parentNode != null)
            {
                return GetNextNode(parentNode);
            }
            return null;
        }
        private TreeNode GetFirstNode(TreeNode node)
        {
            // A node with no children is its own first leaf.
            if (node.FirstNode == null)
            {
                return node;
            }
            return GetFirstNode(node.FirstNode);
        }

    }
}
