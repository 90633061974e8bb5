/*
 * Hosts PublicProductOrPrdTmpUCL in a dialog for creating or editing a product or a product
 * template. The constructor passes the template flag and type into the control and fills its shop
 * list. Callers then choose a mode by calling InitializeByShopId or InitializeByShopIdAndItemId,
 * and may also set itemIdForKc. On save the mode is picked in a fixed order: a non-empty
 * itemIdForKc wins, then a non-zero edit id, and otherwise a plain insert. The dialog closes with
 * OK only when the control reports success.
 */
using System;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 新建商品 / 新建商品模板：承载 PublicProductOrPrdTmpUCL，保存后以 OK 关闭。
    /// 给了商品编号（InitializeByShopIdAndItemId）时：带 itemIdForKc 为按该商品复制新建，否则为修改该商品或模板。
    /// </summary>
    public class ProductOrPrdTmpForm : BaseForm
    {
        private bool isTmp;
        private ProductAndTmpTypeEnum productAndTmpType;
        //修改的商品或模板编号，0为新建
        private int editItemId;

        /// <summary>
        /// 复制新建时源商品的编号（同时建立库存关联）
        /// </summary>
        public string itemIdForKc;

        public ProductOrPrdTmpForm(bool isTmp, ProductAndTmpTypeEnum productAndTmpType)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.isTmp = isTmp;
            this.productAndTmpType = productAndTmpType;
            this.Text = isTmp ? "新建商品模板" : "新建商品";
            publicProductOrPrdTmpUCL.IsTmp = isTmp;
            publicProductOrPrdTmpUCL.ProductAndTmpType = productAndTmpType;
            // 未经 InitializeByShopId 打开时（主窗口的新建商品）也列出网店，显示时选中第一个
            publicProductOrPrdTmpUCL.BindShopComboBox();
        }

        /// <summary>
        /// 选择网店时需要关闭窗口（QQ网购网店未选择销售属性）
        /// </summary>
        public bool IsCloseForm
        {
            get { return publicProductOrPrdTmpUCL.IsCloseParentForm; }
        }

        public int ShopId
        {
            get { return publicProductOrPrdTmpUCL.ShopId; }
            set { publicProductOrPrdTmpUCL.ShopId = value; }
        }

        /// <summary>
        /// This path leaves editItemId at 0, so unless itemIdForKc is set, a later save inserts.
        /// </summary>
        public void InitializeByShopId(int shopId)
        {
            publicProductOrPrdTmpUCL.InitializeByShopId(isTmp, shopId);
            publicProductOrPrdTmpUCL.InitializeControls(productAndTmpType);
        }

        public void InitializeByShopIdAndItemId(bool isTmp, int shopId, int itemId, bool clearData)
        {
            // Replaces the constructor's template flag, which ShowBalloonTip reads. Only the
            // template case changes the title, so an edited product keeps the title 新建商品.
            this.isTmp = isTmp;
            this.editItemId = itemId;
            if (isTmp)
            {
                this.Text = "编辑商品模板";
            }
            publicProductOrPrdTmpUCL.InitializeByShopIdAndItemId(isTmp, shopId, itemId, clearData);
        }

        /// <summary>
        /// 关联的商品
        /// </summary>
        public void AddRelativeItem(int itemId)
        {
            publicProductOrPrdTmpUCL.FirstItemId = itemId;
        }

        public void ChangeCmbShopEnabled(bool enabled)
        {
            publicProductOrPrdTmpUCL.ChangeCmbShopEnabled(enabled);
        }

        /// <summary>
        /// 保存商品后提示上传
        /// </summary>
        public void ShowBalloonTip()
        {
            // Uses the isTmp value last set by the constructor or by InitializeByShopIdAndItemId.
            if (!isTmp)
            {
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int itemId = 0;
                bool isSuccess;
                // itemIdForKc is checked before editItemId, so when both are set the form inserts
                // a copy and never updates the existing item.
                if (!string.IsNullOrEmpty(itemIdForKc))
                {
                    isSuccess = publicProductOrPrdTmpUCL.InsertAndCreateKcItem(itemIdForKc, out itemId);
                }
                else if (editItemId != 0)
                {
                    isSuccess = publicProductOrPrdTmpUCL.Update(editItemId);
                }
                else
                {
                    isSuccess = publicProductOrPrdTmpUCL.Insert(out itemId);
                }
                // 检查未通过时留在窗口，改正后再保存
                if (isSuccess)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, DialogResult stays unset, and the window remains
                // open with its input.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("保存失败!" + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 设计器生成的代码

        private PublicProductOrPrdTmpUCL publicProductOrPrdTmpUCL;
        private NetShop.Controls.MyPanel pnlButtons;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnClose;

        private void InitializeComponent()
        {
            this.publicProductOrPrdTmpUCL = new PublicProductOrPrdTmpUCL();
            this.pnlButtons = new NetShop.Controls.MyPanel();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // publicProductOrPrdTmpUCL
            // 
            this.publicProductOrPrdTmpUCL.Dock = DockStyle.Fill;
            this.publicProductOrPrdTmpUCL.Name = "publicProductOrPrdTmpUCL";
            this.publicProductOrPrdTmpUCL.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(984, 36);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(798, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(889, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ProductOrPrdTmpForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(984, 640);
            this.Controls.Add(this.publicProductOrPrdTmpUCL);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ProductOrPrdTmpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
