/*
 * Shows a dialog after a shop has been created so the user can choose which of its data to
 * download first. The constructor checks the shop id against ShopGetter, then shows, hides and
 * moves the two designer panels and some check boxes according to the sysId argument, and fills
 * the header labels from the stored shop record. The shop id and sysId stay in fields until
 * btnOk_Click passes them, with three check states, to
 * ShopController.CreateDownloadTaskAfterNewShop and closes the dialog. The disabled, pre-checked
 * boxes in the first panel are never read here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;

using DataUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public class DownloadForShopForm : BaseDialog
    {
        /// <summary>
        /// Set only after both checks pass, and read only by btnOk_Click.
        /// </summary>
        private int curShopId;
        /// <summary>
        /// Holds the constructor argument, not the stored shop's own sysId, and drives both the
        /// layout and the download task.
        /// </summary>
        private int sysId;

        public DownloadForShopForm(int shopId, int sysId)
        {
            // Both checks throw before any controls are built, so callers must be ready to catch
            // the exception.
            if (shopId <= 0)
            {
                throw new Exception("网店不能为空");
            }

            // A positive id can still match no stored shop, so a second null check throws the same
            // message.
            Entity shop = ShopGetter.GetShopById(shopId);
            if (shop == null)
            {
                throw new Exception("网店不能为空");
            }

            // The layout code below must run after InitializeComponent, because the designer sets
            // positions, visibility and check states that it would otherwise overwrite.
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            this.curShopId = shopId;
            this.sysId = sysId;

            // Platform 5 hides the whole first panel and moves the second one up into its place.
            // Product download starts unchecked but can still be ticked.
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                this.myPanel1.Visible = false;
                this.Height = 219;
                this.myPanel2.Location = new Point(29, 71);
                this.chkDownProduct.Checked = false;
            }
            else
            {
                this.chkDownProduct.Checked = true;
                // Platform 6 swaps the address row for the shipping-template row and shrinks the
                // form to fit.
                if (sysId == (int)SysInfoEnum.Pinju)  //不同网店的选择下载项不一样
                {
                    this.myLabel3.Visible = true;
                    this.myLabel4.Visible = false;
                    this.chkDownShipTemplate.Visible = true;
                    this.chkDownAddress.Visible = false;

                    // Panel 2 starts 52 pixels below panel 1's top (123 − 71), so it overlaps the
                    // lower part of panel 1's 112-pixel height instead of following it.
                    this.myPanel1.Location = new Point(29, 71);
                    this.myPanel2.Location = new Point(29, 123);
                    this.Height = 280;
                }
                else
                {
                    // Panel 2 at y 165 sits 94 below panel 1, so only panel 1's last 18 pixels
                    // (183 − 165) lie under it.
                    this.myPanel1.Visible = true;
                    this.Height = 314;
                    this.myPanel1.Location = new Point(29, 71);
                    this.myPanel2.Location = new Point(29, 165);
                }
            }

            // Platform 1 both hides and unchecks auto-download, because btnOk_Click still reads
            // Checked from the hidden box.
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                this.chkAutoDownOrder.Visible = false;
                this.chkAutoDownOrder.Checked = false;
            }
            else
            {
                this.chkAutoDownOrder.Checked = true;
                this.chkAutoDownOrder.Visible = true;
            }

            // The platform name comes from the stored shop's own sysId, while the layout above
            // uses the constructor argument, so the label and the visible options can disagree if
            // the two differ.
            string sysName = SysInfoGetter.GetSysNameByEnum(SysInfoGetter.GetSysInfo(shop.GetInt("sysId")));
            this.myLabel1.Text = "您的" + sysName + "网店：";

            // The shop name is wrapped in quote marks and replaces the designer's placeholder
            // text.
            this.lblInfo.Text = "”" + shop.GetString("name") + "”已新建成功";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ShopController shopController = new ShopController();
            // The flags go in positional order: product, order, then auto-order. Swapping the
            // arguments changes which data are requested without any compile error.
            shopController.CreateDownloadTaskAfterNewShop(curShopId, sysId,
                            chkDownProduct.Checked, chkDownOrder.Checked, chkAutoDownOrder.Checked);

            // The title bar has no close box, so this button is the only visible way to leave the
            // dialog.
            this.Close();
        }

        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help address is read from configuration at click time, so it can change without
            // rebuilding, and CommonMethod opens it in the default browser.
            string linkUrl = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "DontKnowMean");
            CommonMethod.OpenUrlUseDefaultBrowser(linkUrl);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this guard always skips and only the
            // base dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel 1 holds the disabled, pre-checked category rows; panel 2 holds the editable rows
        /// and the OK button. The constructor repositions both panels after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.chkDownProduct = new NetShop.Controls.MyCheckBox();
            this.chkDownOrder = new NetShop.Controls.MyCheckBox();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.chkAutoDownOrder = new NetShop.Controls.MyCheckBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.chkDownShopUrl = new NetShop.Controls.MyCheckBox();
            this.chkDownAddress = new NetShop.Controls.MyCheckBox();
            this.chkDownShipTemplate = new NetShop.Controls.MyCheckBox();
            this.chkDownShopSort = new NetShop.Controls.MyCheckBox();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblDownLoadAfterSale = new NetShop.Controls.MyLabel();
            this.chkDownloadAfterSale = new NetShop.Controls.MyCheckBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(258, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(96, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "下载选中数据";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(38, 35);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(70, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "已新建成功";
            // 
            // chkDownProduct
            // 
            this.chkDownProduct.AutoSize = true;
            this.chkDownProduct.Checked = true;
            this.chkDownProduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownProduct.Location = new System.Drawing.Point(8, 4);
            this.chkDownProduct.Name = "chkDownProduct";
            this.chkDownProduct.Size = new System.Drawing.Size(15, 14);
            this.chkDownProduct.TabIndex = 17;
            this.chkDownProduct.UseVisualStyleBackColor = true;
            // 
            // chkDownOrder
            // 
            this.chkDownOrder.AutoSize = true;
            this.chkDownOrder.Checked = true;
            this.chkDownOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownOrder.Location = new System.Drawing.Point(8, 27);
            this.chkDownOrder.Name = "chkDownOrder";
            this.chkDownOrder.Size = new System.Drawing.Size(15, 14);
            this.chkDownOrder.TabIndex = 18;
            this.chkDownOrder.UseVisualStyleBackColor = true;
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(12, 12);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 19;
            this.myPictureBox1.TabStop = false;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Black;
            this.myLabel2.Location = new System.Drawing.Point(37, 56);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(341, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 20;
            this.myLabel2.Text = "现在需要您下载该网店的数据，以便使用甩手掌柜进行本地管理";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(27, 73);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(137, 12);
            this.lblHelp.TabIndex = 103;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "不知道以上名词的意思？";
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // chkAutoDownOrder
            // 
            this.chkAutoDownOrder.AutoSize = true;
            this.chkAutoDownOrder.Location = new System.Drawing.Point(8, 51);
            this.chkAutoDownOrder.Name = "chkAutoDownOrder";
            this.chkAutoDownOrder.Size = new System.Drawing.Size(180, 16);
            this.chkAutoDownOrder.TabIndex = 104;
            this.chkAutoDownOrder.Text = "  以后自动下载该网店的订单";
            this.chkAutoDownOrder.UseVisualStyleBackColor = true;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Location = new System.Drawing.Point(27, 6);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(137, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 109;
            this.myLabel6.Text = "(新建网店)下载所有商品";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Black;
            this.myLabel7.Location = new System.Drawing.Point(27, 29);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(233, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 110;
            this.myLabel7.Text = "(新建网店)下载最近订单(最近一周的订单)";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Location = new System.Drawing.Point(38, 12);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(70, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 111;
            this.myLabel1.Text = "您的网店：";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Black;
            this.myLabel5.Location = new System.Drawing.Point(27, 93);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(137, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 119;
            this.myLabel5.Text = "(新建网店)下载网店地址";
            this.myLabel5.Visible = false;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Black;
            this.myLabel4.Location = new System.Drawing.Point(27, 52);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(197, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 118;
            this.myLabel4.Text = "(新建网店)下载地址库中的所有地址";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Location = new System.Drawing.Point(27, 30);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(161, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 117;
            this.myLabel3.Text = "(新建网店)下载所有运费模板";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.Color.Black;
            this.myLabel8.Location = new System.Drawing.Point(27, 10);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(173, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 116;
            this.myLabel8.Text = "(新建网店)下载所有自定义分类";
            // 
            // chkDownShopUrl
            // 
            this.chkDownShopUrl.AutoSize = true;
            this.chkDownShopUrl.Enabled = false;
            this.chkDownShopUrl.Location = new System.Drawing.Point(8, 93);
            this.chkDownShopUrl.Name = "chkDownShopUrl";
            this.chkDownShopUrl.Size = new System.Drawing.Size(15, 14);
            this.chkDownShopUrl.TabIndex = 115;
            this.chkDownShopUrl.UseVisualStyleBackColor = true;
            this.chkDownShopUrl.Visible = false;
            // 
            // chkDownAddress
            // 
            this.chkDownAddress.AutoSize = true;
            this.chkDownAddress.Checked = true;
            this.chkDownAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownAddress.Enabled = false;
            this.chkDownAddress.Location = new System.Drawing.Point(8, 52);
            this.chkDownAddress.Name = "chkDownAddress";
            this.chkDownAddress.Size = new System.Drawing.Size(15, 14);
            this.chkDownAddress.TabIndex = 114;
            this.chkDownAddress.UseVisualStyleBackColor = true;
            // 
            // chkDownShipTemplate
            // 
            this.chkDownShipTemplate.AutoSize = true;
            this.chkDownShipTemplate.Checked = true;
            this.chkDownShipTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownShipTemplate.Enabled = false;
            this.chkDownShipTemplate.Location = new System.Drawing.Point(8, 30);
            this.chkDownShipTemplate.Name = "chkDownShipTemplate";
            this.chkDownShipTemplate.Size = new System.Drawing.Size(15, 14);
            this.chkDownShipTemplate.TabIndex = 113;
            this.chkDownShipTemplate.UseVisualStyleBackColor = true;
            // 
            // chkDownShopSort
            // 
            this.chkDownShopSort.AutoSize = true;
            this.chkDownShopSort.Checked = true;
            this.chkDownShopSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownShopSort.Enabled = false;
            this.chkDownShopSort.Location = new System.Drawing.Point(8, 8);
            this.chkDownShopSort.Name = "chkDownShopSort";
            this.chkDownShopSort.Size = new System.Drawing.Size(15, 14);
            this.chkDownShopSort.TabIndex = 112;
            this.chkDownShopSort.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lblDownLoadAfterSale);
            this.myPanel1.Controls.Add(this.chkDownloadAfterSale);
            this.myPanel1.Controls.Add(this.myLabel8);
            this.myPanel1.Controls.Add(this.myLabel5);
            this.myPanel1.Controls.Add(this.chkDownShopSort);
            this.myPanel1.Controls.Add(this.myLabel4);
            this.myPanel1.Controls.Add(this.chkDownShipTemplate);
            this.myPanel1.Controls.Add(this.myLabel3);
            this.myPanel1.Controls.Add(this.chkDownAddress);
            this.myPanel1.Controls.Add(this.chkDownShopUrl);
            this.myPanel1.Location = new System.Drawing.Point(29, 71);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(360, 112);
            this.myPanel1.TabIndex = 120;
            // 
            // lblDownLoadAfterSale
            // 
            this.lblDownLoadAfterSale.AutoSize = true;
            this.lblDownLoadAfterSale.Location = new System.Drawing.Point(28, 72);
            this.lblDownLoadAfterSale.Name = "lblDownLoadAfterSale";
            this.lblDownLoadAfterSale.ShowSuffix = false;
            this.lblDownLoadAfterSale.Size = new System.Drawing.Size(209, 12);
            this.lblDownLoadAfterSale.SuffixColor = System.Drawing.Color.Red;
            this.lblDownLoadAfterSale.SuffixText = "";
            this.lblDownLoadAfterSale.TabIndex = 121;
            this.lblDownLoadAfterSale.Text = "(新建网店)下载售后模板库中所有模板";
            // 
            // chkDownloadAfterSale
            // 
            this.chkDownloadAfterSale.AutoSize = true;
            this.chkDownloadAfterSale.Checked = true;
            this.chkDownloadAfterSale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownloadAfterSale.Enabled = false;
            this.chkDownloadAfterSale.Location = new System.Drawing.Point(8, 72);
            this.chkDownloadAfterSale.Name = "chkDownloadAfterSale";
            this.chkDownloadAfterSale.Size = new System.Drawing.Size(15, 14);
            this.chkDownloadAfterSale.TabIndex = 120;
            this.chkDownloadAfterSale.UseVisualStyleBackColor = true;
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.myLabel6);
            this.myPanel2.Controls.Add(this.btnOk);
            this.myPanel2.Controls.Add(this.myLabel7);
            this.myPanel2.Controls.Add(this.chkDownProduct);
            this.myPanel2.Controls.Add(this.chkDownOrder);
            this.myPanel2.Controls.Add(this.chkAutoDownOrder);
            this.myPanel2.Controls.Add(this.lblHelp);
            this.myPanel2.Location = new System.Drawing.Point(29, 188);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(360, 93);
            this.myPanel2.TabIndex = 121;
            // 
            // DownloadForShopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 282);
            this.ControlBox = false;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.lblInfo);
            this.Name = "DownloadForShopForm";
            this.ShowInTaskbar = false;
            this.Text = "请选择您需要下载的数据";
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent never creates a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private NetShop.Controls.MyLabel lblInfo;
        private NetShop.Controls.MyCheckBox chkDownProduct;
        private NetShop.Controls.MyCheckBox chkDownOrder;
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLinkLabel lblHelp;
        private NetShop.Controls.MyCheckBox chkAutoDownOrder;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyCheckBox chkDownShopUrl;
        private NetShop.Controls.MyCheckBox chkDownAddress;
        private NetShop.Controls.MyCheckBox chkDownShipTemplate;
        private NetShop.Controls.MyCheckBox chkDownShopSort;
        /// <summary>
        /// The constructor moves or hides the panels as whole units, so a row added inside a panel
        /// moves with it.
        /// </summary>
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyCheckBox chkDownloadAfterSale;
        private NetShop.Controls.MyLabel lblDownLoadAfterSale;
    }
}
