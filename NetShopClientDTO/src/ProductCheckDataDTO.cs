/*
 * Extends the product check progress data with the index of the engine doing the check and a
 * product DataTable.
 */
using System.Data;

namespace NetShop.Client.DTO
{
    public class ProductCheckDataDTO:ProductCheckDTO
    {
        /// <summary>
        /// 当前正在检查商品的引擎
        /// </summary>
        public int engIndex { get; set; }
        /// <summary>
        /// 储存产品的表格
        /// </summary>
        public DataTable dt_product { get; set; }
    }
}
