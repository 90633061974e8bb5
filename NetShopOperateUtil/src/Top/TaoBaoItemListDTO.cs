using System;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// Filter for paged item list queries; a null property means that condition is not applied.
    /// </summary>
    public class TaoBaoItemListDTO
    {

        /// <summary>
        /// 页码
        /// </summary>

        public int? PageIndex { get; set; }

        /// <summary>
        /// 每页大小
        /// </summary>

        public int? PageSize { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 商品类目ID
        /// </summary>


        public string CategoryId { get; set; }


        /// <summary>
        /// 商品状态
        /// </summary>
        public int? ItemState { get; set; }


        /// <summary>
        /// 上架开始时间
        /// </summary>
        public DateTime? ToSaleTimeBegin { set; get; }

        /// <summary>
        /// 上架结束时间
        /// </summary>
        public DateTime? ToSaleTimeEnd { set; get; }


        /// <summary>
        /// Nullable so that leaving it unset is distinct from false.
        /// </summary>
        public bool? IsRmd { get; set; }


    }

}
