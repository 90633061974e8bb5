/*
 * Dialog that hosts the embedded searchProductOfTmall control: the constructor hands it the sort
 * id and shop id, and on close the control's selected sortId, productNum and cpItemId are copied
 * into this form's properties. A caller reads those properties after the dialog has closed.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;
using DataUtil;
using NetShop.Client.Product.UCL.TmallUCL;

namespace NetShop.Client.Product.Form.Tmall
{
    /// <summary>
    /// 搜索线上天猫产品页面
    /// </summary>
    public partial class SearchProductOfTmallForm : BaseDialog
    {
        /// <summary>
        /// Filled only in OnClosed, so these three values are meaningful only after the dialog has
        /// closed.
        /// </summary>
        public int sortId { get; set; }
        public string productNum { get; set; }
        public int cpItemId { get; set; }
        public int shopId { get; set; }
        /// <summary>
        /// 搜索线上线上产品
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <param name="shopId"></param>
        public SearchProductOfTmallForm(int sysSortId, int shopId)
        {
            InitializeComponent();
            searchProductOfTmall.sortId = sysSortId;
            this.shopId = shopId;
            searchProductOfTmall.shopId = this.shopId;
        }
        /// <summary>
        /// 重新绑定界面,以防不出现没有项数
        /// </summary>
        public void  InitSort(int sysSortId)
        {
             // Delegates to the embedded control, which rebuilds its sort combo box for the given
             // sort id.
             searchProductOfTmall.InitializeSortCombBox(sysSortId);
        }
        protected override void OnClosed(EventArgs e)
        {
            // Copied before base.OnClosed so that handlers of the Closed event already see the
            // control's final choices.
            this.sortId = searchProductOfTmall.sortId;
            this.productNum = searchProductOfTmall.productNum;
            this.cpItemId = searchProductOfTmall.cpItemId;
            base.OnClosed(e);
        }
    }
}
