using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil.Gather
{
    public class GatherObdeVio : BaseGather
    {
        /// <summary>
        /// Gatherer bound to SysInfoEnum.ObdeVio; all behaviour comes from BaseGather.
        /// </summary>
        public GatherObdeVio() : base(SysInfoEnum.ObdeVio) { }
    }
}
