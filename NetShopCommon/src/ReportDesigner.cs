/*
 * Provides a form that hosts the report designer ActiveX control for editing a report object. The
 * constructor builds the control and sets the icon. AttachReport then hands over the report and
 * its file name and hooks the control's SaveReport event. On save, pending designer edits are
 * posted into the report, which is then written to the existing file or to a path chosen in a
 * dialog; closing the form only posts pending edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Common
{
    /// <summary>
    /// 报表设计器
    /// </summary>
    public class ReportDesigner : Form
    {
        private IContainer components;

        private AxgrdesLib.AxGRDesigner axGRDesigner1;

        /// <summary>
        /// 设计中的报表
        /// </summary>
        private grproLib.GridppReport _report;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesigner));
            this.axGRDesigner1 = new AxgrdesLib.AxGRDesigner();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.SuspendLayout();
            // 
            // axGRDesigner1
            // 
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 0);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDesigner1.OcxState")));
            this.axGRDesigner1.Size = new System.Drawing.Size(1016, 734);
            this.axGRDesigner1.TabIndex = 1;
            // 
            // ReportDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.axGRDesigner1);
            this.Name = "ReportDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报表设计";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportDesigner_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 报表文件名
        /// </summary>
        private string _reportFileName = String.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportDesigner()
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }

        /// <summary>
        /// 加在设计报表
        /// </summary>
        /// <param name="report">GridppReport对象</param>
        /// <param name="reportFile">报表文件名</param>
        public void AttachReport(grproLib.GridppReport report, string reportFile)
        {
            _report = report;
            _reportFileName = reportFile;
            axGRDesigner1.Report = _report;

            // Each call adds another SaveReport handler, so AttachReport is meant to be called
            // once per form.
            axGRDesigner1.SaveReport += new EventHandler(axGRDesigner1_SaveReport);
        }

        private void axGRDesigner1_SaveReport(object sender, EventArgs e)
        {
            // Post copies unapplied designer edits into _report, so the file written below
            // includes them.
            if (axGRDesigner1.Dirty)
            {
                axGRDesigner1.Post();
            }
            if (_report == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(_reportFileName))
            {
                return;
            }
            axGRDesigner1.DefaultAction = false;
            // An existing file is overwritten in place and confirmed. Otherwise the user picks a
            // .grf path, and cancelling saves nothing. _reportFileName is left unchanged either
            // way, so a later save prompts again.
            if (System.IO.File.Exists(_reportFileName))
            {
                _report.SaveToFile(_reportFileName);
                MessageBox.Show("保存成功");
            }
            else
            {
                System.Windows.Forms.SaveFileDialog s = new SaveFileDialog();
                s.Filter = "grf|*.grf";
                if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _report.SaveToFile(s.FileName);
                }
            }
        }

        /// <summary>
        /// 窗口关闭时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportDesigner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing posts pending edits into the in-memory report but writes no file.
            if (axGRDesigner1.Dirty)
            {
                axGRDesigner1.Post();
            }
        }
    }
}
