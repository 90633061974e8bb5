using DataUtil;
using NetShopEngine;
using NetShop.Common;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
}
