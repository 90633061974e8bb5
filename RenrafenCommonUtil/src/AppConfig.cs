/*
 * Reads this program's database connection settings and other keys from its .config file, and can
 * write keys back into it. Values come either through ConfigurationManager, which caches a section
 * after its first read, or by loading the file as XML and walking the
 * configSections/sectionGroup/section declarations down to an add element whose key matches.
 * AllowChangeConfig chooses between the two paths in GetConfigInfo and also gates the writing
 * SaveConfig. SaveConfig creates any missing declaration, group element, section element or add
 * entry, saves the file and refreshes the section so the cached path sees the new value.
 * ConnString returns one of three connection strings, chosen by the ConnType key.
 */
using System;
using System.Text;
using System.Configuration;
using System.Collections.Specialized;
using System.Xml;
using System.IO;
using System.Data;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 项目运行的系统配置定义
    /// </summary>
    public class AppConfig
    {        
            // Under mono the first HttpUtility.HtmlEncode/HtmlDecode would look up ASP.NET's encoder setting and so
            // put ASP.NET's configuration in place of this program's .config: the sections read here would be lost.
            static AppConfig()
            {
                // A static constructor runs once, before the first use of any AppConfig member, so
                // the encoder is in place before any section is read.
                System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            }

            #region Config of ConnString
            /// <summary>
            /// 数据库连接字符串。当前项目运行的数据库连接字符串
            /// </summary>
            public static string ConnString
            {
                get
                {
                   
                    // DbType is evaluated again for each comparison, so each branch reads the
                    // ConnType key anew. Any value other than access or sqlserverce falls through
                    // to the SQL Server string.
                    if (DbType.Equals(DbTypeEnum.Access))
                    {
                        return Access_Conn;
                    }
                    if (DbType.Equals(DbTypeEnum.SqlServerCe))
                    {
                        return SqlServerCe_Conn;
                    }
                    return SqlServer_Conn;
                }
            }

            /// <summary>
            /// 数据库连接类型
            /// </summary>
            public static DbTypeEnum DbType
            {
                get
                {
                    // GetConfigInfo gives null when the section exists but has no ConnType key. On
                    // the cached path it gives an empty string when the section itself is missing.
                    // The empty string reaches the comparisons below and also ends in SqlServer.
                    string type = AppConfig.GetConfigInfo("AppConfig/Conn", "ConnType");
                    if (type == null)
                    {
                        return DbTypeEnum.SqlServer;
                    }
                    // Case and surrounding spaces are ignored, so " Access " selects Access.
                    type = type.ToLower().Trim();
                    if (type == "access")
                    {
                        return DbTypeEnum.Access;
                    }
                    else if (type == "sqlserverce")
                    {
                        return DbTypeEnum.SqlServerCe;
                    }
                    return DbTypeEnum.SqlServer;                   
                }
            }

            /// <summary>
            /// 程序集当前路径，以'\'结束
            /// </summary>
            public static string CurrentDomainDirectory
            {
                get
                {
                    // The first module of the assembly running this code is this library's own
                    // file, so the result is the folder holding that file rather than the
                    // process's working directory.
                    string result = System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                    // The trailing backslash lets callers append a relative file name directly, as
                    // AccessDataSource and SqlServerCeDataSource do.
                    if (!result.EndsWith(@"\"))
                    {
                        result += @"\";
                    }
                    return result;
                }
            }

            /// <summary>
            /// Access数据库文件所在目录
            /// </summary>
            public static string AccessDataSource
            {
                get
                {
                    string source = AppConfig.GetConfigInfo("AppConfig/AccessConn", "Path");
                    string isFullPath = AppConfig.GetConfigInfo("AppConfig/AccessConn", "IsFullPath");
                    // IsFullPath must be present, because a null value throws on ToLower. Only the
                    // text false, in any case and trimmed, makes Path relative to
                    // CurrentDomainDirectory. Any other value, including empty text, uses Path as
                    // given. Example: Path data\shop.mdb with IsFullPath false and the library in
                    // C:\App\ gives C:\App\data\shop.mdb.
                    if (isFullPath.ToLower().Trim() == "false")
                    {
                        source = CurrentDomainDirectory + source;
                    }
                    return source;
                }
            }

            /// <summary>
            /// Access数据库连接字符串
            /// </summary>
            public static string Access_Conn
            {
                get
                {
                    // Builds a Jet 4.0 OLE DB connection string for the file named by
                    // AccessDataSource.
                    string result = @"Provider=Microsoft.Jet.OLEDB.4.0;";
                    result += @"Data source=" + AccessDataSource + ";";
                    result += @"Persist Security Info=False;";
                    result += @"Jet OLEDB:Database Password="
                        + System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String("")); 
                    return result;
                }
            }

            // SqlServerCe数据库目录
            public static string SqlServerCeDataSource
            {
                get
                {
                    string source = AppConfig.GetConfigInfo("AppConfig/SqlServerCeConn", "Path");
                    string isFullPath = AppConfig.GetConfigInfo("AppConfig/SqlServerCeConn", "IsFullPath");
                    // Same rule as AccessDataSource: only IsFullPath false prefixes
                    // CurrentDomainDirectory, and a missing IsFullPath key throws.
                    if (isFullPath.ToLower().Trim() == "false")
                    {
                        source = CurrentDomainDirectory + source;
                    }
                    return source;
                }
            }

            // SqlServerCe数据库连接字符串
            public static string SqlServerCe_Conn
            {
                get
                {               
                    // The verbatim literal keeps its line break and the leading spaces before Data
                    // source inside the returned string. The temp file, database and buffer sizes
                    // are fixed at 2048.
                    return @"Temp File Max Size = 2048;
                                    Data source=" + SqlServerCeDataSource
                        + ";Password = " + System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(""))
                        + ";Max Database Size = 2048; Max Buffer Size = 2048";
                }
            }

            // SqlServer数据库连接字符串
            public static string SqlServer_Conn
            {
                get
                {
                    // All four keys come from AppConfig/SqlServerConn. A missing key leaves an
                    // empty part such as uid=; because joining null to a string adds no text.
                    string server = AppConfig.GetConfigInfo("AppConfig/SqlServerConn", "Server");
                    string database = AppConfig.GetConfigInfo("AppConfig/SqlServerConn", "Database");
                    string uid = AppConfig.GetConfigInfo("AppConfig/SqlServerConn", "Uid");
                    string pwd = AppConfig.GetConfigInfo("AppConfig/SqlServerConn", "Pwd");
                    string result = "server=" + server + ";";
                    result += "database=" + database + ";";
                    result += "uid=" + uid + ";";
                    result += "pwd=" + pwd + ";";
                    // SqlServer_TimeOut starts at 0, so Connect Timeout is added only after a
                    // caller sets a positive value. For example, 30 appends Connect Timeout=30;.
                    if (SqlServer_TimeOut > 0)
                    {
                        result = result + "Connect Timeout=" + SqlServer_TimeOut + ";";
                    }
                    return result;
                }
            }

            /// <summary>
            /// SqlServer超时秒数
            /// </summary>
            public static int SqlServer_TimeOut { get; set; }
        #endregion

            /// <summary>
            /// 网店工具后台服务的WebService地址(备用地址为SvrUrl节的UrlBak)
            /// </summary>
            public static string SvrUrl
            {
                get
                {
                    // Goes through GetConfig, so a missing AppConfig/SvrUrl section gives empty
                    // text. When AllowChangeConfig is true, that section is first created with an
                    // empty Url key and then read back.
                    return GetConfig("AppConfig", "SvrUrl", "Url");
                }
            }

    #region Config

            /// <summary>
            /// 允许改写Config
            /// </summary>
            public static bool AllowChangeConfig { get; set; }

            /// <summary>
            /// 日志记录到本地
            /// </summary>
            public static bool LogInLocal
            {
                get
                {
                    string s = GetConfigInfo("AppConfig/Basic", "LogInLocal");
                    // Only the value true, in any case, turns local logging on. A missing key, a
                    // missing section or any other text gives false. Spaces are not trimmed here,
                    // unlike in DbType.
                    if (s != null && s.ToLower() == "true")
                    {
                        return true;
                    }
                    return false;
                }
            }

            #region SaveConfig
            /// <summary>
            /// 保存Config节点配置。如果Config中不存在相应的节点名称，则创建相应的配置节点
            /// </summary>
            /// <param name="configFileName">配置文件完整名称</param>
            /// <param name="sectionGroup">Section组名称</param>
            /// <param name="section">Section名称</param>
            /// <param name="configKey">Key名称</param>
            /// <param name="configValue">Key值</param>
            public static void SaveConfig(string configFileName
                , string sectionGroup, string section, string configKey, string configValue)
            {

                string configFilePath = configFileName;
                XmlDocument doc = new XmlDocument();
                // The whole file is loaded as XML and written back in full at the end. Any other
                // change made to the file between Load and Save is therefore overwritten.
                doc.Load(configFilePath);

                bool isExists = false;
                // The dotted path becomes //configuration/configSections/sectionGroup. Every
                // sectionGroup must have a name attribute. Names are compared without regard to
                // case, and the first match wins, so a group declared as appConfig matches
                // AppConfig.
                XmlNodeList sectionGroupNodes = GetSelectedNodes(doc, "configuration.configSections.sectionGroup");
                XmlNode sectionGroupNode = null;
                foreach (XmlNode config in sectionGroupNodes)
                {
                    if (config.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                    {
                        sectionGroupNode = config;
                        isExists = true;
                        break;
                    }
                }
                if (!isExists)
                {
                    // A new group is declared with only a name attribute and appended under
                    // configSections. If the file has no configSections element, this node is null
                    // and the append throws.
                    XmlNode configSection = GetSelectedNode(doc, "configuration.configSections");
                    sectionGroupNode = doc.CreateNode(XmlNodeType.Element, "sectionGroup", "");
                    XmlAttribute configAttr = doc.CreateAttribute("name");
                    configAttr.Value = sectionGroup;
                    sectionGroupNode.Attributes.Append(configAttr);
                    configSection.AppendChild(sectionGroupNode);
                }

                isExists = false;
                // Sections are looked for only among the direct children of the group declaration.
                sectionGroupNodes = GetSelectedNodes(sectionGroupNode, "section");
                foreach (XmlNode config in sectionGroupNodes)
                {
                    if (config.Attributes["name"].Value.ToLower() == section.ToLower())
                    {
                        isExists = true;
                        break;
                    }
                }
                if (!isExists)
                {
                    XmlNode sectionNode = doc.CreateNode(XmlNodeType.Element, "section", "");
                    XmlAttribute sectionAttr = doc.CreateAttribute("name");
                    sectionAttr.Value = section;
                    sectionNode.Attributes.Append(sectionAttr);
                    sectionAttr = doc.CreateAttribute("type");
                    // A missing section is declared with NameValueSectionHandler, whose
                    // NameValueCollection result is what GetConfigInfo casts to on the cached
                    // path.
                    sectionAttr.Value = "System.Configuration.NameValueSectionHandler";
                    sectionNode.Attributes.Append(sectionAttr);
                    sectionGroupNode.AppendChild(sectionNode);
                }

                // The data element for the group is a child of configuration named after
                // sectionGroup. This XPath lookup is case-sensitive, whereas the declaration
                // lookups above ignore case. The group name must also be a valid XML name.
                XmlNode appconfig = GetSelectedNode(doc, "configuration." + sectionGroup);
                if (appconfig == null)
                {
                    appconfig = doc.CreateNode(XmlNodeType.Element, sectionGroup, "");
                    // New data elements are appended at the end of the document element, so an
                    // existing configSections element that comes first stays first.
                    doc.DocumentElement.AppendChild(appconfig);
                }

                XmlNode sectionNodes = GetSelectedNode(appconfig, section);
                if (sectionNodes == null)
                {
                    sectionNodes = doc.CreateNode(XmlNodeType.Element, section, "");
                    appconfig.AppendChild(sectionNodes);
                }

                isExists = false;
                // Each add entry must carry a key attribute. The first entry whose key matches, in
                // any case, is the one updated.
                XmlNodeList connectionStringNodes = GetSelectedNodes(sectionNodes, "add");
                XmlNode connectionNode = null;
                foreach (XmlNode config in connectionStringNodes)
                {
                    if (config.Attributes["key"].Value.ToLower() == configKey.ToLower())
                    {
                        isExists = true;
                        connectionNode = config;
                        break;
                    }
                }
                if (!isExists)
                {
                    connectionNode = doc.CreateNode(XmlNodeType.Element, "add", "");
                    XmlAttribute connectionAttr = doc.CreateAttribute("key");
                    connectionAttr.Value = configKey;
                    connectionNode.Attributes.Append(connectionAttr);
                    connectionAttr = doc.CreateAttribute("value");
                    connectionAttr.Value = configValue;
                    connectionNode.Attributes.Append(connectionAttr);
                    sectionNodes.AppendChild(connectionNode);
                }
                // This runs for both new and existing entries. An existing add without a value
                // attribute makes this assignment throw.
                connectionNode.Attributes["value"].Value = configValue;
                // Save overwrites the file in place. A read-only or locked file makes it throw.
                doc.Save(configFilePath);
            }

            /// <summary>
            /// 保存Config节点配置。如果Config中不存在相应的节点名称，则创建相应的配置节点
            /// </summary>
            /// <param name="sectionGroup">Section组名称</param>
            /// <param name="section">Section名称</param>
            /// <param name="configKey">Key名称</param>
            /// <param name="configValue">Key值</param>
            public static void SaveConfig(string sectionGroup, string section, string configKey, string configValue)
            {
                // Writing is refused with an exception unless AllowChangeConfig has been set, so
                // callers must set that property first.
                if (AllowChangeConfig == false)
                {
                    throw new Exception("调用SaveConfig时，属性AllowChangeConfig必须设置为true");
                }
                // OpenExeConfiguration with None resolves the running executable's own .config
                // file. Only its FilePath is used, and the file is then edited as plain XML.
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                SaveConfig(config.FilePath, sectionGroup, section, configKey, configValue);
                string sectionName = sectionGroup + "/" + section;
                // RefreshSection drops the cached copy, so the next
                // ConfigurationManager.GetSection reads the new value from disk.
                ConfigurationManager.RefreshSection(sectionName);
            }

            /// <summary>
            /// 得到节点名称
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="name">如果包含'.'则转换为'/'</param>
            /// <returns></returns>
            private static XmlNodeList GetSelectedNodes(XmlDocument doc, string name)
            {
                if (name == null)
                {
                    return null;
                }
                // Dots become XPath steps and a leading // is added. For example,
                // configuration.AppConfig becomes //configuration/AppConfig. A name segment that
                // itself contains a dot therefore cannot be addressed.
                string xml = name.Replace(".", "/");
                if (!name.EndsWith(@"//"))
                {
                    xml = @"//" + xml;
                }
                XmlNode root = doc.DocumentElement;
                try
                {
                    // Any XPath error is turned into a null return instead of an exception.
                    return root.SelectNodes(xml);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// XML
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="name"></param>
            /// <returns></returns>
            private static XmlNode GetSelectedNode(XmlDocument doc, string name)
            {
                if (name == null)
                {
                    return null;
                }
                string strxml = name.Replace(".", "/");

                if (!name.EndsWith(@"//"))
                {
                    strxml = @"//" + strxml;
                }
                XmlNode root = doc.DocumentElement;
                try
                {
                    // SelectSingleNode returns the first match in document order, or null when
                    // nothing matches.
                    XmlNode nodes = root.SelectSingleNode(strxml);
                    return nodes;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 得到XML节点下子节点
            /// </summary>
            /// <param name="nodeName"></param>
            /// <param name="childNodeName"></param>
            /// <returns></returns>
            private static XmlNodeList GetSelectedNodes(XmlNode nodeName, string childNodeName)
            {
                if (nodeName == null)
                {
                    return null;
                }
                try
                {
                    // The child name is used as a relative XPath step, so it selects only direct
                    // children of nodeName with that exact, case-sensitive name.
                    return nodeName.SelectNodes(childNodeName);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 得到XML节点下子节点
            /// </summary>
            /// <param name="nodeName"></param>
            /// <param name="childNodeName"></param>
            /// <returns></returns>
            private static XmlNode GetSelectedNode(XmlNode nodeName, string childNodeName)
            {
                if (nodeName == null)
                {
                    return null;
                }
                try
                {
                    // Like the list overload, this matches only direct children with that exact,
                    // case-sensitive name, and returns the first one.
                    return nodeName.SelectSingleNode(childNodeName);
                }
                catch
                {
                    return null;
                }
            }
            #endregion

            #region GetConfig
            /// <summary>
            /// 直接读取Config文件的某项配置信息，不使用ConfigurationManager类
            /// </summary>
            /// <param name="configFilePath">配置文件的完整路径</param>
            /// <param name="sectionGroup">Section组名称</param>
            /// <param name="section">Section名称</param>
            /// <param name="configKey">Key名称</param>
            /// <returns>Key值</returns>
            public static string GetConfigInTime(string configFilePath, string sectionGroup, string section, string configKey)
            {

                string configFile = configFilePath;
                XmlDocument doc = new XmlDocument();
                // The file is read from disk on every call, bypassing ConfigurationManager's
                // cache. Hand edits and SaveConfig changes are therefore seen at once.
                doc.Load(configFile);

                bool existsFlag = false;
                XmlNodeList sectionGroupNodes = GetSelectedNodes(doc, "configuration.configSections.sectionGroup");
                XmlNode sectionGroupNode = null;
                foreach (XmlNode config in sectionGroupNodes)
                {
                    if (config.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                    {
                        sectionGroupNode = config;
                        existsFlag = true;
                        break;
                    }
                }
                // The lookup follows the same steps as SaveConfig but creates nothing. It returns
                // null at the first missing declaration or element.
                if (!existsFlag)
                {
                    return null;
                }

                existsFlag = false;
                sectionGroupNodes = GetSelectedNodes(sectionGroupNode, "section");
                foreach (XmlNode config in sectionGroupNodes)
                {
                    if (config.Attributes["name"].Value.ToLower() == section.ToLower())
                    {
                        existsFlag = true;
                        break;
                    }
                }

                // The section must be declared inside the matched group, compared without regard
                // to case.
                if (!existsFlag)
                {
                    return null;
                }

                XmlNode appconfig = GetSelectedNode(doc, "configuration." + sectionGroup);
                if (appconfig == null)
                {
                    return null;
                }
                // The data elements are matched by exact, case-sensitive names. A declared but
                // absent section gives null.
                XmlNode sectionNodes = GetSelectedNode(appconfig, section);
                if (sectionNodes == null)
                {
                    return null;
                }

                existsFlag = false;
                XmlNodeList connectionStringNodes = GetSelectedNodes(sectionNodes, "add");
                foreach (XmlNode config in connectionStringNodes)
                {
                    if (config.Attributes["key"].Value.ToLower() == configKey.ToLower())
                    {
                        existsFlag = true;
                        // The first add whose key matches, in any case, wins. Its value attribute
                        // must exist, or reading it throws.
                        return config.Attributes["value"].Value.ToString();
                    }
                }
                // Null means no entry matched, which callers can tell apart from an entry whose
                // value is empty.
                return null;
            }

            /// <summary>
            /// 直接读取Config文件的某项配置信息，不使用ConfigurationManager类
            /// </summary>
            /// <param name="sectionGroup">Section组名称</param>
            /// <param name="section">Section名称</param>
            /// <param name="configKey">Key名称</param>
            /// <returns>Key值</returns>
            public static string GetConfigInTime(string sectionGroup, string section, string configKey)
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Uses the running executable's config file, the same file that the four-argument
                // SaveConfig edits.
                return GetConfigInTime(config.FilePath, sectionGroup, section, configKey);
            }

            /// <summary>
            /// 读取配置文件的内容。使用该法读取配置文件的内容，需要注意以下情况：
            /// (1)当在配置文件中手工修改了节点数据后，需要重新启动应用程序，
            /// 但是当使用SaveConfig方法修改节点数据后，会自动在内部调用ConfigurationManager.RefreshSection方法，保证数据的及时性。
            /// (2)如果发生错误的话，会自动创建节点
            /// </summary>
            /// <param name="sectionGroup">Section组名称</param>
            /// <param name="section">Section名称</param>
            /// <param name="configKey">Key名称</param>
            /// <returns>Key值</returns>
            public static string GetConfig(string sectionGroup, string section, string configKey)
            {
                string sectionName = sectionGroup + "/" + section;
                // The section path is group/section, for example AppConfig/SvrUrl. A null result
                // means the section is not declared or has no data element.
                object result = ConfigurationManager.GetSection(sectionName);
                if (result == null)
                {
                    if (AllowChangeConfig == true)
                    {
                        // Creates the section with the key set to empty text. The read below then
                        // returns that empty value, or whatever the key already held.
                        SaveConfig(sectionGroup, section, configKey, "");
                    }
                    else
                    {
                        return "";
                    }
                }
                // When the section exists but lacks the key, the result can be null rather than
                // empty text.
                return GetConfigInfo(sectionName, configKey);
            }
            #endregion

            #region GetConfigInfo
            /// <summary>
            /// 取得配置信息
            /// </summary>
            /// <param name="sectionName"></param>
            /// <param name="keyName"></param>
            /// <returns></returns>
            private static string GetConfigInfo(string sectionName, string keyName)
            {
                // A null or empty section name gives empty text rather than null.
                if (String.IsNullOrEmpty(sectionName))
                {
                    return "";
                }

                NameValueCollection config;
                // The flag chooses the source: cached ConfigurationManager data when false, and a
                // fresh XML read of the file when true.
                if (AllowChangeConfig == false)
                {
                    // 读取一次后会缓存，不会重复读
                    // ConfigurationManager只读不写
                    config = (NameValueCollection)ConfigurationManager.GetSection(sectionName);
                    if (config != null)
                    {
                        // The indexer returns null when the key is absent from the section.
                        return config[keyName];
                    }
                    return "";
                }
                else
                {
                    // 每次直接从配置文件读取
                    string[] section = sectionName.Split('/');
                    string sectionGroup = section[0];
                    // The name must contain a slash, or section[1] throws
                    // IndexOutOfRangeException. Only the first two parts are used, so A/B/C reads
                    // section B of group A.
                    string sectName = section[1];
                    return GetConfigInTime(sectionGroup, sectName, keyName);
                }
            }
            #endregion

            #endregion
        }
}
