/*
 * Gives dialogs two protected helpers that pass a setting's section group, section and key
 * straight through to UserConfig for the current user.
 */
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 对话框的基类：GetUserConfig、SetUserConfig 读写当前用户的设置
    /// （sys_userConfig）。
    /// </summary>
    public class BaseDialog : Form
    {
        /// <summary>
        /// 读当前用户的设置，没有时存入并返回默认值
        /// </summary>
        protected string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// 写当前用户的设置
        /// </summary>
        protected void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            // The value is handed on unchanged. How it is stored is left to UserConfig.
            UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue);
        }
    }
}
