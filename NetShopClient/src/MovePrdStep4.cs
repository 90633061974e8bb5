/*
 * Runs the last page of the product-move wizard, which copies the selected products into the
 * target shop and reports the result. When the page becomes visible, it reads the source shop key,
 * target shop key and product selections from LastStepSetInfo, builds the product maps and hands
 * them to the controller, which carries out the move. A timer then polls the controller for
 * progress until it reports that the move has stopped. The page then swaps to the result panel,
 * offers a failure list when errors occurred and tells the wizard form to enable its complete
 * button. The shop doctor button reuses the product ids gathered at that point together with the
 * target shop id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class MovePrdStep4 : BaseMovePrdStep
    {
        /// <summary>
        /// Owns the running move; this page only reads its progress properties on each timer tick
        /// and calls StopMoveProduct through CancelMoveProduct.
        /// </summary>
        private MoveProductController moveProductController;
        //复制时查看属性值数据不正确源网店的实体数据
        Entity entSourceShop;
        //复制时查看属性值数据不正确目标网店的实体数据
        Entity entTargetShop;
        //获取复制商品所属的类别ID
        private Dictionary<int, string> dicProductCategoryIds;
        //用于网店医生检查
        IList<int> lstGetProductIds=new List<int>();

        public MovePrdStep4()
        {
            InitializeComponent();
            moveProductController = new MoveProductController();
            // Registers the button under the key "moveShopDoctor", which ChangeDisplayInfo uses to
            // pop a balloon tip over it once the move finishes.
            Common.BalloonServer.Register("moveShopDoctor", this.btnBootShopDoctor);
        }

        //显示界面
        private void MovePrdStep4_VisibleChanged(object sender, EventArgs e)
        {
            //当点击返回或者没有选择需要移动的商品时不用再显示
            if (!base.Visible || base.IsGoBack)
                return;
            //获取源网店的实体数据
            entSourceShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[0]);
            //获取目标网店的实体数据
            entTargetShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[1]);
            //获取所需复制商品的所要复制到目标网店的分类
            dicProductCategoryIds = GetProductsCategoryIds();
            // Cleared before the start check, so text left from an earlier run is not shown even
            // when no move starts.
            lblProgressing.Text = string.Empty;
            // A move starts only with at least one selected product and both shops found;
            // otherwise the timer is never enabled and the page stays as it is.
            if (dicProductCategoryIds.Count > 0 && entTargetShop != null && entSourceShop != null)
            { //切换界面信息
                ChangeDisplayInfo(false, null);
                //移动商品
                MoveProduct(dicProductCategoryIds, entTargetShop.GetInt("id"));
            }

        }

        public override string ValidateStep()
        {
            // Returns null once the move has finished, otherwise a confirmation question for the
            // caller to show.
            if (IsMoveComplate) return null;
            return "还未完成商品数据的复制,确定不复制吗？";
        }

        /// <summary>
        /// 查看详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkViewDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ChangeDisplayInfo sets this Tag to the failed products, and only in the branch that
            // makes the link visible.
            Dictionary<int, string> dicPrdIdAndName = this.lnkViewDetail.Tag as Dictionary<int, string>;

            // Index 0 is the same source shop key used to load entSourceShop.
            int sourceShopId = DataConvert.ToInt(LastStepSetInfo[0]);

            MovePrdFailForm fail = new MovePrdFailForm(sourceShopId, dicPrdIdAndName);
            fail.Text = "复制失败商品";
            fail.ShowDialog();
        }

        /// <summary>
        /// 启动网店医生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBootShopDoctor_Click(object sender, EventArgs e)
        {
            // The filter pairs the ids copied from the controller when the move stopped with the
            // target shop id; before that, the id list is empty.
            IList<DTO.CheckFiterDTO> listFilters = new List<DTO.CheckFiterDTO>();
            DTO.CheckFiterDTO filter = new DTO.CheckFiterDTO();
            filter.ListIds = lstGetProductIds;
            filter.ShopId = entTargetShop.GetInt("id");
            listFilters.Add(filter);
            bool isNew = false;
            // isNew tells whether a form was just created; an existing one is stopped, reset,
            // disposed and then fetched again so the filters are applied to a fresh form.
            ShopDoctorForm shopForm = ShopDoctorForm.GetShopDoctorForm(ref isNew);
            if (isNew)
            {
                shopForm.Show();
                shopForm.WindowState = FormWindowState.Normal;
                shopForm.Activate();
                shopForm.SetShopDoctorForm(listFilters);
            }
            else
            {
                shopForm.Stop();
                shopForm.SetShopDoctorForm();
                shopForm.Dispose();
                ShopDoctorForm shopForm1 = ShopDoctorForm.GetShopDoctorForm(ref isNew);

                shopForm1.Show();
                shopForm1.WindowState = FormWindowState.Normal;
                shopForm1.Activate();
                shopForm1.SetShopDoctorForm(listFilters);
            }
        }

        /// <summary>
        /// 如何上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkHowToUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Builds the help URL from config and appends the current user's sequence as
                // secId; an empty result is not opened, and any exception is logged and reported
                // in a message box.
                string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "howtoupload");
                url = UrlUtil.AddParmToUrl(url, "secId", OperateUtil.LoginOnLine.CurLoginUser.Sequence);
                if (!string.IsNullOrEmpty(url))
                {
                    Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("打开如何上传页面失败：" + ex.Message);
                MessageBox.Show("打开如何上传页面失败!");
            }
        }

        /// <summary>
        /// 商品移动
        /// </summary>
        /// <param name="productIdAndCategoryIds"></param>
        /// <param name="targetShopId"></param>
        private void MoveProduct(Dictionary<int, string> productIdAndCategoryIds, int targetShopId)
        {
            // Maps each source product id to its target category id; a later DTO with the same
            // product overwrites an earlier one, e.g. SourcePrdId "5" with sorts "10" then "12"
            // ends as 5→12.
            Dictionary<int, int> prdIdAndtargetCategoryIdDic = new Dictionary<int, int>();
            //获取商品选择的复制分类
            Dictionary<int, DTO.ShopCopyDTO> dicProdToCopyIdAndGroup = LastStepSetInfo[2] as Dictionary<int, DTO.ShopCopyDTO>;
            foreach (DTO.ShopCopyDTO shopCopyModel in dicProdToCopyIdAndGroup.Values)
            {
                int sourcePrdId = DataConvert.ToInt(shopCopyModel.SourcePrdId);
                int targetPrdSortId = DataConvert.ToInt(shopCopyModel.TargetPrdSortId);

                if (prdIdAndtargetCategoryIdDic.ContainsKey(sourcePrdId))
                {
                    prdIdAndtargetCategoryIdDic[sourcePrdId] = targetPrdSortId;
                }
                else
                {
                    prdIdAndtargetCategoryIdDic.Add(sourcePrdId, targetPrdSortId);
                }
            }

            // The sysId of both shops is passed along with the target shop id so the controller
            // knows which systems it is converting between.
            int sourceSysId = entSourceShop.GetInt("sysId");
            int targetSysId = entTargetShop.GetInt("sysId");

            //临时数据不转换
            moveProductController.BeginMoveProduct(productIdAndCategoryIds, prdIdAndtargetCategoryIdDic, null,targetShopId,sourceSysId,targetSysId, true);
        }

        /// <summary>
        /// 切换界面信息
        /// </summary>
        /// <param name="transferFinish">线程是否结束</param>
        /// <param name="dicPrdIdAndName">商品ID对应的商品名称，目前值需要失败的</param>
        private void ChangeDisplayInfo(bool transferFinish, Dictionary<int, string> dicPrdIdAndName)
        {
            if (transferFinish)
            {
                // Fills the bar completely on finish, whatever the last polled value was.
                progressBar.Value = moveProductController.MaxProgress;
                timer1.Enabled = false;

                //显示成功信息
                if (dicPrdIdAndName != null && dicPrdIdAndName.Count > 0)
                {
                    lblFinishInfo.Text = "复制完毕，有" + dicPrdIdAndName.Count + "个商品复制时出现错误";
                    lnkViewDetail.Visible = true;
                    // Moves the link to just right of the finish label, keeping its Y, because the
                    // label's width grows with the failure count in its text.
                    int x = this.lblFinishInfo.Location.X + this.lblFinishInfo.Width;
                    int y = this.lnkViewDetail.Location.Y;
                    this.lnkViewDetail.Location = new System.Drawing.Point(x, y);
                    lnkViewDetail.Tag = dicPrdIdAndName;
                }
                else
                {
                    lblFinishInfo.Text = "复制成功";
                    lnkViewDetail.Visible = false;
                }

                lblInfo.Visible = false;
                lblProgressing.Visible = false;
                pnlSuccess.Visible = true;
                lblProgressing.Text = string.Empty;
                IsMoveComplate = true;
                // The control three levels up is expected to be the wizard form; its complete
                // button is enabled only after IsMoveComplate is set.
                GuideMovePrdForm guide = this.Parent.Parent.Parent as GuideMovePrdForm;
                guide.SetButtonComplate();
                NetShop.Common.BalloonServer.ShowBalloonTip("moveShopDoctor", "检测商品的完整性，重复商品等");
            }
            else
            {
                // Start branch: shows the waiting text in blue, hides the result panel and enables
                // the timer that drives all progress updates.
                lblInfo.ForeColor = System.Drawing.Color.Blue;
                lblInfo.Text = "商品复制时，转换商品的属性数据需要较长时间，请耐心稍候...";
                lblInfo.Visible = true;
                pnlSuccess.Visible = false;
                timer1.Enabled = true;
            }

        }

        /// <summary>
        /// 刷新进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Once the controller reports it has stopped, its gathered product ids are kept for
            // the shop doctor and the finished view is shown, which also turns the timer off.
            if (moveProductController.IsStopMove)
            {
                lstGetProductIds = moveProductController.LstGetProductIds;
                ChangeDisplayInfo(true, moveProductController.DicPrdIdAndName);
            }
            else
            {
                // Maximum is refreshed from the controller on every tick, and the current value is
                // capped at it, e.g. CurProgress 105 with MaxProgress 100 shows 100.
                progressBar.Maximum = moveProductController.MaxProgress;
                progressBar.Minimum = 0;
                if (moveProductController.CurProgress > progressBar.Maximum)
                {
                    progressBar.Value = progressBar.Maximum;
                }
                else
                {
                    progressBar.Value = moveProductController.CurProgress;
                }
                lblProgressing.Text = moveProductController.CurOpereateInfo;
            }
        }

        /// <summary>
        /// 取消移动
        /// </summary>
        public override void CancelMoveProduct()
        {
            // Asks the controller to stop the running move.
            moveProductController.StopMoveProduct();
        }

        /// <summary>
        /// 获取所选商品所属的类别ID
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> GetProductsCategoryIds()
        {
            // Maps each source product id to its SourceShopSortIds string, which MoveProduct later
            // passes to the controller.
            Dictionary<int, string> categoryIdsDic = new Dictionary<int, string>();

            Dictionary<int, DTO.ShopCopyDTO> dicProdToCopyIdAndGroup = LastStepSetInfo[2] as Dictionary<int, DTO.ShopCopyDTO>;

            foreach (DTO.ShopCopyDTO shopCopyModel in dicProdToCopyIdAndGroup.Values)
            {
                int sourcePrdId = DataConvert.ToInt(shopCopyModel.SourcePrdId);
                string targetCategoryIds = DataConvert.ToString(shopCopyModel.SourceShopSortIds);
                // Unlike MoveProduct, Add throws ArgumentException if two selections share the
                // same source product id.
                categoryIdsDic.Add(sourcePrdId, targetCategoryIds);
            }

            return categoryIdsDic;
        }
    }
}
