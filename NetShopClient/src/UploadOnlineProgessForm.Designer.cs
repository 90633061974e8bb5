namespace NetShop.Client
{
    partial class UploadOnlineProgessForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadOnlineProgessForm));
            this.myLblInfo = new NetShop.Controls.MyLabel();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.myBtnCancel = new NetShop.Controls.MyButton();
            this.myColorDialog1 = new NetShop.Controls.MyColorDialog();
            this.myBtnManualOpe = new NetShop.Controls.MyButton();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.myLblTips = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLblInfo
            // 
            this.myLblInfo.Location = new System.Drawing.Point(14, 111);
            this.myLblInfo.Name = "myLblInfo";
            this.myLblInfo.ShowSuffix = false;
            this.myLblInfo.Size = new System.Drawing.Size(208, 12);
            this.myLblInfo.SuffixColor = System.Drawing.Color.Red;
            this.myLblInfo.SuffixText = "";
            this.myLblInfo.TabIndex = 0;
            this.myLblInfo.Text = "当前正在执行自动上传流程，请稍候";
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // myBtnCancel
            // 
            this.myBtnCancel.Location = new System.Drawing.Point(352, 135);
            this.myBtnCancel.Name = "myBtnCancel";
            this.myBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.myBtnCancel.TabIndex = 2;
            this.myBtnCancel.Text = "取消上传";
            this.myToolTip1.SetToolTip(this.myBtnCancel, "单击该按钮将取消上传当前数据");
            this.myBtnCancel.UseVisualStyleBackColor = true;
            this.myBtnCancel.Click += new System.EventHandler(this.myBtnCancel_Click);
            // 
            // myBtnManualOpe
            // 
            this.myBtnManualOpe.Location = new System.Drawing.Point(259, 135);
            this.myBtnManualOpe.Name = "myBtnManualOpe";
            this.myBtnManualOpe.Size = new System.Drawing.Size(87, 23);
            this.myBtnManualOpe.TabIndex = 4;
            this.myBtnManualOpe.Text = "中断自动上传";
            this.myToolTip1.SetToolTip(this.myBtnManualOpe, "单击该按钮后，自动上传过程将被中断，您可以手动操作网页完成上传");
            this.myBtnManualOpe.UseVisualStyleBackColor = true;
            this.myBtnManualOpe.Click += new System.EventHandler(this.myBtnManualOpe_Click);
            // 
            // myLblTips
            // 
            this.myLblTips.AutoSize = true;
            this.myLblTips.Location = new System.Drawing.Point(211, 111);
            this.myLblTips.Name = "myLblTips";
            this.myLblTips.ShowSuffix = false;
            this.myLblTips.Size = new System.Drawing.Size(11, 12);
            this.myLblTips.SuffixColor = System.Drawing.Color.Red;
            this.myLblTips.SuffixText = "";
            this.myLblTips.TabIndex = 1;
            this.myLblTips.Text = ">";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(20, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(407, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 6;
            this.myLabel1.Text = "   智能手动上传时，系统先会自动执行上传流程，以便导航到商品编辑页面";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(12, 34);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(413, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 7;
            this.myLabel3.Text = "并自动填充页面数据；待自动上传出现错误时，您可以根据错误提示信息更改";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(14, 57);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(389, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 8;
            this.myLabel4.Text = "网页中的错误数据，并单击网页中的相关按钮（如网页中的“下一步”、";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Blue;
            this.myLabel5.Location = new System.Drawing.Point(14, 81);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(365, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 9;
            this.myLabel5.Text = "“确定”、“发布”等按钮）进入下一步，以完成数据的上传操作。";
            // 
            // UploadOnlineProgessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 172);
            this.ControlBox = false;
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.myLblTips);
            this.Controls.Add(this.myBtnManualOpe);
            this.Controls.Add(this.myBtnCancel);
            this.Controls.Add(this.myLblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(450, 200);
            this.MinimumSize = new System.Drawing.Size(450, 200);
            this.Name = "UploadOnlineProgessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在执行自动上传流程";
            this.Load += new System.EventHandler(this.UploadOnlineProgessForm_Load);
            this.VisibleChanged += new System.EventHandler(this.UploadOnlineProgessForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLblInfo;
        private NetShop.Controls.MyTimer myTimer1;
        private NetShop.Controls.MyButton myBtnCancel;
        private NetShop.Controls.MyColorDialog myColorDialog1;
        private NetShop.Controls.MyButton myBtnManualOpe;
        private NetShop.Controls.MyToolTip myToolTip1;
        private NetShop.Controls.MyLabel myLblTips;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
    }
}
