/*
 * Order list views report their SysInfoEnum, clear their condition and bind their grid from a
 * NodeInfoDTO.
 */
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public interface IOrderList
    {
        SysInfoEnum GetSysId();

        void ClearCondition();

        void BindingGridByTradeDTO(NodeInfoDTO nodeInfoDTO);
    }
}
