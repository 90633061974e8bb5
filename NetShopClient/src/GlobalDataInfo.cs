/*
 * Declares three UI delegates: a parameterless hide callback, and sender-style handlers carrying
 * SysSortEventArgs and CountTreeNodeEventArgs.
 */
using NetShop.Client.DTO;
using NetShopEngine;
using System.Windows.Forms;

namespace NetShop.Client
{
    public delegate void HideControlEventHandler();

    public delegate void SysSortChangedEventHandler(object sender, SysSortEventArgs e);

    public delegate void UIChangeEventHandler(object sender, CountTreeNodeEventArgs e);
}
