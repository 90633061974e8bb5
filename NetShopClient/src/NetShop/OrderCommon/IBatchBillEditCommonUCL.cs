/*
 * Bill batch-edit panel contracts with the same shape as those in NetShop.Client; because they are
 * separate types, implementing one does not satisfy the other.
 */
using System.Collections.Generic;

using DataUtil;

namespace NetShop.OrderCommon
{
    public interface IBatchBillEditUCL
    {
        void Preview();
        void Reset();

        void Save(
            out IList<EntityCustom> lstNewPrdInfo,
            out List<int> lstCheckFailIds,
            out bool isContinue);

    }

    public interface IBatchBillEditCommonUCL
    {
        void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds);
        void Reset();
    }

}
