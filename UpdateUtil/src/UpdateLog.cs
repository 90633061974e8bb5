/*
 * Turns exceptions into messages for the user. ErrorHandler collects this assembly's types whose
 * base type name contains "Exception" and can write the full message and stack trace through the
 * inherited Log.WriteLog. It returns the exception's own message only when its exact type is one
 * of those collected types. Otherwise it returns a generic pointer to the system log.
 */
using System;
using System.Collections ;
using System.Reflection;
using Renrafen.CommonUtil;


namespace UpdateUtil
{
	/// <summary>
	/// UpdateLog 的摘要
	/// </summary>
	public class UpdateLog:Log
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public UpdateLog()
		{    
		}
		private static IList GetChildTypes(string baseTypeName)
		{
			return UpdateLog.GetChildTypes(baseTypeName,null);
		}
		private static IList GetChildTypes(string baseTypeName,Assembly  assembly)
		{
			ArrayList childTypes=new ArrayList() ;
			if (assembly==null)
			{
				assembly=System.Type.GetType(baseTypeName).Assembly ;
			}

			Type[] types = assembly.GetTypes();

			for(int i=0;i<types.Length;i++)
			{
				// This is a substring match. "Exception" matches System.Exception and
				// UpdateUtil.UpdateException, so UpdateException and DownloadException are both
				// collected.
				if (types[i].BaseType.FullName.IndexOf(baseTypeName)>=0)
				{
					childTypes.Add(types[i]);
				}
			}

			return childTypes ;
		}
		/**//// <summary>
		/// 错误处理，为客户端下载出错时提供处理方法。
		/// 功能如下：<br> 
		/// 1、当传进的错误，在UpdateUtil包中定义过。将具体的错误原因返回。<br>
		/// 2、在用户设置允许写日志的情况下，写日志记录。<br>
		/// 3、当传进的错误，没在UpdateUtil包中定义过。将输错误原因请查看系统日志文件返回。 <br>        
		/// </summary>
		/// <param name="errorHead">错误发生位置</param>
		/// <param name="ex">错误 </param>
		/// <returns></returns>
		public static string ErrorHandler(string errorHead,Exception ex)
		{
			return UpdateLog.ErrorHandler(errorHead,ex,true);
		}
		public static string ErrorHandler(string errorHead,Exception ex,bool isWrite)
		{
			
			Assembly ownAssembly=System.Type.GetType("UpdateUtil.UpdateLog").Assembly ;
			IList list=UpdateLog.GetChildTypes("Exception",ownAssembly);
			//判断ex是否是本程序集中定义的异常类
			bool isOwnException = false;
			string exName = ex.GetType().FullName;
			
			for(int i=0;i<list.Count;i++)
			{
				//如果子类中存在和ex类型相同的类
				if(exName==((Type)(list[i])).FullName)
				{
					isOwnException = true;
					break;
				}
			}
			
			string errorMessage="";
			if (errorHead!=null)
			{
				// The head is trimmed and followed by a comma: " Download " becomes "Download,".
				errorMessage=errorHead.Trim()+",";
			}


			if (isWrite==true)
			{
				//增加错误信息写日志记录
		
				Log.WriteLog(errorMessage+ex.Message+"\r\n"+ex.StackTrace+"\r\n");
			}

			if (isOwnException)
			{
				errorMessage+=ex.Message;
			}
			else
			{
				errorMessage+="错误原因请查看系统日志文件";
			}
			return errorMessage;
		}
	}
}
