/*
 * Shows the products chosen for export, asks for a target file, and runs the export on a
 * BackgroundWorker so the dialog stays responsive. The constructor stores the selection and wires
 * the worker's UI-thread events. Load fills the type combo and the grid and sets exportCount.
 * Start then hands a new CsvWriteController's ExportCsv to the worker as DoWork, and completion
 * detaches it again. During a run the writer reports through MessageSend and the worker's
 * ProgressChanged, and both paths end in the thread-aware SetProgressBar and SetMaxProgress.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 导出CSV窗体
    /// </summary>
    public partial class ProductExportCsvForm : BaseDialog
    {
        #region 变量

        /// <summary>
        /// Raises ProgressChanged and RunWorkerCompleted on the thread that started it, so the
        /// UI-thread handlers below can touch controls directly.
        /// </summary>
        private BackgroundWorker bgWorker;
        /// <summary>
        /// A new instance is made for each export run. The completion handler detaches DoWork
        /// through this same instance, so it must not be replaced while a run is in progress.
        /// </summary>
        private CsvWriteController writer;
        
        /// <summary>
        /// Written without a leading dot because the save dialog's Filter and DefaultExt each add
        /// their own.
        /// </summary>
        private readonly string RENRAFEN_DATA_EXTENSION = "renrafen";
        /// <summary>
        /// Also used as the combo's SelectedIndex in Load. Value 0 picks the tool's own data file
        /// in the browse dialog, and any other value picks CSV.
        /// </summary>
        private int exportType;//导出类型

        private string[] productIds;//选择的所有商品编号
        private DataTable dtProduct;//要导出的格式对应表
        private string desFileDir;//描述保存的目录
        private int exportCount;//实际导出的商品数量
        /// <summary>
        /// Sent to the writer as the only entry of a string list.
        /// </summary>
        private int shopId;//当前操作的网店ID

        // 商品在操作时的类型（仅淘宝有）(默认为false)
        private bool isTaoBao5 = false;
        
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ProductExportCsvForm()
        {
            InitializeComponent();            
            this.Icon = LoginOnLine.GetIcon();
        }

        /// <summary>
        /// 设置基础数据
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="exportType"></param>
        /// <param name="productIds"></param>
        public ProductExportCsvForm(bool isTaoBao5, int shopId, int exportType, string[] productIds, DataTable dtProduct)
            : this()
        {
            // With auto-generation off, only the designer columns show. dtProduct must supply the
            // num, productName, shopName and sysName columns they bind to.
            this.dgvProductList.AutoGenerateColumns = false;
            // Not range-checked here. A value outside 0..3 fails later, when Load sets
            // SelectedIndex.
            this.exportType = exportType;
            this.productIds = productIds;
            this.dtProduct = dtProduct;
            this.shopId = shopId;
            
            this.isTaoBao5 = isTaoBao5;

            // Only this constructor creates the worker and attaches its event handlers.
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerSupportsCancellation = true;
            // Without this, any ReportProgress call from the work method throws
            // InvalidOperationException.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
        }

        #endregion

        #region 非事件方法
        /// <summary>
        /// 刷新ToolTip提示
        /// </summary>
        private void ReFreshToolTip()
        {
            // Tips set on the old tooltip are lost with it and must be set again on the new one.
            this.tipInfo.Dispose();
            tipInfo = new MyToolTip();
            tipInfo.IsBalloon = true;
            tipInfo.InitialDelay = 100;
            // Setting AutomaticDelay resets the other three delays from it: 200 gives InitialDelay
            // 200, AutoPopDelay 2000 and ReshowDelay 40. So InitialDelay ends at 200, not 100, and
            // the next two lines set the rest.
            tipInfo.AutomaticDelay = 200;
            tipInfo.AutoPopDelay = 5000;
            tipInfo.ReshowDelay = 40;
        }

        /// <summary>
        /// 绑定导出的商品
        /// </summary>
        private void BindExportProducts()
        {
            // A null table throws on the next line. Load's catch then leaves exportCount at 0.
            dgvProductList.DataSource = dtProduct;
            // The count comes from the format table, not from productIds. Selected products that
            // don't fit the chosen format are left out of the export.
            exportCount = dtProduct.Rows.Count;

            // For example, 3 rows give "您将导出3条商品".
            lblResult.Text = "您将导出" + exportCount + "条商品";
            if (exportCount == 0)
            {
                lblResult.Text += "(您选择的商品可能与您选择导出的格式不符)";
            }
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="value"></param>
        public void SetProgressBar(int value)
        {
            //确保进度条放置的值在合法范围内
            if (progressBarExport.Maximum != 0 && value <= progressBarExport.Maximum)
            {
                if (this.progressBarExport.InvokeRequired)
                {
                    // The lambda ignores its argument and sets the captured value. Invoke blocks
                    // the calling thread until the UI thread has applied it.
                    Action<int> a = (int b) =>
                    {
                        this.progressBarExport.Value = value;
                    };

                    this.progressBarExport.Invoke(a, value);
                }
                else
                {
                    this.progressBarExport.Value = value;
                }   
            }
        }

        /// <summary>
        /// There is no guard here, unlike SetProgressBar. Lowering Maximum below the bar's current
        /// Value also pulls Value down to the new Maximum.
        /// </summary>
        public void SetMaxProgress(int value)
        {
            if (this.progressBarExport.InvokeRequired)
            {
                Action<int> a = (int b) =>
                {
                    this.progressBarExport.Maximum = value;
                };
                this.progressBarExport.Invoke(a, value);
            }
            else
            {
                this.progressBarExport.Maximum = value;
            }               
        }
        
        #endregion        

        #region 事件响应
        private void ExportCsvForm_Load(object sender, EventArgs e)
        {
            try
            {
                // exportType is used as the list index, so the order of these items decides which
                // entry is shown.
                System.Collections.Generic.List<Bean> exportTypes = new System.Collections.Generic.List<Bean>();
                exportTypes.Add(new Bean("甩手掌柜数据", "0"));
                exportTypes.Add(new Bean("淘宝助理CSV", "1"));
                // This entry shares Value "1" with the entry above. The two are told apart only by
                // isTaoBao5, which is passed to the writer on its own.
                exportTypes.Add(new Bean("淘宝助理5CSV", "1")); 
                exportTypes.Add(new Bean("拍拍助理CSV", "2"));
                // The designer disables this combo, so the list only shows the format. The user
                // can't change it.
                this.cmbExportType.DataSource = exportTypes;
                this.cmbExportType.DisplayMember = "Name";
                this.cmbExportType.ValueMember = "Value";
                // Setting the index doesn't change exportType. Only exportType decides the file
                // kind in the browse dialog.
                this.cmbExportType.SelectedIndex = exportType;
                // If setting SelectedIndex above throws, this call is skipped and exportCount
                // stays 0. Start then refuses with "没有可导出的商品".
                BindExportProducts();
            }
            catch (Exception ex)
            {
                // The form stays open after a load failure, with the list possibly unbound.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("窗体加载发生错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 浏览文件地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowserFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            // Appends DefaultExt when the typed name has no extension. For example, "goods"
            // becomes "goods.csv" for a CSV export.
            saveFile.AddExtension = true;
            // Type 0 saves the tool's own data file. Every other type saves a CSV.
            if (exportType == 0)//导出到甩手掌柜数据文件时
            {
                saveFile.Filter = "甩手掌柜数据文件(*." + RENRAFEN_DATA_EXTENSION + ")|*." + RENRAFEN_DATA_EXTENSION;
                saveFile.DefaultExt = RENRAFEN_DATA_EXTENSION;
            }
            else
            {
                saveFile.Filter = "CSV文件(*.csv)|*.csv";
                saveFile.DefaultExt = "csv";
            }

            // On cancel, the text box keeps any path chosen earlier.
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                txtFileAddress.Text = saveFile.FileName;
            }
        }

        /// <summary>
        /// 开始导出：所选商品中符合导出格式的商品写到所选文件，在后台进行
        /// </summary>
        private void btnStartExport_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so only the browse dialog can fill it.
            string filePath = txtFileAddress.Text.Trim();
            if (string.IsNullOrEmpty(filePath))
            {
                MessageBox.Show("请选择导出文件的保存位置", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (exportCount == 0)
            {
                MessageBox.Show("没有可导出的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // These stay disabled until RunWorkerCompleted. This blocks a second RunWorkerAsync
            // while the worker is busy, which would throw InvalidOperationException, and blocks
            // closing mid-run.
            btnStartExport.Enabled = false;
            btnBrowserFile.Enabled = false;
            btnClose.Enabled = false;
            // This starts the bar at one step per product. The writer can replace it later through
            // maxProgress.
            SetMaxProgress(exportCount);
            writer = new CsvWriteController();
            writer.MessageSend += new CsvWriteController.MessageEventHandler(writer_MessageSend);
            // Attached for this run only and removed in RunWorkerCompleted, so repeated exports
            // don't stack handlers or reuse an old writer.
            bgWorker.DoWork += new DoWorkEventHandler(writer.ExportCsv);
            System.Collections.Generic.List<string> shops = new System.Collections.Generic.List<string>();
            shops.Add(shopId.ToString());
            // The array reaches ExportCsv as DoWorkEventArgs.Argument in this order. Products go
            // by their ids, not by the rows of dtProduct.
            bgWorker.RunWorkerAsync(new object[] { isTaoBao5, exportType, filePath, shops, productIds });
        }

        /// <summary>
        /// 导出结束
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The removal works because the new delegate names the same writer instance and method
            // as the one added in Start.
            bgWorker.DoWork -= new DoWorkEventHandler(writer.ExportCsv);
            btnStartExport.Enabled = true;
            btnBrowserFile.Enabled = true;
            btnClose.Enabled = true;
            // Reading e.Result while Error is set throws TargetInvocationException, so this branch
            // returns before the result line.
            if (e.Error != null)
            {
                ExceptionLog.WriteLog(e.Error);
                MessageBox.Show("导出时发生错误：" + e.Error.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The count is whatever ExportCsv stored in e.Result, converted to int. It can differ
            // from the exportCount shown before the run.
            lblResult.Text = "共导出" + DataConvert.ToInt(e.Result) + "条商品，文件保存在 " + txtFileAddress.Text.Trim();
        }

        /// <summary>
        /// This runs on the UI thread, so SetProgressBar takes its direct, non-Invoke path.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a raw count against the bar's Maximum, not as a share
            // of 100.
            SetProgressBar(e.ProgressPercentage);
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Can't be reached mid-export because the button is disabled then.
            Close();
        }

        /// <summary>
        /// 导出进度显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void writer_MessageSend(object sender, MessageEventArgs e)
        {
            // Each control update below checks InvokeRequired, so this handler works whichever
            // thread raises MessageSend.
            string message = e.message;
            int successCount = DataConvert.ToInt(e.successCount);
            int maxProgress = e.maxProgress;//进度条的最大值
            // -1 means "keep the current maximum". Any other value, 0 included, replaces it.
            if (maxProgress != -1)
            {
                // Goes through the same thread check as the progress calls, so a new maximum can
                // arrive from the worker side.
                SetMaxProgress(maxProgress);
            }
            if (!string.IsNullOrEmpty(message))
            {
                // Any message containing 错误 is treated as an error and shown in a box instead of
                // the status label.
                if (message.IndexOf("错误") == -1)
                {
                    if (this.lblResult.InvokeRequired)
                    {
                        Action<string> a = (string str) =>
                        {
                            this.lblResult.Text = str;
                        };

                        // Invoke blocks until the UI thread has set the label text.
                        this.lblResult.Invoke(a, message);
                    }
                    else
                    {
                        this.lblResult.Text = message;
                    }   
                }
                else
                {
                    // The message is shown with the same prefix used for a failed run, so both
                    // kinds of error look alike to the user.
                    MessageBox.Show("导出时发生错误：" + message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region 设计器生成的代码

        /// <summary>
        /// The cmbExportType settings below make the combo a disabled, non-tab-stop drop-down list.
        /// The grid columns bind by DataPropertyName to the dtProduct columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductExportCsvForm));
            this.cmbExportType = new System.Windows.Forms.ComboBox();
            this.lblExportType = new NetShop.Controls.MyLabel();
            this.btnStartExport = new NetShop.Controls.MyButton();
            this.lblResult = new NetShop.Controls.MyLabel();
            this.lblFileAddress = new NetShop.Controls.MyLabel();
            this.txtFileAddress = new NetShop.Controls.MyTextBox();
            this.btnBrowserFile = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.dgvProductList = new NetShop.Controls.MyDataGridView();
            this.num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.tipInfo = new NetShop.Controls.MyToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbExportType
            // 
            this.cmbExportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportType.Enabled = false;
            this.cmbExportType.FormattingEnabled = true;
            this.cmbExportType.Location = new System.Drawing.Point(72, 17);
            this.cmbExportType.Name = "cmbExportType";
            this.cmbExportType.Size = new System.Drawing.Size(181, 20);
            this.cmbExportType.TabIndex = 2;
            this.cmbExportType.TabStop = false;
            // 
            // lblExportType
            // 
            this.lblExportType.AutoSize = true;
            this.lblExportType.Location = new System.Drawing.Point(13, 20);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.ShowSuffix = false;
            this.lblExportType.Size = new System.Drawing.Size(53, 12);
            this.lblExportType.SuffixColor = System.Drawing.Color.Red;
            this.lblExportType.SuffixText = "";
            this.lblExportType.TabIndex = 4;
            this.lblExportType.Text = "导出类型";
            // 
            // btnStartExport
            // 
            this.btnStartExport.Location = new System.Drawing.Point(417, 305);
            this.btnStartExport.Name = "btnStartExport";
            this.btnStartExport.Size = new System.Drawing.Size(75, 25);
            this.btnStartExport.TabIndex = 2;
            this.btnStartExport.Text = "导出";
            this.btnStartExport.UseVisualStyleBackColor = true;
            this.btnStartExport.Click += new System.EventHandler(this.btnStartExport_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.ForeColor = System.Drawing.Color.Blue;
            this.lblResult.Location = new System.Drawing.Point(14, 311);
            this.lblResult.Name = "lblResult";
            this.lblResult.ShowSuffix = false;
            this.lblResult.Size = new System.Drawing.Size(0, 12);
            this.lblResult.SuffixColor = System.Drawing.Color.Red;
            this.lblResult.SuffixText = "";
            this.lblResult.TabIndex = 11;
            // 
            // lblFileAddress
            // 
            this.lblFileAddress.AutoSize = true;
            this.lblFileAddress.Location = new System.Drawing.Point(13, 236);
            this.lblFileAddress.Name = "lblFileAddress";
            this.lblFileAddress.ShowSuffix = false;
            this.lblFileAddress.Size = new System.Drawing.Size(89, 12);
            this.lblFileAddress.SuffixColor = System.Drawing.Color.Red;
            this.lblFileAddress.SuffixText = "";
            this.lblFileAddress.TabIndex = 12;
            this.lblFileAddress.Text = "文件保存位置：";
            // 
            // txtFileAddress
            // 
            this.txtFileAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileAddress.Location = new System.Drawing.Point(108, 233);
            this.txtFileAddress.Name = "txtFileAddress";
            this.txtFileAddress.ReadOnly = true;
            this.txtFileAddress.Size = new System.Drawing.Size(384, 21);
            this.txtFileAddress.TabIndex = 13;
            this.txtFileAddress.TabStop = false;
            // 
            // btnBrowserFile
            // 
            this.btnBrowserFile.Location = new System.Drawing.Point(509, 232);
            this.btnBrowserFile.Name = "btnBrowserFile";
            this.btnBrowserFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowserFile.TabIndex = 0;
            this.btnBrowserFile.Text = "浏览...";
            this.btnBrowserFile.UseVisualStyleBackColor = true;
            this.btnBrowserFile.Click += new System.EventHandler(this.btnBrowserFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(506, 305);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvProductList
            // 
            this.dgvProductList.AllowUserToAddRows = false;
            this.dgvProductList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvProductList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProductList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProductList.ColumnHeadersHeight = 24;
            this.dgvProductList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.num,
            this.productName,
            this.shopName,
            this.sysName});
            this.dgvProductList.Location = new System.Drawing.Point(12, 54);
            this.dgvProductList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProductList.Name = "dgvProductList";
            this.dgvProductList.ReadOnly = true;
            this.dgvProductList.RowHeadersVisible = false;
            this.dgvProductList.RowHeadersWidth = 65;
            this.dgvProductList.RowTemplate.Height = 23;
            this.dgvProductList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductList.Size = new System.Drawing.Size(572, 164);
            this.dgvProductList.TabIndex = 16;
            this.dgvProductList.TabStop = false;
            // 
            // num
            // 
            this.num.DataPropertyName = "num";
            this.num.HeaderText = "序号";
            this.num.Name = "num";
            this.num.ReadOnly = true;
            this.num.Width = 50;
            // 
            // productName
            // 
            this.productName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.productName.DataPropertyName = "productName";
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            // 
            // shopName
            // 
            this.shopName.DataPropertyName = "shopName";
            this.shopName.HeaderText = "所属网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 80;
            // 
            // sysName
            // 
            this.sysName.DataPropertyName = "sysName";
            this.sysName.HeaderText = "所属平台";
            this.sysName.Name = "sysName";
            this.sysName.ReadOnly = true;
            // 
            // progressBarExport
            // 
            this.progressBarExport.Location = new System.Drawing.Point(12, 271);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(569, 20);
            this.progressBarExport.TabIndex = 1;
            // 
            // tipInfo
            // 
            this.tipInfo.AutoPopDelay = 5000;
            this.tipInfo.InitialDelay = 100;
            this.tipInfo.IsBalloon = true;
            this.tipInfo.ReshowDelay = 100;
            // 
            // ProductExportCsvForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(598, 347);
            this.Controls.Add(this.progressBarExport);
            this.Controls.Add(this.dgvProductList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBrowserFile);
            this.Controls.Add(this.txtFileAddress);
            this.Controls.Add(this.lblFileAddress);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnStartExport);
            this.Controls.Add(this.lblExportType);
            this.Controls.Add(this.cmbExportType);
            this.Name = "ProductExportCsvForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出商品";
            this.Load += new System.EventHandler(this.ExportCsvForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //释放内部构件
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components when it exists, before the base dialog
            // disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件变量
        
        private System.ComponentModel.IContainer components;
        private ComboBox cmbExportType;
        private NetShop.Controls.MyLabel lblExportType;
        private NetShop.Controls.MyButton btnStartExport;
        private NetShop.Controls.MyLabel lblResult;
        private NetShop.Controls.MyLabel lblFileAddress;
        private NetShop.Controls.MyTextBox txtFileAddress;
        private NetShop.Controls.MyButton btnBrowserFile;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyDataGridView dgvProductList;
        private ProgressBar progressBarExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn num;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysName;
        private NetShop.Controls.MyToolTip tipInfo;

        #endregion

        #endregion

        #endregion
    }
}
