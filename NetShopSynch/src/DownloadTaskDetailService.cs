using DataUtil;
using NetShop.OperateUtil;


namespace NetShop.Synch
{
}
