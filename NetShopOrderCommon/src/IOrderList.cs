/*
 * Contract for order lists: report the platform, clear conditions, and rebind the grid from node
 * data.
 */
#region

using NetShop.Client.DTO;
using NetShopEngine;

#endregion

namespace NetShop.OrderCommon
{
    public interface IOrderList
    {
        SysInfoEnum GetSysId();
        void ClearCondition();
        void BindingGridByTradeDTO(NodeInfoDTO nodeInfoDTO);
    }
}
