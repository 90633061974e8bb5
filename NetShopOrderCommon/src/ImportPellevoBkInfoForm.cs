/*
 * Imports the rows of every user table in a chosen Access file over OLE DB, passing each row to
 * ImportPellevoBkInfoService. Rows are chosen by the table's columns, and the saved, weight and
 * failed counts are shown in the result label. Any exception stops the whole import and shows a
 * message instead of the counts.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Service;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 导入Access数据(图书配货单用)：读出 Access 库中的各表，含库存数量(kc_qty)的行存为百科明细库存，
    /// 含重量库存(wg_qty)的行存为百科明细重量库存
    /// </summary>
    public class ImportPellevoBkInfoForm : Form
    {
        private ImportPellevoBkInfoService service = new ImportPellevoBkInfoService();
        private MyLabel lblFile;
        private MyTextBox txtFile;
        private MyButton btnBrowser;
        private MyButton btnImport;
        private MyButton btnClose;
        private MyLabel lblResult;

        public ImportPellevoBkInfoForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        private void btnBrowser_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Access数据库(*.mdb)|*.mdb";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFile.Text = dialog.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path is refused before any connection is opened.
            if (string.IsNullOrEmpty(this.txtFile.Text.Trim()))
            {
                MessageBox.Show("请选择要导入的Access文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int kcCount = 0, wgCount = 0, failCount = 0;
            try
            {
                using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.txtFile.Text.Trim()))
                {
                    conn.Open();
                    DataTable tables = conn.GetSchema("Tables");
                    foreach (DataRow table in tables.Rows)
                    {
                        // The schema list also includes views and system tables; only entries of
                        // type TABLE are read.
                        if (table["TABLE_TYPE"].ToString() != "TABLE")
                        {
                            continue;
                        }
                        DataTable dt = new DataTable();
                        // The table name is bracketed so that names with spaces can still be
                        // queried.
                        new OleDbDataAdapter("select * from [" + table["TABLE_NAME"] + "]", conn).Fill(dt);
                        foreach (DataRow row in dt.Rows)
                        {
                            // The choice depends only on the table's columns: kc_qty wins if both
                            // exist, and rows of tables with neither column are skipped without
                            // counting as failures.
                            if (dt.Columns.Contains("kc_qty"))
                            {
                                // A false return counts as a failure and the loop goes on; an
                                // exception instead ends the import, and the counts so far are not
                                // shown.
                                if (service.SaveBkInfo(row)) kcCount++; else failCount++;
                            }
                            else if (dt.Columns.Contains("wg_qty"))
                            {
                                if (service.SaveBkInfoWgqty(row)) wgCount++; else failCount++;
                            }
                        }
                    }
                }
                // With 10 stock rows, 3 weight rows and no failures, the failure part is left out
                // of the text.
                this.lblResult.Text = "已导入库存明细" + kcCount + "条，重量库存" + wgCount + "条" + (failCount > 0 ? "，失败" + failCount + "条" : "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入Access数据失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblFile = new MyLabel();
            this.txtFile = new MyTextBox();
            this.btnBrowser = new MyButton();
            this.btnImport = new MyButton();
            this.btnClose = new MyButton();
            this.lblResult = new MyLabel();
            this.SuspendLayout();
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(14, 24);
            this.lblFile.Text = "Access文件";
            this.txtFile.Location = new Point(90, 20);
            this.txtFile.Size = new Size(300, 21);
            this.btnBrowser.Location = new Point(396, 19);
            this.btnBrowser.Size = new Size(75, 23);
            this.btnBrowser.Text = "浏览...";
            this.btnBrowser.Click += new EventHandler(this.btnBrowser_Click);
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point(14, 60);
            this.btnImport.Location = new Point(315, 90);
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnClose.Location = new Point(396, 90);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(486, 126);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowser);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPellevoBkInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导入Access数据";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
