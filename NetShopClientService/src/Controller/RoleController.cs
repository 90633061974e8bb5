/*
 * Handles role and function upkeep: listing roles and functions, checking role names and
 * passwords, saving and deleting roles. Each call goes to one RoleService created with the
 * controller, and no method adds logic of its own.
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
    /// 角色（功能主题）Controller
    /// </summary>
    public class RoleController : BaseController
    {
        private RoleService service;

        public RoleController()
        {
            this.service = new RoleService();
        }

        public DataTable GetRoles()
        {
            return service.GetRoles();
        }

        public bool SaveData()
        {
            return service.SaveData();
        }

        public bool RoleNameIsNew(string roleName)
        {
            return service.RoleNameIsNew(roleName);
        }

        /// <summary>
        /// This overload passes the functionIds string on unchanged; the two-argument overload
        /// below leaves it out.
        /// </summary>
        public void Save(string userName, string pwd, string functionIds)
        {
            service.Save(userName, pwd, functionIds);
        }

        public void Save(string userName, string pwd)
        {
            service.Save(userName, pwd);
        }

        public DataTable GetFunctions()
        {
            return service.GetFunctions();
        }

        public void DelRole(int roleId)
        {
            service.DelRole(roleId);
        }

        /// <summary>
        /// Returns the service's password check for the given user name as it is.
        /// </summary>
        public bool isSucPwd(string userName, string pwd)
        {
            return service.isSucPwd(userName, pwd);
        }

        public Entity GetRoleEnt(string userName)
        {
            return service.GetRoleEnt(userName);
        }
    }
}
