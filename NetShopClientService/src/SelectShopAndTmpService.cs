/*
 * Returns the non-deleted mb_itemmb_item rows for one shop, parsing the shop id from a string.
 */
using System.ComponentModel.Composition;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 用于商品上传网店选择界面
    /// </summary>
    public class SelectShopAndTmpService : BaseService
    {
        /// <summary>
        /// 通过自己的网店根据数据库获取可以上传商品的运费模板
        /// </summary>
        /// <param name="shopId"></param>
        public DataTable GetTmpByShopId(string shopId)
        {
            int id;
            // A non-numeric shopId leaves id at 0, so the query then filters on shopId=0.
            int.TryParse(shopId, out id);
            return new Entity("mb_itemmb_item").FindDtByWhere("del=0 and shopId=" + id, "");
        }
    }
}
