using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 上传商品库存SKU图片
    /// </summary>
    [Serializable]
    public class UploadItemStockImageResponse : RalsaVelResponse
    {
    }
}
