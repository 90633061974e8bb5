/*
 * Reads the installed Internet Explorer major version from the registry and reads attributes of
 * MSHTML elements, returning 0 or null instead of failing.
 */
using System;
using IfacesEnumsStructsClasses;
using Microsoft.Win32;

namespace NetShopEngine
{
    /// <summary>
    /// 浏览器与页面元素的辅助
    /// </summary>
    public class HtmlUtil
    {
        /// <summary>
        /// 本机 IE 的主版本号（注册表 Internet Explorer 的 svcVersion 或 Version），没有 IE 时为 0
        /// </summary>
        public static int GetIEVersion()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
                {
                    if (key == null)
                    {
                        return 0;
                    }
                    // svcVersion is preferred over Version. When neither exists, the empty string
                    // fails to parse and the result is 0.
                    string version = (key.GetValue("svcVersion") ?? key.GetValue("Version") ?? string.Empty).ToString();
                    int dot = version.IndexOf('.');
                    int major;
                    // Only the digits before the first dot are parsed, giving the major number. A
                    // value without a dot is parsed whole.
                    return int.TryParse(dot < 0 ? version : version.Substring(0, dot), out major) ? major : 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 元素的属性值，没有时为 null
        /// </summary>
        public static string GetAttribute(IHTMLElement he, string name)
        {
            if (he == null)
            {
                return null;
            }
            object value = he.getAttribute(name, 0);
            return value == null ? null : value.ToString();
        }
    }
}
