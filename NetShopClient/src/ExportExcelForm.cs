using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 批量导出订单到Excel：导出的列由“导出设置”(ExportExcelSetForm)决定，每个订单商品一行。
    /// 第一行为标题(平台名+订单)，第二行为列名，与 ExcelOperation.ExcelToDataSet 读取的格式相同
    /// </summary>
    public class ExportExcelForm : Form
    {
        /// <summary>
        /// Supplies the DataTable that is written out; it is called once per export click.
        /// </summary>
        private OrderListController orderListController;
        /// <summary>
        /// Only the "id" column of these rows is read, to build the id list for the export query.
        /// </summary>
        private List<DataRow> lstRow;
        private int sysId;
        /// <summary>
        /// Passed unchanged to GetExportExcelOrder on each export.
        /// </summary>
        private int tabIndex;

        private MyLabel lblPath;
        private MyTextBox txtPath;
        private MyButton btnBrowser;
        private MyButton btnSet;
        private MyButton btnExport;
        private MyButton btnCancel;

        /// <summary>
        /// Defaults to the 淘宝 platform and tab 0.
        /// </summary>
        public ExportExcelForm(List<DataRow> lstRow)
            : this(lstRow, (int)SysInfoEnum.淘宝, 0)
        {
        }

        /// <param name="tabIndex">订单列表当前的Tab页，决定导出的排序</param>
        public ExportExcelForm(List<DataRow> lstRow, int sysId, int tabIndex)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.orderListController = new OrderListController();
            this.lstRow = lstRow;
            this.sysId = sysId;
            this.tabIndex = tabIndex;
            // The seconds-precision timestamp gives each export its own default name in the
            // Personal folder, unless two are made within the same second.
            this.txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "订单" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls");
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件(*.xls)|*.xls";
            // Only the file name is carried over, not the folder of the current path.
            dialog.FileName = Path.GetFileName(this.txtPath.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = dialog.FileName;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The settings dialog's result is ignored. Because the export query runs fresh on
            // every click, changed settings apply to the next export.
            new ExportExcelSetForm(this.sysId).ShowDialog();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string fileName = this.txtPath.Text.Trim();
            if (string.IsNullOrEmpty(fileName))
            {
                MessageBox.Show("请选择导出文件的位置", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                string ids = string.Empty;
                foreach (DataRow row in this.lstRow)
                {
                    ids += DataConvert.ToString(row["id"]) + ",";
                }
                DataTable dt = this.orderListController.GetExportExcelOrder(ids.TrimEnd(','), this.tabIndex);
                WriteExcel(dt, SysInfoGetter.GetSysNameByEnum(SysInfoGetter.GetSysInfo(this.sysId)) + "订单", fileName);
                // Setting DialogResult closes the modal form only after the file is written.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failure in the query or the file write is logged and shown, and the form stays
                // open so the user can retry.
                ExceptionLog.WriteLog(ex, "导出订单失败");
                MessageBox.Show("导出失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 写Excel文件：标题行、列名行、数据行；orderId 列不导出
        /// </summary>
        private static void WriteExcel(DataTable dt, string title, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(title);
            sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
            IRow header = sheet.CreateRow(1);
            List<DataColumn> columns = new List<DataColumn>();
            foreach (DataColumn col in dt.Columns)
            {
                // Header cells are indexed by columns.Count, not by the source column index, so
                // skipping orderId leaves no gap. For example, orderId, 订单号, 商品 give 订单号 in cell 0
                // and 商品 in cell 1. The columns list then keeps the data cells aligned with the
                // headers.
                if (col.ColumnName != "orderId")
                {
                    header.CreateCell(columns.Count).SetCellValue(col.ColumnName);
                    columns.Add(col);
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Data starts at row 2, below the title row and the header row.
                IRow row = sheet.CreateRow(i + 2);
                for (int j = 0; j < columns.Count; j++)
                {
                    // Every value is written as text, so numbers and dates lose their Excel types.
                    row.CreateCell(j).SetCellValue(DataConvert.ToString(dt.Rows[i][columns[j]]));
                }
            }
            // FileMode.Create overwrites any existing file at this path.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form without exporting.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Creates a fixed-size 75x23 button, wires its click handler and adds it to the form's
        /// controls, so callers only keep the returned reference.
        /// </summary>
        private MyButton NewButton(string text, int x, int y, EventHandler click)
        {
            MyButton btn = new MyButton();
            btn.Location = new Point(x, y);
            btn.Size = new Size(75, 23);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            btn.Click += click;
            this.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblPath = new MyLabel();
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(14, 24);
            this.lblPath.Text = "保存到";
            this.txtPath = new MyTextBox();
            this.txtPath.Location = new Point(64, 20);
            this.txtPath.Size = new Size(330, 21);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.btnBrowser = NewButton("浏览...", 400, 19, new EventHandler(this.btnBrowser_Click));
            this.btnSet = NewButton("导出设置", 14, 64, new EventHandler(this.btnSet_Click));
            this.btnExport = NewButton("导出", 319, 64, new EventHandler(this.btnExport_Click));
            this.btnCancel = NewButton("取消", 400, 64, new EventHandler(this.btnCancel_Click));
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportExcelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导出订单";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
