/*
 * Loads non-deleted sys_gatherStep rows whose contentType is 模拟登录, ordered by sysId ascending, as
 * login steps.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Client.Service
{
    public class WebBrowserService : BaseService
    {
        //获取模拟登录需要的步骤信息
        public IList<Entity> GetLstStep()
        {
            Entity entity = new Entity("sys_gatherStep");
            return entity.FindByWhere("contentType=" + (int)NetShopEngine.ContentTypeEnum.模拟登录 + " and del=0 order by sysId asc");
        }
    }
}
