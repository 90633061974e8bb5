/*
 * Gives controller classes a shared base that sends error logging to NetShopEngine.ExceptionLog
 * and user configuration reads and writes to a BaseService created in the constructor. Reads go
 * straight through to the service. Writes are dropped without notice when a required string
 * argument is null or empty. Overloads that take an IDbHelper hand it on unchanged to the service.
 */
namespace NetShop.Synch
{
    using System;

    using DataUtil;

    public class BaseController
    {
        /// <summary>
        /// Created once per controller in the constructor and used by every configuration overload.
        /// Subclasses such as DisplaySynchPresenter keep their own private service fields in
        /// addition to this one.
        /// </summary>
        private BaseService service;

        public BaseController()
        {
            this.service = new BaseService();
        }
        #region 添加Log实体

        ///<summary>
        /// 添加错误日志
        /// </summary>
        /// <param name="ex">抛出的异常类</param>
        public void WriteLog(Exception ex)
        {
            #region

            NetShopEngine.ExceptionLog.WriteLog(ex);
            #endregion
        }

        public void WriteLog(string errInfo)
        {
            #region

            NetShopEngine.ExceptionLog.WriteLog(errInfo);
            #endregion
        }

        ///<summary>
        /// 添加错误日志
        /// </summary>
        /// <param name="ex">抛出的异常类</param>
        /// <param name="errorHead">发生的错误时的提示</param>
        public void WriteLog(Exception ex, string errorHead)
        {
            #region

            NetShopEngine.ExceptionLog.WriteLog(ex, errorHead);
            #endregion
        }
        #endregion

        /// <summary>
        /// 获取指定用户配置
        /// </summary>
        public string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            // No argument checks happen here: null or empty keys go to the service as they are.
            // What comes back for an unknown key depends on BaseService.
            return service.GetUserConfig(sectionGroup, section, configKey);
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return service.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue, string renrafenUserName)
        {
            return service.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue, renrafenUserName);
        }

        /// <summary>
        /// 设置用户配置
        /// </summary>
        public void SetUserConfig(string sectionGroup,
                                     string section, string configKey, string configValue)
        {
            // All four strings must be non-empty, or the call returns without writing or reporting
            // anything. An empty string can therefore never be stored as a value through this
            // overload.
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) ||
                string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue))
            {
                return;
            }

            service.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        public void SetUserConfig(string sectionGroup,
                                     string section, string configKey, string configValue, string renrafenUserName)
        {
            // This uses the same guard as above, extended to renrafenUserName, so a per-user write
            // also needs a non-empty user name.
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) ||
                string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue) || string.IsNullOrEmpty(renrafenUserName))
            {
                return;
            }

            service.SetUserConfig(sectionGroup, section, configKey, configValue, renrafenUserName);
        }

        /// <summary>
        /// 获取指定用户配置
        /// </summary>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            return service.GetUserConfig(dbHelper, sectionGroup, section, configKey);
        }

        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return service.GetUserConfig(dbHelper, sectionGroup, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// 设置用户配置
        /// </summary>
        public void SetUserConfig(IDbHelper dbHelper, string sectionGroup,
                                     string section, string configKey, string configValue)
        {
            // dbHelper itself is not checked. Only the four strings are, with the same silent
            // return when any of them is null or empty.
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) ||
                string.IsNullOrEmpty(configKey) || string.IsNullOrEmpty(configValue))
            {
                return;
            }

            service.SetUserConfig(dbHelper, sectionGroup, section, configKey, configValue);
        }
    }
}
