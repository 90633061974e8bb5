/*
 * Holds one row of an initial-stock import, with one property per column a to h.
 */
namespace NetShop.Common
{
    public class ImportStockInitDTO
    {        
        //a.仓库；b.SPU编码；c.SKU编码；d.数量；e.成本价；f.采购标准价；g.销售标准价：h.其他。 

        public string WareHouseName { get; set; }//a.仓库；
        public string ItemCode { get; set; }//b.SPU编码；
        public string SkuCode { get; set; }//c.SKU编码；
        /// <summary>
        /// The quantity is a double, while every price column is a decimal.
        /// </summary>
        public double AvailabeNums{ get; set; }//d.数量；
        public decimal CostPrice { get; set; }//e.成本价；
        public decimal StandardPurchasePrice { get; set; }//f.采购标准价；
        public decimal StandardSalePrice { get; set; }//g.销售标准价：
        public decimal OtherPrice { get; set; }//h.其他

    }
}
