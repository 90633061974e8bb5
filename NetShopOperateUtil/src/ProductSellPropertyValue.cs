using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 自定义出售属性列表
    /// </summary>
    public class ProductSellPropertyValue
    {
        /// <summary>
        /// Describes one custom sale-property combination with its own price, stock count, merchant
        /// code and remark.
        /// </summary>
        private string sellProInfos;
        private decimal price;
        private int nums;
        private string code;
        private string remark;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sellProInfos"></param>
        /// <param name="price"></param>
        /// <param name="nums"></param>
        /// <param name="code"></param>
        /// <param name="remark"></param>
        public ProductSellPropertyValue(string sellProInfos, decimal price, int nums,string code,string remark)
        {
            // Only SellProInfos can be changed after construction. Price, count, code and remark
            // are fixed once the object is built.
            this.sellProInfos = sellProInfos;
            this.price = price;
            this.nums = nums;
            this.code = code;
            this.remark = remark;
        }
        /// <summary>
        /// 出售属性串
        /// </summary>
        public string SellProInfos
        {
            get { return sellProInfos; }
            // The property string can be replaced so that it can be rewritten, for example after a
            // property conversion, without rebuilding the rest of the row.
            set { sellProInfos=value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get { return price; }
        }
        /// <summary>
        /// 商品库存标识
        /// </summary>
        public int Nums
        {
            get { return nums; }
        }
        /// <summary>
        /// 外部商家编码
        /// </summary>
        public string Code
        {
            get { return code; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        public string Remark
        {
            get { return remark; }
        }
    }
}
