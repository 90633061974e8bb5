#pragma warning disable 1591

namespace NetShop.Watch.com.lantevex.www {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserServicesSoap", Namespace="http://www.lantevex.com/")]
    public partial class UserServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnlineConfirmOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UserServices() {
            this.Url = global::NetShop.Watch.Properties.Settings.Default.NetShopWatch_com_lantevex_www_UserServices;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        public event GetUserServicesCompletedEventHandler GetUserServicesCompleted;
        
        /// <remarks/>
        public event GetUserServiceCompletedEventHandler GetUserServiceCompleted;
        
        /// <remarks/>
        public event OnlineConfirmCompletedEventHandler OnlineConfirmCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevex.com/HelloWorld", RequestNamespace="http://www.lantevex.com/", ResponseNamespace="http://www.lantevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        /// <remarks/>
        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevex.com/GetUserServices", RequestNamespace="http://www.lantevex.com/", ResponseNamespace="http://www.lantevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserServices(string loginSequence) {
            object[] results = this.Invoke("GetUserServices", new object[] {
                        loginSequence});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserServicesAsync(string loginSequence) {
            this.GetUserServicesAsync(loginSequence, null);
        }
        
        /// <remarks/>
        public void GetUserServicesAsync(string loginSequence, object userState) {
            if ((this.GetUserServicesOperationCompleted == null)) {
                this.GetUserServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserServicesOperationCompleted);
            }
            this.InvokeAsync("GetUserServices", new object[] {
                        loginSequence}, this.GetUserServicesOperationCompleted, userState);
        }
        
        private void OnGetUserServicesOperationCompleted(object arg) {
            if ((this.GetUserServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserServicesCompleted(this, new GetUserServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevex.com/GetUserService", RequestNamespace="http://www.lantevex.com/", ResponseNamespace="http://www.lantevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserService(string loginSequence, string serviceCode) {
            object[] results = this.Invoke("GetUserService", new object[] {
                        loginSequence,
                        serviceCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserServiceAsync(string loginSequence, string serviceCode) {
            this.GetUserServiceAsync(loginSequence, serviceCode, null);
        }
        
        /// <remarks/>
        public void GetUserServiceAsync(string loginSequence, string serviceCode, object userState) {
            if ((this.GetUserServiceOperationCompleted == null)) {
                this.GetUserServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserServiceOperationCompleted);
            }
            this.InvokeAsync("GetUserService", new object[] {
                        loginSequence,
                        serviceCode}, this.GetUserServiceOperationCompleted, userState);
        }
        
        private void OnGetUserServiceOperationCompleted(object arg) {
            if ((this.GetUserServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserServiceCompleted(this, new GetUserServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lantevex.com/OnlineConfirm", RequestNamespace="http://www.lantevex.com/", ResponseNamespace="http://www.lantevex.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string OnlineConfirm(string loginSequence) {
            object[] results = this.Invoke("OnlineConfirm", new object[] {
                        loginSequence});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void OnlineConfirmAsync(string loginSequence) {
            this.OnlineConfirmAsync(loginSequence, null);
        }
        
        /// <remarks/>
        public void OnlineConfirmAsync(string loginSequence, object userState) {
            if ((this.OnlineConfirmOperationCompleted == null)) {
                this.OnlineConfirmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnlineConfirmOperationCompleted);
            }
            this.InvokeAsync("OnlineConfirm", new object[] {
                        loginSequence}, this.OnlineConfirmOperationCompleted, userState);
        }
        
        private void OnOnlineConfirmOperationCompleted(object arg) {
            if ((this.OnlineConfirmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OnlineConfirmCompleted(this, new OnlineConfirmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserServicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserServicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnlineConfirmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OnlineConfirmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
