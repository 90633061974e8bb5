/*
 * Helpers for file names, sizes and folders. They format a byte count with a unit, clean or split
 * file names and extensions, and check an extension against a separated list. They also create,
 * delete, copy and write files. The extension checks build on GetFileExt and also lowercase the
 * allowed list, so matching ignores case. Folder paths are joined with backslashes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 文件处理辅助类
    /// </summary>
    public class FileUtil
    {
        /// <summary>
        /// 格式化文件大小
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string ToDisplaySize(long fileSize)
        {
            string s;
            double value = 0;
            // Integer division picks the largest unit the size reaches, then the division is
            // repeated in floating point for two decimals. Example: for 1536, 1536/1048576 is 0
            // and 1536/1024 is 1, so the result is 1.50KB. The decimal separator follows the
            // current culture.
            if (fileSize / ONE_GB > 0)
            {
                value = (fileSize * 1.0) / ONE_GB;

                s = value.ToString("0.00") + "GB";
            }
            else if (fileSize / ONE_MB > 0)
            {
                value = (fileSize * 1.0) / ONE_MB;
                s = value.ToString("0.00") + "MB";
            }
            else if (fileSize / ONE_KB > 0)
            {
                value = (fileSize * 1.0) / ONE_KB;
                s = value.ToString("0.00") + "KB";
            }
            else
            {
                // Sizes below 1024 and negative sizes both land here and are shown as the raw
                // count.
                s = fileSize.ToString() + "Byte";
            }
            return s;
        }

        /// <summary>
        /// 过滤掉不合法的文件名字符
        /// 此处过滤掉 \ / ： * ? < > | "
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>合法的文件名</returns>
        public static string FilterInvalidCharToRightFileName(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                return String.Empty;
            }
            // Each of the nine characters is replaced by a space rather than removed, so the
            // length is unchanged.
            return fileName.Replace('/', ' ').Replace('\\', ' ').Replace(':', ' ').Replace('|', ' ').Replace('*', ' ').Replace('?', ' ').Replace('"', ' ').Replace('>', ' ').Replace('<', ' ');
        }

        /// <summary>
        /// 从文件路径取文件名
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFileName(string filePath)
        {
            if (filePath == null)
            {
                return null;
            }

            filePath = filePath.Replace("\\", @"/");
            // Both separators are first turned into /, and the text after the last one is
            // returned. With no separator, LastIndexOf gives -1 and the whole string is returned.
            // A path ending in a separator gives empty text. Example: C:\a\b.txt gives b.txt.
            return filePath.Substring(filePath.LastIndexOf(@"/") + 1);
        }

        /// <summary>
        /// 返回文件扩展名
        /// </summary>
        public static string GetFileExt(string fileName)
        {
            if (fileName == null)
            {
                return "";
            }

            fileName = fileName.ToLower();
            int i = fileName.LastIndexOf(".");
            if (i == -1)
            {
                return String.Empty;
            }
            // Returns the lowercased text after the last dot, so Photo.JPG gives jpg. A name
            // ending in a dot gives empty text. A dot in a folder name counts when the file itself
            // has none.
            return fileName.Substring(i + 1, fileName.Length - i - 1);
        }

        /// <summary>
        /// 判断是否图像类型的文件
        /// </summary>
        public static bool IsImage(String file)
        {
            // Matches png, jpg, jpeg, gif or bmp extensions, in any case.
            return IsAllowExt(file, "png,jpg,jpeg,gif,bmp");
        }

        /// <summary>
        /// 判断是否允许指定的文件类型
        /// </summary>
        public static bool IsAllowExt(String file, String extension)
        {
            return IsAllowExt(file, extension, ",");
        }

        /// <summary>
        /// 判断是否允许指定的文件类型
        /// </summary>
        public static bool IsAllowExt(String file, String extension, String token)
        {
            String ext = GetFileExt(@file);
            // Files without an extension are never allowed.
            if (ext == "")
            {
                return false;
            }
            if (token == null)
            {
                token = ",";
            }
            extension = extension.ToLower();
            // Every character of token acts as a separator, and entries are not trimmed. Example:
            // "jpg, png" yields " png", which does not equal png. A null extension list throws on
            // ToLower.
            String[] arrs = extension.Split(token.ToCharArray());
            for (int i = 0; i < arrs.Length; i++)
            {
                if (ext == arrs[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 重命名
        /// </summary>
        public static String GetNewFileName()
        {
            // Returns a new GUID in its default 36-character hyphenated form, with no extension.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="path"></param>
        /// <returns>是否成功</returns>
        public static bool CreatDir(string path)
        {
            // True only when the folder was missing and has now been created. An existing folder
            // gives false.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一个文件
        /// </summary>
        /// <param name="file">文件名，全路径</param>
        public static bool DeleteFile(string file)
        {
            // False when the file does not exist. Errors from File.Delete, such as a locked file,
            // are not caught.
            if (File.Exists(file))
            {
                File.Delete(file);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="sourceDir">原目录</param>
        /// <param name="desDir">目标目录</param>

        public static void CopyDirectory(DirectoryInfo sourceDir, DirectoryInfo desDir)
        {
            string destPath = desDir.FullName;
            if (!destPath.EndsWith(@"\"))
            {
                destPath += @"\";
            }
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }
            FileInfo[] files = sourceDir.GetFiles("*", SearchOption.TopDirectoryOnly);
            if (files != null)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // CopyTo with true overwrites same-named files already in the destination.
                    files[i].CopyTo(destPath + files[i].Name, true);
                }
            }

            DirectoryInfo[] dirs = sourceDir.GetDirectories("*", SearchOption.TopDirectoryOnly);
            if (dirs != null)
            {
                string destSubDir = null;
                for (int i = 0; i < dirs.Length; i++)
                {
                    destSubDir = destPath + dirs[i].Name;
                    if (!destSubDir.EndsWith(@"\"))
                    {
                        destSubDir += @"\";
                    }
                    if (!Directory.Exists(destSubDir))
                    {
                        Directory.CreateDirectory(destSubDir);
                    }
                    // Each subfolder is created and then copied by a recursive call, so the whole
                    // tree is copied depth first, each folder's own files before its subfolders.
                    CopyDirectory(dirs[i], new DirectoryInfo(destSubDir));
                }
            }
        }

        /// <summary>
        /// 写到文件中
        /// </summary>
        /// <param name="filePath">文件目录</param>
        /// <param name="fileName">文件名称</param>
        /// <param name="bytes"></param>
        public static void WriteToFile(string filePath, string fileName, byte[] bytes)
        {
            if (bytes == null)
            {
                // A null array writes nothing and creates no file. An empty array still creates or
                // empties the file.
                return;
            }
            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }
            if (!filePath.EndsWith(@"\"))
            {
                filePath += @"\";
            }

            FileStream fs = null;
            string newFileName = filePath + fileName;
            if (!File.Exists(newFileName))
            {
                fs = System.IO.File.Create(newFileName);
                fs.Close();
                fs = null;
            }
            try
            {
                // FileMode.Create truncates an existing file, so old content is replaced rather
                // than appended to.
                fs = System.IO.File.Open(newFileName, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
                fs.Close();
            }
            catch (Exception e)
            {
                // 此处不向上层抛出异常
                if (fs != null)
                {
                    fs.Close();
                }
                // Write errors are logged and swallowed, so callers get no failure signal. Errors
                // from creating the folder or the file before the try still propagate.
                Log.WriteLog(e);
            }
        }

        /// <summary>
        /// These are binary units: 1024 bytes per KB, 1024 KB per MB and 1024 MB per GB.
        /// </summary>
        private static long ONE_GB = 1073741824;
        private static long ONE_MB = 1048576;
        private static long ONE_KB = 1024;
    }
}
