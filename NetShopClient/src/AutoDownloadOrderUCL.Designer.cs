namespace NetShop.Client
{
    partial class AutoDownloadOrderUCL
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
            this.chkAutoDownloadOrder = new NetShop.Controls.MyCheckBox();
            this.grpMainSetting = new NetShop.Controls.MyGroupBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.panelShops = new NetShop.Controls.MyPanel();
            this.state = new NetShop.Controls.MyGroupBox();
            this.chkState_Finished = new NetShop.Controls.MyCheckBox();
            this.chkState_Canceled = new NetShop.Controls.MyCheckBox();
            this.chkState_WaitReceiving = new NetShop.Controls.MyCheckBox();
            this.chkState_WaitSendGoods = new NetShop.Controls.MyCheckBox();
            this.chkState_WaitPayMoney = new NetShop.Controls.MyCheckBox();
            this.chkNeedRemind = new NetShop.Controls.MyCheckBox();
            this.cmbTradeTime = new NetShop.Controls.MyComboBox();
            this.lblTradeTime = new NetShop.Controls.MyLabel();
            this.lblMinutes = new NetShop.Controls.MyLabel();
            this.txtAutoDownloadInterval = new NetShop.Controls.MyTextBox();
            this.lblAutoDownloadInterval = new NetShop.Controls.MyLabel();
            this.grpMainSetting.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.state.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoDownloadOrder
            // 
            this.chkAutoDownloadOrder.AutoSize = true;
            this.chkAutoDownloadOrder.Location = new System.Drawing.Point(0, 0);
            this.chkAutoDownloadOrder.Name = "chkAutoDownloadOrder";
            this.chkAutoDownloadOrder.Size = new System.Drawing.Size(120, 16);
            this.chkAutoDownloadOrder.TabIndex = 0;
            this.chkAutoDownloadOrder.Text = "启动订单自动下载";
            this.chkAutoDownloadOrder.UseVisualStyleBackColor = true;
            // 
            // grpMainSetting
            // 
            this.grpMainSetting.Controls.Add(this.myGroupBox1);
            this.grpMainSetting.Controls.Add(this.state);
            this.grpMainSetting.Controls.Add(this.chkNeedRemind);
            this.grpMainSetting.Controls.Add(this.cmbTradeTime);
            this.grpMainSetting.Controls.Add(this.lblTradeTime);
            this.grpMainSetting.Controls.Add(this.lblMinutes);
            this.grpMainSetting.Controls.Add(this.txtAutoDownloadInterval);
            this.grpMainSetting.Controls.Add(this.lblAutoDownloadInterval);
            this.grpMainSetting.Location = new System.Drawing.Point(3, 22);
            this.grpMainSetting.Name = "grpMainSetting";
            this.grpMainSetting.Size = new System.Drawing.Size(337, 278);
            this.grpMainSetting.TabIndex = 7;
            this.grpMainSetting.TabStop = false;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.panelShops);
            this.myGroupBox1.Location = new System.Drawing.Point(13, 145);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(310, 90);
            this.myGroupBox1.TabIndex = 9;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "网店";
            // 
            // panelShops
            // 
            this.panelShops.AutoScroll = true;
            this.panelShops.Location = new System.Drawing.Point(10, 17);
            this.panelShops.Name = "panelShops";
            this.panelShops.Size = new System.Drawing.Size(288, 67);
            this.panelShops.TabIndex = 7;
            // 
            // state
            // 
            this.state.Controls.Add(this.chkState_Finished);
            this.state.Controls.Add(this.chkState_Canceled);
            this.state.Controls.Add(this.chkState_WaitReceiving);
            this.state.Controls.Add(this.chkState_WaitSendGoods);
            this.state.Controls.Add(this.chkState_WaitPayMoney);
            this.state.Location = new System.Drawing.Point(13, 67);
            this.state.Name = "state";
            this.state.Size = new System.Drawing.Size(310, 72);
            this.state.TabIndex = 8;
            this.state.TabStop = false;
            this.state.Text = "订单状态";
            // 
            // chkState_Finished
            // 
            this.chkState_Finished.AutoSize = true;
            this.chkState_Finished.Location = new System.Drawing.Point(183, 32);
            this.chkState_Finished.Name = "chkState_Finished";
            this.chkState_Finished.Size = new System.Drawing.Size(72, 16);
            this.chkState_Finished.TabIndex = 7;
            this.chkState_Finished.Text = "交易成功";
            this.chkState_Finished.UseVisualStyleBackColor = true;
            // 
            // chkState_Canceled
            // 
            this.chkState_Canceled.AutoSize = true;
            this.chkState_Canceled.Location = new System.Drawing.Point(183, 14);
            this.chkState_Canceled.Name = "chkState_Canceled";
            this.chkState_Canceled.Size = new System.Drawing.Size(72, 16);
            this.chkState_Canceled.TabIndex = 6;
            this.chkState_Canceled.Text = "交易关闭";
            this.chkState_Canceled.UseVisualStyleBackColor = true;
            // 
            // chkState_WaitReceiving
            // 
            this.chkState_WaitReceiving.AutoSize = true;
            this.chkState_WaitReceiving.Location = new System.Drawing.Point(62, 50);
            this.chkState_WaitReceiving.Name = "chkState_WaitReceiving";
            this.chkState_WaitReceiving.Size = new System.Drawing.Size(96, 16);
            this.chkState_WaitReceiving.TabIndex = 5;
            this.chkState_WaitReceiving.Text = "等待买家收货";
            this.chkState_WaitReceiving.UseVisualStyleBackColor = true;
            // 
            // chkState_WaitSendGoods
            // 
            this.chkState_WaitSendGoods.AutoSize = true;
            this.chkState_WaitSendGoods.Location = new System.Drawing.Point(62, 32);
            this.chkState_WaitSendGoods.Name = "chkState_WaitSendGoods";
            this.chkState_WaitSendGoods.Size = new System.Drawing.Size(96, 16);
            this.chkState_WaitSendGoods.TabIndex = 4;
            this.chkState_WaitSendGoods.Text = "等待卖家发货";
            this.chkState_WaitSendGoods.UseVisualStyleBackColor = true;
            // 
            // chkState_WaitPayMoney
            // 
            this.chkState_WaitPayMoney.AutoSize = true;
            this.chkState_WaitPayMoney.Location = new System.Drawing.Point(62, 14);
            this.chkState_WaitPayMoney.Name = "chkState_WaitPayMoney";
            this.chkState_WaitPayMoney.Size = new System.Drawing.Size(96, 16);
            this.chkState_WaitPayMoney.TabIndex = 3;
            this.chkState_WaitPayMoney.Text = "等待买家付款";
            this.chkState_WaitPayMoney.UseVisualStyleBackColor = true;
            // 
            // chkNeedRemind
            // 
            this.chkNeedRemind.AutoSize = true;
            this.chkNeedRemind.Location = new System.Drawing.Point(21, 244);
            this.chkNeedRemind.Name = "chkNeedRemind";
            this.chkNeedRemind.Size = new System.Drawing.Size(240, 16);
            this.chkNeedRemind.TabIndex = 0;
            this.chkNeedRemind.Text = "下载完成后，有订单发生变化时弹出提醒";
            this.chkNeedRemind.UseVisualStyleBackColor = true;
            // 
            // cmbTradeTime
            // 
            this.cmbTradeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTradeTime.DropDownWidth = 109;
            this.cmbTradeTime.FormattingEnabled = true;
            this.cmbTradeTime.Location = new System.Drawing.Point(123, 41);
            this.cmbTradeTime.Name = "cmbTradeTime";
            this.cmbTradeTime.Size = new System.Drawing.Size(109, 20);
            this.cmbTradeTime.TabIndex = 4;
            // 
            // lblTradeTime
            // 
            this.lblTradeTime.AutoSize = true;
            this.lblTradeTime.Location = new System.Drawing.Point(19, 42);
            this.lblTradeTime.Name = "lblTradeTime";
            this.lblTradeTime.ShowSuffix = false;
            this.lblTradeTime.Size = new System.Drawing.Size(53, 12);
            this.lblTradeTime.SuffixColor = System.Drawing.Color.Red;
            this.lblTradeTime.SuffixText = "";
            this.lblTradeTime.TabIndex = 3;
            this.lblTradeTime.Text = "下单时间";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(238, 19);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.ShowSuffix = false;
            this.lblMinutes.Size = new System.Drawing.Size(77, 12);
            this.lblMinutes.SuffixColor = System.Drawing.Color.Red;
            this.lblMinutes.SuffixText = "";
            this.lblMinutes.TabIndex = 2;
            this.lblMinutes.Text = "分钟 (10-60)";
            // 
            // txtAutoDownloadInterval
            // 
            this.txtAutoDownloadInterval.Location = new System.Drawing.Point(123, 14);
            this.txtAutoDownloadInterval.Name = "txtAutoDownloadInterval";
            this.txtAutoDownloadInterval.ShowWaterMark = false;
            this.txtAutoDownloadInterval.Size = new System.Drawing.Size(109, 21);
            this.txtAutoDownloadInterval.TabIndex = 1;
            this.txtAutoDownloadInterval.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAutoDownloadInterval.WaterMarkText = "";
            // 
            // lblAutoDownloadInterval
            // 
            this.lblAutoDownloadInterval.AutoSize = true;
            this.lblAutoDownloadInterval.Location = new System.Drawing.Point(19, 17);
            this.lblAutoDownloadInterval.Name = "lblAutoDownloadInterval";
            this.lblAutoDownloadInterval.ShowSuffix = false;
            this.lblAutoDownloadInterval.Size = new System.Drawing.Size(101, 12);
            this.lblAutoDownloadInterval.SuffixColor = System.Drawing.Color.Red;
            this.lblAutoDownloadInterval.SuffixText = "";
            this.lblAutoDownloadInterval.TabIndex = 0;
            this.lblAutoDownloadInterval.Text = "自动下载时间间隔";
            // 
            // AutoDownloadOrderUCL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMainSetting);
            this.Controls.Add(this.chkAutoDownloadOrder);
            this.Name = "AutoDownloadOrderUCL";
            this.Size = new System.Drawing.Size(345, 339);
            this.grpMainSetting.ResumeLayout(false);
            this.grpMainSetting.PerformLayout();
            this.myGroupBox1.ResumeLayout(false);
            this.state.ResumeLayout(false);
            this.state.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private NetShop.Controls.MyCheckBox chkAutoDownloadOrder;
        private NetShop.Controls.MyGroupBox grpMainSetting;
        private NetShop.Controls.MyLabel lblAutoDownloadInterval;
        private NetShop.Controls.MyTextBox txtAutoDownloadInterval;
        private NetShop.Controls.MyLabel lblMinutes;
        private NetShop.Controls.MyLabel lblTradeTime;
        private NetShop.Controls.MyComboBox cmbTradeTime;
        private Controls.MyPanel panelShops;
        private Controls.MyCheckBox chkNeedRemind;
        private Controls.MyGroupBox myGroupBox1;

        private Controls.MyGroupBox state;
        private Controls.MyCheckBox chkState_WaitReceiving;
        private Controls.MyCheckBox chkState_WaitSendGoods;
        private Controls.MyCheckBox chkState_WaitPayMoney;
        private Controls.MyCheckBox chkState_Finished;
        private Controls.MyCheckBox chkState_Canceled;
    }
}
