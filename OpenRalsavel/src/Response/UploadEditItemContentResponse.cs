using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 上传修改商品图片和内容响应
    /// </summary>
    public class UploadEditItemContentResponse : RalsaVelResponse
    {
    }
}
