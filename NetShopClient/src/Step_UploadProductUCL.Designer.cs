namespace NetShop.Client
{
    partial class Step_UploadProductUCL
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pgbUploadPrd = new NetShop.Controls.MyProgressBar();
            this.lblCountMsg = new NetShop.Controls.MyLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.lblTotalCount = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.lblSuccessCount = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.lblErrorCount = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lblRemainCount = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            //
            // pgbUploadPrd
            //
            this.pgbUploadPrd.Location = new System.Drawing.Point(21, 89);
            this.pgbUploadPrd.Name = "pgbUploadPrd";
            this.pgbUploadPrd.Size = new System.Drawing.Size(734, 23);
            this.pgbUploadPrd.TabIndex = 9;
            //
            // lblCountMsg
            //
            this.lblCountMsg.AutoSize = true;
            this.lblCountMsg.Location = new System.Drawing.Point(19, 61);
            this.lblCountMsg.Name = "lblCountMsg";
            this.lblCountMsg.ShowSuffix = false;
            this.lblCountMsg.Size = new System.Drawing.Size(17, 12);
            this.lblCountMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblCountMsg.SuffixText = "";
            this.lblCountMsg.TabIndex = 8;
            this.lblCountMsg.Text = "共";
            //
            // lblStepMessage
            //
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(19, 18);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(175, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 7;
            this.lblStepMessage.Text = "共8步，当前第7步：上传商品";
            //
            // lblTotalCount
            //
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Location = new System.Drawing.Point(42, 61);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.ShowSuffix = false;
            this.lblTotalCount.Size = new System.Drawing.Size(23, 12);
            this.lblTotalCount.SuffixColor = System.Drawing.Color.Red;
            this.lblTotalCount.SuffixText = "";
            this.lblTotalCount.TabIndex = 10;
            this.lblTotalCount.Text = "200";
            //
            // myLabel2
            //
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(71, 61);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(101, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 11;
            this.myLabel2.Text = "条商品需要上传到";
            //
            // lblSuccessCount
            //
            this.lblSuccessCount.AutoSize = true;
            this.lblSuccessCount.Location = new System.Drawing.Point(328, 61);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.ShowSuffix = false;
            this.lblSuccessCount.Size = new System.Drawing.Size(23, 12);
            this.lblSuccessCount.SuffixColor = System.Drawing.Color.Red;
            this.lblSuccessCount.SuffixText = "";
            this.lblSuccessCount.TabIndex = 12;
            this.lblSuccessCount.Text = "100";

            //
            // myLabel4
            //
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(352, 61);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 13;
            this.myLabel4.Text = "条，失败";
            //
            // lblErrorCount
            //
            this.lblErrorCount.AutoSize = true;
            this.lblErrorCount.Location = new System.Drawing.Point(411, 61);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.ShowSuffix = false;
            this.lblErrorCount.Size = new System.Drawing.Size(11, 12);
            this.lblErrorCount.SuffixColor = System.Drawing.Color.Red;
            this.lblErrorCount.SuffixText = "";
            this.lblErrorCount.TabIndex = 14;
            this.lblErrorCount.Text = "2";
            //
            // myLabel6
            //
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(428, 61);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 15;
            this.myLabel6.Text = "条，剩余";
            //
            // lblRemainCount
            //
            this.lblRemainCount.AutoSize = true;
            this.lblRemainCount.Location = new System.Drawing.Point(487, 61);
            this.lblRemainCount.Name = "lblRemainCount";
            this.lblRemainCount.ShowSuffix = false;
            this.lblRemainCount.Size = new System.Drawing.Size(17, 12);
            this.lblRemainCount.SuffixColor = System.Drawing.Color.Red;
            this.lblRemainCount.SuffixText = "";
            this.lblRemainCount.TabIndex = 16;
            this.lblRemainCount.Text = "98";
            //
            // myLabel8
            //
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(510, 61);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(17, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 17;
            this.myLabel8.Text = "条";
            //
            // lblShop
            //
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(176, 61);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(41, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 18;
            this.lblShop.Text = "拍拍店";
            //
            // myLabel10
            //
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(222, 61);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(101, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 19;
            this.myLabel10.Text = "，当前已成功上传";
            //
            // myTimer1
            //
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            //
            // Step_UploadProductUCL
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.lblRemainCount);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.lblErrorCount);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.lblSuccessCount);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblTotalCount);
            this.Controls.Add(this.pgbUploadPrd);
            this.Controls.Add(this.lblCountMsg);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_UploadProductUCL";
            this.Size = new System.Drawing.Size(846, 443);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyProgressBar pgbUploadPrd;
        private NetShop.Controls.MyLabel lblCountMsg;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblTotalCount;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel lblSuccessCount;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel lblErrorCount;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel lblRemainCount;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyTimer myTimer1;
    }
}
