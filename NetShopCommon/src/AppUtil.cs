/*
 * Static helpers for a WinForms client: raising Internet Explorer's per-server connection limits
 * in the registry, registering three in-process COM libraries beside the executable, reading and
 * selecting ComboBox items through ValueMember and DisplayMember, and finding, starting and
 * killing processes. Startup is two ordered calls. InitialApplication must run before the first
 * form is created; it hooks both unhandled-exception events and sets the service domains.
 * StartAppForm then initialises the engine factories and enters Application.Run. The non-UI
 * exception handler uploads reports through SendErrorInfo, which adds GetUserSystemInfo. The UI
 * handler uses exCacheList to show each distinct exception only once.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;

using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;

namespace NetShop.Common
{
    /// <summary>
    /// Every member is static and the only shared state is exCacheList, so the class is never
    /// instantiated to be used.
    /// </summary>
    public class AppUtil
    {
        /// <summary>
        /// 获取IE版本号
        /// </summary>
        /// <returns></returns>
        public static int GetIEVersion()
        {
            // Both SpeedupIE and NeedSpeedupIE branch on this value: 7 or lower uses the per-user
            // Internet Settings values, anything higher uses the machine-wide FeatureControl keys.
            return HtmlUtil.GetIEVersion();
        }

        /// <summary>
        /// 加速IE
        /// </summary>
        /// <param name="maxConnNum">三个最大并发数</param>
        /// <param name="errInfo">失败原因</param>
        /// <returns>是否成功</returns>
        public static bool SpeedupIE(int maxConnNum, out string errInfo)
        {
            // Only raises limits, never lowers them: with maxConnNum 10, a stored 2 becomes 10
            // while a stored 16 stays 16. Returns true on success; on false, errInfo holds a
            // message for the user.
            errInfo = null;
            try
            {
                int ieVer = GetIEVersion();
                string regSubKey = null;
                Microsoft.Win32.RegistryKey regKey = null;
                int regValue = 0;

                if (ieVer <= 7)
                {
                    regSubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
                    regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubKey, true);
                    if (regKey != null)
                    {
                        // The per-server limit and the HTTP 1.0 per-server limit are checked and
                        // raised independently, so one can change while the other is left alone.
                        regValue = DataConvert.ToInt(regKey.GetValue("MaxConnectionsPerServer"));
                        if (regValue < maxConnNum)
                        {
                            regKey.SetValue("MaxConnectionsPerServer", maxConnNum);
                        }
                        regValue = DataConvert.ToInt(regKey.GetValue("MaxConnectionsPer1_0Server"));
                        if (regValue < maxConnNum)
                        {
                            regKey.SetValue("MaxConnectionsPer1_0Server", maxConnNum);
                        }
                        // Changes are flushed before the handle closes; this branch reports
                        // success whenever the key opened, even if neither value needed raising.
                        regKey.Flush();
                        regKey.Close();
                        return true;
                    }
                }
                else
                {
                    // The FeatureControl parent is opened read-only under LocalMachine and only
                    // its two child keys are opened for writing; a denied write throws and lands
                    // in the catch below.
                    regSubKey = @"SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl";
                    regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regSubKey);
                    if (regKey != null)
                    {
                        // find records whether the main per-server key existed and alone decides
                        // the return value; the HTTP 1.0 key is raised when present, but its
                        // absence is not an error.
                        bool find = false;
                        Microsoft.Win32.RegistryKey subKey = regKey.OpenSubKey("FEATURE_MAXCONNECTIONSPERSERVER", true);
                        if (subKey != null)
                        {
                            regValue = DataConvert.ToInt(subKey.GetValue("explorer.exe"));
                            if (regValue < maxConnNum)
                            {
                                subKey.SetValue("explorer.exe", maxConnNum);
                            }
                            subKey.Flush();
                            subKey.Close();
                            find = true;
                        }
                        else
                        {
                            // errInfo is set here, but the HTTP 1.0 key is still processed before
                            // false is returned.
                            errInfo = "未找到相关注册表项";
                        }
                        subKey = regKey.OpenSubKey("FEATURE_MAXCONNECTIONSPER1_0SERVER", true);
                        if (subKey != null)
                        {
                            regValue = DataConvert.ToInt(subKey.GetValue("explorer.exe"));
                            if (regValue < maxConnNum)
                            {
                                subKey.SetValue("explorer.exe", maxConnNum);
                            }
                            subKey.Flush();
                            subKey.Close();
                        }
                        return find;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including a denied registry write, is shown to the user as a
                // need for administrator rights; the real message goes only to the log.
                errInfo = "请您以管理员身份运行本系统，再进行IE加速";
                Log.WriteLog("设置IE最大连接数失败," + ex.Message);
                return false;
            }

            // Reached only when the parent key for the chosen IE branch could not be opened.
            errInfo = "未找到相关注册表项";
            return false;
        }

        /// <summary>
        /// 判断是否要加速IE
        /// </summary>
        /// <param name="maxConnNum"></param>
        /// <returns></returns>
        public static bool NeedSpeedupIE(int maxConnNum)
        {
            // Opens keys read-only and looks only at the main per-server value, not the HTTP 1.0
            // one. Returns true only when the key opens and its value converts to less than
            // maxConnNum; any missing key yields false.
            int ieVer = GetIEVersion();
            if (ieVer <= 7)
            {
                string regSubKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubKey);
                if (regKey != null)
                {
                    int regValue = DataConvert.ToInt(regKey.GetValue("MaxConnectionsPerServer"));
                    if (regValue < maxConnNum)
                    {
                        return true;
                    }
                }
            }
            else
            {
                string regSubKey = @"SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl";
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regSubKey);
                if (regKey != null)
                {
                    Microsoft.Win32.RegistryKey subKey = regKey.OpenSubKey("FEATURE_MAXCONNECTIONSPERSERVER");
                    if (subKey != null)
                    {
                        int regValue = DataConvert.ToInt(subKey.GetValue("explorer.exe"));
                        if (regValue < maxConnNum)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the DLL exists on disk and the InprocServer32 key under HKCR has a
        /// default value naming an existing file. The registered path is not compared with
        /// fileName, so any existing server file counts. A null or empty fileName returns false.
        /// </summary>
        private static bool GetComRegisterState(string fileName, string regKeyName)
        {
            if (string.IsNullOrEmpty(fileName))
            {//参数错误
                return false;
            }

            if (File.Exists(fileName))
            {//文件存在
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(regKeyName);
                if (regKey != null)
                {//已被注册时，直接退出
                    // GetValue(null) reads the key's default value, which for InprocServer32 holds
                    // the server DLL path.
                    object val = regKey.GetValue(null);
                    if (val != null && File.Exists(val.ToString()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Registers one COM DLL from the application directory unless its CLSID is already
        /// registered, then checks the registry again. Any exception is swallowed and reported as
        /// false.
        /// </summary>
        private static bool RegisterCom(string comName, string CLSID)
        {//需指定关键固定值

            try
            {
                // comName is appended directly, so the directory value must end with a path
                // separator to form a valid path.
                string comFileFullName = AppConfig.CurrentDomainDirectory + comName;
                string comRegKeyName = string.Format(@"CLSID\{0}\InprocServer32", CLSID);

                //已被注册时，直接退出
                bool isRegistered = GetComRegisterState(comFileFullName, comRegKeyName);
                if (isRegistered)
                {//已被注册时，直接退出
                    return true;
                }

                //尝试注册
                Renrafen.CommonUtil.RegisterCom.Register(comFileFullName, "Daltetec", "甩手掌柜", "http://www.lantevex.example");
                // Waits half a second before the second registry check, which alone decides the
                // result.
                Thread.Sleep(500);

                //再次判断是否被注册
                return GetComRegisterState(comFileFullName, comRegKeyName);
            }
            catch
            {
            }

            return false;

        }

        /// <summary>
        /// Attempts all three registrations even after one fails, so a missing first DLL does not
        /// stop the others; returns true only if every one ends up registered.
        /// </summary>
        public static bool RegisterCom()
        {
            bool rs = true;
            try
            {
                //csExWBDLMan.dll
                if (!RegisterCom("csExWBDLMan.dll", "{A1FE23EF-03EF-4759-B021-668443C37A24}"))
                {
                    rs = false;
                }
                //grdes50.dll
                if (!RegisterCom("grdes50.dll", "{A53EA3F7-CFAE-49E9-A113-7A1211D762D7}"))
                {
                    rs = false;
                }
                //gregn50.dll
                if (!RegisterCom("gregn50.dll", "{CA1FA286-552A-4299-A3D8-89593ECCB553}"))
                {
                    rs = false;
                }
            }
            catch
            {
                return false;
            }
            return rs;
        }

        /// <summary>
        /// Always starts Internet Explorer by executable name with the URL as its argument, not the
        /// default browser; failures are logged and shown in a message box, never thrown.
        /// </summary>
        public static void OpenURL(string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo("IEXPLORE.EXE", url));
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "打开链接" + url + "失败");
                MessageBox.Show("打开链接" + url + "失败，请确保网络通畅并且IE浏览器可用");
            }
        }

        /// <summary>
        /// 设置下拉框为指定项(基于ValueMember)
        /// </summary>
        /// <param name="cob"></param>
        /// <param name="itemValue"></param>
        public static void SelectCobItem(ComboBox cob, string itemValue)
        {
            // Compares each item's ValueMember value as a string and selects the first hit; a null
            // itemValue matches only an item whose value is null. Example: items with values 1, 2,
            // 3 and itemValue "2" select index 1, while "7" clears the selection.
            if (cob == null)
            {
                return;
            }

            for (int i = 0; i < cob.Items.Count; i++)
            {
                object item = cob.Items[i];
                object objValue = null;
                if (item is DataRowView)
                {
                    // Rows bound from a DataTable arrive as DataRowView and are read by column
                    // name; any other item must have a property named by ValueMember, read through
                    // reflection, and InvokeMember throws when it is missing.
                    objValue = ((DataRowView)item)[cob.ValueMember];//取出值
                }
                else
                {
                    objValue = item.GetType().InvokeMember(cob.ValueMember, System.Reflection.BindingFlags.GetProperty, null, item, null);//取出值
                }

                if (objValue == null && itemValue == null)
                {//都为空
                    cob.SelectedIndex = i;
                    return;
                }
                else if (objValue != null && itemValue != null)
                {//都不为空
                    if (objValue.ToString() == itemValue)
                    {
                        cob.SelectedIndex = i;
                        return;
                    }
                }
            }
            // No item matched, so the selection is cleared instead of being left on the previous
            // item.
            cob.SelectedIndex = -1;
        }


        /// <summary>
        /// 基于ValueMember来获取指定值的名称
        /// </summary>
        /// <param name="cob"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetCobItemNameByValue(ComboBox cob, string value)
        {
            // Returns the DisplayMember text of the first item whose ValueMember value equals
            // value, or null when the combo, either member name, a match or the display value is
            // missing.
            if (cob == null)
            {
                return null;
            }

            if (cob.DisplayMember == null || cob.DisplayMember.Trim().Length <= 0)
            {
                return null;
            }

            if (cob.ValueMember == null || cob.ValueMember.Trim().Length <= 0)
            {
                return null;
            }

            foreach (object item in cob.Items)
            {
                object itemValue = null;
                //取得值
                if (item is DataRowView)
                {
                    itemValue = ((DataRowView)item)[cob.ValueMember];//取出值
                }
                else
                {
                    itemValue = item.GetType().InvokeMember(cob.ValueMember, System.Reflection.BindingFlags.GetProperty, null, item, null);//取出值
                }

                // A null value matches only a null item value; otherwise the item value's ToString
                // is compared ordinally with value.
                if ((value == null && itemValue == null) || (itemValue != null && itemValue.ToString() == value))
                {//相等时，返回Name
                    object itemName = null;
                    if (item is DataRowView)
                    {
                        itemName = ((DataRowView)item)[cob.DisplayMember];
                    }
                    else
                    {
                        itemName = item.GetType().InvokeMember(cob.DisplayMember, System.Reflection.BindingFlags.GetProperty, null, item, null);
                    }
                    if (itemName != null)
                    {
                        return itemName.ToString();
                    }
                    // A match whose display value is null returns null at once; later items are
                    // not searched.
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取当前选中值的名称(基于DisplayMember)
        /// </summary>
        /// <param name="cob"></param>
        /// <returns></returns>
        public static string GetCobSelectedItemName(ComboBox cob)
        {
            // Null comes back for no combo, no selection, a blank DisplayMember or a null display
            // value, so callers cannot tell these cases apart.
            if (cob == null)
            {
                return null;
            }

            object item = cob.SelectedItem;
            if (item == null)
            {
                return null;
            }

            object itemValue = null;
            if (cob.DisplayMember == null || cob.DisplayMember.Trim().Length <= 0)
            {
                return null;
            }
            // Same DataRowView-or-reflection read as SelectCobItem, using DisplayMember.
            if (item is DataRowView)
            {
                itemValue = ((DataRowView)item)[cob.DisplayMember];
            }
            else
            {
                itemValue = item.GetType().InvokeMember(cob.DisplayMember, System.Reflection.BindingFlags.GetProperty, null, item, null);
            }

            if (itemValue == null)
            {
                return null;
            }
            return itemValue.ToString();
        }

        /// <summary>
        /// 获取当前选中值的名称(基于ValueMember)
        /// </summary>
        /// <param name="cob"></param>
        /// <returns></returns>
        public static string GetCobSelectedItemValue(ComboBox cob)
        {
            // Same shape as GetCobSelectedItemName but reads ValueMember, so a numeric key of 5
            // comes back as "5".
            if (cob == null)
            {
                return null;
            }

            object item = cob.SelectedItem;
            if (item == null)
            {
                return null;
            }

            object itemValue = null;
            if (cob.ValueMember == null || cob.ValueMember.Trim().Length <= 0)
            {
                return null;
            }
            if (item is DataRowView)
            {
                itemValue = ((DataRowView)item)[cob.ValueMember];
            }
            else
            {
                itemValue = item.GetType().InvokeMember(cob.ValueMember, System.Reflection.BindingFlags.GetProperty, null, item, null);
            }

            if (itemValue == null)
            {
                return null;
            }
            return itemValue.ToString();
        }

        /// <summary>
        /// 判断进程是否存在
        /// </summary>
        /// <param name="processId">进程Id</param>
        /// <returns></returns>
        public static bool IsProcessExist(int processId)
        {
            // GetProcessById throws when no process has the id, and the empty catch turns that
            // into false; the exception, not a null return, is what signals absence.
            bool isExist = false;
            try
            {
                Process process = Process.GetProcessById(processId);
                if (process != null)
                {
                    isExist = true;
                }
            }
            catch
            {
            }
            return isExist;
        }

        /// <summary>
        /// 判断进程是否存在
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public static bool IsProcessExist(string processName)
        {
            // True when the lookup returns at least one process with that name.
            Process[] processArr = ProcessUtil.GetProcessesByName(processName);
            if (processArr.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="startupPath"></param>
        /// <param name="fileName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public static Process StartProcess(string startupPath, string fileName, string arguments)
        {
            // Returns null when starting fails, after logging the exception, so callers must check
            // the result. WorkingDirectory becomes the started program's current directory.
            Process process = null;
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WorkingDirectory = startupPath;
                psi.FileName = fileName;
                psi.Arguments = arguments;
                process = Process.Start(psi);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return process;
        }

        /// <summary>
        /// Same as the three-argument overload, without arguments.
        /// </summary>
        public static Process StartProcess(string startupPath, string fileName)
        {
            Process process = null;
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WorkingDirectory = startupPath;
                psi.FileName = fileName;
                process = Process.Start(psi);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return process;
        }

        /// <summary>
        /// 杀死指定进程
        /// </summary>
        /// <param name="processName"></param>
        public static void KillFirstProcessByName(string processName)
        {
            // Kills only the first match in the order the lookup returns; other instances keep
            // running. Exceptions from Kill are not caught here.
            Process[] processArr = ProcessUtil.GetProcessesByName(processName);
            if (processArr != null && processArr.Length > 0)
            {
                processArr[0].Kill();
            }
        }

        public static void KillProcessById(int processId)
        {
            // GetProcessById throws when the id is not running, and unlike IsProcessExist this
            // exception reaches the caller.
            Process process = Process.GetProcessById(processId);
            if (process != null)
            {
                process.Kill();
            }
        }

        /// <summary>
        /// 杀死所有进程
        /// </summary>
        /// <param name="processName"></param>
        public static void KillAllProcessByName(string processName)
        {
            // Kills every match in order; an exception from one Kill ends the loop and reaches the
            // caller, leaving the remaining processes running.
            Process[] processArr = ProcessUtil.GetProcessesByName(processName);
            if (processArr != null && processArr.Length > 0)
            {
                for (int i = 0; i < processArr.Length; i++)
                {
                    processArr[i].Kill();
                }
            }
        }

        /// <summary>
        /// Every UI-thread exception handled so far; Application_ThreadException skips a new one
        /// whose message and stack trace equal a cached entry. Entries are only ever added, so the
        /// list grows for the life of the process.
        /// </summary>
        private static IList<Exception> exCacheList = new List<Exception>();

        /// <summary>
        /// 初始化应用程序Application.Run()前调用
        /// </summary>
        public static void InitialApplication()
        {
            // Must run before the first window exists: SetUnhandledExceptionMode and
            // SetCompatibleTextRenderingDefault both throw once a window has been created.
            // CatchException routes UI-thread exceptions to Application_ThreadException instead of
            // ending the application.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Exceptions on other threads reach CurrentDomain_UnhandledException, which can log
            // and report them but cannot keep the process alive.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // The three API client domains come from the SvrUrl section of the configuration and
            // are set before any of those services is called.
            Renrafen.ApiClient.Service.UserService.Domain = AppConfig.GetConfig("AppConfig", "SvrUrl", "UserService");
            Renrafen.ApiClient.SortMapping.SortMappingService.Domain = AppConfig.GetConfig("AppConfig", "SvrUrl", "Sop");
            Renrafen.ApiClient.Upgrade.UpgradeService.Domain = AppConfig.GetConfig("AppConfig", "SvrUrl", "UpgradeService");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>
        /// 调用Application.Run()前主动调用
        /// </summary>
        /// <param name="startForm"></param>
        public static void StartAppForm(Form startForm)
        {
            // Engine and client factories are initialised with the start form before the message
            // loop starts.
            BaseEngine.Initial(new NetShop.OperateUtil.DataOperateFactory(), new UploaderFactory(), new GatherFactory());
            TopContextFactory.Initial(startForm);
            TopContextFactory.Initial(startForm);
            RalsaVelTokenFactory.Initial(startForm);
            NetShop.OperateUtil.Pinju.PinjuClientFactory.Initial(startForm);
            NetShop.OperateUtil.ObdeVio.QQTokenGetter.Initial(startForm);

            // Raises the process-wide outgoing HTTP connection limit to at least 50; a higher
            // existing value is kept.
            if (System.Net.ServicePointManager.DefaultConnectionLimit < 50)
            {//避免和微店库存更新请求冲突，并发连接数最少50
                System.Net.ServicePointManager.DefaultConnectionLimit = 50;
            }

            DBUpdateUtil.ExcDbUpdateSql();
            WebBrowserDisposer.StartWebBrowserDisposer();
            // Blocks on the calling thread until startForm closes.
            Application.Run(startForm);
        }

        /// <summary>
        /// Handles exceptions from non-UI threads. A thrown object that is not an Exception is
        /// logged and uploaded as text. A BaseException is reported through its inner exception
        /// when it has one. ThreadAbortException is ignored.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = e.ExceptionObject as Exception;
                if (ex == null)
                {//未捕获到异常
                    if (e.ExceptionObject != null)
                    {
                        Log.WriteLog("未处理非UI异常，" + e.ExceptionObject.ToString());
                        SendErrorInfo(null, "未处理非UI异常，" + e.ExceptionObject.ToString());
                    }
                    else
                    {
                        // A null exception object is only logged; SendErrorInfo is not called for
                        // it.
                        Log.WriteLog("出现未知未处理非UI异常");
                    }
                }
                else if (ex is BaseException)
                {
                    if (ex.InnerException == null)
                    {
                        Log.ErrorHandler("未处理非UI自定义异常:", ex);
                        SendErrorInfo(ex, "未处理非UI异常");
                    }
                    else
                    {
                        Log.ErrorHandler("未处理非UI自定义异常:", ex.InnerException);
                        SendErrorInfo(ex.InnerException, "未处理非UI自定义异常");
                    }
                }
                else if (!(ex is ThreadAbortException))
                {
                    Log.ErrorHandler("未处理非UI异常:", ex);
                    SendErrorInfo(ex, "未处理非UI异常");
                }
            }
            catch (Exception de)
            {
                // If logging or uploading itself fails, the user is told the error is fatal and
                // the process is killed at once; the inner catch stops a second failure from
                // escaping the handler.
                try
                {
                    Log.ErrorHandler("系统出现致命未处理的非UI异常,需要立即退出", de);
                    MessageBox.Show("系统出现致命错误，需要立即退出，请联系客服予以解决", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                catch { }
            }
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                // An exception is dropped only when both its message and its stack trace equal a
                // cached one, so a failure repeated from the same spot is shown at most once per
                // session.
                if (e.Exception != null)
                {
                    foreach (Exception cacheEx in exCacheList)
                    {
                        if (cacheEx.Message == e.Exception.Message
                            && cacheEx.StackTrace == e.Exception.StackTrace)
                        {//缓存中已有相同的异常，跳过
                            return;
                        }
                    }
                    exCacheList.Add(e.Exception);
                }

                // A BaseException is treated as a user-facing error: the inner exception is logged
                // when present, but the user sees the outer message.
                if (e.Exception is BaseException)
                {//自定义异常(用户异常)
                    if (e.Exception.InnerException == null)
                    {
                        Log.ErrorHandler("未处理的UI自定义异常", e.Exception);
                    }
                    else
                    {
                        Log.ErrorHandler("未处理的UI自定义异常", e.Exception.InnerException);
                    }
                    MessageBox.Show(e.Exception.Message);
                }
                else
                {//致命异常
                    Log.ErrorHandler("未处理的UI异常", e.Exception);

                    // Other exceptions are always logged, but the error form is skipped when the
                    // message mentions a missing file or a window-handle problem; for example, a
                    // message containing "creating window handle" is only logged.
                    if (e.Exception != null && e.Exception.Message != null
                        && e.Exception.Message.IndexOf("系统找不到指定的文件") < 0
                        && e.Exception.Message.IndexOf("creating window handle", StringComparison.OrdinalIgnoreCase) < 0
                        && e.Exception.Message.IndexOf("句柄", StringComparison.OrdinalIgnoreCase) < 0
                        && e.Exception.Message.IndexOf("handle already exists", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        SystemErrorForm frm = new SystemErrorForm(e.Exception);
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception de)
            {
                // When handling itself fails, the error form is shown only if the process name
                // contains NetShopClient, and the process then kills itself in every case.
                Log.ErrorHandler("系统出现致命未处理的UI异常,需要立即退出", de);
                Process process = Process.GetCurrentProcess();
                string processName = process.ProcessName;
                if (processName.IndexOf("NetShopClient") >= 0)
                {//主窗口报错才提示
                    SystemErrorForm frm = new SystemErrorForm(e.Exception);
                    frm.ShowDialog();
                }
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Builds a plain-text report from the time, the exception source, message and stack trace,
        /// the system info and the feedback, then uploads it with the current user's Sequence. Any
        /// failure while building or sending is logged and swallowed.
        /// </summary>
        public static void SendErrorInfo(Exception ex, string userFeedBack)
        {
            // Nothing is sent only when the exception and the feedback are both absent; with no
            // exception but feedback "X", the body says there is no exception information and ends
            // with X.
            if (ex == null && string.IsNullOrEmpty(userFeedBack))
            {//没有异常信息
                return;
            }
            try
            {
                string errInfo = "【异常发生时间：】" + Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
                if (ex == null)
                {
                    errInfo += "【异常信息：】" + Environment.NewLine + "没有异常信息";
                }
                else
                {
                    errInfo += "【异常信息：】" + Environment.NewLine + ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                }

                //设定用户的系统信息
                errInfo += AppUtil.GetUserSystemInfo();
                
                if (!string.IsNullOrEmpty(userFeedBack))
                {
                    errInfo += "【用户反馈信息：】" + Environment.NewLine + userFeedBack;
                }
                NetShop.OperateUtil.NetShopService.Service svr = WebServiceFactory.GetService();
                svr.UpLoadErrInfo(LoginOnLine.CurLoginUser.Sequence, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), errInfo);
            }
            catch (Exception se)
            {
                Log.WriteLog(se);
            }
        }

        /// <summary>
        /// Collects the OS name, IE version, and memory and CPU figures into one labelled line.
        /// Memory values are rounded to two decimals, so 3.14159 prints as 3.14, and each is
        /// followed by a G suffix.
        /// </summary>
        private static string GetUserSystemInfo()
        {
            string infoRemark = string.Empty;

            //操作系统信息
            int ieVersion = HtmlUtil.GetIEVersion();
            SystemInfo sysInfo = new SystemInfo();

            double freePhysicalMemory = 0, freeVirtualMemory = 0;
            double availableMBytes = 0, totalMBytes = 0;
                        

            sysInfo.GetMemoryInfo(ref freePhysicalMemory, ref freeVirtualMemory, ref availableMBytes, ref totalMBytes);
            string operateSystemName = sysInfo.GetOpertatingSystemName();
            int MHz = 0, numberOfCores = 0, loadPercenrage = 0;
            sysInfo.GetCpuInfo(ref MHz, ref numberOfCores, ref loadPercenrage);
            infoRemark = "【用户系统信息：】" + Environment.NewLine + "操作系统：" + operateSystemName
                + "，IE版本：" + ieVersion + "，可用虚拟内存：" + Math.Round(freeVirtualMemory, 2).ToString()
                + "G，可用物理内存：" + Math.Round(freePhysicalMemory, 2).ToString()
                + "G，物理内存总大小：" + Math.Round(totalMBytes, 2).ToString()
                + "G，CPU主频：" + MHz.ToString()
                + "，CPU个数：" + numberOfCores.ToString()
                + "，CPU占用率：" + loadPercenrage.ToString()
                + "%" + Environment.NewLine;

            return infoRemark;
        }

        /// <summary>
        /// XP, 2003, Vista and 2008 look up a download URL by system name in the server
        /// configuration. Every other system, and any failed lookup, gets the configured IE8
        /// tooltip URL instead.
        /// </summary>
        public static string GetIE8DownloadUrl()
        {
            //1，判断系统是否符合下载要求
            SystemInfo systemInfo = new SystemInfo();
            OperateSystemInfoEnum system = systemInfo.GetOpertatingSystem();
            switch (system)
            {
                case OperateSystemInfoEnum.Windows_XP:
                case OperateSystemInfoEnum.Windows_2003:
                case OperateSystemInfoEnum.Windows_Vista:
                case OperateSystemInfoEnum.Windows_2008:
                    break;
                default:
                    {
                        return Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "TooltipUrl", "IE8");
                    }
            }

            //2，请求数据交换网，判断是否有ie8下载地址
            string systemName = system.ToString();
            try
            {
                return NetShop.OperateUtil.SysConfig.GetSysConfig("IE8", "中文简体", systemName);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "TooltipUrl", "IE8");
            }
        }
    }
}
