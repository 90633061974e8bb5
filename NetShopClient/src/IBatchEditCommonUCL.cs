/*
 * Declares contracts for product and bill batch-edit panels. A full panel previews, resets and
 * saves, reporting the new entities, the ids that failed checks and whether to continue. A common
 * panel validates a given list through TrySave, returning a result string and the failed ids.
 */
using System.Collections.Generic;

using DataUtil;

namespace NetShop.Client
{
    public interface IBatchEditUCL
    {
        void Preview();
        void Reset();

        void Save(
            out IList<EntityCustom> lstNewPrdInfo,
            out List<int> lstCheckFailIds,
            out bool isContinue);

    }

    public interface IBatchEditCommonUCL
    {
        void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds);
        void Reset();
    }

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
