/*
 * Bill batch-edit host contract and finish delegate in NetShop.OrderCommon; the same-named
 * NetShop.Client types are distinct types and cannot be swapped for these.
 */
using System.Collections.Generic;

using DataUtil;

namespace NetShop.OrderCommon
{
    public delegate void BatchBillEditFinishEventHandler(NetShop.OperateUtil.BatchBillEditTypeEnum batchEditType, IList<EntityCustom> lstNewBillInfo);

    public interface IBatchBillEdit
    {
        bool GetSelectedBillIds(out List<int> lstBillIds);

        NetShopEngine.SysInfoEnum SysInfo { get; }
        int ShopId { get; }
    }
}
