namespace NetShop.Client
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUpdatePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCombinUser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsUpdateData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBackupData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRestoreData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUploadProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsReLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDownLoadData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUploadData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSynchData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.tsImportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImportOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsStockSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsOptionSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEMSQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMobileLocationQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsZipCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuHelpOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuContactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuHome = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAboat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsShopSetting = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsNewPrdGride = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewPrdSimple = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewPrdTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewStandPrd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewDownloadTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewUploadTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewShop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsImportOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbShopDoctor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsStock = new System.Windows.Forms.ToolStripButton();
            this.tsddbCommonTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsLogisticsTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliveryTmpSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsStocksSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSysSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRoleChange = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsRoleFunctions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsUpGrade = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssCurOpeInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssWebinfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.palMain = new NetShop.Controls.MyPanel();
            this.tsRollbackShop = new System.Windows.Forms.ToolStripButton();
            this.tsMainStock = new NetShop.Controls.MyToolStrip();
            this.tsShopSetting1 = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload1 = new System.Windows.Forms.ToolStripButton();
            this.tsbUpload1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsPruIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPurOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewDownloadTask1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNewUploadTask1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbProvider = new System.Windows.Forms.ToolStripButton();
            this.tsbEmployer = new System.Windows.Forms.ToolStripButton();
            this.tsbOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsStockSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsPurchaseIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPurchaseOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaleOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSaleIn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbUpdateStock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbLogisticsTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStockDeliveryTmpSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbStocksSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSysSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRoleChange1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsRoleFunctions1 = new System.Windows.Forms.ToolStripButton();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tsMainStock.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFile,
            this.tsData,
            this.tsTools,
            this.tsHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.msMain.Size = new System.Drawing.Size(1016, 24);
            this.msMain.TabIndex = 12;
            this.msMain.Text = "menuStrip1";
            // 
            // tsFile
            // 
            this.tsFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUpdatePwd,
            this.tsCombinUser,
            this.toolStripSeparator8,
            this.tsUpdateData,
            this.tsBackupData,
            this.tsRestoreData,
            this.tsUploadProperty,
            this.toolStripSeparator19,
            this.tsReLogin,
            this.tsExit});
            this.tsFile.Name = "tsFile";
            this.tsFile.Size = new System.Drawing.Size(57, 20);
            this.tsFile.Text = "文件(&F)";
            // 
            // tsUpdatePwd
            // 
            this.tsUpdatePwd.Name = "tsUpdatePwd";
            this.tsUpdatePwd.Size = new System.Drawing.Size(185, 22);
            this.tsUpdatePwd.Text = "修改密码";
            this.tsUpdatePwd.Click += new System.EventHandler(this.tsUpdatePwd_Click);
            // 
            // tsCombinUser
            // 
            this.tsCombinUser.Name = "tsCombinUser";
            this.tsCombinUser.Size = new System.Drawing.Size(185, 22);
            this.tsCombinUser.Text = "绑定甩手帐号";
            this.tsCombinUser.Click += new System.EventHandler(this.tsCombinUser_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(182, 6);
            // 
            // tsUpdateData
            // 
            this.tsUpdateData.Name = "tsUpdateData";
            this.tsUpdateData.Size = new System.Drawing.Size(185, 22);
            this.tsUpdateData.Text = "基础数据更新(&U)";
            this.tsUpdateData.ToolTipText = "更新最近半年的数据";
            this.tsUpdateData.Visible = false;
            this.tsUpdateData.Click += new System.EventHandler(this.tsUpdateData_Click);
            // 
            // tsBackupData
            // 
            this.tsBackupData.Name = "tsBackupData";
            this.tsBackupData.Size = new System.Drawing.Size(185, 22);
            this.tsBackupData.Text = "数据备份(&B)";
            this.tsBackupData.ToolTipText = "备份所有网店相关数据，减少由于数据损坏带来的损失";
            this.tsBackupData.Click += new System.EventHandler(this.tsBackupData_Click);
            // 
            // tsRestoreData
            // 
            this.tsRestoreData.Name = "tsRestoreData";
            this.tsRestoreData.Size = new System.Drawing.Size(185, 22);
            this.tsRestoreData.Text = "数据恢复(&R)";
            this.tsRestoreData.ToolTipText = "数据出错时，可以修复错误或恢复到最近备份的数据";
            this.tsRestoreData.Click += new System.EventHandler(this.tsRestoreData_Click);
            // 
            // tsUploadProperty
            // 
            this.tsUploadProperty.Name = "tsUploadProperty";
            this.tsUploadProperty.Size = new System.Drawing.Size(185, 22);
            this.tsUploadProperty.Text = "重新下载商品属性(&U)";
            this.tsUploadProperty.ToolTipText = "重新下载商品属性";
            this.tsUploadProperty.Click += new System.EventHandler(this.tsUploadProperty_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(182, 6);
            // 
            // tsReLogin
            // 
            this.tsReLogin.Name = "tsReLogin";
            this.tsReLogin.Size = new System.Drawing.Size(185, 22);
            this.tsReLogin.Text = "切换用户(&L)";
            this.tsReLogin.ToolTipText = "切换到另外一个甩手掌柜用户";
            this.tsReLogin.Visible = false;
            this.tsReLogin.Click += new System.EventHandler(this.tsReLogin_Click);
            // 
            // tsExit
            // 
            this.tsExit.Name = "tsExit";
            this.tsExit.Size = new System.Drawing.Size(185, 22);
            this.tsExit.Text = "退出(&X)";
            this.tsExit.ToolTipText = "退出甩手掌柜";
            this.tsExit.Click += new System.EventHandler(this.tsExit_Click);
            // 
            // tsData
            // 
            this.tsData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDownLoadData,
            this.tsUploadData,
            this.tsSynchData,
            this.toolStripSeparator22,
            this.tsImportCsv,
            this.tsExport,
            this.tsmImportOrders});
            this.tsData.Name = "tsData";
            this.tsData.Size = new System.Drawing.Size(58, 20);
            this.tsData.Text = "数据(&D)";
            // 
            // tsDownLoadData
            // 
            this.tsDownLoadData.Name = "tsDownLoadData";
            this.tsDownLoadData.Size = new System.Drawing.Size(138, 22);
            this.tsDownLoadData.Text = "下载(&D)";
            this.tsDownLoadData.ToolTipText = "查询商品、订单的下载结果";
            this.tsDownLoadData.Click += new System.EventHandler(this.tsDownLoadData_Click);
            // 
            // tsUploadData
            // 
            this.tsUploadData.Name = "tsUploadData";
            this.tsUploadData.Size = new System.Drawing.Size(138, 22);
            this.tsUploadData.Text = "上传(&U)";
            this.tsUploadData.ToolTipText = "查询商品、订单的上传结果";
            this.tsUploadData.Click += new System.EventHandler(this.tsUploadData_Click);
            // 
            // tsSynchData
            // 
            this.tsSynchData.Name = "tsSynchData";
            this.tsSynchData.Size = new System.Drawing.Size(138, 22);
            this.tsSynchData.Text = "同步(&S)";
            this.tsSynchData.ToolTipText = "该功能没必要，待删除";
            this.tsSynchData.Visible = false;
            this.tsSynchData.Click += new System.EventHandler(this.tsSynchData_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(135, 6);
            // 
            // tsImportCsv
            // 
            this.tsImportCsv.Name = "tsImportCsv";
            this.tsImportCsv.Size = new System.Drawing.Size(138, 22);
            this.tsImportCsv.Text = "导入商品(&I)";
            this.tsImportCsv.ToolTipText = "将csv格式、甩手掌柜格式的商品导入到本系统中";
            this.tsImportCsv.Click += new System.EventHandler(this.tsImportCsv_Click);
            // 
            // tsExport
            // 
            this.tsExport.Name = "tsExport";
            this.tsExport.Size = new System.Drawing.Size(138, 22);
            this.tsExport.Text = "导出商品(&E)";
            this.tsExport.ToolTipText = "将本系统中的商品导出为csv格式、甩手掌柜格式文件";
            this.tsExport.Click += new System.EventHandler(this.tsExport_Click);
            // 
            // tsmImportOrders
            // 
            this.tsmImportOrders.Name = "tsmImportOrders";
            this.tsmImportOrders.Size = new System.Drawing.Size(138, 22);
            this.tsmImportOrders.Text = "导入订单(&O)";
            this.tsmImportOrders.ToolTipText = "将甩手掌柜格式或者淘宝格式的订单导入到网，或者本地店铺中。";
            this.tsmImportOrders.Click += new System.EventHandler(this.tsmImportOrders_Click);
            // 
            // tsTools
            // 
            this.tsTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTmp,
            this.tsStockSetting,
            this.tsOptionSetting,
            this.toolStripSeparator6,
            this.tsEMSQuery,
            this.tsMobileLocationQuery,
            this.tsCalculator,
            this.tsZipCode});
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(57, 20);
            this.tsTools.Text = "工具(&T)";
            // 
            // tsTmp
            // 
            this.tsTmp.Name = "tsTmp";
            this.tsTmp.Size = new System.Drawing.Size(172, 22);
            this.tsTmp.Text = "快递单模板设置(&T)";
            this.tsTmp.ToolTipText = "个性化设置可供打印的快递单模板";
            this.tsTmp.Click += new System.EventHandler(this.tsTmp_Click);
            // 
            // tsStockSetting
            // 
            this.tsStockSetting.Name = "tsStockSetting";
            this.tsStockSetting.Size = new System.Drawing.Size(172, 22);
            this.tsStockSetting.Text = "进销存设置(S)";
            this.tsStockSetting.Click += new System.EventHandler(this.tsStockSetting_Click);
            // 
            // tsOptionSetting
            // 
            this.tsOptionSetting.Name = "tsOptionSetting";
            this.tsOptionSetting.Size = new System.Drawing.Size(172, 22);
            this.tsOptionSetting.Text = "系统设置(&O)";
            this.tsOptionSetting.ToolTipText = "系统设置";
            this.tsOptionSetting.Click += new System.EventHandler(this.tsOptionSetting_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // tsEMSQuery
            // 
            this.tsEMSQuery.Name = "tsEMSQuery";
            this.tsEMSQuery.Size = new System.Drawing.Size(172, 22);
            this.tsEMSQuery.Text = "快递查询";
            this.tsEMSQuery.ToolTipText = "查询快递单";
            this.tsEMSQuery.Click += new System.EventHandler(this.tsEMSQuery_Click);
            // 
            // tsMobileLocationQuery
            // 
            this.tsMobileLocationQuery.Name = "tsMobileLocationQuery";
            this.tsMobileLocationQuery.Size = new System.Drawing.Size(172, 22);
            this.tsMobileLocationQuery.Text = "手机属地";
            this.tsMobileLocationQuery.ToolTipText = "查询手机属地";
            this.tsMobileLocationQuery.Click += new System.EventHandler(this.tsMobileLocationQuery_Click);
            // 
            // tsCalculator
            // 
            this.tsCalculator.Name = "tsCalculator";
            this.tsCalculator.Size = new System.Drawing.Size(172, 22);
            this.tsCalculator.Text = "计算器";
            this.tsCalculator.ToolTipText = "打开计算器程序";
            this.tsCalculator.Click += new System.EventHandler(this.tsCalculator_Click);
            // 
            // tsZipCode
            // 
            this.tsZipCode.Name = "tsZipCode";
            this.tsZipCode.Size = new System.Drawing.Size(172, 22);
            this.tsZipCode.Text = "邮编/区号";
            this.tsZipCode.ToolTipText = "查询全国范围内的邮编/区号";
            this.tsZipCode.Click += new System.EventHandler(this.tsZipCode_Click);
            // 
            // tsHelp
            // 
            this.tsHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuHelpOnline,
            this.toolStripSeparator24,
            this.tsMenuFeedback,
            this.tsMenuContactUs,
            this.tsMenuHome,
            this.toolStripSeparator25,
            this.tsAboat});
            this.tsHelp.Name = "tsHelp";
            this.tsHelp.Size = new System.Drawing.Size(58, 20);
            this.tsHelp.Text = "帮助(&H)";
            // 
            // tsMenuHelpOnline
            // 
            this.tsMenuHelpOnline.Name = "tsMenuHelpOnline";
            this.tsMenuHelpOnline.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsMenuHelpOnline.Size = new System.Drawing.Size(161, 22);
            this.tsMenuHelpOnline.Text = "软件教程(&H)";
            this.tsMenuHelpOnline.ToolTipText = "教您如何使用软件";
            this.tsMenuHelpOnline.Click += new System.EventHandler(this.tsMenuHelpOnline_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(158, 6);
            // 
            // tsMenuFeedback
            // 
            this.tsMenuFeedback.Name = "tsMenuFeedback";
            this.tsMenuFeedback.Size = new System.Drawing.Size(161, 22);
            this.tsMenuFeedback.Text = "问题反馈";
            this.tsMenuFeedback.ToolTipText = "向甩手掌柜运营团队快速反馈问题";
            this.tsMenuFeedback.Click += new System.EventHandler(this.tsMenuFeedback_Click);
            // 
            // tsMenuContactUs
            // 
            this.tsMenuContactUs.Name = "tsMenuContactUs";
            this.tsMenuContactUs.Size = new System.Drawing.Size(161, 22);
            this.tsMenuContactUs.Text = "联系我们";
            this.tsMenuContactUs.ToolTipText = "需要我们帮您时，可以联系我们";
            this.tsMenuContactUs.Click += new System.EventHandler(this.tsMenuContactUs_Click);
            // 
            // tsMenuHome
            // 
            this.tsMenuHome.Name = "tsMenuHome";
            this.tsMenuHome.Size = new System.Drawing.Size(161, 22);
            this.tsMenuHome.Text = "官方网站";
            this.tsMenuHome.ToolTipText = "打开甩手掌柜官方网站";
            this.tsMenuHome.Click += new System.EventHandler(this.tsMenuHome_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(158, 6);
            // 
            // tsAboat
            // 
            this.tsAboat.Name = "tsAboat";
            this.tsAboat.Size = new System.Drawing.Size(161, 22);
            this.tsAboat.Text = "关于甩手掌柜(&A)";
            this.tsAboat.ToolTipText = "可以查看甩手掌柜的版本和版权信息";
            this.tsAboat.Click += new System.EventHandler(this.tsAboat_Click);
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 40);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShopSetting,
            this.tsbDownload,
            this.tsbUpload,
            this.toolStripSeparator1,
            this.tsddbNew,
            this.toolStripDropDownButton1,
            this.tsbShopDoctor,
            this.toolStripSeparator5,
            this.tsStock,
            this.tsddbCommonTools,
            this.tsRoleChange,
            this.tsRoleFunctions,
            this.toolStripSeparator4,
            this.tsUpGrade});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.Size = new System.Drawing.Size(1016, 60);
            this.tsMain.TabIndex = 13;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsShopSetting
            // 
            this.tsShopSetting.AutoSize = false;
            this.tsShopSetting.AutoToolTip = false;
            this.tsShopSetting.Image = global::NetShop.Client.Properties.Resources.主工具栏_网店;
            this.tsShopSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopSetting.Name = "tsShopSetting";
            this.tsShopSetting.Size = new System.Drawing.Size(70, 57);
            this.tsShopSetting.Text = "网店设置";
            this.tsShopSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShopSetting.ToolTipText = "设置网店";
            this.tsShopSetting.Click += new System.EventHandler(this.tsShopSetting_Click);
            // 
            // tsbDownload
            // 
            this.tsbDownload.AutoSize = false;
            this.tsbDownload.AutoToolTip = false;
            this.tsbDownload.Image = ((System.Drawing.Image)(resources.GetObject("tsbDownload.Image")));
            this.tsbDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Size = new System.Drawing.Size(60, 57);
            this.tsbDownload.Text = "下载";
            this.tsbDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDownload.ToolTipText = "将网店中的商品、订单等数据下载到本系统中，以便管理";
            this.tsbDownload.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // tsbUpload
            // 
            this.tsbUpload.AutoSize = false;
            this.tsbUpload.AutoToolTip = false;
            this.tsbUpload.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpload.Image")));
            this.tsbUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpload.Name = "tsbUpload";
            this.tsbUpload.Size = new System.Drawing.Size(60, 57);
            this.tsbUpload.Text = "上传";
            this.tsbUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUpload.ToolTipText = "将本系统中新建、变更过的商品、订单数据上传到对应网店中";
            this.tsbUpload.Click += new System.EventHandler(this.tsbUpload_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(8, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 60);
            // 
            // tsddbNew
            // 
            this.tsddbNew.AutoSize = false;
            this.tsddbNew.AutoToolTip = false;
            this.tsddbNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsddbNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNewPrdGride,
            this.tsNewPrdSimple,
            this.tsNewPrdTmp,
            this.tsNewStandPrd,
            this.toolStripSeparator2,
            this.tsNewDownloadTask,
            this.tsNewUploadTask,
            this.toolStripSeparator3,
            this.tsNewShop});
            this.tsddbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsddbNew.Image")));
            this.tsddbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbNew.Name = "tsddbNew";
            this.tsddbNew.Size = new System.Drawing.Size(60, 57);
            this.tsddbNew.Text = "新建";
            this.tsddbNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsNewPrdGride
            // 
            this.tsNewPrdGride.Name = "tsNewPrdGride";
            this.tsNewPrdGride.Size = new System.Drawing.Size(178, 22);
            this.tsNewPrdGride.Text = "新建商品(向导模式)";
            this.tsNewPrdGride.Visible = false;
            this.tsNewPrdGride.Click += new System.EventHandler(this.tsNewPrdGride_Click);
            // 
            // tsNewPrdSimple
            // 
            this.tsNewPrdSimple.Name = "tsNewPrdSimple";
            this.tsNewPrdSimple.Size = new System.Drawing.Size(178, 22);
            this.tsNewPrdSimple.Text = "新建商品";
            this.tsNewPrdSimple.Click += new System.EventHandler(this.tsNewPrdSimple_Click);
            // 
            // tsNewPrdTmp
            // 
            this.tsNewPrdTmp.Name = "tsNewPrdTmp";
            this.tsNewPrdTmp.Size = new System.Drawing.Size(178, 22);
            this.tsNewPrdTmp.Text = "新建商品模板";
            this.tsNewPrdTmp.Click += new System.EventHandler(this.tsNewPrdTmp_Click);
            // 
            // tsNewStandPrd
            // 
            this.tsNewStandPrd.Name = "tsNewStandPrd";
            this.tsNewStandPrd.Size = new System.Drawing.Size(178, 22);
            this.tsNewStandPrd.Text = "新建产品";
            this.tsNewStandPrd.Visible = false;
            this.tsNewStandPrd.Click += new System.EventHandler(this.tsNewStandPrd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // tsNewDownloadTask
            // 
            this.tsNewDownloadTask.Name = "tsNewDownloadTask";
            this.tsNewDownloadTask.Size = new System.Drawing.Size(178, 22);
            this.tsNewDownloadTask.Text = "新建下载任务";
            this.tsNewDownloadTask.Click += new System.EventHandler(this.tsNewDownloadTask_Click);
            // 
            // tsNewUploadTask
            // 
            this.tsNewUploadTask.Name = "tsNewUploadTask";
            this.tsNewUploadTask.Size = new System.Drawing.Size(178, 22);
            this.tsNewUploadTask.Text = "新建上传任务";
            this.tsNewUploadTask.Click += new System.EventHandler(this.tsNewUploadTask_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // tsNewShop
            // 
            this.tsNewShop.Name = "tsNewShop";
            this.tsNewShop.Size = new System.Drawing.Size(178, 22);
            this.tsNewShop.Text = "新建网店";
            this.tsNewShop.Click += new System.EventHandler(this.tsNewShop_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoSize = false;
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.tsImportOrder});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(70, 57);
            this.toolStripDropDownButton1.Text = "导入导出";
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem1.Text = "导入商品";
            this.toolStripMenuItem1.ToolTipText = "将csv格式、甩手掌柜格式的商品导入到本系统中";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsImportCsv_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem2.Text = "导出商品";
            this.toolStripMenuItem2.ToolTipText = "将本系统中的商品导出为csv格式、甩手掌柜格式文件";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsExport_Click);
            // 
            // tsImportOrder
            // 
            this.tsImportOrder.Name = "tsImportOrder";
            this.tsImportOrder.Size = new System.Drawing.Size(122, 22);
            this.tsImportOrder.Text = "导入订单";
            this.tsImportOrder.Click += new System.EventHandler(this.tsImportOrder_Click);
            // 
            // tsbShopDoctor
            // 
            this.tsbShopDoctor.AutoSize = false;
            this.tsbShopDoctor.AutoToolTip = false;
            this.tsbShopDoctor.Image = ((System.Drawing.Image)(resources.GetObject("tsbShopDoctor.Image")));
            this.tsbShopDoctor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShopDoctor.Name = "tsbShopDoctor";
            this.tsbShopDoctor.Size = new System.Drawing.Size(60, 57);
            this.tsbShopDoctor.Text = "网店医生";
            this.tsbShopDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbShopDoctor.ToolTipText = "检测商品信息是否完整、是否重复、描述图片链接是否有效等";
            this.tsbShopDoctor.Click += new System.EventHandler(this.tsbShopDoctor_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 60);
            // 
            // tsStock
            // 
            this.tsStock.AutoSize = false;
            this.tsStock.AutoToolTip = false;
            this.tsStock.Image = global::NetShop.Client.Properties.Resources.主工具栏_进销存;
            this.tsStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStock.Name = "tsStock";
            this.tsStock.Size = new System.Drawing.Size(60, 57);
            this.tsStock.Text = "进销存";
            this.tsStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsStock.ToolTipText = "网店库存统一管理";
            this.tsStock.Click += new System.EventHandler(this.tsStock_Click);
            // 
            // tsddbCommonTools
            // 
            this.tsddbCommonTools.AutoSize = false;
            this.tsddbCommonTools.AutoToolTip = false;
            this.tsddbCommonTools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsddbCommonTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLogisticsTmp,
            this.tsmDeliveryTmpSet,
            this.tsStocksSetting,
            this.toolStripMenuItem5,
            this.tsSysSetting});
            this.tsddbCommonTools.Image = ((System.Drawing.Image)(resources.GetObject("tsddbCommonTools.Image")));
            this.tsddbCommonTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbCommonTools.Name = "tsddbCommonTools";
            this.tsddbCommonTools.Size = new System.Drawing.Size(70, 57);
            this.tsddbCommonTools.Text = "设置";
            this.tsddbCommonTools.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsLogisticsTmp
            // 
            this.tsLogisticsTmp.Image = global::NetShop.Client.Properties.Resources.标题_资料_基础;
            this.tsLogisticsTmp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsLogisticsTmp.Name = "tsLogisticsTmp";
            this.tsLogisticsTmp.Size = new System.Drawing.Size(158, 22);
            this.tsLogisticsTmp.Text = "快递单模板设置";
            this.tsLogisticsTmp.ToolTipText = "个性化设置可供打印的快递单模板";
            this.tsLogisticsTmp.Click += new System.EventHandler(this.tsLogisticsTmp_Click);
            // 
            // tsmDeliveryTmpSet
            // 
            this.tsmDeliveryTmpSet.Name = "tsmDeliveryTmpSet";
            this.tsmDeliveryTmpSet.Size = new System.Drawing.Size(158, 22);
            this.tsmDeliveryTmpSet.Text = "发货单模板设置";
            this.tsmDeliveryTmpSet.Click += new System.EventHandler(this.tsmDeliveryTmpSet_Click);
            // 
            // tsStocksSetting
            // 
            this.tsStocksSetting.Image = global::NetShop.Client.Properties.Resources.标题_资料;
            this.tsStocksSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsStocksSetting.Name = "tsStocksSetting";
            this.tsStocksSetting.Size = new System.Drawing.Size(158, 22);
            this.tsStocksSetting.Text = "进销存设置";
            this.tsStocksSetting.Click += new System.EventHandler(this.tsStocksSetting_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(155, 6);
            // 
            // tsSysSetting
            // 
            this.tsSysSetting.Name = "tsSysSetting";
            this.tsSysSetting.Size = new System.Drawing.Size(158, 22);
            this.tsSysSetting.Text = "系统设置";
            this.tsSysSetting.ToolTipText = "系统设置";
            this.tsSysSetting.Click += new System.EventHandler(this.tsSysSetting_Click);
            // 
            // tsRoleChange
            // 
            this.tsRoleChange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsRoleChange.AutoSize = false;
            this.tsRoleChange.AutoToolTip = false;
            this.tsRoleChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsRoleChange.Image = global::NetShop.Client.Properties.Resources.主工具栏_切换;
            this.tsRoleChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRoleChange.Name = "tsRoleChange";
            this.tsRoleChange.Size = new System.Drawing.Size(70, 57);
            this.tsRoleChange.Text = "切换主题";
            this.tsRoleChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRoleChange.ToolTipText = "切换当前主题";
            // 
            // tsRoleFunctions
            // 
            this.tsRoleFunctions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsRoleFunctions.AutoSize = false;
            this.tsRoleFunctions.AutoToolTip = false;
            this.tsRoleFunctions.Image = global::NetShop.Client.Properties.Resources.主工具栏_常用工具;
            this.tsRoleFunctions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRoleFunctions.Name = "tsRoleFunctions";
            this.tsRoleFunctions.Size = new System.Drawing.Size(60, 57);
            this.tsRoleFunctions.Text = "主题设置";
            this.tsRoleFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRoleFunctions.ToolTipText = "每个角色包含的功能";
            this.tsRoleFunctions.Click += new System.EventHandler(this.tsRoleFunctions_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // tsUpGrade
            // 
            this.tsUpGrade.AutoSize = false;
            this.tsUpGrade.AutoToolTip = false;
            this.tsUpGrade.Image = global::NetShop.Client.Properties.Resources.upgrade2;
            this.tsUpGrade.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsUpGrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsUpGrade.Name = "tsUpGrade";
            this.tsUpGrade.Size = new System.Drawing.Size(250, 57);
            this.tsUpGrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsUpGrade.ToolTipText = "好评升级入口";
            this.tsUpGrade.Click += new System.EventHandler(this.tsUpGrade_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLocation,
            this.tssCurOpeInfo,
            this.toolStripStatusLabel2,
            this.tssWebinfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 720);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssLocation
            // 
            this.tssLocation.AutoSize = false;
            this.tssLocation.BackColor = System.Drawing.Color.Transparent;
            this.tssLocation.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.tssLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tssLocation.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tssLocation.Name = "tssLocation";
            this.tssLocation.Size = new System.Drawing.Size(300, 17);
            this.tssLocation.Text = "当前位置：";
            this.tssLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssCurOpeInfo
            // 
            this.tssCurOpeInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssCurOpeInfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tssCurOpeInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tssCurOpeInfo.Name = "tssCurOpeInfo";
            this.tssCurOpeInfo.Size = new System.Drawing.Size(4, 17);
            this.tssCurOpeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Enabled = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(527, 17);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // tssWebinfo
            // 
            this.tssWebinfo.AutoSize = false;
            this.tssWebinfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssWebinfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tssWebinfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssWebinfo.IsLink = true;
            this.tssWebinfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tssWebinfo.Name = "tssWebinfo";
            this.tssWebinfo.Size = new System.Drawing.Size(170, 17);
            this.tssWebinfo.Text = "官方网站 vendor-site.example";
            this.tssWebinfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tssWebinfo.Click += new System.EventHandler(this.tssWebinfo_Click);
            // 
            // palMain
            // 
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 144);
            this.palMain.Name = "palMain";
            this.palMain.Size = new System.Drawing.Size(1016, 576);
            this.palMain.TabIndex = 17;
            // 
            // tsRollbackShop
            // 
            this.tsRollbackShop.AutoSize = false;
            this.tsRollbackShop.AutoToolTip = false;
            this.tsRollbackShop.Image = global::NetShop.Client.Properties.Resources.主工具栏_起始页;
            this.tsRollbackShop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRollbackShop.Name = "tsRollbackShop";
            this.tsRollbackShop.Size = new System.Drawing.Size(60, 57);
            this.tsRollbackShop.Text = "网店管理";
            this.tsRollbackShop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRollbackShop.ToolTipText = "将网店中的商品、订单等数据下载到本系统中，以便管理";
            this.tsRollbackShop.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsMainStock
            // 
            this.tsMainStock.AutoSize = false;
            this.tsMainStock.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMainStock.ImageScalingSize = new System.Drawing.Size(32, 40);
            this.tsMainStock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShopSetting1,
            this.tsbDownload1,
            this.tsbUpload1,
            this.toolStripSeparator7,
            this.toolStripDropDownButton4,
            this.tsbProvider,
            this.tsbEmployer,
            this.tsbOrder,
            this.toolStripDropDownButton3,
            this.tsbUpdateStock,
            this.toolStripSeparator10,
            this.tsRollbackShop,
            this.toolStripDropDownButton2,
            this.tsRoleChange1,
            this.tsRoleFunctions1});
            this.tsMainStock.Location = new System.Drawing.Point(0, 84);
            this.tsMainStock.Name = "tsMainStock";
            this.tsMainStock.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMainStock.Size = new System.Drawing.Size(1016, 60);
            this.tsMainStock.TabIndex = 23;
            this.tsMainStock.Text = "myToolStrip1";
            // 
            // tsShopSetting1
            // 
            this.tsShopSetting1.AutoSize = false;
            this.tsShopSetting1.AutoToolTip = false;
            this.tsShopSetting1.Image = global::NetShop.Client.Properties.Resources.主工具栏_网店;
            this.tsShopSetting1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShopSetting1.Name = "tsShopSetting1";
            this.tsShopSetting1.Size = new System.Drawing.Size(70, 57);
            this.tsShopSetting1.Text = "网店设置";
            this.tsShopSetting1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShopSetting1.ToolTipText = "设置网店";
            this.tsShopSetting1.Click += new System.EventHandler(this.tsShopSetting_Click);
            // 
            // tsbDownload1
            // 
            this.tsbDownload1.AutoSize = false;
            this.tsbDownload1.AutoToolTip = false;
            this.tsbDownload1.Image = ((System.Drawing.Image)(resources.GetObject("tsbDownload1.Image")));
            this.tsbDownload1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDownload1.Name = "tsbDownload1";
            this.tsbDownload1.Size = new System.Drawing.Size(60, 57);
            this.tsbDownload1.Text = "下载";
            this.tsbDownload1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDownload1.ToolTipText = "将网店中的商品、订单等数据下载到本系统中，以便管理";
            this.tsbDownload1.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // tsbUpload1
            // 
            this.tsbUpload1.AutoSize = false;
            this.tsbUpload1.AutoToolTip = false;
            this.tsbUpload1.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpload1.Image")));
            this.tsbUpload1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpload1.Name = "tsbUpload1";
            this.tsbUpload1.Size = new System.Drawing.Size(60, 57);
            this.tsbUpload1.Text = "上传";
            this.tsbUpload1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUpload1.ToolTipText = "将本系统中新建、变更过的商品、订单数据上传到对应网店中";
            this.tsbUpload1.Click += new System.EventHandler(this.tsbUpload_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(8, 0, 10, 0);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 60);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.AutoSize = false;
            this.toolStripDropDownButton4.AutoToolTip = false;
            this.toolStripDropDownButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPruIn,
            this.tsPurOut,
            this.tsSOut,
            this.tsSIn,
            this.toolStripSeparator13,
            this.tsNewDownloadTask1,
            this.tsNewUploadTask1,
            this.toolStripSeparator14,
            this.toolStripMenuItem13});
            this.toolStripDropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton4.Image")));
            this.toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(60, 57);
            this.toolStripDropDownButton4.Text = "新建";
            this.toolStripDropDownButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripDropDownButton4.Click += new System.EventHandler(this.toolStripDropDownButton4_Click);
            // 
            // tsPruIn
            // 
            this.tsPruIn.Name = "tsPruIn";
            this.tsPruIn.Size = new System.Drawing.Size(158, 22);
            this.tsPruIn.Text = "新建采购入库单";
            this.tsPruIn.Click += new System.EventHandler(this.tsPruIn_Click);
            // 
            // tsPurOut
            // 
            this.tsPurOut.Name = "tsPurOut";
            this.tsPurOut.Size = new System.Drawing.Size(158, 22);
            this.tsPurOut.Text = "新建采购退货单";
            this.tsPurOut.Click += new System.EventHandler(this.tsPurOut_Click);
            // 
            // tsSOut
            // 
            this.tsSOut.Name = "tsSOut";
            this.tsSOut.Size = new System.Drawing.Size(158, 22);
            this.tsSOut.Text = "新建销售出库单";
            this.tsSOut.Click += new System.EventHandler(this.tsSOut_Click);
            // 
            // tsSIn
            // 
            this.tsSIn.Name = "tsSIn";
            this.tsSIn.Size = new System.Drawing.Size(158, 22);
            this.tsSIn.Text = "新建退货入库单";
            this.tsSIn.Click += new System.EventHandler(this.tsSIn_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(155, 6);
            // 
            // tsNewDownloadTask1
            // 
            this.tsNewDownloadTask1.Name = "tsNewDownloadTask1";
            this.tsNewDownloadTask1.Size = new System.Drawing.Size(158, 22);
            this.tsNewDownloadTask1.Text = "新建下载任务";
            this.tsNewDownloadTask1.Click += new System.EventHandler(this.tsNewDownloadTask_Click);
            // 
            // tsNewUploadTask1
            // 
            this.tsNewUploadTask1.Name = "tsNewUploadTask1";
            this.tsNewUploadTask1.Size = new System.Drawing.Size(158, 22);
            this.tsNewUploadTask1.Text = "新建上传任务";
            this.tsNewUploadTask1.Click += new System.EventHandler(this.tsNewUploadTask_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(155, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem13.Text = "新建网店";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.tsNewShop_Click);
            // 
            // tsbProvider
            // 
            this.tsbProvider.AutoSize = false;
            this.tsbProvider.Image = global::NetShop.Client.Properties.Resources.主工具栏_供应商1;
            this.tsbProvider.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProvider.Name = "tsbProvider";
            this.tsbProvider.Size = new System.Drawing.Size(60, 57);
            this.tsbProvider.Text = "供应商";
            this.tsbProvider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbProvider.Click += new System.EventHandler(this.tsbProvider_Click);
            // 
            // tsbEmployer
            // 
            this.tsbEmployer.AutoSize = false;
            this.tsbEmployer.Image = global::NetShop.Client.Properties.Resources.主工具栏_客户1;
            this.tsbEmployer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmployer.Name = "tsbEmployer";
            this.tsbEmployer.Size = new System.Drawing.Size(60, 57);
            this.tsbEmployer.Text = "客户";
            this.tsbEmployer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEmployer.Click += new System.EventHandler(this.tsbEmployer_Click);
            // 
            // tsbOrder
            // 
            this.tsbOrder.AutoSize = false;
            this.tsbOrder.Image = global::NetShop.Client.Properties.Resources.主工具栏_订单1;
            this.tsbOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOrder.Name = "tsbOrder";
            this.tsbOrder.Size = new System.Drawing.Size(60, 57);
            this.tsbOrder.Text = "订单管理";
            this.tsbOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbOrder.Click += new System.EventHandler(this.tsbOrder_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.AutoSize = false;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStockSearch,
            this.toolStripMenuItem3,
            this.tsPurchaseIn,
            this.tsPurchaseOut,
            this.toolStripMenuItem4,
            this.tsSaleOut,
            this.tsSaleIn});
            this.toolStripDropDownButton3.Image = global::NetShop.Client.Properties.Resources.主工具栏_库存1;
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(70, 57);
            this.toolStripDropDownButton3.Text = "库存";
            this.toolStripDropDownButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsStockSearch
            // 
            this.tsStockSearch.AutoSize = false;
            this.tsStockSearch.Image = global::NetShop.Client.Properties.Resources.进销存_报表_库存;
            this.tsStockSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsStockSearch.Name = "tsStockSearch";
            this.tsStockSearch.Size = new System.Drawing.Size(170, 22);
            this.tsStockSearch.Text = "库存查询";
            this.tsStockSearch.Click += new System.EventHandler(this.tsStockSearch_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(119, 6);
            // 
            // tsPurchaseIn
            // 
            this.tsPurchaseIn.Image = global::NetShop.Client.Properties.Resources.树_交易_发货;
            this.tsPurchaseIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPurchaseIn.Name = "tsPurchaseIn";
            this.tsPurchaseIn.Size = new System.Drawing.Size(122, 22);
            this.tsPurchaseIn.Text = "采购入库";
            this.tsPurchaseIn.Click += new System.EventHandler(this.tsPurchaseIn_Click);
            // 
            // tsPurchaseOut
            // 
            this.tsPurchaseOut.Name = "tsPurchaseOut";
            this.tsPurchaseOut.Size = new System.Drawing.Size(122, 22);
            this.tsPurchaseOut.Text = "采购退货";
            this.tsPurchaseOut.Click += new System.EventHandler(this.tsPurchaseOut_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(119, 6);
            // 
            // tsSaleOut
            // 
            this.tsSaleOut.Image = global::NetShop.Client.Properties.Resources.标题_销售;
            this.tsSaleOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsSaleOut.Name = "tsSaleOut";
            this.tsSaleOut.Size = new System.Drawing.Size(122, 22);
            this.tsSaleOut.Text = "销售出库";
            this.tsSaleOut.Click += new System.EventHandler(this.tsSaleOut_Click);
            // 
            // tsSaleIn
            // 
            this.tsSaleIn.Name = "tsSaleIn";
            this.tsSaleIn.Size = new System.Drawing.Size(122, 22);
            this.tsSaleIn.Text = "销售退货";
            this.tsSaleIn.Click += new System.EventHandler(this.tsSaleIn_Click);
            // 
            // tsbUpdateStock
            // 
            this.tsbUpdateStock.AutoSize = false;
            this.tsbUpdateStock.Image = global::NetShop.Client.Properties.Resources.主工具栏_同步;
            this.tsbUpdateStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateStock.Name = "tsbUpdateStock";
            this.tsbUpdateStock.Size = new System.Drawing.Size(60, 57);
            this.tsbUpdateStock.Text = "库存同步";
            this.tsbUpdateStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUpdateStock.Click += new System.EventHandler(this.tsbUpdateStock_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 60);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.AutoSize = false;
            this.toolStripDropDownButton2.AutoToolTip = false;
            this.toolStripDropDownButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLogisticsTmp,
            this.tsmStockDeliveryTmpSet,
            this.tsbStocksSetting,
            this.toolStripMenuItem6,
            this.tsbSysSetting});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(70, 57);
            this.toolStripDropDownButton2.Text = "设置";
            this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbLogisticsTmp
            // 
            this.tsbLogisticsTmp.AutoSize = false;
            this.tsbLogisticsTmp.Image = global::NetShop.Client.Properties.Resources.标题_资料_基础;
            this.tsbLogisticsTmp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLogisticsTmp.Name = "tsbLogisticsTmp";
            this.tsbLogisticsTmp.Size = new System.Drawing.Size(170, 22);
            this.tsbLogisticsTmp.Text = "快递单模板设置";
            this.tsbLogisticsTmp.ToolTipText = "个性化设置可供打印的快递单模板";
            this.tsbLogisticsTmp.Click += new System.EventHandler(this.tsLogisticsTmp_Click);
            // 
            // tsmStockDeliveryTmpSet
            // 
            this.tsmStockDeliveryTmpSet.Name = "tsmStockDeliveryTmpSet";
            this.tsmStockDeliveryTmpSet.Size = new System.Drawing.Size(158, 22);
            this.tsmStockDeliveryTmpSet.Text = "发货单模板设置";
            this.tsmStockDeliveryTmpSet.Click += new System.EventHandler(this.tsmDeliveryTmpSet_Click);
            // 
            // tsbStocksSetting
            // 
            this.tsbStocksSetting.Image = global::NetShop.Client.Properties.Resources.标题_资料;
            this.tsbStocksSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbStocksSetting.Name = "tsbStocksSetting";
            this.tsbStocksSetting.Size = new System.Drawing.Size(158, 22);
            this.tsbStocksSetting.Text = "进销存设置";
            this.tsbStocksSetting.Click += new System.EventHandler(this.tsStocksSetting_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(155, 6);
            // 
            // tsbSysSetting
            // 
            this.tsbSysSetting.Name = "tsbSysSetting";
            this.tsbSysSetting.Size = new System.Drawing.Size(158, 22);
            this.tsbSysSetting.Text = "系统设置";
            this.tsbSysSetting.ToolTipText = "系统设置";
            this.tsbSysSetting.Click += new System.EventHandler(this.tsSysSetting_Click);
            // 
            // tsRoleChange1
            // 
            this.tsRoleChange1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsRoleChange1.AutoSize = false;
            this.tsRoleChange1.AutoToolTip = false;
            this.tsRoleChange1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsRoleChange1.Image = global::NetShop.Client.Properties.Resources.主工具栏_切换;
            this.tsRoleChange1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRoleChange1.Name = "tsRoleChange1";
            this.tsRoleChange1.Size = new System.Drawing.Size(70, 57);
            this.tsRoleChange1.Text = "切换主题";
            this.tsRoleChange1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRoleChange1.ToolTipText = "切换当前主题";
            // 
            // tsRoleFunctions1
            // 
            this.tsRoleFunctions1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsRoleFunctions1.AutoSize = false;
            this.tsRoleFunctions1.AutoToolTip = false;
            this.tsRoleFunctions1.Image = global::NetShop.Client.Properties.Resources.主工具栏_常用工具;
            this.tsRoleFunctions1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRoleFunctions1.Name = "tsRoleFunctions1";
            this.tsRoleFunctions1.Size = new System.Drawing.Size(60, 57);
            this.tsRoleFunctions1.Text = "主题设置";
            this.tsRoleFunctions1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsRoleFunctions1.ToolTipText = "每个角色包含的功能";
            this.tsRoleFunctions1.Click += new System.EventHandler(this.tsRoleFunctions_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 742);
            this.Controls.Add(this.palMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsMainStock);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1022, 726);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "甩手掌柜";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tsMainStock.ResumeLayout(false);
            this.tsMainStock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsFile;
        private System.Windows.Forms.ToolStripMenuItem tsReLogin;
        private System.Windows.Forms.ToolStripMenuItem tsUpdateData;
        private System.Windows.Forms.ToolStripMenuItem tsBackupData;
        private System.Windows.Forms.ToolStripMenuItem tsRestoreData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem tsExit;
        private System.Windows.Forms.ToolStripMenuItem tsData;
        private System.Windows.Forms.ToolStripMenuItem tsUploadData;
        private System.Windows.Forms.ToolStripMenuItem tsDownLoadData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem tsImportCsv;
        private System.Windows.Forms.ToolStripMenuItem tsExport;
        private System.Windows.Forms.ToolStripMenuItem tsHelp;
        private System.Windows.Forms.ToolStripMenuItem tsMenuHelpOnline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem tsMenuFeedback;
        private System.Windows.Forms.ToolStripMenuItem tsMenuContactUs;
        private System.Windows.Forms.ToolStripMenuItem tsMenuHome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem tsAboat;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbDownload;
        private System.Windows.Forms.ToolStripButton tsbUpload;
        private System.Windows.Forms.ToolStripButton tsbShopDoctor;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsSynchData;
        private System.Windows.Forms.ToolStripMenuItem tsTools;
        private System.Windows.Forms.ToolStripMenuItem tsEMSQuery;
        private System.Windows.Forms.ToolStripMenuItem tsMobileLocationQuery;
        private System.Windows.Forms.ToolStripMenuItem tsCalculator;
        private System.Windows.Forms.ToolStripMenuItem tsZipCode;
        private System.Windows.Forms.ToolStripMenuItem tsOptionSetting;
        private System.Windows.Forms.ToolStripMenuItem tsTmp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton tsddbNew;
        private System.Windows.Forms.ToolStripMenuItem tsNewPrdGride;
        private System.Windows.Forms.ToolStripMenuItem tsNewPrdSimple;
        private System.Windows.Forms.ToolStripMenuItem tsNewPrdTmp;
        private System.Windows.Forms.ToolStripMenuItem tsNewStandPrd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsNewDownloadTask;
        private System.Windows.Forms.ToolStripMenuItem tsNewUploadTask;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsNewShop;
        private System.Windows.Forms.ToolStripDropDownButton tsddbCommonTools;
        private System.Windows.Forms.ToolStripMenuItem tsLogisticsTmp;
        private System.Windows.Forms.ToolStripStatusLabel tssCurOpeInfo;
        private System.Windows.Forms.ToolStripStatusLabel tssLocation;
        private NetShop.Controls.MyPanel palMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsSysSetting;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton tsStock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripStatusLabel tssWebinfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem tsStockSetting;
        private System.Windows.Forms.ToolStripMenuItem tsStocksSetting;
        private System.Windows.Forms.ToolStripButton tsRollbackShop;
        private NetShop.Controls.MyToolStrip tsMainStock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbUpdateStock;
        private System.Windows.Forms.ToolStripButton tsbProvider;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem tsbLogisticsTmp;
        private System.Windows.Forms.ToolStripMenuItem tsbStocksSetting;
        private System.Windows.Forms.ToolStripMenuItem tsbSysSetting;
        private System.Windows.Forms.ToolStripButton tsbEmployer;
        private System.Windows.Forms.ToolStripButton tsbOrder;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem tsStockSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsPurchaseIn;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsSaleOut;
        private System.Windows.Forms.ToolStripMenuItem tsPurchaseOut;
        private System.Windows.Forms.ToolStripMenuItem tsSaleIn;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsUploadProperty;
        private System.Windows.Forms.ToolStripButton tsShopSetting;
        private System.Windows.Forms.ToolStripButton tsRoleFunctions;
        private System.Windows.Forms.ToolStripDropDownButton tsRoleChange;
        private System.Windows.Forms.ToolStripDropDownButton tsRoleChange1;
        private System.Windows.Forms.ToolStripMenuItem tsUpdatePwd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsRoleFunctions1;
        private System.Windows.Forms.ToolStripButton tsShopSetting1;
        private System.Windows.Forms.ToolStripButton tsbDownload1;
        private System.Windows.Forms.ToolStripButton tsbUpload1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem tsPruIn;
        private System.Windows.Forms.ToolStripMenuItem tsPurOut;
        private System.Windows.Forms.ToolStripMenuItem tsSOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem tsNewDownloadTask1;
        private System.Windows.Forms.ToolStripMenuItem tsNewUploadTask1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem tsSIn;
        private System.Windows.Forms.ToolStripMenuItem tsmDeliveryTmpSet;
        private System.Windows.Forms.ToolStripMenuItem tsmStockDeliveryTmpSet;
        private System.Windows.Forms.ToolStripMenuItem tsCombinUser;
        private System.Windows.Forms.ToolStripMenuItem tsImportOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmImportOrders;
        private System.Windows.Forms.ToolStripButton tsUpGrade;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
