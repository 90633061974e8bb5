/*
 * Parses the update configuration file only to confirm it loads; the document is not kept, and
 * only its folder is recorded as StartPath.
 */
using System.IO;
using System.Xml;

namespace UpdateUtil
{
	/// <summary>
	/// 升级配置(updateConfig.xml)
	/// </summary>
	public class UpdateConfig
	{
		/// <summary>
		/// 升级程序所在目录，以目录分隔符结束
		/// </summary>
		public static string StartPath { get; private set; }

		/// <summary>
		/// 载入升级配置文件，文件不存在或格式不对时抛出异常；StartPath取其所在目录
		/// </summary>
		/// <param name="fullPath">updateConfig.xml的完整路径</param>
		public static void LoadConfigXml(string fullPath)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(fullPath);
			// GetFullPath runs first, so a bare name like "updateConfig.xml" gives the current
			// directory rather than an empty string.
			StartPath = Path.GetDirectoryName(Path.GetFullPath(fullPath)) + Path.DirectorySeparatorChar;
		}
	}
}
