/*
 * User control with prefix and suffix boxes and a checkbox, exposed to its host through Tag as a
 * Control array in that order.
 */
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class EditProductCode3 : BaseUC
    {
        public EditProductCode3()
        {
            InitializeComponent();

            this.Tag = new Control[] { this.txtPrefix, this.txtSuffix, this.chkUpdateSell3 };
        }
    }
}
