/*
 * A settings dialog for delivery-bill printing that edits a Grid++ report template and a stored
 * settings record together. The constructor loads the template file into Report. Load fills the
 * font-size lists, asks the controller for the saved settings and shows them, and only then
 * attaches the change-tracking handlers. Titles, memo, fonts, copies and page-per-bill choice come
 * from the settings record, while paper size, margins and orientation are read back from the
 * template. SaveSettings writes the controls into a new settings record and into the template,
 * then saves both. OK saves only after an edit; closing asks to save when edits are unsaved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetShop;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShop.Client.Service;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using DataUtil;
using Renrafen.CommonUtil;
using grproLib;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class DeleverBillSetCntForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Paper-size codes written to both DesignPaperSize and Printer.PaperSize on save;
        /// AfterGettingSettings compares the template's DesignPaperSize against the A4 and A5 codes
        /// to choose the paper combo item, and any other code shows the custom-size fields.
        /// </summary>
        private const short PaperSizeA4 = 9;
        private const short PaperSizeA5 = 11;
        private const short PaperSizeUser = 256;

        /// <summary>
        /// Template object that the constructor loads and SaveSettings modifies and writes back; if
        /// the file did not exist it is never loaded or saved.
        /// </summary>
        protected GridppReport Report = new GridppReportClass();
        private DeleverBillPrintController Controller;
        private System.Data.DataTable dtFontSizes;
        private System.Data.DataTable dtCntFontSizes;
        /// <summary>
        /// Set by PageContentChange. It gates saving on OK and the save prompt on closing.
        /// </summary>
        private bool isPageContentModified;
        /// <summary>
        /// Set at the end of SaveSettings so the FormClosing prompt is skipped once a save has
        /// happened.
        /// </summary>
        private bool isSaved;
        /// <summary>
        /// Only the platform constructor assigns this; with the path constructor it stays 0. Load
        /// compares it to the Amazon value to decide whether lblInfo is cleared.
        /// </summary>
        private int sysid;
        string deliveryReportFile = string.Empty;
        /// <summary>
        /// 客户端各发货单打印窗体按平台打开：平台 5 用亚马逊发货单模板，其余用发货单模板
        /// </summary>
        public DeleverBillSetCntForm(int sysId)
            : this(AppConfig.CurrentDomainDirectory + "Report\\" + (sysId == (int)SysInfoEnum.Amazon ? "亚马逊发货单.grf" : "发货单.grf"))
        {
            // The chained constructor has already run by now, so the template path is chosen from
            // the sysId argument itself and not from this field.
            this.sysid = sysId;
        }

        /// <summary>
        /// Builds the controls and controller, then loads the template only when the path exists;
        /// PrintAsDesignPaper is set only on that branch.
        /// </summary>
        public DeleverBillSetCntForm(string deliveryReportFile)
        {
            InitializeComponent();            
            this.Icon = LoginOnLine.GetIcon();
            this.Controller = new DeleverBillPrintController();

            this.deliveryReportFile = deliveryReportFile;
            if (System.IO.File.Exists(deliveryReportFile))
            {
                Report.LoadFromFile(deliveryReportFile);
                Report.PrintAsDesignPaper = true;
            }
        }

        /// <summary>
        /// The order matters: the tables must exist before InitialComBox adds columns, the lists
        /// must be bound before AfterGettingSettings sets SelectedValue, and the handlers come
        /// last.
        /// </summary>
        private void DeleverBillSetCntForm_Load(object sender, EventArgs e)
        {
            dtFontSizes = new System.Data.DataTable();
            dtCntFontSizes = new System.Data.DataTable();
            InitialComBox();
            if (sysid != (int)SysInfoEnum.Amazon) {
                lblInfo.Text = "";
            }
            LogisiticsBillPrintSettingDTO dto = new LogisiticsBillPrintSettingDTO();
            Exception ex = null;
            // The controller fills dto, or sets ex on failure; AfterGettingSettings shows an error
            // box instead of filling controls when ex is not null.
            Controller.OnGetSettings(ref dto, ref ex);
            AfterGettingSettings(dto, ex);

            // Attached only after the controls are filled, so the values set by
            // AfterGettingSettings do not count as user edits; any later change of these controls
            // marks the settings modified.
            chkShowPage.CheckedChanged += PageContentChange;
            chkTitle.CheckedChanged += PageContentChange;
            txtTitle.TextChanged += PageContentChange;
            cobFontSize.SelectionChangeCommitted += PageContentChange;
            CobCntFontSize.SelectionChangeCommitted += PageContentChange;

            chkShowMemo.CheckedChanged += PageContentChange;
            txtMemo.TextChanged += PageContentChange;

            cmbPaperSize.SelectionChangeCommitted += PageContentChange;
            rdoPrintMore.CheckedChanged += PageContentChange;
            rdoPrintOne.CheckedChanged += PageContentChange;
            // cmbPrintCopies also has the designer's CobCntFontSize_SelectionChangeCommitted
            // handler, so choosing a copy count refreshes the body-font preview too.
            cmbPrintCopies.SelectionChangeCommitted += PageContentChange;
            chkShowCopyTitle.CheckedChanged += PageContentChange;
            txtCopyTitle1.TextChanged += PageContentChange;
            txtCopyTitle2.TextChanged += PageContentChange;
            txtCopyTitle3.TextChanged += PageContentChange;
            txtCopyTitle4.TextChanged += PageContentChange;

            txtPaperWidth.TextChanged += PageContentChange;
            txtPaperHigh.TextChanged += PageContentChange;
            txtPrintOffsetL.TextChanged += PageContentChange;
            txtPrintOffsetR.TextChanged += PageContentChange;
            txtPrintOffsetT.TextChanged += PageContentChange;
            txtPrintOffsetB.TextChanged += PageContentChange;
            robLongitudinal.CheckedChanged += PageContentChange;
            robTransverse.CheckedChanged += PageContentChange;
        }

        /// <summary>
        /// Prompts only when there are edits and no save has run in this session. Answering No
        /// closes without saving; e is never used to cancel the close.
        /// </summary>
        private void CloseForm(FormClosingEventArgs e)
        {
            if (isPageContentModified)
            {
                if (isSaved == false)
                {
                    if (MessageBox.Show("您已经对设置进行了修改，是否保存?", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveSettings();
                    }
                }
            }
        }

        private void PageContentChange(object sender, EventArgs e)
        {
            isPageContentModified = true;
        }

        /// <summary>
        /// Fills two string tables whose name and id are the same text: title sizes 10 to 24 (15
        /// rows) and body sizes 10 to 16 (7 rows). Because id is a string, the stored size strings
        /// can be matched directly through SelectedValue.
        /// </summary>
        private void InitialComBox()
        {
            dtFontSizes.Columns.Add("name");
            dtFontSizes.Columns.Add("id");
            for (int i = 10; i <= 24; i++)
            {
                // The insert index i - 10 always equals the current row count, so each row is
                // appended; for example i = 10 goes to row 0 and i = 24 to row 14.
                dtFontSizes.Rows.InsertAt(dtFontSizes.NewRow(), i - 10);
                dtFontSizes.Rows[i - 10]["name"] = i.ToString();
                dtFontSizes.Rows[i - 10]["id"] = i.ToString();
            }
            cobFontSize.DataSource = dtFontSizes;
            cobFontSize.ValueMember = "id";
            cobFontSize.DisplayMember = "name";


            dtCntFontSizes.Columns.Add("name");
            dtCntFontSizes.Columns.Add("id");
            for (int i = 10; i <= 16; i++)
            {
                dtCntFontSizes.Rows.InsertAt(dtCntFontSizes.NewRow(), i - 10);
                dtCntFontSizes.Rows[i - 10]["name"] = i.ToString();
                dtCntFontSizes.Rows[i - 10]["id"] = i.ToString();
            }
            CobCntFontSize.DataSource = dtCntFontSizes;
            CobCntFontSize.ValueMember = "id";
            CobCntFontSize.DisplayMember = "name";
        }

        /// <summary>
        /// Copies the controls into a new settings record, applies the same choices to the
        /// template, saves the template file if it exists, then sends the record to the controller.
        /// </summary>
        private void SaveSettings()
        {
            LogisiticsBillPrintSettingDTO dto = new LogisiticsBillPrintSettingDTO();
            dto.showTitle = chkTitle.Checked;
            dto.titlecCntent = txtTitle.Text;
            dto.showPage = chkShowPage.Checked;
            dto.titleSize = cobFontSize.Text;
            dto.contentSize = CobCntFontSize.Text;
            dto.showMemo = chkShowMemo.Checked;
            dto.memo = txtMemo.Text;

            // Maps the visible combo text to the stored codes A4, A5 and Other; with no selection
            // paperSize keeps the record's default and the later switch takes its default branch.
            switch (DataConvert.ToString(this.cmbPaperSize.SelectedItem))
            {
                case "A4纸":
                    dto.paperSize = "A4";
                    break;
                case "A5纸":
                    dto.paperSize = "A5";
                    break;
                case "其它纸":
                    dto.paperSize = "Other";
                    break;                
            }
            dto.paperWidth = txtPaperWidth.Text.Trim();
            dto.paperHigh = txtPaperHigh.Text.Trim();
            dto.printOffsetL = System.Math.Abs(DataConvert.ToDouble(txtPrintOffsetL.Text.Trim())).ToString();
            dto.printOffsetR = System.Math.Abs(DataConvert.ToDouble(txtPrintOffsetR.Text.Trim())).ToString();
            dto.printOffsetT = System.Math.Abs(DataConvert.ToDouble(txtPrintOffsetT.Text.Trim())).ToString();
            dto.printOffsetB = System.Math.Abs(DataConvert.ToDouble(txtPrintOffsetB.Text.Trim())).ToString();
            // Stored code "0" means several bills per page and "1" means one; AfterGettingSettings
            // reads it back the same way.
            dto.copiesPerPerper = rdoPrintMore.Checked == true ? "0" : "1";
            switch (DataConvert.ToString(this.cmbPrintCopies.SelectedItem))
            {
                case "打印1联":
                    dto.printCopies = "1";
                    break;
                case "打印2联":
                    dto.printCopies = "2";
                    break;
                case "打印3联":
                    dto.printCopies = "3";
                    break;
                case "打印4联":
                    dto.printCopies = "4";
                    break;                
            }
            dto.showCopyTitle = chkShowCopyTitle.Checked;
            dto.copyTitle1 = txtCopyTitle1.Text;
            dto.copyTitle2 = txtCopyTitle2.Text;
            dto.copyTitle3 = txtCopyTitle3.Text;
            dto.copyTitle4 = txtCopyTitle4.Text;
            // These fonts only carry the point sizes into the report. The title box gets titleFont's size
            // and the report-wide font gets contentFont's size.
            System.Drawing.Font titleFont = new System.Drawing.Font("宋体", DataConvert.ToInt(cobFontSize.Text), FontStyle.Bold);
            System.Drawing.Font contentFont = new System.Drawing.Font("宋体", DataConvert.ToInt(CobCntFontSize.Text), FontStyle.Regular);
            Report.Font.Point = contentFont.Size;
            // Every group header is scanned. A control named "title" follows chkTitle and takes
            // the title text and size. A control named "memoBox" is hidden when chkShowCopyTitle
            // is checked.
            foreach (grproLib.IGRGroup gg in Report.DetailGrid.Groups)
            {
                foreach (grproLib.IGRControl headerControl in gg.Header.Controls)
                {
                    if (headerControl.Name == "title")
                    {
                        if (chkTitle.Checked == true)
                        {
                            headerControl.Visible = true;
                            headerControl.Font.Point = titleFont.Size;
                            headerControl.AsStaticBox.Text = txtTitle.Text;
                        }
                        else
                        {
                            headerControl.Visible = false;
                        }
                    }
                    if (headerControl.Name == "memoBox")
                    {
                        if (chkShowCopyTitle.Checked == true)
                        {
                            headerControl.Visible = false;
                        }
                        else
                        {
                            headerControl.Visible = true;
                        }
                    }
                }
                foreach (grproLib.IGRControl footerControl in gg.Footer.Controls)
                {
                    // Only footer controls that are field boxes are considered; the one bound to
                    // the "memo" field is shown or hidden with chkShowMemo.
                    grproLib.IGRFieldBox fieldBox = footerControl as grproLib.IGRFieldBox;
                    if (fieldBox != null)
                    {
                        if (fieldBox.DataField == "memo")
                        {
                            if (chkShowMemo.Checked == true)
                            {
                                fieldBox.Visible = true;
                            }
                            else
                            {
                                fieldBox.Visible = false;
                            }
                        }

                    }
                }
            }

            // The report works in centimetres and the form in millimetres, so the fixed sizes are
            // given in cm: A5 is 14.8 by 21 and A4 is 21 by 29.7, set on both the design and
            // printer paper.
            switch (dto.paperSize)
            {
                case "A5":
                    Report.DesignPaperSize = PaperSizeA5;
                    Report.DesignPaperName = "A5";
                    Report.DesignPaperLength = 21;
                    Report.DesignPaperWidth = 14.8;
                    Report.Printer.PaperSize = PaperSizeA5;
                    Report.Printer.PaperName = "A5";
                    Report.Printer.PaperLength = 21;
                    Report.Printer.PaperWidth = 14.8;
                    break;
                case "A4":
                    Report.DesignPaperSize = PaperSizeA4;
                    Report.DesignPaperName = "A4";
                    Report.DesignPaperLength = 29.7;
                    Report.DesignPaperWidth = 21;
                    Report.Printer.PaperSize = PaperSizeA4;
                    Report.Printer.PaperName = "A4";
                    Report.Printer.PaperLength = 29.7;
                    Report.Printer.PaperWidth = 21;
                    break;
                default:
                    Report.DesignPaperSize = PaperSizeUser;
                    Report.DesignPaperName = "自定义";
                    // A custom size that does not parse keeps the template's current size,
                    // converted to mm and back. For example "99" high and "210" wide become 9.9 cm
                    // by 21 cm.
                    double paperHigh, paperWidth;
                    if (!double.TryParse(dto.paperHigh, out paperHigh))
                        paperHigh = Report.DesignPaperLength * 10;
                    if (!double.TryParse(dto.paperWidth, out paperWidth))
                        paperWidth = Report.DesignPaperWidth * 10;
                    Report.DesignPaperLength = paperHigh / 10;
                    Report.DesignPaperWidth = paperWidth / 10;
                    Report.Printer.PaperSize = PaperSizeUser;
                    Report.Printer.PaperName = "自定义";
                    Report.Printer.PaperWidth = paperWidth / 10;
                    Report.Printer.PaperLength = paperHigh / 10;
                    break;
                
            }
            // The margin strings saved above are divided by 10 for centimetres, so "5" mm becomes
            // 0.5 cm. Design and printer margins get the same values.
            Report.DesignBottomMargin = Convert.ToDouble(dto.printOffsetB) / 10;
            Report.DesignLeftMargin = Convert.ToDouble(dto.printOffsetL) / 10;
            Report.DesignRightMargin = Convert.ToDouble(dto.printOffsetR) / 10;
            Report.DesignTopMargin = Convert.ToDouble(dto.printOffsetT) / 10;
            Report.Printer.RightMargin = Convert.ToDouble(dto.printOffsetR) / 10;
            Report.Printer.TopMargin = Convert.ToDouble(dto.printOffsetT) / 10;
            Report.Printer.LeftMargin = Convert.ToDouble(dto.printOffsetL) / 10;
            Report.Printer.BottomMargin = Convert.ToDouble(dto.printOffsetB) / 10;

            
                     
            // Several bills per page start a new page before each group header, while one per page
            // breaks after each header section instead.
            if (rdoPrintMore.Checked)
            {
                // true 为每页打印多个,0为真;
                foreach (grproLib.IGRGroup gg in Report.DetailGrid.Groups)
                {
                    gg.Header.NewPage = GRNewPageStyle.gnpBeforeSection;
                }
            }
            else
            {
                foreach (grproLib.IGRGroup gg in Report.DetailGrid.Groups)
                {
                    gg.Header.NewPage = GRNewPageStyle.gnpAfterSection;
                }
            }
            // Portrait when the longitudinal button is checked, otherwise landscape, applied to
            // both design and printer orientation.
            if (this.robLongitudinal.Checked)
            {
                Report.DesignPaperOrientation = grproLib.GRPaperOrientation.gpoPortrait;
                Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.gpoPortrait;
            }

            else
            {
                Report.DesignPaperOrientation = grproLib.GRPaperOrientation.gpoLandscape;
                Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.gpoLandscape;
            }
            
            // The settings record is written even when the template file is missing; only the
            // template save depends on the file.
            if (System.IO.File.Exists(deliveryReportFile))
            {
                Report.SaveToFile(deliveryReportFile);
            }
            Controller.OnWriteSettings(dto);
            isSaved=true;
        }

        #region events
        /// <summary>
        /// Saves only when something changed. Close then raises FormClosing, which does not prompt
        /// because isSaved is true or nothing was modified.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (isPageContentModified == true)
            {
                SaveSettings();
            }
            this.DialogResult = DialogResult.OK;
            Close();
            
        }

        /// <summary>
        /// Closing still goes through FormClosing, so unsaved edits trigger the save prompt even on
        /// Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DeleverBillSetCntForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm(e);
        }

        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the title box follows the check box; the box gets focus through Select when
            // it has text, and through Focus when empty.
            txtTitle.Enabled = chkTitle.Checked;
            if (txtTitle.Enabled)
            {
                if (txtTitle.Text.Length > 0)
                {
                    txtTitle.Select();
                }
                else
                {
                    txtTitle.Focus();
                }
            }
           
        }

        private void chkShowMemo_CheckedChanged(object sender, EventArgs e)
        {
            txtMemo.Enabled = chkShowMemo.Checked;

            if (txtMemo.Enabled)
            {
                if (txtMemo.Text.Length > 0)
                {
                    txtMemo.Select();
                }
                else
                {
                    txtMemo.Focus();
                }
            }
        }

        #endregion


        private void cobFontSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the preview font from the selected size string, for example "14" gives a
            // 14-point preview.
            txtFontSizePreview.Font = new System.Drawing.Font(new FontFamily("宋体"), float.Parse(cobFontSize.SelectedValue.ToString()));
        }

        private void CobCntFontSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            txtCntFontSizePreview.Font = new System.Drawing.Font(new FontFamily("宋体"), float.Parse(CobCntFontSize.SelectedValue.ToString()));
        }

        /// <summary>
        /// Fills the controls after the controller call. Paper size, custom dimensions, margins and
        /// orientation are taken from the loaded template, in millimetres (cm times 10), and not
        /// from the record.
        /// </summary>
        public void AfterGettingSettings(NetShop.Client.DTO.LogisiticsBillPrintSettingDTO dto, Exception ex)
        {
            if (ex == null)
            {
                chkTitle.Checked = dto.showTitle;
                txtTitle.Text = dto.titlecCntent;
                chkShowPage.Checked = dto.showPage;
                this.cobFontSize.SelectedValue = dto.titleSize;
                this.CobCntFontSize.SelectedValue = dto.contentSize;
                // These lines do what the preview handlers do, because setting SelectedValue in
                // code does not raise SelectionChangeCommitted.
                txtFontSizePreview.Font = new System.Drawing.Font(new FontFamily("宋体"), float.Parse(cobFontSize.SelectedValue.ToString()));
                txtCntFontSizePreview.Font = new System.Drawing.Font(new FontFamily("宋体"), float.Parse(CobCntFontSize.SelectedValue.ToString()));
                chkShowMemo.Checked = dto.showMemo;
                txtMemo.Text = dto.memo;
                

                if (Report.DesignPaperSize == PaperSizeA4)
                {
                    // Setting SelectedItem raises cmbPaperSize_SelectedIndexChanged, which shows
                    // or hides the size fields and radio buttons.
                    this.cmbPaperSize.SelectedItem = "A4纸";
                }
                else if (Report.DesignPaperSize == PaperSizeA5)
                {
                    this.cmbPaperSize.SelectedItem = "A5纸";
                }
                else
                {
                    // Its handler fills 99 by 210 only into empty boxes; the next two lines then
                    // overwrite them with the template's own size.
                    this.cmbPaperSize.SelectedItem = "其它纸";
                    this.txtPaperWidth.Text = DataConvert.ToString(Report.DesignPaperWidth * 10);
                    this.txtPaperHigh.Text = DataConvert.ToString(Report.DesignPaperLength * 10);
                }
                this.txtPrintOffsetL.Text = DataConvert.ToString(Report.DesignLeftMargin * 10);
                this.txtPrintOffsetR.Text = DataConvert.ToString(Report.DesignRightMargin * 10);
                this.txtPrintOffsetT.Text = DataConvert.ToString(Report.DesignTopMargin * 10);
                this.txtPrintOffsetB.Text = DataConvert.ToString(Report.DesignBottomMargin * 10);

                if (Report.DesignPaperOrientation == GRPaperOrientation.gpoPortrait)
                {
                    this.robLongitudinal.Checked = true;
                }
                else
                {
                    this.robTransverse.Checked = true;
                }

                // Runs after the paper-size handler, so the stored choice overrides the A5
                // branch's default of one bill per page.
                if (dto.copiesPerPerper == "0")                
                    this.rdoPrintMore.Checked = true;
                else
                    this.rdoPrintOne.Checked = true;

                // A stored count other than "1" to "4" leaves the copies combo as it was.
                switch (dto.printCopies)
                {
                    case "1":
                        this.cmbPrintCopies.SelectedItem = "打印1联";
                        break;
                    case "2":
                        this.cmbPrintCopies.SelectedItem = "打印2联";
                        break;
                    case "3":
                        this.cmbPrintCopies.SelectedItem = "打印3联";
                        break;
                    case "4":
                        this.cmbPrintCopies.SelectedItem = "打印4联";
                        break;
                }
                this.chkShowCopyTitle.Checked=dto.showCopyTitle;
                this.txtCopyTitle1.Text=dto.copyTitle1;
                this.txtCopyTitle2.Text=dto.copyTitle2;
                this.txtCopyTitle3.Text=dto.copyTitle3;
                this.txtCopyTitle4.Text=dto.copyTitle4;
            }
            else
            {
                MessageBox.Show("读取打印内容设置失败" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void AfterBindOrderGoodsList(DataTable dt)
        {
        }

        public void AfterBinding(System.Data.DataSet ds, Exception ex)
        {
        }

        public void AfterGetDeliveryAddress(System.Data.DataTable dtAddress, Exception ex)
        {
        }

        /// <summary>
        /// Runs for user changes and for the selection made in AfterGettingSettings. A4 shows both
        /// layout buttons; A5 hides the several-per-page button and checks one-per-page; custom
        /// hides both buttons and shows the width and height fields, defaulting empty ones to 210
        /// by 99.
        /// </summary>
        private void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmbPaperSize.SelectedItem.ToString())
            {
                case "A4纸":
                    this.rdoPrintMore.Visible = true;
                    this.rdoPrintOne.Visible = true;
                    this.lblPaperHigh.Visible = false;
                    this.lblPaperWidth.Visible = false;
                    this.lblPHUnit.Visible = false;
                    this.lblPWUnit.Visible = false;
                    this.txtPaperHigh.Visible = false;
                    this.txtPaperWidth.Visible = false;

                    break;
                case "A5纸":
                    this.rdoPrintMore.Visible = false;
                    this.rdoPrintOne.Checked=true;
                    this.rdoPrintOne.Visible = true;
                    this.lblPaperHigh.Visible = false;
                    this.lblPaperWidth.Visible = false;
                    this.lblPHUnit.Visible = false;
                    this.lblPWUnit.Visible = false;
                    this.txtPaperHigh.Visible = false;
                    this.txtPaperWidth.Visible = false;

                    break;
                case "其它纸":
                    this.rdoPrintMore.Visible = false;
                    this.rdoPrintOne.Visible = false;
                    this.lblPaperHigh.Visible = true;
                    this.lblPaperWidth.Visible = true;
                    this.lblPHUnit.Visible = true;
                    this.lblPWUnit.Visible = true;
                    this.txtPaperHigh.Visible = true;
                    this.txtPaperWidth.Visible = true;
                    if (string.IsNullOrEmpty(this.txtPaperHigh.Text))
                        this.txtPaperHigh.Text = "99";
                    if (string.IsNullOrEmpty(this.txtPaperWidth.Text))
                        this.txtPaperWidth.Text = "210";

                    break;
            }
        }
    }

}
