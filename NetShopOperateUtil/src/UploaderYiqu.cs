using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 易趣的上传操作（平台的特殊处理都在基类中，与 UploaderAmazon 相同）
    /// </summary>
    public class UploaderYiqu : BaseUploader
    {
        public UploaderYiqu()
            : base(SysInfoEnum.Yiqu) { }
    }
}
