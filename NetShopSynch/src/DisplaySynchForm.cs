/*
 * Shows the upload, download-initialization and download-detail tasks in three read-only grids,
 * using the three tables the presenter returns. Only one form exists, created statically, and
 * callers reach it through GetInstance. Load binds the grids and starts a 3000 ms timer. Each tick
 * rebuilds all three grids while the form is visible, and VisibleChanged starts or stops the
 * timer. Clicking a grid's "查看过程" link reads the row's hidden id and asks the task controller for
 * that task's browser session, which is then shown modally in a DisplayForm.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace NetShop.Synch
{
    /// <summary>
    /// 查看上传下载过程
    /// </summary>
    public class DisplaySynchForm : Form
    {
        /// <summary>
        /// Created once when the class is first used, so every caller of GetInstance shares these
        /// grids, this timer and the controller references taken in the constructor.
        /// </summary>
        private static DisplaySynchForm displaySynchForm = new DisplaySynchForm();
        private IContainer components;
        private MyLabel lblUploading;
        private MyLabel lblDownloading;
        private DataGridView dgvUploadDetail;
        private DataGridView dgvDownloadDetail;
        private MyLabel lblInitializing;
        private DataGridView dgvInitializing;
        private MyTimer tmrRefresh;
        private MyButton btnTimeSetting;
        /// <summary>
        /// The binding and click code find these columns by the Name strings set in
        /// InitializeComponent, not through these fields, so a Name change must also be made in
        /// every string lookup that uses it.
        /// </summary>
        private DataGridViewTextBoxColumn id_Upload;
        private DataGridViewTextBoxColumn shopName_Uploading;
        private DataGridViewTextBoxColumn contentType_Uploading;
        private DataGridViewTextBoxColumn dataName_Uploading;
        private DataGridViewTextBoxColumn uploadState;
        private DataGridViewLinkColumn viewUpload;
        private DataGridViewTextBoxColumn id_Downloading;
        private DataGridViewTextBoxColumn shopName_Downloading;
        private DataGridViewTextBoxColumn contentType_Downloading;
        private DataGridViewTextBoxColumn dataName_Downloading;
        private DataGridViewTextBoxColumn downloadState_Downloading;
        private DataGridViewLinkColumn view_Downloading;
        private DataGridViewTextBoxColumn id_Initializing;
        private DataGridViewTextBoxColumn shopName_Initializing;
        private DataGridViewTextBoxColumn contentType_Initializing;
        private DataGridViewTextBoxColumn taskName_Initializing;
        private DataGridViewTextBoxColumn downloadState_Initializing;
        private DataGridViewLinkColumn view_Initializing;
        /// <summary>
        /// This is the close button at the bottom right, and its Click handler closes this window.
        /// </summary>
        private MyButton myButton1;

        /// <summary>
        /// The presenter is the only source of the three tables that LoadData binds.
        /// </summary>
        private DisplaySynchPresenter displaySynchPresenter;
        private AutoDownloadController autoDownloadController;
        /// <summary>
        /// Each click handler uses this controller to map a hidden row id to a browser session.
        /// </summary>
        private DownloadAndUploadTaskController downloadAndUploadTaskController;

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">true，则释放托管资源和非托管资源；false 则仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the managed path, when disposing is true; the base
            // Form then releases the child controls and the window handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. All three grids are read-only, allow no added or deleted
        /// rows and use full-row selection, and each one is wired to its own CellContentClick
        /// handler. The timer interval of 3000 ms, the Load handler and the VisibleChanged handler
        /// are also attached here, so this must run before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySynchForm));
            this.dgvUploadDetail = new System.Windows.Forms.DataGridView();
            this.id_Upload = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName_Uploading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType_Uploading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataName_Uploading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uploadState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewUpload = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvDownloadDetail = new System.Windows.Forms.DataGridView();
            this.id_Downloading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName_Downloading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType_Downloading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataName_Downloading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadState_Downloading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view_Downloading = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgvInitializing = new System.Windows.Forms.DataGridView();
            this.id_Initializing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName_Initializing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentType_Initializing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskName_Initializing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.downloadState_Initializing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view_Initializing = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnTimeSetting = new NetShop.Controls.MyButton();
            this.lblInitializing = new NetShop.Controls.MyLabel();
            this.lblDownloading = new NetShop.Controls.MyLabel();
            this.lblUploading = new NetShop.Controls.MyLabel();
            this.tmrRefresh = new NetShop.Controls.MyTimer();
            this.myButton1 = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitializing)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUploadDetail
            // 
            this.dgvUploadDetail.AllowUserToAddRows = false;
            this.dgvUploadDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvUploadDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUploadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUploadDetail.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUploadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUploadDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUploadDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUploadDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_Upload,
            this.shopName_Uploading,
            this.contentType_Uploading,
            this.dataName_Uploading,
            this.uploadState,
            this.viewUpload});
            this.dgvUploadDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvUploadDetail.Location = new System.Drawing.Point(12, 35);
            this.dgvUploadDetail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dgvUploadDetail.Name = "dgvUploadDetail";
            this.dgvUploadDetail.ReadOnly = true;
            this.dgvUploadDetail.RowHeadersWidth = 65;
            this.dgvUploadDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvUploadDetail.RowTemplate.Height = 18;
            this.dgvUploadDetail.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUploadDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUploadDetail.Size = new System.Drawing.Size(870, 131);
            this.dgvUploadDetail.TabIndex = 18;
            this.dgvUploadDetail.TabStop = false;
            this.dgvUploadDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUploadDetail_CellContentClick);
            // 
            // id_Upload
            // 
            this.id_Upload.HeaderText = "编号(隐藏)";
            this.id_Upload.Name = "id_Upload";
            this.id_Upload.ReadOnly = true;
            this.id_Upload.Visible = false;
            // 
            // shopName_Uploading
            // 
            this.shopName_Uploading.HeaderText = "网店";
            this.shopName_Uploading.Name = "shopName_Uploading";
            this.shopName_Uploading.ReadOnly = true;
            // 
            // contentType_Uploading
            // 
            this.contentType_Uploading.HeaderText = "数据类型";
            this.contentType_Uploading.Name = "contentType_Uploading";
            this.contentType_Uploading.ReadOnly = true;
            this.contentType_Uploading.Width = 120;
            // 
            // dataName_Uploading
            // 
            this.dataName_Uploading.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataName_Uploading.HeaderText = "名称";
            this.dataName_Uploading.Name = "dataName_Uploading";
            this.dataName_Uploading.ReadOnly = true;
            // 
            // uploadState
            // 
            this.uploadState.HeaderText = "状态";
            this.uploadState.Name = "uploadState";
            this.uploadState.ReadOnly = true;
            this.uploadState.Width = 120;
            // 
            // viewUpload
            // 
            this.viewUpload.HeaderText = "";
            this.viewUpload.Name = "viewUpload";
            this.viewUpload.ReadOnly = true;
            this.viewUpload.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.viewUpload.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvDownloadDetail
            // 
            this.dgvDownloadDetail.AllowUserToAddRows = false;
            this.dgvDownloadDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDownloadDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDownloadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDownloadDetail.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDownloadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownloadDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDownloadDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDownloadDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_Downloading,
            this.shopName_Downloading,
            this.contentType_Downloading,
            this.dataName_Downloading,
            this.downloadState_Downloading,
            this.view_Downloading});
            this.dgvDownloadDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvDownloadDetail.Location = new System.Drawing.Point(12, 364);
            this.dgvDownloadDetail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dgvDownloadDetail.Name = "dgvDownloadDetail";
            this.dgvDownloadDetail.ReadOnly = true;
            this.dgvDownloadDetail.RowHeadersWidth = 65;
            this.dgvDownloadDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvDownloadDetail.RowTemplate.Height = 18;
            this.dgvDownloadDetail.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownloadDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDownloadDetail.Size = new System.Drawing.Size(870, 119);
            this.dgvDownloadDetail.TabIndex = 18;
            this.dgvDownloadDetail.TabStop = false;
            this.dgvDownloadDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDownloadDetail_CellContentClick);
            // 
            // id_Downloading
            // 
            this.id_Downloading.HeaderText = "编号(隐藏)";
            this.id_Downloading.Name = "id_Downloading";
            this.id_Downloading.ReadOnly = true;
            this.id_Downloading.Visible = false;
            // 
            // shopName_Downloading
            // 
            this.shopName_Downloading.HeaderText = "网店";
            this.shopName_Downloading.Name = "shopName_Downloading";
            this.shopName_Downloading.ReadOnly = true;
            // 
            // contentType_Downloading
            // 
            this.contentType_Downloading.HeaderText = "数据类型";
            this.contentType_Downloading.Name = "contentType_Downloading";
            this.contentType_Downloading.ReadOnly = true;
            this.contentType_Downloading.Width = 120;
            // 
            // dataName_Downloading
            // 
            this.dataName_Downloading.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataName_Downloading.HeaderText = "名称";
            this.dataName_Downloading.Name = "dataName_Downloading";
            this.dataName_Downloading.ReadOnly = true;
            // 
            // downloadState_Downloading
            // 
            this.downloadState_Downloading.HeaderText = "状态";
            this.downloadState_Downloading.Name = "downloadState_Downloading";
            this.downloadState_Downloading.ReadOnly = true;
            this.downloadState_Downloading.Width = 120;
            // 
            // view_Downloading
            // 
            this.view_Downloading.HeaderText = "";
            this.view_Downloading.Name = "view_Downloading";
            this.view_Downloading.ReadOnly = true;
            this.view_Downloading.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.view_Downloading.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvInitializing
            // 
            this.dgvInitializing.AllowUserToAddRows = false;
            this.dgvInitializing.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            this.dgvInitializing.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvInitializing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvInitializing.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvInitializing.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInitializing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvInitializing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInitializing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_Initializing,
            this.shopName_Initializing,
            this.contentType_Initializing,
            this.taskName_Initializing,
            this.downloadState_Initializing,
            this.view_Initializing});
            this.dgvInitializing.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvInitializing.Location = new System.Drawing.Point(12, 203);
            this.dgvInitializing.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.dgvInitializing.Name = "dgvInitializing";
            this.dgvInitializing.ReadOnly = true;
            this.dgvInitializing.RowHeadersWidth = 65;
            this.dgvInitializing.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInitializing.RowTemplate.Height = 18;
            this.dgvInitializing.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInitializing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInitializing.Size = new System.Drawing.Size(870, 128);
            this.dgvInitializing.TabIndex = 18;
            this.dgvInitializing.TabStop = false;
            this.dgvInitializing.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInitializing_CellContentClick);
            // 
            // id_Initializing
            // 
            this.id_Initializing.HeaderText = "编号(隐藏)";
            this.id_Initializing.Name = "id_Initializing";
            this.id_Initializing.ReadOnly = true;
            this.id_Initializing.Visible = false;
            // 
            // shopName_Initializing
            // 
            this.shopName_Initializing.HeaderText = "网店";
            this.shopName_Initializing.Name = "shopName_Initializing";
            this.shopName_Initializing.ReadOnly = true;
            // 
            // contentType_Initializing
            // 
            this.contentType_Initializing.HeaderText = "数据类型";
            this.contentType_Initializing.Name = "contentType_Initializing";
            this.contentType_Initializing.ReadOnly = true;
            this.contentType_Initializing.Width = 120;
            // 
            // taskName_Initializing
            // 
            this.taskName_Initializing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.taskName_Initializing.HeaderText = "名称";
            this.taskName_Initializing.Name = "taskName_Initializing";
            this.taskName_Initializing.ReadOnly = true;
            // 
            // downloadState_Initializing
            // 
            this.downloadState_Initializing.HeaderText = "状态";
            this.downloadState_Initializing.Name = "downloadState_Initializing";
            this.downloadState_Initializing.ReadOnly = true;
            this.downloadState_Initializing.Width = 120;
            // 
            // view_Initializing
            // 
            this.view_Initializing.HeaderText = "";
            this.view_Initializing.Name = "view_Initializing";
            this.view_Initializing.ReadOnly = true;
            this.view_Initializing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.view_Initializing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnTimeSetting
            // 
            this.btnTimeSetting.Location = new System.Drawing.Point(741, 4);
            this.btnTimeSetting.Name = "btnTimeSetting";
            this.btnTimeSetting.Size = new System.Drawing.Size(142, 25);
            this.btnTimeSetting.TabIndex = 19;
            this.btnTimeSetting.Text = "设置操作等待执行时间";
            this.btnTimeSetting.UseVisualStyleBackColor = false;
            this.btnTimeSetting.Click += new System.EventHandler(this.btnTimeSetting_Click);
            // 
            // lblInitializing
            // 
            this.lblInitializing.AutoSize = true;
            this.lblInitializing.Location = new System.Drawing.Point(10, 179);
            this.lblInitializing.Name = "lblInitializing";
            this.lblInitializing.Size = new System.Drawing.Size(161, 12);
            this.lblInitializing.TabIndex = 0;
            this.lblInitializing.Text = "正在执行的下载初始化任务：";
            // 
            // lblDownloading
            // 
            this.lblDownloading.AutoSize = true;
            this.lblDownloading.Location = new System.Drawing.Point(10, 342);
            this.lblDownloading.Name = "lblDownloading";
            this.lblDownloading.Size = new System.Drawing.Size(149, 12);
            this.lblDownloading.TabIndex = 0;
            this.lblDownloading.Text = "正在执行的下载明细任务：";
            // 
            // lblUploading
            // 
            this.lblUploading.AutoSize = true;
            this.lblUploading.Location = new System.Drawing.Point(10, 14);
            this.lblUploading.Name = "lblUploading";
            this.lblUploading.Size = new System.Drawing.Size(125, 12);
            this.lblUploading.TabIndex = 0;
            this.lblUploading.Text = "正在执行的上传任务：";
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 3000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(809, 488);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(75, 25);
            this.myButton1.TabIndex = 20;
            this.myButton1.Text = "关闭";
            this.myButton1.UseVisualStyleBackColor = false;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // DisplaySynchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 522);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.btnTimeSetting);
            this.Controls.Add(this.dgvInitializing);
            this.Controls.Add(this.dgvDownloadDetail);
            this.Controls.Add(this.dgvUploadDetail);
            this.Controls.Add(this.lblInitializing);
            this.Controls.Add(this.lblDownloading);
            this.Controls.Add(this.lblUploading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 550);
            this.Name = "DisplaySynchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看上传下载";
            this.Load += new System.EventHandler(this.DisplaySynchForm_Load);
            this.VisibleChanged += new System.EventHandler(this.DisplaySynchForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUploadDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitializing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 构造方法

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static DisplaySynchForm GetInstance()
        {
            // Always returns the same form, so a caller's show or hide changes the one window that
            // every other caller sees.
            return displaySynchForm;

        }
        /// <summary>
        /// 构造方法
        /// </summary>
        private DisplaySynchForm()
        {
            // This runs first, so the grids, the timer and the event wiring exist before the icon
            // and the controllers are set.
            InitializeComponent();
            //设置窗体图标
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            // The presenter belongs to this form, while both controllers are obtained through
            // their static getters.
            displaySynchPresenter = new DisplaySynchPresenter();
            // The task controller is needed by all three click handlers. If it is null, a link
            // click throws instead of opening a view.
            downloadAndUploadTaskController = DownloadAndUploadTaskController.GetDownloadAndUploadTaskController();
            autoDownloadController = AutoDownloadController.GetAutoDownloadController();
        }
        #endregion

        #region DisplaySynchForm_Load
        /// <summary>
        /// WinForms raises Load before the first show of the form. Later shows of the same instance
        /// rely on VisibleChanged and the timer, not on this handler.
        /// </summary>
        private void DisplaySynchForm_Load(object sender, EventArgs e)
        {
            LoadData();

        }
        #endregion

        #region 绑定表格

        /// <summary>
        /// 上传窗体显示 gdvUploanding绑定
        /// </summary>
        private void BindGrid_Uploading(DataTable dtUploading)
        {

            // Rows are cleared before the null check, so a null table leaves the grid empty
            // instead of keeping rows from the last refresh.
            dgvUploadDetail.Rows.Clear();
            if (dtUploading == null)
            {
                return;
            }
            foreach (DataRow dr in dtUploading.Rows)
            {
                // Rows.Add returns the new row's index. Because the grid was just cleared, that
                // index equals the row's position in the table.
                int rowIndex = dgvUploadDetail.Rows.Add();
                DataGridViewRow row = dgvUploadDetail.Rows[rowIndex];
                // The row header shows a 1-based position, for example rowIndex 0 shows "1". Every
                // row is rebuilt on each refresh, so the numbers follow the current order.
                row.HeaderCell.Value = (rowIndex + 1).ToString();
                // The table must contain columns named id, shopName, contentType, dataName and
                // uploadState, because the DataRow name indexer throws ArgumentException for a
                // missing column.
                row.Cells["id_Upload"].Value = dr["id"].ToString();
                row.Cells["shopName_Uploading"].Value = dr["shopName"].ToString();
                // The stored content type string is turned into the enum and then into its display
                // name.
                row.Cells["contentType_Uploading"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(dr["contentType"].ToString()));

                row.Cells["dataName_Uploading"].Value = dr["dataName"].ToString();
                // The stored state string is mapped to the enum, and the display text is looked up
                // from the shared state dictionary.
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(dr["uploadState"].ToString());
                row.Cells["uploadState"].Value = UploadStateDictionary.Instance[uploadState];
                row.Cells["viewUpload"].Value = "查看过程";
            }
            // This leaves the freshly rebuilt grid with no highlighted row.
            dgvUploadDetail.ClearSelection();

        }
        /// <summary>
        /// 下载窗体显示 gdvInitializing 绑定
        /// </summary>
        private void BindGrid_Initializing_Download(DataTable dtInitializing_Download)
        {

            // This follows the same pattern as the upload grid: clear first, so a null table shows
            // an empty grid.
            dgvInitializing.Rows.Clear();
            if (dtInitializing_Download == null)
            {
                return;
            }
            foreach (DataRow dr in dtInitializing_Download.Rows)
            {
                int rowIndex = dgvInitializing.Rows.Add();
                DataGridViewRow row = dgvInitializing.Rows[rowIndex];
                row.HeaderCell.Value = (rowIndex + 1).ToString();
                row.Cells["id_Initializing"].Value = dr["id"].ToString();
                row.Cells["shopName_Initializing"].Value = dr["shopName"].ToString();
                row.Cells["contentType_Initializing"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(dr["contentType"].ToString()));

                // The initialization table supplies taskName where the other two tables supply
                // dataName.
                row.Cells["taskName_Initializing"].Value = dr["taskName"].ToString();
                // The download state goes through the same string, enum and dictionary mapping
                // that the detail grid uses.
                DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(dr["downloadState"].ToString());
                row.Cells["downloadState_Initializing"].Value = DownloadStateDictionary.Instance[downloadState];
                row.Cells["view_Initializing"].Value = "查看过程";

            }
            dgvInitializing.ClearSelection();

        }
        /// <summary>
        /// 下载窗体显示 gdvDownloading 绑定
        /// </summary>
        private void BindGrid_Downloading(DataTable dtDownloading_Download)
        {

            // This is cleared before the null check for the same reason as the other two grids.
            dgvDownloadDetail.Rows.Clear();
            if (dtDownloading_Download == null)
            {
                return;
            }
            foreach (DataRow dr in dtDownloading_Download.Rows)
            {
                int rowIndex = dgvDownloadDetail.Rows.Add();
                DataGridViewRow row = dgvDownloadDetail.Rows[rowIndex];
                row.HeaderCell.Value = (rowIndex + 1).ToString();
                row.Cells["id_Downloading"].Value = dr["id"].ToString();
                row.Cells["shopName_Downloading"].Value = dr["shopName"].ToString();
                row.Cells["contentType_Downloading"].Value = ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(dr["contentType"].ToString()));
                row.Cells["dataName_Downloading"].Value = dr["dataName"].ToString();
                // The mapping matches the initialization grid, so both download grids show the
                // same text for the same state.
                DownloadStateEnum downloadState = DownloadStateGetter.GetDownloadState(dr["downloadState"].ToString());
                row.Cells["downloadState_Downloading"].Value = DownloadStateDictionary.Instance[downloadState];
                row.Cells["view_Downloading"].Value = "查看过程";
            }
            dgvDownloadDetail.ClearSelection();

        }

        /// <summary>
        /// 查询数据库，并绑定3个表格
        /// </summary>
        private void LoadData()
        {
            DataTable dtUploading = null;
            DataTable dtInitializing_Download = null;
            DataTable dtDownloading_Download = null;

            // The presenter fills all three tables in one call; any of them may come back null.
            displaySynchPresenter.GetDataOnLoad(out dtUploading, out dtInitializing_Download, out dtDownloading_Download);
            // Each grid is rebuilt from nothing on every call, so any row the user selected is
            // lost at the next tick.
            BindGrid_Uploading(dtUploading);
            BindGrid_Initializing_Download(dtInitializing_Download);
            BindGrid_Downloading(dtDownloading_Download);
            // The timer is started only after the three grids are bound, so the first refresh
            // comes one interval (3000 ms, three seconds) after a load.
            tmrRefresh.Start();
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Ticks are skipped while the form is hidden, in addition to the timer being stopped
            // in VisibleChanged.
            if (this.Visible)
            {
                // LoadData starts the timer again at its end, which leaves it running while the
                // form stays visible.
                LoadData();
            }
        }
        #endregion

        /// <summary>
        /// 查看上传任务过程
        /// </summary>
        private void dgvUploadDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row or column index means a header cell was clicked, and there is no data
            // cell behind it.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // This identifies the link column by its text rather than its index, so the text must
            // stay the same as the value written into the view cells when the grids are bound.
            if (dgvUploadDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "查看过程")
            {
                // The form is created before the lookup, but it is shown only when a session is
                // found.
                DisplayForm f = new DisplayForm();
                // The task id is read back from the hidden id column, which only the binding step
                // fills. If no browser session is found for that id, the click does nothing and
                // the empty DisplayForm is never shown.
                MyWebBrowser mw = downloadAndUploadTaskController.GetWebByUploadTaskId(DataConvert.ToInt(dgvUploadDetail.Rows[e.RowIndex].Cells["id_Upload"].Value));
                if (mw != null)
                {
                    f.Display(mw);
                    // While this dialog is open, this form stays visible, so the timer keeps
                    // rebuilding the grids behind it.
                    f.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 查看下载（初始化）任务
        /// </summary>
        private void dgvInitializing_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Text columns hold values such as shop names, so only the view column's cell text
            // matches this check.
            if (dgvInitializing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "查看过程")
            {
                // As in the upload handler, nothing is shown when the lookup returns null.
                DisplayForm f = new DisplayForm();
                // This uses the download task lookup, while the detail grid uses the detail
                // lookup, so the two id columns must not be swapped.
                MyWebBrowser mw = downloadAndUploadTaskController.GetWebByDownloadTaskId(DataConvert.ToInt(dgvInitializing.Rows[e.RowIndex].Cells["id_Initializing"].Value));
                if (mw != null)
                {
                    f.Display(mw);
                    f.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 查看下载明细
        /// </summary>
        private void dgvDownloadDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


            // Header clicks are ignored here as they are in the other two grids.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (dgvDownloadDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "查看过程")
            {
                DisplayForm f = new DisplayForm();
                // The detail grid uses the detail-id lookup, which matches the id that
                // BindGrid_Downloading writes into id_Downloading.
                MyWebBrowser mw = downloadAndUploadTaskController.GetWebByDownloadTaskDetailId(DataConvert.ToInt(dgvDownloadDetail.Rows[e.RowIndex].Cells["id_Downloading"].Value));
                if (mw != null)
                {
                    f.Display(mw);
                    f.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 窗体显示隐藏状态变化，调用timer的Start或Stop
        /// </summary>
        private void DisplaySynchForm_VisibleChanged(object sender, EventArgs e)
        {
            // The refresh timer runs only while the form is visible. Showing the form again
            // restarts it without reloading, so the grids catch up on the next tick.
            if (this.Visible)
            {
                // Start runs again after LoadData already started the timer on the first show, so
                // both paths leave the timer running.
                tmrRefresh.Start();

            }
            else
            {
                // Stopping the timer while hidden means no database queries are made for a window
                // nobody sees.
                tmrRefresh.Stop();

            }
        }
        /// <summary>
        /// 打开设置操作等待执行时间窗体
        /// </summary>
        private void btnTimeSetting_Click(object sender, EventArgs e)
        {
            // Opens the setting modally, so this window waits until it is closed.
            WaitTimeSettingForm form = new WaitTimeSettingForm();
            // The form is created again on each click, so nothing from an earlier setting dialog
            // carries over to this one.
            form.ShowDialog();

        }
        private void myButton1_Click(object sender, EventArgs e)
        {
            // Close acts on the one shared instance that GetInstance returns to every caller.
            this.Close();
        }


    }
}
