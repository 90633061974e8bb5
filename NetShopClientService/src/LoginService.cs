/*
 * Signs users in through the online authorization and keeps local sys_user records of who logged
 * in. The first Login overload authorizes first, then saves config flags and inserts or updates
 * the user with a hex-encoded password. The second overload writes the local record without
 * authorizing, and it empties the table before inserting a new user. The remaining methods read
 * the user with the latest latestLoginTime.
 */
using System;
using System.Data;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient;

namespace NetShop.Client.Service
{
    public class LoginService : BaseService
    {
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="dto">用户信息</param>
        /// <param name="alertInfo">授权出错信息</param>
        /// <returns>已授权为true,否则false</returns>
        public bool Login(LoginDTO dto, out string alertInfo)
        {
            alertInfo = null;
            //登录时先授权
            bool containsAllPermission = LoginOnLine.Login(dto.UserName, dto.UserPwd, 0);
            // AlertInfo is read right after the call, so it carries this attempt's message,
            // including on failure.
            alertInfo = LoginOnLine.AlertInfo;

            try
            {
                // Local data changes only after authorization succeeds. Errors while saving are
                // logged and swallowed, so the return value reflects authorization alone.
                if (containsAllPermission == true)
                {
                    // Ordering by latestLoginTime picks the most recent row when the username
                    // appears more than once.
                    Entity entUser = new Entity("sys_user").GetFirstByWhere("username={0} order by latestLoginTime desc", dto.UserName);

                    #region 配置操作
                    if (dto.IsRememberPwd == true)
                    {
                            SetUserConfig("AppConfig", "Login", "RememberPwd", "true");
                        
                    }
                    else
                    {
                        // Not remembering the password also switches off StartupAsOS in the
                        // NetShopSynch config.
                        SetUserConfig("AppConfig", "Login", "RememberPwd", "false");

                        SetUserConfig("NetShopSynch", "Basic", "StartupAsOS", "false");
                    }
                    #endregion
                    //再更新本地密码档
                    string pwdHex = Base16.Byte2HEX(Encoding.UTF8.GetBytes(dto.UserPwd));//密码用base16编码

                    // An existing row is updated by key; otherwise a new row is inserted.
                    if (entUser != null)
                    {
                        entUser["username"] = dto.UserName;
                        entUser["password"] = pwdHex;
                        entUser["latestLoginTime"] = DateTime.Now;
                        entUser.UpdateByKey();
                    }
                    else
                    {
                        entUser = new Entity("sys_user");
                        entUser["username"] = dto.UserName;
                        entUser["password"] = pwdHex;
                        entUser["latestLoginTime"] = DateTime.Now;
                        entUser.Insert();
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "保存登录用户失败,");
            }
            return containsAllPermission;
        }
		
		 ///<summary>
        /// 登录和授权不往服务器发送使用中状态
        /// </summary>
        public void Login(LoginDTO dto)
        {
            Entity entUser = new Entity("sys_user").GetFirstByWhere("username={0} order by latestLoginTime desc", dto.UserName);

            string pwdHex = Base16.Byte2HEX(Encoding.UTF8.GetBytes(dto.UserPwd));//密码用base16编码

            if (entUser != null)
            {
                entUser["username"] = dto.UserName;
                entUser["password"] = pwdHex;
                entUser["latestLoginTime"] = DateTime.Now;
                entUser.UpdateByKey();
            }
            else
            {
                
                // Only in this overload, a user with no row causes every existing sys_user row to
                // be deleted first, so just this account remains. A known user keeps the other
                // rows.
                string deleteSql = "delete FROM sys_user";

                DbUtil.GetObjectBySql(deleteSql);
                //先删除以前的登录账号，重新登录会更新这个登录用户，所以这里每次清除一下
                entUser = new Entity("sys_user");
                entUser["username"] = dto.UserName;
                entUser["password"] = pwdHex;
                entUser["latestLoginTime"] = DateTime.Now;
                entUser.Insert();
            }
        }

        /// <summary>
        /// 判断是否登陆成功
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="alertInfo"></param>
        /// <returns></returns>
          public bool IsLoginSuc(LoginDTO dto, out string alertInfo)
        {
            // Authorizes only; nothing is written locally.
            bool containsAllPermission = LoginOnLine.Login(dto.UserName, dto.UserPwd, 0);
            alertInfo = LoginOnLine.AlertInfo;
            return containsAllPermission;
        }

            public Entity GetLastLoginUser()
            {
                // Returns an empty sys_user entity instead of null when there are no rows, so
                // callers can read fields directly.
                Entity entUser = new Entity("sys_user").GetFirstByWhere("1=1 order by latestLoginTime desc");
                if (entUser == null)
                {
                    return new Entity("sys_user");
                }
                else
                {
                    return entUser;
                }
            }

            public DataTable GetLoginUsers()
            {
                DataTable dtUsers = new Entity("sys_user").FindDtByWhere("1=1 order by latestLoginTime desc");
                return dtUsers;
            }
  
            public string GetLoginUserName()
            {
                Entity entUser = new Entity("sys_user").GetFirstByWhere("1=1 order by latestLoginTime desc");
                if (entUser == null)
                {
                    return string.Empty;
                }
                return entUser.GetString("username");
            }

            public bool IsPellevoUser()
            {
                // True when the latest login user equals either configured name. GetLoginUserName
                // runs its query once per comparison.
                string name1 = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "UserName");
                string name2 = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "Login", "UserName1");
                if (name1 == this.GetLoginUserName() || name2 == this.GetLoginUserName())
                    return true;
                else
                    return false;

            }
    }
}
