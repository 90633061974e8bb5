/*
 * Event data raised when saving an Excel import finishes, carrying button text, a success flag,
 * the count of saved items and, optionally, the imported ImportStockInitDTO rows.
 */
using System;

namespace NetShop.Common
{
    /// <summary>
    /// 导入Excel保存完成事件参数
    /// </summary>
    public class ImportCompleteEventArgs : System.EventArgs
    {
        public string btnText { get; set; }
        public bool isSuccess { get; set; }
        public int successCount { get; set; }
        public System.Collections.Generic.IList<ImportStockInitDTO> itemList { get; set; }
        /// <summary>
        /// Leaves itemList null; use the four-argument overload when the rows must reach the
        /// handler.
        /// </summary>
        public ImportCompleteEventArgs(string text, bool isSuccess, int successCount)
        {
            this.btnText = text;
            this.isSuccess = isSuccess;
            this.successCount = successCount;
        }
        public ImportCompleteEventArgs(string text, bool isSuccess, int successCount, System.Collections.Generic.IList<ImportStockInitDTO> itemList)
        {
            this.btnText = text;
            this.isSuccess = isSuccess;
            this.successCount = successCount;
            this.itemList = itemList;
        }
    }
}
