/*
 * Keeps one download's progress in static fields shared across the process. Subclasses set curSize
 * and totalSize, then call SetProValue to map those byte counts onto the ProMinValue to
 * ProMaxValue range. Initial restores every field to its default. GetStoredFileFullName prepares
 * an empty target file in a temp folder under the start path.
 */
using System.IO;

namespace UpdateUtil
{
	public class DownloadInfo
	{
		public DownloadInfo()
		{
		}
		/**//// <value>ProMaxValue</value>
		public static int ProMaxValue
		{
			get
			{ 
				return proMaxValue;
			}
			set
			{
				proMaxValue = value;
			}
		}
		/**//// <value>ProMinValue</value>
		public static int ProMinValue
		{
			get
			{ 
				return proMinValue;
			}
			set
			{
				proMinValue = value;
			}
		}
		/**//// <value>ProCurValue</value>
		public static int ProCurValue
		{
			get
			{ 
				return proCurValue;
			}
			set
			{
				proCurValue = value;
			}
		}
		public static string CurOperate
		{
			get
			{
				return curOperate;
			}
			set
			{
				curOperate = value;
			}
		}
		#region 私有静态变量
		private static int proMaxValue = 100;
		private static int proMinValue = 0;
		private static int proCurValue = 0;
		#endregion
		#region 共保护变量
		protected static string curOperate = null;
		protected static long curSize = 0;
		protected static long totalSize = 0;
		#endregion
		#region 保护方法
		protected static void SetProValue()
		{
			// Scales the byte ratio into the range: 512 of 1024 bytes with range 0..100 gives 50.
			// Multiplying by 1d forces floating-point division instead of integer division.
			int value = (int)(((curSize*1d)/totalSize)*(proMaxValue - proMinValue) + proMinValue);
			// Only the upper bound is clamped. A result below proMinValue is stored unchanged.
			if(value > proMaxValue)
			{
				proCurValue = proMaxValue;
			}
			else
			{
				proCurValue = value;
			}
		}
		/**//// <summary>
		/// 获取本地保存的文件名
		/// 
		/// 在执行更新操作的时候会检查download目录下是否有temp目录，如果没有则自动创建
		/// </summary>
		/// <param name="fileName">文件名</param>
		/// <returns></returns>
		protected static string GetStoredFileFullName(string fileName)
		{
			// Plain concatenation, so StartPath must already end with a path separator.
			string path = UpdateConfig.StartPath + "temp";
			if(!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			string fullFileName = path +  "\\" + fileName;
			// Deletes any file of the same name and creates a new one, so the returned path always
			// names an empty file.
			if (File.Exists(fullFileName))
			{
				File.Delete(fullFileName);
			}
			FileStream fs = File.Create(fullFileName);
			fs.Close();
			return fullFileName;
		}
		/**//// <summary>
		/// 初始化
		/// </summary>
		protected static void Initial()
		{
			proMaxValue = 100;
			proMinValue = 0;
			proCurValue = 0;
			curOperate = null;
			curSize = 0;
			totalSize = 0;
		}
		#endregion
	}
}
