namespace NetShop.Client.DTO
{
    /// <summary>
    /// Values passed from the login screen; UserPwd is held as a plain string.
    /// </summary>
    public class LoginDTO
    {
        /// <summary>
        /// 登录账户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登录账户密码
        /// </summary>
        public string UserPwd { get; set; }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsRememberPwd { get; set; }
    }
}
