using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// Holds a theme id and name with three lookups keyed by a source id or name, each giving the
    /// matching target id or name.
    /// </summary>
    public class TransSellProToAmazonInfo
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ThemeId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ThemeName { get; set; }
        /// <summary>
        /// 字典
        /// </summary>
        public Dictionary<int, int> DicFromProIdAndToProId { get; set; }
        /// <summary>
        /// 字典
        /// </summary>
        public Dictionary<string, int> DicFromProNameAndToProId { get; set; }
        /// <summary>
        /// 字典
        /// </summary>
        public Dictionary<string, string> DicFromProNameAndToProName { get; set; }
    }
}
