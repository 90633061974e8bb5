/*
 * Hosts four store checks (availability, image, duplicate products and computer performance) as
 * user controls stacked inside one container panel under a toolbar, with a single form instance
 * kept in a static field and handed out by GetShopDoctorForm. The start methods take a shop id
 * with product state and sort id, a list of check DTOs, or a set of selected product ids. Each one
 * finds the availability, image and duplicate panels by Name, creates any that are missing and
 * starts them, asking first before restarting any that are already running. The toolbar buttons
 * call ChangeUCL to show one panel and hide the rest, and the performance panel is created only
 * there. Panels report run state through MessageRunSend, which swaps the matching button's icon,
 * and can ask to close the form through Close. On closing, a form with no running panel is
 * disposed and the static field cleared; otherwise AutoCheckForm decides whether to hide it with
 * checks running, stop them and hide it, or keep it open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using Timer = System.Timers.Timer;
using csExWB;
using Renrafen.CommonUtil;

using NetShop.Client.DTO;


namespace NetShop.Client
{
    /// <summary>
    /// The class keeps no fields for which panels exist or whether they run. Every method reads
    /// this back from panel.Controls by Name, so the four Name strings are the state all the
    /// methods share.
    /// </summary>
    public class ShopDoctorForm : BaseForm
    {
        #region 构造函数

        private IContainer components;
        /// <summary>
        /// The four toolbar buttons also act as status lights: my_MessageRunSend swaps their images
        /// by check state, while the Click handlers keep exactly one of them checked.
        /// </summary>
        private ToolStripButton tsShopDoctorComplete;

        private ToolStripButton tsShopDoctoreImage;
        private ToolStripButton tsShopDoctorSameName;

        private ToolStripButton tsUserComputer;
        private ToolStrip toolStrip1;
        /// <summary>
        /// The panel fills the area under the 60-pixel toolbar. It starts at y = 60 and is 510
        /// high, so it uses 60 + 510 = 570 of the 572-pixel client height. A taller toolbar needs
        /// the panel moved and shrunk to match.
        /// </summary>
        private NetShop.Controls.MyPanel panel;
        //单例模式
        private static ShopDoctorForm shopDoctorForm = null;
        //需要显示弹出提示信息
        public static bool needShowBalloon = false;

        /// <summary>
        /// The clean up.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only components is guarded here; base.Dispose then releases the form and the child
            // controls it owns, including every panel added to panel.Controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopDoctorForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsShopDoctorComplete = new System.Windows.Forms.ToolStripButton();
            this.tsShopDoctoreImage = new System.Windows.Forms.ToolStripButton();
            this.tsShopDoctorSameName = new System.Windows.Forms.ToolStripButton();
            this.tsUserComputer = new System.Windows.Forms.ToolStripButton();
            this.panel = new NetShop.Controls.MyPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.BackgroundImage = global::NetShop.Client.Properties.Resources.网店医生_背景图;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShopDoctorComplete,
            this.tsShopDoctoreImage,
            this.tsShopDoctorSameName,
            this.tsUserComputer});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 60);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsShopDoctorComplete
            // 
            this.tsShopDoctorComplete.AutoSize = false;
            this.tsShopDoctorComplete.AutoToolTip = false;
            this.tsShopDoctorComplete.ForeColor = System.Drawing.Color.Black;
            this.tsShopDoctorComplete.Image = global::NetShop.Client.Properties.Resources.医生_可用性_初始;
            this.tsShopDoctorComplete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsShopDoctorComplete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopDoctorComplete.Name = "tsShopDoctorComplete";
            this.tsShopDoctorComplete.Size = new System.Drawing.Size(84, 57);
            this.tsShopDoctorComplete.Text = "可用性检测";
            this.tsShopDoctorComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShopDoctorComplete.Click += new System.EventHandler(this.tsShopDoctorComplete_Click);
            // 
            // tsShopDoctoreImage
            // 
            this.tsShopDoctoreImage.AutoSize = false;
            this.tsShopDoctoreImage.Image = global::NetShop.Client.Properties.Resources.医生_图片_初始;
            this.tsShopDoctoreImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsShopDoctoreImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopDoctoreImage.Name = "tsShopDoctoreImage";
            this.tsShopDoctoreImage.Size = new System.Drawing.Size(84, 57);
            this.tsShopDoctoreImage.Text = "图片检测";
            this.tsShopDoctoreImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShopDoctoreImage.Click += new System.EventHandler(this.tsShopDoctoreImage_Click);
            // 
            // tsShopDoctorSameName
            // 
            this.tsShopDoctorSameName.Image = global::NetShop.Client.Properties.Resources.医生_重复_初始;
            this.tsShopDoctorSameName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsShopDoctorSameName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopDoctorSameName.Name = "tsShopDoctorSameName";
            this.tsShopDoctorSameName.Size = new System.Drawing.Size(84, 57);
            this.tsShopDoctorSameName.Text = "重复商品检测";
            this.tsShopDoctorSameName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShopDoctorSameName.ToolTipText = "性能检测";
            this.tsShopDoctorSameName.Click += new System.EventHandler(this.tsShopDoctorSameName_Click);
            // 
            // tsUserComputer
            // 
            this.tsUserComputer.AutoSize = false;
            this.tsUserComputer.Image = global::NetShop.Client.Properties.Resources.医生_性能_初始;
            this.tsUserComputer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsUserComputer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUserComputer.Name = "tsUserComputer";
            this.tsUserComputer.Size = new System.Drawing.Size(84, 57);
            this.tsUserComputer.Text = "性能检测";
            this.tsUserComputer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsUserComputer.ToolTipText = "性能检测";
            this.tsUserComputer.Click += new System.EventHandler(this.tsUserComputer_Click);
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(0, 60);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(794, 510);
            this.panel.TabIndex = 2;
            // 
            // ShopDoctorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 572); //794, 572
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ShopDoctorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网店医生";
            this.Load += new System.EventHandler(this.ShopDoctorForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShopDoctorForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The shop doctor form.
        /// </summary>
        public ShopDoctorForm()
        {
            // InitializeComponent must run first, because panel and the buttons are null until it
            // does and every Find call in this class goes through panel.
            this.InitializeComponent();
            // Set after InitializeComponent so it replaces any icon the designer resources
            // assigned.
            Icon = LoginOnLine.GetIcon();
        }
        #endregion

        //单例 获取店铺医生实例
        public static  ShopDoctorForm GetShopDoctorForm(ref bool isNew)
        {
            // isNew tells the caller whether this call built the form. needShowBalloon is cleared
            // on every call, whether the form is new or reused.
            if (shopDoctorForm == null)
            {
                // Only the constructor runs here. Load, which shows the availability panel, fires
                // later, when the caller first shows the form.
                shopDoctorForm = new ShopDoctorForm();
                isNew = true;
            }
            else
            {
                isNew = false;
            }
            //将该参数设置为false 不需要出现气泡
            needShowBalloon = false;
            // The same instance keeps coming back until SetShopDoctorForm, or a FormClosing that
            // is not cancelled, sets the static field back to null.
            return shopDoctorForm;
        }

        //销毁对象，为实现单例
        public void SetShopDoctorForm()
        {
           // Only the static reference and the balloon flag are cleared; the form itself is
           // neither closed nor disposed here. The next GetShopDoctorForm call builds a new
           // instance.
           shopDoctorForm = null;
           needShowBalloon = false;
        }

        //设置网店医生的筛选器
        public void SetFiterShopDoctorForm(int shopId,NodeProductStateEnum nodeProductStateEnum,int shopSortId)
        {
            // Only the duplicates, image and availability panels are ensured and started here. The
            // performance panel is left to ChangeUCL(4).
            bool isRunSame = false;//当前正在检测重复商品
            bool isRunComplete = false;//当前正在执行完整性
            bool isRunImage = false;//当前正在图片
            // Panels are looked up by Name among the panel's direct children only, so the Name
            // strings set below must stay unique and match these exactly. A Length other than 1,
            // meaning none or a duplicated name, falls through to creating another panel.
            Control[] conSame = panel.Controls.Find("sameNameUCL", false);
            // Each of these locals is assigned in one branch or the other below, either from the
            // control that was found or from a newly created one, before it is started.
            SameNameUCL sameNameUCL = null;
            CompleteUCL completeUCL = null;
            ImageUCL imageUCL = null;
            if (conSame.Length == 1)
            {
                sameNameUCL = conSame[0] as SameNameUCL;
                // IsRun is read before anything is started, so a panel created in this same call
                // always counts as idle.
                if (sameNameUCL.IsRun)
                    isRunSame = true;
            }
            else
            {
                sameNameUCL = new SameNameUCL();
                // Panels created here get InitCheckData(true, true), while ChangeUCL creates them
                // with (true, false). Whichever path runs first decides how a panel is
                // initialized, because every later call reuses the existing panel.
                sameNameUCL.InitCheckData(true, true);
                // The Name is set before Add so that later Find calls, here and in ChangeUCL, Stop
                // and FormClosing, locate this instance instead of creating another.
                sameNameUCL.Name = "sameNameUCL";
                sameNameUCL.Dock = DockStyle.Fill;
                // Handlers are attached only when a panel is created, so each panel's events reach
                // my_MessageRunSend and my_Close once; reused panels keep their first
                // subscription.
                sameNameUCL.MessageRunSend += my_MessageRunSend;
                sameNameUCL.Close += my_Close;
                // All panels are docked Fill in the same area. Only the Visible settings made by
                // ChangeUCL decide which one is seen, and panels created here are not hidden.
                this.panel.Controls.Add(sameNameUCL);
            }
            Control[] conImage = panel.Controls.Find("imageUCL", false);
            if (conImage.Length == 1)
            {
                imageUCL = conImage[0] as ImageUCL;
                if (imageUCL.IsRun)
                    isRunImage = true;
            }
            else
            {
                imageUCL = new ImageUCL();
                imageUCL.InitCheckData(true, true);
                imageUCL.Name = "imageUCL";
                imageUCL.Dock = DockStyle.Fill;
                imageUCL.MessageRunSend += my_MessageRunSend;
                imageUCL.Close += my_Close;
                this.panel.Controls.Add(imageUCL);
            }
            Control[] conComplete = panel.Controls.Find("completeUCL", false);
            if (conComplete.Length == 1)
            {
                completeUCL = conComplete[0] as CompleteUCL;
                if (completeUCL.IsRun)
                    isRunComplete = true;
            }
            else
            {
                completeUCL = new CompleteUCL();
                completeUCL.InitCheckData(true, true);
                completeUCL.Name = "completeUCL";
                completeUCL.Dock = DockStyle.Fill;
                completeUCL.MessageRunSend += my_MessageRunSend;
                completeUCL.Close += my_Close;
                this.panel.Controls.Add(completeUCL);
            }
            // If any panel is running and the user answers Yes, only the running panels are
            // stopped and restarted with the new filter; idle panels are not started. Answering No
            // starts nothing. If none is running, all three start.
            if (isRunSame || isRunComplete||isRunImage)
            {
                // The dialog blocks until it is answered. With No, the running checks go on with
                // their old plan and the new filter is dropped for every panel.
                if (MessageBox.Show("重复商品检测或可用性正在检测中，你确定要停止原来的检测计划吗?", "提示信息"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Example: if only the duplicates panel was running and the user answers Yes,
                    // it restarts with the new filter. The availability and image panels stay
                    // unstarted, even if they were created a moment ago in this call.
                    if (isRunSame)
                    {
                        // StopCheck comes before the restart so that the old run ends before
                        // StartFiterCheck begins the new one on the same panel.
                        sameNameUCL.StopCheck();
                        sameNameUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, true);
                    }
                    if (isRunComplete)
                    {
                        completeUCL.StopCheck();
                        completeUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, true);
                    }
                    if (isRunImage)
                    {
                        imageUCL.StopCheck();
                        // The image panel is always started with false as the last argument, the
                        // other two panels with true.
                        imageUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, false);
                    }
             
                }
            }
            else
            {
                // Nothing was running, so panels that were just created and panels that already
                // existed start together with the same filter.
                sameNameUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, true);
                completeUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, true);
                imageUCL.StartFiterCheck(shopId, nodeProductStateEnum, shopSortId, false);
            }
           
        }

        //设置网店医生的选择列表
        public void SetShopDoctorForm(IList<CheckFiterDTO > ListDTO)
        {
            //要求3个面板的加载
            ShopDoctorStartCheck(ListDTO);
        }

        /// <summary>
        ///    网店医生 尊选择列表执行检测动作
        /// </summary>
        /// <param name="ListDTO">
        /// 店铺IDDTO的列表形式:目的是综合可用性和重复商品的执行形式 请参照对应UI的执行形式
        /// </param>
        public void ShopDoctorStartCheck(IList<CheckFiterDTO > ListDTO)
        {
            // The find-or-create and prompt steps match SetFiterShopDoctorForm, but each panel
            // receives the whole DTO list through StartCheck instead of one shop with its product
            // state and sort id.
            bool isRunSame = false;//当前正在检测重复商品
            bool isRunComplete = false;//当前正在执行完整性
            bool isRunImage = false;//当前正在图片
            Control[] conSame = panel.Controls.Find("sameNameUCL", false);
            SameNameUCL sameNameUCL = null;
            CompleteUCL completeUCL = null;
            ImageUCL imageUCL = null;
            if (conSame.Length == 1)
            {
                sameNameUCL = conSame[0] as SameNameUCL;
                if (sameNameUCL.IsRun)
                    isRunSame = true;
            }
            else
            {
                sameNameUCL = new SameNameUCL();
                sameNameUCL.InitCheckData(true, true);
                sameNameUCL.Name = "sameNameUCL";
                sameNameUCL.Dock = DockStyle.Fill;
                sameNameUCL.MessageRunSend += my_MessageRunSend;
                sameNameUCL.Close += my_Close;
                this.panel.Controls.Add(sameNameUCL);
            }
            Control[] conComplete = panel.Controls.Find("completeUCL", false);
            if (conComplete.Length == 1)
            {
                completeUCL = conComplete[0] as CompleteUCL;
                if (completeUCL.IsRun)
                    isRunComplete = true;
            }
            else
            {
                completeUCL = new CompleteUCL();
                completeUCL.InitCheckData(true, true);
                completeUCL.Name = "completeUCL";
                completeUCL.Dock = DockStyle.Fill;
                completeUCL.MessageRunSend += my_MessageRunSend;
                completeUCL.Close += my_Close;
                this.panel.Controls.Add(completeUCL);
            }

            Control[] conImage = panel.Controls.Find("imageUCL", false);
            if (conImage.Length == 1)
            {
                imageUCL = conImage[0] as ImageUCL;
                if (imageUCL.IsRun)
                    isRunImage = true;
            }
            else
            {
                imageUCL = new ImageUCL();
                imageUCL.InitCheckData(true, true);
                imageUCL.Name = "imageUCL";
                imageUCL.Dock = DockStyle.Fill;
                imageUCL.MessageRunSend += my_MessageRunSend;
                imageUCL.Close += my_Close;
                this.panel.Controls.Add(imageUCL);
            }
            // Same rule as the filter variant: Yes restarts only the panels that were running with
            // the new list, No starts nothing, and with nothing running all three start.
            if (isRunSame || isRunComplete || isRunImage)
            {
                if (MessageBox.Show("重复商品检测或可用性正在检测中，你确定要停止原来的检测计划吗?", "提示信息"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (isRunSame)
                    {
                        sameNameUCL.StopCheck();
                        // ListDTO is passed on as given; this method does no check for a null or
                        // empty list before handing it to the panels.
                        sameNameUCL.StartCheck(ListDTO, true);
                    }
                    if (isRunComplete)
                    {
                        completeUCL.StopCheck();
                        completeUCL.StartCheck(ListDTO, true);
                    }
                    if (isRunImage)
                    {
                        imageUCL.StopCheck();
                        imageUCL.StartCheck(ListDTO, false);
                    }
                }
            }
            else
            {
                // The last argument follows the restart branch above: true for duplicates and
                // availability, false for image.
                sameNameUCL.StartCheck(ListDTO, true);
                completeUCL.StartCheck(ListDTO, true);
                imageUCL.StartCheck(ListDTO, false);
            }
        }

        /// <summary>
        /// Wraps a shop and its chosen product ids into a one-element DTO list, then runs the same
        /// find-or-create and prompt steps as the other start methods, starting panels through
        /// StartIdCheck.
        /// </summary>
        public void SetShopDoctorForm(List<int> lstSelectedPrdIds, int shopId)
        {
            CheckFiterDTO dto = new CheckFiterDTO();
            // The selected product ids are wrapped into a single DTO for one shop, so every panel
            // checks only that shop's chosen products.
            IList<CheckFiterDTO> ListDTO = new List<CheckFiterDTO>();
            dto.ShopId = shopId;
            dto.ListIds = lstSelectedPrdIds;
            ListDTO.Add(dto);
            bool isRunSame = false;//当前正在检测重复商品
            bool isRunComplete = false;//当前正在执行完整性
            bool isRunImage = false;//当前正在图片
            SameNameUCL sameNameUCL = null;
            CompleteUCL completeUCL = null;
            ImageUCL imageUCL = null;
            Control[] conSame = panel.Controls.Find("sameNameUCL", false);
            if (conSame.Length == 1)
            {
                sameNameUCL = conSame[0] as SameNameUCL;
                if (sameNameUCL.IsRun)
                    isRunSame = true;
            }
            else
            {
                sameNameUCL = new SameNameUCL();
                sameNameUCL.InitCheckData(true, true);
                sameNameUCL.Name = "sameNameUCL";
                sameNameUCL.Dock = DockStyle.Fill;
                sameNameUCL.MessageRunSend += my_MessageRunSend;
                sameNameUCL.Close += my_Close;
                this.panel.Controls.Add(sameNameUCL);
            }
            Control[] conImage = panel.Controls.Find("imageUCL", false);
            if (conImage.Length == 1)
            {
                imageUCL = conImage[0] as ImageUCL;
                if (imageUCL.IsRun)
                    isRunImage = true;
            }
            else
            {
                imageUCL = new ImageUCL();
                imageUCL.InitCheckData(true, true);
                imageUCL.Name = "imageUCL";
                imageUCL.Dock = DockStyle.Fill;
                imageUCL.MessageRunSend += my_MessageRunSend;
                imageUCL.Close += my_Close;
                this.panel.Controls.Add(imageUCL);
            }
            Control[] conComplete = panel.Controls.Find("completeUCL", false);
            if (conComplete.Length == 1)
            {
                completeUCL = conComplete[0] as CompleteUCL;
                if (completeUCL.IsRun)
                    isRunComplete = true;
            }
            else
            {
                completeUCL = new CompleteUCL();
                completeUCL.InitCheckData(true, true);
                completeUCL.Name = "completeUCL";
                completeUCL.Dock = DockStyle.Fill;
                completeUCL.MessageRunSend += my_MessageRunSend;
                completeUCL.Close += my_Close;
                this.panel.Controls.Add(completeUCL);
            }
           
            // Example: if only the image panel is running and the user answers Yes, imageUCL
            // restarts with the id list. The duplicates and availability panels, whether found or
            // created above, are left idle.
            if (isRunSame || isRunComplete||isRunImage)
            {
                if (MessageBox.Show("重复商品检测或可用性正在检测中，你确定要停止原来的检测计划吗?", "提示信息"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (isRunSame)
                    {
                        sameNameUCL.StopCheck();
                        // Here the duplicates panel gets false as the last argument, like the
                        // image panel, while the availability panel gets true.
                        sameNameUCL.StartIdCheck(ListDTO, false);
                    }
                    if (isRunComplete)
                    {
                        completeUCL.StopCheck();
                        completeUCL.StartIdCheck(ListDTO, true);
                    }
                    if (isRunImage)
                    {
                        imageUCL.StopCheck();
                        imageUCL.StartIdCheck(ListDTO, false);
                    }
                }
            }
            else
            {
                // With nothing running, all three start on the one-shop list. The last-argument
                // pattern is the same as in the restart branch: false, true, false.
                sameNameUCL.StartIdCheck(ListDTO, false);
                completeUCL.StartIdCheck(ListDTO, true);
                imageUCL.StartIdCheck(ListDTO, false);
            }
        }

        private void ShopDoctorForm_Load(object sender, EventArgs e)
        {
            // Only the first button is set here because the designer leaves the other three
            // unchecked. This keeps the checked button in step with the availability panel
            // ChangeUCL(1) shows.
            tsShopDoctorComplete.Checked = true;
            // Load fires once per form instance, before it is first shown. If no start method has
            // run yet, this creates the availability panel with InitCheckData(true, false);
            // otherwise it only shows and hides the existing panels.
            ChangeUCL(1);
        }

        private void tsShopDoctorComplete_Click(object sender, EventArgs e)
        {
            // Exactly one toolbar button stays checked. The number passed to ChangeUCL must match
            // the button: 1 availability, 2 image, 3 duplicates, 4 performance.
            tsShopDoctorComplete.Checked = true;
            tsShopDoctoreImage.Checked = false;
            tsShopDoctorSameName.Checked = false;
            tsUserComputer.Checked = false;
            ChangeUCL(1);

        }

        private void tsShopDoctoreImage_Click(object sender, EventArgs e)
        {
            tsShopDoctorComplete.Checked = false;
            tsShopDoctoreImage.Checked = true;
            tsShopDoctorSameName.Checked = false;
            tsUserComputer.Checked = false;

            // Switching tabs changes only Visible; no check is stopped or started by this call.
            ChangeUCL(2);

        }

        private void tsShopDoctorSameName_Click(object sender, EventArgs e)
        {
            tsShopDoctorComplete.Checked = false;
            tsShopDoctoreImage.Checked = false;
            tsShopDoctorSameName.Checked = true;
            tsUserComputer.Checked = false;
            ChangeUCL(3);

        }

        private void tsUserComputer_Click(object sender, EventArgs e)
        {
            tsShopDoctorComplete.Checked = false;
            tsShopDoctoreImage.Checked = false;
            tsShopDoctorSameName.Checked = false;
            tsUserComputer.Checked = true;
            // The performance panel is created only by ChangeUCL(4), so it exists only after this
            // button has been clicked.
            ChangeUCL(4);

        }

        /// <summary>
        /// 切换用户控件
        /// </summary>
        /// <param name="type"></param>
        public void ChangeUCL(int type)
        {
            // type must be 1 to 4, matching the toolbar buttons; any other value changes nothing.
            // Each branch hides whichever of the other three panels exist, then shows or creates
            // the chosen one. A newly added control is visible by default, so the create branches
            // need no Visible = true.
            if (type == 1)
            {
                // Panels that have not been created yet return an empty array and are skipped;
                // only existing panels are hidden.
                Control[] conImage = panel.Controls.Find("imageUCL", false);
                ImageUCL imageUCL = null;
                if (conImage.Length == 1)
                {
                    imageUCL = conImage[0] as ImageUCL;
                    imageUCL.Visible = false;
                }
                Control[] conSame = panel.Controls.Find("sameNameUCL", false);
                SameNameUCL sameNameUCL = null;
                if (conSame.Length == 1)
                {
                    sameNameUCL = conSame[0] as SameNameUCL;
                    sameNameUCL.Visible = false;
                }
                Control[] conComputer = panel.Controls.Find("computerUCL", false);
                ComputerUCL computerUCL = null;
                if (conComputer.Length == 1)
                {
                    computerUCL = conComputer[0] as ComputerUCL;
                    computerUCL.Visible = false;
                }
                Control[] conComplete = panel.Controls.Find("completeUCL", false);
                if (conComplete.Length == 1)
                {
                    CompleteUCL completeUCL = conComplete[0] as CompleteUCL;

                    completeUCL.Visible = true;
                }
                else
                {
                    CompleteUCL completeUCL = new CompleteUCL();
                    completeUCL.InitCheckData(true, false);
                    completeUCL.Name = "completeUCL";
                    completeUCL.Dock = DockStyle.Fill;
                    completeUCL.MessageRunSend += my_MessageRunSend;
                    completeUCL.Close += my_Close;
                    this.panel.Controls.Add(completeUCL);
                }

            }
            // The type blocks are separate ifs rather than else-if, but type holds one value, so
            // at most one block runs per call.
            if (type == 2)
            {
                Control[] conComplete = panel.Controls.Find("completeUCL", false);
                CompleteUCL completeUCL = null;
                if (conComplete.Length == 1)
                {
                    completeUCL = conComplete[0] as CompleteUCL;
                    completeUCL.Visible = false;
                }
                Control[] conSame = panel.Controls.Find("sameNameUCL", false);
                SameNameUCL sameNameUCL = null;
                if (conSame.Length == 1)
                {
                    sameNameUCL = conSame[0] as SameNameUCL;
                    sameNameUCL.Visible = false;
                }
                Control[] conComputer = panel.Controls.Find("computerUCL", false);
                ComputerUCL computerUCL = null;
                if (conComputer.Length == 1)
                {
                    computerUCL = conComputer[0] as ComputerUCL;
                    computerUCL.Visible = false;
                }

                Control[] conImage = panel.Controls.Find("imageUCL", false);
                if (conImage.Length == 1)
                {
                    ImageUCL imageUCL = conImage[0] as ImageUCL;
                    imageUCL.Visible = true;
                }
                else
                {
                    ImageUCL imageUCL = new ImageUCL();
                    imageUCL.InitCheckData(true, false);
                    imageUCL.Name = "imageUCL";
                    imageUCL.Dock = DockStyle.Fill;
                    imageUCL.MessageRunSend += my_MessageRunSend;
                    imageUCL.Close += my_Close;
                    this.panel.Controls.Add(imageUCL);
                }
            }
            if (type == 3)
            {
                Control[] conImage = panel.Controls.Find("imageUCL", false);
                ImageUCL imageUCL = null;
                if (conImage.Length == 1)
                {
                    imageUCL = conImage[0] as ImageUCL;
                    imageUCL.Visible = false;
                }
                Control[] conComplete = panel.Controls.Find("completeUCL", false);
                CompleteUCL completeUCL = null;
                if (conComplete.Length == 1)
                {
                    completeUCL = conComplete[0] as CompleteUCL;
                    completeUCL.Visible = false;
                }
                Control[] conComputer = panel.Controls.Find("computerUCL", false);
                ComputerUCL computerUCL = null;
                if (conComputer.Length == 1)
                {
                    computerUCL = conComputer[0] as ComputerUCL;
                    computerUCL.Visible = false;
                }
                Control[] conSame = panel.Controls.Find("sameNameUCL", false);
                if (conSame.Length == 1)
                {
                    SameNameUCL sameNameUCL = conSame[0] as SameNameUCL;
                    sameNameUCL.Visible = true;
                }
                else
                {
                    SameNameUCL sameNameUCL = new SameNameUCL();
                    sameNameUCL.InitCheckData(true, false);
                    sameNameUCL.Name = "sameNameUCL";
                    sameNameUCL.Dock = DockStyle.Fill;
                    sameNameUCL.MessageRunSend += my_MessageRunSend;
                    sameNameUCL.Close += my_Close;
                    this.panel.Controls.Add(sameNameUCL);
                }
            }
            if (type == 4)
            {
                Control[] conImage = panel.Controls.Find("imageUCL", false);
                ImageUCL imageUCL = null;
                if (conImage.Length == 1)
                {
                    imageUCL = conImage[0] as ImageUCL;
                    imageUCL.Visible = false;
                }
                Control[] conSame = panel.Controls.Find("sameNameUCL", false);
                SameNameUCL sameNameUCL = null;
                if (conSame.Length == 1)
                {
                    sameNameUCL = conSame[0] as SameNameUCL;
                    sameNameUCL.Visible = false;
                }
                Control[] conComplete = panel.Controls.Find("completeUCL", false);
                CompleteUCL completeUCL = null;
                if (conComplete.Length == 1)
                {
                    completeUCL = conComplete[0] as CompleteUCL;
                    completeUCL.Visible = false;
                }
                Control[] conComputer = panel.Controls.Find("computerUCL", false);
                ComputerUCL computerUCL = null;
                if (conComputer.Length == 1)
                {
                    computerUCL = conComputer[0] as ComputerUCL;
                    computerUCL.Visible = true;
                }
                else
                {
                    ComputerUCL computer = new ComputerUCL();
                    // ComputerUCL.InitCheckData takes a single argument, unlike the other three
                    // panels.
                    computer.InitCheckData(true);
                    computer.Name = "computerUCL";
                    computer.Dock = DockStyle.Fill;
                    // The performance panel is wired to the same two handlers, so its run-state
                    // events update the toolbar icons and its Close request closes the form like
                    // the others.
                    computer.MessageRunSend += my_MessageRunSend;
                    computer.Close += my_Close;
                    this.panel.Controls.Add(computer);
                }
            }
        }

        private void my_MessageRunSend(object o, NewEventArgs e)
        {

            // Example: RunState 1 with RunType 3 swaps tsShopDoctorSameName to its in-progress
            // image, and a later RunState 2 with RunType 3 swaps it to its finished image. A panel
            // that reports 0 again restores the initial image.
            int runState = e.RunState; //0:未开始  1：执行中  2：完成

            int type = e.RunType;

            // RunType uses the same numbering as ChangeUCL: 1 availability, 2 image, 3 duplicates,
            // 4 performance. Each branch swaps only the icon of the check that sent the event. A
            // state or type outside these values leaves every icon unchanged.
            if (runState == 0)
            {
                if (type == 1)
                {
                    tsShopDoctorComplete.Image = Properties.Resources.医生_可用性_初始;
                }
                else if (type == 2)
                {
                    tsShopDoctoreImage.Image = Properties.Resources.医生_图片_初始;
                }
                else if (type == 3)
                {
                    tsShopDoctorSameName.Image = Properties.Resources.医生_重复_初始;
                }
                else if (type == 4)
                {
                    tsUserComputer.Image = Properties.Resources.医生_性能_初始;
                }
            }
            if (runState == 1)
            {
                if (type == 1)
                {
                    tsShopDoctorComplete.Image = Properties.Resources.医生_可用性_检测中;
                }
                else if (type == 2)
                {
                    tsShopDoctoreImage.Image = Properties.Resources.医生_图片_检测中;
                }
                else if (type == 3)
                {
                    tsShopDoctorSameName.Image = Properties.Resources.医生_重复_检测中;
                }
                else if (type == 4)
                {
                    tsUserComputer.Image = Properties.Resources.医生_性能_检测中;
                }
            }
            if (runState == 2)
            {
                if (type == 1)
                {
                    tsShopDoctorComplete.Image = Properties.Resources.医生_可用性_完成;
                }
                else if (type == 2)
                {
                    tsShopDoctoreImage.Image = Properties.Resources.医生_图片_完成;
                }
                else if (type == 3)
                {
                    tsShopDoctorSameName.Image = Properties.Resources.医生_重复_完成;
                }
                else if (type == 4)
                {
                    tsUserComputer.Image = Properties.Resources.医生_性能_完成;
                }
            }
        }

        /// <summary>
        /// The handler takes no arguments, matching the panels' Close event, unlike the
        /// sender-and-arguments shape of MessageRunSend.
        /// </summary>
        private void my_Close()
        {
            // Panels raise Close to shut the whole form. That goes through
            // ShopDoctorForm_FormClosing and so through the same running-check prompt.
            this.Close();
        }


        //执行关闭店铺医生系统的函数
        public void ShopDoctorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // dr codes: 0 means nothing is running, 1 is Yes (hide and keep running), 2 is No
            // (stop and hide), 3 is any other answer (stay open). Values 1 to 3 come only from
            // ShopAutoCheckFrom.
            int dr =0;
            // All four panels are looked up once at the start. A panel that was never created
            // gives an empty array and its local stays null, which the IsRun tests below depend
            // on.
            Control[] conImage = panel.Controls.Find("imageUCL", false);
            Control[] conSame = panel.Controls.Find("sameNameUCL", false);
            Control[] conComplete = panel.Controls.Find("completeUCL", false);
            Control[] conComputer = panel.Controls.Find("computerUCL", false);
            ImageUCL imageUCL = null;
            SameNameUCL sameNameUCL = null;
            CompleteUCL completeUCL = null;
            ComputerUCL computerUCL = null;
            if (conImage.Length == 1)
            {
                imageUCL = conImage[0] as ImageUCL;
            }
            if (conSame.Length == 1)
            {
                sameNameUCL = conSame[0] as SameNameUCL;
            }
            if (conComplete.Length == 1)
            {
                completeUCL = conComplete[0] as CompleteUCL;
            }
            if (conComputer.Length == 1)
            {
                computerUCL = conComputer[0] as ComputerUCL;
            }
            // The performance panel counts here even though no start method creates it. It exists
            // only after ChangeUCL(4), so each panel is null-checked first.
            if ((imageUCL != null && imageUCL.IsRun) || (sameNameUCL != null && sameNameUCL.IsRun) || (completeUCL != null && completeUCL.IsRun) || (computerUCL != null && computerUCL.IsRun))
            {                
                // The modal prompt runs inside FormClosing, so the close waits for the answer
                // before deciding whether to cancel.
                dr = ShopAutoCheckFrom();               
                // No in AutoCheckForm calls StopCheck only on the panels still running, leaving
                // idle ones alone. The form is then hidden below rather than disposed.
                if (dr == 2)
                {
                    if (sameNameUCL != null && sameNameUCL.IsRun)
                        sameNameUCL.StopCheck();
                    if (imageUCL != null && imageUCL.IsRun)
                        imageUCL.StopCheck();
                    if (completeUCL != null && completeUCL.IsRun)
                        completeUCL.StopCheck();
                    if (computerUCL != null && computerUCL.IsRun)
                        computerUCL.StopCheck();
                }
            }
            // dr stays 0 only when no panel reports IsRun, so an idle form is disposed outright.
            // Every answer to the prompt cancels the close instead.
            if (dr == 0)
            {
                // The idle form is disposed inside its own closing handler, and the static field
                // is cleared next so that GetShopDoctorForm builds a fresh form on its next call.
                this.Dispose();
                //单例
                shopDoctorForm = null;
            }
            else if (dr == 1)
            {
                // Yes in AutoCheckForm cancels the close and only hides the form. The checks keep
                // running in the background, and their panels stay intact.
                e.Cancel = true;
                this.Visible = false;
            }
            else if (dr == 2)
            {
                e.Cancel = true;
                this.Visible = false;
            }
            else if (dr == 3)
            {
                // Any other dialog result, such as Cancel or closing the prompt, keeps the form
                // open and visible with the checks untouched.
                e.Cancel = true;
            }
            //单例
            if (!e.Cancel) shopDoctorForm = null;
        }

        private int ShopAutoCheckFrom()
        {
            // A new prompt is built on every close attempt that finds a running panel.
            AutoCheckForm autoCheckForm = new AutoCheckForm();
            DialogResult dr = autoCheckForm.ShowDialog();
            int result = 0;
            // Maps the prompt to the codes FormClosing switches on: Yes gives 1, No gives 2,
            // anything else gives 3. The initial 0 is never returned; 0 is FormClosing's own value
            // for "nothing running".
            if (dr == DialogResult.Yes)
            {
                result = 1;
            }
            else if (dr == DialogResult.No)
            {
                result = 2;
            }
            else
            {
                result = 3;
            }
            // ShowDialog has already returned by this point, so the dialog's answer is fixed in
            // result before Close runs.
            autoCheckForm.Close();
            return result;
        }

        //停止检测
        public void Stop()
        {
            // Uses each panel's Stop rather than the StopCheck used when restarting or closing.
            // Panels not created yet are skipped.
            Control[] conImage = panel.Controls.Find("imageUCL", false);
            ImageUCL imageUCL = null;
            if (conImage.Length == 1)
            {
                imageUCL = conImage[0] as ImageUCL;
                // Stop is called on every existing panel whether or not it is running, unlike
                // FormClosing, which tests IsRun first.
                imageUCL.Stop();
            }
            Control[] conSame = panel.Controls.Find("sameNameUCL", false);
            SameNameUCL sameNameUCL = null;
            if (conSame.Length == 1)
            {
                sameNameUCL = conSame[0] as SameNameUCL;
                sameNameUCL.Stop();
            }
            Control[] conComplete = panel.Controls.Find("completeUCL", false);
            CompleteUCL completeUCL = null;
            if (conComplete.Length == 1)
            {
                completeUCL = conComplete[0] as CompleteUCL;
                completeUCL.Stop();
            }
            Control[] conComputer = panel.Controls.Find("computerUCL", false);
            ComputerUCL computerUCL = null;
            if (conComputer.Length == 1)
            {
                computerUCL = conComputer[0] as ComputerUCL;
                computerUCL.Stop();
            }
        }

        /// <summary>
        /// The signature matches my_MessageRunSend, taking a sender and a NewEventArgs.
        /// </summary>
        public delegate void MessageEventHandler(object sender, NewEventArgs e);
    }
}
