/*
 * Hosts one docked HTML editor and exposes it through Tag as a one-element control array.
 */
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class EditDescription1 : BaseUC
    {
        public EditDescription1()
        {
            InitializeComponent();
            this.Tag = new Control[] { htmlEditor1 };
        }
    }
}
