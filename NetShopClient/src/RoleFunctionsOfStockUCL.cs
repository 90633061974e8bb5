/*
 * Builds five tabs of action checkboxes, grouped under bold labels, when constructed.
 */
namespace NetShop.Client
{
    public partial class RoleFunctionsOfStockUCL : BaseUC
    {
        public RoleFunctionsOfStockUCL()
        {
            // Every checkbox field stays null until this runs.
            InitializeComponent();
        }
    }
}
