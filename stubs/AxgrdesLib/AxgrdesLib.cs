// Stand-in for AxgrdesLib.AxGRDesigner, the Grid++Report designer ActiveX control (not rebuilt). It holds the
// report it is given, lists the report's controls, and its "保存" button raises SaveReport; there is no
// selection to edit, so GetObjectCount() is 0 and nothing is dirty.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using grproLib;

namespace AxgrdesLib
{
    public class AxGRDesigner : Control, ISupportInitialize
    {
        private readonly ListBox list = new ListBox();
        private readonly Button save = new Button();
        private GridppReport report;

        public event EventHandler SaveReport;

        public AxGRDesigner()
        {
            save.Text = "保存";
            save.Dock = DockStyle.Top;
            save.Click += delegate { if (SaveReport != null) SaveReport(this, EventArgs.Empty); };
            list.Dock = DockStyle.Fill;
            Controls.Add(list);
            Controls.Add(save);
        }

        /// <summary>
        /// Here OcxState is a plain property that is stored and never applied, unlike WinForms
        /// AxHost, where it carries the ActiveX control's persisted state.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public bool DefaultAction { get; set; }

        public bool Dirty
        {
            get { return false; }
        }

        public GridppReport Report
        {
            get { return report; }
            set
            {
                report = value;
                list.Items.Clear();
                if (report == null)
                {
                    return;
                }
                foreach (IGRGroup group in report.DetailGrid.Groups)
                {
                    foreach (IGRControl control in group.Header.Controls)
                    {
                        list.Items.Add(control.Name);
                    }
                    foreach (IGRControl control in group.Footer.Controls)
                    {
                        list.Items.Add(control.Name);
                    }
                }
            }
        }

        public void Post()
        {
        }

        public int GetObjectCount()
        {
            return 0;
        }

        public string GetObjectName(int index)
        {
            throw new ArgumentOutOfRangeException("index");
        }

        public grdesLib.GRSelectionObjectType GetObjectType()
        {
            return grdesLib.GRSelectionObjectType.mstBand;
        }

        public void SetObjectForeColor(uint color)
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
