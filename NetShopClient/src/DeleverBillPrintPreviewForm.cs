/*
 * Shows a print document one page at a time in a preview control, lets the user step through pages
 * or jump to one from a combo box, and then hands printing back to the owning form. The current
 * position is a one-based page counter. Each navigation handler sets it, calls ChangePage to move
 * the preview's zero-based StartPage, and then calls ChangeButtonState to enable the buttons and
 * sync the combo. The constructor supplies the document and page count that Load uses to fill the
 * combo.
 */
using System;
using System.Drawing;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 发货单预览页面
    /// </summary>
    public partial class DeleverBillPrintPreviewForm : BaseForm
    {
        /// <summary>
        /// One-based number of the page being shown; page 1 maps to preview StartPage 0.
        /// </summary>
        private int curIndex;
        private int totalCount;
        public DeleverBillPrintPreviewForm(Controls.MyPrintDocument pDoc, int totalPage)
        {
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // The passed document replaces the one the designer created, and the preview is bound
            // to it so it renders the caller's pages.
            this.pPrevDoc = pDoc;
            this.totalCount = totalPage;
            this.printPreDoc.Document = this.pPrevDoc; 
            this.curIndex = 1;
        }
        private void LogisticsBillPrintPreviewForm_Load(object sender, EventArgs e)
        {
            // Zoom 1.0 overrides the designer's fractional zoom, and Show reveals the preview,
            // which the designer leaves hidden.
            this.printPreDoc.Zoom = 1.0;
            this.printPreDoc.StartPage = 0;
            this.printPreDoc.Show(); 
            for (int i = 1; i <= totalCount; i++)
            {
                // Items are added as integers 1 to totalCount so the combo's text parses back to a
                // page number; with a count of 0 the combo stays empty.
                this.cobPic.Items.Add(i);
            }
            //按钮可操作的状态
            this.ChangeButtonState();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Form selectedFrm = this.Owner;//获取调用此窗体的Form
                // Only the two owners recognized by Name are asked to print; with any other owner
                // the form just closes. If anything throws, the message is shown and the form
                // stays open.
                if (selectedFrm.Name== "DeleverBillAdvancePrintForm")
                {
                    ((DeleverBillAdvancePrintForm)selectedFrm).beginPrintingPage();
                }
                else if (selectedFrm.Name == "OrdersDeliveryPrintForm")
                {
                    ((OrdersDeliveryPrintForm)selectedFrm).beginPrintingPage();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "错误提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        #region button事件处理方法
        /// <summary>
        /// 控制按钮状态
        /// </summary>
        private void ChangeButtonState()
        {
            // Worked cases: 0 pages or page 1 of 1 disables all four buttons; 1 of 5 enables only
            // next and last; 5 of 5 enables only first and previous; 3 of 5 enables all four.
            if ((this.curIndex == 1 && this.curIndex == this.totalCount)|| this.totalCount == 0)
            {
                this.btnFirstPic.Enabled = false;
                this.btnPrePic.Enabled = false;
                this.btnNextPic.Enabled = false;
                this.btnLastPic.Enabled = false;
            }
            else if (this.curIndex == 1 && this.curIndex < this.totalCount)
            {
                this.btnFirstPic.Enabled = false;
                this.btnPrePic.Enabled = false;
                this.btnNextPic.Enabled = true;
                this.btnLastPic.Enabled = true;
            }
            else if (this.curIndex == this.totalCount && this.curIndex > 1)
            {
                this.btnFirstPic.Enabled = true;
                this.btnPrePic.Enabled = true;
                this.btnNextPic.Enabled = false;
                this.btnLastPic.Enabled = false;
            }
            if (this.curIndex > 1 && this.curIndex < this.totalCount)
            {
                this.btnFirstPic.Enabled = true;
                this.btnPrePic.Enabled = true;
                this.btnNextPic.Enabled = true;
                this.btnLastPic.Enabled = true;
            }
            if (this.totalCount > 0)
            {
                // Changing SelectedIndex raises cobPic_SelectedIndexChanged, which runs ChangePage
                // and this method again with the same page; the second pass sets the same index,
                // so it does not recurse further.
                this.cobPic.SelectedIndex = this.curIndex - 1;
            }
        }

        private void btnFirstPic_Click(object sender, EventArgs e)
        {
            this.curIndex = 1;
            this.ChangePage(this.curIndex);
            this.ChangeButtonState();
        }

        private void btnPrePic_Click(object sender, EventArgs e)
        {
            // Previous and Next are enabled only when a neighbouring page exists, so the counter
            // moves by one within 1 to totalCount.
            this.curIndex--;
            if (this.curIndex > 0 || this.curIndex <= this.totalCount)
            {
                this.ChangePage(this.curIndex);
                this.ChangeButtonState();
            }
        }

        private void btnNextPic_Click(object sender, EventArgs e)
        {
            this.curIndex++;
            if (this.curIndex > 0 || this.curIndex <= this.totalCount)
            {
                this.ChangePage(this.curIndex);
                this.ChangeButtonState();
            }
        }

        private void btnLastPic_Click(object sender, EventArgs e)
        {
            this.curIndex = this.totalCount;
            this.ChangePage(this.curIndex);
            this.ChangeButtonState();
        }

        private void cobPic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the selected integer item's text back to a one-based page number.
            this.curIndex = int.Parse(this.cobPic.Text);
            this.ChangePage(this.curIndex);
            this.ChangeButtonState();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 用来定位当前的PAGE
        /// </summary>
        /// <param name="page"></param>
        private void ChangePage(int page)
        {
            // StartPage is zero-based, so page 3 is shown with StartPage 2.
            this.printPreDoc.StartPage = page - 1;
        }

        #endregion
    }
}
