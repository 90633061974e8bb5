using System.Data.OleDb;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Common;
using System.Windows.Forms;

namespace NetShop.Watch
{
    /// <summary>
    /// 后台店铺数据监控的业务处理
    /// </summary>
    public class ShopDistributeService:BaseService
    {



    }
}
