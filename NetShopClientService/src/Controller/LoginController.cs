/*
 * Supplies the login form. Load returns the saved users with their password column passed through
 * Base16.FromBase16, plus the site link text from app config. Login hands credential checking to
 * LoginService.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 登录Controller
    /// </summary>
    public class LoginController : BaseController
    {
        private LoginService service;

        public LoginController()
        {
            this.service = new LoginService();
        }

        /// <summary>
        /// 加载登录过的用户(密码还原成原文)和官网链接文字
        /// </summary>
        public void Load(out DataTable userList, out string gotoSiteText)
        {
            userList = service.GetLoginUsers();
            // Rows are rewritten inside the returned table itself, so the caller sees only the
            // converted password values.
            foreach (DataRow row in userList.Rows)
            {
                row["password"] = Renrafen.CommonUtil.Base16.FromBase16(Convert.ToString(row["password"]));
            }
            gotoSiteText = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "Site");
        }

        public void Login(LoginDTO dto, out bool success, out string alertInfo)
        {
            // alertInfo comes straight from the service's out parameter.
            success = service.Login(dto, out alertInfo);
        }
    }
}
