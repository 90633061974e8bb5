using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// BatchModifySKUStockResponse Data Structure.
    /// </summary>
    public class BatchModifySKUStockResponse : ObdeVioResponse
    {

        /// <summary>
        /// 成功的商品列表
        /// </summary>
        [XmlArray("successList"),XmlArrayItem("stock")]
        public List<Stock> SuccessList { get; set; }

        /// <summary>
        /// 失败的商品列表
        /// </summary>
        [XmlArray("failedList"),XmlArrayItem("stock")]
        public List<Stock> FailedList { get; set; }

    }
}
