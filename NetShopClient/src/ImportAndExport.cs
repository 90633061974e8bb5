/*
 * Declares sender-style completion delegates for import and export, carrying
 * ImportCompleteEventArgs and ExportCompleteEventArgs.
 */
using System.Windows.Forms;
using NetShopEngine;

using DataUtil;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Client;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public delegate void ImportCompleteEventHandler(object sender, ImportCompleteEventArgs e);
    public delegate void ExportCompleteEventHandler(object sender, ExportCompleteEventArgs e);
}
