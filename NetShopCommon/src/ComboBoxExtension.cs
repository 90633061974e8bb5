using System.Windows.Forms;

namespace NetShop.Common
{
    /// <summary>
    /// Extension-method form of AppUtil.GetCobSelectedItemValue, so a ComboBox can be asked for its
    /// selected value directly.
    /// </summary>
    public static class ComboBoxExtension
    {
        /// <summary>
        /// 下拉框（含 MyImageComboBox）选中项的值，同 AppUtil.GetCobSelectedItemValue
        /// </summary>
        public static string GetCobSelectedItemValue(this ComboBox cob)
        {
            return AppUtil.GetCobSelectedItemValue(cob);
        }
    }
}
