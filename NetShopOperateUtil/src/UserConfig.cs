/*
 * Gets and sets per-user settings in sys_userConfig through Entity queries keyed by sectionGroup,
 * sectionName, configKey and renrafenUserName. Most overloads use the trimmed name of
 * LoginOnLine.CurLoginUser; others take the user name or an IDbHelper explicitly. Setters update
 * the matching row or insert a new one, and ignore calls where any argument is null or empty. The
 * remark pair looks rows up by configValue instead and does not filter by user.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using Renrafen.CommonUtil;
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// Reads and writes rows of sys_userConfig, one row per sectionGroup, sectionName, configKey
    /// and renrafenUserName. Every getter writes the default back as a new row when no row is
    /// found, so the first read also creates the setting.
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// Uses an empty string as the default, so a missing setting is created and returned as
        /// empty.
        /// </summary>
        public static string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            return GetUserConfig(sectionGroup, section, configKey, "");
        }

        /// <summary>
        /// 获取用户配置（仅限子菜单配置）
        /// </summary>
        /// <param name="sysNameDic">子菜单列表</param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultConfigValue"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetUserConfig(Dictionary<string, string> sysNameDic, string section, string configKey, string defaultConfigValue)
        {
            // Reads every row for this section, key and user in one query, whatever their
            // sectionGroup, and answers for each key of sysNameDic; the dictionary's values are
            // not read. Example: keys A and B with only an A row return A's stored value, and
            // insert a B row that holds defaultConfigValue.
            Dictionary<string, string> resultDic = new Dictionary<string, string>();
            Entity entUserConfig = new Entity("sys_userConfig");
            // Unlike the four-string overload, this one sets no blank user, so a user must be
            // logged in.
            string sUserName = LoginOnLine.CurLoginUser.UserName.Trim();
            string sWhere = "sectionName={0} and configKey={1} and renrafenUserName={2}";
            IList<Entity> lstUserConfig = entUserConfig.FindByWhere(sWhere, new object[] { section, configKey, sUserName }, true);
            foreach (string subSysName in sysNameDic.Keys)
            {
                bool bCurSysNameIsExists = false;
                foreach (Entity entFind in lstUserConfig)
                {
                    // If one group has several rows, the first value found is kept.
                    if (entFind.GetString("sectionGroup") == subSysName)
                    {
                        bCurSysNameIsExists = true;
                        if (!resultDic.ContainsKey(subSysName))
                        {
                            resultDic[subSysName] = entFind.GetString("configValue");
                        }

                    }
                }
                if (!bCurSysNameIsExists)
                {

                    // The same entUserConfig entity is refilled and inserted for each missing
                    // group.
                    entUserConfig["sectionGroup"] = subSysName;
                    entUserConfig["sectionName"] = section;
                    entUserConfig["configKey"] = configKey;
                    entUserConfig["configValue"] = defaultConfigValue;
                    entUserConfig["renrafenUserName"] = sUserName;
                    entUserConfig.Insert();

                    if (!resultDic.ContainsKey(subSysName))
                    {
                        resultDic[subSysName] = defaultConfigValue;
                    }
                }
            }
            return resultDic;
        }

        public static string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            Entity entUserConfig = new Entity("sys_userConfig");
            // With no logged-in user, a LoginUser built from empty strings is stored in
            // LoginOnLine.CurLoginUser, and it stays there for later calls.
            if (LoginOnLine.CurLoginUser == null)
            {
                LoginOnLine.CurLoginUser = new NetShopEngine.LoginUser("", "", "", "", "");
            }
            string sUserName = LoginOnLine.CurLoginUser.UserName.Trim();
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, sUserName }, true);

            if (entFind == null)
            {
                entUserConfig["sectionGroup"] = sectionGroup;
                entUserConfig["sectionName"] = section;
                entUserConfig["configKey"] = configKey;
                entUserConfig["configValue"] = defaultConfigValue;
                entUserConfig["renrafenUserName"] = sUserName;
                entUserConfig.Insert();
                return defaultConfigValue;
            }
            else
            {
                return entFind.GetString("configValue");
            }
        }

        /// <summary>
        /// Same lookup and insert-on-miss, but for an explicit user name and without reading the
        /// login state.
        /// </summary>
        public static string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue, string renrafenUserName)
        {
            Entity entUserConfig = new Entity("sys_userConfig");
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, renrafenUserName }, true);
            if (entFind == null)
            {
                entUserConfig["sectionGroup"] = sectionGroup;
                entUserConfig["sectionName"] = section;
                entUserConfig["configKey"] = configKey;
                entUserConfig["configValue"] = defaultConfigValue;
                entUserConfig["renrafenUserName"] = renrafenUserName;
                entUserConfig.Insert();
                return defaultConfigValue;
            }
            else
            {
                return entFind.GetString("configValue");
            }
        }

        /// <summary>
        /// Any null or empty argument turns the call into a no-op, so a setting cannot be set to an
        /// empty string here. Otherwise the first matching row is updated, or a new row is
        /// inserted.
        /// </summary>
        public static void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue))
            {
                return;
            }
            Entity entUserConfig = new Entity("sys_userConfig");
            string sUserName = LoginOnLine.CurLoginUser.UserName.Trim();
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, sUserName }, true);
            if (entFind == null)
            {
                entUserConfig["sectionGroup"] = sectionGroup;
                entUserConfig["sectionName"] = section;
                entUserConfig["configKey"] = configKey;
                entUserConfig["configValue"] = configValue;
                entUserConfig["renrafenUserName"] = sUserName;
                entUserConfig.Insert();
            }
            else
            {
                entFind["configValue"] = configValue;
                entFind.UpdateByKey();
            }
        }

        /// <summary>
        /// Same as the four-argument setter, but for the given user; renrafenUserName itself is not
        /// checked for empty.
        /// </summary>
        public static void SetUserConfig(string sectionGroup, string section, string configKey, string configValue,string renrafenUserName)
        {
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue))
            {
                return;
            }
            Entity entUserConfig = new Entity("sys_userConfig");
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, renrafenUserName }, true);
            if (entFind == null)
            {
                entUserConfig["sectionGroup"] = sectionGroup;
                entUserConfig["sectionName"] = section;
                entUserConfig["configKey"] = configKey;
                entUserConfig["configValue"] = configValue;
                entUserConfig["renrafenUserName"] = renrafenUserName;
                entUserConfig.Insert();
            }
            else
            {
                entFind["configValue"] = configValue;
                entFind.UpdateByKey();
            }
        }

        #region
        /// <summary>
        /// Uses an empty string as the default and runs on the given dbHelper.
        /// </summary>
        public static string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            return GetUserConfig(dbHelper, sectionGroup, section, configKey, "");
        }

        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="dbHelper">db操作接口</param>
        /// <param name="sectionGroup">所在模块</param>
        /// <param name="section">选项卡section</param>
        /// <param name="configKey">配置键</param>
        /// <param name="defaultConfigValue">默认配置值</param>
        /// <returns></returns>
        public static string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            // Falls back in three steps: the user's own row; else a row owned by the user name
            // common, copied to the current user; else a new row with defaultConfigValue. All
            // queries and inserts go through the given dbHelper. Example: with no user row and a
            // common row holding 1, a user row holding 1 is inserted and 1 is returned.
            Entity entUserConfig = new Entity("sys_userConfig", dbHelper);
            string sUserName = LoginOnLine.CurLoginUser.UserName.Trim();
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, sectionGroup, section, configKey, sUserName);
            if (entFind == null)
            {
                Entity entFindDef = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, "common" }, true);
                if (entFindDef == null)
                {
                    entUserConfig["sectionGroup"] = sectionGroup;
                    entUserConfig["sectionName"] = section;
                    entUserConfig["configKey"] = configKey;
                    entUserConfig["configValue"] = defaultConfigValue;
                    entUserConfig["renrafenUserName"] = sUserName;
                    entUserConfig.Insert();
                    return defaultConfigValue;
                }
                else
                {
                    entUserConfig["sectionGroup"] = entFindDef["sectionGroup"];
                    entUserConfig["sectionName"] = entFindDef["sectionName"];
                    entUserConfig["configKey"] = entFindDef["configKey"];
                    entUserConfig["configValue"] = entFindDef["configValue"];
                    entUserConfig["renrafenUserName"] = sUserName;
                    entUserConfig.Insert();
                    return entFindDef.GetString("configValue");
                }
            }
            else
            {
                return entFind.GetString("configValue");
            }
        }

        /// <summary>
        /// 设置用户配置
        /// </summary>
        /// <param name="dbHelper">db操作接口</param>
        /// <param name="sectionGroup">所在模块</param>
        /// <param name="section">选项卡section</param>
        /// <param name="configKey">配置键</param>
        /// <param name="configValue">配置值</param>
        public static void SetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string configValue)
        {
            // The same no-op rule as the other setters applies.
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue))
            {
                return;
            }
            Entity entUserConfig = new Entity("sys_userConfig", dbHelper);
            string sUserName = LoginOnLine.CurLoginUser.UserName.Trim();
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and renrafenUserName={3}";
            IList<Entity> insFind = entUserConfig.FindByWhere(sWhere, new object[] { sectionGroup, section, configKey, sUserName }, true);
            if (insFind == null || insFind.Count == 0)
            {
                entUserConfig["sectionGroup"] = sectionGroup;
                entUserConfig["sectionName"] = section;
                entUserConfig["configKey"] = configKey;
                entUserConfig["configValue"] = configValue;
                entUserConfig["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                entUserConfig.Insert();
            }
            else
            {
                // Every matching row gets the value, so duplicate rows for one user stay in step.
                foreach (var entFind in insFind)
                {
                    entFind["configValue"] = configValue;
                    entFind.UpdateByKey();
                }
            }
        }
        #endregion

        #region 增加备注开关
        /// <summary>
        /// Finds a row by its configValue rather than by user and returns the first match's remark,
        /// or an empty string. Unlike the other getters, it never inserts.
        /// </summary>
        public static string GetUserRemark(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            Entity entUserConfig = new Entity("sys_userConfig");
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and configValue={3}";
            Entity entFind = entUserConfig.GetFirstByWhere(sWhere, new object[] { sectionGroup, section, configKey, defaultConfigValue }, true);
            if (entFind != null)
                return entFind.GetString("remark");
            else
                return string.Empty;
        }

        /// <summary>
        /// 设置备注
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultConfigValue"></param>
        /// <param name="remark"></param>
        public static void SetUserRemark(string sectionGroup, string section, string configKey, string defaultConfigValue, string remark)
        {
            // Sets the remark on every row with that value, across all users; when no row matches,
            // nothing is written.
            Entity entUserConfig = new Entity("sys_userConfig");
            string sWhere = "sectionGroup={0} and sectionName={1} and configKey={2} and configValue={3}";
            IList<Entity> lstFind = entUserConfig.FindByWhere(sWhere, new object[] { sectionGroup, section, configKey, defaultConfigValue }, true);
            if (lstFind != null && lstFind.Count > 0)
            {
                foreach (Entity entFind in lstFind)
                {
                    entFind["remark"] = remark;
                    entFind.UpdateByKey();
                }
            }
        }
        #endregion
    }
}
