using System.Collections.Generic;
using NetShop.OperateUtil.Enums;

namespace NetShop.Client.DTO.ObdeVio
{
    /// <summary>
    /// 保存其他子属性实体DTO
    /// </summary>
    public class SaveOtherChildItemsEntityDTO
    {
        /// <summary>
        /// 对应操作的商品列表 传输可以为1个或者更多 
        /// </summary>
        public List<int> QQItemIdList { get; set; }
        /// <summary>
        /// 保存操作的类型
        /// </summary>
        public List<ObdeVioTabTypeEnum> TabTypeList { get; set; }
    }
}
