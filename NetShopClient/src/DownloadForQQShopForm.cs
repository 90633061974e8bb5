/*
 * Dialog shown after a shop has been created, asking which of its data to download. The
 * constructor rejects a bad shop id, loads the shop and fills two header labels with its platform
 * name and shop name. The OK button passes the shop, the platform and the three editable checkbox
 * states to ShopController to create download tasks, then closes the form. The help link opens a
 * configured page in the default browser. The other three checkboxes are fixed as checked and
 * disabled, and they are not passed to the controller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using DataUtil;
using NetShop.Common;
using NetShopEngine;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;


namespace NetShop.Client
{
    public class DownloadForQQShopForm : Form
    {

        public DownloadForQQShopForm(int shopId, int sysId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.sysId = sysId;
            this.shopId = shopId;
            // A zero or negative id is rejected before any lookup; a lookup that returns null
            // throws the same message.
            if (shopId <= 0)
            {
                throw new Exception("网店不能为空");
            }
            Entity shop = ShopGetter.GetShopById(shopId);           
            if (shop == null)
            {
                throw new Exception("网店不能为空");
            }
            // The platform name comes from the shop record's own sysId column, not from the sysId
            // argument.
            string sysName = SysInfoGetter.GetSysNameByEnum(SysInfoGetter.GetSysInfo(shop.GetInt("sysId")));
            this.myLabel1.Text = "您的" + sysName + "网店：";

            lblInfo.Text = "”" + shop.GetString("name") + "”已新建成功";
                        
        }
        /// <summary>
        /// Both ids are set once in the constructor and read only when the download tasks are
        /// created.
        /// </summary>
        private int shopId;
        private int sysId;

        private void btnOk_Click(object sender, EventArgs e)
        {
            ShopController controller = new ShopController();
            // The flags are read when the button is clicked: products, recent orders, then
            // automatic order download later.
            controller.CreateDownloadTaskAfterNewShop(shopId, sysId, this.chkDownProduct.Checked, this.chkDownOrder.Checked,this.chkAutoDownOrder.Checked);
            this.Close();
        }


        private void lblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string helpUrl = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "DontKnowMean");
            // The current user's Sequence is appended as the secId parameter of the configured
            // help URL.
            helpUrl = UrlUtil.AddParmToUrl(helpUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(helpUrl);
        }


        #region 设计器
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyCheckBox chkDownShopSort;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyCheckBox chkDownShipTemplate;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyCheckBox chkDownAddress;
        private NetShop.Controls.MyPanel myPanel1;
        private System.Windows.Forms.Button btnOk;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyCheckBox chkDownProduct;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyCheckBox chkDownOrder;
        private MyCheckBox chkAutoDownOrder;
        private MyLinkLabel lblHelp;
        private MyLabel myLabel2;
        private MyPictureBox myPictureBox1;
        private MyLabel lblInfo;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForQQShopForm));
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.chkDownShopSort = new NetShop.Controls.MyCheckBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.chkDownShipTemplate = new NetShop.Controls.MyCheckBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.chkDownAddress = new NetShop.Controls.MyCheckBox();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.chkDownProduct = new NetShop.Controls.MyCheckBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.chkDownOrder = new NetShop.Controls.MyCheckBox();
            this.chkAutoDownOrder = new NetShop.Controls.MyCheckBox();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.Color.Black;
            this.myLabel8.Location = new System.Drawing.Point(27, 10);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(149, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 116;
            this.myLabel8.Text = "(新建网店)下载自定义分类";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Location = new System.Drawing.Point(27, 12);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(137, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 109;
            this.myLabel6.Text = "(新建网店)下载所有商品";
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
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Black;
            this.myLabel4.Location = new System.Drawing.Point(27, 52);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(113, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 118;
            this.myLabel4.Text = "(新建网店)下载仓库";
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
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Location = new System.Drawing.Point(27, 30);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(149, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 117;
            this.myLabel3.Text = "(新建网店)下载可发布类目";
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
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.myLabel8);
            this.myPanel1.Controls.Add(this.chkDownShopSort);
            this.myPanel1.Controls.Add(this.myLabel4);
            this.myPanel1.Controls.Add(this.chkDownShipTemplate);
            this.myPanel1.Controls.Add(this.myLabel3);
            this.myPanel1.Controls.Add(this.chkDownAddress);
            this.myPanel1.Location = new System.Drawing.Point(28, 64);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(360, 78);
            this.myPanel1.TabIndex = 126;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(258, 86);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(96, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "下载选中数据";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Location = new System.Drawing.Point(37, 5);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(70, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 125;
            this.myLabel1.Text = "您的网店：";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Black;
            this.myLabel7.Location = new System.Drawing.Point(27, 35);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(233, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 110;
            this.myLabel7.Text = "(新建网店)下载最近订单(最近一周的订单)";
            // 
            // chkDownProduct
            // 
            this.chkDownProduct.AutoSize = true;
            this.chkDownProduct.Checked = true;
            this.chkDownProduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownProduct.Location = new System.Drawing.Point(8, 10);
            this.chkDownProduct.Name = "chkDownProduct";
            this.chkDownProduct.Size = new System.Drawing.Size(15, 14);
            this.chkDownProduct.TabIndex = 17;
            this.chkDownProduct.UseVisualStyleBackColor = true;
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
            this.myPanel2.Location = new System.Drawing.Point(28, 158);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(360, 117);
            this.myPanel2.TabIndex = 127;
            // 
            // chkDownOrder
            // 
            this.chkDownOrder.AutoSize = true;
            this.chkDownOrder.Checked = true;
            this.chkDownOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDownOrder.Location = new System.Drawing.Point(8, 33);
            this.chkDownOrder.Name = "chkDownOrder";
            this.chkDownOrder.Size = new System.Drawing.Size(15, 14);
            this.chkDownOrder.TabIndex = 18;
            this.chkDownOrder.UseVisualStyleBackColor = true;
            // 
            // chkAutoDownOrder
            // 
            this.chkAutoDownOrder.AutoSize = true;
            this.chkAutoDownOrder.Location = new System.Drawing.Point(8, 69);
            this.chkAutoDownOrder.Name = "chkAutoDownOrder";
            this.chkAutoDownOrder.Size = new System.Drawing.Size(180, 16);
            this.chkAutoDownOrder.TabIndex = 104;
            this.chkAutoDownOrder.Text = "  以后自动下载该网店的订单";
            this.chkAutoDownOrder.UseVisualStyleBackColor = true;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(27, 91);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(137, 12);
            this.lblHelp.TabIndex = 103;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "不知道以上名词的意思？";
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Black;
            this.myLabel2.Location = new System.Drawing.Point(36, 49);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(341, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 124;
            this.myLabel2.Text = "现在需要您下载该网店的数据，以便使用甩手掌柜进行本地管理";
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(11, 5);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 123;
            this.myPictureBox1.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(37, 28);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(70, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 122;
            this.lblInfo.Text = "已新建成功";
            // 
            // DownloadForQQShopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 280);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadForQQShopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择需要下载的数据";
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
