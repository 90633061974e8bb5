/*
 * Lets upload calls carry FileItem values beside the string parameters. AddSKUPicRequest overrides
 * GetFileParameters to add its picture.
 */
using System.Collections.Generic;

using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// 上传请求类，用于控制文件类型的入参
    /// </summary>
    /// <typeparam name="T">ObdeVioResponse</typeparam>
    public abstract class ObdeVioUploadRequest<T> : ObdeVioRequest<T> where T : ObdeVioResponse
    {
        /// <summary>
        /// 获取所有的Key-Value形式文件参数，如：IDictionary&lt;name, key&gt;
        /// </summary>
        /// <returns>所有的Key-Value形式文件参数</returns>
        public virtual IDictionary<string, FileItem> GetFileParameters()
        {
            // The default is a new empty dictionary rather than null, so callers can enumerate it
            // without a check.
            return new Dictionary<string, FileItem>();
        }
    }
}
