/*
 * Hosts a ProductInfoOfTmall control in a dialog that creates or edits a local Tmall product.
 * Setting ProductId above zero loads that product through InitBasicInfo and remembers its id;
 * otherwise the id stays 0. On save the control's own checks run first, then the entity is saved
 * with the remembered id, the returned id replaces it, and the picture list is saved against that
 * id and the control's ShopId before the dialog closes with OK. ShopId and sysSortId pass straight
 * through to the control.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.Product.UCL.TmallUCL;
using NetShop.OperateUtil;

namespace NetShop.Client.Product.Form.Tmall
{
    /// <summary>
    /// 发布（或编辑）天猫产品：承载 ProductInfoOfTmall，保存到本地产品库（cp_item 及其图片）后以 OK 关闭，
    /// 产品在“搜索线上天猫产品”中上传
    /// </summary>
    public class PublishProductOfTmallForm : BaseForm
    {
        private ProductBaseController productBaseController;
        //编辑的产品编号，0为新发布
        private int cpItemId;

        public PublishProductOfTmallForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            productBaseController = new ProductBaseController();
        }

        public int ShopId
        {
            get { return productInfoOfTmall.ShopId; }
            set { productInfoOfTmall.ShopId = value; }
        }

        /// <summary>
        /// 产品的类目
        /// </summary>
        public int sysSortId
        {
            get { return productInfoOfTmall.sysSortId; }
            set { productInfoOfTmall.sysSortId = value; }
        }

        /// <summary>
        /// 产品编号：大于0时载入该产品编辑
        /// </summary>
        public int ProductId
        {
            get { return cpItemId; }
            set
            {
                // Values of 0 or below are ignored, so the form keeps whatever id it already has,
                // which is 0 unless a product was loaded earlier.
                if (value > 0)
                {
                    InitBasicInfo(value);
                }
            }
        }

        /// <summary>
        /// 产品的商家编码
        /// </summary>
        public string Code
        {
            get { return productInfoOfTmall.code; }
        }

        public void SetShopId()
        {
            productInfoOfTmall.SetShopId();
        }

        public void SetMyPanelHeight()
        {
            productInfoOfTmall.SetMyPanelHeight();
        }

        /// <summary>
        /// 载入要编辑的产品
        /// </summary>
        public void InitBasicInfo(int cpItemId)
        {
            this.cpItemId = cpItemId;
            productInfoOfTmall.InitProductInfo(cpItemId);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string info = productInfoOfTmall.CheckInfo();
            if (!string.IsNullOrEmpty(info))
            {
                MessageBox.Show(info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Entity product = productInfoOfTmall.GetTmallProductInfo();
                // For a new product cpItemId is still 0 here, and that 0 is what goes into the
                // entity.
                product["id"] = cpItemId;
                // The returned id is kept, so a later save from this window passes it back as the
                // product id and the pictures are tied to it.
                cpItemId = productBaseController.SaveTmallItem(product);
                // Pictures are saved after the item because they need its id; if this call throws,
                // the item is already saved but the dialog stays open.
                productBaseController.SaveCpItemPicList(productInfoOfTmall.GetPictureInfo(), cpItemId, ShopId);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex);
                MessageBox.Show("保存产品失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 设计器生成的代码

        private ProductInfoOfTmall productInfoOfTmall;
        private NetShop.Controls.MyPanel pnlButtons;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnClose;

        private void InitializeComponent()
        {
            this.productInfoOfTmall = new ProductInfoOfTmall();
            this.pnlButtons = new NetShop.Controls.MyPanel();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // productInfoOfTmall
            // 
            this.productInfoOfTmall.Dock = DockStyle.Fill;
            this.productInfoOfTmall.Name = "productInfoOfTmall";
            this.productInfoOfTmall.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(824, 36);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(648, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(734, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // PublishProductOfTmallForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(824, 600);
            this.Controls.Add(this.productInfoOfTmall);
            this.Controls.Add(this.pnlButtons);
            this.Name = "PublishProductOfTmallForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "发布产品";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
