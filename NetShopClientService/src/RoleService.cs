/*
 * Manages role accounts in the sys_role table and their function permissions in sys_functions,
 * using the Entity data layer for row access and RijndaelCrypt for stored passwords. Save creates
 * or updates a role looked up by name, isSucPwd checks a plain-text password against the decrypted
 * stored one, and SaveData either repairs stored passwords or, on an empty role table, seeds the
 * function list and three built-in roles in one transaction. Every encrypt and decrypt uses
 * whatever static Key and IV RijndaelCrypt holds at that moment, and SaveData sets them, so calls
 * made before it may use different keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using System.Data;
using NetShopEngine;
//角色服务类
namespace NetShop.Client.Service
{
    public class RoleService
    {
        /// <summary>
        /// Upserts a role keyed by roleName; an empty pwd or functionIds leaves that column unset
        /// on insert and unchanged on update, so callers can change one without resending the
        /// other.
        /// </summary>
        public void Save(string userName, string pwd,string functionIds)
        {
            string rolePws=string.Empty;
            if (!string.IsNullOrEmpty(pwd))
            {
                rolePws = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(pwd);
            }

            // The user name doubles as the role name, and this lookup does not filter on del, so a
            // soft-deleted role with the same name is updated rather than a new row inserted.
            Entity role = new Entity("sys_role").GetFirstByWhere("roleName = {0}",userName);
           
            if (role == null)
            {
                role = new Entity("sys_role");
                role["roleType"] = 0;
                role["roleName"] = userName;
                role["roleCode"] = "";
                if (!string.IsNullOrEmpty(rolePws))
                {
                    role["rolePwd"] = rolePws;
                }

                if (!string.IsNullOrEmpty(functionIds))
                {
                    role["functionsIds"] = functionIds;
                }
                role["remark"] = "";
                role["modifyTime"] = System.DateTime.Now;
                role["del"] = 0;
                role.Insert();
            }
            else {
                if (!string.IsNullOrEmpty(functionIds))
                {
                    role["functionsIds"] = functionIds;
                }
                // Rewrites the name with the same value it was found by.
                role["roleName"] = userName;
                if (!string.IsNullOrEmpty(rolePws))
                {
                    role["rolePwd"] = rolePws;
                }
                role["modifyTime"] = System.DateTime.Now;
                role.UpdateByKey();
            }
        }
        /// <summary>
        /// Creates or updates a role without touching its function list, since an empty functionIds
        /// is skipped by the overload it calls.
        /// </summary>
        public void Save(string userName, string pwd)
        {
            Save(userName, pwd, string.Empty);

        }
        /// <summary>
        /// Returns false when no role has this name or the decrypted stored password differs from
        /// pwd by ordinal string comparison; true only on an exact match.
        /// </summary>
        public bool isSucPwd(string userName, string pwd)
        {
            Entity role = new Entity("sys_role").GetFirstByWhere("roleName = {0}", userName);
            if (role == null)
            {
                return false;
            }
            else {
                // Decrypts with the current static key, so a password stored under another key
                // will not compare equal.
                string rolePws = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(role.GetString("rolePwd"));
                if (rolePws != pwd)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 更新角色密码
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // These static assignments change the key for every later RijndaelCrypt call in the
            // process, including those in Save and isSucPwd.
            Renrafen.CommonUtil.RijndaelCrypt.Key = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
            Renrafen.CommonUtil.RijndaelCrypt.IV = "REPLACE_16CH_IV!";

            // The role count decides the branch: any live role means repair mode, none means
            // first-time seeding.
            IList<Entity> roles = new Entity("sys_role").FindByWhere("del=0");
            if (roles != null && roles.Count > 0)
            {
                foreach (Entity role in roles)
                {
                    if (!string.IsNullOrEmpty(role.GetString("rolePwd")))
                    {
                        string strDecrypt = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(role.GetString("rolePwd"));
                        // A stored password that decrypts to an empty string is replaced with the
                        // fixed default password, re-encrypted under the key set above.
                        if (string.IsNullOrEmpty(strDecrypt))
                        {
                            role["rolePwd"] = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo("123456");
                            role["modifyTime"] = System.DateTime.Now;
                            role.UpdateByKey();
                        }
                    }

                }
                // Returns true even when no row needed changing.
                return true;
            }
            else
            {
                //更新功能列表

                IDbHelper dh = DbHelperFactory.GetDbHelper();
                try
                {
                    // All function and role inserts share this transaction through dh, so a
                    // failure leaves neither table partly seeded.
                    dh.BeginTransaction();

                    // One Entity is reused for every function row; each Insert's returned entity
                    // supplies the new id that the role lists below are built from.
                    Entity func = new Entity("sys_functions", dh);
                    func["name"] = "主题设置";
                    func["code"] = "gnsz";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 1;
                    func["del"] = 0;
                    int funcIdGnsz = func.Insert().GetInt("id");

                    func["name"] = "商品";
                    func["code"] = "sp";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 2;
                    func["del"] = 0;
                    int funcIdSp = func.Insert().GetInt("id");

                    func["name"] = "订单";
                    func["code"] = "dd";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 2;
                    func["del"] = 0;
                    int funcIdDd = func.Insert().GetInt("id");

                    func["name"] = "网店设置";
                    func["code"] = "wd";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 4;
                    func["del"] = 0;
                    int funcIdWd = func.Insert().GetInt("id");

                    func["name"] = "采购";
                    func["code"] = "cg";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 3;
                    func["del"] = 0;
                    int funcIdCg = func.Insert().GetInt("id");

                    func["name"] = "销售";
                    func["code"] = "xs";
                    func["remark"] = "";
                    func["type"] = 3;
                    func["modifyTime"] = System.DateTime.Now;
                    func["del"] = 0;
                    int funcIdXs = func.Insert().GetInt("id");

                    func["name"] = "库存";
                    func["code"] = "kc";
                    func["remark"] = "";
                    func["type"] = 3;
                    func["modifyTime"] = System.DateTime.Now;
                    func["del"] = 0;
                    int funcIdKc = func.Insert().GetInt("id");

                    func["name"] = "货品";
                    func["code"] = "hp";
                    func["remark"] = "";
                    func["type"] = 3;
                    func["modifyTime"] = System.DateTime.Now;
                    func["del"] = 0;
                    int funcIdHp = func.Insert().GetInt("id");

                    func["name"] = "其他";
                    func["code"] = "qt";
                    func["remark"] = "";
                    func["modifyTime"] = System.DateTime.Now;
                    func["type"] = 3;
                    func["del"] = 0;
                    int funcIdQt = func.Insert().GetInt("id");

                    // With ids 1 to 9 in insert order, wdFuncIds is "2,3,4", jxcFcnIds is
                    // "5,6,7,8,9,4" and zttzFcnIds is "1".
                    string wdFuncIds = funcIdSp + "," + funcIdDd + "," + funcIdWd;
                    string jxcFcnIds = funcIdCg + "," + funcIdXs + "," + funcIdKc + "," + funcIdHp + "," + funcIdQt + "," + funcIdWd;
                    string zttzFcnIds = funcIdGnsz.ToString();

                    // One Entity serves all three roles; roleType, remark and del are set once
                    // here and keep their values for the later inserts.
                    Entity erole = new Entity("sys_role", dh);
                    erole["roleType"] = 1;
                    erole["roleName"] = "网店管理";
                    erole["roleCode"] = "NetShop";
                    erole["rolePwd"] = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo("123456");
                    // For the ids traced above this stores "2,3,4,5,6,7,8,9,4".
                    erole["functionsIds"] = wdFuncIds + "," + jxcFcnIds;
                    erole["remark"] = "";
                    erole["modifyTime"] = System.DateTime.Now;
                    erole["del"] = 0;
                    erole.Insert();


                    erole["roleName"] = "进销存";
                    erole["roleCode"] = "NetStock";
                    erole["rolePwd"] = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo("123456");
                    // Same ids as the first role in the other order, for example
                    // "5,6,7,8,9,4,2,3,4".
                    erole["functionsIds"] = jxcFcnIds + "," + wdFuncIds;
                    erole["modifyTime"] = System.DateTime.Now;
                    erole.Insert();


                    erole["roleName"] = "主题设置";
                    erole["roleCode"] = "NetRole";
                    erole["rolePwd"] = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo("123456");
                    erole["functionsIds"] = zttzFcnIds;
                    erole["modifyTime"] = System.DateTime.Now;
                    erole.Insert();

                    dh.Commit();
                    return true;

                }
                catch (Exception excp)
                {
                    // Rolls back every insert made through dh, logs the error and reports failure
                    // with false instead of rethrowing.
                    dh.Rollback();
                    ExceptionLog.WriteLog(excp);
                    return false;
                }



            }



        }
        /// <summary>
        /// 查询角色
        /// </summary>
        /// <returns></returns>
        public DataTable GetRoles()
        {
            string strSql = "select * from sys_role where del =0";
            return DbUtil.FindDtBySql(strSql);
        }
        /// <summary>
        /// Returns null when no sys_role row has this name; deleted rows are not excluded.
        /// </summary>
        public Entity GetRoleEnt(string userName)
        { 
            Entity role = new Entity("sys_role").GetFirstByWhere("roleName = {0}", userName);
            return role;
        }

        /// <summary>
        /// 查询所有权限
        /// </summary>
        /// <returns></returns>
        public DataTable GetFunctions()
        {
            string strSql = "select * from sys_functions where del =0";
            return DbUtil.FindDtBySql(strSql);
        }

        /// <summary>
        /// Removes the row outright instead of setting del, so the role disappears even from
        /// lookups that ignore the del flag.
        /// </summary>
        public void DelRole(int roleId) {
            string strSql = "delete  from sys_role where id = {0}";
            DbUtil.FindDtBySql(strSql,roleId);
        }

        /// <summary>
        /// Returns false for any existing row with this name, including one marked del, so
        /// soft-deleted names stay taken.
        /// </summary>
        public bool RoleNameIsNew(string roleName) {
            Entity role = new Entity("sys_role").GetFirstByWhere("roleName = {0}", roleName);
            if (role == null)
            {
                return true;
            }
            else {
                return false;
            } 
        }
        
    }
}
