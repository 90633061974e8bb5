/*
 * Event data for a finished Excel export, carrying only the text given at construction.
 */
using System;

namespace NetShop.Common
{
    /// <summary>
    /// 导出Excel完成事件参数
    /// </summary>
    public class ExportCompleteEventArgs : System.EventArgs
    {
        public string btnText { get; set; }
       
        public ExportCompleteEventArgs(string text)
        {
            this.btnText = text; 
        }
    }
}
