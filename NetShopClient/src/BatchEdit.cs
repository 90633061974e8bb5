/*
 * Declares callbacks and host interfaces for batch editing of products and bills. Each host
 * reports its selected ids through an out list, along with its system and shop. Each finish
 * callback carries the edit type and the list of new entities.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    public delegate void EditPrdInfoSuccessEventHandler(int prdId);

    public delegate void BatchEditFinishEventHandler(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo);

    public delegate void BatchBillEditFinishEventHandler(BatchBillEditTypeEnum batchEditType, IList<EntityCustom> lstNewBillInfo);

    public interface IBatchEdit
    {
        bool GetSelectedPrdIds(out List<int> lstPrdIds);

        NetShopEngine.SysInfoEnum SysInfo { get; }
        int ShopId { get; }
    }

    public interface IBatchBillEdit
    {
        bool GetSelectedBillIds(out List<int> lstBillIds);

        NetShopEngine.SysInfoEnum SysInfo { get; }
        int ShopId { get; }
    }
}
