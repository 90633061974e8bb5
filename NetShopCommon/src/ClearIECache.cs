/*
 * Deletes every file under the current user's Internet cache folder, walking subfolders
 * recursively while keeping the folders themselves. A missing or unknown cache path does nothing.
 * A file that cannot be deleted is logged and skipped, so the remaining files are still processed.
 */
using System;
using System.IO;
using Renrafen.CommonUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 清理IE缓存(Internet临时文件)
    /// </summary>
    public class ClearIECache
    {
        public static void DeleteIECache()
        {
            string cachePath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            if (string.IsNullOrEmpty(cachePath) || !Directory.Exists(cachePath))
            {
                return;
            }
            DeleteFiles(new DirectoryInfo(cachePath));
        }

        private static void DeleteFiles(DirectoryInfo dir)
        {
            foreach (FileInfo file in dir.GetFiles())
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {//正在使用的文件跳过
                    Log.WriteLog("清理IE缓存时跳过" + file.FullName + "," + ex.Message);
                }
            }
            foreach (DirectoryInfo child in dir.GetDirectories())
            {
                DeleteFiles(child);
            }
        }
    }
}
