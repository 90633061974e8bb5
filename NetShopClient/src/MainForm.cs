/*
 * Main window logic: the constructor puts the MainUCL content control inside palMain, and
 * MainForm_Load runs startup work in order. That work is the schema update, the base-data
 * download, the role check, pulling shops from the server, starting the watcher process and
 * opening the first tab. Menu and toolbar clicks then go to modal dialogs, to MainUCL tabs or to
 * helper processes. Two toolbars share the window: tsMain for shop work and tsMainStock for stock
 * work. SetMainStock, SetButtonEnuable and ChangedToolStripVisible swap them and enable items from
 * a role's functionsIds string. The current role is the one whose user-config key, named after the
 * role, holds "true". Closing first uploads pending operation records, then runs the close checks
 * unless isRestart is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.ApiClient.Service;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using System.Diagnostics;
using Microsoft.Win32;
using NetShop.Client.DTO;
using NetShop.Common;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using csExWB;
using System.Web;
using NetShop.Client.Main.Form;
using NetShop.OrderCommon;
using NetShop.Stock.Client;


namespace NetShop.Client
{
    public partial class MainForm : BaseForm
    {
        #region 成员变量

        /// <summary>
        /// Shop doctor window from the last toolbar click; it is reassigned from the FormClosed
        /// sender when that window closes.
        /// </summary>
        private ShopDoctorForm shopDoctorForm;
        /// <summary>
        /// Shared content control taken from MainUCL.GetMainUCL in the constructor; most tab, tree
        /// and full-screen work in this class goes through it.
        /// </summary>
        private MainUCL mainUCL;
        /// <summary>
        /// Browser created together with the form and returned by GetHidenWebBrowser; this class
        /// does not place it in any container.
        /// </summary>
        private NetShopEngine.MyWebBrowser hidenCuteWebBrowser = new NetShopEngine.MyWebBrowser();
        /// <summary>
        /// Set by FirstUseApp during load; AlertBakupDb reads it, and on a first run it only stamps
        /// the backup date instead of asking the user to back up.
        /// </summary>
        private bool firstUseApp;
        /// <summary>
        /// Shared BaseController used for user-config reads, the shop list and as the executor
        /// whose fields tsUploadProperty_Click fills before running the property download.
        /// </summary>
        private BaseController presenter;
        /// <summary>
        /// Controller used to read and write the per-role user-config flags, the AllowTaobao
        /// setting and the local shop table.
        /// </summary>
        private LeftSpineController controller;
        /// <summary>
        /// Source of the role table and of role entities, whose functionsIds string decides which
        /// buttons are enabled.
        /// </summary>
        private RoleController roleController;
        /// <summary>
        /// Mirrors the full-screen state that MainUCL reports through FullScreen; MainForm_KeyDown
        /// only leaves full screen on Escape while this is true.
        /// </summary>
        private bool IsFullScreen;
        /// <summary>
        /// When true, MainForm_FormClosing skips CheckCloseApplication, so no close prompt, login
        /// cleanup or backup prompt appears. It is set by a failed load, by re-login and by a role
        /// switch, all of which exit or restart the program.
        /// </summary>
        private bool isRestart;

        /// <summary>
        /// Config file of the backup tool; the IsOpen, LastTime and Days backup settings are read
        /// from and written to this file instead of the client's own config.
        /// </summary>
        private string BakupdbConfig = System.Windows.Forms.Application.StartupPath + "\\NetShopBackupTool.exe.config";
        /// <summary>
        /// Node description built by the stock toolbar handlers and handed to CreateNewOrUpdateTab;
        /// each click replaces it with a fresh object.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO;

        public string roleName = string.Empty;

        #endregion

        /// <summary>
        /// 获取主窗体隐藏的IE窗体，用于页面超链接的处理
        /// </summary>
        /// <returns>IE隐藏窗体对象</returns>
        public MyWebBrowser GetHidenWebBrowser()
        {
            return this.hidenCuteWebBrowser;
        }
        
        /// <summary>
        /// Single instance kept by GetMainForm; the constructor is private, so this field holds the
        /// only MainForm the class creates.
        /// </summary>
        public static MainForm mainForm = null;

        /// <summary>
        /// 获取程序主窗体的实例对象
        /// </summary>
        /// <returns>程序主窗体</returns>
        public static MainForm GetMainForm()
        {
            // Created on the first call; later calls return the same object.
            if (mainForm == null)
            {
                mainForm = new MainForm();
            }
            return mainForm;
        }
        
        /// <summary>
        /// 窗体运行的主体控制器
        /// </summary>
        private MainForm()
		{
            // Must run first, because the following lines use palMain, tsbDownload and tsbUpload,
            // which InitializeComponent creates.
            InitializeComponent();
            // Temporary icon; MainForm_Load replaces it with the TrayIcon resource.
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            // MainUCL is a shared instance; docking it to fill palMain makes it take all space
            // left between the toolbars and the status strip.
            this.mainUCL = MainUCL.GetMainUCL();           
            this.mainUCL.Dock = DockStyle.Fill;
            // MainUCL raises this event when it enters or leaves full screen, so FullScreen can
            // hide the status strip and record the state for the Escape key.
            this.mainUCL.FullScreenEvent += new FullScreenEventHandler(FullScreen);
            this.palMain.Controls.Add(this.mainUCL);

            this.presenter = new BaseController();
            this.controller = new LeftSpineController();
            this.roleController = new RoleController();            
            //--初始化提示ToolTip
            BalloonServer.Register("download", tsbDownload);
            BalloonServer.Register("upload", tsbUpload);

            // The title gets the first three characters of the current version, so a version of
            // "3.5.2" shows as "3.5"; an empty or shorter version leaves the bare title.
            string version = UpdateHelper.CurVersioin;
            if (!string.IsNullOrEmpty(version) && version.Length >= 3)
            {
                this.Text = "甩手掌柜" + UpdateHelper.CurVersioin.Substring(0, 3);
            }
            else
            {
                this.Text = "甩手掌柜";
            }
        }

        /// <summary>
        /// 显示当前节点位置
        /// </summary>
        public void ShowNodePosition()
        {
            // Delegates to MainUCL, which holds the current node.
            this.mainUCL.ShowNodePosition();
        }

        public void ShowPosition(string currentPosition)
        {
            // Replaces the whole label text, including the "当前位置：" prefix set by the designer, so
            // callers pass the full position string.
            this.tssLocation.Text = currentPosition;
        }        

        /// <summary>
        /// 当应用程序的原始用户界面布局和可视资源绑定并可移动焦点时发生。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Any exception during startup is logged, shown, sent to the server through
            // UpdateErrinfo and ends the application; isRestart is set first so the close prompts
            // do not appear during that exit.
            try
            {                
                //更新角色信息
                this.initRole();
                //更新图标
                this.Icon = NetShop.Client.Properties.Resources.TrayIcon;

                // When the watcher process is already running, the schema update, the base-data
                // download and the data update dialog are skipped. Otherwise they run as modal
                // steps in this order, so the later steps see the updated schema.
                bool isStartWatch = AppUtil.IsProcessExist("NetShopWatch");
                if (!isStartWatch)
                {
                    UpdateDb();
                    DownloadData();
                    UpdateData();
                }
                //判断是否只有进销存权限，跳转到进销存页面
                 bool isshop = false;              
                 // Finds the current role, whose config flag is "true". A role named "进销存", or one
                 // whose functionsIds has no "3", counts as stock-only. For example, functionsIds
                 // "1,6" has no "3", so isshop becomes true and the loop stops.
                 DataTable allRoles = roleController.GetRoles();//获取所有角色
                 foreach (DataRow dr in allRoles.Rows)
                 {
                     string roleName = dr["roleName"].ToString();
                     //判断用户权限
                     if (controller.GetUserConfig("NetShopClient", roleName, roleName, "false") == "true")
                     {
                         if (roleName == "进销存")
                         {
                             isshop = true;
                             break;
                         }

                         Entity roleEnt = roleController.GetRoleEnt(roleName);
                         if (roleEnt != null && roleEnt.GetString("functionsIds").IndexOf("3") < 0)
                         {
                             isshop = true;
                             break;
                         }
                     }
                 }
                 // For a stock-only role, MainUCL is switched to stock mode and the rest of load
                 // is skipped: no shop sync from the server, no watcher start, no tree setup and
                 // no crypt key setup.
                 if (isshop == true)
                 {
                     //只有进销存权限跳转到进销存页面
                     MainUCL.GetMainUCL().isShop = true;
                     return;
                 }

                // Copies the server's shop list into the local database before the tree is built,
                // so new shops appear in it.
                this.UpdateShopsInfo();

                // Checked again here because the earlier check only decided whether to run the
                // update steps; the watcher is started only if no instance is running.
                if (!AppUtil.IsProcessExist("NetShopWatch"))
                {
                    this.StartupWatch();
                }

                // Key and IV for RijndaelCrypt come from the system config; ShowByBool calls
                // RijndaelCrypt.EncryptTo later, so these must be set before any such call.
                RijndaelCrypt.Key = OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                RijndaelCrypt.IV = OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
                //加载店铺信息
                MainUCL mainUCL = MainUCL.GetMainUCL();
                // The tree must be filled before the shop count check below, which decides between
                // the start page and the shop view.
                mainUCL.InitializeTreeView();
                UpdateShop updateShop = new UpdateShop();
                updateShop.UpdateShopCreditInfo();
                // Operation records are uploaded on a separate thread so startup does not wait on
                // the server; a new Thread is a foreground thread by default, so it can keep the
                // process alive until it finishes.
                System.Threading.Thread uploadUserOperateRecordThread = new System.Threading.Thread(UploadUserOperateRecord);
                uploadUserOperateRecordThread.Start();
                // Must run before any close, because AlertBakupDb reads the firstUseApp flag it
                // sets.
                this.FirstUseApp();
                // Listens for commands sent by the watcher process; both the normal and the
                // ".vshost" process names are accepted.
                ProcessSycnCmdAccepter accepter = ProcessSycnCmdAccepter.GetAccepter("NetShopWatch");
                accepter.Start(new BaseProcessSycnCmdOperater(), new string[] { "NetShopWatch", "NetShopWatch.vshost" });
                NetShop.Common.GridReportUtil.RegisterGridppReport();

                // With zero shops only the start page is shown. Otherwise the API reminder check
                // runs and an already open start page tab is refilled with the shop list.
                if (mainUCL.GetShopCount() <= 0)
                {//如果没有网店，则显示程序起始页
                    mainUCL.ShowSingleTab(SingleTabTypeEnum.StartPage, null);
                }
                else
                {
                    this.ShowTaoBaoApiPromtForm();
                    FATabStripItem faTabItem = MainUCL.GetMainUCL().GetSingleTab(SingleTabTypeEnum.StartPage);
                    if (faTabItem != null)
                    {
                        // The start page control is looked up by its control name inside the tab;
                        // a missing tab or control skips the refresh.
                        StartPageUCL startPageUCL = (StartPageUCL)faTabItem.Controls["startPageUCL"];
                        if (startPageUCL != null)
                        {
                            startPageUCL.InitializeShop();
                        }
                    }
                }
                // This reminder flag is reset to "false" on every successful load.
                this.controller.SetUserConfig("NetShopClient", "Basic", "ReminderWriteLog", "false");

                // A positive shop id stored under Login/Start opens that shop's on-sale product
                // node at startup. The key is then set to "0" so the jump happens once; for
                // example a stored "12" opens shop 12.
                string addSource = this.controller.GetUserConfig("NetShopClient", "Login", "Start", "");
                if (!string.IsNullOrEmpty(addSource) && Renrafen.CommonUtil.DataConvert.ToInt(addSource) > 0)
                {
                    NodeInfoDTO nodeInfo = new NodeInfoDTO();
                    nodeInfo.ShopId = Renrafen.CommonUtil.DataConvert.ToInt(addSource);
                    nodeInfo.ShopOptType = NodeShopOptTypeEnum.ProductStandState;
                    nodeInfo.ProductState = NodeProductStateEnum.SaleingState;
                    nodeInfo.SysInfo = SysInfoEnum.Taobao;
                    mainUCL.ManualSelectNode(nodeInfo);
                    NetShop.OperateUtil.UserConfig.SetUserConfig("NetShopClient", "Login", "Start", "0");
                }

                // When isFirst reads "false", which is also the default, and Ezg/Active/IsOpen is
                // not true, the upgrade dialog opens modally on each start until IsOpen becomes
                // true.
                string version = NetShop.OperateUtil.UserConfig.GetUserConfig("AppConfig", "login", "isFirst", "false");
                if (version == "false")
                {
                    //是否点击了升级入口
                    bool flag = DataConvert.ToBoolean(presenter.GetUserConfig("Ezg", "Active", "IsOpen", "false"));

                    if (!flag)
                    {
                        //提示升级
                        UpgradeUserForm upForm = new UpgradeUserForm();
                        upForm.ShowDialog();
                    }                  
                }
                //开启自动下载订单
                NetShop.OperateUtil.UserConfig.SetUserRemark("taobao", "AutoDownloadOrder", "AutoDownload", "true", "");
            }
            catch (System.Exception ex)
            {
                //记录日志
                Log.WriteLog(ex);
                // The message is shown before the error upload, so the user is told even if the
                // upload is slow.
                MessageBox.Show("系统启动时出现异常，即将关闭。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.UpdateErrinfo(ex);
                // Set before Application.Exit so MainForm_FormClosing skips the close prompt and
                // backup prompt.
                this.isRestart = true;
                Application.Exit();
            }
        }

        /// <summary>
        /// 初始化角色
        /// </summary>
        private void initRole()
        {
            // Cleared first because SetMainStock and SetButtonEnuable call this again; without it
            // the role items would pile up in the menu.
            this.tsRoleChange.DropDownItems.Clear();
            DataTable roleDt = this.roleController.GetRoles();
            // One menu item per role row, each named and labelled with roleName. Clicking one goes
            // to tsNetShop_Click, which restarts the program under that role.
            ToolStripItem[] toolStripItem = new ToolStripItem[roleDt.Rows.Count];
            for (int i = 0; i < roleDt.Rows.Count; i++)
            {
                ToolStripMenuItem role = new ToolStripMenuItem();
                role.Name = roleDt.Rows[i]["roleName"].ToString();
                role.Size = new System.Drawing.Size(134, 22);
                role.Text = roleDt.Rows[i]["roleName"].ToString();
                role.Click += new EventHandler(this.tsNetShop_Click);
                // The current role, whose flag is "true", is disabled and marked with an image, so
                // the user cannot switch to the role already in use.
                if (this.controller.GetUserConfig("NetShopClient", roleDt.Rows[i]["roleName"].ToString(), roleDt.Rows[i]["roleName"].ToString(), "false") == "true")
                {
                    role.Enabled = false;
                    role.Image = NetShop.Client.Properties.Resources.computerRight;
                    role.ImageScaling = ToolStripItemImageScaling.None;
                }
                toolStripItem[i] = role; 
            }            
            this.tsRoleChange.DropDownItems.AddRange(toolStripItem);
        }
        /// <summary>
        /// 上传用户操作记录
        /// </summary>
        /// <param name="obj"></param>
        private void UploadUserOperateRecord(object obj)
        {
            // Runs on a worker thread from MainForm_Load and again on the UI thread from
            // MainForm_FormClosing. Each stored record is sent to the server: a success deletes
            // the local row, a failure only logs it, so the record is sent again on a later run.
            try
            {
                IList<Entity> entities = new Entity("user_operateRecord").GetAll();//获取用户操作记录
                // A null list means nothing to send.
                if (entities == null)
                {
                    return;
                }
                foreach (Entity entity in entities)
                {
                    UploadOperateRecordResponse response = UserService.UploadOperateRecord(LoginOnLine.CurLoginUser.Sequence, entity.GetInt("softType"), entity.GetInt("shopType"), entity.GetString("account"), entity.GetString("shopName"), entity.GetString("apiName"), entity.GetString("operateName"), entity.GetInt("operateNums"));
                    if (response.IsError)
                    {
                        Log.WriteLog(response.ErrorMessage);
                    }
                    else
                    {
                        entity.DeleteByKey();
                    }
                }
            }
            catch (System.Exception e)
            {
                // An exception stops the loop; records not yet sent stay in the table for a later
                // run.
                Log.WriteLog(e);
            }
        }

        /// <summary>
        /// 从服务器中更新本地店铺信息
        /// </summary>
        private void UpdateShopsInfo()
        {
            // AllowTaobao from the server is saved for the sync process before the shops are
            // handled, so it is stored even when the list is empty or null.
            Renrafen.ApiClient.Service.GetUserShopListResponse response = Renrafen.ApiClient.Service.UserService.GetUserShopList(LoginOnLine.CurLoginUser.Sequence);
            Renrafen.ApiClient.Service.UserShop[] userShops = response.UserShopList;
            this.controller.SetUserConfig("NetShopSynch", "Basic", "AllowTaobao", response.AllowTaobao);
            if (userShops != null && userShops.Length > 0)
            {
                ShopController shopController = new ShopController();
                foreach (Renrafen.ApiClient.Service.UserShop userShop in userShops)
                {
                    // A server shop is matched to a local one by SysId and ShopCode.
                    ShopDTO shopDto = shopController.OnGetShopInfo(userShop.SysId, userShop.ShopCode);
                    if (shopDto != null)
                    {
                        // Only non-empty server values overwrite local ones; an empty AppKey,
                        // AppSecret, AwsSecret, ShopName or AuthCode keeps the local value.
                        if (!string.IsNullOrEmpty(userShop.AppKey))
                        {
                            shopDto.AppKey = userShop.AppKey;
                        }
                        if (!string.IsNullOrEmpty(userShop.AppSecret))
                        {
                            shopDto.AppSecret = userShop.AppSecret;
                        }
                        if (!string.IsNullOrEmpty(userShop.AwsSecret))
                        {
                            shopDto.AwsSecret = userShop.AwsSecret;
                        }
                        if (!string.IsNullOrEmpty(userShop.ShopName))
                        {
                            shopDto.Name = userShop.ShopName;
                        }
                        if (!string.IsNullOrEmpty(userShop.AuthCode))
                        {
                            shopDto.AuthCode = userShop.AuthCode;
                        }
                        string message = string.Empty;
                        // OnUpdateShop reports problems through the out message, which is logged
                        // rather than shown.
                        shopController.OnUpdateShop(shopDto, out message);
                        if (!string.IsNullOrEmpty(message))
                        {
                            Log.WriteLog(message);
                        }
                    }
                    else
                    {
                        // A shop found only on the server is created locally with its credentials,
                        // an empty password, UseApi 1, auto-login off and no default or Tmall
                        // flags.
                        shopDto = new ShopDTO();
                        shopDto.AppKey = userShop.AppKey;
                        shopDto.AppSecret = userShop.AppSecret;
                        shopDto.AutoLogin = false;
                        shopDto.AwsSecret = userShop.AwsSecret;
                        shopDto.IsDefault = false;
                        shopDto.IsTmall = false;
                        shopDto.Name = userShop.ShopName;
                        shopDto.SysId = userShop.SysId;
                        shopDto.UserName = userShop.ShopCode;
                        shopDto.Password = string.Empty;
                        shopDto.UseApi = 1;
                        shopDto.AuthCode = userShop.AuthCode;
                        string message = string.Empty;
                        int shopId = 0;
                        // A positive shopId means the save worked, and download tasks are created
                        // for the new shop; otherwise the out message is logged.
                        shopController.SaveShop(shopDto, out message,out shopId);
                        if (shopId > 0)
                        {
                            shopController.CreateDownloadTaskAfterNewShop(shopId, userShop.SysId, false, false, false);
                        }
                        else
                        {
                            Log.WriteLog(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 将客户端错误信息上传到服务器
        /// </summary>
        /// <param name="ex">异常对象</param>
        private void UpdateErrinfo(System.Exception ex)
        {
            // Skipped when no user is logged in. The timestamp uses "yyyy-MM-dd HH:mm:ss", and the
            // stack trace and message are joined with no separator.
            if (LoginOnLine.CurLoginUser != null)
            {
                NetShop.OperateUtil.NetShopService.Service mySvc = WebServiceFactory.GetService();
                mySvc.UpLoadErrInfo(LoginOnLine.CurLoginUser.Sequence, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ex.StackTrace + ex.Message);
            }

        }

        /// <summary>
        /// 根据开关配置判断是否弹出淘宝API授权提示窗体
        /// </summary>
        public void ShowTaoBaoApiPromtForm()
        {
            /*************************************************
             * 2013-06-09：暂时去掉提示用户使用API功能的弹窗
             * 
             * ***********************************************/
            BaseController presenter = new BaseController();
            // The reminder defaults to on when the key is missing.
            bool show = DataConvert.ToBoolean(presenter.GetUserConfig("NetShopClient", "ReminderUseApi", "ReminderUseApi", "true"));
            if (show)
            {
                IList<Entity> shops = presenter.GetShopList();
                if (shops != null && shops.Count > 0)
                {
                    string shopName = null;
                    for (int i = 0; i < shops.Count; i++)
                    {
                        // Collects Taobao shops that do not use the API (useApi 0) into a
                        // comma-joined name list; shops "A" and "B" give "A,B".
                        if (shops[i].GetInt("sysId") == (int)SysInfoEnum.Taobao && shops[i].GetInt("useApi") == 0)
                        {
                            if (string.IsNullOrEmpty(shopName))
                            {
                                shopName = shops[i].GetString("name");
                            }
                            else
                            {
                                shopName = shopName + "," + shops[i].GetString("name");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据是否存在店铺来决定toolStrip上控件是否可以使用
        /// </summary>
        public void ChangeControlsEnableByShopCount()
        {
            // Every top menu is enabled only when at least one shop exists. Help and File are then
            // re-enabled because they do not need a shop.
            int shopCount = this.mainUCL.GetShopCount();
            bool value = (shopCount > 0); 
            foreach (ToolStripItem item in this.msMain.Items)
            {
                item.Enabled = value;
            }
            this.tsHelp.Enabled = true;
            this.tsFile.Enabled = true;
            // These File items act on shop data, so they follow the shop count even though File
            // itself stays enabled.
            this.tsUpdateData.Enabled = value;
            this.tsBackupData.Enabled = value;
            this.tsUploadProperty.Enabled = value;

            foreach (ToolStripItem item in this.tsMain.Items)
            {
                item.Enabled = value;
            }
            // The New button stays usable with zero shops so that its New Shop item below can be
            // reached.
            tsddbNew.Enabled = true;

            foreach (ToolStripItem item in this.tsddbNew.DropDownItems)
            {
                item.Enabled = value;
            }
            this.tsNewShop.Enabled = true;
            this.tsUpGrade.Enabled = true;

            // The upgrade button is made visible only when IsOpen reads true; this method does not
            // hide it otherwise.
            bool flag = DataConvert.ToBoolean(presenter.GetUserConfig("Ezg", "Active", "IsOpen", "false"));
            if (flag)
            {
                this.tsUpGrade.Visible = true;
            }

            //--判断当前用户是否可用本功能
            Entity roleEntity;
            // Only the first role with a "true" flag is applied; the break at the end of the if
            // block stops the loop.
            DataTable allRoles = this.roleController.GetRoles();//获取所有角色
            foreach (DataRow dr in allRoles.Rows)
            {
                string roleName = dr["roleName"].ToString();                
                roleEntity = this.roleController.GetRoleEnt(roleName);
                //判断用户权限
                if (this.controller.GetUserConfig("NetShopClient", roleName, roleName, "false") == "true")
                {
                    //网店模块
                    if (roleEntity.GetString("functionsIds").IndexOf("3") < 0)
                    {
                        foreach (ToolStripItem item in this.tsMain.Items)
                        {
                            item.Enabled = false;
                        }
                        foreach (ToolStripItem item in this.msMain.Items)
                        {
                            item.Enabled = false;
                        }
                        this.tsRoleFunctions.Enabled = true;
                        this.tsRoleChange.Enabled = true;
                    }

                    //进销存模块
                    if (roleName == "进销存")
                    {
                        this.tsStock.Enabled = true;
                        break;
                    }

                    // "1" enables role settings and shop settings, but the "4" check right after
                    // decides tsShopSetting's final state.
                    if (roleEntity.GetString("functionsIds").IndexOf("1") >= 0)//角色设置
                    {
                        this.tsRoleFunctions.Enabled = true;
                        this.tsShopSetting.Enabled = true;
                    }
                    else
                    {
                        this.tsRoleFunctions.Enabled = false;
                        this.tsShopSetting.Enabled = false;
                    }

                    // The lookarounds make "4" match only as a number on its own, so "1,4,6"
                    // matches while "14" or "40" does not.
                    if (System.Text.RegularExpressions.Regex.IsMatch(roleEntity.GetString("functionsIds"), @"(?<!\d)4(?!\d)"))//网店设置
                    {
                        this.tsShopSetting.Enabled = true;
                    }
                    else
                    {
                        this.tsShopSetting.Enabled = false;
                    }

                    // "6" enables the stock button and tells MainUCL that stock mode is allowed.
                    if (roleEntity.GetString("functionsIds").IndexOf("6") >= 0)//进销存
                    {
                        this.tsStock.Enabled = true;
                        MainUCL.GetMainUCL().SetStock(true);
                    }
                    else
                    {
                        this.tsStock.Enabled = false;
                        MainUCL.GetMainUCL().SetStock(false);
                    }
                    break;

                }
            }
            // The theme drop-down is enabled whatever the role checks above decided.
            this.tsRoleChange.Enabled = true;   
        }

        public void initNetStock()
        {
            // Same build as initRole, but for the theme drop-down on the stock toolbar; UpdateRole
            // calls one or the other depending on the current mode.
            this.tsRoleChange1.DropDownItems.Clear();
            DataTable roleDt = this.roleController.GetRoles();
            ToolStripItem[] toolStripItem = new ToolStripItem[roleDt.Rows.Count];
            for (int i = 0; i < roleDt.Rows.Count; i++)
            {
                ToolStripMenuItem role = new ToolStripMenuItem();
                role.Name = roleDt.Rows[i]["roleName"].ToString();
                role.Size = new System.Drawing.Size(134, 22);
                role.Text = roleDt.Rows[i]["roleName"].ToString();
                role.Click += new EventHandler(this.tsNetShop_Click);
                if (this.controller.GetUserConfig("NetShopClient", roleDt.Rows[i]["roleName"].ToString(), roleDt.Rows[i]["roleName"].ToString(), "false") == "true")
                {
                    role.Enabled = false;
                    role.Image = NetShop.Client.Properties.Resources.computerRight;
                    role.ImageScaling = ToolStripItemImageScaling.None;
                }
                toolStripItem[i] = role;
            }
            this.tsRoleChange1.DropDownItems.AddRange(toolStripItem);
        }

        /// <summary>
        /// 返回进销存按钮是否可用
        /// </summary>
        public void SetRollbackShopEnabled(bool enble)
        {
            // Enables the stock toolbar button that goes back to shop management.
            this.tsRollbackShop.Enabled = enble;
        }

        public void SettsRoleFunctionsEnabled(bool enble)
        {
            this.tsRoleFunctions1.Enabled = enble;
        }

        public void SettsStock(Boolean enabled)
        {
            this.tsStock.Enabled = enabled;
        }

        public void SettsShopSetting(Boolean enabled)
        {
            this.tsShopSetting.Enabled = enabled;
        }
        public void SettsRoleFunctions(Boolean enabled)
        {
            this.tsRoleFunctions.Enabled = enabled;
        }
        /// <summary>
        /// 网店设置按钮是否可用
        /// </summary>
        public void SetsShopSetting1Enabled(bool enble)
        {
            this.tsShopSetting1.Enabled = enble;
        }

        public void SetMainStock(bool enble)
        {
            // True shows the stock toolbar and hides the shop toolbar; false does the opposite.
            this.tsMainStock.Visible = enble;
            this.tsMain.Visible = !enble;
            
            #region 判断权限
            // Permissions are read from the role named "主题设置", not from the current role; when
            // that role is missing, only the toolbar swap and the final two steps run.
            Entity roleEntity = this.roleController.GetRoleEnt("主题设置");
            if (roleEntity != null)
            {

                    // 网店模块
                    if (roleEntity.GetString("functionsIds").IndexOf("3") < 0)//网店工具栏
                    {
                        foreach (ToolStripItem item in this.tsMain.Items)
                        {
                            item.Enabled = false;
                        }
                        foreach (ToolStripItem item in this.msMain.Items)
                        {
                            item.Enabled = false;
                        }
                        this.tsRoleChange.Enabled = true;
                        MainUCL.GetMainUCL().SetShop(false);
                    }
                    else
                    {
                        foreach (ToolStripItem item in this.tsMain.Items)
                        {
                            item.Enabled = true;
                        }
                        foreach (ToolStripItem item in this.msMain.Items)
                        {
                            item.Enabled = true;
                        }
                        // The tree is rebuilt only when switching back to the shop toolbar.
                        if (!enble)
                        {
                            MainUCL.GetMainUCL().InitializeTreeView();
                        }
                        MainUCL.GetMainUCL().SetShop(true);
                    }

                    if (System.Text.RegularExpressions.Regex.IsMatch(roleEntity.GetString("functionsIds"), @"(?<!\d)4(?!\d)"))//网店设置
                    {
                        this.tsShopSetting.Enabled = true;
                    }
                    else
                    {
                        this.tsShopSetting.Enabled = false;
                    }
                    if (roleEntity.GetString("functionsIds").IndexOf("6") >= 0)//进销存
                    {
                        this.tsStock.Enabled = true;
                    }
                    else
                    {
                        this.tsStock.Enabled = false;
                    }
                
            }
            #endregion
            // Role settings end up enabled whatever the checks above found, and the theme
            // drop-down is rebuilt so the current role is marked.
            this.tsRoleFunctions.Enabled = true;
            this.initRole();
        }

        /// <summary>
        /// 更具角色设置，按钮是否可见
        /// </summary>
        public void SetButtonEnuable(string roleName)
        {
           
            // A missing role leaves functionsIds empty; only the toolbar swap and initRole run.
            Entity roleEntity = this.roleController.GetRoleEnt(roleName);
            string functionsIds = string.Empty;

            //--判断当前用户是否可用本功能
            if (this.roleController.GetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true") == "true")
            {
                this.tsMainStock.Visible = false;
                this.tsMain.Visible = true;
                if (roleEntity != null)
                {
                    functionsIds = roleEntity.GetString("functionsIds");
                        // 网店模块
                        if (roleEntity.GetString("functionsIds").IndexOf("3") < 0)
                        {
                            // No "3": every shop toolbar and menu item is disabled, and MainUCL's
                            // shop module is switched off.
                            foreach (ToolStripItem item in this.tsMain.Items)
                            {
                                item.Enabled = false;
                            }
                            foreach (ToolStripItem item in this.msMain.Items)
                            {
                                item.Enabled = false;
                            }
                            this.tsRoleChange.Enabled = true;
                            MainUCL.GetMainUCL().SetShop(false);
                        }
                        else
                        {
                            foreach (ToolStripItem item in this.tsMain.Items)
                            {
                                item.Enabled = true;
                            }
                            foreach (ToolStripItem item in this.msMain.Items)
                            {
                                item.Enabled = true;
                            }
                            // With "3", the tree is rebuilt on every call in shop mode before the
                            // shop module is switched on.
                            MainUCL.GetMainUCL().InitializeTreeView();
                            MainUCL.GetMainUCL().SetShop(true);
                        }

                        // "1" controls the role-settings button of the shop toolbar.
                        if (functionsIds.IndexOf("1") >= 0)//角色设置
                        {
                            this.tsRoleFunctions.Enabled = true;
                        }
                        else
                        {
                            this.tsRoleFunctions.Enabled = false;
                        }
                        // Standalone "4" controls shop settings, using the same whole-number match
                        // as elsewhere.
                        if (System.Text.RegularExpressions.Regex.IsMatch(functionsIds, @"(?<!\d)4(?!\d)"))//网店设置
                        {
                            this.tsShopSetting.Enabled = true;
                        }
                        else
                        {
                            this.tsShopSetting.Enabled = false;
                        }
                        // "6" controls both the stock button and MainUCL's stock module.
                        if (functionsIds.IndexOf("6") >= 0)//进销存
                        {
                            this.tsStock.Enabled = true;
                            MainUCL.GetMainUCL().SetStock(true);
                        }
                        else
                        {
                            this.tsStock.Enabled = false;
                            MainUCL.GetMainUCL().SetStock(false);
                        }
                    }
                }
            else
            {
                this.tsMainStock.Visible = true;
                this.tsMain.Visible = false;
                if (roleEntity != null)
                {
                    functionsIds = roleEntity.GetString("functionsIds");

                        // In stock mode, "1" controls the stock toolbar's role-settings button.
                        if (functionsIds.IndexOf("1") >= 0)//角色设置
                        {
                            this.tsRoleFunctions1.Enabled = true;
                        }
                        else
                        {
                            this.tsRoleFunctions1.Enabled = false;
                        }
                        // In stock mode, "3" decides whether the user may go back to shop
                        // management.
                        if (functionsIds.IndexOf("3") >= 0)//返回网店管理
                        {
                            this.tsRollbackShop.Enabled = true;
                            MainUCL.GetMainUCL().SetShop(true);
                        }
                        else
                        {
                            this.tsRollbackShop.Enabled = false;
                            MainUCL.GetMainUCL().SetShop(false);
                        }
                        // Standalone "4" controls the stock toolbar's shop-settings button.
                        if (System.Text.RegularExpressions.Regex.IsMatch(functionsIds, @"(?<!\d)4(?!\d)"))//网店设置
                        {
                            this.tsShopSetting1.Enabled = true;
                        }
                        else
                        {
                            this.tsShopSetting1.Enabled = false;
                        }
                }
            }
            // Rebuilds the shop toolbar's theme drop-down in both modes.
            this.initRole();
        }

        public void UpdateRole()
        {
            // Rebuilds the theme drop-down of whichever toolbar the stored mode shows.
            if (this.roleController.GetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true") == "true")
            {
                this.initRole();
            }
            else
            {
                this.initNetStock();
            }
        }

        /// <summary>
        /// 切换网店与进销存工具栏的显示，并按网店数量设置菜单是否可用
        /// </summary>
        public void ChangedToolStripVisible(bool isVisible)
        {
            // Same shop-count gating of menus as ChangeControlsEnableByShopCount, but it also
            // swaps the toolbars by isVisible and applies no role checks; tsMain items are not
            // touched here.
            int shopCount = this.mainUCL.GetShopCount();
            bool value = (shopCount > 0);
            foreach (ToolStripItem item in this.msMain.Items)
            {
                item.Enabled = value;
            }
            this.tsHelp.Enabled = true;
            this.tsFile.Enabled = true;
            this.tsUpdateData.Enabled = value;
            this.tsBackupData.Enabled = value;
            this.tsUploadProperty.Enabled = value;

            // The Data menu follows isVisible, so it is disabled in stock mode even when shops
            // exist.
            this.tsData.Enabled = isVisible;
            this.tsMain.Visible = isVisible;
            this.tsMainStock.Visible = !isVisible;

            // The New items follow the shop count, except New Shop, which stays enabled.
            foreach (ToolStripItem item in this.tsddbNew.DropDownItems)
            {
                item.Enabled = value;
            }
            this.tsNewShop.Enabled = true;
            this.tsUpGrade.Enabled = true;
            
            // The upgrade button is only ever made visible here, as in
            // ChangeControlsEnableByShopCount.
            bool flag = DataConvert.ToBoolean(presenter.GetUserConfig("Ezg", "Active", "IsOpen", "false"));
            if (flag)
            {
                this.tsUpGrade.Visible = true;
            }
        }

        #region 窗体函数

        /// <summary>
        /// 更新数据库结构
        /// </summary>
        private void UpdateDb()
        {
            // Errors are handled here and not rethrown, so MainForm_Load continues after a failed
            // schema update.
            try
            {
                NetShop.Common.DbOpeUtil.ExcDbUpdateSql();
            }
            catch (System.Exception ex)
            {
                // When the message carries the SqlServerCe upgrade-script error text past its
                // first character, a second updater is tried. If that one also fails, the original
                // exception, not the retry's, is logged and shown.
                if (ex.Message != null && ex.Message.IndexOf("执行SqlServerCe升级脚本时出现意外错误") > 0)
                {
                    try
                    {
                        NetShop.Common.DBUpdateUtil.ExcDbUpdateSql();
                    }
                    catch (System.Exception)
                    {
                        Log.WriteLog(ex);
                        NetShop.Common.SystemErrorForm form = new NetShop.Common.SystemErrorForm(ex);
                        form.ShowDialog(this);
                    }
                }
                else
                {
                    // Any other failure is logged and shown in the system error dialog, owned by
                    // this form.
                    Log.WriteLog(ex);
                    NetShop.Common.SystemErrorForm form = new NetShop.Common.SystemErrorForm(ex);
                    form.ShowDialog(this);
                }
               
            }
        }

        private void UpdateData()
        {
            // Runs modally, so load waits until the update dialog closes.
            DataUpdateForm updateForm = new DataUpdateForm();
            updateForm.ShowDialog(this);
        }

        private void UpdateBakupDate()
        {
            // Stamps today as the last backup date in the backup tool's config, in "yyyy-MM-dd"
            // form.
            AppConfig.SaveConfig(this.BakupdbConfig, "AppConfig", "Backup", "LastTime", DateTime.Today.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// //是否需要备份数据库
        /// </summary>
        /// <returns></returns>
        private bool NeedBakup()
        {
            // A missing or empty IsOpen setting counts as enabled.
            string needBakup = AppConfig.GetConfigInTime(this.BakupdbConfig, "AppConfig", "Backup", "IsOpen");
            if (string.IsNullOrEmpty(needBakup))
            {
                needBakup = "true";
            }
            return DataConvert.ToBoolean(needBakup);
        }

        private DateTime GetLastBackupDate()
        {
            // Read from the backup tool's config file, not from the client's settings.
            return DataConvert.ToDateTime(AppConfig.GetConfigInTime(this.BakupdbConfig, "AppConfig", "Backup", "LastTime"));
        }

        private int GetBackupInerval()
        {
            // Any value of zero or below falls back to a 3-day interval.
            int bakupDays = DataConvert.ToInt(AppConfig.GetConfigInTime(this.BakupdbConfig, "AppConfig", "Backup", "Days"));
            if (bakupDays <= 0)
            {
                bakupDays = 3;
            }
            return bakupDays;
        }

        /// <summary>
        /// 提示用户备份数据
        /// </summary>
        private void AlertBakupDb()
        {
            try
            {
                // On first use there is no backup history yet, so the date is stamped and the user
                // is not asked.
                if (this.firstUseApp)
                {
                    this.UpdateBakupDate();
                }
                else
                {
                    //判断是否需要备份数据，如果最近N天没有备份，则提示用户备份
                    if (this.NeedBakup())
                    {
                        DateTime lastDate = this.GetLastBackupDate();
                        int backupInteral = this.GetBackupInerval();
                        // Asks when the last backup plus the interval is today or earlier. With a
                        // 3-day interval and a last backup 3 days ago, AddDays gives today, so the
                        // prompt appears and shows 3 days.
                        if (lastDate.AddDays(backupInteral) <= DateTime.Today)
                        {
                            TimeSpan lastTime = DateTime.Today - lastDate;
                            DialogResult result = MessageBox.Show("您已经有" + lastTime.Days + "天没有备份数据了。您确认要现在备份数据吗？", "备份数据提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.OK)
                            {
                                // Starts the backup tool and does not wait for it.
                                AppUtil.StartProcess(Application.StartupPath, "NetShopBackupTool.exe");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is shown but does not stop the closing that called it.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("判断数据是否需要备份时出现异常", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 更新数据：下载店铺、商品、应用属性
        /// </summary>
        private void DownloadData()
        {
            // One shared dialog instance; the download is started before ShowDialog, and the modal
            // call blocks load until the dialog closes.
            UpdateDataForm updateDateForm = UpdateDataForm.GetSingleInstance();
            updateDateForm.DownloadOrUpdateBaseData();
            updateDateForm.ShowDialog(this);
        }

        /// <summary>
        /// 以安全线程方式 更新进度条
        /// </summary>
        /// <param name="curOpeInfo"></param>
        private void SetCurOpeInfoSafe(string curOpeInfo)
        {
            // Status text can be set from worker threads: off the UI thread the call is sent
            // through Invoke, which waits until the UI thread has applied it.
            if (this.InvokeRequired)
            {
                SetCurOpeInfoDel request = new SetCurOpeInfoDel(this.SetCurOpeInfo);
                this.Invoke(request, new object[] { curOpeInfo });
            }
            else
            {
                this.SetCurOpeInfo(curOpeInfo);
            }
        }

        private delegate void SetCurOpeInfoDel(string curOpeInfo);

        /// <summary>
        /// 设置当前操作
        /// </summary>
        /// <param name="curOpeInfo">当前操作的名称</param>
        public void SetCurOpeInfo(string curOpeInfo)
        {
            // Null or empty clears the label; otherwise a prefix is added, so "下载" shows as "
            // 当前操作：下载".
            if (string.IsNullOrEmpty(curOpeInfo))
            {
                this.tssCurOpeInfo.Text = "";
            }
            else
            {
                this.tssCurOpeInfo.Text = " 当前操作：" + curOpeInfo;
            }
        }

        private void StartupWatch()
        {
            // Starts the watcher executable from the application folder.
            AppUtil.StartProcess(Application.StartupPath, "NetShopWatch.exe");
        }

        /// <summary>
        /// 是否首次使用本系统
        /// </summary>
        private void FirstUseApp()
        {
            // A missing key reads as "true" and an empty value as "false"; the compare ignores
            // case and surrounding spaces.
            var val = this.presenter.GetUserConfig("AppConfig", "Basic", "FirstUse", "true");
            if (string.IsNullOrEmpty(val))
            {
                val = "false";
            }
            if (val.ToLower().Trim() == "true")
            {
                // The flag is written back as "false" so only the first launch counts, and the
                // backup clock starts from this first use.
                this.firstUseApp = true;
                this.presenter.SetUserConfig("AppConfig", "Basic", "FirstUse", "false");
                //首次使用软件：开始备份数据的时间从首次使用本系统开始
                this.UpdateBakupDate();
            }
            else
            {
                this.firstUseApp = false;
            }
        }

        #endregion

        #region 菜单事件
        private void tsConfigGuide_Click(object sender, EventArgs e)
        {
        }

        private void tsUpdateData_Click(object sender, EventArgs e)
        {
            try
            {
                // When the sync process is running it is killed first, after a confirm, and
                // restarted through OperateSynch after the download; cancelling does nothing. If
                // it is not running, only the download runs.
                if (AppUtil.IsProcessExist("NetShopSynch"))
                {
                    DialogResult result = MessageBox.Show("您确定要立即更新基础数据吗？", "基础数据更新提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.OK)
                    {
                        AppUtil.KillFirstProcessByName("NetShopSynch");
                        this.DownloadData();
                        CommonMethod.OperateSynch();
                    }
                }
                else
                {
                    this.DownloadData();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("基础数据更新失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsBackupData_Click(object sender, EventArgs e)
        {
            // Only one backup tool runs at a time: a running one is brought to the front,
            // otherwise a new one starts with the client executable name as its argument.
            Process[] oldProcess = Process.GetProcessesByName("NetShopBackupTool");
            if (oldProcess.Length <= 0)
            {
                AppUtil.StartProcess(Application.StartupPath, "NetShopBackupTool.exe", "NetShopClient.exe");
            }
            else
            {
                SendShowTopmostCmdToSycnProcess(oldProcess[0].Id);
            }            
        }

        private void SendShowTopmostCmdToSycnProcess(int processId)
        {
            // Sends a ShowTopmost command to the given process through the shared process command
            // channel.
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = ProcessSycnCmdEnum.ShowTopmost;
            cmd.CmdParms.Add("SHOW_TOPMOST", "SHOW_TOPMOST");
            ProcessSycnCmdSender.SendCmdToProcess(processId, cmd);
        }

        private void tsRestoreData_Click(object sender, EventArgs e)
        {
            // Same single-instance rule as backup; the restore tool's argument adds "|true" after
            // the client executable name.
            Process[] oldProcess = Process.GetProcessesByName("NetShopRestoreTool");
            if (oldProcess.Length <= 0)
            {
                AppUtil.StartProcess(Application.StartupPath, "NetShopRestoreTool.exe", "NetShopClient.exe|true");
            }
            else
            {
                SendShowTopmostCmdToSycnProcess(oldProcess[0].Id);
            }
        }

        private void tsReLogin_Click(object sender, EventArgs e)
        {
            // On Yes the program restarts as a fresh login: AllowTaobao is refreshed, helper
            // processes are killed, stored login data is deleted, and a new instance starts with
            // the "relogon" argument.
            DialogResult result = MessageBox.Show("您确定要切换到另外一个甩手掌柜用户吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                Renrafen.ApiClient.Service.GetUserShopListResponse response = Renrafen.ApiClient.Service.UserService.GetUserShopList(LoginOnLine.CurLoginUser.Sequence);
                this.controller.SetUserConfig("NetShopSynch", "Basic", "AllowTaobao", response.AllowTaobao);                
                // Set before Close so MainForm_FormClosing skips the close prompt that could
                // cancel the restart.
                this.isRestart = true;
                AppUtil.KillAllProcessByName("NetShopWatch");
                AppUtil.KillAllProcessByName("NetShopSynch");
                LoginOnLine.DeleteLoginInfo();
                this.Close();
                Application.Exit();
                // Application.Exit returns to this method after closing the forms, so the new
                // instance is still started by the lines below.
                Process process = new Process();
                process.StartInfo.FileName = Application.ExecutablePath;
                process.StartInfo.Arguments = "relogon";
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// 关闭应用程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsExit_Click(object sender, EventArgs e)
        {
            // Goes through MainForm_FormClosing, where the close prompt can still cancel the exit.
            this.Close();
        }

        /// <summary>
        /// Menu item with the same effect as the toolbar Upload button.
        /// </summary>
        private void tsUploadData_Click(object sender, EventArgs e)
        {
            this.tsbUpload_Click(sender, e);
        }

        /// <summary>
        /// Menu item with the same effect as the toolbar Download button.
        /// </summary>
        private void tsDownLoadData_Click(object sender, EventArgs e)
        {
            this.tsbDownload_Click(sender, e);
        }

        private void tsSynchData_Click(object sender, EventArgs e)
        {
            // Opens the sync tab by handing MainUCL a node that carries only the Synch operation
            // type.
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopOptType = NodeShopOptTypeEnum.Synch;
            this.mainUCL.ManualSelectTab(dto);
        }

        private void tsImportCsv_Click(object sender, EventArgs e)
        {
            this.ImportCsv();
        }

        private void tsExport_Click(object sender, EventArgs e)
        {
            // Intial must run before the dialog shows.
            ExportCSVForm form = new ExportCSVForm();
            form.Intial();
            form.ShowDialog(this);
        }

        private void tsImportOrder_Click(object sender, System.EventArgs e)
        {
            this.ImportOrderCsv();
        }

        private void tsTmp_Click(object sender, EventArgs e)
        {
            // The template form is opened with a null argument.
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(null);
            form.ShowDialog(this);
        }

        private void tsEMSQuery_Click(object sender, EventArgs e)
        {
            // Tool links come from AppConfig and open in the default browser, not inside the
            // client.
            string url = AppConfig.GetConfig("AppConfig", "NetToolUrl", "Ems");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsMobileLocationQuery_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "NetToolUrl", "MobileLocation");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the calculator, not only a missing file, shows the same
                // message.
                Process.Start("calc.exe");
            }
            catch
            {
                MessageBox.Show("您的操作系统找不到计算器程序文件", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsZipCode_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "NetToolUrl", "Zip");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsOptionSetting_Click(object sender, EventArgs e)
        {
            OptionSetting form = new OptionSetting();
            form.ShowDialog(this);
        }

        private void tsStockSetting_Click(object sender, EventArgs e)
        {
            // Shown without an owner, unlike most dialogs here.
            SystemSettingForm sf = new SystemSettingForm();
            sf.ShowDialog();
        }

        private void tsMenuHelpOnline_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "Login", "HelpOnline");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// The designer turns KeyPreview on, so the form sees these keys before the focused control
        /// does.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                MainUCL mainUCL = MainUCL.GetMainUCL();
                mainUCL.ShowSingleTab(SingleTabTypeEnum.Course, null);
            }
            // Escape leaves full screen only while IsFullScreen is set; otherwise it is ignored
            // here.
            if (e.KeyCode == Keys.Escape)
            {
                if (IsFullScreen)
                {
                    MainUCL mainUCL = MainUCL.GetMainUCL();
                    mainUCL.ExitFullScreen();
                }
            }
        }

        private void tsMenuFeedback_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "Login", "Feedback");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsMenuContactUs_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "Login", "ContactUs");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsMenuHome_Click(object sender, EventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "Login", "Site");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void tsAboat_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Adds the login sequence as secId, using "&amp;" when the URL already has a query. So
        /// "page?x=1" becomes "page?x=1&amp;secId=N" and "page" becomes "page?secId=N". The page
        /// opens in a new browser tab inside MainUCL, and any exception is shown.
        /// </summary>
        private void OpenPageRenrafenByAppconfig(string sectionGroup, string section, string configKey)
        {
            try
            {
                string url = AppConfig.GetConfig(sectionGroup, section, configKey);
                if (url.IndexOf("?") >= 0)
                {
                    url = url + "&secId=" + LoginOnLine.CurLoginUser.Sequence;
                }
                else
                {
                    url = url + "?secId=" + LoginOnLine.CurLoginUser.Sequence;
                }
                MainUCL mainUCL = MainUCL.GetMainUCL();
                mainUCL.CreateNewTabOfWebBrowser(url, false);
            }
            catch (System.Exception err)
            {
                MessageBox.Show("访问甩手掌柜失败," + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsNewPrdGride_Click(object sender, EventArgs e)
        {
            // Shared form instance; its shop selector is enabled before it opens.
            NewProduct_GrideForm form = NewProduct_GrideForm.GetNewProduct_GrideForm();
            form.cmbShopEnabled = true;
            form.ShowDialog(this);
            // After the dialog closes, if a product was added to a real shop, the view jumps to
            // that shop's product-add node; the upload balloon is shown either way.
            if (form.needShowBallon)
            {
                int shopId = form.NewPrdShopId;
                int sysId = form.NewPrdSysId;
                if (shopId != 0 && sysId != (int)SysInfoEnum.无)
                {
                    NodeInfoDTO dto = new NodeInfoDTO();
                    dto.ShopId = shopId;
                    dto.SysInfo = SysInfoGetter.GetSysInfo(sysId);
                    dto.ShopOptType = NodeShopOptTypeEnum.ProductAdd;
                    mainUCL.ManualSelectTab(dto);
                }
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }

        private void tsNewPrdSimple_Click(object sender, EventArgs e)
        {
            ProductOrPrdTmpForm form = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.ProductGroup);
            int shopId = 0;
            // The first shop in the list is preselected, and its sysId is kept in case the form's
            // shop is not found later.
            IList<Entity> shops = this.presenter.GetShopList();
            if (shops.Count > 0)
            {
                shopId = shops[0].GetInt("id");
            }
            int sysId = 0;

            foreach (Entity shop in shops)
            {
                if (shop.GetInt("id") == shopId)
                {
                    sysId = shop.GetInt("sysId");
                }
            }

            // The form can mark itself closed during construction; in that case no dialog is
            // shown.
            if (form.IsCloseForm)
            {
                return;
            }
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                shopId = form.ShopId;
                // The chosen shop's sysId is looked up in the list fetched before the dialog; if
                // the id is not in that list, the first shop's sysId stays.
                foreach (Entity shop in shops)
                {
                    if (shop.GetInt("id") == shopId)
                    {
                        sysId = shop.GetInt("sysId");
                    }
                }

                NodeInfoDTO dto = new NodeInfoDTO();
                dto.ShopId = form.ShopId;
                dto.SysInfo = SysInfoGetter.GetSysInfo(sysId);
                dto.ShopOptType = NodeShopOptTypeEnum.ProductAdd;
                this.mainUCL.ManualSelectTab(dto);

                form.ShowBalloonTip();
            }
        }

        private void tsNewPrdTmp_Click(object sender, EventArgs e)
        {
            string sysIds = string.Empty;
            var shops = presenter.GetShopList();
            foreach (var shop in shops)
            {
                // The concatenated ids only serve as a test for at least one shop that is not
                // ObdeVio; with no shops at all the same message is shown.
                if (shop.GetInt("sysId") != (int)SysInfoEnum.ObdeVio)
                {
                    sysIds = sysIds + shop.GetInt("sysId");
                }
            }
            if (!string.IsNullOrEmpty(sysIds))
            {
                ProductOrPrdTmpForm form = new ProductOrPrdTmpForm(true, ProductAndTmpTypeEnum.PrdTmpGroup);
                form.InitializeByShopId(0);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The shop list is fetched again after the dialog, so a shop added while it
                    // was open can be found.
                    IList<Entity> shops1 = presenter.GetShopList();
                    int shopId = form.ShopId;
                    int sysId = 0;
                    foreach (Entity shop in shops1)
                    {
                        if (shop.GetInt("id") == shopId)
                        {
                            sysId = shop.GetInt("sysId");
                        }
                    }
                    NodeInfoDTO dto = new NodeInfoDTO();
                    dto.ShopId = form.ShopId;
                    dto.SysInfo = SysInfoGetter.GetSysInfo(sysId);
                    dto.ShopOptType = NodeShopOptTypeEnum.PrdTmpSet;
                    this.mainUCL.ManualSelectTab(dto);
                }
            }
            else
            {
                MessageBox.Show("QQ网购不支持新建商品模版", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsNewStandPrd_Click(object sender, EventArgs e)
        {
        }

        private void tsNewDownloadTask_Click(object sender, EventArgs e)
        {
            // Opens the download task dialog modally.
            DownloadTaskForm downloadTaskForm = new DownloadTaskForm();
            downloadTaskForm.ShowDialog(this);
        }

        private void tsNewUploadTask_Click(object sender, EventArgs e)
        {
            UploadTaskForm form = new UploadTaskForm(true);
            // IsShowUpload is turned off before the dialog opens, while the toolbar Upload button
            // turns it on.
            form.Initail(null, 0);
            mainUCL.IsShowUpload = false;
            form.ShowDialog(this);
        }

        private void tsNewShop_Click(object sender, EventArgs e)
        {
            ShopDialog sd = new ShopDialog();
            sd.ShowDialog(this);
            // The download balloon is shown only when a shop was actually saved.
            if (sd.DialogResult == DialogResult.OK)
            {
                BalloonServer.ShowBalloonTip("download", "点击这里查看商品，订单的下载结果");
            }
        }

        /// <summary>
        /// 点击“下载”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDownload_Click(object sender, EventArgs e)
        {
            // Sync is started before the Receive tab opens; the tab icon comes from MainUCL's
            // image list by key.
            mainUCL.StartSynch();
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopOptType = NodeShopOptTypeEnum.Receive;
            dto.Image = mainUCL.GetImageByKey("树-下载.png");
            this.mainUCL.ManualSelectTab(dto);
        }

        /// <summary>
        /// 点击“上传”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpload_Click(object sender, EventArgs e)
        {
            // Same as Download, but it also sets IsShowUpload and opens the Upload tab.
            mainUCL.StartSynch();
            mainUCL.IsShowUpload = true;
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopOptType = NodeShopOptTypeEnum.Upload;
            dto.Image = mainUCL.GetImageByKey("树-上传.png");
            this.mainUCL.ManualSelectTab(dto);
        }

        private void tsImportPrd_Click(object sender, EventArgs e)
        {
            this.ImportCsv();
        }

        private void tsExportPrd_Click(object sender, EventArgs e)
        {

        }

        private void tsbPicSpaceImportExport_Click(object sender, EventArgs e)
        {
            // The setting defaults to "2"; only "1" opens the guide form, and any other value
            // opens the shop copy form. Either form shows the upload balloon on OK.
            string key = presenter.GetUserConfig("NetShopSynch", "sp_item", "MovePrd", "2");
            if (key.Trim() == "1")
            {
                GuideMovePrdForm form = new GuideMovePrdForm();
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里上传数据到网店");
                }
            }
            else
            {
                Tool.ShopCopy.Form.ShopCopyForm form = new Tool.ShopCopy.Form.ShopCopyForm();
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里上传数据到网店");
                }
            }
        }

        private void tsbPicSpaceImportExport_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void tsbMovePrdGride_Click(object sender, EventArgs e)
        {
            // Opens the shop copy form directly, without the setting check.
            Tool.ShopCopy.Form.ShopCopyForm form = new Tool.ShopCopy.Form.ShopCopyForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                BalloonServer.ShowBalloonTip("upload", "点击这里上传数据到网店");
            }
        }

        private void tsbMovePrdClassic_Click(object sender, EventArgs e)
        {
            // Opens the guide form directly, without the setting check.
            GuideMovePrdForm form = new GuideMovePrdForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                BalloonServer.ShowBalloonTip("upload", "点击这里上传数据到网店");
            }
        }

        private void tsbShopDoctor_Click(object sender, EventArgs e)
        {
            // Non-modal window: an existing one is shown, restored from minimized and brought to
            // the front.
            bool isNew = false;
            this.shopDoctorForm = ShopDoctorForm.GetShopDoctorForm(ref isNew);
            this.shopDoctorForm.Show();
            this.shopDoctorForm.WindowState = FormWindowState.Normal;
            this.shopDoctorForm.Activate();
            this.shopDoctorForm.FormClosed += new FormClosedEventHandler(shopDoctorFrom_FormClosed);
        }

        private void shopDoctorFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The balloon depends on the form's static flag, not on this instance.
            this.shopDoctorForm = sender as ShopDoctorForm;
            if (ShopDoctorForm.needShowBalloon)
            {
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }

        private void tsbPicSpace_Click(object sender, EventArgs e)
        {
            MainUCL mainUCL = MainUCL.GetMainUCL();
            // Appends the login sequence unless the URL already has it, in either case, after "?"
            // or "&". Trailing slashes are trimmed first, so "host/space/" becomes
            // "host/space?loginSequence=N".
            string url = AppConfig.GetConfig("AppConfig", "SvrUrl", "PhotoSpaceManager");
            if (url.IndexOf("?loginSequence=", System.StringComparison.OrdinalIgnoreCase) < 0 && url.IndexOf("&loginSequence=", System.StringComparison.OrdinalIgnoreCase) < 0)
            {
                url = url.TrimEnd('/');
                if (url.IndexOf("?") >= 0)
                {
                    url = url + "&loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                }
                else
                {
                    url = url + "?loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                }
            }

            mainUCL.CreateNewTabOfWebBrowser(url);
        }

        /// <summary>
        /// 流量统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTrafficStatistics_Click(object sender, EventArgs e)
        {
            MainUCL mainUCL = MainUCL.GetMainUCL();
            // Same URL building as tsbPicSpace_Click, using the VisitPreview setting.
            string url = AppConfig.GetConfig("AppConfig", "SvrUrl", "VisitPreview");
            if (url.IndexOf("?loginSequence=", System.StringComparison.OrdinalIgnoreCase) < 0 && url.IndexOf("&loginSequence=", System.StringComparison.OrdinalIgnoreCase) < 0)
            {
                url = url.TrimEnd('/');
                if (url.IndexOf("?") >= 0)
                {
                    url = url + "&loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                }
                else
                {
                    url = url + "?loginSequence=" + LoginOnLine.CurLoginUser.Sequence;
                }
            }

            mainUCL.CreateNewTabOfWebBrowser(url);
        }

        private void tsLogisticsTmp_Click(object sender, EventArgs e)
        {
            new EntityCustom().FindDtBySql("select * from sys_shipTemplate");
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(null);
            new EntityCustom().FindDtBySql("select * from sys_shipTemplate");
            form.ShowDialog(this);
        }

        private void tsSysSetting_Click(object sender, EventArgs e)
        {
            // Same dialog as the Tools menu's system settings item.
            OptionSetting form = new OptionSetting();
            form.ShowDialog(this);
        }

        private void tsStocksSetting_Click(object sender, EventArgs e)
        {
            // Same dialog as the Tools menu's stock settings item, also shown without an owner.
            SystemSettingForm sf = new SystemSettingForm();
            sf.ShowDialog();
        }

        private void tsmDeliveryTmpSet_Click(object sender, EventArgs e)
        {
            // The delivery template form is opened with a null argument, as the express template
            // form is.
            DelivertyTemplateForm form = new DelivertyTemplateForm(null);
            form.ShowDialog(this);
        }

        private void tsbGuide_Click(object sender, EventArgs e)
        {
        }

        private void tsbHome_Click(object sender, EventArgs e)
        {
            // Shows MainUCL's single start-page tab.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.ShowSingleTab(SingleTabTypeEnum.StartPage, null);
        }
        #endregion

        #region 导入csv商品

        private void ImportCsv()
        {
            // After the modal import, the upload balloon appears only when at least one product
            // was imported; the shop and product lists are refreshed even when none was.
            ImportCsvForm form = new ImportCsvForm();         
            form.ShowDialog(this);

            int successCount = form.SuccessCount;
            if (successCount > 0)
            {
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
            form.RefreshShopIndexAndProductList();//刷新导入后的网店和商品的列表
           
        }

        /// <summary>
        /// 导入订单
        /// </summary>
        private void ImportOrderCsv()
        {
            // The import starts from the shop selected in the left tree; the tree is rebuilt after
            // the dialog whatever the result.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            ImportOrderCSVForm form = new ImportOrderCSVForm(mainUCL.leftSpine.shopId);          
            form.ShowDialog(this);
            int successCount = form.SuccessCount;
            mainUCL.InitializeTreeView();
        }

        #endregion

        /// <summary>
        /// Pending operation records are uploaded on the UI thread before any prompt, so closing
        /// waits for those server calls.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                UploadUserOperateRecord(null);
                // Restart paths skip the checks, so the prompt cannot cancel them.
                if (!this.isRestart)
                {
                    this.CheckCloseApplication(e);
                }
            }
            catch (System.Exception ex)
            {
                // A failure is shown but does not cancel the close.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("应用程序关闭时出现异常。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CheckCloseApplication(FormClosingEventArgs e)
        {
            // While the updater process runs, the close goes ahead with no prompt, no login
            // cleanup and no backup prompt.
            Process[] process = Process.GetProcessesByName("UpdateApp");
            if (process.Length > 0)
            {
                return;
            }
            BaseController presenter = new BaseController();
            string reminderExist = presenter.GetUserConfig("AppConfig", "Login", "ReminderExist", "true");
            // The prompt defaults to on. Any result other than OK cancels the close, and the early
            // return also skips the login cleanup below.
            if (reminderExist == "true")
            {
                ClosePromptForm form = new ClosePromptForm();
                DialogResult result = form.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Login data is handled only after the user has confirmed the close.
            LoginOnLine.DeleteOrUpdateLoginInfo();

            this.AlertBakupDb();
            // Helper processes are killed only when ExitAsClient is true: the first watcher
            // process and every sync process.
            string isExit = presenter.GetUserConfig("NetShopSynch", "Basic", "ExitAsClient", "false");
            if (DataConvert.ToBoolean(isExit))
            {
                AppUtil.KillFirstProcessByName("NetShopWatch");
                AppUtil.KillAllProcessByName("NetShopSynch");
            }
        }
        #region 右边工具栏

        /// <summary>
        /// 点击 新手教程 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCourse_Click(object sender, EventArgs e)
        {
            // Shows MainUCL's single tutorial tab.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.ShowSingleTab(SingleTabTypeEnum.Course, null);
        }

        /// <summary>
        /// 点击 问题反馈 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbQuestion_Click(object sender, EventArgs e)
        {
            //--获取系统信息
            //--IE版本
            int ieVersion = NetShopEngine.HtmlUtil.GetIEVersion();

            //--内存信息
            SystemInfo systemInfo = new SystemInfo();
            // Memory, OS and CPU details are turned into labelled query parameters for the
            // feedback tab; Chinese labels are percent-encoded with UrlEncode, while plain ASCII
            // values are added unencoded.
            double totalPhys = 0;
            double totalVirtual = 0;
            double availablePhys = 0;
            double availableVirtual = 0;
            systemInfo.GetMemoryInfo(ref totalPhys, ref availablePhys,
                ref totalVirtual, ref availableVirtual);

            //--操作系统信息
            string operatingSystemName =systemInfo.GetOpertatingSystemName();

            //--CPU信息
            int mhz = 0;
            int cpuNameNum = 0;
            int cpuNum = 0;
            systemInfo.GetCpuInfo(ref mhz, ref cpuNameNum, ref cpuNum);


            Dictionary<string, string> paramDic = new Dictionary<string, string>();
            // Version 6 and below share one label; newer versions are sent as "IE" plus the
            // number, so 8 gives "IE8".
            if (ieVersion <= 6)
            {
                paramDic.Add("IEVersion", UrlEncode("IE6及以下"));
            }
            else
            {
                paramDic.Add("IEVersion", "IE" + ieVersion);
            }

            // totalPhys is bucketed against 1, 2 and 3 to match the labels; 1.5 falls in the
            // "1-2G(含2G)" bucket.
            if (totalPhys <= 1)
            {
                paramDic.Add("Mem", UrlEncode("1G以内(含1G)"));
            }
            else if (totalPhys <= 2 && totalPhys > 1)
            {
                paramDic.Add("Mem", UrlEncode("1-2G(含2G)"));
            }
            else if (totalPhys <= 3 && totalPhys > 2)
            {
                paramDic.Add("Mem", UrlEncode("2-3G(含3G)"));
            }
            else
            {
                paramDic.Add("Mem", UrlEncode("3G以上"));
            }

            // Checked in order: XP, then Vista (both ignoring case), then "7", then "2003". A name
            // matching none of them adds no SysName parameter.
            if (operatingSystemName.IndexOf("XP", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                paramDic.Add("SysName", "WinXp");
            }
            else if (operatingSystemName.IndexOf("Vista", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                paramDic.Add("SysName", "Vista");
            }
            else if (operatingSystemName.IndexOf("7") >= 0)
            {
                paramDic.Add("SysName", "Win7");
            }
            else if (operatingSystemName.IndexOf("2003") >= 0)
            {
                paramDic.Add("SysName", "Win2003");
            }

            // Clock speed is bucketed at 1000 and 2000 MHz, so 1800 gives the "2G以内" label.
            if (mhz <= 1000)
            {
                paramDic.Add("Cpu", UrlEncode("1G以内"));
            }
            else if (mhz <= 2000)
            {
                paramDic.Add("Cpu", UrlEncode("2G以内"));
            }
            else
            {
                paramDic.Add("Cpu", UrlEncode("2G以上"));
            }

            // The parameters go to the Question tab, which builds its page from them.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.ShowSingleTab(SingleTabTypeEnum.Question, paramDic);
            
        }
        /// <summary>
        /// 转义为UTF8 URL编码格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string UrlEncode(string str)
        {
            // Each UTF-8 byte, ASCII letters included, becomes "%" plus the byte in lowercase
            // hexadecimal; "G" becomes "%47", and a CJK character gives three escapes.
            StringBuilder sb = new StringBuilder();
            byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < byStr.Length; i++)
            {
                sb.Append(@"%" + Convert.ToString(byStr[i], 16));
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Called through MainUCL's FullScreenEvent: it records the state for the Escape key, hides
        /// the status strip in full screen, and tells MainUCL the switch is done.
        /// </summary>
        public void FullScreen(bool isFullScreen)
        {
            this.IsFullScreen = isFullScreen;
            if (isFullScreen)
            {
                this.statusStrip1.Visible = false;
            }
            else
            {
                this.statusStrip1.Visible = true;
            }
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.SetFullScreenChangeOver(true);
        }

        private void tsCatchProduct_Click(object sender, EventArgs e)
        {
            // If the user chose not to see the selector again, the stored choice of
            // IsCatchFromRenrafen is used directly; that value must be exactly "true" to pick the
            // in-client form.
            string key = new BaseController().GetUserConfig("NetShopSynch", "Basic", "RenrafenCatchDialog");
            //等于true,表示用户勾选过不再显示,直接执行
            if (key.Equals("true", StringComparison.CurrentCultureIgnoreCase))
            {
                //是否从甩手掌柜打开,默认false，表示从店铺打开
                string ckey = new BaseController().GetUserConfig("NetShopSynch", "Basic", "IsCatchFromRenrafen");
                ShowByBool(ckey.Equals("true"));
                return;
            }
            // Otherwise the selector is shown; cancelling does nothing, and OK uses its checkbox.
            using (ShowCatchSelector test = new ShowCatchSelector())
            {
                if (test.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ShowByBool(test.FromRenrafen.Checked);
            }
        }

        void ShowByBool(bool flag)
        {
            // True opens the product capture form modally, and any failure is logged and shown.
            if (flag)
            {
                try
                {
                    //弹出抓取商品窗体
                    SpecificDownloadUrlForm urlForm = new SpecificDownloadUrlForm();
                    urlForm.ShowDialog(this);
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "弹出抓取商品窗体失败");
                    MessageBox.Show("弹出抓取商品窗体失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // False starts an executable from the application folder with the user name, the
                // encrypted login sequence and "SNATCH" as arguments, then records the use. This
                // relies on the RijndaelCrypt key and IV set in MainForm_Load.
                Process process = new Process();
                process.StartInfo.FileName = Application.StartupPath + @"\RenrafenOnlineSetup.exe";
                process.StartInfo.Arguments = LoginOnLine.CurLoginUser.UserName + " " + RijndaelCrypt.EncryptTo(LoginOnLine.CurLoginUser.Sequence) + " SNATCH";
                process.StartInfo.UseShellExecute = true;
                process.Start();
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.RenrafenOnlineUse, string.Empty);
            }
        }

        private void OpenLinkToRenrafen()
        {
            try
            {
                // An empty setting falls back to a fixed address; the page opens in the default
                // browser.
                string url = AppConfig.GetConfig("AppConfig", "Url", "LinkToRenrafen");
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://www.vendor-club.example";
                }
                UrlUtil.OpenUrlUseDefaultBrowser(url);
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and a fixed tip is shown.
                Log.WriteLog(ex);
                string tip = "启动QQ失败，请确认您已经安装了QQ程序。";
                MessageBox.Show(tip, "甩手掌柜提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        /// <summary>
        /// 点击 联系我们 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbOnlineQQ_Click(object sender, EventArgs e)
        {
            // Toolbar button with the same effect as tsbOnlineQQ1_Click.
            this.OpenLinkToRenrafen();
        }

        private void tssWebinfo_Click(object sender, EventArgs e)
        {
            // The address is fixed in code, not read from AppConfig like the other site links.
            string url = "http://www.vendor-site.example";
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }


        #endregion




        /// <summary>
        /// Click handler of tsRollbackShop: MainUCL switches back to shop management, using the
        /// sender for its own handling.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.mainUCL.ClickShop(sender, e);
        }

        /// <summary>
        /// When a payment step is needed, NeedPayIntermediate returns true and the switch to stock
        /// mode does not happen; otherwise MainUCL makes the switch.
        /// </summary>
        private void tsStock_Click(object sender, EventArgs e)
        {
            bool showForm = true;
            showForm = NetShop.OperateUtil.ChargeController.NeedPayIntermediate();
            if (showForm)
            {
                return;
            }

            this.mainUCL.ClickStock(sender, e);
        }

        private void tsStockStartPage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 订单管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbOrder_Click(object sender, EventArgs e)
        {
            // Each stock toolbar handler builds a fresh StockShop node with its stock type, tab
            // title and icon. CreateNewOrUpdateTab then keeps one tab per stock type.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.OrderSearch;
            nodeInfoDTO.ShopSortName = "订单查看";
            nodeInfoDTO.Image = Properties.Resources.标题_订单;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 供应商管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbProvider_Click(object sender, EventArgs e)
        {
            // Supplier management tab; reopening it reuses the existing tab.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.ProviderManage;
            nodeInfoDTO.ShopSortName = "供应商管理";
            nodeInfoDTO.Image = Properties.Resources.标题_供应商;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 客户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEmployer_Click(object sender, EventArgs e)
        {
            // Customer tab, matched by the CustomerManage stock type.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.CustomerManage;
            nodeInfoDTO.ShopSortName = "客户信息";
            nodeInfoDTO.Image = Properties.Resources.标题_客户;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        private void tsbStock_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 库存同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpdateStock_Click(object sender, EventArgs e)
        {
            // Stock sync tab; it shares the stock icon with the stock search tab.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockSynch;
            nodeInfoDTO.ShopSortName = "库存同步";
            nodeInfoDTO.Image = Properties.Resources.标题_库存;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 退货入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSaleIn_Click(object sender, EventArgs e)
        {
            // Sales return tab; it uses the same return icon as purchase returns.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SalesReturn;
            nodeInfoDTO.ShopSortName = "销售退货入库";
            nodeInfoDTO.Image = Properties.Resources.标题_退货;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 销售出库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSaleOut_Click(object sender, EventArgs e)
        {
            // Sales-out tab; its icon is the purchase-order resource.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SalesOut;
            nodeInfoDTO.ShopSortName = "销售出库";
            nodeInfoDTO.Image = Properties.Resources.标题_采购单;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 采购退货单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPurchaseOut_Click(object sender, EventArgs e)
        {
            // Purchase return tab, matched by the PurchaseReturns stock type.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.PurchaseReturns;
            nodeInfoDTO.ShopSortName = "采购退货单";
            nodeInfoDTO.Image = Properties.Resources.标题_退货;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 采购入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPurchaseIn_Click(object sender, EventArgs e)
        {
            // Purchase-in tab, matched by the PurchaseWarehousing stock type.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.PurchaseWarehousing;
            nodeInfoDTO.ShopSortName = "采购入库单";
            nodeInfoDTO.Image = Properties.Resources.标题_采购_入库;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        private void tsStockSearch_Click(object sender, EventArgs e)
        {
            // Stock search tab, matched by the StockSearch stock type.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.StockShop;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockSearch;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = Properties.Resources.标题_库存;
            this.CreateNewOrUpdateTab(this.nodeInfoDTO);
        }

        /// <summary>
        /// 没有相同的页签则新建，有相同的则更新后跳转过去
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void CreateNewOrUpdateTab(NodeInfoDTO nodeInfoDTO)
        {
            // Tabs are matched only by nodeStockTypeEnum. A match gets the new node as its Tag, is
            // selected and is refreshed through UpdateTab; no match creates a new tab. The tab
            // strip gets focus in both cases.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            FATabStripItem existFaTabStripItem = mainUCL.GetFaTabStripItemHasSameShopOptType(nodeInfoDTO.nodeStockTypeEnum);
            if (existFaTabStripItem == null)
            {
                mainUCL.CreateNewTab(nodeInfoDTO);
                mainUCL.faTabStrip.Focus();
            }
            else
            {
                existFaTabStripItem.Tag = nodeInfoDTO;
                mainUCL.faTabStrip.Focus();
                mainUCL.faTabStrip.SelectedItem = existFaTabStripItem;
                mainUCL.UpdateTab(existFaTabStripItem, nodeInfoDTO);
            }
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // Opens the tutorial tab, like tsbCourse_Click.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.ShowSingleTab(SingleTabTypeEnum.Course, null);
        }

        private void tsbOnlineQQ1_Click(object sender, EventArgs e)
        {
            // Same link as tsbOnlineQQ_Click.
            this.OpenLinkToRenrafen();
        }

        private void tsUploadProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only while the sync process is running; otherwise the click does nothing.
                if (AppUtil.IsProcessExist("NetShopSynch"))
                {
                    DialogResult result = MessageBox.Show("您确定重新下载商品属性吗？下载需花要很长时间", "商品属性更新提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.OK)
                    {
                        // The shared presenter is set up as the job for WaitExcFinishForm: its
                        // code, texts, a 0 to 100 progress bar that advances itself every 100 ms,
                        // and isBreak cleared so the job can run.
                        presenter.isBreak = false;                        
                        presenter.ExcCode = "UpdateProperty";
                        presenter.ExcText = "获取属性";
                        presenter.ExcName = "正在获取属性";
                        presenter.CurOpereateInfo = "正在获取属性，请稍候";
                        presenter.MaxProgress = 100;
                        presenter.AutoChangeProgerss = true;
                        presenter.TimerInterval = 100;
                        WaitExcFinishForm dlg = new WaitExcFinishForm(true);
                        object[] parms = { }; 
                        dlg.BeginExc(presenter, parms);
                        // The dialog leaves the result in its Tag; a null or empty result list
                        // sets isBreak on the shared presenter, and the flag stays set after this
                        // method returns.
                        ExcResult excRs = dlg.Tag as ExcResult;
                        if (excRs == null || excRs.ResultList == null || excRs.ResultList.Count < 1)
                        {
                            this.presenter.isBreak = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and shown.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("基础商品属性失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 角色功能设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsRoleFunctions_Click(object sender, EventArgs e)
        {
            // Opens the role functions dialog modally without an owner.
            RoleFunctionsForm form = new RoleFunctionsForm();
            form.ShowDialog();
        }

        /// <summary>
        /// 用户角色切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsNetShop_Click(object sender, EventArgs e)
        {     
            // Works like re-login, but the new instance also receives the chosen role:
            // ToolStripItem.ToString returns the item text, which initRole set to the role name,
            // so the role "进销存" gives "relogon|进销存".
            DialogResult result = MessageBox.Show("您确定要切换到另外一个主题吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                Renrafen.ApiClient.Service.GetUserShopListResponse response = Renrafen.ApiClient.Service.UserService.GetUserShopList(LoginOnLine.CurLoginUser.Sequence);
                this.controller.SetUserConfig("NetShopSynch", "Basic", "AllowTaobao", response.AllowTaobao);                
                // Set before Close so the close prompt cannot cancel the restart.
                this.isRestart = true;
                AppUtil.KillAllProcessByName("NetShopWatch");
                AppUtil.KillAllProcessByName("NetShopSynch");
                LoginOnLine.DeleteLoginInfo();
                this.Close();
                Application.Exit();
                Process process = new Process();
                process.StartInfo.FileName = Application.ExecutablePath;
                process.StartInfo.Arguments = "relogon" + "|" + sender.ToString();
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsUpdatePwd_Click(object sender, EventArgs e)
        {
            // The loop does not break, so if several roles are flagged "true" the last one wins;
            // with none flagged, an empty name is passed to the form.
            string roleName = string.Empty;
            DataTable allRoles = this.roleController.GetRoles();//获取所有角色
            foreach (DataRow dr in allRoles.Rows)
            {
                if (this.controller.GetUserConfig("NetShopClient", dr["roleName"].ToString(), dr["roleName"].ToString(), "false") == "true")
                {
                    roleName = dr["roleName"].ToString();
                }
            }
            RoleForm form = new RoleForm(roleName);
            form.ShowDialog();
        }

        /// <summary>
        /// 网店设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsShopSetting_Click(object sender, EventArgs e)
        {
            // Opens the shop settings dialog modally.
            ShopSetForm form = new ShopSetForm();
            form.ShowDialog();
        }

        /// <summary>
        /// 新建采购入库单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPruIn_Click(object sender, EventArgs e)
        {
            // The four new-document handlers pass 0 and an empty string to their forms and show
            // them modally.
            AddOrEditPurchaseCheckForm form = new AddOrEditPurchaseCheckForm(0, "");
            form.ShowDialog();
        }

        /// <summary>
        /// 新建采购退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPurOut_Click(object sender, EventArgs e)
        {
            // New purchase return, with the same arguments as the other new-document handlers.
            AddOrEditPurchaseReturnForm form = new AddOrEditPurchaseReturnForm(0, "");
            form.ShowDialog();
        }

        /// <summary>
        /// 新建销售出库单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSOut_Click(object sender, EventArgs e)
        {
            // New sales-out document, with the same arguments.
            AddOrEditSaleCheckForm form = new AddOrEditSaleCheckForm(0, "");
            form.ShowDialog();
        }

        /// <summary>
        /// 新建退货入库单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSIn_Click(object sender, EventArgs e)
        {
            // New sales return document, with the same arguments.
            AddOrEditSaleReturnForm form = new AddOrEditSaleReturnForm(0, "");
            form.ShowDialog();
        }

        /// <summary>
        /// 判断是否有网店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripDropDownButton4_Click(object sender, EventArgs e)
        {
            // Runs when the stock toolbar's New button is clicked: the download and upload task
            // items are enabled only when the local shop table has rows.
            DataTable dt = this.controller.GetShopDt();

            bool hasShop = dt.Rows.Count > 0;
            this.tsNewDownloadTask1.Enabled = hasShop;
            this.tsNewUploadTask1.Enabled = hasShop;
        }

        /// <summary>
        /// 合并账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsCombinUser_Click(object sender, EventArgs e)
        {
            // Opens the account binding dialog modally.
            UserForm form = new UserForm();
            form.ShowDialog();
        }

        private void tsmImportOrders_Click(object sender, EventArgs e)
        {
            // Menu item with the same effect as the toolbar's Import Orders item.
            this.ImportOrderCsv();
        }

        private void tsUpGrade_Click(object sender, EventArgs e)
        {
            // Same dialog as the upgrade prompt that MainForm_Load can show at startup.
            UpgradeUserForm upForm = new UpgradeUserForm();
            upForm.ShowDialog();
        }

    }
}
