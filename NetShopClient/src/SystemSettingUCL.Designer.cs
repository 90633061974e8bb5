namespace NetShop.Client
{
    public partial class SystemSettingUCL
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
            this.chkReminder = new NetShop.Controls.MyCheckBox();
            this.chkService = new NetShop.Controls.MyCheckBox();
            this.chkAutoDownload = new NetShop.Controls.MyCheckBox();
            this.chkIECheck = new NetShop.Controls.MyCheckBox();
            this.chCloseYinDao = new NetShop.Controls.MyCheckBox();
            this.chCloseUpdateOver = new NetShop.Controls.MyCheckBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.cmbOpenUploadForm = new NetShop.Controls.MyCheckBox();
            this.cmbWriteLog = new NetShop.Controls.MyCheckBox();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkReminder
            // 
            this.chkReminder.AutoSize = true;
            this.chkReminder.Location = new System.Drawing.Point(13, 20);
            this.chkReminder.Name = "chkReminder";
            this.chkReminder.Size = new System.Drawing.Size(156, 16);
            this.chkReminder.TabIndex = 0;
            this.chkReminder.Text = "退出系统时弹出提示信息";
            this.chkReminder.UseVisualStyleBackColor = true;
            // 
            // chkService
            // 
            this.chkService.AutoSize = true;
            this.chkService.Location = new System.Drawing.Point(13, 42);
            this.chkService.Name = "chkService";
            this.chkService.Size = new System.Drawing.Size(228, 16);
            this.chkService.TabIndex = 1;
            this.chkService.Text = "退出系统时完全退出，不隐藏到任务栏";
            this.chkService.UseVisualStyleBackColor = true;
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.Location = new System.Drawing.Point(13, 64);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(228, 16);
            this.chkAutoDownload.TabIndex = 2;
            this.chkAutoDownload.Text = "新建网店时弹出基础数据下载提示信息";
            this.chkAutoDownload.UseVisualStyleBackColor = true;
            // 
            // chkIECheck
            // 
            this.chkIECheck.AutoSize = true;
            this.chkIECheck.Location = new System.Drawing.Point(13, 182);
            this.chkIECheck.Name = "chkIECheck";
            this.chkIECheck.Size = new System.Drawing.Size(120, 16);
            this.chkIECheck.TabIndex = 3;
            this.chkIECheck.Text = "启动时提醒IE升级";
            this.chkIECheck.UseVisualStyleBackColor = true;
            this.chkIECheck.Visible = false;
            // 
            // chCloseYinDao
            // 
            this.chCloseYinDao.AutoSize = true;
            this.chCloseYinDao.Location = new System.Drawing.Point(13, 87);
            this.chCloseYinDao.Name = "chCloseYinDao";
            this.chCloseYinDao.Size = new System.Drawing.Size(120, 16);
            this.chCloseYinDao.TabIndex = 4;
            this.chCloseYinDao.Text = "不再弹出引导窗体";
            this.chCloseYinDao.UseVisualStyleBackColor = true;
            // 
            // chCloseUpdateOver
            // 
            this.chCloseUpdateOver.AutoSize = true;
            this.chCloseUpdateOver.Location = new System.Drawing.Point(13, 109);
            this.chCloseUpdateOver.Name = "chCloseUpdateOver";
            this.chCloseUpdateOver.Size = new System.Drawing.Size(204, 16);
            this.chCloseUpdateOver.TabIndex = 5;
            this.chCloseUpdateOver.Text = "数据更新完成后自动关闭更新窗体";
            this.chCloseUpdateOver.UseVisualStyleBackColor = true;
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.cmbOpenUploadForm);
            this.myGroupBox1.Controls.Add(this.chkReminder);
            this.myGroupBox1.Controls.Add(this.chCloseUpdateOver);
            this.myGroupBox1.Controls.Add(this.chkService);
            this.myGroupBox1.Controls.Add(this.chCloseYinDao);
            this.myGroupBox1.Controls.Add(this.chkAutoDownload);
            this.myGroupBox1.Controls.Add(this.chkIECheck);
            this.myGroupBox1.Controls.Add(this.cmbWriteLog);
            this.myGroupBox1.Location = new System.Drawing.Point(0, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(340, 207);
            this.myGroupBox1.TabIndex = 6;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "设置";
            // 
            // cmbOpenUploadForm
            // 
            this.cmbOpenUploadForm.AutoSize = true;
            this.cmbOpenUploadForm.Location = new System.Drawing.Point(13, 131);
            this.cmbOpenUploadForm.Name = "cmbOpenUploadForm";
            this.cmbOpenUploadForm.Size = new System.Drawing.Size(276, 16);
            this.cmbOpenUploadForm.TabIndex = 6;
            this.cmbOpenUploadForm.Text = "切换到上传列表时，自动弹出新建上传任务窗体";
            this.cmbOpenUploadForm.UseVisualStyleBackColor = true;
            // 
            // cmbWriteLog
            // 
            this.cmbWriteLog.AutoSize = true;
            this.cmbWriteLog.Location = new System.Drawing.Point(13, 153);
            this.cmbWriteLog.Name = "cmbWriteLog";
            this.cmbWriteLog.Size = new System.Drawing.Size(192, 16);
            this.cmbWriteLog.TabIndex = 7;
            this.cmbWriteLog.Text = "将某些重要信息自动记录日志中";
            this.cmbWriteLog.UseVisualStyleBackColor = true;
            // 
            // SystemSettingUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox1);
            this.Name = "SystemSettingUCL";
            this.Size = new System.Drawing.Size(364, 339);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private NetShop.Controls.MyCheckBox chkReminder;
        private NetShop.Controls.MyCheckBox chkService;
        private NetShop.Controls.MyCheckBox chkAutoDownload;
        private NetShop.Controls.MyCheckBox chkIECheck;
        private NetShop.Controls.MyCheckBox chCloseYinDao;
        private NetShop.Controls.MyCheckBox chCloseUpdateOver;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyCheckBox cmbOpenUploadForm;
        private NetShop.Controls.MyCheckBox cmbWriteLog;
    }
}
