using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace NetShop.Common
{
    /// <summary>
    /// 用来检查hosts文件，如果是非本地模式，则需要检查host，避免使用本地ip访问
    /// </summary>
    public class CheckHostFile
    {
        public static bool CheckHostFiles()
        {
            string file = Environment.SystemDirectory + "\\Drivers\\etc\\hosts";
            // A missing hosts file cannot redirect any name, so the check passes.
            if (!File.Exists(file))
            {
                return true;
            }

            FileInfo fi = new FileInfo(file);
            string content = string.Empty;
            using (FileStream fs = fi.OpenRead())
            {
                int length = (int)fs.Length;
                if (length > 0)
                {
                    byte[] buffer = new byte[length];
                    int bytesRead = fs.Read(buffer, 0, length);
                    // The whole file is decoded with Encoding.Default before the pattern is
                    // applied.
                    content = Encoding.Default.GetString(buffer);
                }

                fs.Close();
            }

            if (string.IsNullOrEmpty(content))
            {
                return true;
            }

            string pattern = "127\\.0\\.0\\.1[\\s|\\t]*(www|sop|update|service|img|test|pb|tb|yx)\\.(vendorsite\\.example|vendorclub\\.example)";
            Regex reg = new Regex(pattern);
            // A single match anywhere in the file is enough to fail the check.
            if (reg.Matches(content).Count > 0)
            {
                return false;
            }

            return true;
        }
    }
}
