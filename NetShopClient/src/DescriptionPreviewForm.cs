/*
 * Previews batch-edited product descriptions. Each item's name goes into a list box in the list's
 * own order, so the selected index also indexes the entity list. Its TmpDescription field is
 * rendered as HTML in the browser pane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改描述的预览：左边列出商品，右边显示所选商品修改后的描述（TmpDescription）
    /// </summary>
    public class DescriptionPreviewForm : BaseForm
    {
        private IList<EntityCustom> lstBatchEditInfo;

        public DescriptionPreviewForm(IList<EntityCustom> lstBatchEditInfo)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.lstBatchEditInfo = lstBatchEditInfo;
        }

        /// <summary>
        /// 商品名称的字段
        /// </summary>
        protected virtual string NameField
        {
            // Virtual so a derived form can read the product name from a different field.
            get { return "name"; }
        }

        private void DescriptionPreviewForm_Load(object sender, EventArgs e)
        {
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                // Items are added in list order, and lstProduct_SelectedIndexChanged depends on
                // that to map a list box index straight back to lstBatchEditInfo.
                lstProduct.Items.Add(info.GetString(NameField));
            }
            if (lstProduct.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, so the first preview shows
                // as soon as the form opens.
                lstProduct.SelectedIndex = 0;
            }
        }

        private void lstProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when nothing is selected, which would not be a valid list position.
            if (lstProduct.SelectedIndex >= 0)
            {
                wbPreview.DocumentText = lstBatchEditInfo[lstProduct.SelectedIndex].GetString("TmpDescription");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The WebBrowser is disposed explicitly here before the base form cleans up.
            if (disposing && wbPreview != null)
            {
                wbPreview.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        private SplitContainer splPreview;
        private ListBox lstProduct;
        private WebBrowser wbPreview;
        private NetShop.Controls.MyButton btnClose;

        private void InitializeComponent()
        {
            this.splPreview = new SplitContainer();
            this.lstProduct = new ListBox();
            this.wbPreview = new WebBrowser();
            this.btnClose = new NetShop.Controls.MyButton();
            this.splPreview.Panel1.SuspendLayout();
            this.splPreview.Panel2.SuspendLayout();
            this.splPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // splPreview
            // 
            this.splPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splPreview.Location = new System.Drawing.Point(8, 8);
            this.splPreview.Name = "splPreview";
            this.splPreview.Panel1.Controls.Add(this.lstProduct);
            this.splPreview.Panel2.Controls.Add(this.wbPreview);
            this.splPreview.Size = new System.Drawing.Size(768, 480);
            this.splPreview.SplitterDistance = 200;
            this.splPreview.TabIndex = 0;
            // 
            // lstProduct
            // 
            this.lstProduct.Dock = DockStyle.Fill;
            this.lstProduct.Name = "lstProduct";
            this.lstProduct.TabIndex = 0;
            this.lstProduct.SelectedIndexChanged += new EventHandler(this.lstProduct_SelectedIndexChanged);
            // 
            // wbPreview
            // 
            this.wbPreview.Dock = DockStyle.Fill;
            this.wbPreview.Name = "wbPreview";
            this.wbPreview.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(701, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // DescriptionPreviewForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 527);
            this.Controls.Add(this.splPreview);
            this.Controls.Add(this.btnClose);
            this.Name = "DescriptionPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "预览商品描述";
            this.Load += new EventHandler(this.DescriptionPreviewForm_Load);
            this.splPreview.Panel1.ResumeLayout(false);
            this.splPreview.Panel2.ResumeLayout(false);
            this.splPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
