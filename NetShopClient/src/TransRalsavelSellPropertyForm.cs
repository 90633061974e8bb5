/*
 * Runs a three-step wizard that converts a product's sale properties: step 1 shows TransColorUCL,
 * step 2 TransSizeUCL, and step 3 a CheckTransedRalsavelSellProDataUCL review of the collected
 * lists. Each step change clears stepPanel and builds a new control for the new step, keeping the
 * step field and the panel's single child in sync. Next moves forward only when the current page's
 * Check returns false, capturing color and size lists on the way; OK passes the new color and size
 * lists with spItemId to ProductBaseController.SaveChangeProductSellProperty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class TransRalsavelSellPropertyForm : BaseDialog
    {
        #region 构造器
        /// <summary>
        /// Current page, from 1 to 3.
        /// </summary>
        int step = 1;//步数
        public TransRalsavelSellPropertyForm(int spItemId)
        {
            this.step = 1;
            InitializeComponent();

            this.btnPreStep.Visible = false;
            //商品销售属性Id
            this.spItemId = spItemId;
            //颜色转换
            this.transColorUCL = new TransColorUCL(spItemId);
            this.transColorUCL.Dock = DockStyle.Fill;
            stepPanel.Controls.Add(this.transColorUCL);

            //控制器
            productBaseController = new ProductBaseController();

        }

        #endregion

        #region 事件定义
        /// <summary>
        /// Going back always builds a new control from spItemId. From step 3 it shows sizes and
        /// swaps OK back to Next; from step 2 it shows colors and hides Back.
        /// </summary>
        private void btnPreStep_Click(object sender, EventArgs e)
        {
            this.step--;
            this.stepPanel.Controls.Clear();
            if (this.step == 2)
            {

                btnOK.Visible = false;
                this.btnNextStep.Visible = true;
                //尺码转换
                this.transSizeUCL = new TransSizeUCL(this.spItemId);
                this.transSizeUCL.Dock = DockStyle.Fill;
                this.stepPanel.Controls.Add(this.transSizeUCL);
            }
            else if (this.step == 1)
            {
                //颜色转换
                this.transColorUCL = new TransColorUCL(this.spItemId);
                this.transColorUCL.Dock = DockStyle.Fill;
                stepPanel.Controls.Add(this.transColorUCL);
                this.btnPreStep.Visible = false;
            }


        }

        /// <summary>
        /// The counter rises first and is rolled back when Check returns true. Example: on page 1
        /// step becomes 2; if transColorUCL.Check() is true, step returns to 1 and the panel is
        /// left as it was.
        /// </summary>
        private void btnNextStep_Click(object sender, EventArgs e)
        {
            this.step++;
            this.btnPreStep.Visible = true;
            if (this.step == 2)
            {
                if (transColorUCL.Check())
                {
                    this.step--;
                    return;
                }
                this.stepPanel.Controls.Clear();
                this.oldColorEntityList = this.transColorUCL.GetOldColorEntityList();
                // The new color list is the same list object as the old one; only sizes get
                // separate old and new lists.
                this.newColorEntityList = oldColorEntityList;
                //尺码转换
                this.transSizeUCL = new TransSizeUCL(this.spItemId);
                this.stepPanel.Controls.Add(this.transSizeUCL);

            }
            // At most one of these blocks runs per click, because step rises by one and the step-2
            // block either returns or leaves step at 2.
            if (this.step == 3)
            {
                if (transSizeUCL.Check())
                {
                    this.step--;
                    return;
                }
                this.oldSizeEntityList = this.transSizeUCL.GetOldSizeEntityList();
                this.newSizeEntityList = this.transSizeUCL.GetNewSizeEntityList();
                CheckTransedRalsavelSellProDataUCL check = new CheckTransedRalsavelSellProDataUCL(this.oldColorEntityList, this.newColorEntityList, this.oldSizeEntityList, this.newSizeEntityList);
                this.stepPanel.Controls.Clear();
                check.Dock = DockStyle.Fill;
                this.stepPanel.Controls.Add(check);
                this.btnNextStep.Visible = false;
                btnOK.Visible = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An exception from this save propagates before Close runs, so the wizard stays open.
            this.productBaseController.SaveChangeProductSellProperty(this.newColorEntityList, this.newSizeEntityList, spItemId);
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        #endregion



        #region 内部变量

        private int spItemId;//商品销售属性Id
        private TransColorUCL transColorUCL;
        private TransSizeUCL transSizeUCL;
        private IList<Entity> oldColorEntityList;//旧颜色
        private IList<Entity> newColorEntityList;//可用颜色
        private IList<Entity> oldSizeEntityList;//旧尺码
        private IList<Entity> newSizeEntityList;//可用尺码
        private ProductBaseController productBaseController = null;

        #endregion

        #region 退出方法

        /// <summary>
        /// Every close path, including the window's close box, sets DialogResult to No before the
        /// base handler runs.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            this.DialogResult = this.DialogResult = DialogResult.No;
            base.OnClosing(e);
        }

        #endregion
    }
}
