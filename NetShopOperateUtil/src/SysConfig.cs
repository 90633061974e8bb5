/*
 * Reads a single configuration value from sys_sysConfig, addressed by section group, section name
 * and key. It throws when the row does not exist instead of returning a default.
 */
using DataUtil;

namespace NetShop.OperateUtil
{
    public class SysConfig
    {
        public static string GetSysConfig(string sectionGroup, string section, string configKey)
        {
            // Delegates to the overload with a null dbHelper, as the other lookups in this module
            // do.
            return GetSysConfig(null, sectionGroup, section, configKey);
        }

        public static string GetSysConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            Entity entity = new Entity("sys_sysConfig", dbHelper);
            string where = "sectionGroup={0} and sectionName={1} and configKey={2}";
            Entity config = entity.GetFirstByWhere(where, sectionGroup, section, configKey);
            if (config == null)
            {
                throw new System.Exception("系统配置节点(" + sectionGroup + "/" + section + "/" + configKey + ")不存在");
            }
            else
            {
                return config.GetString("configValue");
            }
        }
    }
}
