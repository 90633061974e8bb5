/*
 * Signature for handlers told, through ImportCompleteEventArgs, that an import finished.
 */
#region

using NetShop.Common;

#endregion

namespace NetShop.OrderCommon
{
    public delegate void ImportCompleteEventHandler(object sender, ImportCompleteEventArgs e);
}
