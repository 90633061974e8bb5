using System.Collections.Generic;
using System.Windows.Forms;

using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Raised with the id of the product whose details were saved.
    /// </summary>
    public delegate void EditPrdInfoSuccessEventHandler(int prdId);

    /// <summary>
    /// Carries the kind of batch edit applied and the product entities as they stand after the
    /// edit.
    /// </summary>
    public delegate void BatchEditFinishEventHandler(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo);

    // BatchBillEditFinishEventHandler and IBatchBillEdit, the bill counterparts, stand once: in
    // NetShop.OrderCommon (004), where the batch bill editors are.

    /// <summary>
    /// Implemented by a product list that a batch edit works on.
    /// </summary>
    public interface IBatchEdit
    {
        /// <summary>
        /// Returns false when no usable selection exists. Callers should only read the out list
        /// after a true result.
        /// </summary>
        bool GetSelectedPrdIds(out List<int> lstPrdIds);

        NetShopEngine.SysInfoEnum SysInfo { get; }
        int ShopId { get; }
    }
}
