using System;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 相册空间存储信息（调用方不读其中的字段）
    /// </summary>
    [Serializable]
    public class AlbumSpaceInfo
    {
    }
}
