/*
 * Shows a report in a hosted print-viewer control and remembers the printer chosen for each kind
 * of print. Callers set printName, call AttachReport and then show the form. The Load event starts
 * the viewer. The FormClosed event stops it and writes the paper orientation and printer name back
 * to user config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Common
{
    public class ReportPrintViewer : Form
    {
        private IContainer components;
        private AxgrproLib.AxGRPrintViewer axGRPrintViewer1;

        /// <summary>
        /// 打印名称
        /// </summary>
        public string printName
        {
            get;
            set;
        }

        /// <summary>
        /// 报表打印预览窗体
        /// </summary>
        public ReportPrintViewer()
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Copies the report's design orientation and paper size to its printer, then applies any
        /// printer saved for this print kind. printName must be set before this call, because it
        /// picks the config section: deliverPrint reads SaleCheckOut, and any other value reads
        /// ExpressPrint. An empty saved value leaves the report's printer unchanged.
        /// </summary>
        public void AttachReport(grproLib.GridppReport  Report)
        {
            this.axGRPrintViewer1 .Report = Report;
            this.axGRPrintViewer1.Report.Printer.PaperOrientation = Report.DesignPaperOrientation;
            this.axGRPrintViewer1.Report.Printer.PaperSize = Report.DesignPaperSize;
            if (printName == "deliverPrint")
            {
                string printer = UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer", "");
                if (!string.IsNullOrEmpty(printer))
                {
                    axGRPrintViewer1.Report.Printer.PrinterName=printer;
                }
            }
            else
            {
                string printer = UserConfig.GetUserConfig("NetShopStock", "ExpressPrint", "printer", "");
                if (!string.IsNullOrEmpty(printer))
                {
                    axGRPrintViewer1.Report.Printer.PrinterName=printer;
                }
            }
        }

        /// <summary>
        /// Start uses whatever report AttachReport set, so AttachReport must run before the form
        /// loads.
        /// </summary>
        private void PreviewForm_Load(object sender, EventArgs e)
        {
            this.axGRPrintViewer1.Start();
        }

        private void ReportPrintViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.axGRPrintViewer1.Stop();
            // The orientation is saved under a key named by printName. This class does not read it
            // back, because AttachReport takes the orientation from the design settings.
            UserConfig.SetUserConfig("NetShopClient", printName, "PrinterPaperOrientation"
                , DataConvert.ToString(this.axGRPrintViewer1.Report.Printer.PaperOrientation), "");
            // Writes to the same section AttachReport reads, so the printer last used in this
            // preview becomes the default the next time.
            if (printName == "deliverPrint")
            {
                UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut"
                    , "printer", DataConvert.ToString(this.axGRPrintViewer1.Report.Printer.PrinterName), "");
            }
            else
            {
                UserConfig.SetUserConfig("NetShopStock", "ExpressPrint"
                    , "printer", DataConvert.ToString(this.axGRPrintViewer1.Report.Printer.PrinterName), "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportPrintViewer));
            this.axGRPrintViewer1 = new AxgrproLib.AxGRPrintViewer();
            ((ISupportInitialize)this.axGRPrintViewer1).BeginInit();
            this.SuspendLayout();
            // 
            // axGRPrintViewer1
            // 
            this.axGRPrintViewer1.Dock = DockStyle.Fill;
            this.axGRPrintViewer1.Enabled = true;
            this.axGRPrintViewer1.Location = new Point(0, 0);
            this.axGRPrintViewer1.Name = "axGRPrintViewer1";
            this.axGRPrintViewer1.OcxState = (AxHost.State)resources.GetObject("axGRPrintViewer1.OcxState");
            this.axGRPrintViewer1.Size = new Size(1016, 734);
            this.axGRPrintViewer1.TabIndex = 0;
            // 
            // ReportPrintViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 734);
            this.Controls.Add(this.axGRPrintViewer1);
            this.Name = "ReportPrintViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.Load += new EventHandler(this.PreviewForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.ReportPrintViewer_FormClosed);
            ((ISupportInitialize)this.axGRPrintViewer1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
