/*
 * Uploads Tmall products through Exc: the UpLoadTmallProduct code casts args[0] to a List<int> of
 * product ids and returns the upload's result as the only list element, while other codes go to
 * the base controller.
 */
using System.Collections.Generic;

using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;

namespace NetShop.Client.Controller.Tmall
{
    /// <summary>
    /// 天猫产品Controller。ExcCode：UpLoadTmallProduct（产品Id列表）→ [上传失败信息（成功为空）]
    /// </summary>
    public class TmallProductControl : BaseController
    {
        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "UpLoadTmallProduct")
            {
                return new List<object> { new UploadOfTianmaoInfos().UpLoadTmallProduct((List<int>)args[0]) };
            }
            return base.Exc(excCode, args);
        }
    }
}
