using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class EditDescription2 : BaseUC
    {
        public EditDescription2()
        {
            InitializeComponent();
            // Tag lists the find and replace controls in this order.
            this.Tag = new Control[] { rtxtFragment, richTextBox2, chkIgnoreBlank, chkIgnoreCase, chkIgnoreDBC, chkIgnoreLineBreak, btnLookAtRes };
        }
    }
}
