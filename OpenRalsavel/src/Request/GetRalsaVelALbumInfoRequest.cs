using System.Collections.Generic;
using Open.Ralsavel.Response;
using Open.Ralsavel;

namespace Open.Ralsavel.Request
{
    public class GetRalsaVelALbumInfoRequest:RalsaVelRequest
    {
        /// <summary>
        /// 是
        /// 相册文件夹的完整相对路径 根路径以空串表示 子目录以逗号分隔，如下格式所示： "path1,path2,path3"
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 否
        /// 状态查询,0-待审核，1-审核通过（20002）,2-审核不通过（20003）,可以不传，默认拉取所有图片，传多个值逗号分隔
        /// </summary>
        public string InReserved { get; set; }

        /// <summary>
        /// 否
        /// 来源查询，0-无，1-从其它相册添加，2-商家上传，3-系统商品图片，4-FTP上传
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 否
        /// 评审通道查询，1-人工评审，2-机器评审
        /// </summary>
        public string MachineKey { get; set; }

        /// <summary>
        /// Leaves every filter unset, so GetParameters sends only the base parameters.
        /// </summary>
        public GetRalsaVelALbumInfoRequest()
        { }

        public GetRalsaVelALbumInfoRequest(string path)
        {
            Path = path;
        }


        public override IDictionary<string, string> GetParameters()
        {
            // Each filter is added only when it is non-empty. Path is sent whenever it is set,
            // so an empty Path requests the root. Multi-value
            // filters are comma-separated strings passed as they are.
            IDictionary<string, string> dictionary = base.GetParameters();
            if (Path != null)
                dictionary.Add("path", Path);
            if (!string.IsNullOrEmpty(InReserved))
                dictionary.Add("inReserved", InReserved);
            if (!string.IsNullOrEmpty(Source))
                dictionary.Add("source", Source);
            if (!string.IsNullOrEmpty(MachineKey))
                dictionary.Add("machineKey", MachineKey);
            return dictionary;
        }
    }
}
