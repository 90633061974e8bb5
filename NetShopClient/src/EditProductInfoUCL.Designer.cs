using NetShop.Controls;
namespace NetShop.Client
{
    partial class EditProductInfoUCL
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splEditPrd = new NetShop.Controls.MySplitContainer();
            this.productInfoUCL = new NetShop.Client.ProductInfoUCL();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblMessage = new NetShop.Controls.MyLabel();
            this.lblFauseReason = new NetShop.Controls.MyLabel();
            this.btnClose = new NetShop.Controls.MyButton();
            this.txtFauseReason = new NetShop.Controls.MyTextBox();
            this.btnPhotoMove = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnSaveAndUpdateOthers = new NetShop.Controls.MyButton();
            this.tipEditPrd = new NetShop.Controls.MyToolTip();
            this.splEditPrd.Panel1.SuspendLayout();
            this.splEditPrd.Panel2.SuspendLayout();
            this.splEditPrd.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splEditPrd
            // 
            this.splEditPrd.BackColor = System.Drawing.SystemColors.Control;
            this.splEditPrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splEditPrd.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splEditPrd.Location = new System.Drawing.Point(0, 0);
            this.splEditPrd.Name = "splEditPrd";
            this.splEditPrd.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splEditPrd.Panel1
            // 
            this.splEditPrd.Panel1.AutoScroll = true;
            this.splEditPrd.Panel1.AutoScrollMinSize = new System.Drawing.Size(743, 350);
            this.splEditPrd.Panel1.Controls.Add(this.productInfoUCL);
            this.splEditPrd.Panel1.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            // 
            // splEditPrd.Panel2
            // 
            this.splEditPrd.Panel2.Controls.Add(this.myPanel1);
            this.splEditPrd.Panel2MinSize = 30;
            this.splEditPrd.Size = new System.Drawing.Size(743, 370);
            this.splEditPrd.SplitterDistance = 338;
            this.splEditPrd.SplitterWidth = 2;
            this.splEditPrd.TabIndex = 1;
            // 
            // productInfoUCL
            // 
            this.productInfoUCL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.productInfoUCL.AutoChangeProgerss = false;
            this.productInfoUCL.AutoScroll = true;
            this.productInfoUCL.BackColor = System.Drawing.SystemColors.Control;
            this.productInfoUCL.CurOpereateInfo = null;
            this.productInfoUCL.CurProgress = 0;
            this.productInfoUCL.ExcCode = null;
            this.productInfoUCL.ExcName = null;
            this.productInfoUCL.ExcText = null;
            this.productInfoUCL.isPublishProduct = false;
            this.productInfoUCL.IsTmp = false;
            this.productInfoUCL.ItemId = 0;
            this.productInfoUCL.Location = new System.Drawing.Point(-3, 0);
            this.productInfoUCL.MaxProgress = 0;
            this.productInfoUCL.MinimumSize = new System.Drawing.Size(743, 325);
            this.productInfoUCL.Name = "productInfoUCL";
            this.productInfoUCL.ProductAndTmpType = default(NetShop.OperateUtil.ProductAndTmpTypeEnum);
            this.productInfoUCL.ShopId = 0;
            this.productInfoUCL.Size = new System.Drawing.Size(743, 325);
            this.productInfoUCL.TabIndex = 1;
            this.productInfoUCL.TimerInterval = 0;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblMessage);
            this.myPanel1.Controls.Add(this.lblFauseReason);
            this.myPanel1.Controls.Add(this.btnClose);
            this.myPanel1.Controls.Add(this.txtFauseReason);
            this.myPanel1.Controls.Add(this.btnPhotoMove);
            this.myPanel1.Controls.Add(this.btnSave);
            this.myPanel1.Controls.Add(this.btnSaveAndUpdateOthers);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(743, 30);
            this.myPanel1.TabIndex = 9;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(360, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowSuffix = false;
            this.lblMessage.Size = new System.Drawing.Size(53, 12);
            this.lblMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage.SuffixText = "";
            this.lblMessage.TabIndex = 9;
            this.lblMessage.Text = "保存成功";
            this.lblMessage.Visible = false;
            // 
            // lblFauseReason
            // 
            this.lblFauseReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFauseReason.AutoSize = true;
            this.lblFauseReason.Location = new System.Drawing.Point(3, 9);
            this.lblFauseReason.Name = "lblFauseReason";
            this.lblFauseReason.ShowSuffix = false;
            this.lblFauseReason.Size = new System.Drawing.Size(77, 12);
            this.lblFauseReason.SuffixColor = System.Drawing.Color.Red;
            this.lblFauseReason.SuffixText = "";
            this.lblFauseReason.TabIndex = 4;
            this.lblFauseReason.Text = "上传失败原因";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(665, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtFauseReason
            // 
            this.txtFauseReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFauseReason.Location = new System.Drawing.Point(86, 6);
            this.txtFauseReason.Multiline = true;
            this.txtFauseReason.Name = "txtFauseReason";
            this.txtFauseReason.ReadOnly = true;
            this.txtFauseReason.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFauseReason.ShowWaterMark = false;
            this.txtFauseReason.Size = new System.Drawing.Size(241, 21);
            this.txtFauseReason.TabIndex = 5;
            this.txtFauseReason.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFauseReason.WaterMarkText = "";
            // 
            // btnPhotoMove
            // 
            this.btnPhotoMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhotoMove.Location = new System.Drawing.Point(564, 4);
            this.btnPhotoMove.Name = "btnPhotoMove";
            this.btnPhotoMove.Size = new System.Drawing.Size(95, 23);
            this.btnPhotoMove.TabIndex = 6;
            this.btnPhotoMove.Text = "搬本商品图片";
            this.tipEditPrd.SetToolTip(this.btnPhotoMove, "将商品描述中的图片搬到对应平台图片空间，解决图片盗链和不能使用他人图片空间的问题");
            this.btnPhotoMove.UseVisualStyleBackColor = true;
            this.btnPhotoMove.Click += new System.EventHandler(this.btnPhotoMove_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(354, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.tipEditPrd.SetToolTip(this.btnSave, "保存商品信息到系统中");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAndUpdateOthers
            // 
            this.btnSaveAndUpdateOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndUpdateOthers.Location = new System.Drawing.Point(435, 4);
            this.btnSaveAndUpdateOthers.Name = "btnSaveAndUpdateOthers";
            this.btnSaveAndUpdateOthers.Size = new System.Drawing.Size(123, 23);
            this.btnSaveAndUpdateOthers.TabIndex = 7;
            this.btnSaveAndUpdateOthers.Text = "保存并更新关联商品";
            this.tipEditPrd.SetToolTip(this.btnSaveAndUpdateOthers, "保存商品信息到系统中，同时可以更新相关联的商品");
            this.btnSaveAndUpdateOthers.UseVisualStyleBackColor = true;
            this.btnSaveAndUpdateOthers.Click += new System.EventHandler(this.btnSaveAndUpdateOthers_Click);
            // 
            // EditProductInfoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splEditPrd);
            this.Name = "EditProductInfoUCL";
            this.Size = new System.Drawing.Size(743, 370);
            this.splEditPrd.Panel1.ResumeLayout(false);
            this.splEditPrd.Panel2.ResumeLayout(false);
            this.splEditPrd.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private MySplitContainer splEditPrd;
        private ProductInfoUCL productInfoUCL;
        private MyButton btnPhotoMove;
        private MyButton btnSaveAndUpdateOthers;
        private MyButton btnSave;
        private MyTextBox txtFauseReason;
        private MyLabel lblFauseReason;
        private MyToolTip tipEditPrd;
        private MyButton btnClose;
        private MyPanel myPanel1;
        private MyLabel lblMessage;
    }
}
