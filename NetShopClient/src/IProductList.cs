/*
 * Product list views report their SysInfoEnum, clear their condition and initialize their
 * controls.
 */
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public interface IProductList
    {
        SysInfoEnum GetSysId();

        void ClearCondition();

        void InitializeControls();
    }

}
