// Stand-in for AxgrproLib.AxGRPrintViewer, the Grid++Report print-preview ActiveX control (not rebuilt):
// Start() shows the report's page listing - the text its Print writes - in a read-only text box.
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
    public class AxGRPrintViewer : Control, ISupportInitialize
    {
        private readonly TextBox text = new TextBox();

        public AxGRPrintViewer()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        /// <summary>
        /// In this stub OcxState is only a stored value; in AxHost, which the real control derives
        /// from, setting it restores the ActiveX control's saved state.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public GridppReport Report { get; set; }

        public void Start()
        {
            if (Report == null)
            {
                return;
            }
            string dir = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PrintOut");
            Report.Print(false);
            FileInfo last = new DirectoryInfo(dir).GetFiles("report-*.txt").OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
            text.Text = last == null ? string.Empty : File.ReadAllText(last.FullName).Replace("\n", "\r\n");
        }

        public void Stop()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
