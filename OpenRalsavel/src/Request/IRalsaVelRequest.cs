/*
 * Contract a request fulfils so the client can collect plain text, multi-valued and file
 * parameters separately before sending.
 */
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 拍拍请求接口：客户端从中取文本、列表和文件三类参数
    /// </summary>
    public interface IRalsaVelRequest
    {
        IDictionary<string, string> GetParameters();

        IDictionary<string, IList<string>> GetListParameters();

        IDictionary<string, RalsaVelFileInfo> GetFileParameters();
    }
}
