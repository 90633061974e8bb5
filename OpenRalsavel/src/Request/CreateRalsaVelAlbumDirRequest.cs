/*
 * Request for creating a folder in an album. It holds the parent path, the new folder name, a
 * reserved value and the source/machine-key pair. GetParameters adds these as name/value pairs on
 * top of whatever the base request supplies. Each value is added only when it is non-empty, so a
 * null or empty property is absent from the dictionary rather than sent blank.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class CreateRalsaVelAlbumDirRequest : RalsaVelRequest
    {
        /// <summary>
        /// 父菜单的菜单路径
        /// </summary>
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// 子菜单的菜单名称
        /// </summary>
        public string NewDirName
        {
            get;
            set;
        }

        /// <summary>
        /// 保留字
        /// </summary>
        public string InReserved
        {
            get;
            set;
        }

        /// <summary>
        /// 绑定的商家关联账号；sellerUin有值、source为isv时，为talent的关联来源、machineKey为talent的uniquid全部必填；source为seller时，为卖家的seller与machinekey均为空
        /// </summary>
        public string Source
        {
            get;
            set;
        }


        /// <summary>
        /// 生成的校验码；sellerUin有值、source为isv时，为talent的关联来源、machineKey为md5（isv的apiAppKey+ 公共参数的timestamp 按key做升序排列后的sellerUin + source+timestamp + machineKey）；source为seller、与sellerUin无关，为md5（isv的apiAppKey+ 公共参数的timestamp升序排序 +source+timestamp）
        /// </summary>
        public string MachineKey
        {
            get;
            set;
        }


        /// <summary>
        /// Leaves every property null; each one must be set through its property before
        /// GetParameters runs, or it is not sent.
        /// </summary>
        public CreateRalsaVelAlbumDirRequest()
        {
        }

        /// <summary>
        /// Sets only the path and folder name; Source, MachineKey and InReserved stay null and are
        /// left out of the parameters.
        /// </summary>
        public CreateRalsaVelAlbumDirRequest(string path, string newDirName)
        {
            this.Path = path;
            this.NewDirName = newDirName;
        }

        public override IDictionary<string, string> GetParameters()
        {
            // Builds on the base entries. Add is used rather than the indexer, so none of the keys
            // below may already be in that dictionary.
            IDictionary<string, string> dictionary = base.GetParameters();
            // An empty string is treated like null here, so "" can never be sent as a path.
            if (!string.IsNullOrEmpty(Path))
            {
                dictionary.Add("path", Path);
            }
            if (!string.IsNullOrEmpty(InReserved))
            {
                dictionary.Add("inReserved", InReserved);
            }
            if (!string.IsNullOrEmpty(Source))
            {
                dictionary.Add("source", Source);
            }
            // The value is sent exactly as set; nothing here computes the checksum described
            // above, so the caller must build it.
            if (!string.IsNullOrEmpty(MachineKey))
            {
                dictionary.Add("machineKey", MachineKey);
            }
            if (!string.IsNullOrEmpty(NewDirName))
            {
                dictionary.Add("newDirName", NewDirName);
            }
            // Example: Path "/a" and NewDirName "b" with everything else null give the base
            // entries plus path=/a and newDirName=b.
            return dictionary;
        }
    }
}
