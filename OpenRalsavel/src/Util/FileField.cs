/*
 * A form field that carries a file. The key and the file name become the base FormField's key and
 * value, while the bytes travel separately in a RalsaVelFileInfo.
 */
using System.IO;

namespace Open.Ralsavel.Util
{
    public class FileField : FormField
    {
        /// <summary>
        /// 文件数据
        /// </summary>
        public RalsaVelFileInfo FileInfo { get; set; }

        public FileField()
        {

        }

        /// <summary>
        /// fileInfo must be non-null, because its FileName is read for the base constructor before
        /// this body runs.
        /// </summary>
        public FileField(string key, RalsaVelFileInfo fileInfo)
            : base(key, fileInfo.FileName)
        {
            this.FileInfo = fileInfo;
        }
    }

    public class RalsaVelFileInfo
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件流(二进制数据)
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
