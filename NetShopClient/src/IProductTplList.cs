/*
 * Product template list views report their SysInfoEnum and initialize from a NodeInfoDTO.
 */
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client
{
    public interface IProductTplList
    {
        SysInfoEnum GetSysId();

        void Initialize(NodeInfoDTO nodeInfoDTO);
    }

}
