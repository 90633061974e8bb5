/*
 * Sync list views toggle their timer, initialize for a selected NodeInfoDTO and report their
 * SysInfoEnum.
 */
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.Client
{
    public interface ISynchList
    {
        void ChangeTimerEnable(bool enabled);

        void InitializeForSelect(NodeInfoDTO nodeInfoDTO);


        SysInfoEnum GetSysId();
    }

}
