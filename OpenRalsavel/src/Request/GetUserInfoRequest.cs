/*
 * Request types that turn their own fields into the name/value parameters sent to the API, each
 * starting from the base request's dictionary, which already holds the format entry. The user-info
 * request takes a required user id when it is built. The album-list request has a path and a
 * content type that are sent only when set, and its parameterless constructor presets them to "/"
 * and 1.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 得到用户基本信息请求类
    /// </summary>
    public class GetUserInfoRequest : RalsaVelRequest
    {
        private string userUin;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userUin"></param>
        public GetUserInfoRequest(string userUin)
        {
            // Null or empty ids are rejected here with an exception, so GetParameters always has a
            // userUin value to add.
            if (string.IsNullOrEmpty(userUin))
            {
                throw new Exception("参数不能为空");
            }
            this.userUin = userUin;
        }
        /// <summary>
        /// 得到请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            parameters.Add("userUin", userUin);
            return parameters;
        }
    }

    /// <summary>
    /// 获取拍拍相册列表请求式
    /// </summary>
    public class GetRalsaVelAlbumListRequest : RalsaVelRequest
    {

        public string Path { get; set; }


        public int ContentType { get; set; }
        public GetRalsaVelAlbumListRequest()
        {
            ContentType = 1;
            Path = "/";
        }

        public GetRalsaVelAlbumListRequest(string path, int contentType)
        {
            this.Path = path;
            this.ContentType = contentType;
        }
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // A null or empty Path is left out of the parameters entirely.
            if (!string.IsNullOrEmpty(Path))
            {
                parameters.Add("path", Path);
            }

            // contentType is sent only when above zero, so passing 0 or a negative value drops it.
            if (this.ContentType>0)
            {
                parameters.Add("contentType",this.ContentType.ToString());
            }
            return parameters;
        }
    }
}
