/*
 * Finish callback for QQ batch edits, passing the QQBatchEditTypeEnum and the new entity list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    public delegate void QQBatchEditFinishEventHandler(QQBatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo);
}
