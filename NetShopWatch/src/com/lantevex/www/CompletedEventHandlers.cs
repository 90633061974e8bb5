#pragma warning disable 1591

// The four completion delegates of the UserServices web-service proxy (Reference.cs), which the
// proxy's events name and its file lacks; written in the proxy generator's style.
namespace NetShop.Watch.com.lantevex.www {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetUserServicesCompletedEventHandler(object sender, GetUserServicesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetUserServiceCompletedEventHandler(object sender, GetUserServiceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void OnlineConfirmCompletedEventHandler(object sender, OnlineConfirmCompletedEventArgs e);
}

#pragma warning restore 1591
