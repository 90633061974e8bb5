/*
 * Reads and writes the shop assignment table and the command table, and passes user configuration
 * calls through to UserConfig. Shop queries are limited to the current login user by building
 * WHERE text with EscapeSql. Assigning a shop and posting the matching command to the chosen
 * process happen in one transaction on a shared helper. The GetUserConfig and SetUserConfig
 * overloads differ only in whether they supply a default value, an explicit user name or a
 * database helper.
 */
using System;
using System.Data;
using DataUtil;
using NetShopEngine;
using System.Diagnostics;
using NetShop.OperateUtil;
namespace NetShop.Watch
{
    /// <summary>
    /// BaseController对应的Service
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>转义后的字符串</returns>
        protected static String EscapeSql(String value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取所有店铺信息表数据
        /// </summary>
        /// <returns>店铺信息表数据</returns>
        public DataTable GetShops()
        {
            Entity shopEntity = new Entity("sys_shop");
            // Returns only rows not flagged deleted whose user name column matches the current
            // login.
            return shopEntity.FindDtByWhere("isdelete=0 and renrafenUserName='"+EscapeSql(LoginOnLine.CurLoginUser.UserName)+"'");
        }
        /// <summary>
        /// 清除店铺分配信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        public void ClearShopExcInfo(Int32 shopId)
        {
            Entity shopEntity = new Entity("sys_shop");
            // assignState 0, processId 0 and an empty processName form the unassigned state;
            // GetProcessByShopId returns null for a shop in this state.
            shopEntity["assignState"] = 0;
            shopEntity["processId"] = 0;
            shopEntity["processName"] = null;
            shopEntity.UpdateByKey(shopId);
        }
        /// <summary>
        /// 清除sys_shop表中所有数据的上传下载信息
        /// </summary>
        public void ClearAllShopExcInfo()
        {
            Entity shopEntity = new Entity("sys_shop");
            shopEntity["assignState"] = 0;
            shopEntity["processId"] = 0;
            shopEntity["processName"] = null;
            // Unlike GetShops this does not filter on isdelete, so the current user's deleted
            // shops are reset too.
            shopEntity.UpdateByWhere("renrafenUserName='"+EscapeSql(LoginOnLine.CurLoginUser.UserName)+"'");
        }
        /// <summary>
        /// 分配店铺到进程
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="process">进程</param>
        public void DistributeShopToProcess(Int32 shopId, Process process)
        {
            // A non-positive shop id or a null process makes the call a no-op with no database
            // change.
            if (shopId <= 0 || process == null) return;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // The shop update, the command insert and the feedback delete all use this helper,
                // so after Commit all three are saved, and after Rollback none is.
                dbHelper.BeginTransaction();
                Entity shopEntity = new Entity("sys_shop", dbHelper);
                shopEntity["assignState"] = 1;
                shopEntity["processId"] = process.Id;
                shopEntity["processName"] = ProcessUtil.GetProcessName(process);
                shopEntity.UpdateByKey(shopId);
                // The running program is recorded as the sender, which is the same process whose
                // feedback rows are deleted below and whose rows ClearCmd removes by name.
                Process currentProcess = Process.GetCurrentProcess();
                // For shop 12 the text is DistributeShopCmd(SHOPID:12); the row reaches its target
                // through acceptProcessId and acceptProcessName.
                String commandText = ProcessSycnCmdEnum.DistributeShopCmd.ToString()+"(SHOPID:"+shopId+")";
                Entity cmdEntity = new Entity("sys_cmd", dbHelper);
                cmdEntity["acceptProcessId"] = process.Id;
                cmdEntity["acceptProcessName"] = ProcessUtil.GetProcessName(process);
                cmdEntity["commandText"] =commandText;
                cmdEntity["excState"] = 0;
                cmdEntity["senderProcessName"] = currentProcess.ProcessName;
                cmdEntity["senderProcessId"] = currentProcess.Id;
                cmdEntity["createTime"] = DateTime.Now;
                cmdEntity.Insert();
                //删除反馈命令
                String whereCls="commandText='" +ProcessSycnCmdEnum.FeedbackCmd.ToString()
                    +"' and senderProcessId="+currentProcess.Id;
                // Removes only feedback commands sent by this process; those from other processes
                // stay.
                cmdEntity.DeleteByWhere(whereCls);
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes all three writes before the exception goes back to the
                // caller, so BaseController.DistributeShopToProcess never reaches its cache
                // update.
                dbHelper.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 获取命令对象
        /// </summary>
        /// <param name="cmdId">命令Id</param>
        /// <returns>命令对象</returns>
        public Entity GetCmdById(Int32 cmdId)
        {
            Entity cmdEntity = new Entity("sys_cmd");
            return cmdEntity.FindByKey(cmdId);
        }
        /// <summary>
        /// 命令发送进程是否存在
        /// </summary>
        /// <param name="cmdId">命令Id</param>
        /// <returns>true:存在 false:不存在</returns>
        public bool IfCmdSenderExist(Int32 cmdId)
        {
            Entity cmdEntity = GetCmdById(cmdId);
            // A missing command row counts as a sender that no longer exists.
            if (cmdEntity == null) return false;
            // Only the sender's process id is checked, not its stored name.
            return ProcessUtil.IsProcessExist(cmdEntity.GetInt("senderProcessId"));
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <returns>配置值</returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            // Same as the next overload with an empty string as the default value.
            return UserConfig.GetUserConfig(sectionGroup, section, configKey,"");
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="defaultConfigValue">默认值</param>
        /// <returns>配置值</returns>
        public string GetUserConfig(string sectionGroup, string section,string configKey,string defaultConfigValue)
        {
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="defaultConfigValue">默认值</param>
        /// <param name="renrafenUserName">工作平台用户名</param>
        /// <returns>配置值</returns>
        public String GetUserConfig(String sectionGroup, String section, String configKey, String defaultConfigValue,String renrafenUserName)
        {
            // Takes the user name explicitly instead of leaving it to UserConfig.
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue,renrafenUserName);
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="dbHelper">数据库Helper</param>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <returns>配置值</returns>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            // Same as the overload with a default value, passing an empty string, but reads
            // through the given dbHelper.
            return UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey,"");
        }
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="dbHelper">数据库Helper</param>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="defaultConfigValue">默认值</param>
        /// <returns>配置值</returns>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey,string defaultConfigValue)
        {
            return UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey, defaultConfigValue);
        }
        /// <summary>
        /// 设置用户配置
        /// </summary>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="configValue">配置值</param>
        /// <returns>无</returns>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue);
        }
        /// <summary>
        /// 设置用户配置
        /// </summary>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="configValue">配置值</param>
        /// <param name="renrafenUserName">工作平台用户名</param>
        /// <returns>无</returns>
        public void SetUserConfig(String sectionGroup, String section, String configKey, String configValue, String renrafenUserName)
        {
            UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue,renrafenUserName);
        }
        /// <summary>
        /// 设置用户配置
        /// </summary>
        /// <param name="dbHelper">数据库Helper</param>
        /// <param name="sectionGroup">节组</param>
        /// <param name="section">节</param>
        /// <param name="configKey">配置名</param>
        /// <param name="configValue">配置值</param>
        /// <returns>无</returns>
        public void SetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string configValue)
        {
            // Writes through the given dbHelper; the other Set overloads leave the helper to
            // UserConfig.
            UserConfig.SetUserConfig(dbHelper, sectionGroup, section, configKey, configValue);
        }
    }
}
