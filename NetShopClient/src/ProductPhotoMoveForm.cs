/*
 * Runs a dialog that moves the images in product descriptions into an image space the user picks,
 * one product per grid row. The list constructor wires a ProductPhotoMoveController to two
 * BackgroundWorkers. Load runs the controller's Init behind a modal wait box, and a successful
 * PhotoMoveInited fills the grid. StartMove, or the per-row retry link, locks the controls and
 * runs MovePhoto on bgMoveWork. The controller's MessageSend updates one row per positive itemId
 * and closes the run when itemId is 0. The form and the controller share one List<int> of product
 * ids, which remove, retry and rerun edit in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShop.Client;

namespace NetShop.Client
{
    /// <summary>
    /// Dialog that shows the products to process, lets the user pick a target image space and
    /// category, and reports per-product progress and failure reasons. Build it with the
    /// (List&lt;int&gt;, int) constructor: the parameterless one creates no controller and no
    /// workers, and hooks no Load handler.
    /// </summary>
    public class ProductPhotoMoveForm : BaseDialog
    {
        /// <summary>
        /// The values are not contiguous (there is no 2). None has no icon: GetImageByState returns
        /// null for it.
        /// </summary>
        public enum MovePhoteState
        {
            None = -1,
            Wait = 0,
            Loading = 1,
            Finish = 3,
            Fail = 4
        }

        private System.ComponentModel.IContainer components = null;
        private MyLabel lblMoveInfo;
        private MyButton btnMove;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tslblMoveInfo;
        private Button btnClose;
        private MyLinkLabel lnkEnlargeSpace;
        private MyDataGridViewWithCheckBox dgvMovePhotoList;
        private MyGroupBox myGroupBox1;
        private MyLabel myLabel1;
        private DataGridViewImageColumn state;
        private DataGridViewTextBoxColumn proid;
        private DataGridViewLinkColumn delete;
        private DataGridViewLinkColumn edit;
        private DataGridViewLinkColumn reset;
        private DataGridViewTextBoxColumn productName;
        private DataGridViewTextBoxColumn failCause;
        private MyLabel lblMoveFinish;
        private MyProgressBar myProgressBar1;
        private ListBox listBox1;
        private MyLabel lblInfo;
        private UploadImageSpaceUCL uploadImageSpaceUCL1;
        private CheckBox checkBox1;
        private CheckBox chkPic;

        /// <summary>
        /// Set when initialisation reports an error. StartMove checks it and returns at once while
        /// it is true.
        /// </summary>
        private bool initError = false;
        /// <summary>
        /// Base text that timer_Tick redraws into lblInfo, followed by a growing run of '&gt;'
        /// characters.
        /// </summary>
        private String progessInfo = "正在进行图片搬家，可能需要花费较长时间，请耐心等候";
        /// <summary>
        /// Product ids to process. The controller holds this same instance, so the remove, retry
        /// and rerun paths change what the next move processes.
        /// </summary>
        List<int> list;
        private ProductPhotoMoveController controller;
        /// <summary>
        /// Runs controller.MovePhoto off the UI thread. Only one run may be active, because
        /// RunWorkerAsync on a busy worker throws.
        /// </summary>
        BackgroundWorker bgMoveWork;
        /// <summary>
        /// Runs controller.Init once, from PhotoMoveForm_Load.
        /// </summary>
        BackgroundWorker bgInitWork;
        /// <summary>
        /// Timer from System.Windows.Forms, so Tick runs on the UI thread and timer_Tick can set
        /// lblInfo directly. StartMove turns it on and SetMoveFinishFact turns it off.
        /// </summary>
        private Timer timer;
        private int shopId;

        /// <summary>
        /// Latest message received for each product id that has a grid row. The form writes it and
        /// never reads it back.
        /// </summary>
        public Dictionary<int, String> dicMovePrdInfo = new Dictionary<int, string>();

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and the container
        /// exists, then lets the base dialog release the rest.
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
        /// Builds the controls and grid layout. The grid columns' Name values ("state", "proid",
        /// "reset", "failCause", "productName", "delete", "edit") are the string keys used to read
        /// and write cells elsewhere. Renaming one breaks those lookups at run time.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.lblMoveInfo = new MyLabel();
            this.btnMove = new MyButton();
            this.statusStrip1 = new StatusStrip();
            this.tslblMoveInfo = new ToolStripStatusLabel();
            this.btnClose = new Button();
            this.lnkEnlargeSpace = new MyLinkLabel();
            this.dgvMovePhotoList = new MyDataGridViewWithCheckBox();
            this.state = new DataGridViewImageColumn();
            this.proid = new DataGridViewTextBoxColumn();
            this.delete = new DataGridViewLinkColumn();
            this.edit = new DataGridViewLinkColumn();
            this.reset = new DataGridViewLinkColumn();
            this.productName = new DataGridViewTextBoxColumn();
            this.failCause = new DataGridViewTextBoxColumn();
            this.myGroupBox1 = new MyGroupBox();
            this.chkPic = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.uploadImageSpaceUCL1 = new UploadImageSpaceUCL();
            this.myLabel1 = new MyLabel();
            this.lblMoveFinish = new MyLabel();
            this.myProgressBar1 = new MyProgressBar();
            this.listBox1 = new ListBox();
            this.lblInfo = new MyLabel();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMovePhotoList)).BeginInit();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // lblMoveInfo
            this.lblMoveInfo.AutoSize = true;
            this.lblMoveInfo.Location = new Point(20, 108);
            this.lblMoveInfo.Name = "lblMoveInfo";
            this.lblMoveInfo.ShowSuffix = false;
            this.lblMoveInfo.Size = new Size(11, 12);
            this.lblMoveInfo.SuffixColor = Color.Red;
            this.lblMoveInfo.SuffixText = "";
            this.lblMoveInfo.TabIndex = 0;
            this.lblMoveInfo.Text = ".";
            // btnMove
            this.btnMove.Location = new Point(583, 411);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new Size(75, 23);
            this.btnMove.TabIndex = 4;
            this.btnMove.Text = "立即搬家";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new EventHandler(this.btnMove_Click);
            // statusStrip1
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tslblMoveInfo });
            this.statusStrip1.Location = new Point(0, 435);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(754, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // tslblMoveInfo
            this.tslblMoveInfo.Name = "tslblMoveInfo";
            this.tslblMoveInfo.Size = new Size(115, 17);
            this.tslblMoveInfo.Text = "欢迎使用图片搬家...";
            // btnClose
            this.btnClose.Location = new Point(664, 409);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // lnkEnlargeSpace
            this.lnkEnlargeSpace.AutoSize = true;
            this.lnkEnlargeSpace.Location = new Point(472, 108);
            this.lnkEnlargeSpace.Name = "lnkEnlargeSpace";
            this.lnkEnlargeSpace.Size = new Size(101, 12);
            this.lnkEnlargeSpace.TabIndex = 1;
            this.lnkEnlargeSpace.TabStop = true;
            this.lnkEnlargeSpace.Text = "马上升级空间容量";
            this.lnkEnlargeSpace.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkEnlargeSpace_LinkClicked);
            // dgvMovePhotoList
            this.dgvMovePhotoList.AllowUserToAddRows = false;
            this.dgvMovePhotoList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            this.dgvMovePhotoList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMovePhotoList.BackgroundColor = SystemColors.Window;
            this.dgvMovePhotoList.BorderStyle = BorderStyle.Fixed3D;
            this.dgvMovePhotoList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvMovePhotoList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMovePhotoList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovePhotoList.Columns.AddRange(new DataGridViewColumn[] {
                this.state,
                this.proid,
                this.delete,
                this.edit,
                this.reset,
                this.productName,
                this.failCause});
            this.dgvMovePhotoList.Location = new Point(12, 12);
            this.dgvMovePhotoList.Name = "dgvMovePhotoList";
            this.dgvMovePhotoList.ReadOnly = true;
            this.dgvMovePhotoList.RowHeadersWidth = 65;
            this.dgvMovePhotoList.RowTemplate.Height = 18;
            this.dgvMovePhotoList.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvMovePhotoList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovePhotoList.Size = new Size(727, 212);
            this.dgvMovePhotoList.TabIndex = 7;
            this.dgvMovePhotoList.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvMovePhotoList_CellMouseDown);
            // state
            this.state.HeaderText = "";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Resizable = DataGridViewTriState.True;
            this.state.SortMode = DataGridViewColumnSortMode.Automatic;
            this.state.Width = 50;
            // proid
            this.proid.HeaderText = "proid";
            this.proid.Name = "proid";
            this.proid.ReadOnly = true;
            this.proid.Visible = false;
            // delete
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.delete.DefaultCellStyle = dataGridViewCellStyle3;
            this.delete.HeaderText = "移除";
            this.delete.Name = "delete";
            this.delete.ReadOnly = true;
            this.delete.Resizable = DataGridViewTriState.True;
            this.delete.SortMode = DataGridViewColumnSortMode.Automatic;
            this.delete.Width = 50;
            // edit
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.edit.DefaultCellStyle = dataGridViewCellStyle4;
            this.edit.HeaderText = "编辑";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Resizable = DataGridViewTriState.True;
            this.edit.SortMode = DataGridViewColumnSortMode.Automatic;
            this.edit.Width = 50;
            // reset
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.reset.DefaultCellStyle = dataGridViewCellStyle5;
            this.reset.HeaderText = "重新搬家";
            this.reset.Name = "reset";
            this.reset.ReadOnly = true;
            this.reset.Resizable = DataGridViewTriState.True;
            this.reset.SortMode = DataGridViewColumnSortMode.Automatic;
            this.reset.Width = 80;
            // productName
            this.productName.HeaderText = "商品名称";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.Width = 300;
            // failCause
            this.failCause.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.failCause.HeaderText = "图片搬家失败原因";
            this.failCause.Name = "failCause";
            this.failCause.ReadOnly = true;
            // myGroupBox1
            this.myGroupBox1.Controls.Add(this.chkPic);
            this.myGroupBox1.Controls.Add(this.checkBox1);
            this.myGroupBox1.Controls.Add(this.uploadImageSpaceUCL1);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Controls.Add(this.lnkEnlargeSpace);
            this.myGroupBox1.Controls.Add(this.lblMoveInfo);
            this.myGroupBox1.Location = new Point(12, 230);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new Size(727, 129);
            this.myGroupBox1.TabIndex = 8;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "商品图片管理";
            // chkPic
            this.chkPic.AutoSize = true;
            this.chkPic.Checked = true;
            this.chkPic.CheckState = CheckState.Checked;
            this.chkPic.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.chkPic.ForeColor = Color.Blue;
            this.chkPic.Location = new Point(293, 50);
            this.chkPic.Name = "chkPic";
            this.chkPic.Size = new Size(154, 16);
            this.chkPic.TabIndex = 8;
            this.chkPic.Text = "搬新浪微博转义的图片";
            this.chkPic.UseVisualStyleBackColor = true;
            this.chkPic.CheckedChanged += new EventHandler(this.chkPic_CheckedChanged);
            // checkBox1
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = Color.Blue;
            this.checkBox1.Location = new Point(248, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(232, 16);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "搬家完成后自动清理搬家失败的图片";
            this.checkBox1.UseVisualStyleBackColor = true;
            // uploadImageSpaceUCL1
            this.uploadImageSpaceUCL1.Location = new Point(20, 16);
            this.uploadImageSpaceUCL1.Name = "uploadImageSpaceUCL1";
            this.uploadImageSpaceUCL1.Size = new Size(279, 59);
            this.uploadImageSpaceUCL1.TabIndex = 6;
            // myLabel1
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = Color.Gray;
            this.myLabel1.Location = new Point(20, 78);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(659, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 5;
            this.myLabel1.Text = "图片搬家将会把存储在其他网站的图片复制到甩手掌柜相册中,同时系统会把商品详情中的图片链接替换成甩手掌柜相册地址";
            // lblMoveFinish
            this.lblMoveFinish.AutoSize = true;
            this.lblMoveFinish.ForeColor = Color.Red;
            this.lblMoveFinish.Location = new Point(14, 394);
            this.lblMoveFinish.Name = "lblMoveFinish";
            this.lblMoveFinish.ShowSuffix = false;
            this.lblMoveFinish.Size = new Size(11, 12);
            this.lblMoveFinish.SuffixColor = Color.Red;
            this.lblMoveFinish.SuffixText = "";
            this.lblMoveFinish.TabIndex = 9;
            this.lblMoveFinish.Text = ".";
            // myProgressBar1
            this.myProgressBar1.Location = new Point(12, 431);
            this.myProgressBar1.Name = "myProgressBar1";
            this.myProgressBar1.Size = new Size(536, 20);
            this.myProgressBar1.TabIndex = 2;
            this.myProgressBar1.Visible = false;
            // listBox1
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new Point(12, 431);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(521, 76);
            this.listBox1.TabIndex = 6;
            this.listBox1.TabStop = false;
            this.listBox1.Visible = false;
            // lblInfo
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = Color.Blue;
            this.lblInfo.Location = new Point(14, 373);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new Size(11, 12);
            this.lblInfo.SuffixColor = Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = ".";
            // ProductPhotoMoveForm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(750, 442);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMoveFinish);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.dgvMovePhotoList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.myProgressBar1);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.statusStrip1);
            this.Name = "ProductPhotoMoveForm";
            this.ShowInTaskbar = false;
            this.Text = "图片搬家 ( 将商品描述中的图片搬家到淘宝、拍拍、招财猫或又拍的图片空间 ）";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvMovePhotoList)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates the controls, the 200 ms animation timer, and the handler that relabels the
        /// dialog when the image space changes. The timer is created disabled.
        /// </summary>
        public ProductPhotoMoveForm()
        {
            InitializeComponent();
            this.timer = new Timer();
            this.timer.Interval = 200;
            this.timer.Tick += new EventHandler(timer_Tick);
            // Raised by the space picker with the selected space type.
            // UploadImageSpaceUCL1_MessageRunSend then rewrites the description text.
            uploadImageSpaceUCL1.MessageRunSend +=new OperateUtil.UploadImageSpaceUCL.MessageEventHandler(UploadImageSpaceUCL1_MessageRunSend);
        }

        /// <summary>
        /// Example: with progressCount at 3, lblInfo becomes the base text plus "&gt;&gt;&gt;", and
        /// progressCount moves to 4.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // progressCount runs from 0 to 14 and then restarts, so the label gains one '>' per
            // tick. At the 200 ms interval a full cycle is 15 ticks, or 3 seconds.
            if (this.progressCount >= 15)
            {
                this.progressCount = 0;
            }
            // Rebuilt on each tick, so its length always equals progressCount before the
            // increment.
            String beiShu = "";
            for (int i = 0; i < this.progressCount; i++)
            {
                beiShu += ">";
            }
            this.progressCount++;
            lblInfo.Text = this.progessInfo + beiShu;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before they are
        /// used below. Sets up the controller, both workers, the Load and FormClosing handlers, and
        /// the saved space and category selection for this shop.
        /// </summary>
        public ProductPhotoMoveForm(List<int> list,int shopId) : this()
        {
            this.initError = false;
            this.list = list;
            // The controller receives the same list instance that this form later edits on remove
            // and retry.
            this.controller = new ProductPhotoMoveController(LoginOnLine.CurLoginUser.Sequence, list);
            this.controller.ShopId = shopId;
            this.controller.MessageSend +=
                new ProductPhotoMoveController.MessageEventHandler(this.controller_MessageSend);
            this.controller.MoveFinish +=
                new ProductPhotoMoveController.MoveFinishEventHandler(this.controller_MoveFinish);

            this.bgMoveWork = new BackgroundWorker();
            this.bgMoveWork.WorkerSupportsCancellation = true;
            this.bgMoveWork.WorkerReportsProgress = true;
            // DoWork runs on a pool thread. This is why the helpers that can be reached from
            // controller events check InvokeRequired before touching controls.
            this.bgMoveWork.DoWork += new DoWorkEventHandler(this.controller.MovePhoto);
            // ProgressChanged is raised on the thread that called RunWorkerAsync. The moves are
            // started from UI handlers, so bgWork_ProgressChanged sets controls directly.
            this.bgMoveWork.ProgressChanged += new ProgressChangedEventHandler(this.bgWork_ProgressChanged);
            // Completion goes to the controller, not to the form. The form reacts to the end of a
            // run through MessageSend with itemId 0.
            this.bgMoveWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.controller.MoveCompleted);
            
            this.bgInitWork = new BackgroundWorker();
            this.bgInitWork.WorkerSupportsCancellation = true;
            this.bgInitWork.WorkerReportsProgress = true;
            // Init reports through the PhotoMoveInited event. Its completion handler, which closes
            // the wait box, is attached in PhotoMoveForm_Load.
            this.bgInitWork.DoWork += new DoWorkEventHandler(this.controller.Init);
            this.Load += new EventHandler(PhotoMoveForm_Load);
            // Closing only requests cancellation of a running move. It does not wait for the
            // worker or hold the form open.
            this.FormClosing += ((object b,FormClosingEventArgs e) =>
            {
                    if (bgMoveWork.IsBusy)
                    {
                        bgMoveWork.CancelAsync();
                    }
            });

            // Reads the shop's saved "PictureMove" settings and preselects them in the space and
            // category pickers.
            BaseController configController = new BaseController();
            // When nothing is saved, the defaults are space "1" and category "0".
            string space = configController.GetUserConfig(shopId.ToString(), "PictureMove", "pictureSpace", "1");
            string storeSort = configController.GetUserConfig(shopId.ToString(), "PictureMove", "StoreSort", "0");
            uploadImageSpaceUCL1.SetImageSpaceAndSort(shopId, space, storeSort, true, true);
            // The picker setup above uses the shopId parameter, so this field is assigned only
            // after it.
            this.shopId = shopId;
        }

        /// <summary>
        /// Syncs chkPic with the saved setting. It then starts bgInitWork and blocks inside a modal
        /// wait box until Init finishes. PhotoMoveInited enables the move button, or records the
        /// failure.
        /// </summary>
        protected void PhotoMoveForm_Load(object sender, EventArgs e)
        {
            // Only the exact string "true" checks the box. Setting Checked raises
            // chkPic_CheckedChanged, which writes the same value back to the config.
            if (UserConfig.GetUserConfig("NetShopClient", "productPicMov", "IsMov", "false") == "true")
            {
                chkPic.Checked = true;
            }
            else
            {
                chkPic.Checked = false;
            }

            // btnMove stays disabled until PhotoMoveInited reports.
            this.btnMove.Enabled = false;
            // The wait box is built in code with no control box, so the user cannot dismiss it.
            // Only bgInitWork's completion closes it.
            Form tipForm = new Form();
            tipForm.Padding = new Padding(5);
            tipForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            tipForm.MaximizeBox = false;
            tipForm.MinimizeBox = false;
            tipForm.Text = "请等待";
            tipForm.ShowIcon = false;
            tipForm.ControlBox = false;
            tipForm.Width = 240;
            tipForm.Height = 60;
            tipForm.ShowInTaskbar = false;
            tipForm.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Image = Client.Properties.Resources.loading;
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.Text = "    正在读取图片空间信息，请稍候..."; //正在读取图片空间信息，请稍候...
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            tipForm.Controls.Add(label);

            // A moveInfo containing "错误" marks initialisation as failed. btnMove is disabled
            // again, and initError makes StartMove return at once; only the constructor resets
            // initError.
            this.controller.PhotoMoveInited +=new ProductPhotoMoveController.PhotoMoveEventHandler((ss,ee) =>
            {
                string moveInfo = ee.moveInfo;
                SetMoveInfo(moveInfo);
                // Enabled first on every report. The error branch below then disables it again.
                SetButtonEnable(this.btnMove, true);
                if (moveInfo.IndexOf("错误") != -1)
                {
                    this.initError = true;
                    SetButtonEnable(this.btnMove, false);
                    MessageBox.Show(moveInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // May run off the UI thread. BindGrid marshals to the grid's thread when it
                    // has to.
                    this.BindGrid(this.list);
                }
            });

            bgInitWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler((ssss,eee) => {
                tipForm.Close();
                tipForm.Dispose();
            });
            // Started before ShowDialog, so Init runs while the wait box is being shown.
            bgInitWork.RunWorkerAsync();
            
            // Makes the main dialog visible behind the modal wait box, because Load has not yet
            // returned.
            this.Show();
            // The modal loop keeps Load from returning until bgInitWork completes. The
            // RunWorkerCompleted handler above is what closes this dialog, and BackgroundWorker
            // raises that event even when Init throws.
            tipForm.ShowDialog(); //win7下Show方法会被覆盖，改为显示模态窗口
        }

        /// <summary>
        /// Shows the image-space capacity and remaining space in lblMoveInfo. SetMoveInfo marshals
        /// to the UI thread when needed.
        /// </summary>
        protected void controller_MoveFinish(object sender, FinishMoveArgs e)
        {
            // A MaxSize below 1 shows nothing. Sizes are divided by 1024 and printed with two
            // decimals as M, e.g. MaxSize 2048 shows "2.00M".
            if (e.MaxSize >= 1)
            {
                String info = String.Format("您的甩手掌柜图片空间    容量：{0:f2}M，剩余：{1:f2}M",
                    e.MaxSize / 1024,
                    e.RemainSize / 1024);
                SetMoveInfo(info);
            }
        }

        /// <summary>
        /// Applies one controller message. A positive itemId updates the first grid row with that
        /// proid. An itemId of 0 restores the controls and shows the run summary.
        /// </summary>
        protected void controller_MessageSend(object sender, MessageEventArgs e)
        {
            bool urgentErrOccor = e.UrgentErrOccor;
            String urgentErrInfo = e.UrgentErrInfo;
            String message = e.message;
            int itemId = e.itemId;
            bool moveReset = e.moveReset;
            String successCount = e.successCount;

            // An itemId above 0 updates that product's row, and 0 signals the end of the whole
            // run. Negative ids are ignored.
            if (itemId > 0)
            {
                // Linear scan of the grid. The break after the first match means duplicate proid
                // rows beyond the first are never updated.
                foreach (DataGridViewRow row in this.dgvMovePhotoList.Rows)
                {
                    if (DataConvert.ToInt(row.Cells["proid"].Value) == itemId)
                    {
                        // Keeps only the latest message per product, and only for products that
                        // have a row in the grid.
                        if (dicMovePrdInfo.ContainsKey(itemId))
                        {
                            dicMovePrdInfo[itemId] = message;
                        }
                        else
                        {
                            dicMovePrdInfo.Add(itemId, message);
                        }
                        if (!String.IsNullOrEmpty(message))
                        {
                            // An empty successCount means the product is not done yet. The loading
                            // marker, or a message starting with _TotalNumStart, shows progress;
                            // any other text is a failure reason. A non-empty successCount marks
                            // the product finished, and the message stays as the cell text.
                            if (String.IsNullOrEmpty(successCount))
                            {
                                // The loading marker shows "准备搬家". Messages beginning with
                                // _TotalNumStart are shown as they are. Both keep the Loading
                                // icon.
                                if (message == ProductPhotoMoveController._Loading || message.StartsWith(ProductPhotoMoveController._TotalNumStart))
                                {
                                    if (message == ProductPhotoMoveController._Loading)
                                    {
                                        row.Cells["failCause"].Value = "准备搬家";
                                    }
                                    else
                                    {
                                        row.Cells["failCause"].Value = message;
                                    }
                                    row.Cells["state"].Value = GetImageByState(MovePhoteState.Loading);
                                }
                                else
                                {
                                    row.Cells["failCause"].Value = message;
                                    row.Cells["state"].Value = GetImageByState(MovePhoteState.Fail);
                                    // With moveReset, the reset cell gets "重新搬家", which is the
                                    // text dgvMovePhotoList_CellMouseDown looks for to start a
                                    // retry of this product.
                                    if (moveReset)
                                    {
                                        row.Cells["reset"].Value = "重新搬家";
                                    }
                                }
                            }
                            else
                            {
                                row.Cells["failCause"].Value = message;
                                row.Cells["state"].Value = GetImageByState(MovePhoteState.Finish);
                                if (moveReset)
                                {
                                    // Clearing the text makes later clicks on this cell do
                                    // nothing.
                                    row.Cells["reset"].Value = "";
                                }
                            }
                        }
                        else
                        {
                            // An empty message marks the product finished with nothing to show.
                            row.Cells["failCause"].Value = "";
                            row.Cells["state"].Value = GetImageByState(MovePhoteState.Finish);
                            if (moveReset)
                            {
                                row.Cells["reset"].Value = "";
                            }
                        }
                        break;
                    }
                }
            }
            else if (itemId == 0)
            {
                // SetMoveEnable must run before SetMoveFinishInfo. The finish text colour is
                // chosen from btnMove.Text, which SetMoveEnable has just set to "重新搬家" (red) or
                // "确认搬家" (blue).
                SetMoveEnable(moveReset);
                this.SetMoveFinishInfo(message, urgentErrOccor, urgentErrInfo);
            }
        }

        /// <summary>
        /// Forwards a worker progress report to the progress bar and the status label. Each
        /// ReportProgress call must pass a non-null UserState, because ToString is called on it.
        /// </summary>
        protected void bgWork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.SetProgressBar(e.ProgressPercentage);
            this.SetStateInfo(e.UserState.ToString());
        }

        /// <summary>
        /// Opens the upgrade page in the default browser. The address comes from AppConfig, with
        /// the user's Sequence appended as the secId parameter.
        /// </summary>
        private void lnkEnlargeSpace_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "EnlargeSpaceURL");
            url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void dgvMovePhotoList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // btnClose is disabled for the whole of a move and re-enabled only in SetMoveEnable,
            // so it doubles as the "no move running" flag. Without this check a grid click could
            // call RunWorkerAsync on a busy worker, which throws InvalidOperationException.
            if (!btnClose.Enabled)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            // Only plain left clicks act. Shift or Ctrl clicks are left to row selection.
            if (e.Button == MouseButtons.Left
                && !(Control.ModifierKeys == Keys.Shift)
                && !(Control.ModifierKeys == Keys.Control))
            {
                // The product id comes from the hidden proid column that BindGrid fills.
                DataGridViewRow row = this.dgvMovePhotoList.Rows[e.RowIndex];
                int proId = DataConvert.ToInt(row.Cells["proid"].Value);
                // Clicks on products no longer found in sp_item are ignored.
                DataUtil.Entity entity = new DataUtil.Entity("sp_item").FindByKey(proId);
                if (entity == null)
                {
                    return;
                }
                // The action is chosen by the clicked cell's text. So the reset column only acts
                // once a failure has set it to "重新搬家".
                if (this.dgvMovePhotoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "移除")
                {
                    // Removes the first matching id from the shared list, so the controller also
                    // skips it, then drops the row.
                    list.Remove(DataConvert.ToInt(row.Cells["proid"].Value));
                    this.dgvMovePhotoList.Rows.Remove(row);
                    // Renumbers the row headers after the removal.
                    this.dgvMovePhotoList.SortRowHeaderIndex();
                }
                else if (this.dgvMovePhotoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "编辑")
                {
                    int shopId = entity.GetInt("shopid");
                    // Opens the product editor modally on the description tab. The grid row is not
                    // refreshed after it closes.
                    var frm = new EditProductInfoForm();
                    frm.FillControl(shopId, proId);
                    frm.ChangeTab("tabPrdDesc");
                    frm.ShowUploadBalloonAfterSave = false;
                    frm.ShowDialog();
                }
                else if (this.dgvMovePhotoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "重新搬家")
                {
                    // Removing before adding leaves exactly one subscription of each handler,
                    // however many retries have run.
                    bgMoveWork.DoWork -= new DoWorkEventHandler(this.controller.MovePhoto);
                    bgMoveWork.ProgressChanged -= new ProgressChangedEventHandler(this.bgWork_ProgressChanged);
                    bgMoveWork.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.controller.MoveCompleted);
                    // this.list is the same instance given to the controller constructor. Here it
                    // is cut down to the clicked product alone.
                    this.list.Clear();
                    this.list.Add(proId);
                    bgMoveWork.DoWork += new DoWorkEventHandler(this.controller.MovePhoto);
                    bgMoveWork.ProgressChanged += new ProgressChangedEventHandler(this.bgWork_ProgressChanged);
                    bgMoveWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.controller.MoveCompleted);
                    // Same locking as StartMove, except that the space picker stays enabled and
                    // the progress timer is not started. The controller keeps the DirId and
                    // SpaceValue set by the last StartMove.
                    this.SetGridEnable(this.dgvMovePhotoList, false);
                    this.btnClose.Enabled = false;
                    this.btnMove.Enabled = false;
                    this.uploadImageSpaceUCL1.cmbImageSort.Enabled = false;
                    this.btnMove.Text = "正在搬家";
                    // After this single-product run, the list holds only this id. A later full
                    // move rebuilds it only through the "重新搬家" branch of StartMove.
                    this.bgMoveWork.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when auto-clean is ticked. Cancel is the default button, and
        /// any answer other than OK aborts before StartMove.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                DialogResult result = MessageBox.Show("您确定要搬家完成后自动清理搬家失败的图片？", "图片搬家提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            this.StartMove();
        }

        /// <summary>
        /// Checks the init state and category, and records the operation for the chosen space. It
        /// then copies the settings to the controller, locks the controls, starts the animation and
        /// runs bgMoveWork. When no category is selected, it returns before changing any state.
        /// </summary>
        private void StartMove()
        {
            if (initError)
            {
                return;
            }

            // Read before any dialog or rebinding, so the controller gets the box state as it was
            // when the user clicked.
            bool autoClearFailPic = this.checkBox1.Checked;


            // A non-positive space selection falls back to 1.
            int space = DataConvert.ToInt(this.uploadImageSpaceUCL1.cmbImageSpace.SelectedValue);
            if (space <= 0)
            {
                space = 1;
            }
            string dirId = "0";
            // With no category selected, StartMove ends here, before any control is locked or the
            // list is changed.
            if (uploadImageSpaceUCL1.cmbImageSort.SelectedValue != null)
            {
                dirId = uploadImageSpaceUCL1.cmbImageSort.SelectedValue.ToString();
            }
            else
            {
                MessageBox.Show("请选择图片存放分类", "提示", MessageBoxButtons.OK);
                return;
            }
            this.controller.DirId = dirId;
            // After a run with failures, SetMoveEnable sets the button text to "重新搬家". The next
            // run then rebuilds the list from rows whose failCause cell is non-empty and rebinds
            // the grid to just those rows.
            if (this.btnMove.Text.IndexOf("重新搬家") >= 0 || this.btnMove.Text.IndexOf("自动清理") >= 0)
            {
                this.list.Clear();
                foreach (DataGridViewRow row in this.dgvMovePhotoList.Rows)
                {
                    // Any non-empty failCause counts: failure reasons, but also progress text and
                    // the message a finished product keeps when successCount was set.
                    if (!String.IsNullOrEmpty(row.Cells["failCause"].Value.ToString()))
                    {
                        this.list.Add(DataConvert.ToInt(row.Cells["proid"].Value));
                    }
                }
                // Rebinding puts every kept row back to the Wait icon, with empty reset and
                // failCause cells.
                this.BindGrid(this.list);
            }
            // Space values outside 1 to 5 record no operation.
            switch (space)
            {
                case 1:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.暂时不支持搬家);
                    break;
                case 3:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.拍拍图片搬家);
                    break;
                case 2:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.淘宝图片搬家);
                    break;
                case 4:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.又拍图片搬家);
                    break;
                case 5:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.招财猫图片搬家);
                    break;
            }

            // These settings are pushed to the controller before the worker starts.
            this.controller.SpaceValue = space.ToString();
            this.controller.AutoClearFailPic = autoClearFailPic;
            this.SetGridEnable(this.dgvMovePhotoList, false);
            this.btnClose.Enabled = false;
            this.btnMove.Enabled = false;
            this.uploadImageSpaceUCL1.cmbImageSpace.Enabled = false;
            this.uploadImageSpaceUCL1.cmbImageSort.Enabled = false;
            lblInfo.Text = "正在进行图片搬家，可能需要花费较长时间，请耐心等候";
            lblMoveFinish.Text = "";
            // Animation starts here and stops in SetMoveFinishFact when the itemId 0 message
            // arrives.
            timer.Enabled = true;
            this.btnMove.Text = "正在搬家";
            // Every control that could start a second run is locked above, so this call does not
            // meet a busy worker.
            this.bgMoveWork.RunWorkerAsync();
        }

        /// <summary>
        /// Closes the dialog and reports OK to the code that opened it.
        /// </summary>
        protected void btnClose_Click(object sender, EventArgs e)
        {
            // DialogResult is set before closing so the caller reads OK.
            this.DialogResult = DialogResult.OK;
            if (this.InvokeRequired)
            {
                Action<bool> closeHandler = ((bool b) =>
                {
                    this.Close();
                });
                this.Invoke(closeHandler);
            }
            else
            { 
                this.Close();
            }
        }

        /// <summary>
        /// Maps a row state to its icon resource. Wait, Loading, Finish and Fail each have an
        /// image. Any other value, including None, gives an empty cell.
        /// </summary>
        private System.Drawing.Image GetImageByState(MovePhoteState movePhoteState)
        {
            switch (movePhoteState)
            {
                case MovePhoteState.Wait:
                    return Properties.Resources.起始页_等待;
                case MovePhoteState.Loading:
                    return Properties.Resources.loading_16px;
                case MovePhoteState.Finish:
                    return Properties.Resources.树_完成;
                case MovePhoteState.Fail:
                    return Properties.Resources.树_失败;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per product id found in sp_item. Each row gets the Wait
        /// icon, the product name, the "移除" and "编辑" link texts, and empty reset and failCause
        /// cells. The header numbers are then renumbered. From another thread, the work runs
        /// through the grid's Invoke with proIdList.
        /// </summary>
        private void BindGrid(List<int> proIdList)
        {
            Action<List<int>> dealGrid = null;

            if (this.dgvMovePhotoList.InvokeRequired)
            {
                dealGrid = ((List<int> list) =>
                {
                    this.dgvMovePhotoList.Rows.Clear();
                    foreach (int proId in list)
                    {
                        DataUtil.Entity entity = new DataUtil.Entity("sp_item").FindByKey(proId);
                        if (entity == null)
                        {
                            // This is return, not continue: a product missing from sp_item stops
                            // the loop, so the ids after it get no row.
                            return;
                        }
                        int rowIndex = this.dgvMovePhotoList.Rows.Add();
                        DataGridViewRow row = this.dgvMovePhotoList.Rows[rowIndex];
                        row.Cells["state"].Value = GetImageByState(MovePhoteState.Wait);
                        row.Cells["proid"].Value = proId;
                        row.Cells["productName"].Value = entity.GetString("name");
                        row.Cells["delete"].Value = "移除";
                        row.Cells["edit"].Value = "编辑";
                        row.Cells["reset"].Value = "";
                        row.Cells["failCause"].Value = "";
                    }
                    this.dgvMovePhotoList.ClearSelection();
                    this.dgvMovePhotoList.SortRowHeaderIndex();
                });
                // Invoke blocks until the UI thread has rebuilt the rows, so callers see a
                // complete grid on return.
                this.dgvMovePhotoList.Invoke(dealGrid, new object[] { proIdList });
            }
            else
            {
                this.dgvMovePhotoList.Rows.Clear();
                foreach (int proId in this.list)
                {
                    DataUtil.Entity entity = new DataUtil.Entity("sp_item").FindByKey(proId);
                    if (entity == null)
                    {
                        // Same rule as above: a missing product ends the loop.
                        return;
                    }
                    int rowIndex = this.dgvMovePhotoList.Rows.Add();
                    DataGridViewRow row = this.dgvMovePhotoList.Rows[rowIndex];
                    row.Cells["state"].Value = GetImageByState(MovePhoteState.Wait);
                    row.Cells["proid"].Value = proId;
                    row.Cells["productName"].Value = entity.GetString("name");
                    row.Cells["delete"].Value = "移除";
                    row.Cells["edit"].Value = "编辑";
                    row.Cells["reset"].Value = "";
                    row.Cells["failCause"].Value = "";
                }
                this.dgvMovePhotoList.ClearSelection();
                this.dgvMovePhotoList.SortRowHeaderIndex();
            }
        }

        /// <summary>
        /// Sets lblMoveInfo, marshalling through the label's Invoke when called off its thread.
        /// </summary>
        private void SetMoveInfo(String info)
        {
            if (lblMoveInfo.InvokeRequired)
            {
                Action<string> dealLblMoveInfo = null;
                dealLblMoveInfo = ((string str) =>
                {
                    this.lblMoveInfo.Text = str;
                });
                this.lblMoveInfo.Invoke(dealLblMoveInfo, new object[] { info });
            }
            else
            {
                this.lblMoveInfo.Text = info;
            }          
        }

        /// <summary>
        /// Runs SetMoveFinishFact on the UI thread, either directly or through a synchronous
        /// Invoke.
        /// </summary>
        private void SetMoveFinishInfo(String info, bool urgentErrOccor,string urgentErrInfo)
        {
            // Both labels were created on this form's thread, so checking one and invoking through
            // the other reach the same thread.
            if (this.lblMoveInfo.InvokeRequired)
            {
                SetMoveFinishInfoDel del = new SetMoveFinishInfoDel(this.SetMoveFinishFact);
                this.lblMoveFinish.Invoke(del, new object[] { info, urgentErrOccor, urgentErrInfo });
            }
            else
            {
                this.SetMoveFinishFact(info, urgentErrOccor, urgentErrInfo);
            }
        }

        /// <summary>
        /// Signature matches SetMoveFinishFact, so it can be passed to Control.Invoke with three
        /// boxed arguments.
        /// </summary>
        private delegate void SetMoveFinishInfoDel(String info, bool urgentErrOccor, string urgentErrInfo);

        /// <summary>
        /// Colours the summary red after a run that asked for a retry and blue otherwise. It stops
        /// the animation, shows the summary, and shows an urgent error in a message box when both
        /// the flag and the text are set.
        /// </summary>
        private void SetMoveFinishFact(String info, bool urgentErrOccor, string urgentErrInfo)
        {
            if (this.btnMove.Text == "重新搬家")
            {
                this.lblMoveFinish.ForeColor = Color.Red;
            }
            else
            {
                this.lblMoveFinish.ForeColor = Color.Blue;
            }

            // Stops the animated progress text that StartMove began.
            timer.Enabled = false;
            lblInfo.Text = "";
            lblMoveFinish.Text = info;
            if (urgentErrOccor && !string.IsNullOrEmpty(urgentErrInfo))
            {
                MessageBox.Show(urgentErrInfo);
                // Only an urgent error naming both 拍拍相册 and 文件夹 opens the album page.
                if (urgentErrInfo.IndexOf("拍拍相册") >= 0 && urgentErrInfo.IndexOf("文件夹") >= 0)
                {
                    UrlUtil.OpenUrlUseDefaultBrowser("http://ext.ralsavel.com/album/photomanage");
                }
            }
        }

        /// <summary>
        /// Appends a line to listBox1, marshalling to its thread when called from another.
        /// </summary>
        private void AddInfoItem(String item)
        {
            if (listBox1.InvokeRequired)
            {
                Action<string> dealListBox = null;
                dealListBox = ((string str) =>
                {
                    this.listBox1.Items.Add(str);
                });
                this.listBox1.Invoke(dealListBox, new object[] { item });
            }
            else
            {
                this.listBox1.Items.Add(item);
            }            
        }

        /// <summary>
        /// The lambda ignores its parameter and uses the captured value. Both branches set Maximum
        /// to the same number.
        /// </summary>
        private void SetMaxProgress(int value)
        {
            if (myProgressBar1.InvokeRequired)
            {
                Action<int> dealProgress = null;
                dealProgress = ((int b) =>
                {
                    myProgressBar1.Maximum = value;
                });
                this.myProgressBar1.Invoke(dealProgress, new object[] { value });
            }
            else
            {
                this.myProgressBar1.Maximum = value;
            }            
        }

        /// <summary>
        /// Sets the status-strip text with no thread check. It is called from
        /// bgWork_ProgressChanged, which runs on the UI thread.
        /// </summary>
        private void SetStateInfo(String info)
        {
            this.tslblMoveInfo.Text = info;
        }

        /// <summary>
        /// Animation step, 0 to 15. It is not reset when a new run starts, so the arrow count
        /// continues from where the last run left it.
        /// </summary>
        private int progressCount = 0;

        /// <summary>
        /// Sets Enabled on a button, invoking on the button's thread when the caller is on another
        /// one.
        /// </summary>
        private void SetButtonEnable(MyButton btn, bool enable)
        {
            if (btn.InvokeRequired)
            {
                Action<bool> dealBtn = null;
                dealBtn = ((bool b) =>
                {
                    btn.Enabled = b;
                });
                btn.Invoke(dealBtn, new object[] { enable });
            }
            else
            {
                btn.Enabled = enable;
            }            
        }

        private void SetGridEnable(MyDataGridViewWithCheckBox grid, bool enable)
        {
        }

        /// <summary>
        /// Moves the progress bar to the reported value.
        /// </summary>
        private void SetProgressBar(int value)
        {
            // Only a zero Maximum is guarded. A value outside Minimum..Maximum still throws
            // ArgumentOutOfRangeException.
            if (this.myProgressBar1.Maximum != 0)
            {
                this.myProgressBar1.Value = value;
            }
        }

        /// <summary>
        /// Unlocks everything that StartMove or the retry path locked. It sets the button text that
        /// later decides both StartMove's rerun branch and the summary colour.
        /// </summary>
        private void SetMoveEnable(bool moveReset)
        {
            this.btnClose.Enabled = true;
            this.uploadImageSpaceUCL1.cmbImageSpace.Enabled=true;
            this.uploadImageSpaceUCL1.cmbImageSort.Enabled = true;
            this.SetGridEnable(this.dgvMovePhotoList, true);
            this.btnMove.Enabled = true;
            // A run that ends with moveReset re-checks auto-clean, so the retry offers cleanup by
            // default.
            if (moveReset)
            {
                this.btnMove.Text = "重新搬家";
                checkBox1.Checked = true;
            }
            else
            {
                this.btnMove.Text = "确认搬家";
                checkBox1.Checked = false;
            }
        }

        /// <summary>
        /// Rewrites the description line for the selected space. Any type other than the four
        /// listed ones falls into the final branch.
        /// </summary>
        public void UploadImageSpaceUCL1_MessageRunSend(PhotoSpaceTypeEnum  msg)
        {
            // Every branch clears checkBox1. The capacity label and the upgrade link show only for
            // the default space.
            if (msg == PhotoSpaceTypeEnum.淘宝图片空间)
            {
                myLabel1.Text = "图片搬家将会把商品详情中的图片搬到您的【淘宝图片空间】中，并把商品详情中的图片链接到淘宝图片空间";
                this.lblMoveInfo.Visible = false;
                this.lnkEnlargeSpace.Visible = false;
                checkBox1.Checked = false;
            }
            else if (msg == PhotoSpaceTypeEnum.拍拍图片空间)
            {
                myLabel1.Text = "图片搬家将会把商品详情中的图片搬到您的【拍拍相册】中，并把商品详情中的图片链接到拍拍相册";
                this.lblMoveInfo.Visible = false;
                this.lnkEnlargeSpace.Visible = false;
                checkBox1.Checked = false;
            }
            else if (msg == PhotoSpaceTypeEnum.ChanxunImage)
            {
                myLabel1.Text = "图片搬家将会把商品详情中的图片搬到您的【招财猫图片空间】中，并把商品详情中的图片链接到招财猫图片空间";
                this.lblMoveInfo.Visible = false;
                this.lnkEnlargeSpace.Visible = false;
                checkBox1.Checked = false;
            }
            else if (msg == PhotoSpaceTypeEnum.又拍图片空间)
            {
                myLabel1.Text = "图片搬家将会把商品详情中的图片搬到您的【又拍图片空间】中，并把商品详情中的图片链接到又拍图片空间";
                this.lblMoveInfo.Visible = false;
                this.lnkEnlargeSpace.Visible = false;
                checkBox1.Checked = false;
            }
            else
            {
                myLabel1.Text = "图片搬家将会把商品详情中的图片复制到您的【甩手掌柜图片空间】中，并把商品详情中的图片链接到甩手掌柜图片空间";
                this.lblMoveInfo.Visible = true;
                this.lnkEnlargeSpace.Visible = true;
                checkBox1.Checked = false;
            }
        }

        /// <summary>
        /// Saves the box state under NetShopClient/productPicMov/IsMov, the same key that
        /// PhotoMoveForm_Load reads to restore it.
        /// </summary>
        private void chkPic_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPic.Checked)
            {
                UserConfig.SetUserConfig("NetShopClient", "productPicMov", "IsMov", "true");
            }
            else
            {
                UserConfig.SetUserConfig("NetShopClient", "productPicMov", "IsMov", "false");
            }
        }
    }
}
