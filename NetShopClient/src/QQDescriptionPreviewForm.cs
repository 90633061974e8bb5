/*
 * A subclass whose only change is the NameField override. All preview behaviour comes from
 * DescriptionPreviewForm, which receives the same list.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Client
{
    /// <summary>
    /// QQ网购批量修改描述的预览：商品名称取自 skutitle
    /// </summary>
    public class QQDescriptionPreviewForm : DescriptionPreviewForm
    {
        public QQDescriptionPreviewForm(IList<EntityCustom> lstBatchEditInfo)
            : base(lstBatchEditInfo)
        {
        }

        protected override string NameField
        {
            get { return "skutitle"; }
        }
    }
}
