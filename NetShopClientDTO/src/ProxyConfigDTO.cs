using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 代理配置DTO
    /// </summary>
    [Serializable]
    public class ProxyConfigDTO
    {
        /// <summary>
        /// 是否配置代理
        /// </summary>
        public bool IsConfig { get; set; }
        
        /// <summary>
        ///配置类型
        /// </summary>
        public int ConfigType { get; set; }

        /// <summary>
        /// 代理服务器登陆帐号
        /// </summary>
        public string UserNmae { get; set; }
        
        /// <summary>
        /// 代理服务器登陆密码
        /// </summary>
        public string Password { get; set; }
        
        /// <summary>
        /// 代理服务器地址
        /// </summary>
        public string Address { get; set; }
        
        /// <summary>
        /// 代理端口号
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 域
        /// </summary>
        public string Domain { get; set; }
    }
}
