/*
 * SOAP client for the image space service. Each public method calls Invoke with the operation name
 * and its arguments in declared order, then casts the first result element to the return type. The
 * constructor takes the endpoint from the application settings, and GetWebRequest builds every
 * request from that same setting, so changing Url after construction never changes where calls go.
 * The directory and upload calls take the user and a syskey in addition to their own arguments.
 */
namespace Open.Zenlelia.ZenleliaWebReference {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 图片空间 Web 服务代理（Service.asmx），地址取自设置 ZenleliaSDK_com_myzcm_hz_Service。
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="Typhoto Service")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Service() {
            // Sets Url so the base protocol has an endpoint; the actual target is decided again in
            // GetWebRequest.
            this.Url = global::Open.Zenlelia.Properties.Settings.Default.ZenleliaSDK_com_myzcm_hz_Service;
        }
        
        /// <summary>调用方另设的图片空间固定地址不会被访问：请求一律发往设置 ZenleliaSDK_com_myzcm_hz_Service（本机的替身服务）</summary>
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            // The uri argument is ignored. A new Uri is parsed from the setting on every request,
            // so a malformed setting makes every call throw.
            return base.GetWebRequest(new System.Uri(global::Open.Zenlelia.Properties.Settings.Default.ZenleliaSDK_com_myzcm_hz_Service));
        }
        
        /// <summary>用户登录：返回 "0" 用户名或密码错误，"1" 已锁定，"3" 已过期，否则为以 ` 分隔的用户信息</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Typhoto Service/UserLogin", RequestNamespace="Typhoto Service", ResponseNamespace="Typhoto Service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UserLogin(string user, string password) {
            // Invoke sends the arguments in array order, user then password, which must match the
            // SOAP message parts.
            object[] results = this.Invoke("UserLogin", new object[] {
                        user,
                        password});
            // The string is returned unparsed; interpreting the status codes and splitting on ` is
            // left to the caller.
            return ((string)(results[0]));
        }
        
        /// <summary>获得用户的二级域名</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Typhoto Service/GetUserDomain", RequestNamespace="Typhoto Service", ResponseNamespace="Typhoto Service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserDomain(string user) {
            object[] results = this.Invoke("GetUserDomain", new object[] {
                        user});
            return ((string)(results[0]));
        }
        
        /// <summary>目录结构查询：path 下的子目录</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Typhoto Service/DirSummary", RequestNamespace="Typhoto Service", ResponseNamespace="Typhoto Service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileQuery DirSummary(string user, string syskey, string path) {
            object[] results = this.Invoke("DirSummary", new object[] {
                        user,
                        syskey,
                        path});
            // The cast expects the deserialised FileQuery type declared for this operation.
            return ((FileQuery)(results[0]));
        }
        
        /// <summary>上传文件到 path 下，名为 fileName；返回 0 为成功</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Typhoto Service/fileUPLoad2", RequestNamespace="Typhoto Service", ResponseNamespace="Typhoto Service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int fileUPLoad2(string user, string syskey, [System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary")] byte[][] attachment, string path, string fileName, string fileType, int fileSize) {
            // attachment goes out as an array of base64 byte blocks, and fileSize is passed as
            // given rather than computed from attachment here.
            object[] results = this.Invoke("fileUPLoad2", new object[] {
                        user,
                        syskey,
                        attachment,
                        path,
                        fileName,
                        fileType,
                        fileSize});
            // Any integer other than 0 is returned unchanged for the caller to check.
            return ((int)(results[0]));
        }
    }
}
