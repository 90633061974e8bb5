/*
 * Prints a courier waybill for one bill by writing the bill's sender and receiver details at
 * positions set by a carrier template. On load the form asks the controller for the template list,
 * then the template for the carrier shown, then the bill itself, and hands each result to a
 * matching After method. Print and preview share one print document. BeginPrint turns the offset
 * boxes into pixel margins and sets the orientation, PrintPage draws every template field, and
 * EndPrint closes the form unless isPreview is set. After a real print the bill is saved with the
 * typed tracking number and the loaded template id.
 */
namespace NetShop.Client
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using NetShop.Client;
    using NetShop.Client.Controller;
    using NetShop.Client.DTO;
    using NetShop.Controls;
    using NetShop.OperateUtil;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using NetShop.OrderCommon;

    public class LogisticsBillPrintForm : BaseForm
    {
        private IContainer components;
        private MyLabel lblPrinter;
        private MyLabel lblRightOffset;
        private MyLabel lblMms1;
        private MyLabel lblDownOffset;
        private MyLabel lblMms2;
        private MyTextBox txtPrinter;
        private MyTextBox txtRightOffset;
        /// <summary>
        /// Empty until a template is loaded. The print and preview buttons check its row count.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Set by AfterLoadTmp once the carrier list is bound, and never cleared.
        /// </summary>
        private bool loadComplete;
        /// <summary>
        /// Full path of the template's background image, built from the application directory and
        /// the template's stored relative path.
        /// </summary>
        private string imgPath;
        /// <summary>
        /// Template size from the header row. PrintPage draws the background image at three times
        /// these values.
        /// </summary>
        private float imgWidth;
        private float imgHeight;
        /// <summary>
        /// Id of the most recently loaded template, saved with the bill after printing.
        /// </summary>
        private int tmpId;
        /// <summary>
        /// Set only by the constructor, so changing the selection in cobTmpList does not change the
        /// carrier saved with the bill.
        /// </summary>
        private int shipCompanyId;
        private string shipCompanyName;
        /// <summary>
        /// Taken from the loaded template's header row and saved with the bill.
        /// </summary>
        private string shipCompanyURL;
        private int billId;
        /// <summary>
        /// Starts true to match robTransverse being checked on load.
        /// </summary>
        private bool isTransverse = true;
        /// <summary>
        /// Set by preview and cleared by print. PrintPage and EndPrint both read it, so it must be
        /// set before the print document runs.
        /// </summary>
        private bool isPreview = false;
        /// <summary>
        /// Pixel offsets that BeginPrint computes from the millimetre boxes. PrintPage adds them to
        /// every field position.
        /// </summary>
        private double marginLeft = 0.0;
        private double marginTop = 0.0;
        private MyButton btnSetPrinter;
        private MyButton btnPrintPreview;
        private MyButton btnPrint;
        private MyButton btnClose;
        private MyPrintDocument pDoc;
        private MyGroupBox gbLgst;
        private MyComboBox cobTmpList;
        private MyLabel lblLgstNum;
        private MyLabel lblTemplate;
        private MyTextBox txtLgstNum;
        private MyTextBox txtDownOffset;
        private MyButton myButton1;
        private MyLabel myLabel1;
        private MyPanel myPanel2;
        private MyRadioButton robTransverse;
        private MyRadioButton robLongitudinal;
        /// <summary>
        /// Bill details cached by BindLogisticsBillDetail. They stay null until the bill is bound.
        /// </summary>
        private string deliveryTime;
        private string buyerName;
        private string buyerAccount;
        private string receiverPhone;
        private string recMobile;
        private string receiverStreetAddress;
        private string buyerZip;
        private string buyerCity;
        private string sellerName;
        private string sellerPhone;
        private string sellerMobile;
        private string sellerShopName;
        private string deliveryAddress;
        private string deliveryCity;
        private string sellerZip;
        private string senderSingner;
        private LogisiticsBillPrintController Controller;

        /// <summary>
        /// Stores the bill and the carrier it is recorded under. Nothing is fetched here, because
        /// the Load handler does that. The three print events are wired once, so preview and print
        /// run through the same handlers.
        /// </summary>
        public LogisticsBillPrintForm(int billId, int companyId, string companyName)
        {
            this.InitializeComponent();
            base.Icon = LoginOnLine.GetIcon();
            this.shipCompanyId = companyId;
            this.shipCompanyName = companyName;
            this.billId = billId;
            this.Controller = new LogisiticsBillPrintController();
            this.pDoc.BeginPrint += new PrintEventHandler(this.pDoc_BeginPrint);
            this.pDoc.PrintPage += new PrintPageEventHandler(this.pDoc_PrintPage);
            this.pDoc.EndPrint += new PrintEventHandler(this.pDoc_EndPrint);
        }

        /// <summary>
        /// With no error the bill is cached and the handler is attached. On error the form closes,
        /// since there is no bill to print.
        /// </summary>
        public void AfterBindData(Entity ent, Exception ex)
        {
            if (ex == null)
            {
                this.BindLogisticsBillDetail(ent);
                // The handler is attached only after the bill's saved carrier has been selected,
                // so that selection does not itself fetch a template.
                this.cobTmpList.SelectedIndexChanged += new EventHandler(this.cobTmpList_SelectedIndexChanged);
            }
            else
            {
                MessageBox.Show("获取快递单信息出错" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.Close();
            }
        }

        /// <summary>
        /// Reports a failed save after printing. A successful save shows nothing.
        /// </summary>
        public void AfterEditLogisticsDetail(Exception ex)
        {
            if (ex != null)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Table 0, row 0 holds the template header: background image, size, id and url. Table 1
        /// holds one row per printable field. With no tables, the previously loaded template stays
        /// in place.
        /// </summary>
        public void AfterGetLogisticsTemplate(DataSet ds, Exception ex)
        {
            if (ex == null)
            {
                if (ds.Tables.Count != 0)
                {
                    // Only the first row of table 0 is read. Width, height and id must be integer
                    // text, or int.Parse throws.
                    this.imgPath = AppConfig.CurrentDomainDirectory + ds.Tables[0].Rows[0]["backgroundImage"].ToString();
                    this.imgWidth = int.Parse(ds.Tables[0].Rows[0]["width"].ToString());
                    this.imgHeight = int.Parse(ds.Tables[0].Rows[0]["height"].ToString());
                    this.tmpId = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                    this.shipCompanyURL = ds.Tables[0].Rows[0]["url"].ToString();
                    // dt is replaced, not merged, so PrintPage sees only the newest template's
                    // fields.
                    this.dt = ds.Tables[1];
                }
            }
            else
            {
                MessageBox.Show("获取模板信息时出错" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Binds the carrier list, showing logisticsCode and holding ShipCompanyId as each item's
        /// value. On error the form closes.
        /// </summary>
        public void AfterLoadTmp(List<LogisticsTemplateDTO> lgstTmpDTO, Exception ex)
        {
            if (ex == null)
            {
                this.cobTmpList.DataSource = lgstTmpDTO;
                this.cobTmpList.DisplayMember = "logisticsCode";
                this.cobTmpList.ValueMember = "ShipCompanyId";
                // Set only after binding succeeds. Until then cobTmpList_SelectedIndexChanged does
                // nothing, and that includes the direct call from BindLogisticsBillDetail.
                this.loadComplete = true;
            }
            else
            {
                MessageBox.Show("绑定快递公司时出错" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.Close();
            }
        }

        /// <summary>
        /// isPreview is cleared first so EndPrint closes the form after this print.
        /// </summary>
        public void beginPrintingPage()
        {
            this.isPreview = false;
            if (!this.pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // No fields loaded or no carrier selected means there is nothing to place, so
                    // printing is refused.
                    if ((this.dt.Rows.Count == 0) || (this.cobTmpList.SelectedIndex < 0))
                    {
                        MessageBox.Show("系统中不存在该快递公司的模板信息", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The current date and time are appended, so each print job gets its own
                        // name.
                        this.pDoc.DocumentName = "快递单" + DateTime.Now;
                        // The order is saved only after Print returns. Its tracking number comes
                        // from the text box, and it is linked to the template and carrier this
                        // form was opened with. Save errors come back through ex and are shown
                        // without closing the form, while print errors land in the catches below.
                        this.pDoc.Print();
                        LogisiticsBillDetailDTO dTO = new LogisiticsBillDetailDTO();
                        dTO.id = this.billId;
                        dTO.sys_shipTemplate_id = this.tmpId;
                        dTO.logisticsNo = this.txtLgstNum.Text;
                        dTO.shipCompanyId = this.shipCompanyId;
                        dTO.shipCompanyName = this.shipCompanyName;
                        dTO.shipCompanyURL = this.shipCompanyURL;
                        Exception ex = null;
                        this.Controller.OnEditLogisticsDetail(dTO, ref ex);
                        this.AfterEditLogisticsDetail(ex);
                    }
                }
                catch (InvalidPrinterException exception)
                {
                    MessageBox.Show("无效的打印机，" + exception.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exception2)
                {
                    MessageBox.Show("打印出错，" + exception2.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Caches the bill's sender and receiver details for PrintPage, which reads these fields on
        /// every page.
        /// </summary>
        private void BindLogisticsBillDetail(Entity ent)
        {
            // ToShortDateString formats the send date with the current culture's short date
            // pattern.
            this.deliveryTime = ent.GetDate("sendDate").ToShortDateString();
            this.buyerName = ent.GetString("receiverName");
            this.buyerAccount = ent.GetString("buyerAccount");
            this.buyerZip = ent.GetString("receiverZip");
            this.buyerCity = ent.GetString("receiverCity");
            this.receiverPhone = ent.GetString("receiverPhone");
            this.recMobile = ent.GetString("receiverMobile");
            this.receiverStreetAddress = ent.GetString("receiverAddress");
            this.sellerName = ent.GetString("senderName");
            this.sellerZip = ent.GetString("senderZip");
            this.sellerPhone = ent.GetString("senderPhone");
            this.sellerMobile = ent.GetString("senderMobile");
            this.sellerShopName = ent.GetString("senderCompanyName");
            this.deliveryAddress = ent.GetString("senderAddress");
            this.deliveryCity = ent.GetString("startCity");
            this.senderSingner = ent.GetString("senderSingner");
            // Prefills the stored tracking number. Whatever the box holds at print time is what
            // gets saved.
            this.txtLgstNum.Text = ent.GetString("logisticsNo");
            // Preselects the carrier saved on the bill, if there is one, and loads its template.
            // Otherwise the first listed template stays selected.
            if (!string.IsNullOrEmpty(ent.GetString("shipCompanyId")))
            {
                FormUtil.SelectCobItem(this.cobTmpList, ent.GetString("shipCompanyId"));
                // Called directly because the handler is not attached yet. This fetches the
                // template even if the selection did not change, and it replaces the template Load
                // fetched.
                this.cobTmpList_SelectedIndexChanged(this.cobTmpList, EventArgs.Empty);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.beginPrintingPage();
        }

        /// <summary>
        /// isPreview is set before anything else so PrintPage draws the background image and
        /// EndPrint keeps the form open.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            this.isPreview = true;
            if (!this.pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if ((this.dt.Rows.Count == 0) || (this.cobTmpList.SelectedIndex < 0))
                {
                    MessageBox.Show("系统中不存在该快递公司的模板信息", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Gives the same print document to a maximized modal preview form. Any pass it
                    // renders raises this form's print events while isPreview is still true.
                    new LogisticsBillPrintPreviewForm(this.pDoc, 1) { WindowState = FormWindowState.Maximized }.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The dialog's settings replace the document's only when the user confirms.
        /// </summary>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The dialog's PrinterSettings object is assigned as a whole, and the read-only
                // box shows the chosen printer's name.
                this.pDoc.PrinterSettings = dialog.PrinterSettings;
                this.txtPrinter.Text = dialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// loadComplete keeps template fetches from running before the list is bound. The template
        /// is looked up by the displayed logisticsCode text, not by the item's value.
        /// </summary>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadComplete)
            {
                DataSet ds = new DataSet();
                Exception ex = null;
                // The displayed logisticsCode is passed, so items that share a code load the same
                // template.
                this.Controller.OnGetLogisticsTemplate(this.cobTmpList.Text, ref ds, ref ex);
                this.AfterGetLogisticsTemplate(ds, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows GDI call that returns a capability value for a device context. Only
        /// MillimetersToPixelsWidth uses it.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int Index);
        /// <summary>
        /// Designer layout. It creates and places the controls, sets both offset boxes to 0 and
        /// hooks the click, key, checked and Load handlers. Layout stays suspended while child
        /// controls are added and is resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(LogisticsBillPrintForm));
            this.lblPrinter = new MyLabel();
            this.lblRightOffset = new MyLabel();
            this.lblMms1 = new MyLabel();
            this.lblDownOffset = new MyLabel();
            this.lblMms2 = new MyLabel();
            this.txtPrinter = new MyTextBox();
            this.txtRightOffset = new MyTextBox();
            this.btnSetPrinter = new MyButton();
            this.btnPrintPreview = new MyButton();
            this.btnPrint = new MyButton();
            this.btnClose = new MyButton();
            this.pDoc = new MyPrintDocument();
            this.gbLgst = new MyGroupBox();
            this.myLabel1 = new MyLabel();
            this.myButton1 = new MyButton();
            this.txtLgstNum = new MyTextBox();
            this.cobTmpList = new MyComboBox();
            this.lblLgstNum = new MyLabel();
            this.lblTemplate = new MyLabel();
            this.txtDownOffset = new MyTextBox();
            this.myPanel2 = new MyPanel();
            this.robTransverse = new MyRadioButton();
            this.robLongitudinal = new MyRadioButton();
            this.gbLgst.SuspendLayout();
            this.myPanel2.SuspendLayout();
            base.SuspendLayout();
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new Point(20, 20);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new Size(0x41, 12);
            this.lblPrinter.SuffixColor = Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 100;
            this.lblPrinter.Text = "当前打印机";
            this.lblRightOffset.AutoSize = true;
            this.lblRightOffset.Location = new Point(0x2c, 0x3b);
            this.lblRightOffset.Name = "lblRightOffset";
            this.lblRightOffset.ShowSuffix = false;
            this.lblRightOffset.Size = new Size(0x29, 12);
            this.lblRightOffset.SuffixColor = Color.Red;
            this.lblRightOffset.SuffixText = "";
            this.lblRightOffset.TabIndex = 0x66;
            this.lblRightOffset.Text = "右偏移";
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new Point(220, 0x3b);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new Size(0x1d, 12);
            this.lblMms1.SuffixColor = Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 0x67;
            this.lblMms1.Text = "毫米";
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new Point(0x11b, 60);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new Size(0x29, 12);
            this.lblDownOffset.SuffixColor = Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 0x68;
            this.lblDownOffset.Text = "下偏移";
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new Point(0x1cb, 60);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new Size(0x1d, 12);
            this.lblMms2.SuffixColor = Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 0x69;
            this.lblMms2.Text = "毫米";
            this.txtPrinter.Location = new Point(0x5b, 0x11);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.Size = new Size(0x146, 0x15);
            this.txtPrinter.TabIndex = 0x65;
            this.txtPrinter.TabStop = false;
            this.txtRightOffset.Location = new Point(0x5b, 0x38);
            this.txtRightOffset.Name = "txtRightOffset";
            this.txtRightOffset.Size = new Size(0x7b, 0x15);
            this.txtRightOffset.TabIndex = 2;
            this.txtRightOffset.Text = "0";
            this.txtRightOffset.KeyPress += new KeyPressEventHandler(this.txtRightOffset_KeyPress);
            this.btnSetPrinter.Location = new Point(0x1a7, 15);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new Size(80, 0x17);
            this.btnSetPrinter.TabIndex = 1;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new EventHandler(this.btnSetPrinter_Click);
            this.btnPrintPreview.Location = new Point(0x119, 0xdb);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new Size(70, 0x17);
            this.btnPrintPreview.TabIndex = 9;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new EventHandler(this.btnPrintPreview_Click);
            this.btnPrint.Location = new Point(0x165, 0xdb);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(70, 0x17);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Location = new Point(0x1b1, 0xdb);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 0x17);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pDoc.DocumentName = "1";
            this.gbLgst.Controls.Add(this.myLabel1);
            this.gbLgst.Controls.Add(this.myButton1);
            this.gbLgst.Controls.Add(this.txtLgstNum);
            this.gbLgst.Controls.Add(this.cobTmpList);
            this.gbLgst.Controls.Add(this.lblLgstNum);
            this.gbLgst.Controls.Add(this.lblTemplate);
            this.gbLgst.Location = new Point(0x10, 0x76);
            this.gbLgst.Name = "gbLgst";
            this.gbLgst.Size = new Size(0x1e7, 0x54);
            this.gbLgst.TabIndex = 0x6b;
            this.gbLgst.TabStop = false;
            this.gbLgst.Text = "物流信息";
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = Color.Red;
            this.myLabel1.Location = new Point(0x3e, 0x27);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(11, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0x6d;
            this.myLabel1.Text = "*";
            this.myButton1.ForeColor = Color.Black;
            this.myButton1.Location = new Point(0xcd, 0x22);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new Size(40, 0x17);
            this.myButton1.TabIndex = 7;
            this.myButton1.Text = "管理";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new EventHandler(this.myButton1_Click);
            this.txtLgstNum.Location = new Point(0x13b, 0x22);
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.Size = new Size(158, 0x15);
            this.txtLgstNum.TabIndex = 8;
            this.cobTmpList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new Point(0x4c, 0x23);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new Size(0x7b, 20);
            this.cobTmpList.TabIndex = 6;
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new Point(0x103, 0x26);
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new Size(0x35, 12);
            this.lblLgstNum.SuffixColor = Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 110;
            this.lblLgstNum.Text = "运单编号";
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new Point(10, 0x27);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new Size(0x35, 12);
            this.lblTemplate.SuffixColor = Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 0x6c;
            this.lblTemplate.Text = "选择模板";
            this.txtDownOffset.Location = new Point(330, 0x38);
            this.txtDownOffset.Name = "txtDownOffset";
            this.txtDownOffset.Size = new Size(0x7b, 0x15);
            this.txtDownOffset.TabIndex = 3;
            this.txtDownOffset.Text = "0";
            this.txtDownOffset.KeyPress += new KeyPressEventHandler(this.txtDownOffset_KeyPress);
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new Point(0x5b, 0x53);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new Size(0x16a, 0x20);
            this.myPanel2.TabIndex = 0x6a;
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new Point(6, 7);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new Size(0x47, 0x10);
            this.robTransverse.TabIndex = 4;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            this.robTransverse.CheckedChanged += new EventHandler(this.robTransverse_CheckedChanged);
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new Point(0xc2, 7);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new Size(0x47, 0x10);
            this.robLongitudinal.TabIndex = 5;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            this.robLongitudinal.CheckedChanged += new EventHandler(this.robLongitudinal_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x204, 0xfc);
            base.Controls.Add(this.myPanel2);
            base.Controls.Add(this.gbLgst);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.btnPrintPreview);
            base.Controls.Add(this.btnSetPrinter);
            base.Controls.Add(this.txtDownOffset);
            base.Controls.Add(this.txtRightOffset);
            base.Controls.Add(this.txtPrinter);
            base.Controls.Add(this.lblMms2);
            base.Controls.Add(this.lblDownOffset);
            base.Controls.Add(this.lblMms1);
            base.Controls.Add(this.lblRightOffset);
            base.Controls.Add(this.lblPrinter);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "LogisticsBillPrintForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印快递单";
            base.Load += new EventHandler(this.LogisticsBillPrintForm_Load);
            this.gbLgst.ResumeLayout(false);
            this.gbLgst.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Divides device capability 8 by capability 4 of a screen window's device context and
        /// scales the length by that ratio. The printer's device context is not used. A ratio of
        /// 3.78 turns 10 into 37.8.
        /// </summary>
        public static double MillimetersToPixelsWidth(double length)
        {
            // The temporary Panel supplies a window handle, so that a screen Graphics can be
            // created from it.
            Panel target = new Panel();
            Graphics graphics = Graphics.FromHwnd(target.Handle);
            // GetHdc locks the Graphics until ReleaseHdc, so both capability reads happen between
            // the two calls.
            IntPtr hdc = graphics.GetHdc();
            int deviceCaps = GetDeviceCaps(hdc, 4);
            int index = GetDeviceCaps(hdc, 8);
            graphics.ReleaseHdc(hdc);
            // The division is done in double. If capability 4 were 0, the result would be infinity
            // or NaN rather than an exception.
            return ((((double)index) / ((double)deviceCaps)) * length);
        }

        /// <summary>
        /// The order of these calls matters. The template list must be bound first so
        /// cobTmpList.Text names a carrier. The template for that carrier is loaded next. Only then
        /// is the bill bound, and it may select a different carrier.
        /// </summary>
        private void LogisticsBillPrintForm_Load(object sender, EventArgs e)
        {
            // Shows the printer the document starts with. btnSetPrinter can change it later.
            this.txtPrinter.Text = string.IsNullOrEmpty(this.pDoc.PrinterSettings.PrinterName) ? "" : this.pDoc.PrinterSettings.PrinterName;
            // Checking the button runs robTransverse_CheckedChanged, which keeps isTransverse
            // true.
            this.robTransverse.Checked = true;
            List<LogisticsTemplateDTO> lgstTmpDTO = new List<LogisticsTemplateDTO>();
            Exception ex = null;
            this.Controller.OnGetLgstTmpDTO(ref lgstTmpDTO, ref ex);
            this.AfterLoadTmp(lgstTmpDTO, ex);
            DataSet ds = new DataSet();
            ex = null;
            // Uses the text the list shows right after binding. An error here is shown, but
            // loading goes on.
            this.Controller.OnGetLogisticsTemplate(this.cobTmpList.Text, ref ds, ref ex);
            this.AfterGetLogisticsTemplate(ds, ex);
            ex = null;
            Entity ent = null;
            // ent stays null if the controller fails. AfterBindData reads it only when ex is null.
            this.Controller.OnBindData(this.billId, ref ent, ref ex);
            this.AfterBindData(ent, ex);
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            // Opens the template manager for the displayed carrier code as a modal dialog. The
            // template loaded here is not fetched again when it closes.
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2(this.cobTmpList.Text);
            form.ShowDialog();
        }

        /// <summary>
        /// Runs before each print or preview pass, so offsets and orientation always reflect the
        /// current text boxes and radio buttons. A fresh PageSettings replaces the document's
        /// defaults each time, so only Landscape is taken from this form. An empty offset box
        /// counts as 0.
        /// </summary>
        private void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            PageSettings defaultPageSettings = new PageSettings();
            // Convert.ToInt32 throws on text that is not a whole number or is beyond int range.
            // Both offsets go through the same screen-based ratio.
            this.marginLeft = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(this.txtRightOffset.Text) ? "0" : this.txtRightOffset.Text));
            this.marginTop = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(this.txtDownOffset.Text) ? "0" : this.txtDownOffset.Text));
            defaultPageSettings.Landscape = this.isTransverse;
            // Replacing DefaultPageSettings on every pass means an orientation change takes effect
            // on the next preview or print.
            this.pDoc.DefaultPageSettings = defaultPageSettings;
        }
        
        /// <summary>
        /// The form closes only after a real print. Preview passes leave it open.
        /// </summary>
        private void pDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Since beginPrintingPage clears isPreview before printing, only a real print reaches
            // Close.
            if (!this.isPreview)
            {
                base.Close();
            }
        }


        /// <summary>
        /// Fills the chosen carrier template on a single page, since HasMorePages is never set. The
        /// background image is drawn only in preview, so a real print puts just the field text onto
        /// the paper in the printer.
        /// </summary>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // File.Exists skips a missing image without error. The file is loaded from disk again
            // on every page.
            if (this.isPreview && File.Exists(this.imgPath))
            {
                Image image = Image.FromFile(this.imgPath, true);
                // Drawn from the page origin at three times the stored size. A 100 by 60 template
                // is drawn 300 by 180.
                e.Graphics.DrawImage(image, (float)0f, (float)0f, (float)(this.imgWidth * 3f), (float)(this.imgHeight * 3f));
            }
            // Each row of dt is one template field. fontColorRGB must hold "r,g,b", and location
            // and labelSize must hold "x,y" and "w,h" as integers, or parsing throws. Rows with
            // show false are still parsed, so they must be well formed too.
            for (int i = 0; i < this.dt.Rows.Count; i++)
            {
                // Each boolean column must hold True or False in any letter case, or
                // Convert.ToBoolean throws.
                bool isBold = Convert.ToBoolean(this.dt.Rows[i]["fontBold"].ToString());
                string[] colorParts = this.dt.Rows[i]["fontColorRGB"].ToString().Split(new char[] { ',' });
                float emSize = float.Parse(this.dt.Rows[i]["fontHeight"].ToString());
                // The charset must fit in a byte, 0 to 255, or Convert.ToByte throws.
                byte charSet = Convert.ToByte(this.dt.Rows[i]["fontCharset"].ToString());
                string familyName = this.dt.Rows[i]["fontName"].ToString();
                bool isStrikeout = Convert.ToBoolean(this.dt.Rows[i]["fontStrikeout"].ToString());
                bool isUnderline = Convert.ToBoolean(this.dt.Rows[i]["fontUnderLine"].ToString());
                bool isItalic = Convert.ToBoolean(this.dt.Rows[i]["fontItalic"].ToString());
                bool isShown = Convert.ToBoolean(this.dt.Rows[i]["show"].ToString());
                string[] locationParts = this.dt.Rows[i]["location"].ToString().Split(new char[] { ',' });
                string[] sizeParts = this.dt.Rows[i]["labelSize"].ToString().Split(new char[] { ',' });
                string s = string.Empty;
                // Styles combine by bitwise OR. Bold plus underline gives Bold | Underline, and
                // with no flags set the style is Regular.
                FontStyle style = isBold ? FontStyle.Bold : FontStyle.Regular;
                if (isItalic)
                {
                    style |= FontStyle.Italic;
                }
                if (isUnderline)
                {
                    style |= FontStyle.Underline;
                }
                if (isStrikeout)
                {
                    style |= FontStyle.Strikeout;
                }
                // fontHeight is read as a size in points.
                Font font = new Font(familyName, emSize, style, GraphicsUnit.Point, charSet);
                // Each component must be 0 to 255, or Color.FromArgb throws. For example,
                // "255,0,0" gives red.
                Brush brush = new SolidBrush(Color.FromArgb(int.Parse(colorParts[0]), int.Parse(colorParts[1]), int.Parse(colorParts[2])));
                // The offsets are rounded to whole units and added to the stored position. For
                // example, location "100,50" with marginLeft 37.8 and marginTop 0 gives the point
                // (138, 50).
                Point point = new Point(Convert.ToInt32(locationParts[0]) + Convert.ToInt32(this.marginLeft), Convert.ToInt32(locationParts[1]) + Convert.ToInt32(this.marginTop));
                System.Drawing.Size size = new System.Drawing.Size(int.Parse(sizeParts[0]), int.Parse(sizeParts[1]));
                // The label size sets the layout box, and text wraps inside its width.
                RectangleF layoutRectangle = new RectangleF(point, size);
                // A name matching no case leaves s empty, so that field prints blank.
                switch (this.dt.Rows[i]["name"].ToString().Trim())
                {
                    case "发件日期":
                        s = this.deliveryTime;
                        break;
                    case "发货地址":
                        s = this.deliveryAddress;
                        break;
                    case "始发城市":
                        s = this.deliveryCity;
                        break;
                    case "发货人公司名称":
                        s = this.sellerShopName;
                        break;
                    case "发货人手机":
                        // Each phone and mobile field falls back to the other number when its own
                        // is empty.
                        s = string.IsNullOrEmpty(this.sellerMobile) ? this.sellerPhone : this.sellerMobile;
                        break;
                    case "发货人":
                        s = this.sellerName;
                        break;
                    case "发货人邮编":
                        s = this.sellerZip;
                        break;
                    // The signature field prints the sender's name.
                    case "发货人签名":
                        s = this.sellerName;
                        break;
                    case "发货人电话":
                        s = string.IsNullOrEmpty(this.sellerPhone) ? this.sellerMobile : this.sellerPhone;
                        break;
                    case "收货人地址":
                        s = this.receiverStreetAddress;
                        break;
                    case "收货人手机":
                        s = string.IsNullOrEmpty(this.recMobile) ? this.receiverPhone : this.recMobile;
                        break;
                    case "收货人名称":
                        s = this.buyerName;
                        break;
                    case "收货人邮编":
                        s = this.buyerZip;
                        break;
                    case "收货人电话":
                        s = string.IsNullOrEmpty(this.receiverPhone) ? this.recMobile : this.receiverPhone;
                        break;
                    case "买家账号":
                        s = this.buyerAccount;
                        break;
                    case "收货人城市":
                        s = this.buyerCity;
                        break;
                }
                // Hidden fields are still parsed and their font and brush still built, but nothing
                // is drawn for them.
                if (isShown)
                {
                    e.Graphics.DrawString(s, font, brush, layoutRectangle);
                }
            }
        }

        /// <summary>
        /// Both radio handlers fire when the choice switches, so each acts only for the button that
        /// became checked.
        /// </summary>
        private void robLongitudinal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robLongitudinal.Checked)
            {
                this.isTransverse = false;
            }
        }

        private void robTransverse_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robTransverse.Checked)
            {
                this.isTransverse = true;
            }
        }

        /// <summary>
        /// Allows only digits and backspace to be typed, so the box normally holds a non-negative
        /// whole number of millimetres.
        /// </summary>
        private void txtDownOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pattern is tested against the single typed character, so only the digits 0 to 9
            // pass. Backspace is allowed separately so the user can delete.
            if (!Regex.Match(e.KeyChar.ToString(), @"^[0-9]*$").Success && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the down offset box, and pDoc_BeginPrint reads this box for the left
        /// margin.
        /// </summary>
        private void txtRightOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.Match(e.KeyChar.ToString(), @"^[0-9]*$").Success && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }
    }
}
