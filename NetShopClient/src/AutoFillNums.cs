/*
 * Declares three event delegates: two carry AutoFillEventArgs for price and quantity autofill, and
 * one carries AutoEnableEventArgs for enabling changes.
 */
using NetShop.OperateUtil;
using DataUtil;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public delegate void AutoFillPriceEventHandler(object sender, AutoFillEventArgs e);
    public delegate void AutoFillNumsEventHandler(object sender, AutoFillEventArgs e);
    public delegate void AutoChangeNumsEventHandler(object sender, AutoEnableEventArgs e);
}
