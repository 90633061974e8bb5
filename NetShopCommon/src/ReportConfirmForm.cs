/*
 * Lets the user choose a printer and paper orientation for a GridppReport, then print it, preview
 * it or open it in the designer. The handlers share the fields reportName, dtReport and report. On
 * Load, GetConfig restores the saved printer and orientation into the text box and radio buttons,
 * and print, preview and design each end by calling SetConfig to write them back. Both config
 * methods map reportName to a section key under "NetShopStock" with the same table, so the two
 * switches must stay in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using grproLib;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    public partial class ReportConfirmForm : Form
    {
        #region 全局变量

        /// <summary>
        /// Display name of the report; it selects the settings section, and when empty both
        /// GetConfig and SetConfig do nothing.
        /// </summary>
        private string reportName;

        /// <summary>
        /// Rows copied into the report by report_FetchRecord.
        /// </summary>
        System.Data.DataTable dtReport;

        System.Data.DataView dvReport;

        /// <summary>
        /// Report shared by every handler. Its Printer.PrinterName is what SetConfig saves, and
        /// every button dereferences it, so it must be set before the form is used.
        /// </summary>
        private GridppReport report;
        #endregion

        /// <summary>
        /// Pushes the current form choices into the report before loading data: the landscape
        /// button gives landscape, otherwise portrait, and the text box supplies the printer name.
        /// Then GridReportUtil fills in the rows of dtReport.
        /// </summary>
        private void report_FetchRecord()
        {
            if (robTransverse.Checked)
            {
                report.Printer.PaperOrientation = GRPaperOrientation.grpoLandscape;
            }
            else
            {
                report.Printer.PaperOrientation = GRPaperOrientation.grpoPortrait;
            }
            report.Printer.PrinterName = txtPrinter.Text;
            GridReportUtil.FillRecordToReport(report, this.dtReport);
        }


        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog pd = new System.Windows.Forms.PrintDialog();

            System.Windows.Forms.DialogResult dr = pd.ShowDialog();

            // A cancelled dialog leaves both the report and the text box unchanged; on OK both get
            // the same name, so they agree.
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                report.Printer.PrinterName = pd.PrinterSettings.PrinterName;

                txtPrinter.Text = pd.PrinterSettings.PrinterName;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // The text box is read-only, so it is filled only by GetConfig or the printer dialog.
            if (string.IsNullOrEmpty(txtPrinter.Text))
            {
                MessageBox.Show("请选择打印机");
                return;
            }

            // Copied again because SetConfig saves the report's printer name, not the text box.
            report.Printer.PrinterName = txtPrinter.Text;
            
            report.Print(false);

            SetConfig();

            // Setting DialogResult closes a form opened with ShowDialog and tells the caller that
            // printing happened; btnClose does not set OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            ReportPrintViewer viewer = new ReportPrintViewer();
            viewer.AttachReport(report);
            viewer.ShowDialog();
            // Saved after the viewer closes, so the choices persist even if nothing is printed.
            SetConfig();
        }

        private void ReportConfirmForm_Load(object sender, EventArgs e)
        {
            this.Name = "打印" + reportName;
            // Runs once the controls exist, so saved settings replace the designer's default of
            // landscape.
            GetConfig();
        }

        private void btnPrintDesiger_Click(object sender, EventArgs e)
        {
            ReportDesigner designer = new ReportDesigner();
            designer.AttachReport(report, null);
            designer.ShowDialog();
            SetConfig();
        }

        private void GetConfig()
        {
            // Without a report name there is no section to read, and the designer defaults stay.
            if (string.IsNullOrEmpty(reportName))
            {
                return;
            }

            string ReportServiceName = string.Empty;

            // Maps the displayed report name to its settings section; a name not listed leaves the
            // key empty. SetConfig repeats this table.
            switch (reportName)
            {
                case "采购单":
                    ReportServiceName = "Purchase";
                    break;
                case "采购入库单":
                    ReportServiceName = "PurchaseCheckIn";
                    break;
                case "采购退货单":
                    ReportServiceName = "PurchaseCheckOut";
                    break;
                case "发货单":
                    ReportServiceName = "SaleCheckOut";
                    break;
                case "库存盘点":
                    ReportServiceName = "StockTake";
                    break;
                case "调库单":
                    ReportServiceName = "StockAdjust";
                    break;
                case "销售退货单":
                    ReportServiceName = "SaleCheckIn";
                    break;
            }

            string printerName = UserConfig.GetUserConfig("NetShopStock", ReportServiceName, "printer", "");

            // When nothing was saved, falls back to the report's own printer name, or leaves the
            // box empty if the report has none.
            if (string.IsNullOrEmpty(printerName))
            {
                txtPrinter.Text = string.IsNullOrEmpty(report.Printer.PrinterName) ? "" : report.Printer.PrinterName;
            }
            else
            {
                txtPrinter.Text = printerName;
            }
            // Defaults to "Vertical", and any value other than "Horizontal" selects portrait. For
            // example, a report with no saved setting opens with portrait checked, not the
            // designer's landscape.
            string direction = UserConfig.GetUserConfig("NetShopStock", ReportServiceName, "Direction", "Vertical");

            if (direction == "Horizontal")
            {
                robTransverse.Checked = true;
            }
            else
            {
                robLongitudinal.Checked = true;
            }
        }

        private void SetConfig()
        {
            if(string.IsNullOrEmpty(reportName))
            {
                return;
            }

            string ReportServiceName = string.Empty;

            switch (reportName)
            {
                case "采购单":
                    ReportServiceName = "Purchase";
                    break;
                case "采购入库单":
                    ReportServiceName = "PurchaseCheckIn";
                    break;
                case "采购退货单":
                    ReportServiceName = "PurchaseCheckOut";
                    break;
                case "发货单":
                    ReportServiceName = "SaleCheckOut";
                    break;
                case "库存盘点":
                    ReportServiceName = "StockTake";
                    break;
                case "调库单":
                    ReportServiceName = "StockAdjust";
                    break;
                case "销售退货单":
                    ReportServiceName = "SaleCheckIn";
                    break;
            }


            // Stores the report's printer name; btnPrint and btnSetPrinter copy the chosen name
            // into it beforehand.
            UserConfig.SetUserConfig("NetShopStock", ReportServiceName, "printer", report.Printer.PrinterName);

            // Orientation is stored as "Horizontal" or "Vertical", which are the values GetConfig
            // reads back.
            if (robTransverse.Checked)
            {
                UserConfig.SetUserConfig("NetShopStock", ReportServiceName, "Direction", "Horizontal");
            }
            else
            {
                UserConfig.SetUserConfig("NetShopStock", ReportServiceName, "Direction", "Vertical");
            }
        }
    }
}
