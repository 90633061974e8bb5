/*
 * Downloads gathered pictures into a dated folder under pic\gather in the program directory and
 * returns the path relative to that directory, with backslashes. TransPic decides whether a
 * gathered value is a web address that needs downloading. Alongside sit the table-name prefixes
 * and the exception raised when a product category cannot be selected on a platform.
 */
using System;
using System.IO;
using System.Net;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 采集的辅助：图片下载到程序目录下的 pic\gather，返回相对程序目录的路径
    /// </summary>
    public class GatherUtil
    {
        private const string PictureFolder = "pic\\gather\\";

        /// <summary>
        /// 下载图片，返回本地文件（相对程序目录），下载不成功时返回 null
        /// </summary>
        public static string DownLoadPicture(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            try
            {
                // new Uri throws for relative addresses, which lands in the catch and gives a null
                // result, so callers must pass absolute URLs.
                string ext = Path.GetExtension(new Uri(url).AbsolutePath);
                // The extension includes its dot, so at most four letters are kept: '/a/b.jpeg'
                // keeps '.jpeg', while '/img/123' or a longer suffix falls back to '.jpg'.
                if (string.IsNullOrEmpty(ext) || ext.Length > 5)
                {
                    ext = ".jpg";
                }
                // The date folder plus a 32-character GUID (format N) keeps names unique, e.g.
                // pic\gather\<yyyyMMdd>\<guid>.jpg.
                string relative = PictureFolder + DateTime.Now.ToString("yyyyMMdd") + "\\" + Guid.NewGuid().ToString("N") + ext;
                // Only the full path is converted to the platform separator. The returned relative
                // path keeps backslashes.
                string fullPath = Path.Combine(AppConfig.CurrentDomainDirectory, relative.Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, fullPath);
                }
                return relative;
            }
            catch (Exception ex)
            {
                // Any failure, including network and disk errors, is logged with the URL and
                // reported as null instead of being thrown.
                ExceptionLog.WriteLog(ex, "下载图片失败:" + url);
                return null;
            }
        }

        /// <summary>
        /// 采集到的图片：网上地址先下载到本地；本地文件原样返回
        /// </summary>
        public static string TransPic(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName)
                && (fileName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || fileName.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
            {
                return DownLoadPicture(fileName);
            }
            return fileName;
        }
    }

    /// <summary>
    /// 表名前缀
    /// </summary>
    public class Const
    {
        /// <summary>
        /// 网店数据表（sp_item、sp_sysSort……）
        /// </summary>
        public const string shopPrefix = "sp_";

        /// <summary>
        /// 系统数据表（sys_sysProperty、sys_shopDefaultValue……）
        /// </summary>
        public const string sysPrefix = "sys_";
    }

    /// <summary>
    /// 网上选不到商品类目
    /// </summary>
    public class PrdSortNotFindException : SysException
    {
        public PrdSortNotFindException(OpeTypeEnum opeType, SysInfoEnum sysInfo, string message)
            : base(opeType, message)
        {
            this.SysInfo = sysInfo;
        }

        /// <summary>
        /// The message names the platform through SysInfoGetter and appends the category name with
        /// its id in parentheses.
        /// </summary>
        public PrdSortNotFindException(OpeTypeEnum opeType, SysInfoEnum sysInfo, int sortId, string sortName)
            : base(opeType, "在" + SysInfoGetter.GetSysNameByEnum(sysInfo) + "上没有找到类目" + sortName + "(" + sortId + ")")
        {
            this.SysInfo = sysInfo;
            this.SortId = sortId;
            this.SortName = sortName;
        }

        public SysInfoEnum SysInfo { get; private set; }
        public int SortId { get; private set; }
        public string SortName { get; private set; }
    }
}
