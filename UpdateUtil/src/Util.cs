/*
 * Small file helpers: one formats a byte count as B, K or M text, and one clears the read-only
 * flag on an existing file.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Security.Cryptography;
using Renrafen.CommonUtil;


namespace UpdateUtil 
{
	/// <summary>
	/// Util 的摘要说明。
	/// </summary>
	public class Util
	{
		public Util()
		{
		}
		/// <summary>
		/// 获取指定文件的文件大小
		/// </summary>
		/// <param name="fileSize"></param>
		/// <returns></returns>
		public static string GetFileSize(int fileSize)
		{
			string size="0";
			// Zero or a negative size returns "0" with no unit.
			if(fileSize>0)
			{
				if(fileSize>0 && fileSize<1024)
				{
					size=fileSize.ToString()+" B";
				}
				else if(fileSize>=1024 && fileSize<1024*1024)
				{
					// For example, 1536 bytes gives 1.5, and the "n" format renders it as "1.50 K"
					// with culture-dependent separators.
					float psize= fileSize/(1024*1.0f);
					size = psize.ToString("n")+" K";
				}
				else if(fileSize>=1024*1024)
				{
					float psize= fileSize/(1024*1024*1.0f);
					size = psize.ToString("n")+" M";
				}
			}
			return size;
		}

		/// <summary>
		/// 将只读文件设置为可写
		/// </summary>
		/// <param name="fullFileName"></param>
		public static void SetFileAttribute(string fullFileName)
		{
			if(File.Exists(fullFileName))
			{
				FileInfo fileInfo=new FileInfo (fullFileName);
				if(fileInfo.Attributes.ToString().IndexOf("ReadOnly") >  -1)
				{
					// Setting Normal also clears any other attributes the file had, not just
					// ReadOnly.
					fileInfo.Attributes = FileAttributes.Normal;
				}
			}
		}
	}
}
