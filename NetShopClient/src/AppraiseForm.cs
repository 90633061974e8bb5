/*
 * Shows an order's products as a stack of per-product appraisal rows inside a scrolling panel,
 * then gathers their entries and hands them to the controller for saving. The constructor
 * validates the order arguments and looks up the shop to get sysId. It then asks the controller
 * for the order's product entities and passes them to DisplayAppraiseProduct, which builds the
 * rows and sizes the panel, buttons and form around them. The row list it fills is shared state
 * that btnOk_Click later validates and converts into detail DTOs. The save result comes back
 * through ref arguments and goes to AfterCommit, which decides whether the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using NetShop.Client.DTO;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public class AppraiseForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyTextBox txtBuyerNick;
        private NetShop.Controls.MyTextBox txtOrderCode;
        private NetShop.Controls.MyPanel panelPrd;
        private ToolTip toolTip1;

        /// <summary>
        /// 评价实体DTO
        /// </summary>
        private AppraiseDTO dto;

        /// <summary>
        /// 对评错误的一些控制流程
        /// </summary>
        private AppraiseController Controller = new AppraiseController();

        /// <summary>
        /// Order header values captured by the constructor and copied onto the DTO at each save.
        /// </summary>
        private int orderId;
        private int shopId;
        private int sysId;
        private string orderCode;
        private string buyerNick;
        private string detailUrl;
        private bool isUpload;
        /// <summary>
        /// Rows created by DisplayAppraiseProduct, in product order; stays null when the order has
        /// no products, which makes saving do nothing.
        /// </summary>
        private List<AppraiseDetailUCL> deatillist;

        /// <summary>
        /// Disposes the designer container, which holds the tooltip, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppraiseForm));
            this.label1 = new NetShop.Controls.MyLabel();
            this.label2 = new NetShop.Controls.MyLabel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOk = new NetShop.Controls.MyButton();
            this.txtBuyerNick = new NetShop.Controls.MyTextBox();
            this.txtOrderCode = new NetShop.Controls.MyTextBox();
            this.panelPrd = new NetShop.Controls.MyPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "被凭买家";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 11);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 1;
            this.label2.Text = "订单编号";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(706, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.toolTip1.SetToolTip(this.btnCancel, "取消并关闭窗体");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(625, 411);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "保存";
            this.toolTip1.SetToolTip(this.btnOk, "保存到本地数据库");
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtBuyerNick
            // 
            this.txtBuyerNick.Location = new System.Drawing.Point(65, 7);
            this.txtBuyerNick.Name = "txtBuyerNick";
            this.txtBuyerNick.ReadOnly = true;
            this.txtBuyerNick.Size = new System.Drawing.Size(150, 21);
            this.txtBuyerNick.TabIndex = 1;
            // 
            // txtOrderCode
            // 
            this.txtOrderCode.Location = new System.Drawing.Point(321, 7);
            this.txtOrderCode.Name = "txtOrderCode";
            this.txtOrderCode.ReadOnly = true;
            this.txtOrderCode.Size = new System.Drawing.Size(185, 21);
            this.txtOrderCode.TabIndex = 2;
            // 
            // panelPrd
            // 
            this.panelPrd.AutoScroll = true;
            this.panelPrd.Location = new System.Drawing.Point(4, 34);
            this.panelPrd.Name = "panelPrd";
            this.panelPrd.Size = new System.Drawing.Size(768, 371);
            this.panelPrd.TabIndex = 3;
            // 
            // AppraiseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 446);
            this.Controls.Add(this.txtOrderCode);
            this.Controls.Add(this.txtBuyerNick);
            this.Controls.Add(this.panelPrd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppraiseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "我要评价";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 评价窗体
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="orderCode">订单编号</param>
        /// <param name="buyerNick">买家昵称</param>
        /// <param name="detailUrl">详细地址SID</param>
        public AppraiseForm(int orderId, int shopId, string  orderCode, string buyerNick, string detailUrl)
        {
            // Controls must exist before the icon, text boxes and panel are set below.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            // Only orderId and orderCode are checked; shopId is passed to the lookup as given.
            if (orderId <= 0 || orderCode == null)
            {
                throw new Exception("请传入正确的参数");
            }

            this.orderId = orderId;
            this.shopId = shopId;
            Entity shopEntity= Controller.GetShopInfoByShopId(shopId);
            // If the shop is not found, sysId keeps its default 0, and every row is built with
            // that value.
            if (shopEntity != null)
            {
                this.sysId = shopEntity.GetInt("sysId");
            }
            this.orderCode = orderCode;
            this.buyerNick = buyerNick;
            this.detailUrl = detailUrl;

            dto = new AppraiseDTO();
            this.txtBuyerNick.Text = this.buyerNick;
            this.txtOrderCode.Text = this.orderCode;
            // The controller fills this list through ref; it starts empty, so a call that adds
            // nothing shows the no-products label.
            IList<Entity> list = new List<Entity>();
            /// 连接数据完成了加载订单相关商品
            Controller.OnDisplayAppraiseProduct(new AppraiseDTO() { OrderID = this.orderId }, ref list);
            DisplayAppraiseProduct(list);
        }
        
        /// <summary>
        /// 商品对评
        /// </summary>
        /// <param name="product">商品数据</param>
        public void DisplayAppraiseProduct(IList<Entity> product)
        {
            // Clears the rows from any earlier call so that repeated calls do not stack
            // duplicates.
            while (panelPrd.Controls.Count > 0)
            {
                panelPrd.Controls.Remove(panelPrd.Controls[0]);
            }

            // With no products, returns before the button and form sizing below, so the designer
            // layout is kept.
            if (product.Count <= 0)
            {
                Label label = new Label();
                label.Location = new Point(0, 5);
                label.Text = "此订单没有任何商品";
                label.AutoSize = true;
                label.ForeColor = Color.Blue;
                panelPrd.Controls.Add(label);
                return;
            }
            else
            {
                deatillist = new List<AppraiseDetailUCL>();
                //商品控件
                AppraiseDetailUCL prd;
                //当前控件
                AppraiseDetailUCL prdPrev = null;
                foreach (Entity info in product)
                {
                    prd = new AppraiseDetailUCL(info, sysId);
                    deatillist.Add(prd);

                    panelPrd.Controls.Add(prd);
                    prd.Left = 3;
                    if (prdPrev == null)
                    {
                        prd.Top = 6;
                    }
                    else
                    {
                        // Each row sits 6 pixels below the previous one; with rows 100 high the
                        // tops are 6, 112 and 218.
                        prd.Top = prdPrev.Top + prdPrev.Height + 6;
                    }

                    prdPrev = prd;
                }
                // Panel height is measured to the bottom of the first or second row only. With
                // 100-high rows, one row gives 6+100+12 = 118, and three or more give 112+100+30 =
                // 242, so later rows are reached through the panel's AutoScroll.
                if (product.Count == 1)
                {
                    prd = panelPrd.Controls[0] as AppraiseDetailUCL;
                    panelPrd.Height = prd.Top + prd.Height + 12;
                    panelPrd.Width = prd.Width + 8;
                }
                else if (product.Count == 2)
                {
                    prd = panelPrd.Controls[1] as AppraiseDetailUCL;
                    panelPrd.Height = prd.Top + prd.Height + 12;
                    panelPrd.Width = prd.Width + 12;
                }
                else if (product.Count > 2 )
                {
                    prd = panelPrd.Controls[1] as AppraiseDetailUCL;
                    panelPrd.Height = prd.Top + prd.Height + 30;
                    panelPrd.Width = prd.Width + 30;
                }
            }
            
            // Buttons go 6 pixels under the panel, with Cancel right-aligned 3 pixels inside the
            // panel's right edge and Save 6 pixels to its left.
            btnCancel.Top = panelPrd.Top + panelPrd.Height + 6;
            btnCancel.Left = panelPrd.Width + panelPrd.Left - btnCancel.Width - 3;
            btnOk.Top = btnCancel.Top;
            btnOk.Left = btnCancel.Left - btnOk.Width - 6;

            this.Height = btnOk.Top + btnOk.Height + 6 + 31;
            this.Width = panelPrd.Left + panelPrd.Width + 11;
            // Pinning the minimum and maximum to the computed size keeps the user from resizing
            // the form.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        /// <summary>
        /// 保存评价
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.dto.BuyerNick = this.buyerNick;
            this.dto.OrderID = this.orderId;
            this.dto.OrderCode = this.orderCode;
            this.dto.DetailUrl = this.detailUrl;
            this.dto.ShopID = this.shopId;
            //检查数据
            Boolean allValid = true;
            // Null here means the order had no products, so the click does nothing.
            if (deatillist == null)
                return;
            // Stops at the first row whose CheckDTO fails, so no DTO is built or sent unless every
            // row passes.
            foreach (AppraiseDetailUCL info in deatillist)
            {
                if (!info.CheckDTO())
                {
                    allValid = false;
                    break;
                }
            }

            if (!allValid) 
                return;

            // Details are collected in row order only after the whole set has passed the check.
            List<AppraiseDetailDTO> acList = new List<AppraiseDetailDTO>();
            foreach (AppraiseDetailUCL info in deatillist)
            {
                acList.Add(info.GetDetailDTO());
            }
            dto.list = acList;
            Exception eDb = null;
            // The controller may clear enableSave through ref to report that saving is not allowed. eDb
            // stays null unless the controller sets it.
            Boolean enableSave = true;
            this.Controller.OnCommit(dto, isUpload, ref eDb, ref enableSave);
            this.AfterCommit(eDb, enableSave);
}

        /// <summary>
        /// 取消操作，关闭当前窗口
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存订单对评后的一些回调函数
        /// </summary>
        /// <param name="ex">创建对评时的异常</param>
        /// <param name="enableSave">是否能保存</param>
        public void AfterCommit(Exception ex, bool enableSave)
        {
            // A false enableSave with no exception shows its warning and returns without setting
            // DialogResult. Otherwise a null ex sets DialogResult.OK, which closes a modal dialog.
            if(!enableSave && ex == null)
            {
                MessageBox.Show("当前操作已有任务正在上传，请稍后再保存", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ex == null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On an exception the form stays open, so the user can save again or cancel.
                MessageBox.Show("保存投诉数据失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
