/*
 * Hosts an HTML editor page in a WebBrowser and exposes seven text sections as string properties.
 * Each property maps to a slot number from 1 to 7, which is passed to the page's script functions
 * GetDestInfo and SetDestInfo. Until the page finishes loading, values are kept only in private
 * fields. When DocumentCompleted fires, each non-empty cached value is pushed into the page in
 * slot order, and a flag then switches every property to read and write through the script. All
 * script calls go through InvokeScript, which turns failures and null results into an empty
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Renrafen.Tool.RalsavelToQQ.View.Editorhtml
{
    /// <summary>
    /// ComVisible is needed because the constructor assigns this control as the browser's
    /// ObjectForScripting, which requires a COM-visible object.
    /// </summary>
    [ComVisible(true)]
    public class QQDetailEditor : UserControl
    {
        private WebBrowser wbDetail;

        /// <summary>
        /// 关键属性
        /// 获取和设置详情
        /// </summary>
        public string SkuDetail
        {
            get
            {
                // Before load the cached field is returned; after load the page is the only
                // source. For example, setting "abc" and reading after load returns whatever
                // GetDestInfo(1) yields, or "" if the call fails.
                return  !this._isDocumentCompleted ? _skuDetail : InvokeScript("GetDestInfo", new Object[] { 1 });
            }
            set
            {
                // The field is still updated after load, but the getter ignores it once the flag
                // is set.
                _skuDetail = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 1 , value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置性能
        /// </summary>
        public string SkuPerformance
        {
            get
            {
                return !this._isDocumentCompleted ? _skuPerformance : InvokeScript("GetDestInfo", new Object[] { 2 });
            }
            set
            {
                _skuPerformance = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 2, value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置维修
        /// </summary>
        public string SkuRepair
        {
            get
            {
                return !this._isDocumentCompleted ? _skuRepair : InvokeScript("GetDestInfo", new Object[] { 3 });
            }
            set
            {
                _skuRepair = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 3, value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置包装
        /// </summary>
        public string SkuPackage
        {
            get
            {
                return !this._isDocumentCompleted ? _skuPackage : InvokeScript("GetDestInfo", new Object[] { 4 });
            }
            set
            {
                _skuPackage = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 4, value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置注意
        /// </summary>
        public string SkuNotice
        {
            get
            {
                return !this._isDocumentCompleted ? _skuNotice : InvokeScript("GetDestInfo", new Object[] { 5 });
            }
            set
            {
                _skuNotice = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 5, value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置使用
        /// </summary>
        public string SkuUse
        {
            get
            {
                return !this._isDocumentCompleted ? _skuUse : InvokeScript("GetDestInfo", new Object[] { 6 });
            }
            set
            {
                _skuUse = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 6, value });
                }
            }
        }
        /// <summary>
        /// 关键属性
        /// 获取和设置好评
        /// </summary>
        public string SkuComment
        {
            get
            {
                return !this._isDocumentCompleted ? _skuComment : InvokeScript("GetDestInfo", new Object[] { 7 });
            }
            set
            {
                _skuComment = value;
                if (this._isDocumentCompleted)
                {
                    InvokeScript("SetDestInfo", new Object[] { 7, value });
                }
            }
        }

        /// <summary>
        /// Caches for slots 1 to 7. They start empty, so an untouched property returns "" before
        /// load and is skipped when the page loads.
        /// </summary>
        private string _skuDetail = String.Empty;
        private string _skuPerformance = String.Empty;
        private string _skuRepair = String.Empty;
        private string _skuPackage = String.Empty;
        private string _skuNotice = String.Empty;
        private string _skuUse = String.Empty;
        private string _skuComment = String.Empty;

        /// <summary>
        /// Set only at the end of the completion handler, after the cached values have been pushed.
        /// </summary>
        private Boolean _isDocumentCompleted = false;

        private IContainer components = null;

        public QQDetailEditor()
        {
            InitializeComponent();

            wbDetail.ObjectForScripting = this;
            wbDetail.ScriptErrorsSuppressed = true;
            // The page is looked up in an Editorhtml folder beside the first module of the
            // assembly that called this constructor.
            String editorPagePath = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName) + "/Editorhtml/detial.html";
            // If the file is missing, nothing is loaded and DocumentCompleted never fires, so the
            // properties keep working only on their cached fields.
            if (File.Exists(editorPagePath))
            {
                wbDetail.Navigate(editorPagePath);
            }
        }

        /// <summary>
        /// 调用js方法
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private String InvokeScript(String scriptName,Object[] args)
        {
            // Default result when the call throws or the script returns nothing.
            var result = String.Empty;
            
            Object value = null;

            try
            {
                // Document is null before any navigation; the resulting exception is caught here,
                // as is any script error.
                value = wbDetail.Document.InvokeScript(scriptName, args);
            }
            catch { }

            if (null != value)
            {
                // Non-string script results are converted with ToString.
                result = value.ToString();
            }

            return result;
        }

        /// <summary>
        /// Pushes the values cached before load into the page, slot 1 first and slot 7 last. Null
        /// or empty values are not sent, so those slots are left as the page loaded them.
        /// </summary>
        private void wbDetail_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //页面加载完成按顺序设置值
            
            if (! String.IsNullOrEmpty(_skuDetail))
            {
                InvokeScript("SetDestInfo", new Object[] { 1, _skuDetail });
            }

            if (!String.IsNullOrEmpty(_skuPerformance))
            {
                InvokeScript("SetDestInfo", new Object[] { 2, _skuPerformance });
            }

            if (!String.IsNullOrEmpty(_skuRepair))
            {
                InvokeScript("SetDestInfo", new Object[] { 3, _skuRepair });
            }

            if (!String.IsNullOrEmpty(_skuPackage))
            {
                InvokeScript("SetDestInfo", new Object[] { 4, _skuPackage });
            }

            if (!String.IsNullOrEmpty(_skuNotice))
            {
                InvokeScript("SetDestInfo", new Object[] { 5, _skuNotice });
            }

            if (!String.IsNullOrEmpty(_skuUse))
            {
                InvokeScript("SetDestInfo", new Object[] { 6, _skuUse });
            }

            if (!String.IsNullOrEmpty(_skuComment))
            {
                InvokeScript("SetDestInfo", new Object[] { 7, _skuComment });
            }

            // Setting the flag after the pushes keeps property access on the cached fields until
            // every slot has been written.
            _isDocumentCompleted = true;
        }

        /// <summary>
        /// Disposes the designer container if one exists, then the base control, whose disposal
        /// also disposes the child browser held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the browser to fill the control and hooks DocumentCompleted, which the
        /// cache-flushing handler and the switch to script access depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.wbDetail = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbDetail
            // 
            this.wbDetail.Dock = DockStyle.Fill;
            this.wbDetail.Location = new Point(0, 0);
            this.wbDetail.MinimumSize = new Size(20, 20);
            this.wbDetail.Name = "wbDetail";
            this.wbDetail.Size = new Size(562, 399);
            this.wbDetail.TabIndex = 0;
            this.wbDetail.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbDetail_DocumentCompleted);
            // 
            // QQDetailEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wbDetail);
            this.Name = "QQDetailEditor";
            this.Size = new Size(562, 399);
            this.ResumeLayout(false);
        }
       
    }
}
