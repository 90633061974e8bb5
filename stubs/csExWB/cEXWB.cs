// Stand-in for the csExWB browser control (cEXWB, an extended WebBrowser over the IE engine) and its
// event arguments, with only what the project sets and calls. No page is fetched or rendered: the control
// keeps the settings it is given and the URL it is sent to, reports the navigation (BeforeNavigate2, which
// may cancel it) and then the document complete (ReadyState COMPLETE, DocumentComplete, NavigateComplete2).
// Its document is the HTML last set through DocumentSource; pages reached by Navigate have an empty one.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IfacesEnumsStructsClasses;

namespace csExWB
{
    public delegate void BeforeNavigate2EventHandler(object sender, BeforeNavigate2EventArgs e);
    public delegate void DocumentCompleteEventHandler(object sender, DocumentCompleteEventArgs e);
    public delegate void NavigateComplete2EventHandler(object sender, NavigateComplete2EventArgs e);

    public class BeforeNavigate2EventArgs : CancelEventArgs
    {
        public BeforeNavigate2EventArgs(string url, bool istoplevel)
        {
            this.url = url;
            this.istoplevel = istoplevel;
        }

        public string url;
        public bool istoplevel;
    }

    public class DocumentCompleteEventArgs : EventArgs
    {
        public DocumentCompleteEventArgs(string url, bool istoplevel)
        {
            this.url = url;
            this.istoplevel = istoplevel;
        }

        public string url;
        public bool istoplevel;
    }

    public class NavigateComplete2EventArgs : EventArgs
    {
        public NavigateComplete2EventArgs(string url)
        {
            this.url = url;
        }

        public string url;
    }

    public class NewWindow3EventArgs : CancelEventArgs
    {
        public string url;
    }

    [ToolboxItem(true)]
    public class cEXWB : Control
    {
        private string locationUrl = "about:blank";
        private string documentSource = string.Empty;
        private tagREADYSTATE readyState = tagREADYSTATE.READYSTATE_UNINITIALIZED;
        private int navigation;

        public event BeforeNavigate2EventHandler BeforeNavigate2;
        public event DocumentCompleteEventHandler DocumentComplete;
        public event NavigateComplete2EventHandler NavigateComplete2;

        #region settings kept as given
        public bool Silent { get; set; }
        public bool AlertConfirm { get; set; }
        public bool AllowNewWindow { get; set; }
        public bool Border3DEnabled { get; set; }
        public bool DownloadActiveX { get; set; }
        public bool DownloadFrames { get; set; }
        public bool DownloadImages { get; set; }
        public bool DownloadJava { get; set; }
        public bool DownloadScripts { get; set; }
        public bool DownloadSounds { get; set; }
        public bool DownloadVideo { get; set; }
        public string FileDownloadDirectory { get; set; }
        public bool IsWebBrowserContextMenuEnabled { get; set; }
        public object ObjectForScripting { get; set; }
        public bool OffLine { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public bool RegisterAsDropTarget { get; set; }
        public bool RegisterForInternalDragDrop { get; set; }
        public bool ScrollBarsEnabled { get; set; }
        public bool SendSourceOnDocumentCompleteWBEx { get; set; }
        public TextSizeWB TextSize { get; set; }
        public bool UseInternalDownloadManager { get; set; }
        public uint WBDOCDOWNLOADCTLFLAG { get; set; }
        public DOCHOSTUIDBLCLK WBDOCHOSTUIDBLCLK { get; set; }
        public uint WBDOCHOSTUIFLAG { get; set; }
        public string DocumentTitle { get; set; }
        #endregion

        /// <summary>
        /// The address of the current document.
        /// </summary>
        public string LocationUrl
        {
            get { return this.locationUrl; }
            set { this.Navigate(value); }
        }

        /// <summary>
        /// The address of the current document (the same as LocationUrl).
        /// </summary>
        public string Url
        {
            get { return this.locationUrl; }
        }

        /// <summary>
        /// The HTML of the current document (set by the host; an empty document after a navigation).
        /// </summary>
        public string DocumentSource
        {
            get { return this.documentSource; }
            set
            {
                this.documentSource = value ?? string.Empty;
                this.readyState = tagREADYSTATE.READYSTATE_COMPLETE;
            }
        }

        public tagREADYSTATE ReadyState
        {
            get { return this.readyState; }
        }

        public void Navigate(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            BeforeNavigate2EventArgs e = new BeforeNavigate2EventArgs(url, true);
            this.OnBeforeNavigate2(e);
            if (e.Cancel)
            {
                return;
            }
            int current = ++this.navigation;
            this.locationUrl = url;
            this.documentSource = string.Empty;
            this.readyState = tagREADYSTATE.READYSTATE_LOADING;
            // As the real control does, completion is reported after Navigate returns when there is a
            // message loop to carry it; without a window handle it is reported at once.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.Complete(current, url); }));
            }
            else
            {
                this.Complete(current, url);
            }
        }

        public void Navigate2(string url)
        {
            this.Navigate(url);
        }

        public void Stop()
        {
            this.navigation++;
            if (this.readyState == tagREADYSTATE.READYSTATE_LOADING)
            {
                this.readyState = tagREADYSTATE.READYSTATE_COMPLETE;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            this.Navigate(this.locationUrl);
        }

        private void Complete(int current, string url)
        {
            if (current != this.navigation || this.IsDisposed)
            {
                return;
            }
            this.readyState = tagREADYSTATE.READYSTATE_COMPLETE;
            if (this.NavigateComplete2 != null)
            {
                this.NavigateComplete2(this, new NavigateComplete2EventArgs(url));
            }
            this.OnDocumentComplete(new DocumentCompleteEventArgs(url, true));
        }

        protected virtual void OnBeforeNavigate2(BeforeNavigate2EventArgs e)
        {
            if (this.BeforeNavigate2 != null)
            {
                this.BeforeNavigate2(this, e);
            }
        }

        protected virtual void OnDocumentComplete(DocumentCompleteEventArgs e)
        {
            if (this.DocumentComplete != null)
            {
                this.DocumentComplete(this, e);
            }
        }
    }
}
