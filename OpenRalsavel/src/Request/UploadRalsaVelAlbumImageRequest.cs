/*
 * Describes a request that uploads one image into an album folder. GetParameters supplies the
 * ordinary text fields, "path" and "fileName", and GetFileParameters supplies the image bytes
 * under the key "pic". Whatever sends the request is expected to call both to assemble a single
 * upload.
 */
using System.Collections.Generic;
using Open.Ralsavel.Util;
using System.Xml.Serialization;
using Open.Ralsavel.Response;
using System.IO;

namespace Open.Ralsavel.Request
{
    public class UploadRalsaVelAlbumImageRequest : RalsaVelRequest
    {
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 图片内容
        /// </summary>
        public byte[] Pic { get; set; }


        public UploadRalsaVelAlbumImageRequest(string path, string fileName, byte[] pic)
        {
            Path = path;
            // A null or empty path becomes "/", so after construction GetParameters always sends a
            // path unless Path is later set to empty.
            if (string.IsNullOrEmpty(Path))
            {
                Path = "/";
            }
            FileName = fileName;
            Pic = pic;
        }

        /// <summary>
        /// 普通参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();

            if (!string.IsNullOrEmpty(Path))
            {
                parameters.Add("path", Path);
            }

            // An empty file name is left out here, but GetFileParameters still attaches it to the
            // file entry as it is.
            if (!string.IsNullOrEmpty(FileName))
            {
                parameters.Add("fileName", FileName);
            }

            return parameters;
        }


        /// <summary>
        /// 文件上传参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, RalsaVelFileInfo> GetFileParameters()
        {
            IDictionary<string, RalsaVelFileInfo> fileParameters = new Dictionary<string, RalsaVelFileInfo>();

            // A null Pic yields an empty dictionary, so no file is attached; an empty but non-null
            // array is still added.
            if (Pic != null)
            {
                fileParameters.Add("pic", new RalsaVelFileInfo() { FileName = FileName, FileData = Pic });
            }
            return fileParameters;
        }

    }
}
