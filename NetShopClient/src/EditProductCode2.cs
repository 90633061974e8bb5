/*
 * A search-and-replace user control whose four input controls are grouped into an array stored in
 * Tag.
 */
using System.Windows.Forms;

using NetShopEngine;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Controls;
using NetShop.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using NetShop.Amazon;


namespace NetShop.Client
{
    public partial class EditProductCode2 : BaseUC
    {
        public EditProductCode2()
        {
            InitializeComponent();
            // Order matters: search text, replacement text, ignore-case box, then the second
            // checkbox.
            this.Tag = new Control[] { txtSearchContent, txtReplaceContent, chxUpperLower,chkUpdateSell2 };
             
        }
    }
}
