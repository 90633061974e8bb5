/*
 * Builds the HTML-fragment removal panel and hands its options, head/foot choice and fragment box
 * out through Tag.
 */
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class EditDescription3 : BaseUC
    {
        public EditDescription3()
        {
            InitializeComponent();
            // Tag holds the seven input controls in a fixed order: blank, case, width and
            // line-break checkboxes, then foot, head and the fragment box.
            this.Tag = new Control[] { chkIgnoreBlank1, chkIgnoreCase1, chkIgnoreDBC1, chkIgnoreLineBreak1, rdoFoot, rdoHead, rtxtCutFragment };
        }
    }
}
