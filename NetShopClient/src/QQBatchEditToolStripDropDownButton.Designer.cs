namespace NetShop.Client
{
    partial class QQBatchEditToolStripDropDownButton
    {
        public Controls.MyContextMenuStrip cmsBatchEdit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuEditName;
        private System.Windows.Forms.ToolStripMenuItem tsMenuMarketPrice;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStockPrice;
        private System.Windows.Forms.ToolStripMenuItem tsMenuSysProperty;
        private System.Windows.Forms.ToolStripMenuItem tsMenuShipSort;
        private System.Windows.Forms.ToolStripMenuItem tsMenuContent;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStockNums;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCode;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStockCode;

        private System.Windows.Forms.ToolStripMenuItem tsMenuOthers;
        private System.Windows.Forms.ToolStripMenuItem tsMenuPlainInvoiceFlag;
        private System.Windows.Forms.ToolStripMenuItem tsMenuVatInvoiceFlag;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCanReturned;

        private System.Windows.Forms.ToolStripMenuItem tsMenuStockSaleState;

        private System.Windows.Forms.ToolStripMenuItem tsMenuBuyLimit;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStockestimatedispatch;
    }
}
