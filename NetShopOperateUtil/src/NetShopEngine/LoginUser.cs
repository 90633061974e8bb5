/*
 * Holds the identity a user gets back from logging in to the user service (name, password, session
 * sequence, nickname and email), plus one process-wide static slot for the user logged in now.
 */
namespace NetShopEngine
{
    /// <summary>
    /// 登录的用户（登录用户服务后得到）
    /// </summary>
    public class LoginUser
    {
        /// <summary>
        /// 当前登录的用户，未登录时为 null
        /// </summary>
        public static LoginUser CurrentUser { get; internal set; }

        /// <summary>
        /// Leaves every property null so callers can fill them one at a time.
        /// </summary>
        public LoginUser()
        {
        }

        /// <summary>
        /// 用户名、密码、登录序号、昵称、邮箱
        /// </summary>
        public LoginUser(string userName, string password, string sequence, string nickName, string email)
        {
            this.UserName = userName;
            this.Password = password;
            this.Sequence = sequence;
            this.NickName = nickName;
            this.Email = email;
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 登录序号（用户服务的会话）
        /// </summary>
        public string Sequence { get; set; }

        public string Password { get; set; }

        public string NickName { get; set; }

        public string Email { get; set; }
    }
}
