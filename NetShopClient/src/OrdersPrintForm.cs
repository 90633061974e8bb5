/*
 * Prints courier waybills for a set of selected orders, one page per order or one per group of
 * orders that share buyer account, receiver name and street address. The caller passes order rows
 * to BindGrid before the form is shown. The load handler then restores the user's printer, offset,
 * merge and orientation settings, binds the template list and loads the chosen template's elements
 * into dt. The merge radio buttons build dicCombineEntList, and the print and preview buttons turn
 * it into page rows in billDetaiDt plus a flat proItems list. The shared PrintPage handler walks
 * those rows with curIndex and draws each template element from the current page's fields. In a
 * real print, a rendered page also writes the template's carrier back to the orders of its group,
 * and the end of the job closes the form.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    /// <summary>
    /// 快递单打印Form
    /// </summary>
    public class OrdersPrintForm : Form
    {
        private IContainer components;
        private MyButton myButton1;
        private MyGroupBox gbLgst;
        private MyComboBox cobTmpList;
        private MyLabel lblTemplate;
        private MyLabel lblMsg;
        private MyGroupBox gbPrint;
        private MyRadioButton robPrintCombine;
        private MyRadioButton robPrintSeparate;
        private MyLabel lblDownOffset;
        private MyLabel lblRightOffset;
        private MyLabel lblMms1;
        private MyTextBox txtDownOffset;
        private MyLabel lblMms2;
        private MyTextBox txtRightOffset;
        /// <summary>
        /// The single print document used for both printing and preview. Its BeginPrint, PrintPage
        /// and EndPrint handlers are attached in the constructor, not in InitializeComponent.
        /// </summary>
        private MyPrintDocument pDoc;
        private MyButton btnClose;
        private MyButton btnPrint;
        private MyButton btnPrintPreview;
        private MyButton btnSetPrinter;
        private MyTextBox txtPrinter;
        private MyLabel lblPrinter;
        /// <summary>
        /// False until the template list is first bound. It stops that binding from loading a
        /// template early.
        /// </summary>
        private bool loadComplete = false;
        /// <summary>
        /// Background size read from the template header. Preview draws the background at three
        /// times these values, so a stored width of 100 is drawn 300 units wide.
        /// </summary>
        private int imgWidth;
        private int imgHeight;
        /// <summary>
        /// Full background path, built by AfterGetLogisticsTemplate from the application directory
        /// and the stored path. Only preview reads it.
        /// </summary>
        private string strImagePath;
        private int tmpId;//模板Id
        /// <summary>
        /// The three carrier fields come from the loaded template header. PrintPage writes them to
        /// the orders of each page it renders in a real print.
        /// </summary>
        private int shipCompanyId; //物流方式ID
        private string shipCompanyName;//物流方式Name
        private string shipCompanyURL;//物流方式URL
        /// <summary>
        /// Index of the page being rendered, into billDetaiDt. Reset to 0 before each job.
        /// </summary>
        private int curIndex;
        /// <summary>
        /// Group count set by the two merge handlers. The load handler starts it at 1, and
        /// AddNewLogisticsBills loops over it.
        /// </summary>
        private int combinedBills;
        /// <summary>
        /// Number of order ids, set once in the load handler.
        /// </summary>
        private int totalBills;
        /// <summary>
        /// Set to the same group count as combinedBills whenever the orders are regrouped.
        /// </summary>
        private int actualBills;
        /// <summary>
        /// True in merged mode. It decides the branch of SaveDataToTempDataTable and how PrintPage
        /// rebuilds a page's group key.
        /// </summary>
        private bool isCombine;
        private string[] billIds;
        /// <summary>
        /// Decides how PrintPage and EndPrint behave: background drawing, carrier write-back, page
        /// counting and closing the form.
        /// </summary>
        private bool isPreview = false;
        //偏移位置
        private double marginLeft;
        /// <summary>
        /// Both offsets hold pixels converted from the millimetre boxes at the start of each job.
        /// </summary>
        private double marginTop;


        MyGroupBox myGroupBox1;
        private MyButton btnChoose;
        /// <summary>
        /// Read-only sender summary. The print and preview buttons treat empty text as no sender
        /// chosen, unless sysId is Fenxiao.
        /// </summary>
        private MyTextBox tbBatchPost;
        #region 地址变量
        /// <summary>
        /// Sender address id as text. It is null until the constructor, BindGrid or the address
        /// dialog sets it, and the dialog path turns null into "0".
        /// </summary>
        private string deliveryAddressId;
        /// <summary>
        /// Comma-separated order ids appended by BindGrid. The load handler splits this into
        /// orderID and stops early if it is still null.
        /// </summary>
        private string orderIds;
        /// <summary>
        /// Elements of the selected template, one row per printable field. An empty table makes
        /// printing and preview refuse to start.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// One row per page, built by SaveDataToTempDataTable.
        /// </summary>
        private DataTable billDetaiDt = new DataTable();
        /// <summary>
        /// Sender address rows from the last OnGetDeliveryAddress call. AfterGetDeliveryAddress
        /// stores its input here again.
        /// </summary>
        private DataTable GetdtAddress;
        /// <summary>
        /// Shop of the first bound row that has one. AddNewLogisticsBills and the address dialog
        /// parse it as an int.
        /// </summary>
        private string shopId;
        /// <summary>
        /// Order id strings in the order BindGrid received them. Every grouping and the sender
        /// write-back iterate over this array.
        /// </summary>
        private string[] orderID; 
        /// <summary>
        /// Sender last taken from the address dialog's Tag. A loop in PrintPage declares a local
        /// with the same name, which hides this field there.
        /// </summary>
        DeliveryAddressDTO dto = new DeliveryAddressDTO();
        #endregion

        private MyRadioButton robTransverse;
        private MyRadioButton robLongitudinal;
        private MyPanel myPanel1;
        private MyPanel myPanel2;
        /// <summary>
        /// True prints landscape.
        /// </summary>
        private bool isTransverse = true;
        #region 公用字段
        /// <summary>
        /// SysInfoEnum value stored as int. Only Fenxiao removes the requirement to choose a sender
        /// before printing or previewing.
        /// </summary>
        private int sysId;
        /// <summary>
        /// The receiver and sender fields below are first filled by BindGrid and the sender
        /// lookups. PrintPage then overwrites most of them from the current page row before
        /// drawing.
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
        private string buyerCustom1, buyerCustom2, buyerCustom3; //自定义域，发货时打印快递单用
        private string salerCustom1, salerCustom2, salerCustom3; //自定义域，发货时打印快递单用

        private string printOne;//自定义， 直接打印1 发货时直接打印
        private string printTwo;//自定义，直接打印2 发货时直接打印
        private string printThree;//自定义，直接打印3 发货时直接打印
        private string cobTmpListNo;//快递单模版 编号
        private string txtLogisticsNo;//快递号码
        #endregion
        /// <summary>
        /// Maps a group key to its order ids, one printed page per key. The key is the order id in
        /// separate mode and account&amp;name&amp;street in merged mode.
        /// </summary>
        private Dictionary<string, List<int>> dicCombineEntList;
        /// <summary>
        /// Products of every order in every group, rebuilt by SaveDataToTempDataTable. PrintPage
        /// picks a page's products by comparing their bill_order_id with the group's order ids.
        /// </summary>
        private List<LoginsiticsBillProDTO> proItems = new List<LoginsiticsBillProDTO>();
        /// <summary>
        /// Memo, message and order id of the page being drawn, copied from billDetaiDt in
        /// PrintPage.
        /// </summary>
        private string tag;
        private string billId;
        private string sellerTag;
        private string buyerTag;

        /// <summary>
        /// The controller hands results back through ref parameters. Each call in this form is
        /// followed by the matching After method, which shows any error.
        /// </summary>
        private LogisiticsBillAdvancedPrintController controller;
        private OrderListController orderController;

        /// <summary>
        /// PrintPage tests the background path against this pattern before preview loads the file.
        /// </summary>
        private Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg])");
        /// <summary>
        /// Win32 device capability query, used only by MillimetersToPixelsWidth.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int Index);
        /// <summary>
        /// Releases the designer container's components, then lets the base form finish its own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. It creates and places the controls and wires the button, radio, text
        /// box, combo box and Load handlers. The print document's events are wired in the
        /// constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OrdersPrintForm));
            myGroupBox1 = new MyGroupBox();
            btnChoose = new MyButton();
            tbBatchPost = new MyTextBox();
            gbLgst = new MyGroupBox();
            myButton1 = new MyButton();
            cobTmpList = new MyComboBox();
            lblTemplate = new MyLabel();
            gbPrint = new MyGroupBox();
            myPanel2 = new MyPanel();
            robTransverse = new MyRadioButton();
            robLongitudinal = new MyRadioButton();
            myPanel1 = new MyPanel();
            robPrintSeparate = new MyRadioButton();
            robPrintCombine = new MyRadioButton();
            lblMsg = new MyLabel();
            lblDownOffset = new MyLabel();
            lblRightOffset = new MyLabel();
            lblMms1 = new MyLabel();
            txtDownOffset = new MyTextBox();
            lblMms2 = new MyLabel();
            txtRightOffset = new MyTextBox();
            btnClose = new MyButton();
            btnPrint = new MyButton();
            btnPrintPreview = new MyButton();
            btnSetPrinter = new MyButton();
            txtPrinter = new MyTextBox();
            lblPrinter = new MyLabel();
            pDoc = new MyPrintDocument();
            myGroupBox1.SuspendLayout();
            gbLgst.SuspendLayout();
            gbPrint.SuspendLayout();
            myPanel2.SuspendLayout();
            myPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // myGroupBox1
            // 
            myGroupBox1.Controls.Add(btnChoose);
            myGroupBox1.Controls.Add(tbBatchPost);
            myGroupBox1.Location = new Point(17, 197);
            myGroupBox1.Name = "myGroupBox1";
            myGroupBox1.Size = new Size(578, 122);
            myGroupBox1.TabIndex = 22;
            myGroupBox1.TabStop = false;
            myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            btnChoose.Location = new Point(468, 92);
            btnChoose.Name = "btnChoose";
            btnChoose.Size = new Size(103, 23);
            btnChoose.TabIndex = 10;
            btnChoose.Text = "选择发货人信息";
            btnChoose.UseVisualStyleBackColor = true;
            btnChoose.Click += new EventHandler(btnChoose_Click);
            // 
            // tbBatchPost
            // 
            tbBatchPost.AcceptsTab = true;
            tbBatchPost.Location = new Point(21, 20);
            tbBatchPost.Multiline = true;
            tbBatchPost.Name = "tbBatchPost";
            tbBatchPost.ReadOnly = true;
            tbBatchPost.ShowWaterMark = false;
            tbBatchPost.Size = new Size(550, 66);
            tbBatchPost.TabIndex = 9;
            tbBatchPost.WaterMarkColor = Color.Gray;
            tbBatchPost.WaterMarkText = "";
            // 
            // gbLgst
            // 
            gbLgst.Controls.Add(myButton1);
            gbLgst.Controls.Add(cobTmpList);
            gbLgst.Controls.Add(lblTemplate);
            gbLgst.Location = new Point(19, 336);
            gbLgst.Name = "gbLgst";
            gbLgst.Size = new Size(576, 73);
            gbLgst.TabIndex = 20;
            gbLgst.TabStop = false;
            gbLgst.Text = "物流信息";
            // 
            // myButton1
            // 
            myButton1.Location = new Point(256, 34);
            myButton1.Name = "myButton1";
            myButton1.Size = new Size(40, 23);
            myButton1.TabIndex = 12;
            myButton1.Text = "管理";
            myButton1.UseVisualStyleBackColor = true;
            myButton1.Click += new EventHandler(myButton1_Click);
            // 
            // cobTmpList
            // 
            cobTmpList.DropDownStyle = ComboBoxStyle.DropDownList;
            cobTmpList.FormattingEnabled = true;
            cobTmpList.Location = new Point(93, 35);
            cobTmpList.Name = "cobTmpList";
            cobTmpList.Size = new Size(157, 20);
            cobTmpList.TabIndex = 11;
            cobTmpList.SelectedIndexChanged += new EventHandler(cobTmpList_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            lblTemplate.AutoSize = true;
            lblTemplate.Location = new Point(29, 38);
            lblTemplate.Name = "lblTemplate";
            lblTemplate.ShowSuffix = false;
            lblTemplate.Size = new Size(53, 12);
            lblTemplate.SuffixColor = Color.Red;
            lblTemplate.SuffixText = null;
            lblTemplate.TabIndex = 13;
            lblTemplate.Text = "选择模板";
            // 
            // gbPrint
            // 
            gbPrint.Controls.Add(myPanel2);
            gbPrint.Controls.Add(myPanel1);
            gbPrint.Controls.Add(lblMsg);
            gbPrint.Controls.Add(lblDownOffset);
            gbPrint.Controls.Add(lblRightOffset);
            gbPrint.Controls.Add(lblMms1);
            gbPrint.Controls.Add(txtDownOffset);
            gbPrint.Controls.Add(lblMms2);
            gbPrint.Controls.Add(txtRightOffset);
            gbPrint.Location = new Point(17, 42);
            gbPrint.Name = "gbPrint";
            gbPrint.Size = new Size(578, 149);
            gbPrint.TabIndex = 21;
            gbPrint.TabStop = false;
            gbPrint.Text = "打印设置";
            // 
            // myPanel2
            // 
            myPanel2.Controls.Add(robTransverse);
            myPanel2.Controls.Add(robLongitudinal);
            myPanel2.Location = new Point(26, 87);
            myPanel2.Name = "myPanel2";
            myPanel2.Size = new Size(305, 32);
            myPanel2.TabIndex = 18;
            // 
            // robTransverse
            // 
            robTransverse.AutoSize = true;
            robTransverse.Location = new Point(7, 6);
            robTransverse.Name = "robTransverse";
            robTransverse.Size = new Size(71, 16);
            robTransverse.TabIndex = 7;
            robTransverse.TabStop = true;
            robTransverse.Text = "横向打印";
            robTransverse.UseVisualStyleBackColor = true;
            robTransverse.CheckedChanged += new EventHandler(robTransverse_CheckedChanged);
            // 
            // robLongitudinal
            // 
            robLongitudinal.AutoSize = true;
            robLongitudinal.Location = new Point(182, 6);
            robLongitudinal.Name = "robLongitudinal";
            robLongitudinal.Size = new Size(71, 16);
            robLongitudinal.TabIndex = 8;
            robLongitudinal.TabStop = true;
            robLongitudinal.Text = "纵向打印";
            robLongitudinal.UseVisualStyleBackColor = true;
            robLongitudinal.CheckedChanged += new EventHandler(robLongitudinal_CheckedChanged);
            // 
            // myPanel1
            // 
            myPanel1.Controls.Add(robPrintSeparate);
            myPanel1.Controls.Add(robPrintCombine);
            myPanel1.Location = new Point(26, 52);
            myPanel1.Name = "myPanel1";
            myPanel1.Size = new Size(305, 29);
            myPanel1.TabIndex = 17;
            // 
            // robPrintSeparate
            // 
            robPrintSeparate.AutoSize = true;
            robPrintSeparate.Location = new Point(7, 6);
            robPrintSeparate.Name = "robPrintSeparate";
            robPrintSeparate.Size = new Size(71, 16);
            robPrintSeparate.TabIndex = 5;
            robPrintSeparate.TabStop = true;
            robPrintSeparate.Text = "分开打印";
            robPrintSeparate.UseVisualStyleBackColor = true;
            robPrintSeparate.CheckedChanged += new EventHandler(robPrintSeparate_CheckedChanged);
            // 
            // robPrintCombine
            // 
            robPrintCombine.AutoSize = true;
            robPrintCombine.Location = new Point(182, 6);
            robPrintCombine.Name = "robPrintCombine";
            robPrintCombine.Size = new Size(71, 16);
            robPrintCombine.TabIndex = 6;
            robPrintCombine.TabStop = true;
            robPrintCombine.Text = "合并打印";
            robPrintCombine.UseVisualStyleBackColor = true;
            robPrintCombine.CheckedChanged += new EventHandler(robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            lblMsg.AutoSize = true;
            lblMsg.ForeColor = Color.Blue;
            lblMsg.Location = new Point(24, 134);
            lblMsg.Name = "lblMsg";
            lblMsg.ShowSuffix = false;
            lblMsg.Size = new Size(293, 12);
            lblMsg.SuffixColor = Color.Red;
            lblMsg.SuffixText = null;
            lblMsg.TabIndex = 14;
            lblMsg.Text = "只有买家账号和收货人信息完全相同时，才可以合并";
            // 
            // lblDownOffset
            // 
            lblDownOffset.AutoSize = true;
            lblDownOffset.Location = new Point(290, 28);
            lblDownOffset.Name = "lblDownOffset";
            lblDownOffset.ShowSuffix = false;
            lblDownOffset.Size = new Size(41, 12);
            lblDownOffset.SuffixColor = Color.Red;
            lblDownOffset.SuffixText = null;
            lblDownOffset.TabIndex = 3;
            lblDownOffset.Text = "下偏移";
            // 
            // lblRightOffset
            // 
            lblRightOffset.AutoSize = true;
            lblRightOffset.Location = new Point(24, 28);
            lblRightOffset.Name = "lblRightOffset";
            lblRightOffset.ShowSuffix = false;
            lblRightOffset.Size = new Size(41, 12);
            lblRightOffset.SuffixColor = Color.Red;
            lblRightOffset.SuffixText = null;
            lblRightOffset.TabIndex = 1;
            lblRightOffset.Text = "右偏移";
            // 
            // lblMms1
            // 
            lblMms1.AutoSize = true;
            lblMms1.Location = new Point(206, 28);
            lblMms1.Name = "lblMms1";
            lblMms1.ShowSuffix = false;
            lblMms1.Size = new Size(29, 12);
            lblMms1.SuffixColor = Color.Red;
            lblMms1.SuffixText = null;
            lblMms1.TabIndex = 2;
            lblMms1.Text = "毫米";
            // 
            // txtDownOffset
            // 
            txtDownOffset.Location = new Point(337, 25);
            txtDownOffset.MaxLength = 5;
            txtDownOffset.Name = "txtDownOffset";
            txtDownOffset.ShowWaterMark = false;
            txtDownOffset.Size = new Size(117, 21);
            txtDownOffset.TabIndex = 4;
            txtDownOffset.Text = "0";
            txtDownOffset.WaterMarkColor = Color.Gray;
            txtDownOffset.WaterMarkText = "";
            txtDownOffset.KeyPress += new KeyPressEventHandler(txtDownOffset_KeyPress);
            txtDownOffset.MouseUp += new MouseEventHandler(txtDownOffset_MouseUp);
            // 
            // lblMms2
            // 
            lblMms2.AutoSize = true;
            lblMms2.Location = new Point(468, 28);
            lblMms2.Name = "lblMms2";
            lblMms2.ShowSuffix = false;
            lblMms2.Size = new Size(29, 12);
            lblMms2.SuffixColor = Color.Red;
            lblMms2.SuffixText = null;
            lblMms2.TabIndex = 4;
            lblMms2.Text = "毫米";
            // 
            // txtRightOffset
            // 
            txtRightOffset.Location = new Point(71, 25);
            txtRightOffset.MaxLength = 5;
            txtRightOffset.Name = "txtRightOffset";
            txtRightOffset.ShowWaterMark = false;
            txtRightOffset.Size = new Size(129, 21);
            txtRightOffset.TabIndex = 3;
            txtRightOffset.Text = "0";
            txtRightOffset.WaterMarkColor = Color.Gray;
            txtRightOffset.WaterMarkText = "";
            txtRightOffset.KeyPress += new KeyPressEventHandler(txtRightOffset_KeyPress);
            txtRightOffset.MouseUp += new MouseEventHandler(txtRightOffset_MouseUp);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Location = new Point(520, 422);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 18;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrint.Location = new Point(439, 422);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(75, 23);
            btnPrint.TabIndex = 17;
            btnPrint.Text = "打印";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            btnPrintPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrintPreview.Location = new Point(363, 422);
            btnPrintPreview.Name = "btnPrintPreview";
            btnPrintPreview.Size = new Size(75, 23);
            btnPrintPreview.TabIndex = 16;
            btnPrintPreview.Text = "打印预览";
            btnPrintPreview.UseVisualStyleBackColor = true;
            btnPrintPreview.Click += new EventHandler(btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            btnSetPrinter.Location = new Point(505, 4);
            btnSetPrinter.Name = "btnSetPrinter";
            btnSetPrinter.Size = new Size(90, 23);
            btnSetPrinter.TabIndex = 2;
            btnSetPrinter.Text = "设置打印机";
            btnSetPrinter.UseVisualStyleBackColor = true;
            btnSetPrinter.Click += new EventHandler(btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            txtPrinter.Location = new Point(86, 6);
            txtPrinter.Name = "txtPrinter";
            txtPrinter.ReadOnly = true;
            txtPrinter.ShowWaterMark = false;
            txtPrinter.Size = new Size(412, 21);
            txtPrinter.TabIndex = 1;
            txtPrinter.WaterMarkColor = Color.Gray;
            txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            lblPrinter.AutoSize = true;
            lblPrinter.Location = new Point(15, 9);
            lblPrinter.Name = "lblPrinter";
            lblPrinter.ShowSuffix = false;
            lblPrinter.Size = new Size(65, 12);
            lblPrinter.SuffixColor = Color.Red;
            lblPrinter.SuffixText = null;
            lblPrinter.TabIndex = 14;
            lblPrinter.Text = "当前打印机";
            // 
            // OrdersPrintForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(609, 457);
            Controls.Add(myGroupBox1);
            Controls.Add(gbLgst);
            Controls.Add(gbPrint);
            Controls.Add(btnClose);
            Controls.Add(btnPrint);
            Controls.Add(btnPrintPreview);
            Controls.Add(btnSetPrinter);
            Controls.Add(txtPrinter);
            Controls.Add(lblPrinter);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OrdersPrintForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "打印快递单";
            Load += new EventHandler(OrdersPrintForm_Load);
            myGroupBox1.ResumeLayout(false);
            myGroupBox1.PerformLayout();
            gbLgst.ResumeLayout(false);
            gbLgst.PerformLayout();
            gbPrint.ResumeLayout(false);
            gbPrint.PerformLayout();
            myPanel2.ResumeLayout(false);
            myPanel2.PerformLayout();
            myPanel1.ResumeLayout(false);
            myPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// No order data exists yet after construction. BindGrid must be called before the form
        /// loads, or the load handler returns without loading settings or templates.
        /// </summary>
        public OrdersPrintForm(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // The enum is stored as int so it can be compared with SysInfoEnum.Fenxiao in the
            // print and preview checks.
            this.sysId = (int)sysInfo;

            // One controller handles templates, sender addresses and carrier write-back. The other
            // handles order lookups and print marking.
            this.controller = new LogisiticsBillAdvancedPrintController();
            this.orderController = new OrderListController();

            this.dto = new DeliveryAddressDTO();
            // Handlers are attached once, so preview and print share the same rendering path.
            pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            pDoc.EndPrint += new PrintEventHandler(pDoc_EndPrint);
        }

        /// <summary>
        /// A preset deliveryAddressId makes BindGrid skip the per-order lookup. cobTmpListNo
        /// preselects a template in AfterLoadTmp.
        /// </summary>
        public OrdersPrintForm(SysInfoEnum sysInfo, string deliveryAddressId, string cobTmpListNo, string txtLogisticsNo)
            : this(sysInfo)
        {
            // With this set before BindGrid, the per-order address lookup there is skipped,
            // because it only runs while the id is empty.
            this.deliveryAddressId = deliveryAddressId;
            this.cobTmpListNo = cobTmpListNo;
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrdersPrintForm_Load(object sender, EventArgs e)
        {
            // BindGrid must run before the form is shown. Without order ids the load stops here,
            // and no settings, templates or groups are loaded.
            if (orderIds == null)
            {
                return;
            }
            // orderID must be set before the merge radio buttons are checked below, because
            // checking them runs the grouping handlers that read it.
            this.orderID = orderIds.Split(',');
            // Starts as one page. Checking a merge radio button below runs its handler, which
            // replaces combinedBills and actualBills with the real group count.
            combinedBills = 1;
            totalBills = orderID.Length;
            actualBills = combinedBills;
            // Merged mode is the default until the stored setting is read below.
            isCombine = true;
            //显示打印机
            string printer = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Printer", "", LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(printer))
            {
                // Without a stored printer, the print document's current printer name is shown, or
                // empty text if that name is empty.
                txtPrinter.Text = string.IsNullOrEmpty(pDoc.PrinterSettings.PrinterName) ? "" : pDoc.PrinterSettings.PrinterName;
            }
            else
            {
                txtPrinter.Text = printer;
            }
            //显示偏移量
            string leftOffSet = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "LeftOffSet", "0",LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(leftOffSet))
            {
                txtRightOffset.Text = "0";
            }
            else
            {
                txtRightOffset.Text = leftOffSet;
            }

            string topOffSet = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "TopOffSet", "0", LoginOnLine.CurLoginUser.UserName.Trim());
            if (string.IsNullOrEmpty(leftOffSet))
            {
                txtDownOffset.Text = "0";
            }
            else
            {
                txtDownOffset.Text = topOffSet;
            }

            //合并打印
            string combinePrint = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "MergePrint", "true", LoginOnLine.CurLoginUser.UserName.Trim());
            // DataConvert.ToBoolean decides the mode from the stored text. An empty stored value
            // falls back to merged printing.
            if (!string.IsNullOrEmpty(combinePrint))
            {
                if (DataConvert.ToBoolean(combinePrint))
                {
                    isCombine = true;
                    robPrintCombine.Checked = true;
                }
                else
                {
                    isCombine = false;
                    robPrintSeparate.Checked = true;
                }
            }
            else
            {
                isCombine = true;
                robPrintCombine.Checked = true;
            }
            //横向打印

            string direction = UserConfig.GetUserConfig("NetShopClient", "ExpressPrint", "Direction", "Horizontal", LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(direction))
            {
                // The stored text is compared in lower case, so any value other than horizontal in
                // any letter case selects portrait.
                if (direction.ToLower() == "horizontal")
                {
                    robTransverse.Checked = true;
                }
                else
                {
                    robLongitudinal.Checked = true;
                }
            }
            else
            {
                robTransverse.Checked = true;
            }
            // The template list is bound first, so cobTmpList.Text names the selected template
            // when its elements are fetched next.
            List<LogisticsTemplateDTO> lgstTmpDTO = new List<LogisticsTemplateDTO>();
            Exception ex = null;
            this.controller.OnGetLgstTmpDTO(ref lgstTmpDTO, ref ex);
            AfterLoadTmp(lgstTmpDTO, ex);

            DataSet ds = null;
            Exception exc = null;
            // This explicit fetch is needed because the first binding in AfterLoadTmp does not
            // trigger one through SelectedIndexChanged.
            this.controller.OnGetLogisticsTemplate(this.cobTmpList.Text, ref ds, ref exc);
            AfterGetLogisticsTemplate(ds, exc);
        }
        /// <summary>
        /// 绑定网格数据
        /// </summary>
        /// <param name="rows"></param>
        internal void BindGrid(List<DataRow> rows)
        {
            // Collects the selected orders. Each receiver field keeps the first non-empty value
            // across the rows. Ids are appended, so calling this twice repeats them. The sender
            // address id comes from the first order that has one, unless the constructor supplied
            // it.
            if (rows == null)
            {
                return;
            }
            #region 显示打印信息

            int billOrderId;
            foreach (DataRow row in rows)
            {
                // The id column must hold a boxed int. The direct cast throws for any other type,
                // such as a long or a string.
                billOrderId = (int)row["id"];
                #region for Print
                if (string.IsNullOrEmpty(this.deliveryAddressId))
                {
                    int deliveryAddressId = orderController.GetDeliveryAddressIdById(billOrderId);
                    if (deliveryAddressId > 0)
                        this.deliveryAddressId = deliveryAddressId.ToString();
                }

                // Only the first row's shop is kept, so all rows are assumed to belong to one
                // shop.
                if (string.IsNullOrEmpty(this.shopId))
                    this.shopId = row["shopId"].ToString();

                if (string.IsNullOrEmpty(orderIds))
                {
                    // E.g. rows with ids 12 and 15 give "12,15".
                    orderIds = billOrderId.ToString();
                }
                else
                {
                    orderIds += "," + billOrderId.ToString();
                }

                if (string.IsNullOrEmpty(this.deliveryTime))
                    deliveryTime = row["deliveryTime"].ToString();

                if (string.IsNullOrEmpty(buyerName))
                    buyerName = row["receiverName"].ToString();

                if (string.IsNullOrEmpty(buyerAccount))
                    buyerAccount = row["buyerAccount"].ToString();

                if (string.IsNullOrEmpty(receiverPhone))
                    receiverPhone = row["receiverPhone"].ToString();

                if (string.IsNullOrEmpty(recMobile))
                    recMobile = row["receiverMobile"].ToString();

                if (string.IsNullOrEmpty(receiverStreetAddress))
                    receiverStreetAddress = row["receiverStreetAddress"].ToString();

                if (string.IsNullOrEmpty(buyerZip))
                    buyerZip = row["receiverZip"].ToString();

                if (string.IsNullOrEmpty(buyerCity))
                    buyerCity = row["receiverDistrict"].ToString() != "" ? row["receiverDistrict"].ToString() : "";
                #endregion
            }
            // Reset so the ref parameter starts null before the controller fills it.
            this.GetdtAddress = null;
            Exception ex = null;
            // Loads sender addresses for the address id and shop. AfterGetDeliveryAddress fills
            // the sender fields and the summary box.
            this.controller.OnGetDeliveryAddress(this.deliveryAddressId, this.shopId, ref this.GetdtAddress, ref ex);
            this.AfterGetDeliveryAddress(GetdtAddress, ex);
            #endregion
        }

        #region
        /// <summary>
        /// 开始打印
        /// </summary>
        public void beginPrintingPage()
        {
            this.isPreview = false;
            try
            {
                // dt is the template element table. An empty table means no template elements were
                // loaded for the selected carrier.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("系统中不存在该快递公司的模板信息。", "错误提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Orders are marked printed before Print is called, so an exception from Print
                // below still leaves them marked.
                orderController.ModifyPrint(orderIds);
                curIndex = 0;
                // PrintPage and EndPrint branch on this flag. It must be false before Print so the
                // carrier write-back runs and the form closes when the job ends.
                this.isPreview = false;
                // The current time is appended so each spooled job gets its own name.
                this.pDoc.DocumentName = "快递单" + DateTime.Now.ToString();
                // Print raises BeginPrint, then PrintPage until HasMorePages is false, then
                // EndPrint, which closes this form after a real print.
                this.pDoc.Print();
            }
            catch (InvalidPrinterException ipe)
            {
                // InvalidPrinterException is caught before the general handler, so a bad printer
                // gets its own message.
                MessageBox.Show("无效的打印机，" + ipe.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// for print
        /// </summary>
        private void AddNewLogisticsBills()
        {
            // Runs once per group. In separate mode with more than one order, the inner loop walks
            // every order and i is advanced again.
            for (int i = 0; i < combinedBills; i++)
            {
                if (orderID.Length > 1 && !isCombine)
                {
                    for (int j = 0; j < orderID.Length; j++)
                    {
                        LogisiticsBillDetailDTO lgstBillDto = new LogisiticsBillDetailDTO();

                        #region 公用字段
                        // The shop is looked up by shopId, which must parse as an int. The system
                        // name is then resolved from the shop's sysId.
                        Entity shopEnt = FormUtil.GetShopInforById(int.Parse(shopId));
                        lgstBillDto.sys_name = FormUtil.GetSysNameByID(shopEnt.GetInt("sysId"));
                        lgstBillDto.shopName = shopEnt.GetString("name");
                        lgstBillDto.shipCompanyId = 0;
                        lgstBillDto.shipCompanyName = "";
                        lgstBillDto.shipCompanyURL = "";

                        lgstBillDto.logisticsNo = "";
                        lgstBillDto.receiverName = buyerName;
                        lgstBillDto.receiverAddress = receiverStreetAddress;
                        lgstBillDto.receiverPhone = receiverPhone;
                        lgstBillDto.receiverMobile = recMobile;
                        lgstBillDto.receiverZip = buyerZip;
                        lgstBillDto.receiverCompanyName = "";
                        lgstBillDto.receiverCity = buyerCity;
                        lgstBillDto.buyerAccount = "";
                        lgstBillDto.senderName = sellerName;
                        lgstBillDto.senderPhone = sellerPhone;
                        lgstBillDto.senderMobile = sellerMobile;
                        lgstBillDto.senderCompanyName = "";
                        lgstBillDto.senderAddress = deliveryAddress;
                        lgstBillDto.senderZip = sellerZip;
                        lgstBillDto.startCity = deliveryCity;
                        // The send date is the current local time in yyyy-MM-dd HH:mm:ss form.
                        lgstBillDto.sendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        lgstBillDto.senderSingner = "";
                        #endregion

                        List<LogisticsBillOrderDTO> lstBllDetail = new List<LogisticsBillOrderDTO>();

                        int billOrderId = int.Parse(orderIds[j].ToString());
                        LogisticsBillOrderDTO bllDetail = new LogisticsBillOrderDTO();
                        bllDetail.billOrderId = billOrderId;
                        lstBllDetail.Add(bllDetail);
                        lgstBillDto.lstBllDetail = lstBllDetail;
                    }
                    i++;
                }
                else
                {
                    LogisiticsBillDetailDTO lgstBillDto = new LogisiticsBillDetailDTO();

                    #region 公用字段
                    // Same shop lookup as the separate branch. Carrier, logistics number, company
                    // names, buyer account and signature are left empty.
                    Entity shopEnt = FormUtil.GetShopInforById(int.Parse(shopId));
                    lgstBillDto.sys_name = FormUtil.GetSysNameByID(shopEnt.GetInt("sysId"));
                    lgstBillDto.shopName = shopEnt.GetString("name");
                    lgstBillDto.shipCompanyId = 0;
                    lgstBillDto.shipCompanyName = "";
                    lgstBillDto.shipCompanyURL = "";

                    lgstBillDto.logisticsNo = "";
                    lgstBillDto.receiverName = buyerName;
                    lgstBillDto.receiverAddress = receiverStreetAddress;
                    lgstBillDto.receiverPhone = receiverPhone;
                    lgstBillDto.receiverMobile = recMobile;
                    lgstBillDto.receiverZip = buyerZip;
                    lgstBillDto.receiverCompanyName = "";
                    lgstBillDto.receiverCity = buyerCity;
                    lgstBillDto.buyerAccount = "";
                    lgstBillDto.senderName = sellerName;
                    lgstBillDto.senderPhone = sellerPhone;
                    lgstBillDto.senderMobile = sellerMobile;
                    lgstBillDto.senderCompanyName = "";
                    lgstBillDto.senderAddress = deliveryAddress;
                    lgstBillDto.senderZip = sellerZip;
                    lgstBillDto.startCity = deliveryCity;
                    lgstBillDto.sendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    lgstBillDto.senderSingner = "";
                    #endregion

                    List<LogisticsBillOrderDTO> lstBllDetail = new List<LogisticsBillOrderDTO>();

                    int billOrderId = int.Parse(orderIds[0].ToString());
                    LogisticsBillOrderDTO bllDetail = new LogisticsBillOrderDTO();
                    bllDetail.billOrderId = billOrderId;
                    lstBllDetail.Add(bllDetail);
                    lgstBillDto.lstBllDetail = lstBllDetail;
                }
            }
        }
        /// <summary>
        /// Rebuilds the per-page data. Separate mode gives one row per order. Merged mode gives one
        /// row per group, taken from the group's first order, while products are collected from
        /// every order in the group. Columns are cleared and added again so repeated runs start
        /// from an empty schema.
        /// </summary>
        private void SaveDataToTempDataTable()
        {
            try
            {
                billDetaiDt.Columns.Clear();
                billDetaiDt.Rows.Clear();
                billDetaiDt.Columns.Add("receiverName");
                billDetaiDt.Columns.Add("receiverAddress");
                billDetaiDt.Columns.Add("receiverCompanyName");
                billDetaiDt.Columns.Add("receiverPhone");
                billDetaiDt.Columns.Add("receiverMobile");
                billDetaiDt.Columns.Add("receiverZip");
                billDetaiDt.Columns.Add("receiverCity");
                billDetaiDt.Columns.Add("buyerAccount");
                billDetaiDt.Columns.Add("buyerCustom1");
                billDetaiDt.Columns.Add("buyerCustom2");
                billDetaiDt.Columns.Add("buyerCustom3");
                billDetaiDt.Columns.Add("senderName");
                billDetaiDt.Columns.Add("senderPhone");
                billDetaiDt.Columns.Add("senderMobile");
                billDetaiDt.Columns.Add("senderCompanyName");
                billDetaiDt.Columns.Add("senderAddress");
                billDetaiDt.Columns.Add("senderZip");
                billDetaiDt.Columns.Add("startCity");
                billDetaiDt.Columns.Add("sendDate");
                billDetaiDt.Columns.Add("senderSingner");
                billDetaiDt.Columns.Add("salerCustom1");
                billDetaiDt.Columns.Add("salerCustom2");
                billDetaiDt.Columns.Add("salerCustom3");
                billDetaiDt.Columns.Add("printOne");
                billDetaiDt.Columns.Add("printTwo");
                billDetaiDt.Columns.Add("printThree");
                billDetaiDt.Columns.Add("sellerTag");
                billDetaiDt.Columns.Add("buyerTag");
                billDetaiDt.Columns.Add("tag");
                billDetaiDt.Columns.Add("billId");
                // Separate mode with at least one order takes the per-order branch. Merged mode,
                // or an empty orderID, takes the grouped branch.
                if (orderID.Length >= 1 && !isCombine)
                {
                    // proItems is cleared at the start of each rebuild, so products from an
                    // earlier print or preview do not carry over.
                    if (proItems != null)
                        proItems.Clear();
                    // Page rows are added in the order the dictionary enumerates its keys.
                    // PrintPage matches rows back to keys by value, not by position.
                    foreach (string key in dicCombineEntList.Keys)
                    {
                        foreach (var item in dicCombineEntList[key])
                        {
                            LogisiticsBillDetailDTO lbillDetailDto = new LogisiticsBillDetailDTO();
                            billDetaiDt.Rows.Add();

                            // Each order is read again from bill_order by its id, so the page
                            // shows the stored order data rather than what BindGrid collected.
                            Entity orderEnt = new Entity("bill_order").FindByKey(item);
                            if (orderEnt == null)
                            {
                                break;
                            }
                            int currRowNum = billDetaiDt.Rows.Count - 1;
                            billDetaiDt.Rows[currRowNum]["billId"] = item.ToString();
                            billDetaiDt.Rows[currRowNum]["receiverName"] = orderEnt.GetString("receiverName");
                            billDetaiDt.Rows[currRowNum]["receiverAddress"] = orderEnt.GetString("receiverStreetAddress");
                            billDetaiDt.Rows[currRowNum]["receiverPhone"] = orderEnt.GetString("receiverPhone");
                            billDetaiDt.Rows[currRowNum]["receiverMobile"] = orderEnt.GetString("receiverMobile");
                            billDetaiDt.Rows[currRowNum]["receiverZip"] = orderEnt.GetString("receiverZip");
                            billDetaiDt.Rows[currRowNum]["receiverCompanyName"] = "";
                            billDetaiDt.Rows[currRowNum]["receiverCity"] = orderEnt.GetString("receiverDistrict");
                            billDetaiDt.Rows[currRowNum]["buyerAccount"] = orderEnt.GetString("buyerAccount");
                            if (orderEnt != null)
                            {
                                billDetaiDt.Rows[currRowNum]["buyerCustom1"] = orderEnt.GetString("buyerCustom1");
                                billDetaiDt.Rows[currRowNum]["buyerCustom2"] = orderEnt.GetString("buyerCustom2");
                                billDetaiDt.Rows[currRowNum]["buyerCustom3"] = orderEnt.GetString("buyerCustom3");
                            }
                            billDetaiDt.Rows[currRowNum]["senderName"] = sellerName;
                            billDetaiDt.Rows[currRowNum]["senderPhone"] = sellerPhone;
                            billDetaiDt.Rows[currRowNum]["senderMobile"] = sellerMobile;
                            // Separate pages take the company name from the order's sellerCompany,
                            // while merged pages use the sender chosen on this form.
                            billDetaiDt.Rows[currRowNum]["senderCompanyName"] = orderEnt.GetString("sellerCompany");
                            billDetaiDt.Rows[currRowNum]["senderAddress"] = deliveryAddress;
                            billDetaiDt.Rows[currRowNum]["senderZip"] = sellerZip;
                            billDetaiDt.Rows[currRowNum]["startCity"] = deliveryCity;
                            billDetaiDt.Rows[currRowNum]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            billDetaiDt.Rows[currRowNum]["senderSingner"] = "";
                            if (orderEnt != null)
                            {
                                // In this branch the seller custom fields come from each order,
                                // while the merged branch takes them from the chosen sender.
                                billDetaiDt.Rows[currRowNum]["salerCustom1"] = orderEnt.GetString("salerCustom1");
                                billDetaiDt.Rows[currRowNum]["salerCustom2"] = orderEnt.GetString("salerCustom2");
                                billDetaiDt.Rows[currRowNum]["salerCustom3"] = orderEnt.GetString("salerCustom3");
                            }
                            billDetaiDt.Rows[currRowNum]["buyerTag"] = orderEnt.GetString("buyerMessage");
                            billDetaiDt.Rows[currRowNum]["sellerTag"] = orderEnt.GetString("sellerMessage");
                            billDetaiDt.Rows[currRowNum]["tag"] = orderEnt.GetString("buyerMemo");


                            // Products are fetched by the order's orderCode. Each returned row
                            // must have the code, productname, nums, productsellproperty,
                            // shorttitle, id and bill_order_id columns.
                            DataTable dtProItems = orderController.GetBillOrderPros(orderEnt.GetString("orderCode"));
                            foreach (DataRow row in dtProItems.Rows)
                            {
                                LoginsiticsBillProDTO proItem = new LoginsiticsBillProDTO();
                                proItem.proCode = DataConvert.ToString(row["code"]);
                                proItem.proName = DataConvert.ToString(row["productname"]);
                                proItem.proNums = DataConvert.ToString(row["nums"]);
                                proItem.proSellProperty = DataConvert.ToString(row["productsellproperty"]);
                                proItem.proShortName = DataConvert.ToString(row["shorttitle"]);
                                proItem.id = DataConvert.ToString(row["id"]);
                                proItem.billId = DataConvert.ToString(row["bill_order_id"]);
                                proItems.Add(proItem);
                            }
                        }
                    }
                }
                else
                {
                    if (proItems != null)
                        proItems.Clear();
                    foreach (string key in dicCombineEntList.Keys)
                    {
                        LogisiticsBillDetailDTO lbillDetailDto = new LogisiticsBillDetailDTO();
                        billDetaiDt.Rows.Add();

                        // Receiver data comes from the group's first id. Members share account,
                        // name and street by construction, but phone, zip and city are taken from
                        // that first order only.
                        Entity orderEnt = new Entity("bill_order").FindByKey(dicCombineEntList[key][0].ToString());
                        if (orderEnt == null)
                        {
                            // A missing first order ends the whole rebuild and keeps only the rows
                            // already built.
                            return;
                        }
                        int currRowNum = billDetaiDt.Rows.Count - 1;
                        billDetaiDt.Rows[currRowNum]["receiverName"] = orderEnt.GetString("receiverName");
                        billDetaiDt.Rows[currRowNum]["receiverAddress"] = orderEnt.GetString("receiverStreetAddress");
                        billDetaiDt.Rows[currRowNum]["receiverPhone"] = orderEnt.GetString("receiverPhone");
                        billDetaiDt.Rows[currRowNum]["receiverMobile"] = orderEnt.GetString("receiverMobile");
                        billDetaiDt.Rows[currRowNum]["receiverZip"] = orderEnt.GetString("receiverZip");
                        billDetaiDt.Rows[currRowNum]["receiverCompanyName"] = "";
                        billDetaiDt.Rows[currRowNum]["receiverCity"] = orderEnt.GetString("receiverDistrict");
                        billDetaiDt.Rows[currRowNum]["buyerAccount"] = orderEnt.GetString("buyerAccount");
                        if (orderEnt != null)
                        {
                            billDetaiDt.Rows[currRowNum]["buyerCustom1"] = orderEnt.GetString("buyerCustom1");
                            billDetaiDt.Rows[currRowNum]["buyerCustom2"] = orderEnt.GetString("buyerCustom2");
                            billDetaiDt.Rows[currRowNum]["buyerCustom3"] = orderEnt.GetString("buyerCustom3");
                        }
                        billDetaiDt.Rows[currRowNum]["senderName"] = sellerName;
                        billDetaiDt.Rows[currRowNum]["senderPhone"] = sellerPhone;
                        billDetaiDt.Rows[currRowNum]["senderMobile"] = sellerMobile;
                        // In merged mode the sender company and the three seller custom fields all
                        // come from the sender chosen on this form.
                        billDetaiDt.Rows[currRowNum]["senderCompanyName"] = sellerShopName;
                        billDetaiDt.Rows[currRowNum]["senderAddress"] = deliveryAddress;
                        billDetaiDt.Rows[currRowNum]["senderZip"] = sellerZip;
                        billDetaiDt.Rows[currRowNum]["startCity"] = deliveryCity;
                        billDetaiDt.Rows[currRowNum]["sendDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        billDetaiDt.Rows[currRowNum]["senderSingner"] = "";
                        billDetaiDt.Rows[currRowNum]["salerCustom1"] = salerCustom1;
                        billDetaiDt.Rows[currRowNum]["salerCustom2"] = salerCustom2;
                        billDetaiDt.Rows[currRowNum]["salerCustom3"] = salerCustom3;
                        billDetaiDt.Rows[currRowNum]["buyerTag"] = orderEnt.GetString("buyerMessage");
                        billDetaiDt.Rows[currRowNum]["sellerTag"] = orderEnt.GetString("sellerMessage");
                        billDetaiDt.Rows[currRowNum]["tag"] = orderEnt.GetString("buyerMemo");


                        for (int i = 0; i < dicCombineEntList[key].Count; i++)
                        {
                            Entity orderEnt2 = new Entity("bill_order").FindByKey(dicCombineEntList[key][i].ToString());
                            if (orderEnt2 == null)
                            {
                                // A missing member ends the entire rebuild, not just this group,
                                // so later groups get no page row.
                                return;
                            }
                            DataTable dtProItems = orderController.GetBillOrderPros(orderEnt2.GetString("orderCode"));
                            foreach (DataRow row in dtProItems.Rows)
                            {
                                LoginsiticsBillProDTO proItem = new LoginsiticsBillProDTO();
                                proItem.proCode = DataConvert.ToString(row["code"]);
                                proItem.proName = DataConvert.ToString(row["productname"]);
                                proItem.proNums = DataConvert.ToString(row["nums"]);
                                proItem.proSellProperty = DataConvert.ToString(row["productsellproperty"]);
                                proItem.proShortName = DataConvert.ToString(row["shorttitle"]);
                                proItem.id = DataConvert.ToString(row["id"]);
                                proItem.billId = DataConvert.ToString(row["bill_order_id"]);
                                proItems.Add(proItem);
                            }
                        }
                    }



                }
            }
            catch (Exception ea)
            {
                MessageBox.Show(ea.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 绑定物流单详情
        /// </summary>
        /// <param name="ent"></param>
        private void BindLogisticsBillDetail(Entity ent)
        {


            // The send date is reduced to its short date form. The template is selected by
            // shipCompanyId.
            deliveryTime = ent.GetDate("sendDate").ToShortDateString();
            // Copies a stored bill into the shared receiver and sender fields. PrintPage later
            // overwrites most of them with page rows.
            buyerName = ent.GetString("receiverName");
            buyerAccount = ent.GetString("buyerAccount");
            buyerZip = ent.GetString("receiverZip");
            buyerCity = ent.GetString("receiverCity");
            receiverPhone = ent.GetString("receiverPhone");
            recMobile = ent.GetString("receiverMobile");
            receiverStreetAddress = ent.GetString("receiverAddress");
            sellerName = ent.GetString("senderName");
            sellerZip = ent.GetString("senderZip");
            sellerPhone = ent.GetString("senderPhone");
            sellerMobile = ent.GetString("senderMobile");
            sellerShopName = ent.GetString("senderCompanyName");
            deliveryAddress = ent.GetString("senderAddress");
            deliveryCity = ent.GetString("startCity");
            senderSingner = ent.GetString("senderSingner");
            FormUtil.SelectCobItem(this.cobTmpList, ent.GetString("shipCompanyId"));
        }
        #endregion
        /// <summary>
        /// Converts millimetres to pixels from the screen's horizontal resolution over its
        /// horizontal physical width, read from a new panel's device context. Example: 1920 pixels
        /// across 480 mm gives 4 px per mm, so 10 mm becomes 40.
        /// </summary>
        public static double MillimetersToPixelsWidth(double length)
        {
            // A new panel supplies a window handle, which is created when Handle is first read, so
            // that a screen device context can be obtained.
            Panel panel = new Panel();
            Graphics graphics = Graphics.FromHwnd(panel.Handle);
            // The HDC is held only for the two GetDeviceCaps queries and released before the
            // result is computed.
            IntPtr hdc = graphics.GetHdc();
            int widthMm = GetDeviceCaps(hdc, 4);//获得横向物理宽度（毫米）
            int pixelsW = GetDeviceCaps(hdc, 8); //获得横向像素
            graphics.ReleaseHdc(hdc);
            // The cast makes the division use doubles, so the ratio keeps its fraction, for
            // example 1366 / 344 ≈ 3.97 px per mm.
            return (double)pixelsW / widthMm * length;
        }
        /// <summary>
        /// 打印前事件，选择纵向或横向打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs at the start of every job, preview included, so orientation and offsets are
            // read from the controls at that moment. A fresh PageSettings replaces any earlier
            // default page settings, and only Landscape is set on it.
            PageSettings ps = new PageSettings();
            // isTransverse is set by the orientation radio buttons: true gives landscape and false
            // gives portrait.
            ps.Landscape = isTransverse;
            pDoc.DefaultPageSettings = ps;
            // Empty text counts as 0. The key filter and MaxLength of 5 keep the text to digits,
            // so values run from 0 to 99999 mm. The down offset uses the same horizontal ratio.
            marginLeft = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(txtRightOffset.Text.Trim()) ? "0" : txtRightOffset.Text.Trim()));
            marginTop = MillimetersToPixelsWidth(Convert.ToInt32(string.IsNullOrEmpty(txtDownOffset.Text.Trim()) ? "0" : txtDownOffset.Text.Trim()));
        }
        /// <summary>
        /// 打印页事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Assigned only when the preview draws a background image.
            Image img;

            #region 为打印预览给背景
            try
            {
                if (this.isPreview)
                {
                    if (!string.IsNullOrEmpty(strImagePath))
                    {
                        // The pattern is not anchored, so any path containing .gif or .jpg in any
                        // letter case passes. Other image types are not drawn.
                        if (regex.IsMatch(strImagePath))
                        {
                            if (System.IO.File.Exists(strImagePath))
                            {
                                // The true argument tells GDI+ to apply colour management embedded
                                // in the image file. The file must exist, as checked just above.
                                img = Image.FromFile(strImagePath, true);
                                // The template background is drawn only in preview, at three times
                                // the stored width and height. Real prints carry only the text.
                                e.Graphics.DrawImage(img, 0, 0, imgWidth * 3, imgHeight * 3);//绘制物流单大小
                            }
                        }
                    }
                }
                // Copies the current page's row into the fields the switch below reads. curIndex
                // must stay below the row count.
                if (billDetaiDt.Rows.Count > 0)
                {
                    // sendDate holds the time SaveDataToTempDataTable ran, as yyyy-MM-dd HH:mm:ss,
                    // not the order's own date.
                    deliveryTime = this.billDetaiDt.Rows[this.curIndex]["sendDate"].ToString();
                    buyerName = this.billDetaiDt.Rows[this.curIndex]["receiverName"].ToString();
                    buyerAccount = this.billDetaiDt.Rows[this.curIndex]["buyerAccount"].ToString();
                    buyerZip = this.billDetaiDt.Rows[this.curIndex]["receiverZip"].ToString();
                    buyerCity = this.billDetaiDt.Rows[this.curIndex]["receiverCity"].ToString();
                    receiverPhone = this.billDetaiDt.Rows[this.curIndex]["receiverPhone"].ToString();
                    recMobile = billDetaiDt.Rows[this.curIndex]["receiverMobile"].ToString();
                    receiverStreetAddress = billDetaiDt.Rows[this.curIndex]["receiverAddress"].ToString();

                    buyerCustom1 = billDetaiDt.Rows[this.curIndex]["buyerCustom1"].ToString();
                    buyerCustom2 = billDetaiDt.Rows[this.curIndex]["buyerCustom2"].ToString();
                    buyerCustom3 = billDetaiDt.Rows[this.curIndex]["buyerCustom3"].ToString();

                    sellerName = billDetaiDt.Rows[this.curIndex]["senderName"].ToString();
                    sellerZip = billDetaiDt.Rows[this.curIndex]["senderZip"].ToString();
                    sellerPhone = billDetaiDt.Rows[this.curIndex]["senderPhone"].ToString();

                    sellerMobile = billDetaiDt.Rows[this.curIndex]["senderMobile"].ToString();
                    deliveryAddress = billDetaiDt.Rows[this.curIndex]["senderAddress"].ToString();
                    deliveryCity = billDetaiDt.Rows[this.curIndex]["startCity"].ToString();
                    // The signature field is filled with the sender name, so a signature element
                    // prints the same text as the sender element.
                    senderSingner = billDetaiDt.Rows[this.curIndex]["senderName"].ToString();

                    tag = billDetaiDt.Rows[this.curIndex]["tag"].ToString();
                    sellerTag = billDetaiDt.Rows[this.curIndex]["sellerTag"].ToString();
                    buyerTag = billDetaiDt.Rows[this.curIndex]["buyerTag"].ToString();
                    billId = billDetaiDt.Rows[this.curIndex]["billId"].ToString();
                }
            }
            catch (Exception ex)
            {
                // An error here is shown, and drawing continues with whatever values the fields
                // already had from the previous page or from the data lookups.
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
            #region 绘制物流单
            // These flags are locals, so each page starts with no product parts selected. The
            // switch below turns them on for each shown template element.
            string itemProCode = string.Empty; string itemProShortName = string.Empty; string itemProName = string.Empty;
            string itemProSellProperty = string.Empty; string itemProNums = string.Empty;
            int breakNum = 0;

            // One pass per template element, in the row order of dt. Later elements are drawn over
            // earlier ones where they overlap.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each template row must hold "True"/"False" flags, fontColorRGB as "r,g,b",
                // location as "x,y" and labelSize as "w,h". A malformed value throws out of
                // PrintPage, since this loop has no handler around it.
                bool fontBold = Convert.ToBoolean(dt.Rows[i]["fontBold"].ToString());
                string[] chanels = dt.Rows[i]["fontColorRGB"].ToString().Split(',');
                float fontHeight = float.Parse(dt.Rows[i]["fontHeight"].ToString());
                byte fontCharset = Convert.ToByte(dt.Rows[i]["fontCharset"].ToString());
                string fontName = dt.Rows[i]["fontName"].ToString();
                bool fontStrikeout = Convert.ToBoolean(dt.Rows[i]["fontStrikeout"].ToString());
                bool fontUnderLine = Convert.ToBoolean(dt.Rows[i]["fontUnderLine"].ToString());
                bool fontItalic = Convert.ToBoolean(dt.Rows[i]["fontItalic"].ToString());
                bool show = Convert.ToBoolean(dt.Rows[i]["show"].ToString());
                string[] points = dt.Rows[i]["location"].ToString().Split(',');
                string[] size = dt.Rows[i]["labelSize"].ToString().Split(',');
                string content = string.Empty;
                // Bold is the base style, and italic, underline and strikeout are ORed onto it.
                // For example, bold with underline gives Bold | Underline.
                FontStyle fsl = (fontBold == true ? FontStyle.Bold : FontStyle.Regular);
                if (fontItalic)
                {
                    fsl = fsl | FontStyle.Italic;
                }
                if (fontUnderLine)
                {
                    fsl = fsl | FontStyle.Underline;
                }
                if (fontStrikeout)
                {
                    fsl = fsl | FontStyle.Strikeout;
                }
                // fontHeight is in points. The charset byte from the template is passed straight
                // to the Font constructor.
                Font font = new Font(fontName, fontHeight, fsl, GraphicsUnit.Point, fontCharset);
                // Only the first three channels are read, as red, green and blue. The colour is
                // always fully opaque, for example "255,0,0" gives solid red.
                Brush b = new SolidBrush(Color.FromArgb(int.Parse(chanels[0]), int.Parse(chanels[1]), int.Parse(chanels[2])));
                // Convert.ToInt32 rounds the offsets to whole units, with halves going to even
                // (40.5 becomes 40). The offsets are then added to the template position of every
                // element.
                System.Drawing.Point p = new System.Drawing.Point(Convert.ToInt32(points[0]) + Convert.ToInt32(marginLeft), Convert.ToInt32(points[1]) + Convert.ToInt32(marginTop));
                // The offsets move only the position. The label size from the template is used
                // unchanged.
                System.Drawing.Size s = new System.Drawing.Size(int.Parse(size[0]), int.Parse(size[1]));
                // DrawString wraps text inside this rectangle and clips anything that does not
                // fit.
                RectangleF r = new RectangleF(p, s);
                bool hasProContent = false;
                // Names are matched after trimming. A shown element with an unknown name draws an
                // empty string.
                switch (dt.Rows[i]["name"].ToString().Trim())
                {
                    case "发件日期":
                        content = deliveryTime;
                        break;
                    case "发货地址":
                        content = deliveryAddress;
                        break;
                    case "始发城市":
                        content = deliveryCity;
                        break;
                    // sellerShopName is not refreshed from the page row, so it keeps the value set
                    // by the sender lookup or the address dialog.
                    case "发货人公司名称":
                        content = sellerShopName;
                        break;
                    case "发货人手机":
                        content = sellerMobile;
                        break;
                    case "发货人":
                        content = sellerName;
                        break;
                    case "发货人邮编":
                        content = sellerZip;
                        break;
                    case "发货人签名":
                        content = sellerName;
                        break;
                    case "发货人电话":
                        content = sellerPhone;
                        break;
                    case "收货人地址":
                        content = receiverStreetAddress;
                        break;
                    case "收货人手机":
                        content = recMobile;
                        break;
                    case "收货人名称":
                        content = buyerName;
                        break;
                    case "收货人邮编":
                        content = buyerZip;
                        break;
                    case "收货人电话":
                        content = receiverPhone;
                        break;
                    case "买家账号":
                        content = buyerAccount;
                        break;
                    case "收货人城市":
                        content = buyerCity;
                        break;
                    case "卖家自定义1":
                        content = salerCustom1;
                        break;
                    case "卖家自定义2":
                        content = salerCustom2;
                        break;
                    case "卖家自定义3":
                        content = salerCustom3;
                        break;
                    case "买家自定义1":
                        content = buyerCustom1;
                        break;
                    case "买家自定义2":
                        content = buyerCustom2;
                        break;
                    case "买家自定义3":
                        content = buyerCustom3;
                        break;
                    // Direct-print text is the fixed remark text that AfterGetLogisticsTemplate
                    // read from the template.
                    case "直接打印1":
                        content = printOne;
                        break;
                    case "直接打印2":
                        content = printTwo;
                        break;
                    case "直接打印3":
                        content = printThree;
                        break;
                    case "便签":
                        content = tag;
                        break;
                    case "商品信息":
                        // Product elements draw nothing on their own. They only switch on their
                        // part of the product line built in the breakNum block.
                        hasProContent = true;
                        if (!show)
                        {
                            break;
                        }
                        itemProName = "productname";
                        break;
                    case "商品简称":
                        hasProContent = true;
                        if (!show)
                        {
                            break;
                        }
                        itemProShortName = "shortname";
                        break;
                    case "商家编码":
                        hasProContent = true;
                        if (!show)
                        {
                            break;
                        }
                        itemProCode = "code";
                        break;
                    case "数量/总计":
                        hasProContent = true;
                        if (!show)
                        {
                            break;
                        }
                        itemProNums = "num";
                        break;
                    case "销售属性（仅显示值）":
                        hasProContent = true;
                        if (!show)
                        {
                            break;
                        }
                        itemProSellProperty = "productsellproperty";
                        break;
                    case "买家留言":
                        content = buyerTag;
                        break;
                    case "卖家留言":
                        content = sellerTag;
                        break;
                }
                #region 商品信息的特殊绘制处理，打印一定数量的商品信息
                if (!hasProContent)
                {
                    if (show)
                    {
                        e.Graphics.DrawString(content, font, b, r);
                    }
                }
                else
                {
                    // Hidden product elements still count here. They only leave their flag unset,
                    // so their part is left out of each product line.
                    breakNum++;
                }

                // The product block is drawn once, when the fifth product element of the template
                // has been seen, using that element's font, colour and rectangle. A template with
                // fewer than five product elements never prints product lines. After drawing, the
                // counter resets, so a second set of five would draw the block again.
                if (breakNum == 5)
                {
                    int iSumNum = 0;
                    content = "";
                    // With no page rows there is nothing to match the product list against.
                    if (billDetaiDt.Rows.Count <= 0)
                    {
                        // Returning here skips the carrier write-back and the curIndex step.
                        // HasMorePages keeps its default false, so the job ends with this page.
                        return;
                    }
                    //获得选中的订单ID所对应的billId;

                    #region 
                    foreach (string key in this.dicCombineEntList.Keys)
                    {
                        string tagId=string.Empty;
                        if (isCombine)
                        {
                            // This key must be built exactly like the tag in
                            // robPrintCombine_CheckedChanged: account, receiver name and street
                            // address joined by '&'. The row's receiverAddress holds the order's
                            // receiverStreetAddress, so the two match. Changing the separator or
                            // the field order in only one place leaves the page with no products
                            // and no carrier write-back.
                            tagId = this.billDetaiDt.Rows[this.curIndex]["buyerAccount"] + "&" + this.billDetaiDt.Rows[this.curIndex]["receiverName"] + "&" + this.billDetaiDt.Rows[this.curIndex]["receiverAddress"];
                        }
                        else
                        {
                            // In separate mode each group is keyed by the order id string, which
                            // SaveDataToTempDataTable stores in the billId column.
                            tagId = this.billDetaiDt.Rows[this.curIndex]["billId"].ToString();
                        }
                        if (tagId == key)
                        {
                            for (int j = 0; j < dicCombineEntList[key].Count; j++)
                            {
                                // This dto is the loop's product item, not the sender field of the
                                // same name.
                                foreach (LoginsiticsBillProDTO dto in proItems)
                                {
                                    // Products are attached to a page by matching their
                                    // bill_order_id against the order ids of the page's group. One
                                    // merged page can therefore list products from several orders.
                                    if (dicCombineEntList[key][j] == DataConvert.ToInt(dto.billId))
                                    {
                                        if (!string.IsNullOrEmpty(itemProNums))
                                        {
                                            // Parts are joined in this fixed order, whatever the
                                            // template order: count, sale property, code, short
                                            // name, name. For a product with count 2, property Red
                                            // and code A01, with those three shown, the line reads
                                            // "2/Red/A01".
                                            content += dto.proNums + "/";
                                            // DataConvert.ToInt converts the count text for the
                                            // total. A blank count adds whatever DataConvert
                                            // returns for it.
                                            iSumNum += DataConvert.ToInt(dto.proNums);
                                        }
                                        if (!string.IsNullOrEmpty(itemProSellProperty))
                                            content += dto.proSellProperty + "/";
                                        if (!string.IsNullOrEmpty(itemProCode))
                                            content += dto.proCode + "/";
                                        if (!string.IsNullOrEmpty(itemProShortName))
                                            content += dto.proShortName + "/";
                                        if (!string.IsNullOrEmpty(itemProName))
                                            content += dto.proName + "/";

                                        // The trailing slash is trimmed and each product ends its
                                        // own line. For example, "2/Red/" becomes "2/Red" followed
                                        // by a line break.
                                        content = content.TrimEnd('/') + Environment.NewLine;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // The total sums the counts of every listed product on this page, e.g. lines
                    // of 2 and 3 give 5.
                    if (!string.IsNullOrEmpty(itemProNums))
                        content += "总计：" + iSumNum.ToString() + "件";
                    // The block is drawn only if at least one product matched or the total was
                    // added.
                    if (!string.IsNullOrEmpty(content))
                        e.Graphics.DrawString(content, font, b, r);
                    // The counter is reset so that a further five product elements in the same
                    // template would draw the block again.
                    breakNum = 0;
                }

                #endregion
            }
            #endregion
            #region 还原物流信息

            // The carrier of the current template is written to every order of the page's group as
            // each page is rendered. A job stopped part way has already recorded the carrier for
            // the pages before it. Preview never writes.
            if (!isPreview)
            {
                foreach (string key in this.dicCombineEntList.Keys)
                {
                    string tagId = string.Empty;
                    if (isCombine)
                    {
                        // The key is rebuilt exactly as in the product block above, so a page that
                        // found its products also finds the same group here.
                        tagId = this.billDetaiDt.Rows[this.curIndex]["buyerAccount"] + "&" + this.billDetaiDt.Rows[this.curIndex]["receiverName"] + "&" + this.billDetaiDt.Rows[this.curIndex]["receiverAddress"];
                    }
                    else
                    {
                        tagId = this.billDetaiDt.Rows[this.curIndex]["billId"].ToString();
                    }
                    if (tagId == key)
                    {
                        for (int j = 0; j < dicCombineEntList[key].Count; j++)
                        {
                            // Only the order id and the three carrier fields are set on each DTO
                            // sent to the controller.
                            LogisiticsBillDetailDTO dto = new LogisiticsBillDetailDTO();
                            dto.id = dicCombineEntList[key][j];
                            dto.shipCompanyId = shipCompanyId;
                            dto.shipCompanyName = shipCompanyName;
                            dto.shipCompanyURL = shipCompanyURL;
                            Exception ex = null;
                            // The controller is called once per order in the group. For example, a
                            // merged page of three orders makes three calls.
                            this.controller.OnEditLogisticsDetail(dto, ref ex);
                            this.AfterEditLogisticsDetail(ex);
                        }
                    }
                }
            }
            #endregion
            // Preview gives one page per row of billDetaiDt, and printing gives one page per
            // group. The two counts agree when every group yielded exactly one row.
            curIndex++;
            #region 打印预览
            if (this.isPreview)
            {
                if (curIndex >= this.billDetaiDt.Rows.Count)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            else
            {
                // A real print stops after one page per group, counted against dicCombineEntList.
                if (curIndex >= this.dicCombineEntList.Count)
                {
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            #endregion
        }
        /// <summary>
        /// 打印结束事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Preview also runs through BeginPrint, PrintPage and EndPrint. Only a real print
            // closes the dialog.
            if (!isPreview)
            {
                // Closing here ends the dialog once the job has been spooled. The orders were
                // already marked printed before it started.
                this.Close();
            }
        }
        /// <summary>
        /// 设置打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            // The dialog opens with its own default settings, not pDoc's. Only OK copies the
            // chosen settings to pDoc.
            PrintDialog pdg = new PrintDialog();
            DialogResult r = pdg.ShowDialog();
            if (r == DialogResult.OK)
            {
                pDoc.PrinterSettings = pdg.PrinterSettings;
                //显示打印机
                txtPrinter.Text = pdg.PrinterSettings.PrinterName;
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Checked first, so an invalid printer stops before the sender check, the settings
            // save and the data rebuild.
            if (!pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // A sender is required except when sysId is Fenxiao.
            if (sysId != (int)SysInfoEnum.Fenxiao && string.IsNullOrEmpty(tbBatchPost.Text))
            {
                MessageBox.Show("发货人信息不能为空，请选择发货人信息", "错误提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Settings are saved before printing, so they are kept even if the job then fails.
            this.SaveDataToUserConfig();
            // Must precede beginPrintingPage, because PrintPage reads the billDetaiDt and proItems
            // built here. Exceptions inside it are shown but not rethrown, so printing still goes
            // ahead with whatever rows were built.
            this.SaveDataToTempDataTable();


            // beginPrintingPage then checks for template elements, marks the orders printed and
            // starts the job.
            this.beginPrintingPage();
        }
        /// <summary>
        /// 保存用户配置
        /// </summary>
        private void SaveDataToUserConfig()
        {
            // One helper instance carries the transaction that all six setting writes share.
            IDbHelper db = DbHelperFactory.GetDbHelper();
            try
            {
                // All six settings are written in one transaction, so either all of them are
                // stored or none.
                db.BeginTransaction();
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "Printer", this.txtPrinter.Text.Trim());
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "LeftOffSet", this.txtRightOffset.Text.Trim());
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "TopOffSet", this.txtDownOffset.Text.Trim());
                // Stored as bool text, which the load handler reads back with
                // DataConvert.ToBoolean.
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "MergePrint", this.robPrintCombine.Checked.ToString());
                // Horizontal or Vertical. The load handler treats anything other than horizontal
                // as portrait.
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "Direction", this.robTransverse.Checked ? "Horizontal" : "Vertical");
                // SelectedValue is null when no template is selected, so ToString throws. The
                // catch then rolls back all six settings together, and printing continues.
                UserConfig.SetUserConfig(db, "NetShopClient", "ExpressPrint", "Template", this.cobTmpList.SelectedValue.ToString());
                db.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes all six settings. The error is shown but not rethrown, so
                // the caller goes on to print.
                db.Rollback();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // The flag is set before the checks, so it stays true after a refused preview.
            // beginPrintingPage clears it again before printing.
            this.isPreview = true;
            if (sysId != (int)SysInfoEnum.Fenxiao && string.IsNullOrEmpty(tbBatchPost.Text))
            {
                MessageBox.Show("发货人信息不能为空，请选择发货人信息", "错误提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!pDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("无效的打印机，请重新选择打印机", "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Here the temp table is built before the template check, while printing checks the
            // template first. Both must happen before pDoc renders, because PrintPage reads
            // billDetaiDt and proItems.
            this.SaveDataToTempDataTable();
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("系统中不存在该快递公司的模板信息", "错误提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Rendering starts from the first row. BeginPrint does not reset curIndex, so it is
            // reset here.
            curIndex = 0;
            int rowsCount = this.billDetaiDt.Rows.Count;
            // The preview form receives the shared document and the page row count. The document's
            // handlers do the actual rendering.
            LogisticsBillPrintPreviewForm form = new LogisticsBillPrintPreviewForm(this.pDoc, rowsCount);
            form.WindowState = FormWindowState.Maximized;
            // Modal, so this form waits until the preview closes. A later real print resets
            // isPreview to false.
            form.ShowDialog(this);
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without printing leaves the orders unmarked and the carrier unchanged.
            this.Close();
        }
        /// <summary>
        /// 右偏移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRightOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A leading zero is refused when the box is empty or fully selected. Other keys pass
            // only as digits or backspace (code 8).
            if (string.IsNullOrEmpty(txtRightOffset.Text.Trim()) || (txtRightOffset.SelectedText == txtRightOffset.Text))
            {
                // With the text empty or fully selected, a typed 0 would become the first digit,
                // so that key is dropped.
                if (e.KeyChar == '0')
                {
                    e.Handled = true;
                    return;
                }
            }
            // Setting Handled stops the key from reaching the box. A one-character key text
            // matches the pattern only if it is 0 to 9.
            if (!Regex.Match(e.KeyChar.ToString(), "^[0-9]*$").Success && e.KeyChar != (char)8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 下偏移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDownOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the right offset: no leading zero, and only digits or backspace.
            if (string.IsNullOrEmpty(txtDownOffset.Text.Trim()) || (txtDownOffset.SelectedText == txtDownOffset.Text))
            {
                if (e.KeyChar == '0')
                {
                    e.Handled = true;
                    return;
                }
            }
            // Handled drops every key that is neither a 0 to 9 digit nor backspace.
            if (!Regex.Match(e.KeyChar.ToString(), "^[0-9]*$").Success && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// One group per order, keyed by its id string. Dictionary.Add throws on a repeated key, so
        /// orderID must hold no duplicate ids.
        /// </summary>
        private void robPrintSeparate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robPrintSeparate.Checked)
            {
                this.dicCombineEntList = new Dictionary<string, List<int>>();
                // The merge hint label is hidden, since grouping rules do not apply in separate
                // mode.
                this.lblMsg.Visible = false;
                this.isCombine = false;
                // orderID is filled in OrdersPrintForm_Load before the radio buttons are checked
                // there, and that check is what first raises this handler.
                for (int i = 0; i < orderID.Length; i++)
                {
                    List<int> id = new List<int>();
                    id.Add(DataConvert.ToInt(orderID[i]));
                    // The key is the order id exactly as split from orderIds.
                    // SaveDataToTempDataTable stores the same text in billId, so PrintPage can
                    // find the group.
                    dicCombineEntList.Add(orderID[i].ToString(), id);
                }
                // The label shows the page count, for example three orders give a count of 3.
                this.robPrintSeparate.Text = "分开打印 " + dicCombineEntList.Count + " 单";
                this.robPrintCombine.Text = "合并打印";
                this.actualBills = dicCombineEntList.Count;
                this.combinedBills = dicCombineEntList.Count;
            }
        }

        /// <summary>
        /// Groups orders for merged printing. An order starts a new group when its
        /// account&amp;name&amp;street tag is not yet a key. The other members of that group are
        /// then the orders with the same tag. Orders
        /// whose tag already exists add no group, and orders missing from bill_order are skipped.
        /// </summary>
        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.robPrintCombine.Checked)
            {
                this.dicCombineEntList = new Dictionary<string, List<int>>();
                this.lblMsg.Visible = true;
                this.isCombine = true;
                for (int i = 0; i < orderID.Length; i++)
                {
                    // Orders are read again from bill_order each time merged mode is selected, so
                    // the grouping reflects the stored data at that moment.
                    Entity ent = new Entity("bill_order").FindByKey(orderID[i]);
                    if (ent == null)
                    {
                        continue;
                    }
                    // Example: account a, receiver b and street c give the key "a&b&c". Orders
                    // with all three equal share one page.
                    string tag = ent.GetString("buyerAccount") + "&" + ent.GetString("receivername") + "&" + ent.GetString("receiverStreetAddress");
                    if (!dicCombineEntList.ContainsKey(tag))
                    {
                        List<int> id = new List<int>();
                        id.Add(DataConvert.ToInt(orderID[i]));
                        for (int j = 0; j < orderID.Length; j++)
                        {
                            Entity ent1 = new Entity("bill_order").FindByKey(orderID[j]);
                            if (ent1 == null)
                            {
                                continue;
                            }
                            // Ids are compared as strings to keep the order itself out of its own
                            // group.
                            if (orderID[i].ToString() != orderID[j].ToString())
                            {
                                string tag1 = ent1.GetString("buyerAccount") + "&" + ent1.GetString("receivername") + "&" + ent1.GetString("receiverStreetAddress");
                                if (tag == tag1)
                                {
                                    // Members are added by the entity's own id, while the first
                                    // member is the parsed orderID text.
                                    id.Add(ent1.GetInt("id"));
                                }
                            }
                        }
                        // The first order with a given key fixes the group's member order. Its id
                        // comes first and becomes the page's data source in
                        // SaveDataToTempDataTable.
                        dicCombineEntList.Add(tag, id);
                    }
                }
                this.robPrintCombine.Text = "合并后打印 " + dicCombineEntList.Count + " 单";
                this.robPrintSeparate.Text = "分开打印";
                // The count of distinct keys becomes the page count for a real print. For example,
                // orders with keys x, x and y give 2.
                this.actualBills = dicCombineEntList.Count;
                this.combinedBills = dicCombineEntList.Count;
            }
        }

        private void txtLgstNum_TextChanged(object sender, EventArgs e)
        {

        }

        private void cobRude_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 物流公司发生变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTmpList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting DataSource in AfterLoadTmp raises this event before loadComplete becomes
            // true, so the first binding does not query. The load handler fetches the template
            // itself afterwards.
            if (this.loadComplete)
            {
                DataSet ds = null;
                Exception ex = null;
                // The template is fetched by the combo box's display text, not by its value.
                this.controller.OnGetLogisticsTemplate(this.cobTmpList.Text, ref ds, ref ex);
                AfterGetLogisticsTemplate(ds, ex);
            }
        }
        /// <summary>
        /// 选择地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            // The address dialog needs numeric ids: a missing address id becomes "0", and shopId
            // must already be set by BindGrid.
            if (this.deliveryAddressId == null)
            {
                this.deliveryAddressId = "0";
            }
            string sysIdStr = sysId.ToString();
            // The dialog receives the address id, the shop id and the system type as text. Both
            // ids must parse as int.
            EditDeliveryAddressFrom form = new EditDeliveryAddressFrom(int.Parse(this.deliveryAddressId), int.Parse(shopId), sysIdStr);
            // Only the OK path writes the sender to the orders. Cancelling still shows any
            // DeliveryAddressDTO left in the dialog's Tag, but takes Contact as the name and
            // stores nothing.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns its result through Tag. A null or non-DeliveryAddressDTO Tag
                // clears the summary, which blocks printing and preview for non-Fenxiao systems.
                dto = form.Tag as DeliveryAddressDTO;
                form.Close();
                if (dto == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                // The OK path takes DeliveryName as the sender name and keeps the chosen address
                // id for later dialogs.
                this.sellerName = dto.DeliveryName;
                this.deliveryAddress = dto.StreetAddress;
                this.sellerZip = dto.Zip;
                this.sellerPhone = dto.Telephone;
                this.sellerMobile = dto.Mobile;
                this.sellerShopName = dto.CompanyName;
                salerCustom1 = dto.Custom1;
                salerCustom2 = dto.Custom2;
                salerCustom3 = dto.Custom3;
                // The area text goes into deliveryCity, which prints as the starting city and
                // appears as the area in the summary.
                this.deliveryCity = dto.Address;
                this.deliveryAddressId = DataConvert.ToString(dto.ID);
                tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                                   "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                                   "详细地址：" + deliveryAddress;
                LogisiticsBillDetailDTO dtoDetail = new LogisiticsBillDetailDTO();
                // Stored sender text has the form "<area> <street>,<zip>,<name>,<phone>,<mobile>".
                string senderAddress = dto.Address + " " + dto.StreetAddress + "," + sellerZip + "," + sellerName + "," + sellerPhone + "," + sellerMobile;
                dtoDetail.senderAddress = senderAddress;
                // The same DTO instance is reused for every order, with only its id changed before
                // each call.
                dtoDetail.deliveryAddressId = DataConvert.ToInt(dto.ID);
                //添加打印地址
                foreach (string id in orderID)
                {
                    // Every selected order gets the same sender text and address id.
                    dtoDetail.id = DataConvert.ToInt(id);
                    Exception ex = null;
                    // Each order gets its own call, and its own exception variable, which is not
                    // read afterwards.
                    controller.OnEditLogisticsDetail(dtoDetail, ref ex);
                }
            }
            else
            {
                dto = form.Tag as DeliveryAddressDTO;
                form.Close();
                if (dto == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.sellerName = dto.Contact;
                this.deliveryAddress = dto.StreetAddress;
                this.sellerZip = dto.Zip;
                this.sellerPhone = dto.Telephone;
                this.sellerMobile = dto.Mobile;
                this.sellerShopName = dto.CompanyName;
                salerCustom1 = dto.Custom1;
                salerCustom2 = dto.Custom2;
                salerCustom3 = dto.Custom3;
                this.deliveryCity = dto.Address;
                this.deliveryAddressId = DataConvert.ToString(dto.ID);
                // The area text is assigned twice with the same value.
                this.deliveryCity = dto.Address;
                tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                                   "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                                   "详细地址：" + deliveryAddress;
            }
        }

        /// <summary>
        /// 模板管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton1_Click(object sender, EventArgs e)
        {
            string logDeliveryCode = string.Empty;
            if (cobTmpList.SelectedIndex >= 0)
            {
                // The selected value is read before the management dialog opens, because rebinding
                // the list afterwards replaces the selection.
                string tempValue = cobTmpList.SelectedValue.ToString();
                // The dialog is modal and receives the current display text. The list is refreshed
                // only after it closes.
                new NetShop.OrderCommon.LogisticsTemplateForm2(cobTmpList.Text).ShowDialog();
                List<LogisticsTemplateDTO> lgstTmpDTO = new List<LogisticsTemplateDTO>();
                Exception ex = null;
                // The template list is reloaded after the management dialog closes, and the
                // previous selection is restored by LogisticsId. If that template is gone, the
                // first one is selected. Rebinding raises SelectedIndexChanged, which reloads the
                // template elements.
                this.controller.OnGetLgstTmpDTO(ref lgstTmpDTO, ref ex);
                cobTmpList.DataSource = lgstTmpDTO;
                cobTmpList.DisplayMember = "LogisticsCode";
                cobTmpList.ValueMember = "LogisticsId";
                if (lgstTmpDTO != null && lgstTmpDTO.Count > 0)
                {
                    // Index 0 is selected first, then moved to the entry whose LogisticsId equals
                    // the saved value, if one exists.
                    cobTmpList.SelectedIndex = 0;
                    for (int j = 0; j < cobTmpList.Items.Count; j++)
                    {
                        LogisticsTemplateDTO dto = cobTmpList.Items[j] as LogisticsTemplateDTO;
                        // The saved value is converted with DataConvert.ToInt and compared with
                        // each entry's LogisticsId.
                        if (dto.LogisticsId == DataConvert.ToInt(tempValue))
                        {
                            cobTmpList.SelectedIndex = j;
                            break;
                        }
                    }
                    if (cobTmpList.SelectedIndex < 0 && cobTmpList.Items.Count > 0)
                    {
                        cobTmpList.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Without a selected template there is nothing to pass to the management dialog.
                MessageBox.Show("请先选择快递单模版");
            }

        }



        #region 响应DTO事件
        /// <summary>
        /// 绑定对应的物流方式数据
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="ex"></param>
        public void AfterBindData(Entity ent, Exception ex)
        {
            // On failure the dialog closes rather than showing empty bill data.
            if (ex != null)
            {
                // The message includes the exception text. The return after Close keeps empty data
                // from being bound.
                MessageBox.Show("获取快递单信息出错" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            // On success the stored bill fills the shared fields and selects its carrier's
            // template.
            this.BindLogisticsBillDetail(ent);

        }
        /// <summary>
        /// 加载模板快递单模板数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ex"></param>
        public void AfterGetLogisticsTemplate(DataSet ds, Exception ex)
        {
            // Expects table 0 with the template header in its first row and table 1 with one row
            // per printable element.
            if (ex == null)
            {
                // A DataSet with no tables leaves the previous template, elements and image path
                // in place.
                if (ds.Tables.Count != 0)
                {
                    // The stored background path is appended to the application directory by plain
                    // string concatenation.
                    strImagePath = AppConfig.CurrentDomainDirectory + ds.Tables[0].Rows[0]["backgroundImage"].ToString();
                    // int.Parse throws on a blank or non-numeric width, height, id or carrier id.
                    // Nothing in this method catches it.
                    imgWidth = int.Parse(ds.Tables[0].Rows[0]["width"].ToString());
                    imgHeight = int.Parse(ds.Tables[0].Rows[0]["height"].ToString());
                    tmpId = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                    shipCompanyId = int.Parse(ds.Tables[0].Rows[0]["shipCompanyId"].ToString());
                    shipCompanyName = ds.Tables[0].Rows[0]["companyName"].ToString();
                    shipCompanyURL = ds.Tables[0].Rows[0]["url"].ToString();
                    // dt is replaced by the template's element table, which printing, preview and
                    // PrintPage read from then on.
                    dt = ds.Tables[1];

                    // The three direct-print fields take fixed text from the element's remark
                    // column, not from order data.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // These names are compared exactly, without the Trim that PrintPage
                        // applies when it matches element names.
                        if (dt.Rows[i]["name"].ToString() == "直接打印1")
                        {
                            this.printOne = dt.Rows[i]["remark"].ToString();
                        }
                        else if (dt.Rows[i]["name"].ToString() == "直接打印2")
                        {
                            this.printTwo = dt.Rows[i]["remark"].ToString();
                        }
                        else if (dt.Rows[i]["name"].ToString() == "直接打印3")
                        {
                            this.printThree = dt.Rows[i]["remark"].ToString();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("获取模板信息时出错，" + ex.Message, "错误提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 加载快递公司
        /// </summary>
        /// <param name="lgstTmpDTO"></param>
        /// <param name="ex"></param>
        public void AfterLoadTmp(List<LogisticsTemplateDTO> lgstTmpDTO, Exception ex)
        {
            if (ex == null)
            {
                // Setting DataSource selects the first entry and raises SelectedIndexChanged while
                // loadComplete is still false.
                cobTmpList.DataSource = lgstTmpDTO;
                cobTmpList.DisplayMember = "logisticsCode";
                cobTmpList.ValueMember = "LogisticsId";
                // Set after the DataSource binding so that the binding's own SelectedIndexChanged
                // does not load a template. Later changes do load one.
                loadComplete = true;
                Entity shipTemplate = null;
                // cobTmpListNo comes from the four-argument constructor. When it is set, a
                // template whose code contains it is preselected.
                if (!string.IsNullOrEmpty(cobTmpListNo))
                {
                    // The carrier is looked up by a name equal to cobTmpListNo, and then its first
                    // template is fetched by carrier id.
                    Entity ent = new Entity("sys_shipCompany").GetFirstByWhere("name={0} ", new object[] { cobTmpListNo });
                    if (ent != null)
                    {
                        int shipCompanyId = ent.GetInt("id");
                        shipTemplate = new Entity("sys_shipTemplate").GetFirstByWhere("shipCompanyId={0}", new object[] { shipCompanyId });
                    }
                }
                if (!string.IsNullOrEmpty(cobTmpListNo))
                {
                    for (int i = 0; i < lgstTmpDTO.Count; ++i)
                    {
                        // If the carrier template was found, only the first entry is tested before
                        // the Text fallback returns. Otherwise every entry is tested for the code.
                        if (lgstTmpDTO[i].LogisticsCode.Contains(cobTmpListNo))
                        {
                            this.cobTmpList.SelectedIndex = i;
                            return;
                        }
                        else if (shipTemplate != null)
                        {
                            // The text is set to the carrier name from the template record, and
                            // the method returns without the index fallback below.
                            this.cobTmpList.Text = shipTemplate.GetString("shipCompanyName");
                            return;
                        }
                    }
                }
                // Falls back to the first template when none was selected.
                if (cobTmpList.Items.Count > 0 && cobTmpList.SelectedIndex < 0)
                {
                    this.cobTmpList.SelectedIndex = 0;
                }
            }
            else
            {
                MessageBox.Show("绑定快递公司时出错，" + ex.Message, "错误提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Without a template list nothing can be printed, so the dialog closes.
                this.Close();
            }
        }

        public void AfterEditLogisticsDetail(Exception ex)
        {
        }

        /// <summary>
        /// Rows flagged isDefault overwrite the sender fields, so with several defaults the last
        /// one wins. The first row is used only when name, address and city are all still empty,
        /// and then it only fills the fields that are empty.
        /// </summary>
        public void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            this.GetdtAddress = dtAddress;
            if (ex == null)
            {
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    foreach (DataRow row in dtAddress.Rows)
                    {

                        // DataConvert.ToBoolean reads the isDefault column, so a missing or empty
                        // value depends on how DataConvert converts it.
                        bool isDefault = DataConvert.ToBoolean(row["isDefault"]);
                        if (isDefault)
                        {
                            this.sellerName = row["deliveryName"].ToString();
                            this.deliveryAddress = row["streetAddress"].ToString();
                            this.sellerZip = row["zip"].ToString();
                            this.sellerPhone = row["telephone"].ToString();
                            this.sellerMobile = row["mobile"].ToString();
                            this.sellerShopName = row["companyName"].ToString();
                            salerCustom1 = DataConvert.ToString(row["custom1"]);
                            salerCustom2 = DataConvert.ToString(row["custom2"]);
                            salerCustom3 = DataConvert.ToString(row["custom3"]);
                            // The p, c and d columns are joined with two spaces between each, e.g.
                            // "A  B  C".
                            this.deliveryCity = row["p"].ToString() + "  " + row["c"].ToString() + "  " + row["d"].ToString();
                        }
                    }
                    if (string.IsNullOrEmpty(this.sellerName) && string.IsNullOrEmpty(this.deliveryAddress) &&
                        string.IsNullOrEmpty(this.deliveryCity))
                    {
                        DataRow row = dtAddress.Rows[0];
                        if (string.IsNullOrEmpty(this.sellerName))
                            this.sellerName = row["deliveryName"].ToString();
                        if (string.IsNullOrEmpty(this.deliveryAddress))
                            this.deliveryAddress = row["streetAddress"].ToString();
                        if (string.IsNullOrEmpty(this.sellerZip))
                            this.sellerZip = row["zip"].ToString();
                        if (string.IsNullOrEmpty(this.sellerPhone))
                            this.sellerPhone = row["telephone"].ToString();
                        if (string.IsNullOrEmpty(this.sellerMobile))
                            this.sellerMobile = row["mobile"].ToString();
                        if (string.IsNullOrEmpty(this.sellerShopName))
                            this.sellerShopName = row["companyName"].ToString();
                        if (string.IsNullOrEmpty(this.deliveryCity))
                            this.deliveryCity = row["p"].ToString() + "  " + row["c"].ToString() + "  " + row["d"].ToString();
                        if (string.IsNullOrEmpty(salerCustom1))
                            salerCustom1 = DataConvert.ToString(row["custom1"]);
                        if (string.IsNullOrEmpty(salerCustom2))
                            salerCustom2 = DataConvert.ToString(row["custom2"]);
                        if (string.IsNullOrEmpty(salerCustom3))
                            salerCustom3 = DataConvert.ToString(row["custom3"]);
                    }
                    // This summary text is what the print and preview buttons test for a chosen
                    // sender.
                    tbBatchPost.Text = "姓名：" + sellerName + "        所在地区：" + deliveryCity + "\r\n" +
                                   "电话：" + sellerPhone + "        手机：" + sellerMobile + "      邮编：" + sellerZip + "\r\n" +
                                   "详细地址：" + deliveryAddress;

                }
                else
                {
                    // No address rows leave the summary empty, so printing and preview require a
                    // sender unless sysId is Fenxiao.
                    tbBatchPost.Text = "";
                }
            }
            else
            {
                // The error detail is not shown, and the sender fields keep their earlier values.
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        private void robTransverse_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that becomes checked updates the flag. The unchecking event of the
            // other button does nothing.
            if (this.robTransverse.Checked) isTransverse = true;
        }

        private void robLongitudinal_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule: only this button becoming checked switches to portrait.
            if (this.robLongitudinal.Checked) isTransverse = false;
        }

        private void txtDownOffset_MouseUp(object sender, MouseEventArgs e)
        {
            // Selecting all on click lets the next digit replace the value, and the KeyPress
            // filter then refuses a leading 0.
            this.txtDownOffset.SelectAll();
        }

        private void txtRightOffset_MouseUp(object sender, MouseEventArgs e)
        {
            // Same select-all behaviour as the down offset box.
            this.txtRightOffset.SelectAll();
        }
    }
}
