/*
 * Runs a product export on a background worker and mirrors its progress in a wizard step. Initial
 * wires a new CsvWriteController into the worker and starts it. The controller's MessageSend
 * events and the worker's progress reports then update the progress bar and status label. Texts
 * containing "错误" are treated as errors and shown in a message box instead of the label. On
 * completion the step shows the result and raises ExportComplete, and the saved filePath drives a
 * button that opens Explorer with the exported file selected, through shell COM calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShopControls;
using NetShop.Common;

using DataUtil;
using NetShopEngine;
using System.Runtime.InteropServices;
using NetShop.Client.Properties;
using Renrafen.CommonUtil;


namespace NetShop.Client
{
    /// <summary>
    /// Callers start an export with Initial and must have an ExportComplete subscriber, since the
    /// event is invoked directly both by CancelExport and by a completed (non-cancelled) run.
    /// </summary>
    public class ExportThirdStepUC : BaseUC
    {

        /// <summary>
        /// 导出完成事件句柄
        /// </summary>
        public event ExportCompleteEventHandler ExportComplete;

        /// <summary>
        /// Created once in the constructor; its DoWork, ProgressChanged and RunWorkerCompleted
        /// handlers are attached in Initial.
        /// </summary>
        private BackgroundWorker bgWorker;
        private CsvWriteController controller;
        /// <summary>
        /// Kept for the completion text and for btnOpenPath_Click, which selects this file in
        /// Explorer.
        /// </summary>
        private string filePath = string.Empty;
        /// <summary>
        /// Last count carried by a non-error controller message; if it is zero at completion the
        /// file label and open button stay hidden.
        /// </summary>
        private int successCount;
        /// <summary>
        /// Reset by Initial and cleared by any error message from the controller; decides between
        /// the success and error text at completion.
        /// </summary>
        private bool isSuccess = true;
        
               
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExportThirdStepUC()
        {
            InitializeComponent();
            bgWorker = new BackgroundWorker();
            // Both flags are required, otherwise CancelAsync and ReportProgress throw
            // InvalidOperationException.
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.WorkerReportsProgress = true;

        }

        /// <summary>
        /// 开始导出：导出类型 0 为甩手掌柜数据文件（进度按步骤显示），1、2 为淘宝助理、拍拍助理CSV；
        /// productIds 为 null 时导出所选网店的全部商品
        /// </summary>
        public void Initial(bool isTaoBao5, int exportType, string filePath, System.Collections.Generic.List<string> shops, string[] productIds)
        {
            this.filePath = filePath;
            this.successCount = 0;
            this.isSuccess = true;
            // A fresh controller per call, so the MessageSend subscription below belongs to this
            // export only.
            controller = new CsvWriteController();
            controller.MessageSend += new CsvWriteController.MessageEventHandler(tbController_MessageSend);
            // ExportCsv runs on a thread-pool thread, so MessageSend can be raised off the UI
            // thread; this is why tbController_MessageSend marshals its label update.
            bgWorker.DoWork += new DoWorkEventHandler(controller.ExportCsv);
            // Type 0 reports step numbers and types 1 and 2 report row numbers; both handlers
            // treat ProgressPercentage as a position bounded by the bar's Maximum and differ only
            // in label wording.
            if (exportType == 0)
            {
                bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_Renrafen_ProgressChanged);
            }
            else
            {
                bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            }
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            lblImportting.Text = "正在导出...";
            // The array order is the contract with ExportCsv, which receives it as
            // DoWorkEventArgs.Argument; ProgressChanged and RunWorkerCompleted come back through
            // the synchronization context current here, normally the UI thread.
            bgWorker.RunWorkerAsync(new object[] { isTaoBao5, exportType, filePath, shops, productIds });
        }

        /// <summary>
        /// 取消导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CancelExport(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending, so the export stops only when ExportCsv
            // checks it; the completion handler then sees Cancelled and returns without raising
            // ExportComplete a second time.
            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
            }
            ExportComplete(this, new ExportCompleteEventArgs("关闭"));
            progressBar.Value = 0;
            lblImportting.Text = "导出被取消...";
        }

        /// <summary>
        /// Texts containing "错误" open an error box; other texts go to the label, through Invoke
        /// when called off the UI thread. Null or empty text is ignored.
        /// </summary>
        private void SetStateInfo(string info)
        {
            if (!string.IsNullOrEmpty(info))
            {
                if (info.IndexOf("错误") == -1)
                {
                    if (this.lblImportting.InvokeRequired)
                    {
                        Action<string> action = str =>
                        {
                            this.lblImportting.Text = str;
                        };
                        this.lblImportting.Invoke(action, info);
                    }
                    else
                    {
                        this.lblImportting.Text = info;
                    }
                }
                else
                {
                    MessageBox.Show("导出时发生错误：" + info, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reached from MessageSend handling, which may run on the worker thread, hence the Invoke.
        /// </summary>
        private void SetMaxProgress(int value)
        {
            if (this.progressBar.InvokeRequired)
            {
                Action<int> action = b =>
                {
                    this.progressBar.Maximum = value;
                };
                this.progressBar.Invoke(action, value);
            }
            else
            {
                this.progressBar.Maximum = value;
            }
        }

        private void SetProgressBar(int value)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so values above Maximum are
            // dropped, as is any value while Maximum is still 0 before MessageSend sets it. For
            // example, with Maximum 50 a report of 51 leaves both the bar and the label unchanged.
            if (progressBar.Maximum != 0 && value <= progressBar.Maximum)
            {
                progressBar.Value = value;
                lblImportting.Text = "正在导出第 " + value + " 条商品...";
            }
        }

        /// <summary>
        /// When isRenrafen is true, the value counts steps instead of data rows.
        /// </summary>
        private void SetProgressBar(int value, bool isRenrafen)
        {
            // Same bound as the one-argument overload; the flag only picks the label wording.
            if (progressBar.Maximum != 0 && value <= progressBar.Maximum)
            {
                progressBar.Value = value;
                if (!isRenrafen)
                {
                    lblImportting.Text = "正在导出第 " + value + " 条数据...";
                }
                else
                {
                    lblImportting.Text = "正在执行第 " + value + " 步...";
                }
            }
        }

        /// <summary>   
        /// 使用该函数可以在程序中直接打开资源管理器，并选中指定的项。   
        /// 该函数定义在shell32.dll文件中   
        /// </summary>   
        /// <param name="pidlFolder">要打开并选择的项的PIDL变量</param>   
        /// <param name="cidl">apidl数组中的PIDL数量,为0时系统忽略PIDL地址而打开'我的电脑'窗口</param>   
        /// <param name="apidl">指针型PIDL数组的地址,为NULL时系统忽略PIDL地址而打开'我的电脑'窗口</param>   
        /// <param name="dwFlags">上面接触过，使用时根据情况自己决定合适 </param>   
        /// <returns>返回0表示成功，否则为标准的COM错误码</returns>   
        [DllImport("shell32.dll")]
        public static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, uint cidl, [In, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, uint dwFlags);

        /// <summary>   
        /// 使用该函数可以创建并初始化一个COM类，该类的类型由说明文件对象clsid指定   
        /// 方形文件对象的类型由MIDL(Microsoft Interface Definition Language)定义   
        /// </summary>   
        /// <param name="rclsid">方形文件对象的CLASSID</param>   
        /// <param name="pUnkOuter">是否支持聚合(Aggregation)，如果为null，表示为非聚合方式</param>   
        /// <param name="dwClsContext">server类型</param>   
        /// <param name="riid">接口标识符,可以请求所需的接口。通常
        /// 用接口参考标识符IID_IUnknow。如果在CLSCTX参数中要求创建远程服务器，则可以 在COSERVERINFO结构中指定账号、域名等信息。如果仅仅是为了取得该COM方形文 件对象支持的接口结构，可以将pServerInfo设置为NULL，表示使用本程序的账号与 认证信息</param>   
        /// <param name="ppv">用来返回新建立的方形对象类型</param>   
        /// <returns>返回0表示成功，否则为标准的COM错误码。典型的错误返回包括，服够器方 形文件物件没有登记，创建方形文件实例失败，或者该服务器不支持请求的接口</returns>   
        [DllImport("ole32")]
        public static extern int CoCreateInstance([In] ref System.Guid rclsid, IntPtr pUnkOuter, CLSCTX dwClsContext, [In] ref System.Guid riid, out System.IntPtr ppv);

        /// <summary>
        /// Only the in-process context is declared, which is the value btnOpenPath_Click passes.
        /// </summary>
        public enum CLSCTX : uint
        {
            INPROC_SERVER = 0x1,
        }

        /// <summary>
        /// Sequential Unicode layout mirrors the native find-data structure that
        /// IShellLinkW.GetPath fills; the two names are inline buffers of 260 and 14 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), Serializable, BestFitMapping(false)]
        public struct WIN32_FIND_DATAW
        {
            public uint dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public uint dwReserved0;
            public uint dwReserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternateFileName;
        }

        /// <summary>
        /// Two 32-bit halves of one 64-bit file time, low part first.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential)]
        public struct FILETIME
        {
            public uint dwLowDateTime;
            public uint dwHighDateTime;
        }

        /// <summary>
        /// With InterfaceIsIUnknown the runtime calls methods by vtable slot in declaration order,
        /// so this order must match the native interface. PreserveSig makes each call return its
        /// HRESULT instead of throwing.
        /// </summary>
        [ComImport,
        Guid("000214F9-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IShellLinkW
        {
            [PreserveSig]
            int GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cch, [In, Out] ref WIN32_FIND_DATAW pfd, uint fFlags);

            [PreserveSig]
            int GetIDList(out IntPtr ppidl);

            [PreserveSig]
            int SetIDList([In] ref IntPtr pidl);

            [PreserveSig]
            int GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cch);

            [PreserveSig]
            int SetDescription([In, MarshalAs(UnmanagedType.LPWStr)] string pszName);

            [PreserveSig]
            int GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cch);

            [PreserveSig]
            int SetWorkingDirectory([In, MarshalAs(UnmanagedType.LPWStr)] string pszDir);

            [PreserveSig]
            int GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cch);

            [PreserveSig]
            int SetArguments([In, MarshalAs(UnmanagedType.LPWStr)] string pszArgs);

            [PreserveSig]
            int GetHotkey(out ushort pwHotkey);

            [PreserveSig]
            int SetHotkey(ushort wHotkey);

            [PreserveSig]
            int GetShowCmd(out int piShowCmd);

            [PreserveSig]
            int SetShowCmd(int iShowCmd);

            [PreserveSig]
            int GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cch, out int piIcon);
            [PreserveSig]
            int SetIconLocation([In, MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);

            [PreserveSig]
            int SetRelativePath([In, MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, uint dwReserved);

            [PreserveSig]
            int Resolve(IntPtr hwnd, uint fFlags);

            [PreserveSig]
            int SetPath([In, MarshalAs(UnmanagedType.LPWStr)] string pszFile);
        }
        //--- end for open dir ---  

        private void btnOpenPath_Click(object sender, EventArgs e)
        {
            try
            {
                // The CLSID selects the shell link object, and the IID equals the Guid attribute
                // on IShellLinkW, so the returned pointer can be wrapped as that interface.
                Guid CLSID_ShellLink = new Guid("00021401-0000-0000-C000-000000000046");
                Guid IID_IShellLink = new Guid("000214F9-0000-0000-C000-000000000046");

                IntPtr Address = IntPtr.Zero;
                //CoCreateInstance returns IUnknown reference; returns 0 if no error.   
                CoCreateInstance(
                    ref CLSID_ShellLink,
                    IntPtr.Zero,
                    CLSCTX.INPROC_SERVER,
                    ref IID_IShellLink,
                    out Address);

                //Convert IUnknown reference to IShellLinkW   
                IShellLinkW ShellLinkObject = Marshal.GetObjectForIUnknown(Address) as IShellLinkW;
                // The link object converts filePath into an item ID list, the form
                // SHOpenFolderAndSelectItems takes.
                ShellLinkObject.SetPath(filePath);       // 给IShellLinkW传文件所在路径  
                IntPtr Location;
                ShellLinkObject.GetIDList(out Location); //将指针传出存储到Location   
                // With cidl 0, pidlFolder is read as the full ID list of a single item, so
                // Explorer opens the folder that contains the file and selects it.
                SHOpenFolderAndSelectItems(Location, 0, null, 0);  //打开本机资源管理器 

                // GetIDList allocates the PIDL with the COM task allocator, so FreeCoTaskMem
                // releases it; Release balances the reference handed out by CoCreateInstance.
                Marshal.FreeCoTaskMem(Location); //Frees Location pointer.   
                Marshal.Release(Address);        //Decrements COM reference count.   
            }
            catch (Exception ex)
            {
                // Any exception, such as GetObjectForIUnknown getting a zero pointer when creation
                // fails, is only logged and nothing opens.
                ExceptionLog.WriteLog(ex.Message);
            }  
        }

        #region 异步任务事件

        protected void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run only resets the bar and text, because CancelExport already raised
            // ExportComplete.
            if (e.Cancelled)
            {
                progressBar.Value = 0;
                lblImportting.Text = "导出被取消...";
                return;
            }

            if (isSuccess)
            {
                label1.Visible = true;
                // label1 and lblImportting start at the same point (21,57), so the status is
                // shifted right by label1's width plus 5 and down 4; with the designer width of
                // 110 it lands at (136,61).
                lblImportting.Location = new Point(lblImportting.Location.X + label1.Width + 5, lblImportting.Location.Y + 4);
                lblImportting.Text = "共导出" + successCount.ToString() + "条商品";

                // The saved-file line and open button appear only when at least one product was
                // exported.
                if (this.successCount > 0)
                {
                    lblFile.Visible = true;
                    btnOpenPath.Visible = true;
                    lblFile.Text = "文件保存在 " + filePath;
                }
            }
            else
            {
                lblImportting.Text = "导出时发生错误";
            }
            ExportComplete(this, new ExportCompleteEventArgs("完成"));
        }

        /// <summary>
        /// A maxProgress of -1 leaves Maximum unchanged. A non-error message updates the label and
        /// takes successCount from the event, while one containing "错误" clears isSuccess so
        /// completion shows the error text. An empty message changes only Maximum.
        /// </summary>
        protected void tbController_MessageSend(object sender, MessageEventArgs e)
        {
            string message = e.message;
            int _successCount = DataConvert.ToInt(e.successCount);
            int _maxProgress = e.maxProgress;
            if (_maxProgress != -1)
            {
                SetMaxProgress(_maxProgress);
            }
            if (!string.IsNullOrEmpty(message))
            {
                if (message.IndexOf("错误") == -1)
                {
                    if (this.lblImportting.InvokeRequired)
                    {
                        Action<string> action = str =>
                        {
                            this.lblImportting.Text = str;
                        };
                        this.lblImportting.Invoke(action, message);
                    }
                    else
                    {
                        this.lblImportting.Text = message;
                    }

                    this.successCount = _successCount;

                    return;
                }

                this.isSuccess = false;
                MessageBox.Show("导出时发生错误：" + message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ProgressPercentage carries a product number here, not a percent, since Maximum holds the
        /// total set through MessageSend.
        /// </summary>
        protected void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 显示进度
            SetProgressBar(e.ProgressPercentage);

            if (e.UserState != null)
            {
                this.SetStateInfo(e.UserState.ToString());
            }
        }

        /// <summary>
        /// Attached for export type 0, where the reported value is a step number.
        /// </summary>
        protected void bgWorker_Renrafen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 显示进度
            SetProgressBar(e.ProgressPercentage, true);

            if (e.UserState != null)
            {
                this.SetStateInfo(e.UserState.ToString());
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// components is never assigned in this class, so Dispose only reaches base.Dispose.
        /// </summary>
        private IContainer components = null;
        private ProgressBar progressBar;
        private Label lblImportting;
        private Label lblFile;
        private Button btnOpenPath;
        private Label label1;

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

        /// <summary>
        /// label1, the bold completion heading, and lblImportting share one starting point; label1,
        /// lblFile and btnOpenPath stay hidden until RunWorkerCompleted reveals them.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.lblImportting = new Label();
            this.lblFile = new Label();
            this.btnOpenPath = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(23, 22);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(674, 20);
            this.progressBar.TabIndex = 0;
            // 
            // lblImportting
            // 
            this.lblImportting.AutoSize = true;
            this.lblImportting.Location = new Point(21, 57);
            this.lblImportting.Name = "lblImportting";
            this.lblImportting.Size = new Size(0, 12);
            this.lblImportting.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(21, 91);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(65, 12);
            this.lblFile.TabIndex = 1;
            this.lblFile.Text = "文件保存在";
            this.lblFile.Visible = false;
            // 
            // btnOpenPath
            // 
            this.btnOpenPath.Location = new Point(23, 116);
            this.btnOpenPath.Name = "btnOpenPath";
            this.btnOpenPath.Size = new Size(88, 23);
            this.btnOpenPath.TabIndex = 2;
            this.btnOpenPath.Text = "打开保存目录";
            this.btnOpenPath.UseVisualStyleBackColor = true;
            this.btnOpenPath.Visible = false;
            this.btnOpenPath.Click += new EventHandler(this.btnOpenPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(21, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "商品导出完成";
            this.label1.Visible = false;
            // 
            // ExportThirdStepUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOpenPath);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblImportting);
            this.Controls.Add(this.progressBar);
            this.Name = "ExportThirdStepUC";
            this.Size = new Size(720, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
