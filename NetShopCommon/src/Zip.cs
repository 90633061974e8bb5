/*
 * Wraps SharpZipLib to pack a directory into a zip file and to extract a zip into a directory.
 * Both public methods report failure through an out error message instead of throwing. Extraction
 * passes every entry path through GetEntryPath, which resolves it under the target directory and
 * throws when the path falls outside it; UnpackFiles turns that exception into a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace NetShop.Common
{
    public static class Zip
    {
        /// <summary>
        /// 打包文件
        /// </summary>
        /// <param name="zipFilePath">压缩路径</param>
        /// <param name="zipFilesDir">文件路径</param>
        /// <param name="err">错误信息</param>
        public static void PackFiles(string zipFilePath, string zipFilesDir, out string err)
        {
            // Stays null on success; any exception from FastZip comes back as its message.
            err = null;
            try
            {
                FastZip zip = new FastZip();
                zip.CreateEmptyDirectories = true;//创建空文件夹
                // Recurses into subdirectories and passes an empty string as the file filter.
                zip.CreateZip(zipFilePath, zipFilesDir, true, "");
                zip = null;
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipFile">压缩文件路径</param>
        /// <param name="dirToUnZip">解压目录</param>
        /// <param name="files">文件数组</param>
        /// <param name="err">错误信息</param>
        /// <returns>正确为真，错误为假</returns>
        public static bool UnpackFiles(string zipFile, string dirToUnZip, out string err, out IList<string> files)
        {
            err = null;
            // Holds one item per extracted file: the file name for root entries and the directory
            // name for nested ones, so a folder with three files appears three times. For example,
            // a.txt gives "a.txt" and docs/b.txt gives "docs".
            files = new List<string>();

            try
            {
                if (!Directory.Exists(dirToUnZip))
                {
                    Directory.CreateDirectory(dirToUnZip);
                }

                ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile));
                ZipEntry theEntry;
                // Entries are read in archive order; after GetNextEntry, Read returns that entry's
                // data until it returns 0.
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    if (directoryName != (string.Empty))
                    {
                        Directory.CreateDirectory(GetEntryPath(dirToUnZip, directoryName));
                    }

                    // Directory-only entries have an empty file name and only create their folder.
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        if (string.IsNullOrEmpty(directoryName))
                        {
                            files.Add(fileName);
                        }
                        else
                        {
                            files.Add(directoryName);
                        }
                        FileStream streamWriter = File.Create(GetEntryPath(dirToUnZip, theEntry.Name));
                        // Copies the data in 2048-byte chunks.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        streamWriter.Close();
                    }
                }
                s.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Files written before the failure stay on disk.
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 取得压缩项在解压目录中的完整路径
        /// </summary>
        private static string GetEntryPath(string dirToUnZip, string entryPath)
        {
            // The trailing separator stops a sibling such as C:\out2 from passing the prefix check
            // for C:\out.
            string root = Path.GetFullPath(dirToUnZip);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses ".." segments, so an entry like ../x.txt resolves outside root
            // and is rejected; the comparison ignores case.
            string target = Path.GetFullPath(root + entryPath);
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("压缩包中的路径超出解压目录: " + entryPath);
            }
            return target;
        }
    }
}
