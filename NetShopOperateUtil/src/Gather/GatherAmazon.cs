/*
 * Gatherer bound to SysInfoEnum.Amazon; all behaviour comes from BaseGather.
 */
using DataUtil;
using NetShopEngine;
using System.Windows.Forms;


namespace NetShop.OperateUtil.Gather
{
    public class GatherAmazon : BaseGather
    {

        public GatherAmazon() : base(SysInfoEnum.Amazon) { }

    }
}
