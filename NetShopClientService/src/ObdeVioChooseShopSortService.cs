/*
 * Adds to the inherited base queries a lookup of the Qq_precedence rows whose shopId matches, with
 * shopId passed to FindByWhere as a separate argument.
 */
using System.Collections.Generic;

using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 店铺类目选择服务类
    /// </summary>
    public class ObdeVioChooseShopSortService : BaseService
    {
        #region 上传优先级
        public IList<Entity> GetQQPrecedenceList(int shopId)
        {
            IList<Entity> precedenceList = new List<Entity>();
            precedenceList = new Entity("Qq_precedence").FindByWhere("shopId={0}",shopId);
            return precedenceList;
        }
        #endregion
    }
}
