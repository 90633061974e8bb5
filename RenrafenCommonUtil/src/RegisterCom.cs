/*
 * Registers a COM DLL by running regsvr32 silently and reports whether it exited with code 0.
 * Register checks the file name and the company name with ContainChinese. When the full path
 * contains any character above code 128, it first copies the DLL into a company folder under
 * Program Files, writes a readme there with WriteReadMe, and registers the copy instead. Any
 * failure is logged and returned as false rather than thrown.
 */
using System;
using System.Collections.Generic;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 注册服务器端组件
    /// </summary>
    public class RegisterCom
    {

        /// <summary>
        /// 函数功能：判断包含汉字的字符串
        /// 参数：str表示要判断的字符串,rt表示返回值
        /// </summary>
        private static bool ContainChinese(string str) 
        {
            bool rt = false;
            for (int i = 0; i < str.Length; i++)
            {
                // Each character's code is compared with 128, so any character above it counts,
                // including accented Latin letters and not only Chinese ones. The loop does not
                // stop at the first hit.
                if (Convert.ToInt32(Convert.ToChar(str.Substring(i, 1))) > Convert.ToInt32(Convert.ToChar(128)))
                {
                    rt = true;
                }
            }
            return rt;
        }

        /// <summary>
        /// 写说明文件
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="companyUrl"></param>
        private static void WriteReadMe(string readMePath, string appName, string companyUrl) 
        {
            // readMePath must end with a separator because the file name is appended directly.
            // Register passes a folder ending in a backslash.
            string filename = readMePath + "说明.txt";  
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.Delete(filename);
            }
            System.IO.FileStream fs = System.IO.File.Create(filename);
            fs.Close();

            System.IO.FileInfo f = new System.IO.FileInfo(filename);
            // An existing readme is deleted and recreated empty first, so AppendText writes into a
            // fresh file and the old text is replaced.
            using (System.IO.StreamWriter w = f.AppendText())
            {               
                w.Write(@"本文件夹中的文件是软件" + appName + "运行时的必要组件，请勿删除");
                w.Write("\r\n");
                w.Write(companyUrl);
                w.Flush();
                w.Close();
            } 
        }

        /// <summary>
        /// 注册服务器端组件
        /// </summary>
        /// <param name="dllFullName">组件路径加文件名的绝对路径，如果包含中文就会复制到"Program Files"目录下</param>
        /// <param name="companyEnglishName">公司英文缩写，如果文件中包含中文，需要放置到Program Files目录下，公司英文名称必须有效</param>
        /// <param name="appName">app名称，如果文件中包含中文，放置到Program Files目录下后，生成"说明.txt"文件并写入app名称</param>
        /// <param name="companyUrl">公司URL，如果文件中包含中文，放置到Program Files目录下后，会生成"说明.txt"文件并写入公司URL</param>
        /// <returns>是否注册成功</returns>
        public static bool Register(string dllFullName, string companyEnglishName, string appName, string companyUrl) 
        {
            try
            {
                if (!System.IO.File.Exists(dllFullName))
                {
                    throw new Exception("找不到待注册的com组件");
                }
                System.IO.FileInfo f = new System.IO.FileInfo(dllFullName);
                // Only the file name part is checked here. Non-ASCII text in the folder part is
                // handled below by copying the file.
                if (RegisterCom.ContainChinese(f.Name))
                {
                    throw new Exception("待注册com组件名称必须仅由包含英文字母、数字、下划线的字符组成");
                }

                if (String.IsNullOrEmpty(companyEnglishName) || RegisterCom.ContainChinese(companyEnglishName))
                {
                    throw new Exception("公司名称必须为有效的英文名称");
                }

                if (RegisterCom.ContainChinese(dllFullName))
                {
                    companyEnglishName = companyEnglishName.Trim();
                    string dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    // A separator is added only when the Program Files path lacks one, so joining
                    // the company folder gives a single backslash.
                    if (!dir.EndsWith(@"\") && !dir.EndsWith("/"))
                    {
                        dir += "\\";
                    }
                    dir = dir + companyEnglishName + "\\";
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }

                    // 写说明文件在以上这个dir目录下
                    RegisterCom.WriteReadMe(dir, appName, companyUrl);

                    // 拷贝COM组件，然后注册COM组件
                    dir = dir + f.Name;
                    // Overwrites an earlier copy of the same name, and registration then uses the
                    // copied path.
                    f.CopyTo(dir, true);
                    dllFullName = dir;
                }

                System.Diagnostics.Process cmdProcess = new System.Diagnostics.Process();
                cmdProcess.StartInfo.FileName = "regsvr32.exe";
                // The path is quoted so spaces in it survive. The /s switch suppresses regsvr32's
                // message boxes.
                cmdProcess.StartInfo.Arguments = @"/s """ + dllFullName + "\"";
                cmdProcess.StartInfo.UseShellExecute = true;
                cmdProcess.Start();
                // Blocks until regsvr32 ends, so ExitCode is available on the next line.
                cmdProcess.WaitForExit();
                return cmdProcess.ExitCode == 0;
            }
            catch (Exception e) 
            {
                // dllFullName may already be the copied path if the failure came after the copy.
                Log.WriteLog("COM组件" + dllFullName + "注册失败，" + e.Message);
                return false;
            }
           
        }
    }
}
