/*
 * Exception types for update failures. DownloadException derives from UpdateException, so catching
 * UpdateException also catches download errors.
 */
using System;

namespace UpdateUtil
{
	/// <summary>
	/// 更新错误处理
	/// </summary>
	public class UpdateException : Exception
	{
		public UpdateException(string message):base(message)
		{   

		}   
	}
	/**//// <summary>
	/// 下载错误处理
	/// </summary>
	public class DownloadException : UpdateException
	{
		public DownloadException(string message) : base(message)
		{
		}
	}
}
