using System;
using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// 商品详情_SKU查询接口返回值
    /// </summary>
    public class GetSKUDetailResponse : ObdeVioResponse
    {
        /// <summary>
        /// 商品详情_SKU的ID号
        /// </summary>
        [XmlElement("skuId")]
        public String SkuId { get; set; }

        /// <summary>
        /// 商品详情
        /// 长度不能超过8000个汉字=24000个字节。
        /// 所有的排版须在前端通过css控制，不能有字体样式，颜色样式，图片大小样式
        /// </summary>
        [XmlElement("skuDetail")]
        public String SkuDetail { get; set; }

        /// <summary>
        /// 商品详情_SKU性能参数
        /// 长度不能超过4000个汉字=12000个字节。
        /// 所有的排版须在前端通过css控制，不能有字体样式，颜色样式，图片大小样式
        /// </summary>
        [XmlElement("skuPerformance")]
        public String SkuPerformance { get; set; }

        /// <summary>
        /// 商品详情_SKU维修保障
        /// 长度不能超过4000个汉字=12000个字节。
        /// 所有的排版须在前端通过css控制，不能有字体样式，颜色样式，图片大小样式
        /// </summary>
        [XmlElement("skuRepair")]
        public String SkuRepair { get; set; }

        /// <summary>
        /// 【生鲜】【包邮服务】包含的服务项
        /// </summary>
        [XmlElement("skuPackage")]
        public string SkuPackage { get; set; }

        /// <summary>
        /// 【生鲜】【安全提示】
        /// </summary>
        [XmlElement("skuNotice")]
        public string SkuNotice { get; set; }

        /// <summary>
        /// 【生鲜】【产品食用方式】
        /// </summary>
        [XmlElement("skuUse")]
        public string SkuUse { get; set; }

        /// <summary>
        /// 【生鲜】【储存条件】
        /// </summary>
        [XmlElement("skuComment")]
        public string SkuComment { get; set; }
    }
}
