/*
 * Runs the last step of a batch product copy: once the step is shown going forward, it loads the
 * source and target shop records, builds a map of source product id to category ids, switches to
 * the in-progress view and starts the move through MoveProductController. A WinForms timer then
 * polls the controller, updating the progress bar, and once the controller reports it has stopped,
 * shows the finished view with any failures and marks the copy complete. LastStepSetInfo is read
 * by position: 0 is the source shop key, 1 the target shop key, 2 a dictionary of ShopCopyDTO, and
 * an optional 3 holds Amazon conversion info. ValidateStep and CancelCopyProduct let the wizard
 * stop an unfinished copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class BatchCopyPrdStep3 : BaseBatchCopyPrdStep
    {
        /// <summary>
        /// Created once in the constructor and shared by MoveProduct, the timer poll,
        /// ChangeDisplayInfo and CancelCopyProduct, so every run of this step reports through the
        /// same instance.
        /// </summary>
        MoveProductController moveProductController;

        /// <summary>
        /// Reloaded each time the step is shown; the target's "id" and both shops' "sysId" values
        /// go to the controller, and the target id is reused by the shop doctor button.
        /// </summary>
        Entity entSourceShop;
        Entity entTargetShop;

        /// <summary>
        /// Empty until the timer sees the move stop and copies the controller's list here; the shop
        /// doctor button checks exactly these ids.
        /// </summary>
        IList<int> lstGetProductIds = new List<int>(); 

        /// <summary>
        /// 保存每件产品ID所对应的产品分类ID，用","分隔多个分类ID
        /// </summary>
        Dictionary<int, string> dicProductCategoryIds;

        public BatchCopyPrdStep3()
        {
            InitializeComponent();
            moveProductController = new MoveProductController();
         
            //注册网店医生的提示泡泡
            BalloonServer.Register("copyShopDoctor", this.btnBootShopDoctor);
        }

        /// <summary>
        /// The IsGoBack check keeps a return from a later step from starting a second copy. If
        /// either shop key finds no record, nothing is started and the timer stays off, so the step
        /// shows only its designer layout.
        /// </summary>
        private void BatchCopyPrdStep3_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !IsGoBack)
            {
                entSourceShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[0]);
                entTargetShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[1]);
                dicProductCategoryIds = GetProductsCategoryIds();
                if (entTargetShop != null && entSourceShop != null)
                {
                    ChangeDisplayInfo(false, null);
                    MoveProduct(dicProductCategoryIds, entTargetShop.GetInt("id"));
                }
            }
        }

        /// <summary>
        /// A finished copy passes at once; otherwise OK stops the controller and lets the wizard
        /// move on, while Cancel keeps the user on this step.
        /// </summary>
        public override bool ValidateStep()
        {
            if (IsCopyComplate)
            {
                return true;
            }
            DialogResult dlr = MessageBox.Show("还未完成商品数据的复制,确定不复制吗？", "关闭提示", MessageBoxButtons.OKCancel);
            if (dlr == DialogResult.OK)
            {
                CancelCopyProduct();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The Tag is only set when ChangeDisplayInfo found failures, and the source shop id is
        /// passed because the listed ids are source products.
        /// </summary>
        private void lnkViewDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Dictionary<int, string> dicPrdIdAndName = this.lnkViewDetail.Tag as Dictionary<int, string>;
            int iSourceShopId = DataConvert.ToInt(LastStepSetInfo[0]);
            MovePrdFailForm frmMoveFormFail = new MovePrdFailForm(iSourceShopId, dicPrdIdAndName);
            frmMoveFormFail.Text = "复制失败商品";
            frmMoveFormFail.ShowDialog();
        }

        /// <summary>
        /// Builds one filter holding the target shop id and the copied product ids. When
        /// GetShopDoctorForm hands back an existing form, that form is stopped, reset and disposed,
        /// then GetShopDoctorForm is called again, so the filter goes to the form that is actually
        /// shown.
        /// </summary>
        private void btnBootShopDoctor_Click(object sender, EventArgs e)
        {
            IList<CheckFiterDTO> lstCheckFiterDTO = new List<CheckFiterDTO>();
            CheckFiterDTO checkFiter = new CheckFiterDTO();
            checkFiter.ListIds = this.lstGetProductIds;
            checkFiter.ShopId = this.entTargetShop.GetInt("id");
            lstCheckFiterDTO.Add(checkFiter);
            bool isNew = false;
            ShopDoctorForm shopDoctorForm = ShopDoctorForm.GetShopDoctorForm(ref isNew);
            if (isNew)
            {
                shopDoctorForm.Show();
                shopDoctorForm.WindowState = FormWindowState.Normal;
                shopDoctorForm.Activate();
                shopDoctorForm.SetShopDoctorForm(lstCheckFiterDTO);
            }
            else
            {
                shopDoctorForm.Stop();
                shopDoctorForm.SetShopDoctorForm();
                shopDoctorForm.Dispose();
                ShopDoctorForm shopDoctorForm1 = ShopDoctorForm.GetShopDoctorForm(ref isNew);
                shopDoctorForm1.Show();
                shopDoctorForm1.WindowState = FormWindowState.Normal;
                shopDoctorForm1.Activate();
                shopDoctorForm1.SetShopDoctorForm(lstCheckFiterDTO);
            }
        }

        private void lnkHowToUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The configured URL gets the logged-in user's Sequence added as "secId"; any
                // failure in lookup or launch is logged and reported in a message box.
                string strUrl = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToUpload");
                strUrl = UrlUtil.AddParmToUrl(strUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
                if (!string.IsNullOrEmpty(strUrl))
                {
                    CommonMethod.OpenUrlUseDefaultBrowser(strUrl);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("打开如何上传页面失败：" + ex.Message);
                MessageBox.Show("打开如何上传页面失败!");
            }
           
        }

        /// <summary>
        /// 移动商品
        /// </summary>
        /// <param name="productIdAndCategoryIds">源店铺中商品id和对应自定义分类ids</param>
        private void MoveProduct(Dictionary<int, string> productIdAndCategoryIds, int targetShopId)
        {
            // Maps source product id to target sort id; a repeated source id overwrites the
            // earlier entry instead of throwing, so the last ShopCopyDTO wins.
            Dictionary<int, int> dicSourcePriceAndShopSortId = new Dictionary<int,int>();
            Dictionary<int, ShopCopyDTO> dicShopCopy = LastStepSetInfo[2] as Dictionary<int, ShopCopyDTO>;
            foreach (ShopCopyDTO copyDTO in dicShopCopy.Values)
            {
                int iSourcePriceId = DataConvert.ToInt(copyDTO.SourcePrdId);
                int iTargetPrdSortId = DataConvert.ToInt(copyDTO.TargetPrdSortId);
                if (dicSourcePriceAndShopSortId.ContainsKey(iSourcePriceId))
                {
                    dicSourcePriceAndShopSortId[iSourcePriceId] = iTargetPrdSortId;
                }
                else
                {
                    dicSourcePriceAndShopSortId.Add(iSourcePriceId, iTargetPrdSortId);
                }
            }

            // Stays null when the previous step supplied only three settings.
            Dictionary<int, TransSellProToAmazonInfo> dicSourcePriceAndAmazonInfo = null;
            if (LastStepSetInfo.Count == 4)
            {
                dicSourcePriceAndAmazonInfo = LastStepSetInfo[3] as Dictionary<int, TransSellProToAmazonInfo>;
            }

            moveProductController.BeginMoveProduct(productIdAndCategoryIds,
                dicSourcePriceAndShopSortId,
                dicSourcePriceAndAmazonInfo,
                targetShopId, entSourceShop.GetInt("sysId")
                , entTargetShop.GetInt("sysId"),true);
        }

        /// <summary>
        /// With transferFinish false it shows the waiting text, hides the result panel and starts
        /// the timer; with true it fills the bar, stops the timer and builds the result panel. The
        /// "view details" link is moved to the finish label's right edge: a label at X 14 with
        /// width 100 puts the link at X 114.
        /// </summary>
        private void ChangeDisplayInfo(bool transferFinish, Dictionary<int, string> dicPrdIdAndName)
        {
            if (transferFinish)
            {
                this.progressBar.Maximum = moveProductController.MaxProgress;
                this.progressBar.Value = moveProductController.MaxProgress;
                timer1.Enabled = false;
                if (dicPrdIdAndName != null && dicPrdIdAndName.Count > 0)
                {
                    this.lblFinishInfo.Text = "复制完毕，有" + dicPrdIdAndName.Count + "个商品复制时出现错误";
                    this.lnkViewDetail.Visible = true;
                    int iSuraceX = this.lblFinishInfo.Location.X + this.lblFinishInfo.Width;
                    int iSurraceY = this.lnkViewDetail.Location.Y;
                    this.lnkViewDetail.Location = new Point(iSuraceX, iSurraceY);
                    this.lnkViewDetail.Tag = dicPrdIdAndName;
                }
                else
                {
                    this.lblFinishInfo.Text = "复制成功";
                    this.lnkViewDetail.Visible = false;
                }
                this.lblInfo.Visible = false;
                this.lblProgressing.Visible = false;
                this.pnlSuccess.Visible = true;
                this.lblProgressing.Text = string.Empty;
                IsCopyComplate = true;
                // Expects this control to sit exactly three parents below a BatchCopyPrdForm; any
                // other nesting leaves parentForm null and the next call throws.
                BatchCopyPrdForm parentForm = this.Parent.Parent.Parent as BatchCopyPrdForm;
                parentForm.SetButtonComplate();

                //网店医生的提示泡泡
                BalloonServer.ShowBalloonTip("copyShopDoctor", "检测商品的完整性，重复商品等");
            }
            else
            {   
                this.lblInfo.ForeColor = Color.Blue;
                this.lblInfo.Text = "商品复制时，转换商品的属性数据需要较长时间，请耐心稍候...";
                this.lblInfo.Visible = true;
                this.pnlSuccess.Visible = false;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick either finishes the step, once the controller reports it has stopped, or
        /// copies progress and the current operation text. Because finishing turns the timer off,
        /// the finish branch runs once per copy.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.moveProductController.IsStopMove)
            {
                this.lstGetProductIds = this.moveProductController.LstGetProductIds;
                ChangeDisplayInfo(true, this.moveProductController.DicPrdIdAndName);
            }
            else
            {
                this.progressBar.Maximum = this.moveProductController.MaxProgress;
                this.progressBar.Minimum = 0;
                // ProgressBar throws if Value exceeds Maximum, so progress is clamped: Maximum 50
                // and CurProgress 53 give Value 50.
                if (this.moveProductController.CurProgress > this.progressBar.Maximum)
                {
                    this.progressBar.Value = this.progressBar.Maximum;
                }
                else
                {
                    this.progressBar.Value = this.moveProductController.CurProgress;
                }
                this.lblProgressing.Text = this.moveProductController.CurOpereateInfo;
            }
        }

        public override void CancelCopyProduct()
        {
            moveProductController.StopMoveProduct();
        }

        /// <summary>
        /// 获取所有产品的对应的分类ID
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> GetProductsCategoryIds()
        {
            // Uses Add, so two ShopCopyDTO entries with the same SourcePrdId throw an
            // ArgumentException here, unlike the overwriting map in MoveProduct. Values keep the
            // comma-separated form, for example "3,7".
            Dictionary<int, string> dicProductCategoryIds = new Dictionary<int, string>();
            Dictionary<int, ShopCopyDTO> dicShopCopy = LastStepSetInfo[2] as Dictionary<int, ShopCopyDTO>;
            foreach (ShopCopyDTO copyDTO in dicShopCopy.Values)
            {
                int iProductId = DataConvert.ToInt(copyDTO.SourcePrdId);
                string strCategoryIds = DataConvert.ToString(copyDTO.SourceShopSortIds);
                dicProductCategoryIds.Add(iProductId, strCategoryIds);
            }
            return dicProductCategoryIds;
        }
    }
}
