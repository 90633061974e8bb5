using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 橱窗默认分类列表接口响应
    /// </summary>
    [Serializable]
    public class ShopCategoryListResponse:RalsaVelResponse
    {
        /// <summary>
        /// 拍拍商品原归属的财付通账号
        /// </summary>
        [XmlElement("sellerUin")]
        public long SellerUin { get; set; }

        /// <summary>
        /// 橱窗分类列表
        /// </summary>
        [XmlArray("shopCategoryList")]
        [XmlArrayItem("shopCategory")]
        public List<ShopCategory> ShopCategoryList { get; set; }       
    }
}
