namespace NetShop.Client
{
    partial class AmazonEditProductInfoUCL
    {
        // 组件的所有权，管理该组件的生命周期。
        private System.ComponentModel.IContainer components;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.splEditPrd = new NetShop.Controls.MySplitContainer();
            this.amazonProductInfoUCL = new NetShop.Client.AmazonProductInfoUCL();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblFauseReason = new NetShop.Controls.MyLabel();
            this.btnClose = new NetShop.Controls.MyButton();
            this.txtFauseReason = new NetShop.Controls.MyTextBox();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnSaveAndUpdateOthers = new NetShop.Controls.MyButton();
            this.tipEditPrd = new NetShop.Controls.MyToolTip();
            this.lblMessage = new NetShop.Controls.MyLabel();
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
            this.splEditPrd.IsSplitterFixed = true;
            this.splEditPrd.Location = new System.Drawing.Point(0, 0);
            this.splEditPrd.Name = "splEditPrd";
            this.splEditPrd.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splEditPrd.Panel1
            // 
            this.splEditPrd.Panel1.AutoScroll = true;
            this.splEditPrd.Panel1.AutoScrollMinSize = new System.Drawing.Size(743, 350);
            this.splEditPrd.Panel1.Controls.Add(this.amazonProductInfoUCL);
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
            // amazonProductInfoUCL
            // 
            this.amazonProductInfoUCL.AutoChangeProgerss = false;
            this.amazonProductInfoUCL.CurOpereateInfo = null;
            this.amazonProductInfoUCL.CurProgress = 0;
            this.amazonProductInfoUCL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amazonProductInfoUCL.ExcCode = null;
            this.amazonProductInfoUCL.ExcName = null;
            this.amazonProductInfoUCL.ExcText = null;
            this.amazonProductInfoUCL.IsTmp = false;
            this.amazonProductInfoUCL.Location = new System.Drawing.Point(0, 0);
            this.amazonProductInfoUCL.MaxProgress = 0;
            this.amazonProductInfoUCL.Name = "amazonProductInfoUCL";
            this.amazonProductInfoUCL.ProductAndTmpType = NetShop.OperateUtil.ProductAndTmpTypeEnum.商品;
            this.amazonProductInfoUCL.ShopId = 0;
            this.amazonProductInfoUCL.Size = new System.Drawing.Size(743, 350);
            this.amazonProductInfoUCL.TabIndex = 0;
            this.amazonProductInfoUCL.TimerInterval = 0;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblMessage);
            this.myPanel1.Controls.Add(this.lblFauseReason);
            this.myPanel1.Controls.Add(this.btnClose);
            this.myPanel1.Controls.Add(this.txtFauseReason);
            this.myPanel1.Controls.Add(this.btnSave);
            this.myPanel1.Controls.Add(this.btnSaveAndUpdateOthers);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(743, 30);
            this.myPanel1.TabIndex = 9;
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
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(455, 4);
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
            this.btnSaveAndUpdateOthers.Location = new System.Drawing.Point(536, 4);
            this.btnSaveAndUpdateOthers.Name = "btnSaveAndUpdateOthers";
            this.btnSaveAndUpdateOthers.Size = new System.Drawing.Size(123, 23);
            this.btnSaveAndUpdateOthers.TabIndex = 7;
            this.btnSaveAndUpdateOthers.Text = "保存并更新关联商品";
            this.tipEditPrd.SetToolTip(this.btnSaveAndUpdateOthers, "保存商品信息到系统中，同时可以更新相关联的商品");
            this.btnSaveAndUpdateOthers.UseVisualStyleBackColor = true;
            this.btnSaveAndUpdateOthers.Click += new System.EventHandler(this.btnSaveAndUpdateOthers_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(392, 11);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowSuffix = false;
            this.lblMessage.Size = new System.Drawing.Size(53, 12);
            this.lblMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage.SuffixText = "";
            this.lblMessage.TabIndex = 10;
            this.lblMessage.Text = "保存成功";
            this.lblMessage.Visible = false;
            // 
            // AmazonEditProductInfoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splEditPrd);
            this.Name = "AmazonEditProductInfoUCL";
            this.Size = new System.Drawing.Size(743, 370);
            this.splEditPrd.Panel1.ResumeLayout(false);
            this.splEditPrd.Panel2.ResumeLayout(false);
            this.splEditPrd.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MySplitContainer splEditPrd;
        private NetShop.Controls.MyToolTip tipEditPrd;
        private AmazonProductInfoUCL amazonProductInfoUCL;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel lblFauseReason;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyTextBox txtFauseReason;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnSaveAndUpdateOthers;
        private NetShop.Controls.MyLabel lblMessage;

    }
}
