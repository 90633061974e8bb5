/*
 * A dialog for editing the category and properties of a product. It works on its own ProductProUC,
 * not directly on the one handed to it. On Load it copies SysId, SysSortId and the properties from
 * the passed control into its own. On OK it copies the edited values back the other way, sets
 * DialogResult to OK and closes. The caller's control therefore changes only when the user
 * confirms.
 */
using NetShop.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class ProductSortPropertyForm : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private MyButton btnSave;
        private ProductProUC productProUC1;
        private ProductProUC otherProUc;

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSortPropertyForm));
            this.btnSave = new NetShop.Controls.MyButton();
            this.productProUC1 = new NetShop.Client.ProductProUC();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(628, 482);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // productProUC1
            // 
            this.productProUC1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productProUC1.IsTmp = false;
            this.productProUC1.Location = new System.Drawing.Point(15, 10);
            this.productProUC1.Name = "productProUC1";
            this.productProUC1.ProductPrice = 0D;
            this.productProUC1.ShopId = 0;
            this.productProUC1.Size = new System.Drawing.Size(688, 460);
            this.productProUC1.SysId = 0;
            this.productProUC1.SysSortId = 0;
            this.productProUC1.TabIndex = 3;
            // 
            // ProductSortPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(717, 518);
            this.Controls.Add(this.productProUC1);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(723, 543);
            this.Name = "ProductSortPropertyForm";
            this.Padding = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.ShowInTaskbar = false;
            this.Text = "设置商品类目和属性";
            this.Load += new System.EventHandler(this.ProductSortPropertyForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public ProductSortPropertyForm(ProductProUC otherProUc)
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            // Kept so that Load can read from this control and the OK handler can write back to
            // it.
            this.otherProUc = otherProUc;

        }

        private void ProductSortPropertyForm_Load(object sender, EventArgs e)
        {
            this.productProUC1.SysId = this.otherProUc.SysId;
            this.productProUC1.SysSortId = this.otherProUc.SysSortId;
            this.productProUC1.TranslatePropertyFromOther(this.otherProUc);
            // The handler is attached only here, so resizes that happen before Load leave the
            // inner control at its designer height.
            this.SizeChanged += new EventHandler(ProductSortPropertyForm_SizeChanged);

        }

        private void ProductSortPropertyForm_SizeChanged(object sender, EventArgs e)
        {
            // Keeps room below the editor for the button. For example, a form height of 543 gives
            // 543 - 23 - 80 = 440 for the editor.
            this.productProUC1.Height = this.Height - this.btnSave.Height - 80;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the dialog's edited state back into the caller's control before the
                // result is reported as OK.
                this.otherProUc.TranslatePropertyFromOther(this.productProUC1);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Runs whether or not the copy-back throws, so the dialog closes in every case.
                this.Close();
            }
        }
    }
}
