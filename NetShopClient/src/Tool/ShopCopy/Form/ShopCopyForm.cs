/*
 * Drives a multi-step wizard that copies products from a source shop to a target shop. Each step
 * is a user control hosted in palStep, and the Previous, Next and Finish buttons switch between
 * them. On opening, the form offers to resume an unfinished copy recorded in lastShopCopy.xml;
 * otherwise it starts at shop selection. Moving forward goes through InitializeShopCopyStep, which
 * first pulls results out of the step being left into the form's fields (shop IDs, the auto-create
 * flag, the per-product dictionary) and then passes them to the next step's Initialize. Moving
 * back only reshows an earlier control. Step controls are created once and reused, and they reach
 * the form through IShopCopyView.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Properties;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.Controls;
using NetShop.OperateUtil;
using System;

namespace NetShop.Client.Tool.ShopCopy.Form
{
    /// <summary>
    /// 网店复制窗体
    /// </summary>
    public class ShopCopyForm : BaseForm, IShopCopyView
    {
        #region === 字段 ===
        /// <summary>
        /// 当前步骤用户控件
        /// </summary>
        private UserControl currentStepUCL;
        /// <summary>
        /// 当前步骤类型
        /// </summary>
        private ShopCopyStepEnum currentStepType;
        /// <summary>
        /// 源店铺ID
        /// </summary>
        private int sourceShopId;
        /// <summary>
        /// 目标店铺ID
        /// </summary>
        private int targetShopId;
        /// <summary>
        /// 自动创建店铺分类
        /// </summary>
        private bool autoCreateShopSorts;
        /// <summary>
        /// 复制商品的信息
        /// </summary>
        private Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO;
        /// <summary>
        /// 重新上架商品
        /// </summary>
        private bool reUpload;
        #endregion

        #region === 构造函数 ===
        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopCopyForm()
        {
            // InitializeComponent must run first so that palStep and the buttons exist before
            // BeginShopCopy adds and shows the first step control.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            //开始网店复制
            BeginShopCopy();
        }
        #endregion

        #region === 方法 ===
        #region 开始网店复制
        /// <summary>
        /// 开始网店复制
        /// </summary>
        private void BeginShopCopy()
        {
            // If this file exists in the application's startup folder, an earlier copy did not
            // finish. The file is removed below when the user declines to resume or when one of
            // its shops no longer exists.
            string lastShopCopyFile = Application.StartupPath + @"\lastShopCopy.xml";
            //如果有上一次网店复制信息
            if (System.IO.File.Exists(lastShopCopyFile))
            {
                System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                // With the resolver cleared, Load does not fetch any external DTD or entity that
                // the file refers to.
                xd.XmlResolver = null;
                xd.Load(lastShopCopyFile);
                // The '//' XPath form matches the first element with this name at any depth, so
                // the IDs need not sit at a fixed place in the file.
                System.Xml.XmlNode sourceShopIdNode = xd.SelectSingleNode("//sourceShopId");
                System.Xml.XmlNode targetShopIdNode = xd.SelectSingleNode("//targetShopId");
                List<int> shopIdList = new List<int>();
                shopIdList.Add(DataConvert.ToInt(sourceShopIdNode.InnerText));
                shopIdList.Add(DataConvert.ToInt(targetShopIdNode.InnerText));
                ShopCopyController scController = new ShopCopyController();
                //如果复制的两个店铺都存在
                if (scController.IsExistShops(shopIdList))
                {
                    if (MessageBox.Show("您上一次网店复制未完成，继续上一次复制操作吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Resuming jumps straight to the product-detail step with ShowShopCopyStep
                        // rather than InitializeShopCopyStep, so neither SavePreviousStepInfo nor
                        // the step's Initialize runs; InitializeByLastShopCopyInfo sets the step
                        // up instead. The form's shop IDs and dictionary stay at their defaults
                        // until that step is left, when the CopyPrdDetail case of
                        // SavePreviousStepInfo reads them back. autoCreateShopSorts is never set
                        // on this path.
                        ShowShopCopyStep(ShopCopyStepEnum.CopyPrdDetail);
                        Step_CopyPrdDetailUCL stepCopyPrdDetailUCL = currentStepUCL as Step_CopyPrdDetailUCL;
                        stepCopyPrdDetailUCL.InitializeByLastShopCopyInfo();
                        // Returning here skips the deletion below, so the file is kept.
                        return;
                    }
                }
                //删除上一次网店复制信息
                System.IO.File.Delete(lastShopCopyFile);
            }
            // A fresh run starts at shop selection. This includes runs where resuming was declined
            // or the saved shops are gone.
            InitializeShopCopyStep(ShopCopyStepEnum.ChooseShops);
        }
        #endregion

        #region 显示网店复制步骤
        /// <summary>
        /// 显示网店复制步骤
        /// </summary>
        /// <param name="shopCopyStepType"></param>
        private void ShowShopCopyStep(ShopCopyStepEnum shopCopyStepType)
        {
            // Each step type maps to one control class. The loop shows only the control whose
            // exact runtime type matches and hides every other control in palStep; a subclass of
            // the step type would not count as a match.
            bool hasStepUCL = false;
            Type stepType = GetStepUCLTypeByShopCopyStepType(shopCopyStepType);
            foreach (Control control in palStep.Controls)
            {
                if (control.GetType().Equals(stepType))
                {
                    control.Visible = true;
                    hasStepUCL = true;
                    // The current step fields change here only on a match; if nothing matches,
                    // CreateShopCopyStepUCL sets both instead.
                    currentStepUCL = control as UserControl;
                    currentStepType = shopCopyStepType;
                }
                else
                {
                    control.Visible = false;
                }
            }
            //如果不存在指定的步骤控件则创建
            if (!hasStepUCL)
            {
                // A new control is created only on the first visit to a step. Later visits reuse
                // it, so what the user entered there is kept when navigating back and forth.
                CreateShopCopyStepUCL(shopCopyStepType);
            }
        }
        #endregion

        #region 保存上一个步骤的信息
        /// <summary>
        /// 保存上一个步骤的信息
        /// </summary>
        private void SavePreviousStepInfo()
        {
            // This runs while currentStepUCL and currentStepType still describe the step being
            // left, which is why InitializeShopCopyStep calls it before ShowShopCopyStep replaces
            // them. DownloadProduct and MovePhotoes have no case, so leaving either of them
            // changes none of the fields.
            switch (currentStepType)
            {
                //选择店铺
                case ShopCopyStepEnum.ChooseShops:
                    Step_ChooseShopsUCL stepChooseShopsUCL = currentStepUCL as Step_ChooseShopsUCL;
                    // Shop IDs and the auto-create flag come from the first step. The later steps
                    // pass the per-product dictionary onward, each returning its own version.
                    sourceShopId = stepChooseShopsUCL.GetSourceShopId();
                    targetShopId = stepChooseShopsUCL.GetTargetShopId();
                    autoCreateShopSorts = stepChooseShopsUCL.AutoCreateShopSorts();
                    break;
                 //选择要复制的商品
                case ShopCopyStepEnum.SelectPrdForCopy:
                    Step_SelectPrdForCopyUCL stepSelectPrdForCopyUCL = currentStepUCL as Step_SelectPrdForCopyUCL;
                    dicSourcePrdIdAndShopCopyDTO = stepSelectPrdForCopyUCL.GetShopCopyInfo();
                    break;
                //复制商品分类
                case ShopCopyStepEnum.ChoosePrdSort:
                    Step_ChoosePrdSortUCL stepChoosePrdSortUCL = currentStepUCL as Step_ChoosePrdSortUCL;
                    dicSourcePrdIdAndShopCopyDTO = stepChoosePrdSortUCL.GetShopCopyInfo();
                    break;
                //复制商品详情
                case ShopCopyStepEnum.CopyPrdDetail:
                    Step_CopyPrdDetailUCL stepCopyPrdDetailUCL = currentStepUCL as Step_CopyPrdDetailUCL;
                    // This step also returns the shop IDs. That matters when the wizard resumed
                    // straight into it from the saved file and the IDs were never read from the
                    // first step.
                    sourceShopId = stepCopyPrdDetailUCL.GetSourceShopId();
                    targetShopId = stepCopyPrdDetailUCL.GetTargetShopId();
                    dicSourcePrdIdAndShopCopyDTO = stepCopyPrdDetailUCL.GetShopCopyInfo();
                    break;
                case ShopCopyStepEnum.UploadProduct:
                    Step_UploadProductUCL stepUploadProductUCL = currentStepUCL as Step_UploadProductUCL;
                    dicSourcePrdIdAndShopCopyDTO = stepUploadProductUCL.GetShopCopyInfo();
                    break;
                case ShopCopyStepEnum.ViewResult:
                    Step_ViewResultUCL stepViewResultUCL = currentStepUCL as Step_ViewResultUCL;
                    dicSourcePrdIdAndShopCopyDTO = stepViewResultUCL.GetShopCopyInfo();
                    break;
            }
        }
        #endregion

        #region 初始化网店复制步骤
        /// <summary>
        /// 初始化网店复制步骤
        /// </summary>
        /// <param name="shopCopyStepType"></param>
        private void InitializeShopCopyStep(ShopCopyStepEnum shopCopyStepType)
        {
            // Order matters: saving reads the outgoing control, then ShowShopCopyStep swaps
            // currentStepUCL to the incoming one that the switch below initializes. Example: Next
            // on ChooseShops without re-download saves both shop IDs, shows or creates
            // Step_SelectPrdForCopyUCL, and calls its Initialize with those two IDs.
            SavePreviousStepInfo();
            ShowShopCopyStep(shopCopyStepType);
            switch (shopCopyStepType)
            {
                case ShopCopyStepEnum.ChooseShops:
                    Step_ChooseShopsUCL stepChooseShopsUCL = currentStepUCL as Step_ChooseShopsUCL;
                    if (stepChooseShopsUCL != null)
                    {
                        // The first step is always initialized with zero for both IDs, not with
                        // earlier values.
                        stepChooseShopsUCL.Initialize(0, 0);
                    }
                    break;
                case ShopCopyStepEnum.DownloadProduct:
                    Step_DownloadProductUCL stepDownloadProductUCL = currentStepUCL as Step_DownloadProductUCL;
                    if (stepDownloadProductUCL != null)
                    {
                        stepDownloadProductUCL.Initialize(sourceShopId, targetShopId);
                    }
                    break;
                case ShopCopyStepEnum.SelectPrdForCopy:
                    Step_SelectPrdForCopyUCL stepSelectPrdForCopyUCL = currentStepUCL as Step_SelectPrdForCopyUCL;
                    if (stepSelectPrdForCopyUCL != null)
                    {
                        stepSelectPrdForCopyUCL.Initialize(sourceShopId, targetShopId);
                    }
                    break;
                case ShopCopyStepEnum.ChoosePrdSort:
                    Step_ChoosePrdSortUCL stepChoosePrdSortUCL = currentStepUCL as Step_ChoosePrdSortUCL;
                    if (stepChoosePrdSortUCL != null)
                    {
                        // From here on, the dictionary last saved from a step is handed along. A
                        // reused control is initialized again with the latest values each time the
                        // wizard moves forward into it.
                        stepChoosePrdSortUCL.Initialize(sourceShopId, targetShopId, dicSourcePrdIdAndShopCopyDTO);
                    }
                    break;
                case ShopCopyStepEnum.CopyPrdDetail:
                    Step_CopyPrdDetailUCL stepCopyPrdDetailUCL = currentStepUCL as Step_CopyPrdDetailUCL;
                    if (stepCopyPrdDetailUCL != null)
                    {
                        stepCopyPrdDetailUCL.Initialize(sourceShopId, targetShopId, autoCreateShopSorts, dicSourcePrdIdAndShopCopyDTO);
                    }
                    break;
                case ShopCopyStepEnum.MovePhotoes:
                    Step_MovePhotoesUCL stepMovePhotoesUCL = currentStepUCL as Step_MovePhotoesUCL;
                    if (stepMovePhotoesUCL != null)
                    {
                        // The photo, upload and result steps receive only the target shop ID, not
                        // the source ID.
                        stepMovePhotoesUCL.Initialize(targetShopId, dicSourcePrdIdAndShopCopyDTO);
                    }
                    break;
                case ShopCopyStepEnum.UploadProduct:
                    Step_UploadProductUCL stepUploadProductUCL = currentStepUCL as Step_UploadProductUCL;
                    if (stepUploadProductUCL != null)
                    {
                        // reUpload is true when ReUpload requested this step and false on the
                        // normal path from MovePhotoes.
                        stepUploadProductUCL.Initialize(targetShopId, dicSourcePrdIdAndShopCopyDTO, reUpload);
                    }
                    break;
                case ShopCopyStepEnum.ViewResult:
                    Step_ViewResultUCL stepViewResultUCL = currentStepUCL as Step_ViewResultUCL;
                    if (stepViewResultUCL != null)
                    {
                        stepViewResultUCL.Initialize(targetShopId, dicSourcePrdIdAndShopCopyDTO);
                    }
                    break;
            }
        }
        #endregion

        #region 获取网店复制步骤用户控件类型
        /// <summary>
        /// 获取网店复制步骤用户控件类型
        /// </summary>
        /// <returns></returns>
        private Type GetStepUCLTypeByShopCopyStepType(ShopCopyStepEnum shopCopyStepType)
        {
            // All eight steps that the form navigates to are mapped here; any other value yields
            // null.
            switch (shopCopyStepType)
            {
                case ShopCopyStepEnum.ChooseShops:
                    return typeof(Step_ChooseShopsUCL);
                case ShopCopyStepEnum.DownloadProduct:
                    return typeof(Step_DownloadProductUCL);
                case ShopCopyStepEnum.SelectPrdForCopy:
                    return typeof(Step_SelectPrdForCopyUCL);
                case ShopCopyStepEnum.ChoosePrdSort:
                    return typeof(Step_ChoosePrdSortUCL);
                case ShopCopyStepEnum.CopyPrdDetail:
                    return typeof(Step_CopyPrdDetailUCL);
                case ShopCopyStepEnum.MovePhotoes:
                    return typeof(Step_MovePhotoesUCL);
                case ShopCopyStepEnum.UploadProduct:
                    return typeof(Step_UploadProductUCL);
                case ShopCopyStepEnum.ViewResult:
                    return typeof(Step_ViewResultUCL);
            }
            return null;
        }
        #endregion

        #region 创建网店复制步骤用户控件
        /// <summary>
        /// 创建网店复制步骤用户控件
        /// </summary>
        /// <param name="shopCopyStepType"></param>
        private void CreateShopCopyStepUCL(ShopCopyStepEnum shopCopyStepType)
        {
            // The step control is built through its parameterless constructor. BaseView gives it
            // this form as IShopCopyView, so it can reach GoNext, ReUpload and the button-state
            // methods.
            currentStepUCL = (UserControl)Activator.CreateInstance(GetStepUCLTypeByShopCopyStepType(shopCopyStepType));
            currentStepType = shopCopyStepType;
            IShopCopyStep stepUCL = currentStepUCL as IShopCopyStep;
            stepUCL.BaseView = this;
            currentStepUCL.Dock = DockStyle.Fill;
            // Once added to palStep, the control is one of those that ShowShopCopyStep finds on
            // later visits.
            palStep.Controls.Add(currentStepUCL);
        }
        #endregion
        #endregion

        #region === 内部事件 ===
        #region 步骤更改控件上一步、下一步按钮属性发生更改时
        /// <summary>
        /// 步骤更改控件上一步按钮属性发生更改时
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="visible"></param>
        private void step_ChangeControlPropertyForPrevious(bool enabled, bool visible)
        {
            // Same effect as the public ChangeControlPropertyForPrevious.
            btnPrevious.Enabled = enabled;
            btnPrevious.Visible = visible;
        }
        /// <summary>
        /// 步骤更改控件下一步按钮属性发生更改时
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="visible"></param>
        private void step_ChangeControlPropertyForNext(bool enabled, bool visible)
        {
            // Same effect as the public ChangeControlPropertyForNext.
            btnNext.Enabled = enabled;
            btnNext.Visible = visible;
        }
        #endregion

        #region 执行重新上架时
        /// <summary>
        /// 执行重新上架时
        /// </summary>
        private void viewResultStep_ReUpload()
        {
            // Same steps as the public ReUpload method.
            reUpload = true;
            btnFinish.Visible = false;
            InitializeShopCopyStep(ShopCopyStepEnum.UploadProduct);
        }
        #endregion
        #endregion
        #region === 外部事件 ===
        /// <summary>
        /// 上一步按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Going back only reshows the earlier control, without saving or calling Initialize.
            // The control shows its previous state, and the form's fields keep what was last saved
            // on the way forward. DownloadProduct and SelectPrdForCopy both return to ChooseShops,
            // because product selection can be reached directly from ChooseShops. ChooseShops has
            // no earlier step.
            switch (currentStepType)
            {
                case ShopCopyStepEnum.DownloadProduct:
                    ShowShopCopyStep(ShopCopyStepEnum.ChooseShops);
                    break;
                case ShopCopyStepEnum.SelectPrdForCopy:
                    ShowShopCopyStep(ShopCopyStepEnum.ChooseShops);
                    break;
                case ShopCopyStepEnum.ChoosePrdSort:
                    ShowShopCopyStep(ShopCopyStepEnum.SelectPrdForCopy);
                    break;
                case ShopCopyStepEnum.CopyPrdDetail:
                    ShowShopCopyStep(ShopCopyStepEnum.ChoosePrdSort);
                    break;
                case ShopCopyStepEnum.MovePhotoes:
                    ShowShopCopyStep(ShopCopyStepEnum.CopyPrdDetail);
                    break;
                case ShopCopyStepEnum.UploadProduct:
                    ShowShopCopyStep(ShopCopyStepEnum.MovePhotoes);
                    break;
                case ShopCopyStepEnum.ViewResult:
                    ShowShopCopyStep(ShopCopyStepEnum.UploadProduct);
                    break;
            }
        }
        /// <summary>
        /// 下一步按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next and Finish share this handler, so both go through the same step checks in
            // GoNext.
            GoNext();
        }

        /// <summary>
        /// 窗体关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShopCopyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Close call in GoNext also raises this event, so the result step must allow exit
            // for Finish to close the window.
            IShopCopyStep stepUCL = currentStepUCL as IShopCopyStep;
            if (stepUCL != null && !stepUCL.CanExitShopCopy())
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region === 实现接口方法 ===
        /// <summary>
        /// 更改上一步按钮的属性
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="visible"></param>
        public void ChangeControlPropertyForPrevious(bool enabled, bool visible)
        {
            // Exposed to the step controls through IShopCopyView, which they hold as BaseView, so
            // a step can enable, disable or hide Previous for its own stage.
            btnPrevious.Enabled = enabled;
            btnPrevious.Visible = visible;
        }
        /// <summary>
        /// 更改下一步按钮的属性
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="visible"></param>
        public void ChangeControlPropertyForNext(bool enabled, bool visible)
        {
            btnNext.Enabled = enabled;
            btnNext.Visible = visible;
        }
        /// <summary>
        /// 执行重新上架
        /// </summary>
        public void ReUpload()
        {
            // reUpload is set before InitializeShopCopyStep so that the upload step is initialized
            // in re-upload mode. SavePreviousStepInfo first takes the dictionary from whichever
            // step is current, and an existing upload control is reused. Finish is hidden because
            // the wizard leaves the result step.
            reUpload = true;
            btnFinish.Visible = false;
            InitializeShopCopyStep(ShopCopyStepEnum.UploadProduct);
        }
        /// <summary>
        /// 转入下一个步骤
        /// </summary>
        public void GoNext()
        {
            // The current step decides whether the wizard may move on. If it refuses, or no step
            // control is present, the call returns without changing step.
            IShopCopyStep stepUCL = currentStepUCL as IShopCopyStep;
            if (stepUCL == null || !stepUCL.CanGotoNext())
            {
                return;
            }
            switch (currentStepType)
            {
                case ShopCopyStepEnum.ChooseShops:
                    Step_ChooseShopsUCL stepChooseShopsUCL = currentStepUCL as Step_ChooseShopsUCL;
                    // Re-downloading goes through DownloadProduct first; otherwise the wizard
                    // skips straight to product selection.
                    if (stepChooseShopsUCL.IsReDownloadPrd())
                    {
                        InitializeShopCopyStep(ShopCopyStepEnum.DownloadProduct);
                    }
                    else
                    {
                        InitializeShopCopyStep(ShopCopyStepEnum.SelectPrdForCopy);
                    }
                    break;
                case ShopCopyStepEnum.DownloadProduct:
                    InitializeShopCopyStep(ShopCopyStepEnum.SelectPrdForCopy);
                    break;
                case ShopCopyStepEnum.SelectPrdForCopy:
                    InitializeShopCopyStep(ShopCopyStepEnum.ChoosePrdSort);
                    break;
                case ShopCopyStepEnum.ChoosePrdSort:
                    InitializeShopCopyStep(ShopCopyStepEnum.CopyPrdDetail);
                    break;
                case ShopCopyStepEnum.CopyPrdDetail:
                    InitializeShopCopyStep(ShopCopyStepEnum.MovePhotoes);
                    break;
                case ShopCopyStepEnum.MovePhotoes:
                    // The normal forward path clears reUpload, so an earlier re-upload request
                    // does not carry into this upload.
                    reUpload = false;
                    InitializeShopCopyStep(ShopCopyStepEnum.UploadProduct);
                    break;
                case ShopCopyStepEnum.UploadProduct:
                    InitializeShopCopyStep(ShopCopyStepEnum.ViewResult);
                    break;
                case ShopCopyStepEnum.ViewResult:
                    // Leaving the result step ends the wizard with DialogResult OK.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    break;
            }
            // Finish shows only on the result step. It shares the Next handler, so pressing it
            // there closes the form.
            btnFinish.Visible = (currentStepType == ShopCopyStepEnum.ViewResult);
        }

        #endregion

        #region 设计器生成代码
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private MyPictureBox myPictureBox1;
        private MyLabel label1;
        /// <summary>
        /// Host for all step controls; ShowShopCopyStep scans its Controls collection to find or
        /// hide them.
        /// </summary>
        private MyPanel palStep;
        private MyButton btnPrevious;
        private MyButton btnNext;
        /// <summary>
        /// Starts hidden and is wired to btnNext_Click, so it acts as Next under a different label.
        /// </summary>
        private MyButton btnFinish;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes child controls, including the step controls added to
            // palStep.
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopCopyForm));
            myPictureBox1 = new MyPictureBox();
            label1 = new MyLabel();
            palStep = new MyPanel();
            btnPrevious = new MyButton();
            btnNext = new MyButton();
            btnFinish = new MyButton();
            ((System.ComponentModel.ISupportInitialize)(myPictureBox1)).BeginInit();
            SuspendLayout();
            //
            // myPictureBox1
            //
            myPictureBox1.Image =NetShop.Client.Properties.Resources.浏览器_收藏夹;
            myPictureBox1.Location = new System.Drawing.Point(15, 12);
            myPictureBox1.Name = "myPictureBox1";
            myPictureBox1.Size = new System.Drawing.Size(16, 16);
            myPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            myPictureBox1.TabIndex = 3;
            myPictureBox1.TabStop = false;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(36, 14);
            label1.Name = "label1";
            label1.ShowSuffix = false;
            label1.Size = new System.Drawing.Size(563, 12);
            label1.SuffixColor = System.Drawing.Color.Red;
            label1.SuffixText = "";
            label1.TabIndex = 4;
            label1.Text = "店铺复制功能可以帮您快速将一个店铺中的商品快速复制到另外一个店铺中,如把淘宝店铺复制拍拍店铺中";
            //
            // palStep
            //
            palStep.BorderStyle = BorderStyle.FixedSingle;
            palStep.Location = new System.Drawing.Point(7, 37);
            palStep.Name = "palStep";
            palStep.Size = new System.Drawing.Size(846, 432);
            palStep.TabIndex = 5;
            //
            // btnPrevious
            //
            btnPrevious.Location = new System.Drawing.Point(312, 475);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new System.Drawing.Size(84, 23);
            btnPrevious.TabIndex = 6;
            btnPrevious.Text = "上一步";
            btnPrevious.UseVisualStyleBackColor = true;
            btnPrevious.Click += btnPrevious_Click;
            //
            // btnNext
            //
            btnNext.Location = new System.Drawing.Point(424, 475);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(84, 23);
            btnNext.TabIndex = 6;
            btnNext.Text = "下一步";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            //
            // btnFinish
            //
            btnFinish.Location = new System.Drawing.Point(371, 475);
            btnFinish.Name = "btnFinish";
            btnFinish.Size = new System.Drawing.Size(84, 23);
            btnFinish.TabIndex = 6;
            btnFinish.Text = "完成";
            btnFinish.UseVisualStyleBackColor = true;
            btnFinish.Visible = false;
            btnFinish.Click += btnNext_Click;
            //
            // ShopCopyForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(859, 512);
            Controls.Add(btnNext);
            Controls.Add(btnPrevious);
            Controls.Add(palStep);
            Controls.Add(label1);
            Controls.Add(myPictureBox1);
            Controls.Add(btnFinish);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(867, 546);
            MinimumSize = new System.Drawing.Size(867, 546);
            Name = "ShopCopyForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "网店复制";
            FormClosing += ShopCopyForm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)(myPictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion

    }
}
