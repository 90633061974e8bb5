/*
 * Builds the parameter set for a request that looks up an album count by path, adding a "path"
 * entry on top of whatever the base request supplies.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class GetAlbumNumByPathRequest:RalsaVelRequest
    {
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }

        public GetAlbumNumByPathRequest() { }
        public GetAlbumNumByPathRequest(string path)
        {
            this.Path = path;
        }

        /// <summary>
        /// 普通参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Starts from the base parameters, so the "path" key must not already be there, since
            // IDictionary.Add throws on a duplicate key.
            IDictionary<string, string> parameters = base.GetParameters();

            // A null or empty Path sends no "path" key at all rather than an empty value.
            if (!string.IsNullOrEmpty(Path))
            {
                parameters.Add("path", Path);
            }

            return parameters;
        }
    }
}
